/*
 * Runs recognition through an engine borrowed from AbbyyFactory. The constructor takes a reference
 * and lists the export formats the license allows. Process loads image files, or a bitmap saved to
 * a temporary file, into one engine document and recognizes it with language and dictionary
 * parameters taken from the settings. The result is wrapped as the Document property. Runs on one
 * instance are serialized by a mutex, progress is relayed through OnProgress, and Abort cancels a
 * run. On failure the engine reference goes back to the factory and a new one is taken; Dispose
 * releases the last document and the reference.
 */
using System;
using FREngine;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;

namespace OCR
{
    public class AbbyyOCR : OCRBase, IDisposable
    {
        /// <summary>
        /// Bit flags tested against the license's available export formats; only the PDF and RTF
        /// flags are checked.
        /// </summary>
        const long AEF_RTF = 1L;
        const long AEF_HTML = 2L;
        const long AEF_XLS = 4L;
        const long AEF_PDF = 8L;
        const long AEF_DBF = 16L;
        const long AEF_Text = 32L;
        const long AEF_PDFImageOnly = 64L;
        const long AEF_XML = 128L;
        const long AEF_PPT = 256L;
        const long AEF_PDFA = 512L;
        const long AEF_PDFMRC = 1024L;

        private IEngine _engine;
        private AbbyyOCRDocument _document;
        private bool _abort;
        private AbbyyFactory _factory;
        private volatile int ProgresssIndex;
        private volatile int MaxProgressIndex;

        #region Text language mapping

        /// <summary>
        /// Languages missing from these maps fall back to English in ResetFREngine and for the
        /// dictionary language id and text language name.
        /// </summary>
        private static Dictionary<TextLanguage, string> TextLanguageDict = new Dictionary<TextLanguage, string>()
        {
            {TextLanguage.ENGLISH, "English"},
            {TextLanguage.GERMAN, "German"},
            {TextLanguage.FRENCH, "French"},
            {TextLanguage.ITALIAN, "Italian"},
            {TextLanguage.SPANISH, "Spanish"}
        };

        /// <summary>
        /// Keys match TextLanguageDict, so a language mapped in one map is also mapped in the
        /// other.
        /// </summary>
        private static Dictionary<TextLanguage, LanguageIdEnum> AbbyLanguageId = new Dictionary<TextLanguage,LanguageIdEnum>()
        {
            {TextLanguage.ENGLISH, LanguageIdEnum.LI_EnglishUnitedStates },
            {TextLanguage.GERMAN, LanguageIdEnum.LI_GermanStandard},
            {TextLanguage.FRENCH, LanguageIdEnum.LI_FrenchStandard},
            {TextLanguage.ITALIAN, LanguageIdEnum.LI_ItalianStandard},
            {TextLanguage.SPANISH, LanguageIdEnum.LI_SpanishModernSort},
        };

        #endregion


        public event EventHandler<ProgressEventArgs> OnProgress;
        public event EventHandler OnFinished;

        /// <summary>
        /// Held for a whole Process run, so concurrent calls on one instance run one after another.
        /// </summary>
        private Mutex _mutex = new Mutex();

        /// <summary>
        /// Construct an object 
        /// </summary>
        public AbbyyOCR(AbbyyFactory factory)
        {
            Settings = new OCRSettings();
            _factory = factory;
            // Init borrows an engine reference from the factory; any failure there propagates out
            // of the constructor.
            Init();
        }

        private void Init()
        {
            _engine = _factory.GetEngine();
            _engine.CreateFRDocument();
            UpdateSupportedTextFormats();
        }

        private void UpdateSupportedTextFormats()
        {
            SupportedTextFormat = new List<TextFormat>();
            // Without a license the list stays empty.
            if (HasLicense)
            {
                License license = _engine.CurrentLicense;
                // E.g. AvailableExportFormats of 9 has bits 8 and 1 set, so PDF is added and then
                // RTF.
                if ((license.AvailableExportFormats & AEF_PDF) != 0)
                    SupportedTextFormat.Add(TextFormat.PDF);
                if ((license.AvailableExportFormats & AEF_RTF) != 0)
                    SupportedTextFormat.Add(TextFormat.RTF);

            }
        }

