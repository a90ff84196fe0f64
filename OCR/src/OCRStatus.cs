/*
 * The outcome of an OCR run: success, abort, failure, or engine or license problems.
 */
namespace OCR
{
    public enum OCRStatus
    {
        Success,
        Aborted,
        Failed,
        NoEngine,
        NoLicense,
        LicenseExpired
    }
}
