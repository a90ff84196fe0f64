/*
 * Wraps one recognized engine paragraph as a TextParagraph. At construction it copies the bounding
 * box, the text and the per-line substrings, and reduces the per-character formatting to one
 * dominant font and color. Character formatting is read through GetCharParams, which fills one
 * shared engine CharParams object and copies its values into a managed snapshot. Both the
 * constructor and GetCharacterInfo go through it. The wrapped paragraph COM object is held until
 * Dispose, because GetCharacterInfo queries it again.
 */
using FREngine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace OCR
{
    public class AbbyOCRParagraph : TextParagraph, IDisposable
    {
        private Paragraph _paragraph;
        private IEngine _engine;
        /// <summary>
        /// Shared by every instance and created lazily with whichever engine reaches GetCharParams
        /// first. Each query overwrites it, so its values must be copied out before the next
        /// GetCharParams call.
        /// </summary>
        private static CharParams _staticCharParams;
        

        public AbbyOCRParagraph(IEngine engine, Paragraph p)
        {
            _paragraph = p;
            _engine = engine;
            // The engine gives edges, so width and height are differences; e.g. Left 100 and Right
            // 350 give a width of 250.
            Rectangle = new System.Drawing.Rectangle(_paragraph.Left, _paragraph.Top,
                                                    _paragraph.Right - _paragraph.Left,
                                                    _paragraph.Bottom - _paragraph.Top);
            this.Text = _paragraph.Text;

            Lines = new List<string>();
            for (int i = 0; i < _paragraph.Lines.Count; i++)
            {
                var line = _paragraph.Lines[i];
                // Each line is a slice of the paragraph text from its first character index for
                // its character count. The line COM object is released right away because only
                // those two numbers are needed.
                Lines.Add(this.Text.Substring(line.FirstCharIndex, line.CharactersCount));
                System.Runtime.InteropServices.Marshal.ReleaseComObject(line);
            }

            // Takes one snapshot per character of the paragraph text, in text order.
            var charParams = p.Text.Select((ch, i) => GetCharParams(p, i, _engine)).ToList();
            // Each attribute is voted on separately, so the resulting font can combine values that
            // no single character has together.
            var fontName =
                charParams.Select(cp => cp.FontName)
                            .FindMostCommonElement();
            var fontSize =
                charParams.Select(cp => cp.FontSize)
                            .FindMostCommonElement() / 20f;
            var color =
                charParams.Select(cp => cp.Color)
                            .FindMostCommonElement();
            var isBold =
                charParams.Select(cp => cp.IsBold)
                            .FindMostCommonElement();
            var isItalic =
                charParams.Select(cp => cp.IsItalic)
                            .FindMostCommonElement();
            var isUnderlined =
                charParams.Select(cp => cp.IsUnderlined)
                                .FindMostCommonElement();
            var isStrikeout =
                charParams.Select(cp => cp.IsStrikeout)
                            .FindMostCommonElement();
            // Regular is zero, so Bold replaces it and later flags are OR-ed in; e.g. bold plus
            // underlined gives Bold | Underline.
            var fontStyle = FontStyle.Regular;
            if (isBold)
                fontStyle = FontStyle.Bold;
            if (isItalic)
                fontStyle = fontStyle | FontStyle.Italic;
            if (isUnderlined)
                fontStyle = fontStyle | FontStyle.Underline;
            if (isStrikeout)
                fontStyle = fontStyle | FontStyle.Strikeout;

            this.Font = new Font(fontName, fontSize, fontStyle);
            this.Color = Color.FromArgb(color);
        }

        /// <summary>
        /// Re-queries the still-held paragraph for a single character index and builds its font the
        /// same way as the constructor, without voting. Start and Length of the result stay zero.
        /// Must be called before Dispose, which nulls the paragraph.
        /// </summary>
        public CharacterInfo GetCharacterInfo(int index)
        {
            var charParams = GetCharParams(_paragraph, index, _engine);
            if(charParams != null)
            {
                var fontStyle = FontStyle.Regular;
                if (charParams.IsBold)
                    fontStyle = FontStyle.Bold;
                if (charParams.IsItalic)
                    fontStyle = fontStyle | FontStyle.Italic;
                if (charParams.IsUnderlined)
                    fontStyle = fontStyle | FontStyle.Underline;
                if (charParams.IsStrikeout)
                    fontStyle = fontStyle | FontStyle.Strikeout;
                var info = new CharacterInfo()
                {
                    Color = Color.FromArgb(charParams.Color),
                    Font = new Font(charParams.FontName, charParams.FontSize / 20f, fontStyle)
                };
                return info;
            }
            return null;
        }

        /// <summary>
        /// Managed copy of the shared CharParams fields, so a character's values survive the next
        /// query that overwrites the shared object.
        /// </summary>
        private class CharacterParams
        {
            public string FontName { get; set; }
            public int FontSize { get; set; }
            public int Color { get; set; }
            public bool IsBold { get; set; }
            public bool IsUnderlined { get; set; }
            public bool IsItalic { get; set; }
            public bool IsStrikeout { get; set; }
        }

        /// <summary>
        /// Fills the shared object for the given index and then copies every field into a new
        /// snapshot.
        /// </summary>
        private static CharacterParams GetCharParams(Paragraph p, int index, IEngine engine)
        {
            if (_staticCharParams == null)
            {
                _staticCharParams = engine.CreateCharParams();
            }
            p.GetCharParams(index, _staticCharParams);
            return new CharacterParams()
            {
                FontName = _staticCharParams.FontName,
                FontSize = _staticCharParams.FontSize,
                Color = _staticCharParams.Color,
                IsBold = _staticCharParams.IsBold,
                IsItalic = _staticCharParams.IsItalic,
                IsUnderlined = _staticCharParams.IsUnderlined,
                IsStrikeout = _staticCharParams.IsStrikeout
            };
        }

        public System.Drawing.Rectangle Rectangle { get; private set; }

        public System.Drawing.Font Font { get; private set; }

        public System.Drawing.Color Color { get; private set; }

        public string Text { get; private set; }

        public List<string> Lines { get; private set; }

        public int Words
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
        /// Fully releases the paragraph COM object and nulls the field, so a second Dispose
        /// releases nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_paragraph != null)
            {
                Marshal.FinalReleaseComObject(_paragraph);
                _paragraph = null;
            }
        }
    }
}
