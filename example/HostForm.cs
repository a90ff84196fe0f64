/*
 * A minimal Windows Forms host that loads the OCR plug-in. Main passes the scan image and any
 * further files to the form. The form builds a list box as its image strip, with a context menu
 * and a main menu, and hands these to the plug-in through a PlugInAPIContext made of the nested
 * HostApplication and HostScanner. The plug-in is created in the constructor, receives the context
 * on Load, and is closed and then destroyed on FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICScanner;
using PluginInterface;
using PluginOCR;

namespace Example
{
    /// <summary>
    /// The host's part and no more: a main form with a main menu and an image strip, and the OCR
    /// plug-in loaded into it. The scanner scans the first file named; the files named after it start
    /// in the strip.
    /// </summary>
    public class HostForm : Form
    {
        private readonly ListBox _strip = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
        private readonly string _stripFolder;
        private readonly PluginOcrFactory _factory = new PluginOcrFactory();
        private readonly PlugInAPIContext _context;
        private readonly Rectangle _viewRect;
        private IPlugin _plugin;

        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Without arguments the program prints its usage and returns; because Main is void,
            // the exit code is 0.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example.exe SCAN_IMAGE [FILE...]");
                return;
            }
            Application.Run(new HostForm(args[0], args.Skip(1)));
        }

        public HostForm(string scanImage, IEnumerable<string> files)
        {
            Text = "Scanner host example";
            Size = new Size(640, 480);
            // Names from AddItemToImageStrip are made in this folder. A relative argument is
            // resolved against the current directory.
            _stripFolder = Path.GetDirectoryName(Path.GetFullPath(scanImage));
            // The strip stores full paths as strings, and SelectedItems hands them to the plug-in
            // unchanged.
            _strip.Items.AddRange(files.Select(Path.GetFullPath).ToArray());
            _strip.ContextMenuStrip = new ContextMenuStrip();
            _strip.ContextMenuStrip.Items.Add("Select all", null, (s, e) => { for (int i = 0; i < _strip.Items.Count; i++) _strip.SetSelected(i, true); });
            // The selection is copied into a list first, because removing items changes
            // SelectedItems while it is being enumerated.
            _strip.ContextMenuStrip.Items.Add("Remove from strip", null, (s, e) => { foreach (var item in _strip.SelectedItems.Cast<object>().ToList()) _strip.Items.Remove(item); });
            _strip.ContextMenuStrip.Items.Add("Clear strip", null, (s, e) => _strip.Items.Clear());
            Controls.Add(_strip);
            Menu = new MainMenu(new[]
            {
                new MenuItem("File", new[] { new MenuItem("Exit", (s, e) => Close()) }),
                new MenuItem("Help")
            });
            _context = new PlugInAPIContext(new HostApplication(this), new HostScanner(new FileScanner(scanImage)));
            // The view shows the whole scan.
            using (var image = Image.FromFile(scanImage))
                _viewRect = new Rectangle(Point.Empty, image.Size);

            _factory.SelectLanguage(CultureInfo.CurrentUICulture.Name);
            _plugin = _factory.GetInstance();
            // The plug-in gets the context only on Load, after the constructor has set up the
            // menu, the strip and the view rectangle that it reads.
            Load += (s, e) => _plugin.OnLoad(_context);
            FormClosed += (s, e) =>
            {
                // The plug-in is closed before the factory destroys the instance.
                _plugin.OnClose();
                _factory.DestroyInstance();
            };
        }

        private class HostApplication : ApplicationAPI
        {
            private readonly HostForm _form;

            public HostApplication(HostForm form)
            {
                _form = form;
            }

            public override Form MainForm { get { return _form; } }
            public override MainMenu MainMenu { get { return _form.Menu; } }
            public override ContextMenuStrip ContextMenu { get { return _form._strip.ContextMenuStrip; } }
            public override List<ImageStripItem> SelectedItems
            {
                // The cast holds because the strip only ever receives strings: the constructor's
                // paths and the names from AddItemToImageStrip.
                get { return _form._strip.SelectedItems.Cast<string>().Select(file => new ImageStripItem(file)).ToList(); }
            }
            /// <summary>
            /// The host has no rotation, and its relative view rectangle always covers the whole
            /// image.
            /// </summary>
            public override int ViewAngle { get { return 0; } }
            public override Rectangle ViewRect { get { return _form._viewRect; } }
            public override RectangleF RelativeViewRect { get { return new RectangleF(0, 0, 1, 1); } }
            public override string TempPath { get { return Path.GetTempPath(); } }

            /// <summary>
            /// A free file name with the same extension in the strip's folder, shown in the strip.
            /// </summary>
            public override string AddItemToImageStrip(string path)
            {
                string item;
                var number = 1;
                // Each name is checked both on disk and in the strip, so a name that has been
                // handed out but not yet written is not given twice. For example, for "scan.pdf"
                // with OCR1.pdf already on disk, the result is OCR2.pdf. The file at path is
                // neither copied nor moved here.
                while (File.Exists(item = Path.Combine(_form._stripFolder, "OCR" + number + Path.GetExtension(path))) || _form._strip.Items.Contains(item))
                    number++;
                // Invoke runs the addition on the UI thread, which owns the list box, and blocks
                // until it is done. The name is therefore in the strip before it is returned.
                _form.Invoke(new Action(() => _form._strip.Items.Add(item)));
                return item;
            }
        }

        private class HostScanner : ScannerAPI
        {
            private readonly IScanner _scanner;

            public HostScanner(IScanner scanner)
            {
                _scanner = scanner;
            }

            public override IScanner Scanner { get { return _scanner; } }
            /// <summary>
            /// This scanner never flips its images.
            /// </summary>
            public override bool VFlip { get { return false; } }
            public override bool HFlip { get { return false; } }
        }
    }
}
