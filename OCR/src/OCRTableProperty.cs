/*
 * A table block's content as raw bytes plus its list of cells.
 */
using System.Collections.Generic;
namespace OCR
{
    public interface OCRTableProperty
    {

        byte[] Data { get; }

        List<OCRTableCell> Cells { get; }
    }
}
