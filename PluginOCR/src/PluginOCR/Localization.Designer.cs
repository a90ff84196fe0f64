namespace PluginOCR {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Localization {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localization() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PluginOCR.Localization", typeof(Localization).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Author.
        /// </summary>
        internal static string OCRSettings_Author {
            get {
                return ResourceManager.GetString("OCRSettings_Author", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A person who performed actions with the document.
        /// </summary>
        internal static string OCRSettings_Author_desc {
            get {
                return ResourceManager.GetString("OCRSettings_Author_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        internal static string OCRSettings_Cathegory_Export {
            get {
                return ResourceManager.GetString("OCRSettings_Cathegory_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Meta-data.
        /// </summary>
        internal static string OCRSettings_Cathegory_Meta {
            get {
                return ResourceManager.GetString("OCRSettings_Cathegory_Meta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recognition.
        /// </summary>
        internal static string OCRSettings_Cathegory_Recognition {
            get {
                return ResourceManager.GetString("OCRSettings_Cathegory_Recognition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creator.
        /// </summary>
        internal static string OCRSettings_Creator {
            get {
                return ResourceManager.GetString("OCRSettings_Creator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tool that create the document (not operator).
        /// </summary>
        internal static string OCRSettings_Creator_desc {
            get {
                return ResourceManager.GetString("OCRSettings_Creator_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OCR Plugin Settings.
        /// </summary>
        internal static string OCRSettings_DialogName {
            get {
                return ResourceManager.GetString("OCRSettings_DialogName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Export Mode.
        /// </summary>
        internal static string OCRSettings_DocumentExportMode {
            get {
                return ResourceManager.GetString("OCRSettings_DocumentExportMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The detalization level of the document that will be recognized by OCR.
        /// </summary>
        internal static string OCRSettings_DocumentExportMode_desc {
            get {
                return ResourceManager.GetString("OCRSettings_DocumentExportMode_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Quality.
        /// </summary>
        internal static string OCRSettings_ImageQuality {
            get {
                return ResourceManager.GetString("OCRSettings_ImageQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality factor for the image compression after pre-processing.
        ///0 - worst quality (smallest file size)
        ///100 - best quality (or no compression at all)
        ///default is 90.
        /// </summary>
        internal static string OCRSettings_ImageQuality_desc {
            get {
                return ResourceManager.GetString("OCRSettings_ImageQuality_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keywords.
        /// </summary>
        internal static string OCRSettings_Keywords {
            get {
                return ResourceManager.GetString("OCRSettings_Keywords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key words that allow to identify those documents using the standard search tools.
        /// </summary>
        internal static string OCRSettings_Keywords_desc {
            get {
                return ResourceManager.GetString("OCRSettings_Keywords_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF Export Mode.
        /// </summary>
        internal static string OCRSettings_PDFExportMode {
            get {
                return ResourceManager.GetString("OCRSettings_PDFExportMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to "Searchable image only" keeps the pages&apos; images, allowing to better view the file, however its size will be rather big. 
        ///Use "Searchable text only" to reduce the size of the output PDF document, however in this case you won&apos;t be able to view the page text via the corresponding reader&apos;s tools for the highlighting.
        /// </summary>
        internal static string OCRSettings_PDFExportMode_desc {
            get {
                return ResourceManager.GetString("OCRSettings_PDFExportMode_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Format.
        /// </summary>
        internal static string OCRSettings_TextFormat {
            get {
                return ResourceManager.GetString("OCRSettings_TextFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File format for the recognized text (only one format may be used).
        /// </summary>
        internal static string OCRSettings_TextFormat_desc {
            get {
                return ResourceManager.GetString("OCRSettings_TextFormat_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Language.
        /// </summary>
        internal static string OCRSettings_TextLanguage {
            get {
                return ResourceManager.GetString("OCRSettings_TextLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The dominant for the most parts of the document language (in case more than one language is used, it is desired to run OCR for each language separately).
        /// </summary>
        internal static string OCRSettings_TextLanguage_desc {
            get {
                return ResourceManager.GetString("OCRSettings_TextLanguage_desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to language.
        /// </summary>
        internal static string PluginOCR_languageToolStripMenuItem {
            get {
                return ResourceManager.GetString("PluginOCR_languageToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time for OCR operation is expired.
        ///Get Lisence Key.
        /// </summary>
        internal static string PluginOCR_LicenseExpired {
            get {
                return ResourceManager.GetString("PluginOCR_LicenseExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        internal static string PluginOCR_menuItem_ENGLISH {
            get {
                return ResourceManager.GetString("PluginOCR_menuItem_ENGLISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French.
        /// </summary>
        internal static string PluginOCR_menuItem_FRENCH {
            get {
                return ResourceManager.GetString("PluginOCR_menuItem_FRENCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to German.
        /// </summary>
        internal static string PluginOCR_menuItem_GERMAN {
            get {
                return ResourceManager.GetString("PluginOCR_menuItem_GERMAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italian.
        /// </summary>
        internal static string PluginOCR_menuItem_ITALIAN {
            get {
                return ResourceManager.GetString("PluginOCR_menuItem_ITALIAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string PluginOCR_menuItem_settings {
            get {
                return ResourceManager.GetString("PluginOCR_menuItem_settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spanish.
        /// </summary>
        internal static string PluginOCR_menuItem_SPANISH {
            get {
                return ResourceManager.GetString("PluginOCR_menuItem_SPANISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No License. Plugin can be used 20 times only.
        ///Get Lisence Key.
        /// </summary>
        internal static string PluginOCR_NoLicense {
            get {
                return ResourceManager.GetString("PluginOCR_NoLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OCR.
        /// </summary>
        internal static string PluginOCR_ocrToolStripMenuItem {
            get {
                return ResourceManager.GetString("PluginOCR_ocrToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format.
        /// </summary>
        internal static string PluginOCR_outputFormatToolStripMenuItem {
            get {
                return ResourceManager.GetString("PluginOCR_outputFormatToolStripMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perform OCR.
        /// </summary>
        internal static string PluginOCR_performMenu {
            get {
                return ResourceManager.GetString("PluginOCR_performMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ensure the OCR Engine is installed and pictures are correct!.
        /// </summary>
        internal static string PluginOCR_performWaring {
            get {
                return ResourceManager.GetString("PluginOCR_performWaring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings....
        /// </summary>
        internal static string PluginOCR_startToolStripMenuItem {
            get {
                return ResourceManager.GetString("PluginOCR_startToolStripMenuItem", resourceCulture);
            }
        }
    }
}
