// Stands in for the scanner host program's plug-in interface: the members that the OCR plug-in calls.
// The host implements ApplicationAPI and ScannerAPI and hands them to its plug-ins in a PlugInAPIContext.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICScanner;

namespace PluginInterface
{
    public enum PluginLoadStyle
    {
        Static
    }

    /// <summary>
    /// What the host loads from a plug-in assembly; it hands out the plug-in.
    /// </summary>
    public abstract class IPluginFactory
    {
        public abstract string Name { get; }
        public abstract PluginLoadStyle LoadStyle { get; }
        public abstract IPlugin GetInstance();
        public abstract void DestroyInstance();
        public abstract void SelectLanguage(string language);
    }

    public abstract class IPlugin
    {
        public abstract void OnLoad(PlugInAPIContext context);
        public abstract void OnClose();
        public abstract void UpdateContext(PlugInAPIContext context);
        public abstract void SelectLanguage(string lang);
    }

    public class PlugInAPIContext
    {
        public PlugInAPIContext(ApplicationAPI applicationAPI, ScannerAPI scannerAPI)
        {
            ApplicationAPI = applicationAPI;
            ScannerAPI = scannerAPI;
        }

        public ApplicationAPI ApplicationAPI { get; private set; }
        public ScannerAPI ScannerAPI { get; private set; }
    }

    /// <summary>
    /// The host's main form and its image strip.
    /// </summary>
    public abstract class ApplicationAPI
    {
        public abstract Form MainForm { get; }
        public abstract MainMenu MainMenu { get; }
        /// <summary>
        /// The image strip's context menu.
        /// </summary>
        public abstract ContextMenuStrip ContextMenu { get; }
        public abstract List<ImageStripItem> SelectedItems { get; }
        /// <summary>
        /// The view's rotation in degrees.
        /// </summary>
        public abstract int ViewAngle { get; }
        public abstract Rectangle ViewRect { get; }
        /// <summary>
        /// The view rectangle relative to the image, 0..1 on each axis.
        /// </summary>
        public abstract RectangleF RelativeViewRect { get; }
        public abstract string TempPath { get; }
        /// <summary>
        /// Shows a new item in the image strip and returns the path where its file belongs.
        /// </summary>
        public abstract string AddItemToImageStrip(string path);
    }

    public abstract class ScannerAPI
    {
        public abstract IScanner Scanner { get; }
        public abstract bool VFlip { get; }
        public abstract bool HFlip { get; }
    }

    public class ImageStripItem
    {
        public ImageStripItem(string filename)
        {
            Filename = filename;
        }

        public string Filename { get; private set; }

        /// <summary>
        /// The file's extension with its dot, as in ".jpg".
        /// </summary>
        public string Extension { get { return System.IO.Path.GetExtension(Filename); } }
    }
}