        ~AbbyyOCR()
        {
            Dispose(false);
        }

        public List<TextFormat> SupportedTextFormat { get; private set; }

        public string Name 
        {
            get
            {
                return "Abbyy OCR";
            }
        }

        public bool EngineIsValid 
        {
            get
            {
                return _engine != null;
            }
        }

        public bool HasLicense 
        {
            get
            {
                return _engine.CurrentLicense != null;
            }
        }

        public OCRSettings Settings { get; set; }

        public bool LicensTimeLimitExpired
        {
            get
            {
                // Returns true only when a license exists, a relative time limit is in use and
                // ExpirationDate reports false; every other case gives false.
                if (HasLicense)
                {
                    var license = _engine.CurrentLicense;

                    int year, month, day;
                    year = DateTime.Today.Year;
                    month = DateTime.Today.Month;
                    day = DateTime.Today.Day;

                    if (license.IsRelativeTimeLimitationUsed)
                    {
                        if (!license.ExpirationDate(out year, out month, out day))
                            return true;
                    }
                }
                return false;
            }
        }

        public OCRDocument Document
        {
            get
            {
                return _document;
            }
        }

        /// <summary>
        /// Prepares the engine for a run: loads the processor module, clears analyzer state and
        /// sets the multiprocessing mode. It then builds page-processing parameters with balanced
        /// recognition, model analysis off and fast object extraction on, and finally sets the
        /// predefined text language.
        /// </summary>
        private PageProcessingParams ResetFREngine(MultiProcessingModeEnum multiProcessingMode)
        {
            _engine.LoadModule(FREngineModuleEnum.FREM_FREngineProcessor);
            _engine.CleanDocumentAnalyzer();
            _engine.MultiProcessingMode = multiProcessingMode;
            _engine.CreateFRDocument();
            PageProcessingParams para = _engine.CreatePageProcessingParams();
            para.RecognizerParams.BalancedMode = true;
            para.PageAnalysisParams.ProhibitModelAnalysis = true;
            para.PageAnalysisParams.FastObjectsExtraction = true;
            string textLanguage = String.Empty;
            try
            {
                // An unmapped language makes the indexer throw KeyNotFoundException, which is
                // caught to fall back to English.
                textLanguage = TextLanguageDict[this.Settings.TextLanguage];
            }
            catch
            {
                textLanguage = "English";
            }
            para.RecognizerParams.SetPredefinedTextLanguage(textLanguage);
            return para;
        }

        /// <summary>
        /// Replaces the recognizer's text language with a copy that has one extra base language,
        /// carrying a standard dictionary at weight 100 for the settings language. Words outside
        /// the dictionary are still accepted. Must run after ResetFREngine, because it copies the
        /// language that method set.
        /// </summary>
        private void InitDictionary(RecognizerParams recognizerParams)
        {
            StandardDictionaryDescription dictDesc = _engine.CreateStandardDictionaryDesc();
            dictDesc.Weight = 100;
            try
            {
                dictDesc.LanguageId = AbbyLanguageId[this.Settings.TextLanguage];
            }
            catch (Exception)
            {
                dictDesc.LanguageId = LanguageIdEnum.LI_EnglishUnitedStates;
            }

            FREngine.TextLanguage textLanguage = _engine.CreateTextLanguage();
            textLanguage.CopyFrom(recognizerParams.TextLanguage);
            string internalName;
            textLanguage.InternalName = TextLanguageDict.TryGetValue(this.Settings.TextLanguage, out internalName) ? internalName : "English";

            BaseLanguage baseLanguage = _engine.CreateBaseLanguage();
            BaseLanguages baseLanguages = textLanguage.BaseLanguages;
            DictionaryDescriptions dictDescCollection = baseLanguage.DictionaryDescriptions;
            dictDescCollection.Add(dictDesc);
            baseLanguage.AllowWordsFromDictionaryOnly = false;
            baseLanguages.Add(baseLanguage);

            // Assigned last, so the copy is fully built before the recognizer uses it.
            recognizerParams.TextLanguage = textLanguage;
        }

