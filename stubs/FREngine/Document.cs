// Part of the FineReader Engine stand-in: documents, their recognition by Debian's tesseract-ocr,
// the recognized layout and the export to PDF (by tesseract, with the document information added) and RTF.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using FREngine;
using Region = FREngine.Region;

namespace FREngineStandIn
{
    public class Document : FRDocument
    {
        private static readonly Dictionary<string, string> TesseractLanguages = new Dictionary<string, string>
        {
            { "English", "eng" }, { "German", "deu" }, { "French", "fra" }, { "Italian", "ita" }, { "Spanish", "spa" }
        };

        private readonly PageList _pages = new PageList();
        private readonly List<Delegate> _progressHandlers = new List<Delegate>();
        private string _language = "eng";

        public void add_OnProgress(IntPtr handler)
        {
            _progressHandlers.Add((Delegate)Marshal.GetObjectForIUnknown(handler));
        }

        public void remove_OnProgress(IntPtr handler)
        {
            _progressHandlers.Remove((Delegate)Marshal.GetObjectForIUnknown(handler));
        }

        public FRPages Pages { get { return Com.Wrap<FRPages>(_pages); } }

        /// <summary>
        /// The document keeps its own copy of the image, so the file may go at once.
        /// </summary>
        public void AddImageFile(string ImageFileName, PrepareImageMode PrepareMode)
        {
            // PrepareMode is ignored in this stub, whereas FineReader Engine applies the requested
            // image preparation.
            _pages.Add(new Page(ImageFileName));
        }

        /// <summary>
        /// Recognizes every page in the parameters' text language, reporting progress before each
        /// page and at the end; throws when a progress handler asks to cancel.
        /// </summary>
        public void Process(PageProcessingParams PageProcessingParams)
        {
            string language;
            // Only five languages are mapped in this stub, and any other text language is
            // recognized as English. All other processing parameters are ignored, whereas
            // FineReader Engine supports many languages and honours the whole parameter set.
            _language = TesseractLanguages.TryGetValue(PageProcessingParams.RecognizerParams.TextLanguage.InternalName, out language) ? language : "eng";
            var pages = _pages.Items.Cast<Page>().ToList();
            for (int i = 0; i < pages.Count; i++)
            {
                ReportProgress(i * 100 / pages.Count);
                WithPageImages(new[] { pages[i] }, files => pages[i].Recognize(Tesseract.Run(files[0] + " stdout -l " + _language + " --dpi " + pages[i].Dpi + " tsv")));
            }
            ReportProgress(100);
        }

        public void Export(string FileName, FileExportFormatEnum ExportFormat, object ExportParams)
        {
            var pages = _pages.Items.Cast<Page>().ToList();
            if (ExportFormat == FileExportFormatEnum.FEF_PDF)
            {
                var pdf = ExportParams as PDFExportParams;
                var textOnly = pdf != null && pdf.ExportMode == PDFExportModeEnum.PEM_TextOnly ? " -c textonly_pdf=1" : "";
                WithPageImages(pages, files =>
                {
                    var folder = Path.GetDirectoryName(files[0]);
                    File.WriteAllLines(Path.Combine(folder, "pages.txt"), files);
                    Tesseract.Run(Path.Combine(folder, "pages.txt") + " " + Path.Combine(folder, "document") + " -l " + _language + " --dpi " + pages[0].Dpi + textOnly + " pdf");
                    File.Copy(Path.Combine(folder, "document.pdf"), FileName, true);
                });
                if (pdf != null)
                    PdfInfo.Update(FileName, new[] { "Author", pdf.Author }, new[] { "Creator", pdf.Creator }, new[] { "Keywords", pdf.Keywords });
            }
            else if (ExportFormat == FileExportFormatEnum.FEF_RTF)
            {
                var rtf = ExportParams as RTFExportParams;
                File.WriteAllText(FileName, Rtf.Write(pages, rtf == null || rtf.KeepLines, rtf == null || rtf.KeepPages), Encoding.ASCII);
            }
            else
            {
                // This stub exports only PDF and RTF, and any other format throws. FineReader
                // Engine also exports formats such as DOCX, TXT and XML.
                throw new ArgumentException("The engine stand-in exports PDF and RTF only.", "ExportFormat");
            }
        }

