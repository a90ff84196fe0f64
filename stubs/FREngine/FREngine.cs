// Stands in for the FineReader Engine's type library: the COM interfaces that the OCR library uses
// and Interop.FREngine.cs lacks, with the members that the OCR library calls. OCR.dll and the engine
// stand-in (FREngineStandIn) both compile this file; the two meet through COM, by interface GUID.
namespace FREngine
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("BF27D3C0-9C7E-42EC-80A3-1CFCE3800BBD")]
    public interface FRDocument
    {
        FRPages Pages { get; }
        void AddImageFile(string ImageFileName, PrepareImageMode PrepareMode = null);
        void Process(PageProcessingParams PageProcessingParams);
        void Export(string FileName, FileExportFormatEnum ExportFormat, object ExportParams);
#if FRENGINE_STANDIN
        // The stand-in takes the handler, in the slots of the event's add and remove methods, as the
        // COM interface pointer that Mono marshals the OCR library's delegate to: Mono would not cast
        // that delegate to the stand-in's own copy of the delegate type.
        void add_OnProgress(System.IntPtr handler);
        void remove_OnProgress(System.IntPtr handler);
#else
        event DIFRDocumentEvents_OnProgressEventHandler OnProgress;
#endif
    }

    [ComImport, Guid("B52EB7D7-3818-4BEF-8941-8DFF018B805A")]
    public interface FRPages
    {
        int Count { get; }
        FRPage this[int Index] { get; }
    }

    [ComImport, Guid("53ABFBB7-A845-4EBB-B8E8-E771764636F9")]
    public interface FRPage
    {
        Layout Layout { get; }
    }

    [ComImport, Guid("26C18B40-DEAB-452D-8E7F-208C66DB04C5")]
    public interface Layout
    {
        LayoutBlocks Blocks { get; }
    }

    [ComImport, Guid("780BD499-8E3C-49D0-98F2-E2E18655BB1D")]
    public interface LayoutBlocks
    {
        int Count { get; }
        block this[int Index] { get; }
    }

    [ComImport, Guid("FC21740F-80F4-4D7C-8821-CC412FE709B2")]
    public interface block
    {
        string Name { get; }
        string Id { get; }
        BlockTypeEnum Type { get; }
        Region Region { get; }
        TextBlockProperties TextBlockProperties { get; }
    }

    /// <summary>
    /// The rectangles of a block: the indexer gives the left edge, Top, Right and Bottom the others.
    /// </summary>
    [ComImport, Guid("A9378057-732F-4A65-B578-29F8758325FF")]
    public interface Region
    {
        int Count { get; }
        int this[int Index] { get; }
        RegionEdges Top { get; }
        RegionEdges Right { get; }
        RegionEdges Bottom { get; }
    }

    [ComImport, Guid("C5E85288-20FB-4053-BA22-3A6F82AB70C5")]
    public interface RegionEdges
    {
        int this[int Index] { get; }
    }

    [ComImport, Guid("2F077FE6-999E-4B5E-ACE3-91F45C0E6FF8")]
    public interface TextBlockProperties
    {
        Text Text { get; }
    }

    [ComImport, Guid("691ABD91-A39F-459C-A5A3-22AEB2AF1337")]
    public interface Text
    {
        int BackgroundColor { get; }
        Paragraphs Paragraphs { get; }
    }

    [ComImport, Guid("1AC7A3B2-E993-4882-87C1-D7EA2812B347")]
    public interface Paragraphs
    {
        int Count { get; }
        Paragraph Item(int Index);
    }

    [ComImport, Guid("4D65CDB6-5C54-43B1-A337-348F85FBDFCD")]
    public interface Paragraph
    {
        int Left { get; }
        int Top { get; }
        int Right { get; }
        int Bottom { get; }
        string Text { get; }
        ParagraphLines Lines { get; }
        void GetCharParams(int Position, CharParams CharParams);
    }

    [ComImport, Guid("76649A21-4256-440E-B5A2-7E6DD2DECF77")]
    public interface ParagraphLines
    {
        int Count { get; }
        ParagraphLine this[int Index] { get; }
    }

    [ComImport, Guid("15172CAE-5AAF-4BB3-8981-B0C67A6AFF3F")]
    public interface ParagraphLine
    {
        int FirstCharIndex { get; }
        int CharactersCount { get; }
    }

    /// <summary>
    /// Font size in twentieths of a point; colours as RGB values.
    /// </summary>
    [ComImport, Guid("BD6E67DE-56A0-4F26-998B-526771333535")]
    public interface CharParams
    {
        string FontName { get; set; }
        int FontSize { get; set; }
        int Color { get; set; }
        bool IsBold { get; set; }
        bool IsItalic { get; set; }
        bool IsUnderlined { get; set; }
        bool IsStrikeout { get; set; }
    }

    [ComImport, Guid("EFF236A8-C563-4366-989E-8E4ECFB21493")]
    public interface License
    {
        int AvailableExportFormats { get; }
        bool IsRelativeTimeLimitationUsed { get; }
        bool ExpirationDate(out int Year, out int Month, out int Day);
    }

    [ComImport, Guid("8E4C9038-4747-46E4-9B51-7AA864B8862E")]
    public interface PageProcessingParams
    {
        RecognizerParams RecognizerParams { get; }
        PageAnalysisParams PageAnalysisParams { get; }
    }

    [ComImport, Guid("0E12BA1C-F9D6-4A08-9A40-13258DEE3B3B")]
    public interface RecognizerParams
    {
        bool BalancedMode { get; set; }
        TextLanguage TextLanguage { get; set; }
        void SetPredefinedTextLanguage(string LanguageName);
    }

    [ComImport, Guid("8825F765-7928-4FC1-A349-256E098FA7BB")]
    public interface PageAnalysisParams
    {
        bool ProhibitModelAnalysis { get; set; }
        bool FastObjectsExtraction { get; set; }
    }

    [ComImport, Guid("D633771C-2C52-4BC2-8587-7DD05C6774BA")]
    public interface TextLanguage
    {
        string InternalName { get; set; }
        BaseLanguages BaseLanguages { get; }
        void CopyFrom(TextLanguage Other);
    }

    [ComImport, Guid("F145000E-2F88-40FC-B89C-BB2DE2141B44")]
    public interface BaseLanguage
    {
        DictionaryDescriptions DictionaryDescriptions { get; }
        bool AllowWordsFromDictionaryOnly { get; set; }
    }

    [ComImport, Guid("676D68A7-E005-4511-8FBD-D7DD712127DF")]
    public interface BaseLanguages
    {
        void Add(BaseLanguage BaseLanguage);
    }

    [ComImport, Guid("04607D3F-FBE7-4966-BE5B-848CD6B3D543")]
    public interface DictionaryDescriptions
    {
        void Add(StandardDictionaryDescription Description);
    }

    [ComImport, Guid("164F58E9-0FE2-4ACB-9E18-43FCC0B0E834")]
    public interface StandardDictionaryDescription
    {
        int Weight { get; set; }
        LanguageIdEnum LanguageId { get; set; }
    }

    [ComImport, Guid("5FB62746-3A0A-48FD-8872-C9FE0BAC6E00")]
    public interface PDFExportParams
    {
        bool KeepTextAndBackgroundColor { get; set; }
        FontModeEnum FontMode { get; set; }
        bool ReplaceUncertainWordsWithImage { get; set; }
        int PictureResolution { get; set; }
        int PaperWidth { get; set; }
        int PaperHeight { get; set; }
        string Creator { get; set; }
        string Author { get; set; }
        string Keywords { get; set; }
        int Quality { get; set; }
        PDFExportModeEnum ExportMode { get; set; }
    }

    [ComImport, Guid("D56BAA79-9AC2-4CA6-A4E9-766D1C81740E")]
    public interface RTFExportParams
    {
        bool KeepTextAndBackgroundColor { get; set; }
        RTFPageSynthesisModeEnum PageSynthesisMode { get; set; }
        bool KeepLines { get; set; }
        bool KeepPages { get; set; }
        bool KeepTextColor { get; set; }
    }

    [ComImport, Guid("EE19B76D-ECC8-4AC7-BC7C-790AAB840BAE")]
    public interface PrepareImageMode
    {
    }
}
