/*
 * Holds one recognized engine document together with its wrapped pages and exports it in the
 * format chosen by the settings. Save builds PDF or RTF export parameters from the settings and
 * passes them, with the mapped engine export format, to the document's Export. Dispose, also
 * reached from the finalizer, disposes every page and then fully releases the engine document.
 */
using System;
using FREngine;
using System.Collections.Generic;

namespace OCR
{
    public class AbbyyOCRDocument : OCRDocument, IDisposable
    {
        private IEngine _engine;
        private FRDocument _document;
        private OCRSettings _settings;

        /// <summary>
        /// Only RTF and PDF have entries; any other format makes Save and Extension throw
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<TextFormat, TextFormatInfo> TextFormatDict = new Dictionary<TextFormat, TextFormatInfo>()
        {
            {TextFormat.RTF, new TextFormatInfo(){Format = FileExportFormatEnum.FEF_RTF, Extension = ".rtf" }},
            {TextFormat.PDF, new TextFormatInfo(){Format = FileExportFormatEnum.FEF_PDF, Extension = ".pdf"  }}
        };

        private struct TextFormatInfo
        {
            public FileExportFormatEnum Format { get; set; }
            public string Extension { get; set; }
        }

        /// <summary>
        /// Filled by AbbyyOCR.Process after construction; this document disposes the pages it
        /// holds.
        /// </summary>
        private List<OCRPage> _pages = new List<OCRPage>();


        public AbbyyOCRDocument(OCRSettings settings, IEngine engine, FRDocument doc)
        {
            _settings = settings;
            _engine = engine;
            _document = doc;
        }

        ~AbbyyOCRDocument()
        {
            Dispose(false);
        }

        public List<OCRPage> Pages
        {
            get 
            {
                return _pages;
            }
        }

        public void Save(string filename)
        {
            object param = null;
            // Settings are read when Save runs, so changes made after recognition affect the
            // export.
            switch (_settings.TextFormat)
            {
                case TextFormat.PDF:
                    var pdf = _engine.CreatePDFExportParams();
                    pdf.KeepTextAndBackgroundColor = true;
                    pdf.FontMode = FontModeEnum.FM_UseFontsFromIText;
                    pdf.ReplaceUncertainWordsWithImage = false;
                    pdf.PictureResolution = 222;
                    pdf.PaperWidth = 12240;
                    pdf.PaperHeight = 15840;
                    pdf.Creator = _settings.Creator;
                    pdf.Author = _settings.Author;
                    pdf.Keywords = _settings.Keywords;
                    pdf.Quality = _settings.ImageQuality;
                    // The chain maps three modes directly; any other value falls through to
                    // image-only export.
                    pdf.ExportMode = _settings.PDFExportMode == PDFExportMode.TextOnly ? PDFExportModeEnum.PEM_TextOnly :
                                     _settings.PDFExportMode == PDFExportMode.ImageOnText ? PDFExportModeEnum.PEM_ImageOnText :
                                     _settings.PDFExportMode == PDFExportMode.TextOnImage ? PDFExportModeEnum.PEM_TextOnImage :
                                                                                            PDFExportModeEnum.PEM_ImageOnly;
                    param = pdf;
                    break;
                case TextFormat.RTF:
                    var rtf = _engine.CreateRTFExportParams();
                    // RTF export keeps text color, lines and pages but not text and background
                    // color together.
                    rtf.KeepTextAndBackgroundColor = false;
                    rtf.PageSynthesisMode = RTFPageSynthesisModeEnum.PSM_RTFFormatParagraphs;
                    rtf.KeepLines = true;
                    rtf.KeepPages = true;
                    rtf.KeepTextColor = true;
                    param = rtf;
                    break;
            }
            // For a format with no map entry, the lookup throws before anything is exported.
            _document.Export(filename, TextFormatDict[_settings.TextFormat].Format, param);
        }

        public string Extension(TextFormat format)
        {
            return TextFormatDict[format].Extension;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Pages go first, then the engine document they came from.
            foreach (var page in _pages)
            {
                page.Dispose();
            }

            if (_document != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_document);
                _document = null;
            }
        }
    }
}
