/*
 * One recognized page, exposing its list of result blocks; it is disposable.
 */
using System;
using System.Collections.Generic;

namespace OCR
{
    public interface OCRPage : IDisposable
    {
        List<OCRBlock> Blocks { get; }
    }
}
