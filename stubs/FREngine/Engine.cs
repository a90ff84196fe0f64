// Part of the FineReader Engine stand-in: the engine and the parameter objects that it creates.
using System;
using System.Collections.Generic;
using FREngine;

namespace FREngineStandIn
{
    public class Engine : IEngine
    {
        /// <summary>
        /// Called by libFREngine.so's GetEngineObject: a new engine as an IEngine interface pointer.
        /// </summary>
        public static IntPtr GetEngineObject()
        {
            return Com.GetInterface<IEngine>(new Engine());
        }

        public MultiProcessingModeEnum MultiProcessingMode { get; set; }

        /// <summary>
        /// The stand-in has no licence.
        /// </summary>
        public License CurrentLicense { get { return null; } }

        public BaseLanguage CreateBaseLanguage() { return Com.Wrap<BaseLanguage>(new DictionaryLanguage()); }

        public TextLanguage CreateTextLanguage() { return Com.Wrap<TextLanguage>(new Language()); }

        public PageProcessingParams CreatePageProcessingParams() { return Com.Wrap<PageProcessingParams>(new ProcessingParams()); }

        public CharParams CreateCharParams() { return Com.Wrap<CharParams>(new CharacterParams()); }

        public RTFExportParams CreateRTFExportParams() { return Com.Wrap<RTFExportParams>(new RtfParams()); }

        public PDFExportParams CreatePDFExportParams() { return Com.Wrap<PDFExportParams>(new PdfParams()); }

        public StandardDictionaryDescription CreateStandardDictionaryDesc() { return Com.Wrap<StandardDictionaryDescription>(new Dictionary()); }

        /// <summary>
        /// CleanDocumentAnalyzer does nothing in this stub.
        /// </summary>
        public void CleanDocumentAnalyzer() { }

        /// <summary>
        /// The module argument is ignored in this stub; the FineReader Engine loads the named
        /// module.
        /// </summary>
        public void LoadModule(FREngineModuleEnum Value) { }

        public FRDocument CreateFRDocument() { return Com.Wrap<FRDocument>(new Document()); }

        public FRDocument CreateFRDocumentFromImage(string ImageFileName, PrepareImageMode PrepareMode)
        {
            var document = new Document();
            document.AddImageFile(ImageFileName, PrepareMode);
            return Com.Wrap<FRDocument>(document);
        }
    }

    /// <summary>
    /// A list handed out as a COM collection: each item goes out as a COM object.
    /// </summary>
    public class ComList<T> where T : class
    {
        internal readonly List<T> Items = new List<T>();

        public int Count { get { return Items.Count; } }

        public void Add(T item) { Items.Add(item); }

        protected T Get(int index) { return Com.Wrap(Items[index]); }
    }

    public class ProcessingParams : PageProcessingParams, RecognizerParams, PageAnalysisParams
    {
        private TextLanguage _textLanguage = new Language { InternalName = "English" };

        public RecognizerParams RecognizerParams { get { return Com.Wrap<RecognizerParams>(this); } }

        public PageAnalysisParams PageAnalysisParams { get { return Com.Wrap<PageAnalysisParams>(this); } }

        /// <summary>
        /// BalancedMode, ProhibitModelAnalysis and FastObjectsExtraction are stored but change
        /// nothing in this stub; in the FineReader Engine they steer processing.
        /// </summary>
        public bool BalancedMode { get; set; }

        public TextLanguage TextLanguage
        {
            get { return Com.Wrap(_textLanguage); }
            set { _textLanguage = value; }
        }

        public void SetPredefinedTextLanguage(string LanguageName)
        {
            _textLanguage = new Language { InternalName = LanguageName };
        }

        public bool ProhibitModelAnalysis { get; set; }

        public bool FastObjectsExtraction { get; set; }
    }

    public class Language : TextLanguage
    {
        private LanguageList _baseLanguages = new LanguageList();

        public string InternalName { get; set; }

        public BaseLanguages BaseLanguages { get { return Com.Wrap<BaseLanguages>(_baseLanguages); } }

        public void CopyFrom(TextLanguage Other)
        {
            InternalName = Other.InternalName;
        }
    }

    public class LanguageList : ComList<BaseLanguage>, BaseLanguages { }

    public class DictionaryLanguage : BaseLanguage
    {
        private DictionaryList _dictionaries = new DictionaryList();

        public DictionaryDescriptions DictionaryDescriptions { get { return Com.Wrap<DictionaryDescriptions>(_dictionaries); } }

        public bool AllowWordsFromDictionaryOnly { get; set; }
    }

    public class DictionaryList : ComList<StandardDictionaryDescription>, DictionaryDescriptions { }

    public class Dictionary : StandardDictionaryDescription
    {
        public int Weight { get; set; }

        public LanguageIdEnum LanguageId { get; set; }
    }

    public class CharacterParams : CharParams
    {
        public string FontName { get; set; }
        public int FontSize { get; set; }
        public int Color { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsUnderlined { get; set; }
        public bool IsStrikeout { get; set; }
    }

    public class PdfParams : PDFExportParams
    {
        public bool KeepTextAndBackgroundColor { get; set; }
        public FontModeEnum FontMode { get; set; }
        public bool ReplaceUncertainWordsWithImage { get; set; }
        public int PictureResolution { get; set; }
        public int PaperWidth { get; set; }
        public int PaperHeight { get; set; }
        public string Creator { get; set; }
        public string Author { get; set; }
        public string Keywords { get; set; }
        public int Quality { get; set; }
        public PDFExportModeEnum ExportMode { get; set; }
    }

    public class RtfParams : RTFExportParams
    {
        public bool KeepTextAndBackgroundColor { get; set; }
        public RTFPageSynthesisModeEnum PageSynthesisMode { get; set; }
        public bool KeepLines { get; set; }
        public bool KeepPages { get; set; }
        public bool KeepTextColor { get; set; }
    }
}
