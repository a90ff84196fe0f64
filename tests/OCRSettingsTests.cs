/*
 * Points XDG_CONFIG_HOME at a new temporary folder for each test, so that on Linux
 * ApplicationData, and with it OCRSettings' config.xml, lies under that folder; Dispose restores
 * the variable and deletes the folder. The tests write an ocr section by hand and check loading,
 * the defaults without a file, the clamping of ImageQuality, and that a dropped settings object
 * saves its changes into the existing file when it is finalized.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using OCR;
using Xunit;

namespace Tests
{
    /// <summary>
    /// OCRSettings reads and writes config.xml in the application-data folder, here a temporary one.
    /// </summary>
    public class OCRSettingsTests : IDisposable
    {
        /// <summary>
        /// This is kept for Dispose; it is null when the variable was unset, and setting it back to
        /// null removes the variable.
        /// </summary>
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder under a new
        /// GUID.
        /// </summary>
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string _configFile;

        public OCRSettingsTests()
        {
            // Settings of earlier tests save themselves when finalized: let them do so first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            // This is computed after the variable is set, so the path falls under _configHome.
            _configFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZendeRen", "config.xml");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            Directory.Delete(_configHome, true);
        }

        private void WriteConfig(string ocr)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_configFile));
            // The given elements go inside config/ocr, which is the shape that OCRSettings reads.
            File.WriteAllText(_configFile, "<config><ocr>" + ocr + "</ocr></config>");
        }

        [Fact]
        public void LoadsConfigXml()
        {
            WriteConfig("<language1>2</language1><textformat>1</textformat><pdfexportmode>3</pdfexportmode>" +
                        "<documentexportmode>1</documentexportmode><imagequality>70</imagequality>" +
                        "<author>Ann</author><keywords>scan</keywords>");

            var settings = new OCRSettings();

            // The stored numbers are enum values: language1 2 reads as FRENCH, textformat 1 as
            // RTF, pdfexportmode 3 as ImageOnly and documentexportmode 1 as MultipleDocuments.
            Assert.Equal(TextLanguage.FRENCH, settings.TextLanguage);
            Assert.Equal(TextFormat.RTF, settings.TextFormat);
            Assert.Equal(PDFExportMode.ImageOnly, settings.PDFExportMode);
            Assert.Equal(DocumentExportMode.MultipleDocuments, settings.DocumentExportMode);
            Assert.Equal(70, settings.ImageQuality);
            Assert.Equal("Ann", settings.Author);
            Assert.Equal("scan", settings.Keywords);
            // The file has no creator, yet Creator reads "ZendeRen", so OCRSettings supplies that
            // value itself.
            Assert.Equal("ZendeRen", settings.Creator);
        }

        [Fact]
        public void DefaultsWithoutConfigXml()
        {
            var settings = new OCRSettings();

            Assert.Equal(TextFormat.PDF, settings.TextFormat);
            Assert.Equal(PDFExportMode.TextOnly, settings.PDFExportMode);
            Assert.Equal(DocumentExportMode.SingleDocument, settings.DocumentExportMode);
            Assert.Equal(50, settings.ImageQuality);
            Assert.Equal("ZendeRen", settings.Creator);
            // Building the settings without a file writes nothing at once.
            Assert.False(File.Exists(_configFile));
        }

        [Fact]
        public void ClampsImageQuality()
        {
            WriteConfig("<imagequality>100</imagequality>");
            var settings = new OCRSettings();
            Assert.Equal(100, settings.ImageQuality);

            // The setter clamps to the range 1..100: 0 becomes 1 and 250 becomes 100, while the
            // 100 read from the file is kept as the top of the range.
            settings.ImageQuality = 0;
            Assert.Equal(1, settings.ImageQuality);
            settings.ImageQuality = 250;
            Assert.Equal(100, settings.ImageQuality);
        }

        [Fact]
        public void SavesIntoExistingConfigXmlWhenFinalized()
        {
            WriteConfig("<language1>1</language1>");

            ChangeSettingsAndDropThem();
            GC.Collect();
            // The finalizer performs the save, so it must finish before the file is read.
            GC.WaitForPendingFinalizers();

            var xml = new XmlDocument();
            xml.Load(_configFile);
            // The save went into the existing file: SPANISH is stored as 4 in place of 1, and
            // textformat and author were added, though the file lacked them.
            Assert.Equal("4", xml.SelectSingleNode("//config/ocr/language1").InnerText);
            Assert.Equal("1", xml.SelectSingleNode("//config/ocr/textformat").InnerText);
            Assert.Equal("Bob", xml.SelectSingleNode("//config/ocr/author").InnerText);
            // A new OCRSettings reads the saved value back.
            Assert.Equal(TextLanguage.SPANISH, new OCRSettings().TextLanguage);
        }

        /// <summary>
        /// Because the object is made in a method that is not inlined, no local in the test's frame
        /// keeps it reachable, and GC.Collect can finalize it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ChangeSettingsAndDropThem()
        {
            new OCRSettings { TextLanguage = TextLanguage.SPANISH, TextFormat = TextFormat.RTF, Author = "Bob" };
        }
    }
}
