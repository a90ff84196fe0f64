/*
 * Checks plug-in parts without a host: UpdateBitmap's turns, flips and crops, the progress
 * dialog's clamping and cancel events, and the texts LocalizationManager.UpdateControl sets. The
 * bitmap tests follow one red pixel to trace where a corner moves. The localization test builds
 * its own control tree, whose names act as resource keys.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PluginOCR;
using Xunit;
using ZendeRen;

namespace Tests
{
    public class PluginPartsTests
    {
        /// <summary>
        /// A 4x2 bitmap, red at its top left and blue beside the middle.
        /// </summary>
        private static Bitmap Marked()
        {
            var bitmap = new Bitmap(4, 2);
            bitmap.SetPixel(0, 0, Color.Red);
            bitmap.SetPixel(2, 0, Color.Blue);
            return bitmap;
        }

        /// <summary>
        /// Scans column by column and returns the first pure red pixel, or (-1, -1) when there is
        /// none.
        /// </summary>
        private static Point Red(Bitmap bitmap)
        {
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                        return new Point(x, y);
            return new Point(-1, -1);
        }

        /// <summary>
        /// Each row traces red from (0, 0) in the 4x2 source. A quarter turn gives a 2x4 result
        /// with red at (1, 0), so (x, y) goes to (height - 1 - y, x). A half turn gives (3, 1) and
        /// 270 gives (0, 3). vFlip swaps rows, giving (0, 1), and hFlip swaps columns, giving (3,
        /// 0). A quarter turn with both flips takes (1, 0) on to (0, 3).
        /// </summary>
        [Theory]
        [InlineData(0, false, false, 4, 0, 0)]
        [InlineData(90, false, false, 2, 1, 0)]
        [InlineData(180, false, false, 4, 3, 1)]
        [InlineData(270, false, false, 2, 0, 3)]
        [InlineData(0, true, false, 4, 0, 1)]
        [InlineData(0, false, true, 4, 3, 0)]
        [InlineData(90, true, true, 2, 0, 3)]
        public void UpdateBitmapTurnsAndFlips(int angle, bool vFlip, bool hFlip, int width, int redX, int redY)
        {
            using (var bitmap = Marked())
            using (var updated = new PluginOCR.PluginOCR().UpdateBitmap(bitmap, angle, Rectangle.Empty, new RectangleF(0, 0, 1, 1), vFlip, hFlip))
            {
                Assert.Equal(width, updated.Width);
                Assert.Equal(new Point(redX, redY), Red(updated));
                // The source still has a width of 4 afterwards, so UpdateBitmap hands back a new
                // bitmap and does not turn the source in place.
                Assert.Equal(4, bitmap.Width);
            }
        }

        [Fact]
        public void UpdateBitmapCropsToViewWhenNotWhole()
        {
            using (var bitmap = Marked())
            using (var updated = new PluginOCR.PluginOCR().UpdateBitmap(bitmap, 0, new Rectangle(2, 0, 2, 2), new RectangleF(0.5f, 0, 0.5f, 1), false, false))
            {
                Assert.Equal(new Size(2, 2), updated.Size);
                Assert.Equal(Color.Blue.ToArgb(), updated.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void ProgressDialogClampsAndCancels()
        {
            using (var dialog = new OcrTestForm())
            {
                var cancels = 0;
                dialog.CancelOcr += (s, e) => cancels++;
                var bar = dialog.Controls.OfType<ProgressBar>().Single();

                // Out-of-range percentages are clamped into the bar's 0 to 100 range.
                dialog.UpdateProgress(130);
                Assert.Equal(100, bar.Value);
                dialog.UpdateProgress(-5);
                Assert.Equal(0, bar.Value);

                dialog.Show();
                // Clicking the only button raises CancelOcr once. Closing the shown dialog raises
                // it a second time, so the count reaches 2.
                dialog.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(1, cancels);
                dialog.Close();
                Assert.Equal(2, cancels);
            }
        }

        /// <summary>
        /// Resource keys are the control's name and its field's name.
        /// </summary>
        private class PluginOCRView : UserControl
        {
            private MenuItem ocrToolStripMenuItem = new MenuItem();
            private ToolStripMenuItem performMenu = new ToolStripMenuItem();
            private Label startToolStripMenuItem = new Label();
            private dwmGlassBar.glassBarItem outputFormatToolStripMenuItem = new dwmGlassBar.glassBarItem();
            /// <summary>
            /// This label has no resource key, so UpdateControl must leave the text set here.
            /// </summary>
            private Label unlocalized = new Label { Text = "kept" };
            private OCRSettingsView settings = new OCRSettingsView { Name = "OCRSettings" };

            public string[] Texts
            {
                get
                {
                    return new[] { ocrToolStripMenuItem.Text, performMenu.Text, startToolStripMenuItem.Text,
                                   outputFormatToolStripMenuItem.Text, unlocalized.Text, settings.AuthorText };
                }
            }

            public PluginOCRView()
            {
                Name = "PluginOCR";
                Controls.Add(settings);
            }
        }

        private class OCRSettingsView : UserControl
        {
            private Label Author = new Label();

            public string AuthorText { get { return Author.Text; } }
        }

        [Fact]
        public void UpdateControlSetsTextsOfFieldsAndChildren()
        {
            // The expected texts below come from the en-US resources selected here.
            new PluginOcrFactory().SelectLanguage("en-US");
            using (var view = new PluginOCRView())
            {
                LocalizationManager.UpdateControl(view);

                Assert.Equal(new[] { "OCR", "Perform OCR", "Settings...", "Format", "kept", "Author" }, view.Texts);
            }
        }
    }
}