        private void ReportProgress(int percentage)
        {
            bool cancel = false;
            foreach (var handler in _progressHandlers.ToList())
            {
                // (sender, percentage, out cancel)
                var arguments = new object[] { Com.Wrap<FRDocument>(this), percentage, false };
                handler.DynamicInvoke(arguments);
                cancel |= (bool)arguments[2];
            }
            if (cancel)
                throw new OperationCanceledException("Recognition was cancelled.");
        }

        /// <summary>
        /// Writes the pages' images into a temporary folder for the time of the action.
        /// </summary>
        private static void WithPageImages(IList<Page> pages, Action<string[]> action)
        {
            var folder = Path.Combine(Path.GetTempPath(), "FREngineStandIn-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                var files = pages.Select((page, i) => Path.Combine(folder, "page" + i + ".png")).ToArray();
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllBytes(files[i], pages[i].Image);
                action(files);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }

    internal static class Tesseract
    {
        public static string Run(string arguments)
        {
            var start = new ProcessStartInfo("tesseract", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("tesseract " + arguments + " failed: " + error.Result);
                return output;
            }
        }
    }

    internal static class Rtf
    {
        public static string Write(IList<Page> pages, bool keepLines, bool keepPages)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 " + RecognizedParagraph.FontName + @";}}").AppendLine();
            foreach (var page in pages)
            {
                if (keepPages && page != pages[0])
                    rtf.AppendLine(@"\page");
                foreach (var paragraph in page.TextBlocks.SelectMany(block => block.Paragraphs.Items.Cast<RecognizedParagraph>()))
                {
                    rtf.Append(@"\pard ");
                    foreach (var c in paragraph.Text)
                    {
                        if (c == '\n')
                            rtf.Append(keepLines ? @"\line " : " ");
                        else if (c == '\\' || c == '{' || c == '}')
                            rtf.Append('\\').Append(c);
                        else if (c > 127)
                            rtf.Append(@"\u").Append((int)(short)c).Append('?');
                        else
                            rtf.Append(c);
                    }
                    rtf.AppendLine(@"\par");
                }
            }
            return rtf.Append('}').ToString();
        }
    }

    /// <summary>
    /// Adds entries to a PDF's document information dictionary by an incremental update: a new
    /// version of the object that the trailer's /Info names, its xref section and a new trailer.
    /// </summary>
    internal static class PdfInfo
    {
        public static void Update(string fileName, params string[][] entries)
        {
            // Latin-1 keeps every byte as one character, so offsets in the text are offsets in the file.
            var latin1 = Encoding.GetEncoding(28591);
            var pdf = latin1.GetString(File.ReadAllBytes(fileName));
            var trailer = pdf.Substring(pdf.LastIndexOf("trailer", StringComparison.Ordinal));
            var size = Regex.Match(trailer, @"/Size\s+(\d+)").Groups[1].Value;
            var root = Regex.Match(trailer, @"/Root\s+(\d+\s+\d+\s+R)").Groups[1].Value;
            var info = Regex.Match(trailer, @"/Info\s+(\d+)\s+(\d+)\s+R");
            var startxref = Regex.Match(trailer, @"startxref\s+(\d+)").Groups[1].Value;
            var number = info.Groups[1].Value + " " + info.Groups[2].Value;

            var old = Regex.Matches(pdf, @"(?<!\d)" + number + @"\s+obj\s*<<(.*?)>>\s*endobj", RegexOptions.Singleline);
            var dictionary = new StringBuilder(old[old.Count - 1].Groups[1].Value.TrimEnd()).Append('\n');
            foreach (var entry in entries)
            {
                dictionary.Append("  /").Append(entry[0]).Append(" <FEFF");
                foreach (var b in Encoding.BigEndianUnicode.GetBytes(entry[1]))
                    dictionary.Append(b.ToString("X2"));
                dictionary.Append(">\n");
            }

            var update = new StringBuilder(pdf.EndsWith("\n") ? "" : "\n");
            var offset = pdf.Length + update.Length;
            update.Append(number).Append(" obj\n<<").Append(dictionary).Append(">>\nendobj\n");
            var xref = pdf.Length + update.Length;
            update.Append("xref\n").Append(info.Groups[1].Value).Append(" 1\n")
                .Append(offset.ToString("D10")).Append(' ').Append(int.Parse(info.Groups[2].Value).ToString("D5")).Append(" n \n")
                .Append("trailer\n<<\n  /Size ").Append(size).Append("\n  /Root ").Append(root)
                .Append("\n  /Info ").Append(number).Append(" R\n  /Prev ").Append(startxref).Append("\n>>\n")
                .Append("startxref\n").Append(xref).Append("\n%%EOF\n");
            using (var file = new FileStream(fileName, FileMode.Append))
            {
                var bytes = latin1.GetBytes(update.ToString());
                file.Write(bytes, 0, bytes.Length);
            }
        }
    }

    public class PageList : ComList<FRPage>, FRPages
    {
        public FRPage this[int Index] { get { return Get(Index); } }
    }

    public class Page : FRPage, Layout
    {
        public readonly byte[] Image;
        public readonly int Dpi;
        public readonly List<TextBlock> TextBlocks = new List<TextBlock>();

        public Page(string filename)
        {
            using (var image = new Bitmap(filename))
            using (var stream = new MemoryStream())
            {
                // An image file that gives no resolution is taken at GDI+'s 96 dpi.
                Dpi = image.HorizontalResolution > 0 ? (int)Math.Round(image.HorizontalResolution) : 96;
                image.Save(stream, ImageFormat.Png);
                Image = stream.ToArray();
            }
        }

        public Layout Layout { get { return Com.Wrap<Layout>(this); } }

        public LayoutBlocks Blocks
        {
            get
            {
                var blocks = new BlockList();
                blocks.Items.AddRange(TextBlocks);
                return Com.Wrap<LayoutBlocks>(blocks);
            }
        }

        /// <summary>
        /// Builds the layout from tesseract's tsv rows (level, page, block, paragraph, line, word,
        /// left, top, width, height, confidence, text): one text block for each block that holds text.
        /// </summary>
        public void Recognize(string tsv)
        {
            TextBlocks.Clear();
            TextBlock block = null;
            RecognizedParagraph paragraph = null;
            foreach (var row in tsv.Split('\n').Skip(1).Select(line => line.Split('\t')).Where(row => row.Length == 12))
            {
                var level = int.Parse(row[0]);
                var box = new Rectangle(int.Parse(row[6]), int.Parse(row[7]), int.Parse(row[8]), int.Parse(row[9]));
                if (level == 2)
                    TextBlocks.Add(block = new TextBlock(TextBlocks.Count + 1, box));
                else if (level == 3)
                    block.Paragraphs.Add(paragraph = new RecognizedParagraph(box, Dpi));
                else if (level == 4)
                    paragraph.StartLine();
                else if (level == 5 && row[11].Trim().Length > 0)
                    paragraph.AddWord(row[11].Trim(), box.Height);
            }
            foreach (var each in TextBlocks)
                each.Paragraphs.Items.RemoveAll(p => p.Text.Length == 0);
            TextBlocks.RemoveAll(each => each.Paragraphs.Count == 0);
        }
    }

    public class BlockList : ComList<block>, LayoutBlocks
    {
        public block this[int Index] { get { return Get(Index); } }
    }

    public class TextBlock : block, TextBlockProperties, Text
    {
        private readonly Rectangle _box;
        public readonly ParagraphList Paragraphs = new ParagraphList();

        public TextBlock(int number, Rectangle box)
        {
            Id = number.ToString();
            Name = "Block " + number;
            _box = box;
        }

        public string Name { get; private set; }

        public string Id { get; private set; }

        /// <summary>
        /// In this stub every block is a text block; FineReader Engine also reports picture, table
        /// and other block types.
        /// </summary>
        public BlockTypeEnum Type { get { return BlockTypeEnum.BT_Text; } }

        public Region Region { get { return Com.Wrap<Region>(new BlockRegion(_box)); } }

        public TextBlockProperties TextBlockProperties { get { return Com.Wrap<TextBlockProperties>(this); } }

        public Text Text { get { return Com.Wrap<Text>(this); } }

        /// <summary>
        /// White, as an RGB value.
        /// </summary>
        public int BackgroundColor { get { return 0xFFFFFF; } }

        Paragraphs Text.Paragraphs { get { return Com.Wrap<Paragraphs>(Paragraphs); } }
    }

    /// <summary>
    /// One rectangle: the indexer gives its left edge.
    /// </summary>
    public class BlockRegion : Region
    {
        private readonly Rectangle _box;

        public BlockRegion(Rectangle box)
        {
            _box = box;
        }

        /// <summary>
        /// In this stub a region is always one rectangle, and the indexer ignores Index. In
        /// FineReader Engine a region can be made of several rectangles.
        /// </summary>
        public int Count { get { return 1; } }

        public int this[int Index] { get { return _box.Left; } }

        public RegionEdges Top { get { return Com.Wrap<RegionEdges>(new Edge(_box.Top)); } }

        public RegionEdges Right { get { return Com.Wrap<RegionEdges>(new Edge(_box.Right)); } }

        public RegionEdges Bottom { get { return Com.Wrap<RegionEdges>(new Edge(_box.Bottom)); } }
    }

    public class Edge : RegionEdges
    {
        private readonly int _value;

        public Edge(int value)
        {
            _value = value;
        }

        public int this[int Index] { get { return _value; } }
    }

    public class ParagraphList : ComList<Paragraph>, Paragraphs
    {
        public Paragraph Item(int Index) { return Get(Index); }
    }

    /// <summary>
    /// A paragraph's text holds its lines, separated by line breaks, and each line's words, separated
    /// by spaces.
    /// </summary>
    public class RecognizedParagraph : Paragraph
    {
        public const string FontName = "Arial";

        private readonly Rectangle _box;
        private readonly int _dpi;
        private readonly StringBuilder _text = new StringBuilder();
        // The height, in pixels, of the word box that each character belongs to.
        private readonly List<int> _heights = new List<int>();
        private readonly LineList _lines = new LineList();
        private bool _lineStarted;

        public RecognizedParagraph(Rectangle box, int dpi)
        {
            _box = box;
            _dpi = dpi;
        }

        public void StartLine()
        {
            _lineStarted = false;
        }

        public void AddWord(string word, int height)
        {
            if (!_lineStarted)
            {
                if (_text.Length > 0)
                    Append("\n", _heights.Last());
                _lines.Add(new Line { FirstCharIndex = _text.Length });
                _lineStarted = true;
            }
            else
            {
                Append(" ", height);
            }
            Append(word, height);
            var line = (Line)_lines.Items.Last();
            line.CharactersCount = _text.Length - line.FirstCharIndex;
        }

        private void Append(string text, int height)
        {
            _text.Append(text);
            _heights.AddRange(Enumerable.Repeat(height, text.Length));
        }

        public int Left { get { return _box.Left; } }

        public int Top { get { return _box.Top; } }

        public int Right { get { return _box.Right; } }

        public int Bottom { get { return _box.Bottom; } }

        public string Text { get { return _text.ToString(); } }

        public ParagraphLines Lines { get { return Com.Wrap<ParagraphLines>(_lines); } }

        /// <summary>
        /// The font size, in twentieths of a point, from the height of the character's word box and
        /// the image's resolution; a plain black font.
        /// </summary>
        public void GetCharParams(int Position, CharParams CharParams)
        {
            // The character attributes are fixed in this stub: Arial, black, and never bold,
            // italic, underlined or struck out. FineReader Engine reports the recognized
            // attributes of each character.
            CharParams.FontName = FontName;
            CharParams.FontSize = (int)Math.Round(_heights[Position] * 72.0 * 20 / _dpi);
            CharParams.Color = 0;
            CharParams.IsBold = false;
            CharParams.IsItalic = false;
            CharParams.IsUnderlined = false;
            CharParams.IsStrikeout = false;
        }
    }

    public class LineList : ComList<ParagraphLine>, ParagraphLines
    {
        public ParagraphLine this[int Index] { get { return Get(Index); } }
    }

    public class Line : ParagraphLine
    {
        public int FirstCharIndex { get; set; }

        public int CharactersCount { get; set; }
    }
}
