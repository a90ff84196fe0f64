/*
 * A text block's content: its paragraphs and background color; it is disposable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OCR
{
    public interface OCRTextProperty :IDisposable
    {
        List<TextParagraph> Paragraphs { get; }
        Color BackgroundColor { get; }
    }
}
