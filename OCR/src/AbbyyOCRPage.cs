/*
 * Wraps one recognized page and converts its layout blocks into block wrappers when it is built.
 * Dispose disposes those blocks first and then releases the page object.
 */
using FREngine;
using System;
using System.Collections.Generic;

namespace OCR
{
    public class AbbyyOCRPage : OCRPage, IDisposable
    {
        private FRPage _page;
        private IEngine _engine;

        /// <summary>
        /// Blocks are wrapped eagerly, so every block is converted while the page is built.
        /// </summary>
        public AbbyyOCRPage(IEngine engine, FRPage page)
        {
            _blocks = new List<OCRBlock>();
            _engine = engine;
            _page = page;
            var blocks = page.Layout.Blocks;
            for (int i = 0; i < blocks.Count; i++)
            {
                _blocks.Add(new AbbyyOCRBlock(_engine, blocks[i]));
            }
        }

        private List<OCRBlock> _blocks;

        /// <summary>
        /// Returns the list itself, not a copy, so blocks that callers add or remove change what
        /// Dispose later disposes.
        /// </summary>
        public List<OCRBlock> Blocks
        {
            get
            {
                return _blocks;
            }

        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            foreach (var block in _blocks)
            {
                block.Dispose();
            }
            // Setting the page to null after release keeps a second Dispose from releasing it
            // again.
            if (_page != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_page);
                _page = null;
            }
        }
    }
}
