/*
 * A recognized document with its pages, saving to a file, and per-format file extensions.
 */
using System;
using System.Collections.Generic;

namespace OCR
{
    public interface OCRDocument :IDisposable
    {
        List<OCRPage> Pages { get; }

        void Save(String filename);

        String Extension(TextFormat format);

    }
}
