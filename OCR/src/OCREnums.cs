namespace OCR
{
    /// <summary>
    /// Return code of OCRBase.Process
    /// </summary>
    public enum OcrReturn
    {
        Ok,
        BadQuality,
        Error
    }

    /// <summary>
    /// Specifies the mode of exporting recognized text into PDF format.
    /// </summary>
    public enum PDFExportMode
    {
        /// <summary>
        /// The order must match FREngine.PDFExportModeEnum and must stay stable, because values are
        /// persisted as integers.
        /// </summary>
        TextOnly,
        TextOnImage,
        ImageOnText,
        ImageOnly
    }

    /// <summary>
    /// OCR output format.
    /// </summary>
    public enum TextFormat
    {
        PDF,
        RTF
    }

    /// <summary>
    /// OCR language.
    /// </summary>
    public enum TextLanguage
    {
        /// <summary>
        /// Persisted as integers, so append new languages at the end. GERMAN is 0 and ENGLISH is 1.
        /// </summary>
        GERMAN,
        ENGLISH,
        FRENCH,
        ITALIAN,
        SPANISH
    }
}
