/*
 * Hooks an OCR service into the host application as a plugin: the factory keeps one PluginOCR
 * instance, and the plugin adds an OCR menu to the main menu and a perform-OCR item to the file
 * context menu. OnLoad must run first; it loads localized strings, subscribes to the shared
 * OCRService, stores the context, creates the progress timer and builds the menus. OCR runs either
 * on a freshly scanned image on a background thread or on the selected files. StartOCR shows
 * OcrTestForm and disables the start items, the service's Progress and Finished events drive the
 * dialog, and StopOCR re-enables the items. The volatile flags _doOcr and _performOCR are shared
 * by the UI thread, the scan thread and the service callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using PluginInterface;
using System.Drawing;
using OCR;
using Util;
using System.Drawing.Imaging;
using ZendeRen;
using System.IO;
using ICScanner;

namespace PluginOCR
{
    public class PluginOcrFactory : IPluginFactory
    {
        #region Atrributes
        const string NAME = "OCR";
        private PluginOCR _ocr;
        #endregion
        /// <summary>
        /// Only drops the reference, so the next GetInstance builds a new plugin.
        /// </summary>
        public override void DestroyInstance()
        {
            if (_ocr != null)
            {
                _ocr = null;
            }
        }
        public override void SelectLanguage(string language)
        {
            // Points the resource manager at this assembly's PluginOCR.Localization resources
            // before switching culture, so later lookups read this plugin's strings.
            LocalizationManager.Resource = new System.Resources.ResourceManager("PluginOCR.Localization", System.Reflection.Assembly.GetExecutingAssembly());
            LocalizationManager.SelectLanguage(language);
            if (_ocr != null)
            {
                // Only an instance already handed out is relabelled; one created later reads its
                // strings in OnLoad.
                _ocr.SelectLanguage(language);
            }
        }
        #region Properties
        public override PluginInterface.PluginLoadStyle LoadStyle
        {
            get { return PluginLoadStyle.Static; }
        }
        #endregion

        #region Member functions
        /// <summary>
        /// Creates the plugin lazily and returns the same one on every call until DestroyInstance
        /// clears it.
        /// </summary>
        public override PluginInterface.IPlugin GetInstance()
        {
            // Load instance and return
            _ocr = _ocr ?? new PluginOCR();
            return _ocr;
        }
        #endregion
        #region IPluginFactory Members
        public override string Name { get { return NAME; } }

        #endregion
    }

    public class PluginOCR : IPlugin
    {
        #region Attributes
        /// <summary>
        /// Set by StartOCR to allow one run; the scan thread and PerformOCRFromFile clear it, and
        /// StartOCR only re-arms when it is false.
        /// </summary>
        volatile bool _doOcr;
        /// <summary>
        /// True while a file-based run is in progress; it blocks scan runs and keeps the
        /// context-menu item disabled until StopOCR clears it.
        /// </summary>
        volatile bool _performOCR;
        PlugInAPIContext _context;

        private string LicenseExpired = String.Empty;
        private string NoLicense = String.Empty;
        private string performWaring = String.Empty;
        private string performMenu = String.Empty;
        
        private MenuItem ocrToolStripMenuItem;
        private MenuItem startToolStripMenuItem;
        private MenuItem languageToolStripMenuItem;
        private MenuItem outputFormatToolStripMenuItem;
        private OCRSettingsDialog _settingsDialog;
        private System.Windows.Forms.ToolStripMenuItem performOCRItem;
        private MenuItem settingsMenuItem;
        private string _errorString = String.Empty;
        #endregion
        #region Properties
        /// <summary>
        /// The process-wide OCRService singleton, assigned in InitOCR.
        /// </summary>
        private OCRService OCR { get; set; }
        #endregion
        public PluginOCR()
        {
        }

        /// <summary>
        /// Order matters: strings come first so the menus get localized text, and the context is
        /// stored before InitOcrMenu because the menus are attached through it.
        /// </summary>
        public override void OnLoad(PlugInAPIContext context)
        {
            LicenseExpired = LocalizationManager.GetString("PluginOCR_LicenseExpired");
            NoLicense = LocalizationManager.GetString("PluginOCR_NoLicense");
            performWaring = LocalizationManager.GetString("PluginOCR_performWaring");
            performMenu = LocalizationManager.GetString("PluginOCR_performMenu");
            InitOCR();
            UpdateContext(context);
            InitProgressTimer();
            InitOcrMenu();
        }

        public override void OnClose()
        {
            // Errors during shutdown are swallowed so that closing the host continues.
            try
            {
                if (OCR != null)
                {
                    OCR.Shutdown();
                }
                if (_dialog != null && _dialog.Created)
                {
                    _dialog.Close();
                    _dialog.Dispose();
                    _dialog = null;
                }
            }
            catch
            {
            }
        }

        public override void UpdateContext(PluginInterface.PlugInAPIContext context)
        {
            _context = context;
        }

        private void InitOCR()
        {
            // Handlers are attached before StartService, so they are in place for any event the
            // service raises once started.
            OCR = OCRService.Instance;
            OCR.Progress += _ocr_Progress;
            OCR.Finished += _ocr_Finished;
            OCR.Initialized += OCR_Initialized;
            OCR.StartService();

        }

        private void OCR_Initialized(object sender, EventArgs e)
        {
            // BeginInvoke moves the menu update onto the main form's UI thread without waiting for
            // it, as the event may arrive on another thread.
            _context.ApplicationAPI.MainForm.BeginInvoke(new Action(UpdateMenuformOCR));
        }
        System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Fake progress count advanced by the timer until the service reports real progress.
        /// </summary>
        int _fakePercent = 0;
        private void InitProgressTimer()
        {
            _timer = new System.Windows.Forms.Timer();
            // Ticks every 500 ms, so the fake count reaches 100 after about 50 seconds; the
            // dialog's clamp keeps later ticks at a full bar.
            _timer.Interval = 500;
            _timer.Tick += (o, e) =>
                               {
                                   _fakePercent++;
                                   if (_dialog != null && _dialog.Created)
                                   {
                                       _dialog.Invoke(new Action(() =>
                                                                     {
                                                                         _dialog.UpdateProgress(_fakePercent);
                                                                     }));
                                   }
                               };
        }
        private void UpdateMenuformOCR()
        {
            bool success = true;
            // Only an invalid engine keeps the menus disabled; the license checks only set
            // _errorString, and because the expiry check comes last its text wins over the
            // no-license text.
            if (!OCR.EngineIsValid)
            {
                success = false;
                _errorString = ("PluginOCR: Engine is not valid.");
            }
            if (!OCR.HasLicense)
            {
                _errorString = NoLicense;
            }
            if (OCR.LicenseTimeExpired)
            {
                _errorString = LicenseExpired;
            }
            if (success)
            {
                ocrToolStripMenuItem.Enabled = true;
                performOCRItem.Enabled = true;
                // Output formats are filtered to those the service reports as supported; clicking
                // one writes straight into OCR.Settings.
                FillMenuFromEnum<TextFormat>(outputFormatToolStripMenuItem, OCR.SupportedtextFormats.Contains, () => OCR.Settings.TextFormat, fmt => OCR.Settings.TextFormat = fmt);
                // SelectLanguage may have filled the language items already.
                languageToolStripMenuItem.MenuItems.Clear();
                FillMenuFromEnum<TextLanguage>(languageToolStripMenuItem, () => OCR.Settings.TextLanguage, lang => OCR.Settings.TextLanguage = lang, lang => LocalizationManager.GetString("PluginOCR_menuItem_" + lang.ToString()));
                settingsMenuItem.Text = "Settings";
                // Submenus are attached only here, after the engine is ready, so before that the
                // OCR menu is disabled and empty.
                ocrToolStripMenuItem.MenuItems.AddRange(new[] { startToolStripMenuItem, languageToolStripMenuItem, outputFormatToolStripMenuItem, settingsMenuItem });
            }
        }

        /// <summary>
        /// Convenience overload that keeps every enum value.
        /// </summary>
        private static void FillMenuFromEnum<TEnum>(MenuItem menu, Func<TEnum> getFunc, Action<TEnum> setFunc, Func<TEnum, string> localizeText = null)
        {
            FillMenuFromEnum(menu, item => true, getFunc, setFunc, localizeText);
        }
        /// <summary>
        /// Adds one radio-style item per enum value that passes filterFunc, with the value stored
        /// in Tag, and clicking an item passes that Tag to setFunc. Check marks are not stored but
        /// recomputed from getFunc on each Popup, so changes made elsewhere, such as in the
        /// settings dialog, show the next time the menu opens.
        /// </summary>
        private static void FillMenuFromEnum<TEnum>(MenuItem menu, Func<TEnum, bool> filterFunc, Func<TEnum> getFunc, Action<TEnum> setFunc, Func<TEnum, string> localizeText = null)
        {
            foreach (TEnum part in Enum.GetValues(typeof(TEnum)))
            {
                if (!filterFunc(part))
                    continue;
                var subitem = new MenuItem()
                              {
                                  RadioCheck = true,
                                  Text = localizeText != null ? localizeText(part) : part.ToString(),
                                  Tag = part
                              };
                subitem.Click += (o, e) =>
                {
                    setFunc((TEnum)((MenuItem)o).Tag);
                };
                menu.MenuItems.Add(subitem);
            }
            menu.Popup += (o, e) =>
            {
                (from MenuItem i in menu.MenuItems select i).ToList().ForEach((i) => { i.Checked = getFunc().Equals(i.Tag); });
            };
        }

        /// <summary>
        /// Relabels every menu item and refreshes the cached message strings; the language submenu
        /// is rebuilt because its item texts are taken from resources when the items are created.
        /// It needs InitOCR and InitOcrMenu to have run.
        /// </summary>
        public override void SelectLanguage(string lang)
        {
            ocrToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_ocrToolStripMenuItem");
            startToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_startToolStripMenuItem");
            languageToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_languageToolStripMenuItem");
            outputFormatToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_outputFormatToolStripMenuItem");
            performOCRItem.Text = LocalizationManager.GetString("PluginOCR_performMenu");
            LicenseExpired = LocalizationManager.GetString("PluginOCR_LicenseExpired");
            NoLicense = LocalizationManager.GetString("PluginOCR_NoLicense");
            performWaring = LocalizationManager.GetString("PluginOCR_performWaring");

            settingsMenuItem.Text = LocalizationManager.GetString("PluginOCR_menuItem_settings");

            languageToolStripMenuItem.MenuItems.Clear();
            FillMenuFromEnum<TextLanguage>(languageToolStripMenuItem, () => OCR.Settings.TextLanguage, l => OCR.Settings.TextLanguage = l, l => LocalizationManager.GetString("PluginOCR_menuItem_" + l.ToString()));
            // The settings dialog is relabelled only if one has been created.
            if (_settingsDialog != null)
            {
                _settingsDialog.SelectLanguage(lang);
            }

        }
        private void InitOcrMenu()
        {
            #region InitMenu
            ocrToolStripMenuItem = new MenuItem();
            // Stays disabled until UpdateMenuformOCR finds a valid engine.
            ocrToolStripMenuItem.Enabled = false;
            ocrToolStripMenuItem.Popup += (s, e) => { };
            startToolStripMenuItem = new MenuItem();
            outputFormatToolStripMenuItem = new MenuItem();
            languageToolStripMenuItem = new MenuItem();
            settingsMenuItem = new MenuItem();
            ocrToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_ocrToolStripMenuItem");
            startToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_startToolStripMenuItem");
            languageToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_languageToolStripMenuItem");
            outputFormatToolStripMenuItem.Text = LocalizationManager.GetString("PluginOCR_outputFormatToolStripMenuItem");
            settingsMenuItem.Text = LocalizationManager.GetString("PluginOCR_menuItem_settings"); 

            // Inserts the OCR menu before the host's last top-level menu; with 5 menus it lands at
            // index 4.
            var index = _context.ApplicationAPI.MainMenu.MenuItems.Count - 1;
            _context.ApplicationAPI.MainMenu.MenuItems.Add(index, ocrToolStripMenuItem);

            settingsMenuItem.Click += settingsMenuItem_Click;
            // StartOCR sets _doOcr, which the scan thread in PerformOCRFromImage requires, so the
            // two calls must stay in this order.
            startToolStripMenuItem.Click += (o, e) =>
            {
                StartOCR();
                PerformOCRFromImage();
            };

            #region performOCROnFileMenu
            performOCRItem = new System.Windows.Forms.ToolStripMenuItem();
            performOCRItem.Enabled = false;
            performOCRItem.Text = performMenu;
            performOCRItem.Click += (s, e) =>
            {
                // PerformOCRFromFile drops RTF files, so when any is selected the user confirms
                // first and Cancel skips the run.
                if (_context.ApplicationAPI.SelectedItems.Any(i => i.Extension.ToLower() == ".rtf"))
                {
                    var r = MessageBox.Show(performWaring, "", MessageBoxButtons.OKCancel);
                    if (r != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        PerformOCRFromFile();
                    }
                }
                else
                {
                    PerformOCRFromFile();
                }
            };
            var items = _context.ApplicationAPI.ContextMenu;
            // Inserted three places from the end of the host's context menu.
            items.Items.Insert(items.Items.Count - 3, performOCRItem);
            items.Opening += (s, e) =>
            {
                // While a file run is active the item stays disabled regardless of the selection.
                if (_performOCR)
                {
                    performOCRItem.Enabled = false;
                    return;
                }
                if (_context.ApplicationAPI.SelectedItems.Count == 1)
                {
                    // A single selection must have one of these extensions, compared in lower
                    // case: "Photo.JPG" enables the item, "scan.tif" does not. With several items
                    // selected, any selection enables it; with none it is disabled.
                    List<String> supportedFormats = new List<string> { ".jpg", ".jpeg", ".png", ".bmp" };//빽에는 이 포멧만 지원함. 추가하려면 이 리스트에만 넣어줘도 됨.
                    performOCRItem.Enabled = supportedFormats.FindIndex(format => format == _context.ApplicationAPI.SelectedItems[0].Extension.ToLower()) >= 0;
                }
                else
                {
                    performOCRItem.Enabled = _context.ApplicationAPI.SelectedItems.Count > 0;
                }
            };
            #endregion



            #endregion
        }

        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses an open dialog; once it is closed and no longer Created, a new one is built
            // over the same OCR.Settings object.
            if (_settingsDialog == null || !_settingsDialog.Created)
            {

                _settingsDialog = new OCRSettingsDialog(OCR.Settings);
            }
            _settingsDialog.Show(_context.ApplicationAPI.MainForm);
        }

        private void PerformOCRFromFile()
        {
            // Marked first so the context menu and the scan thread stay out until StopOCR.
            _performOCR = true;
            StartOCR();
            // Clearing the flag StartOCR just set means the next StartOCR call shows the dialog
            // and resets progress again.
            _doOcr = false;
            // RTF items are dropped, and the remaining filenames go to the service in one call.
            var files = _context.ApplicationAPI.SelectedItems.Where((i) => i.Extension.ToLower() != ".rtf").Select(i => i.Filename).ToArray();
            OCR.Process(files, this);
        }

        private void PerformOCRFromImage()
        {
            // Scanning and OCR run on a separate thread so the UI stays responsive; results come
            // back through the service events.
            Thread th = new Thread(
                () =>
                {
                    // Proceeds only after StartOCR and when no file run is active; clearing _doOcr
                    // means a later StartOCR must re-arm it.
                    if (_doOcr && !_performOCR)
                    {
                        _doOcr = false;
                        var bmp = _context.ScannerAPI.Scanner.ScanImage();
                        var dpi = _context.ScannerAPI.Scanner.GetDpi();
                        lock (bmp)
                        {
                            var corrector =
                                (ICPerspectiveCorrection)_context.ScannerAPI.Scanner.FindProperty(IScanner.PropertyID.PerspectiveCorrection);
                            // With perspective correction switched on, its transformed image is
                            // used; otherwise the view's rotation, flips and crop are applied.
                            // Either way the DPI is set on the copy before OCR, and the copy is
                            // disposed after Process returns.
                            if (corrector != null && corrector.Switch)
                            {
                                using (var corrected = corrector.TransformImage(bmp))
                                {
                                    corrected.SetResolution(dpi, dpi);
                                    OCR.Process(corrected, this);
                                }
                            }
                            else
                            {
                                using (var updated = UpdateBitmap(bmp, _context.ApplicationAPI.ViewAngle, _context.ApplicationAPI.ViewRect,
                                               _context.ApplicationAPI.RelativeViewRect, _context.ScannerAPI.VFlip,
                                               _context.ScannerAPI.HFlip))
                                {
                                    updated.SetResolution(dpi, dpi);
                                    OCR.Process(updated, this);
                                }
                            }
                        }
                        // The original scan is disposed after the processed copy.
                        bmp.Dispose();
                    }
                });
            th.Start();
        }

        /// <summary>
        /// Each recognized document is saved under a fixed temp name whose extension is the output
        /// format's name in lower case; the host adds that file to the image strip and returns a
        /// path, and the file is moved there, which frees the temp name for the next document.
        /// </summary>
        private void _ocr_Finished(object sender, OCR.FinishedEventArgs e)
        {
            if (e.Status == OCRStatus.Success)
            {
                foreach (var doc in e.Documents)
                {
                    var ext = "." + OCR.Settings.TextFormat.ToString().ToLower();
                    var path_temp = Path.Combine(_context.ApplicationAPI.TempPath, "tmpAbby" + ext);
                    doc.Save(path_temp);
                    if (File.Exists(path_temp))
                    {
                        var item = _context.ApplicationAPI.AddItemToImageStrip(path_temp);
                        File.Move(path_temp, item);
                    }
                }
            }
            else if (e.Status == OCRStatus.Failed)
            {
                var msg = "OCR Failed.";
                MessageBox.Show(msg);
                Log.WriteLine(msg + "\n" + e.Message);
            }
            else if (e.Status == OCRStatus.LicenseExpired)
            {
                MessageBox.Show(LicenseExpired);
            }
            else if (e.Status == OCRStatus.NoLicense)
            {
                MessageBox.Show(NoLicense);
            }
            else if (e.Status == OCRStatus.NoEngine)
            {
                MessageBox.Show("OCR Error: No Engine.");
            }
            // StopOCR runs for every status, including any not handled above.
            StopOCR();
        }
        private void StopOCR()
        {
            _timer.Enabled = false;
            // Invoke runs the menu update on the main form's UI thread, as Finished may be raised
            // on another thread.
            _context.ApplicationAPI.MainForm.Invoke(new Action(() =>
            {
                startToolStripMenuItem.Enabled = true;
                performOCRItem.Enabled = true;
            }));
            if (_dialog.Visible)
            {
                _dialog.Invoke(new Action(() => { _dialog.Visible = false; }));
            }
            // Cleared only after the items are re-enabled.
            _performOCR = false;
        }

        private void _ocr_Progress(object sender, OCR.ProgressEventArgs e)
        {
            if (e.Aborted == false)
            {
                // While the fake timer runs, real progress is not shown; the first report of 1 or
                // more stops it (0 keeps it running, 5 stops it), and later reports then go to the
                // dialog.
                if (_timer.Enabled)
                {
                    _timer.Enabled = e.Percentage < 1;
                }
                else if (_dialog != null && _dialog.Created)
                {
                    try
                    {
                        // Exceptions from Invoke, such as when the dialog closes between the check
                        // and the call, are ignored.
                        _dialog.Invoke(new Action(() => { _dialog.UpdateProgress(e.Percentage); }));
                    }
                    catch
                    {
                    }
                }
            }
        }
        OcrTestForm _dialog;
        /// <summary>
        /// Does nothing while a run is armed (_doOcr true). Otherwise it shows or recreates the
        /// progress dialog, whose Cancel or close aborts the service, resets progress, disables the
        /// start items and starts the fake timer.
        /// </summary>
        private void StartOCR()
        {
            if (_doOcr == false)
            {
                if (_dialog == null || !_dialog.Created)
                {
                    _dialog = new OcrTestForm();
                    _dialog.CancelOcr += (s, e) => { OCR.Abort(); };
                }
                if (!_dialog.Visible)
                {
                    _dialog.Show(_context.ApplicationAPI.MainForm);
                    _dialog.Activate();
                }
                _dialog.UpdateProgress(0);

                _context.ApplicationAPI.MainForm.Invoke(new Action(() =>
                {
                    startToolStripMenuItem.Enabled = false;
                    performOCRItem.Enabled = false;
                }));
                _doOcr = true;
                _fakePercent = 0;
                _timer.Enabled = true;
            }
        }
        /// <summary>
        /// Applies rotation and flips, then crops to rect only when relRect is not the full view
        /// (origin above 0 or size below 1): (0,0,1,1) skips cropping, while (0.1,0,0.8,1) crops.
        /// The intermediate bitmap is disposed, and the caller owns the returned one.
        /// </summary>
        public Bitmap UpdateBitmap(Bitmap bmp, int angle, Rectangle rect, RectangleF relRect, bool vFlip, bool hFlip)
        {
            Bitmap clonedBitmap = ImageUtil.TransformBitmap(bmp, angle, vFlip, hFlip);
            if (relRect.X > 0 || relRect.Y > 0 || relRect.Width < 1 || relRect.Height < 1)
            {
                var cropped = ImageUtil.CropImage(clonedBitmap, rect);
                clonedBitmap.Dispose();
                clonedBitmap = cropped;
            }
            return clonedBitmap;
        }


    }
}
