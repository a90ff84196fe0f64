using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using FREngine;


namespace OCR
{
    /// <summary>
    /// Contract every OCR engine plug-in implements. Callers dispose the engine when done.
    /// </summary>
    public interface OCRBase : IDisposable
    {
        event EventHandler<ProgressEventArgs> OnProgress;
        event EventHandler OnFinished;

        String Name { get; }

        bool HasLicense { get; }
        bool LicensTimeLimitExpired { get; }
        bool EngineIsValid { get; }

        /// <summary>
        /// Contains an instance of OCRDocument (if OCR was finished)
        /// </summary>
        OCRDocument Document { get; }

        /// <summary>
        /// Process one document page. The recognized result can be found in OCRDocument.
        /// </summary>
        /// <param name="bitmap">Document image</param>
        /// <returns>Process return code</returns>
        OcrReturn Process(Bitmap bitmap);

        /// <summary>
        /// Processes several image files as one job.
        /// </summary>
        OcrReturn Process(String[] files);

        /// <summary>
        /// List of all supported OCR document output formats.
        /// </summary>
        List<TextFormat> SupportedTextFormat { get; }

        /// <summary>
        /// OCR settings.
        /// </summary>
        OCRSettings Settings { get; }

        /// <summary>
        /// Abort OCR process.
        /// </summary>
        void Abort();
    }
}
