/*
 * Runs AbbyyOCR, created through its factory, on a rendered page holding two blocks of text. The
 * tests check recognition, events, saving to PDF and RTF, abort, failure, disposal and a block
 * type with no mapping. Each test gets a fresh instance and a new GUID-named temp folder holding
 * page.png. Dispose releases the engine object and deletes the folder. Saved PDFs are checked by
 * running pdftotext and pdfinfo, which must be on the path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using OCR;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Recognition through AbbyyOCR as OCREnumerator makes it (AbbyyFactory.CreateInstance), on the
    /// engine stand-in. The licence check is the service's, so these begin behind it.
    /// </summary>
    public class RecognitionTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string _page;
        private readonly AbbyyOCR _ocr = (AbbyyOCR)new AbbyyFactory().CreateInstance();

        public RecognitionTests()
        {
            Directory.CreateDirectory(_folder);
            _page = Path.Combine(_folder, "page.png");
            using (var bitmap = RenderPage())
            {
                bitmap.Save(_page, ImageFormat.Png);
            }
        }

        public void Dispose()
        {
            _ocr.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Two blocks of text, far apart; the first of two lines.
        /// </summary>
        private static Bitmap RenderPage()
        {
            // The second block starts at y = 500, well below the two lines drawn from y = 60 at 28
            // points. The tests expect this wide gap to come back as two separate blocks.
            var bitmap = new Bitmap(1200, 800);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font("DejaVu Sans", 28))
            {
                graphics.Clear(Color.White);
                graphics.DrawString("Hello brave world\nsecond line here", font, Brushes.Black, 60, 60);
                graphics.DrawString("Another block of text", font, Brushes.Black, 60, 500);
            }
            return bitmap;
        }

        /// <summary>
        /// Collapses any run of spaces and line breaks to one space, so texts compare equal however
        /// their lines were broken.
        /// </summary>
        private static string Words(string text)
        {
            return string.Join(" ", text.Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void RecognizesPagesBlocksParagraphsAndLines()
        {
            var progress = new List<int>();
            var finished = false;
            // The handlers are attached before Process, which runs synchronously. The asserts
            // after it therefore see the last percentage, 100, and the finished flag.
            _ocr.OnProgress += (s, e) => progress.Add(e.Percentage);
            _ocr.OnFinished += (s, e) => finished = true;

            Assert.Equal(OcrReturn.Ok, _ocr.Process(new[] { _page }));

            Assert.True(finished);
            Assert.Equal(100, progress.Last());
            var page = Assert.Single(_ocr.Document.Pages);
            Assert.Equal(2, page.Blocks.Count);
            Assert.All(page.Blocks, block => Assert.Equal(BlockType.TEXT, block.Type));
            var first = page.Blocks[0].Text.Paragraphs.Single();
            Assert.Equal(new[] { "Hello brave world", "second line here" }, first.Lines);
            Assert.Equal("Another block of text", Words(page.Blocks[1].Text.Paragraphs.Single().Text));
            // The second block's region must begin below the first paragraph's bottom edge,
            // matching their order on the page.
            Assert.True(page.Blocks[1].Region.Single().Top > first.Rectangle.Bottom);
            // The first character's font must agree with the paragraph's. It must also lie between
            // 10 and 40, a loose range around the 28-point drawing font.
            var character = ((AbbyOCRParagraph)first).GetCharacterInfo(0);
            Assert.Equal(first.Font.Size, character.Font.Size);
            Assert.True(character.Font.Size > 10 && character.Font.Size < 40);
        }

        [Fact]
        public void RecognizesBitmap()
        {
            using (var bitmap = RenderPage())
            {
                Assert.Equal(OcrReturn.Ok, _ocr.Process(bitmap));
            }
            Assert.Equal(2, _ocr.Document.Pages.Single().Blocks.Count);
        }

        [Fact]
        public void SavesPdfAndRtf()
        {
            // The page is passed twice, so the document holds two pages and each page's text
            // appears twice in the PDF.
            Assert.Equal(OcrReturn.Ok, _ocr.Process(new[] { _page, _page }));
            var pdf = Path.Combine(_folder, "out.pdf");
            var rtf = Path.Combine(_folder, "out.rtf");
            // The settings change after Process and before Save, and the asserts show that Save
            // picks up the metadata and the format at that point.
            _ocr.Settings.Author = "Zoë (Example)";
            _ocr.Settings.Creator = "Scan desk";
            _ocr.Settings.Keywords = "invoice meeting";

            _ocr.Document.Save(pdf);
            _ocr.Settings.TextFormat = TextFormat.RTF;
            _ocr.Document.Save(rtf);

            var pdfText = Words(Run("pdftotext", pdf + " -"));
            // Splitting on the phrase yields one more piece than there are occurrences: three
            // pieces for its two pages.
            Assert.Equal(2, pdfText.Split(new[] { "Another block of text" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Hello brave world second line here", pdfText);
            var pdfInfo = Run("pdfinfo", pdf);
            Assert.Matches(@"Author:\s+Zoë \(Example\)\n", pdfInfo);
            Assert.Matches(@"Creator:\s+Scan desk\n", pdfInfo);
            Assert.Matches(@"Keywords:\s+invoice meeting\n", pdfInfo);
            Assert.Matches(@"Producer:\s+Tesseract", pdfInfo);
            var rtfText = File.ReadAllText(rtf);
            Assert.StartsWith(@"{\rtf1", rtfText);
            // Lines in a paragraph are joined by \line and the paragraph ends with \par, while
            // \page marks the break between the two pages.
            Assert.Contains(@"Hello brave world\line second line here\par", rtfText);
            Assert.Contains(@"\page", rtfText);
            Assert.Equal(".rtf", _ocr.Document.Extension(TextFormat.RTF));
        }

        [Fact]
        public void AbortEndsOnlyTheRunningJob()
        {
            // Aborting from inside a progress handler ends the current Process with Error. Once
            // the handler is removed the next run succeeds, so the abort does not carry over.
            EventHandler<ProgressEventArgs> abort = (s, e) => _ocr.Abort();
            _ocr.OnProgress += abort;
            Assert.Equal(OcrReturn.Error, _ocr.Process(new[] { _page }));
            _ocr.OnProgress -= abort;

            Assert.Equal(OcrReturn.Ok, _ocr.Process(new[] { _page }));
            Assert.Equal(2, _ocr.Document.Pages.Single().Blocks.Count);
        }

        [Fact]
        public void FailsOnUnreadableImage()
        {
            var text = Path.Combine(_folder, "page.txt");
            File.WriteAllText(text, "no image");
            // A text file cannot be read as an image, which gives Error. The following run on the
            // real page must still succeed.
            Assert.Equal(OcrReturn.Error, _ocr.Process(new[] { text }));
            Assert.Equal(OcrReturn.Ok, _ocr.Process(new[] { _page }));
        }

        [Fact]
        public void HasNoLicenceAndNoFormats()
        {
            // Without a licence the engine still reports itself valid, and recognition works, but
            // it lists no supported text formats.
            Assert.True(_ocr.EngineIsValid);
            Assert.False(_ocr.HasLicense);
            Assert.False(_ocr.LicensTimeLimitExpired);
            Assert.Empty(_ocr.SupportedTextFormat);
        }

        [Fact]
        public void DisposeReleasesDocumentsOfEveryRun()
        {
            Assert.Equal(OcrReturn.Ok, _ocr.Process(new[] { _page }));
            // Each Process makes a new Document. Both documents are disposed separately, and then
            // a fresh instance from the factory must still run.
            var earlier = _ocr.Document;
            Assert.Equal(OcrReturn.Ok, _ocr.Process(new[] { _page }));
            Assert.NotSame(earlier, _ocr.Document);

            earlier.Dispose();
            _ocr.Document.Dispose();
            _ocr.Dispose();
            using (var next = (AbbyyOCR)new AbbyyFactory().CreateInstance())
            {
                Assert.Equal(OcrReturn.Ok, next.Process(new[] { _page }));
            }
        }

        [Fact]
        public void RecognizesInEnglishWhenTheLanguageIsNotMapped()
        {
            // As a settings file with a language appended to the enum after this one loads it.
            _ocr.Settings.TextLanguage = (TextLanguage)5;
            // A language value with no mapping must still recognise the page, giving the English
            // text checked below.
            Assert.Equal(OcrReturn.Ok, _ocr.Process(new[] { _page }));
            Assert.Equal("Another block of text", Words(_ocr.Document.Pages.Single().Blocks[1].Text.Paragraphs.Single().Text));
        }

        [Fact]
        public void DisposingTwiceKeepsTheEngineOfTheOtherInstance()
        {
            var factory = new AbbyyFactory();
            var first = factory.CreateInstance();
            using (var second = (AbbyyOCR)factory.CreateInstance())
            {
                first.Dispose();
                first.Dispose();
                Assert.Equal(OcrReturn.Ok, second.Process(new[] { _page }));
            }
        }

        /// <summary>
        /// A barcode block with no rectangles, as the engine's layout may hold one. Its type is the
        /// OCR library's own embedded copy of the engine's enum, which the tests cannot name. It is
        /// its own region.
        /// </summary>
        private class BarcodeBlock : RealProxy, IRemotingTypeInfo
        {
            /// <summary>
            /// The proxy presents itself as FREngine.block. CanCastTo also admits Region, so
            /// get_Region can return this same proxy.
            /// </summary>
            public BarcodeBlock() : base(typeof(FREngine.block)) { }

            public string TypeName { get; set; }

            public bool CanCastTo(Type type, object o)
            {
                return type == typeof(FREngine.block) || type == typeof(FREngine.Region);
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                // get_Type returns 3 converted to whatever enum the property declares, so the test
                // needs no reference to that type. Every other getter returns a default value or
                // null.
                object value = call.MethodName == "get_Type" ? Enum.ToObject(type, 3) :
                               call.MethodName == "get_Region" ? GetTransparentProxy() :
                               type.IsValueType ? Activator.CreateInstance(type) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void KeepsOtherBlockTypesAsUnknown()
        {
            // AbbyyOCRBlock has a single constructor, which is called by reflection with null
            // first and the proxy as the engine block.
            var block = (AbbyyOCRBlock)typeof(AbbyyOCRBlock).GetConstructors().Single().Invoke(new[] { null, new BarcodeBlock().GetTransparentProxy() });
            Assert.Equal(BlockType.UNKNOWN, block.Type);
            Assert.Null(block.Text);
        }

        private static string Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // All output is read before WaitForExit, so a full pipe buffer cannot stall the
                // child while the test waits for it.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
