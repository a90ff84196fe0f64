using System.Drawing;

namespace Util
{
    public static class ImageUtil
    {
        /// <summary>
        /// Returns a new bitmap turned clockwise by angle (degrees, in quarter turns) and then flipped. The input
        /// bitmap is not disposed.
        /// </summary>
        public static Bitmap TransformBitmap(Bitmap bitmap, int angle, bool vFlip, bool hFlip)
        {
            var result = (Bitmap)bitmap.Clone();
            result.RotateFlip((RotateFlipType)(((angle / 90) % 4 + 4) % 4));
            if (vFlip)
                result.RotateFlip(RotateFlipType.RotateNoneFlipY);
            if (hFlip)
                result.RotateFlip(RotateFlipType.RotateNoneFlipX);
            return result;
        }

        /// <summary>
        /// Returns a new bitmap of the region. The input bitmap is not disposed.
        /// </summary>
        public static Bitmap CropImage(Bitmap bitmap, Rectangle rectangle)
        {
            return bitmap.Clone(rectangle, bitmap.PixelFormat);
        }
    }
}
