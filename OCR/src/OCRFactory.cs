/*
 * Builds an OCRBase engine and supplies the name OCREnumerator matches against.
 */
namespace OCR
{
    public interface OCRFactory
    {
        OCRBase CreateInstance();

        string Name { get; }
    }
}
