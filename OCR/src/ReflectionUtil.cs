using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace OCR
{
    public static class ReflectionUtil
    {
        /// <summary>
        /// Yields one instance, made with args, of each public concrete class in the folder's
        /// assemblies that implements type. Files that are no .NET assembly or fail to load are
        /// skipped.
        /// </summary>
        public static IEnumerable<object> Plugins(string folder, Type type, object[] args)
        {
            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetExportedTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (var plugin in types.Where(t => t.IsClass && !t.IsAbstract && type.IsAssignableFrom(t)))
                {
                    yield return Activator.CreateInstance(plugin, args);
                }
            }
        }
    }
}
