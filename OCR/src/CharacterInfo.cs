/*
 * Font and color of one character, as filled by GetCharacterInfo, which leaves Start and Length at
 * zero.
 */
using System.Drawing;
namespace OCR
{
    public class CharacterInfo
    {
        public Font Font;
        public Color Color;
        public int Start;
        public int Length;
    }
}
