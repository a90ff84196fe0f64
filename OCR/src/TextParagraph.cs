/*
 * One recognized paragraph: its bounds, font, color, full text, lines and word count, plus details
 * for a character looked up by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OCR
{
    public interface TextParagraph : IDisposable
    {
        Rectangle Rectangle { get; }

        Font Font { get; }

        Color Color { get; }

        String Text { get;  }

        List<string> Lines { get; }

        int Words { get; }

        CharacterInfo GetCharacterInfo(int index);
    }
}
