/*
 * Finds the OCR engine factories once, in the static constructor, by asking ReflectionUtil.Plugins
 * for OCRFactory instances under Application.StartupPath and logging each name. Callers can then
 * list them or create an engine by factory name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OCR
{
    public static class OCREnumerator
    {
        private static List<OCRFactory> _factories;

        static OCREnumerator()
        {
            _factories = new List<OCRFactory>();

            Util.Log.WriteLine("Supported OCR Engines:");

            foreach (OCRFactory factory in ReflectionUtil.Plugins(Application.StartupPath, typeof(OCRFactory), null))
            {
                Util.Log.WriteLine("- " + factory.Name);
                _factories.Add(factory);
            }
        }

        /// <summary>
        /// Returns the shared internal list itself, so any change a caller makes to it also changes
        /// what CreateEngine can find.
        /// </summary>
        public static List<OCRFactory> AvailableOCREngines { get { return _factories; } }

        public static OCRBase CreateEngine(String typeName)
        {
            OCRFactory factory;

            // Names are compared with ==, which is exact and case-sensitive. If names repeat, the
            // first match wins, and an unknown name returns null.
            factory = _factories.FirstOrDefault(f => f.Name == typeName);

            if (factory != null)
                return factory.CreateInstance();
            else
                return null;
        }

    }
}