        /// <summary>
        /// After Abort every later progress callback of the running job tells the engine to cancel.
        /// Process clears _abort when a run starts, so the next run is not cancelled.
        /// </summary>
        public void Abort()
        {
            _abort = true;
        }

        /// <summary>
        /// Engine progress callback. It sets cancel from _abort and raises OnProgress only while no
        /// abort is pending.
        /// </summary>
        private void document_RecognitionOnProgress(FRDocument sender, int Percentage, out bool cancel)
        {
            cancel = _abort;
            if (!_abort)
                if (OnProgress != null)
                {
                    var e = new ProgressEventArgs(Percentage, cancel);
                    OnProgress(this, e);
                }
        }

        /// <summary>
        /// Recognizes the files as one document, one run at a time. On failure the engine is reset
        /// for the next run and Error is returned.
        /// </summary>
        public OcrReturn Process(String[] files)
        {
            // Blocks until any other Process call on this instance finishes; the finally block
            // releases it even when the run fails.
            _mutex.WaitOne();
            try
            {
                _abort = false;
                PageProcessingParams para = ResetFREngine(MultiProcessingModeEnum.MPM_Auto);
                InitDictionary(para.RecognizerParams);
                // The first file creates the document and each later file is appended to it. An
                // empty array throws here, and the catch below resets the engine and returns
                // Error.
                FRDocument document = _engine.CreateFRDocumentFromImage(files[0]);
                for (int i = 1; i < files.Length; i++)
                {
                    document.AddImageFile(files[i]);
                }
                // The handler is attached only around recognition, so progress callbacks come from
                // this run's document.
                document.OnProgress += document_RecognitionOnProgress;
                document.Process(para);
                document.OnProgress -= document_RecognitionOnProgress;
                // An earlier run's document is not disposed here, because its caller may still hold it.
                var ocrDocument = new AbbyyOCRDocument(Settings, _engine, document);
                FRPages pages = document.Pages;
                for (int i = 0; i < pages.Count; i++)
                {
                    // Every engine page is wrapped and handed to the new document, which disposes
                    // them.
                    ocrDocument.Pages.Add(new AbbyyOCRPage(_engine, pages[i]));
                }
                // Document is replaced only after every page is wrapped; a failed run leaves the
                // previous Document in place.
                _document = ocrDocument;
                if (OnFinished != null)
                    OnFinished(this, EventArgs.Empty);
                return OcrReturn.Ok;
            }
            catch (Exception e)
            {
                Util.Log.WriteLine(e.ToString());
                // Returns the engine reference and takes a new one. If this held the only
                // reference, the factory tears the engine down and loads it again.
                Reset();
                return OcrReturn.Error;
            }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Saves the bitmap with its resolution to a temporary image file and recognizes that.
        /// </summary>
        public OcrReturn Process(Bitmap bitmap)
        {
            // A GUID gives a unique name in the temporary folder. The finally block deletes the
            // file whether recognition succeeded or not.
            var filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            try
            {
                bitmap.Save(filename, ImageFormat.Png);
                return Process(new[] { filename });
            }
            finally
            {
                File.Delete(filename);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This also runs from the finalizer. The engine is released only while this instance holds
        /// one, so a second Dispose, or a constructor that failed to get the engine, releases nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(_document != null)
            {
                _document.Dispose();
                _document = null;
            }
            if (_engine != null)
            {
                _factory.ReleaseEngine();
                _engine = null;
            }
        }

        /// <summary>
        /// Releases this instance's engine reference and then borrows a fresh one through Init,
        /// which also rebuilds the supported formats list.
        /// </summary>
        private void Reset()
        {
            _factory.ReleaseEngine();
            _engine = null;
            Init();
        }
    }
}
