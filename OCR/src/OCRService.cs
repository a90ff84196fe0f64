using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

namespace OCR
{
    /// <summary>
    /// Runs the OCR engine for the plug-in: starts it, runs jobs on background threads and reports
    /// each job's progress and its end. One instance per process.
    /// </summary>
    public class OCRService
    {
        private static readonly OCRService _instance = new OCRService();
        private OCRBase _engine;
        private OCRSettings _settings;
        private object _owner;
        private volatile bool _aborted;

        private OCRService()
        {
        }

        public static OCRService Instance { get { return _instance; } }

        public event EventHandler<ProgressEventArgs> Progress;
        public event EventHandler<FinishedEventArgs> Finished;
        public event EventHandler Initialized;

        /// <summary>
        /// The engine's settings, or settings of the service's own while there is no engine.
        /// </summary>
        public OCRSettings Settings
        {
            get
            {
                var engine = _engine;
                if (engine != null)
                    return engine.Settings;
                return _settings ?? (_settings = new OCRSettings());
            }
        }

        public bool EngineIsValid { get { return _engine != null && _engine.EngineIsValid; } }

        public bool HasLicense { get { return _engine != null && _engine.HasLicense; } }

        public bool LicenseTimeExpired { get { return _engine != null && _engine.LicensTimeLimitExpired; } }

        public List<TextFormat> SupportedtextFormats
        {
            get { return _engine != null ? _engine.SupportedTextFormat : new List<TextFormat>(); }
        }

        /// <summary>
        /// Creates the engine on a background thread and then raises Initialized, also when no
        /// engine could be created.
        /// </summary>
        public void StartService()
        {
            StartThread(() =>
            {
                try
                {
                    if (_engine == null)
                    {
                        var engine = OCREnumerator.CreateEngine(new AbbyyFactory().Name);
                        if (engine != null)
                        {
                            engine.OnProgress += (s, e) => { if (Progress != null) Progress(_owner, e); };
                            _engine = engine;
                        }
                    }
                }
                catch (Exception e)
                {
                    Util.Log.WriteLine("OCR engine could not be started: " + e);
                }
                if (Initialized != null)
                    Initialized(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Recognizes the files on a background thread: one document for all of them, or one for
        /// each file when Settings.DocumentExportMode is MultipleDocuments.
        /// </summary>
        public void Process(String[] files, object owner)
        {
            var runs = Settings.DocumentExportMode == DocumentExportMode.MultipleDocuments
                ? files.Select(file => new[] { file }).ToList()
                : new List<String[]> { files };
            StartThread(() => Run(owner, runs.Select(run => (Func<OCRBase, OcrReturn>)(engine => engine.Process(run)))));
        }

        /// <summary>
        /// Recognizes a copy of the bitmap on a background thread; the caller may dispose its bitmap
        /// as soon as this returns.
        /// </summary>
        public void Process(Bitmap bitmap, object owner)
        {
            // A clone keeps the resolution.
            var copy = (Bitmap)bitmap.Clone();
            StartThread(() =>
            {
                using (copy)
                {
                    Run(owner, new Func<OCRBase, OcrReturn>[] { engine => engine.Process(copy) });
                }
            });
        }

        public void Abort()
        {
            _aborted = true;
            var engine = _engine;
            if (engine != null)
                engine.Abort();
        }

        public void Shutdown()
        {
            var engine = _engine;
            _engine = null;
            if (engine != null)
                engine.Dispose();
        }

        /// <summary>
        /// Ends in exactly one Finished, sent by owner. The documents are disposed after the
        /// Finished handlers return.
        /// </summary>
        private void Run(object owner, IEnumerable<Func<OCRBase, OcrReturn>> runs)
        {
            var engine = _engine;
            var documents = new List<OCRDocument>();
            var status = OCRStatus.Success;
            string message = String.Empty;
            if (engine == null || !engine.EngineIsValid)
                status = OCRStatus.NoEngine;
            else if (!engine.HasLicense)
                status = OCRStatus.NoLicense;
            else if (engine.LicensTimeLimitExpired)
                status = OCRStatus.LicenseExpired;
            else
            {
                _owner = owner;
                _aborted = false;
                try
                {
                    foreach (var run in runs)
                    {
                        var result = run(engine);
                        if (_aborted)
                        {
                            status = OCRStatus.Aborted;
                            break;
                        }
                        if (result != OcrReturn.Ok)
                        {
                            status = OCRStatus.Failed;
                            message = "The OCR engine returned " + result + ".";
                            break;
                        }
                        documents.Add(engine.Document);
                    }
                }
                catch (Exception e)
                {
                    status = OCRStatus.Failed;
                    message = e.ToString();
                }
            }
            try
            {
                if (Finished != null)
                    Finished(owner, new FinishedEventArgs(documents, status, message));
            }
            finally
            {
                documents.ForEach(document => document.Dispose());
            }
        }

        private static void StartThread(ThreadStart start)
        {
            new Thread(start) { IsBackground = true }.Start();
        }
    }
}
