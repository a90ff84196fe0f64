using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PluginInterface;

namespace Tests
{
    /// <summary>
    /// A host form with a main menu (File, Help) and an image strip's context menu of three entries.
    /// </summary>
    public class TestHost : ApplicationAPI
    {
        public readonly Form Form = new Form();
        public readonly ContextMenuStrip Strip = new ContextMenuStrip();
        public readonly List<ImageStripItem> Selected = new List<ImageStripItem>();

        public TestHost()
        {
            Form.Menu = new MainMenu(new[] { new MenuItem("File"), new MenuItem("Help") });
            Strip.Items.Add("Open");
            Strip.Items.Add("Remove");
            Strip.Items.Add("Properties");
            // The plug-in invokes on the host form, which needs its window handle for that.
            var handle = Form.Handle;
        }

        public override Form MainForm { get { return Form; } }
        public override MainMenu MainMenu { get { return Form.Menu; } }
        public override ContextMenuStrip ContextMenu { get { return Strip; } }
        public override List<ImageStripItem> SelectedItems { get { return Selected; } }
        public override int ViewAngle { get { return 0; } }
        public override Rectangle ViewRect { get { return Rectangle.Empty; } }
        public override RectangleF RelativeViewRect { get { return new RectangleF(0, 0, 1, 1); } }
        public override string TempPath { get { return Path.GetTempPath(); } }
        public override string AddItemToImageStrip(string path) { return path; }
    }
}
