namespace OCR
{
    /// <summary>
    /// Specifies whether multiple pages are stored into an single document or
    /// each document will stored in an own PDF file.
    /// </summary>
    public enum DocumentExportMode
    {
        SingleDocument,
        MultipleDocuments
    }
}
