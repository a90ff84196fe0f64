/*
 * Classifies a recognized page block by content kind, or marks it unknown.
 */
namespace OCR
{
    public enum BlockType
    {
        UNKNOWN,
        TEXT,
        TABLE,
        IMAGE,
        HORZ_LINE,
        VERT_LINE
    }
}
