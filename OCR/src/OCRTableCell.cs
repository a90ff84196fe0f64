/*
 * A table cell's recognized text and its bounding rectangle.
 */
using System.Drawing;

namespace OCR
{
    public interface OCRTableCell
    {
        string Text {get;}
        Rectangle Rectangle { get; }
    }
}
