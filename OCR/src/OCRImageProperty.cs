/*
 * The image content of a picture block, and whether it is embedded in text.
 */
using System.Drawing;

namespace OCR
{
    public interface OCRImageProperty
    {
        Image Image { get; }
        bool IsEmbeddedInText { get; }
    }
}
