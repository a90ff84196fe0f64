/*
 * Wraps a text block's properties. It reads the background color and builds an AbbyOCRParagraph
 * for every engine paragraph at construction. Dispose disposes those paragraphs and then fully
 * releases the properties COM object.
 */
using FREngine;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OCR
{
    public class AbbyOCRTextProperty : OCRTextProperty, IDisposable
    {
        private TextBlockProperties _properties;
        private IEngine _engine;

        public AbbyOCRTextProperty(IEngine engine, TextBlockProperties textProperties)
        {
            _properties = textProperties;
            _engine = engine;
            this.BackgroundColor = Color.FromArgb(_properties.Text.BackgroundColor);
            Paragraphs = new List<TextParagraph>();
            for (int i = 0; i < _properties.Text.Paragraphs.Count; i++)
            {
                // Each wrapper takes over the engine paragraph it receives and releases it in its
                // own Dispose.
                Paragraphs.Add(new AbbyOCRParagraph(_engine, _properties.Text.Paragraphs.Item(i)));
            }
        }


        public List<TextParagraph> Paragraphs { get; private set; }

        public Color BackgroundColor { get; private set; }

        public int FontSize
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Paragraphs are disposed first, since they were obtained through the properties object.
        /// Nulling the properties field keeps a second call from releasing it again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(Paragraphs != null)
            {
                foreach (var paragraph in Paragraphs)
                {
                    paragraph.Dispose();
                }
            }
            if(_properties != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_properties);
                _properties = null;
            }
        }
    }
}
