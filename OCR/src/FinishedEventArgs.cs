/*
 * Read-only event data carrying a list of documents, a status and a message; only code in the same
 * assembly can create it.
 */
using System;
using System.Collections.Generic;

namespace OCR
{
    public class FinishedEventArgs : EventArgs
    {
        public List<OCRDocument> Documents { get; private set; }
        public OCRStatus Status { get; private set; }
        public string Message { get; private set; }

        internal FinishedEventArgs(List<OCRDocument> documents, OCRStatus status, String message)
        {
            Documents = documents;
            Status = status;
            Message = message;
        }
    }
}
