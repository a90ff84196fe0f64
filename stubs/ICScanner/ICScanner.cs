// Stands in for the scanner device's library: the members that the OCR plug-in calls, and a scanner
// that "scans" an image file, with its perspective correction switched off.
using System.Drawing;

namespace ICScanner
{
    public abstract class IScanner
    {
        public enum PropertyID
        {
            PerspectiveCorrection
        }

        public abstract Bitmap ScanImage();
        public abstract int GetDpi();
        public abstract object FindProperty(PropertyID id);
    }

    public interface ICPerspectiveCorrection
    {
        bool Switch { get; }
        Bitmap TransformImage(Bitmap bitmap);
    }

    /// <summary>
    /// A scanner whose scans are the image file that it was made with.
    /// </summary>
    public class FileScanner : IScanner
    {
        private readonly string _filename;
        private readonly ICPerspectiveCorrection _perspectiveCorrection = new PerspectiveCorrection();

        public FileScanner(string filename)
        {
            _filename = filename;
        }

        public override Bitmap ScanImage()
        {
            using (var image = Image.FromFile(_filename))
            {
                return new Bitmap(image);
            }
        }

        public override int GetDpi()
        {
            using (var image = Image.FromFile(_filename))
            {
                // A file that gives no resolution is taken at GDI+'s 96 dpi.
                return image.HorizontalResolution > 0 ? (int)image.HorizontalResolution : 96;
            }
        }

        public override object FindProperty(PropertyID id)
        {
            return id == PropertyID.PerspectiveCorrection ? _perspectiveCorrection : null;
        }

        /// <summary>
        /// Switched off: TransformImage returns a copy.
        /// </summary>
        private class PerspectiveCorrection : ICPerspectiveCorrection
        {
            public bool Switch { get { return false; } }

            public Bitmap TransformImage(Bitmap bitmap)
            {
                return new Bitmap(bitmap);
            }
        }
    }
}
