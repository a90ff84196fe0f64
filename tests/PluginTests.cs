/*
 * Loads the plug-in once into a test host and checks what it adds there. It adds an OCR menu
 * between File and Help and a Perform OCR entry that follows the selected files. The tests also
 * cover relabelling when the language changes and the localized settings dialog. LoadedPlugin is a
 * class fixture, so the tests share one plug-in, one host and the service's settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OCR;
using PluginInterface;
using PluginOCR;
using PropertyGridUtil;
using Xunit;
using ZendeRen;

namespace Tests
{
    /// <summary>
    /// The plug-in as a host loads it: once, as a static plug-in. The test host's start-up folder holds
    /// no engine plug-in, so the service reports no engine.
    /// </summary>
    public class LoadedPlugin : IDisposable
    {
        public readonly TestHost Host = new TestHost();
        public readonly PluginOcrFactory Factory = new PluginOcrFactory();
        public readonly IPlugin Plugin;

        public LoadedPlugin()
        {
            // Subscribing before OnLoad means the event cannot fire before anyone is listening.
            // The wait then blocks for up to 30 seconds while the service finishes starting.
            var initialized = new ManualResetEventSlim();
            EventHandler onInitialized = (s, e) => initialized.Set();
            OCRService.Instance.Initialized += onInitialized;
            Factory.SelectLanguage("en-US");
            Plugin = Factory.GetInstance();
            Plugin.OnLoad(new PlugInAPIContext(Host, null));
            Assert.True(initialized.Wait(TimeSpan.FromSeconds(30)));
            OCRService.Instance.Initialized -= onInitialized;
            // The plug-in handles Initialized on the host form's thread.
            for (int i = 0; i < 10; i++)
            {
                // Pumping messages for about half a second lets the handler queued on the form's
                // thread run before any test looks at the menus.
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The plug-in stays subscribed to the service, and so invokes on the host form, which stays.
        /// </summary>
        public void Dispose()
        {
            Plugin.OnClose();
            Factory.DestroyInstance();
        }
    }

    public class PluginTests : IClassFixture<LoadedPlugin>
    {
        private readonly TestHost _host;
        private readonly PluginOcrFactory _factory;
        private readonly IPlugin _plugin;

        public PluginTests(LoadedPlugin loaded)
        {
            _host = loaded.Host;
            _factory = loaded.Factory;
            _plugin = loaded.Plugin;
            // The fixture's host outlives each test, so without this a selection added by one test
            // would carry into the next.
            _host.Selected.Clear();
        }

        /// <summary>
        /// Index 1, because the plug-in's OCR menu sits between File and Help.
        /// </summary>
        private MenuItem OcrMenu { get { return _host.Form.Menu.MenuItems[1]; } }

        /// <summary>
        /// Index 0, because Perform OCR is placed ahead of the strip's own three entries.
        /// </summary>
        private ToolStripItem PerformOcr { get { return _host.Strip.Items[0]; } }

        [Fact]
        public void LoadsMenusIntoHostAndStaysDisabledWithoutEngine()
        {
            Assert.Same(_plugin, _factory.GetInstance());
            Assert.Equal(new[] { "File", "OCR", "Help" }, _host.Form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            Assert.False(OcrMenu.Enabled);
            Assert.Empty(OcrMenu.MenuItems);
            Assert.Equal(new[] { "Perform OCR", "Open", "Remove", "Properties" }, _host.Strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.False(PerformOcr.Enabled);
        }

        /// <summary>
        /// Extension case does not matter for JPG. A TIFF or a lone RTF leaves the entry disabled,
        /// RTF together with TXT enables it, and an empty selection disables it.
        /// </summary>
        [Theory]
        [InlineData(new[] { "scan.JPG" }, true)]
        [InlineData(new[] { "scan.bmp" }, true)]
        [InlineData(new[] { "scan.tif" }, false)]
        [InlineData(new[] { "text.rtf" }, false)]
        [InlineData(new[] { "text.rtf", "notes.txt" }, true)]
        [InlineData(new string[0], false)]
        public void PerformOcrOpensForSupportedSelections(string[] selected, bool enabled)
        {
            _host.Selected.AddRange(selected.Select(file => new ImageStripItem(file)));

            // The entry's state is read only after the strip has been shown and closed, which is
            // when it follows the current selection.
            _host.Strip.Show(_host.Form, Point.Empty);
            _host.Strip.Close();

            Assert.Equal(enabled, PerformOcr.Enabled);
        }

        [Fact]
        public void SelectLanguageRelabelsMenus()
        {
            OcrMenu.Text = "x";
            PerformOcr.Text = "y";

            // Both texts were set to junk first, so passing proves that en-GB relabels both menus
            // with English resources.
            _factory.SelectLanguage("en-GB");

            Assert.Equal("OCR", OcrMenu.Text);
            Assert.Equal("Perform OCR", PerformOcr.Text);

            // An unknown culture falls back to en-US after a message box, which the timer closes.
            OcrMenu.Text = "x";
            // SelectLanguage blocks inside the message box's loop. That loop still delivers this
            // Windows Forms timer's ticks, and each tick closes every open modal form.
            using (var close = new System.Windows.Forms.Timer { Interval = 100 })
            {
                close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                close.Start();
                _factory.SelectLanguage("not a culture");
            }
            Assert.Equal("en-US", LocalizationManager.SelectedLanguage);
            Assert.Equal("OCR", OcrMenu.Text);
        }

        [Fact]
        public void SettingsDialogShowsLocalizedSettingsAndEditsThem()
        {
            var settings = OCRService.Instance.Settings;
            using (var dialog = new OCRSettingsDialog(settings))
            {
                var grid = dialog.Controls.OfType<PropertyGrid>().Single();
                var collection = (MyPropertyCollection)grid.SelectedObject;
                var properties = TypeDescriptor.GetProperties(collection);

                Assert.Equal("OCR Plugin Settings", dialog.Text);
                // Both lists are sorted, so only the set of display names is checked and the
                // grid's order does not matter.
                Assert.Equal(
                    new[] { "PDF Export Mode", "Text Format", "Text Language", "Document Export Mode", "Author", "Creator", "Keywords", "Image Quality" }.OrderBy(n => n),
                    properties.Cast<PropertyDescriptor>().Select(p => p.DisplayName).OrderBy(n => n));
                Assert.Equal("Meta-data", properties["Author"].Category);
                Assert.Equal("Recognition", properties["TextLanguage"].Category);
                Assert.StartsWith("File format", properties["TextFormat"].Description);
                Assert.Null(collection["NoSuchSetting"]);

                properties["Author"].SetValue(collection, "Eve");
                // A value of 500 is stored as 100, so the setting is capped on its way into the
                // service's settings.
                properties["ImageQuality"].SetValue(collection, 500);
                Assert.Equal("Eve", OCRService.Instance.Settings.Author);
                Assert.Equal(100, OCRService.Instance.Settings.ImageQuality);

                // After a display name is changed by hand, selecting a language again must restore
                // the resource text.
                collection["Author"].DisplayName = "x";
                dialog.SelectLanguage("en-US");
                Assert.Equal("Author", TypeDescriptor.GetProperties(grid.SelectedObject)["Author"].DisplayName);
            }
        }
    }
}
