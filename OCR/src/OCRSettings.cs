/*
 * Holds the OCR recognition and export settings and keeps them in a config.xml file. The
 * constructor first sets defaults: TextOnly PDF, English, a single document and image quality 50.
 * It then switches to German for a "de" UI culture and makes sure the ZendeRen folder under
 * ApplicationData exists. Last, it overrides the values from config.xml if that file is present.
 * The finalizer writes the values back, but only into a config file that already exists.
 * InitProgramPath must run before either load or save, because both build the file path from
 * _programPath.
 */
using System;
using System.ComponentModel;
using System.IO;


namespace OCR
{
    public class OCRSettings
    {
        /// <summary>
        /// Starts at 0, but the constructor sets ImageQuality to 50 through the clamping setter.
        /// </summary>
        Int32 _imageQuality = 0;
        String _programPath;

        /// <summary>
        /// A bare file name, resolved against _programPath in both LoadConfiguration and
        /// SaveConfiguration.
        /// </summary>
        private string _configFilename = "config.xml";

        public OCRSettings()
        {
            PDFExportMode = PDFExportMode.TextOnly;
            TextFormat = TextFormat.PDF;
            TextLanguage = TextLanguage.ENGLISH;
            DocumentExportMode = DocumentExportMode.SingleDocument;

            Author = "";
            Creator = "ZendeRen";
            Keywords = "";
            ImageQuality = 50;

            // default language from the installed UI culture
            System.Globalization.CultureInfo info = System.Globalization.CultureInfo.InstalledUICulture;
            // Only "de" changes the language; every other culture keeps ENGLISH. This runs before
            // LoadConfiguration, so a saved language still overrides it.
            switch (info.TwoLetterISOLanguageName)
            {
                case "de":
                    TextLanguage = TextLanguage.GERMAN;
                    break;
            }

            // The order matters. Without _programPath set, Path.Combine in LoadConfiguration gets
            // null and throws, which is caught and logged, so no saved values load.
            InitProgramPath();
            LoadConfiguration();
        }

        /// <summary>
        /// Saving runs whenever the garbage collector finalizes the object, not at a fixed point,
        /// and it runs on the finalizer thread.
        /// </summary>
        ~OCRSettings()
        {
            SaveConfiguration();
        }

        [Browsable(true), Description("Specifies the mode of exporting recognized text into PDF format."), Category("Export")]
        public PDFExportMode PDFExportMode { get; set; }

        [Browsable(true), Description("Specifies the OCR output format."), Category("Export")]
        public TextFormat TextFormat { get; set; }

        [Browsable(true), Description("Specifies the OCR language"), Category("Recognition")]
        public TextLanguage TextLanguage { get; set; }

        [Browsable(true), Description("Specifies whether multiple pages are stored into an single document or each document will stored in an own PDF file."), Category("Export")]
        public DocumentExportMode DocumentExportMode { get; set; }


        #region Meta Properties
        [Browsable(true), Description("Stores the author's name of the PDF document. You may set this property to the name of the user."), Category("Meta")]
        public string Author { get; set; }

        [Browsable(true), Description("Specifies the creator's name of the PDF document."), Category("Meta")]
        public string Creator { get; set; }

        [Browsable(true), Description("Specifies the keywords of the PDF document."), Category("Meta")]
        public string Keywords { get; set; }
        #endregion

        [Browsable(true), Description("Specifies the JPEG quality for color pictures saved to PDF format. It is a value between 1 and 100."), Category("Export")]
        public int ImageQuality
        {
            get
            {
                return _imageQuality;
            }
            set
            {
                // Clamps to the range 1..100. For example, 0 becomes 1, 150 becomes 100 and 75
                // stays 75.
                if (value < 1)
                    _imageQuality = 1;
                else if (value > 100)
                    _imageQuality = 100;
                else
                    _imageQuality = value;
            }
        }

        /// <summary>
        /// Returns false when the folder had to be created and true when it already existed.
        /// </summary>
        private bool InitProgramPath()
        {
            _programPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"ZendeRen");

            if (!Directory.Exists(_programPath))
            {
                Directory.CreateDirectory(_programPath);
                return false;
            }

            return true;
        }

        private void LoadConfiguration()
        {
            try
            {
                String filename = Path.Combine(_programPath, _configFilename);

                if (File.Exists(filename))
                {
                    Util.XmlConfig config = new Util.XmlConfig(filename);

                    // Each enum is stored as an integer and cast back. A C# enum cast does not
                    // validate, so an out-of-range stored number becomes an undefined enum value.
                    TextLanguage = (TextLanguage)Convert.ToInt32(config.GetValue("//config/ocr/language1", TextLanguage));
                    TextFormat = (TextFormat)Convert.ToInt32(config.GetValue("//config/ocr/textformat", TextFormat));
                    PDFExportMode = (PDFExportMode)Convert.ToInt32(config.GetValue("//config/ocr/pdfexportmode", PDFExportMode));
                    DocumentExportMode = (DocumentExportMode)Convert.ToInt32(config.GetValue("//config/ocr/documentexportmode", DocumentExportMode));

                    ImageQuality = config.GetValueInt("//config/ocr/imagequality", ImageQuality);

                    // Author and Keywords fall back to empty strings, while Creator falls back to
                    // its current value.
                    Author = config.GetValue("//config/ocr/author", "").ToString();
                    Keywords = config.GetValue("//config/ocr/keywords", "").ToString();
                    Creator = config.GetValue("//config/ocr/creator", Creator).ToString();

                    if (ImageQuality <= 0 || ImageQuality > 100)
                        ImageQuality = 50;
                }
            }
            catch(Exception e)
            {
                // Exceptions are logged, not rethrown. Values read before the failing line stay
                // applied, and the rest keep their defaults.
                Console.WriteLine(e.Message);
                Util.Log.WriteLine(e.ToString());
            }
        }

        private void SaveConfiguration()
        {
            try
            {
                String filename = Path.Combine(_programPath, _configFilename);

                // Nothing is written when the file is missing; this method never creates
                // config.xml.
                if (File.Exists(filename))
                {
                    Util.XmlConfig config = new Util.XmlConfig(filename);

                    // The section "ocr" and these keys match the last steps of the
                    // //config/ocr/... paths read in LoadConfiguration.
                    config.SetValue("ocr", "language1", Convert.ToInt32(TextLanguage));
                    config.SetValue("ocr", "textformat", Convert.ToInt32(TextFormat));
                    config.SetValue("ocr", "pdfexportmode", Convert.ToInt32(PDFExportMode));
                    config.SetValue("ocr", "documentexportmode", Convert.ToInt32(DocumentExportMode));

                    config.SetValue("ocr", "imagequality", ImageQuality);

                    config.SetValue("ocr", "author", Author);
                    config.SetValue("ocr", "keywords", Keywords);
                    config.SetValue("ocr", "creator", Creator);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Util.Log.WriteLine(e.ToString());
            }
        }

    }
}
