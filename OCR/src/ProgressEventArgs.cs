/*
 * Read-only progress data holding a percentage and an aborted flag; only code in the same assembly
 * can create it.
 */
using System;

namespace OCR
{
    public class ProgressEventArgs : EventArgs
    {
        public int Percentage { get; private set; }
        public bool Aborted { get; private set; }

        internal ProgressEventArgs(int percentage, bool aborted)
        {
            Aborted = aborted;
            Percentage = percentage;
        }
    }
}
