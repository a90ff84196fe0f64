namespace OCR
{
    /// <summary>
    /// Result codes for loading an engine.
    /// </summary>
    public enum OCRLOADRETURN
    {
        OK = 0,
        NOLICENSE = 1, //license nicht vorhanden
        NOENGINE = 2, //Enginedateien konnten nicht initialisiert werden
        ERROR  = 3 //Systemfehler
    }

}
