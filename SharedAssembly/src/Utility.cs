/*
 * Converts images to PNG bytes and back, and scales an image to a given width while capping its
 * height and keeping the aspect ratio.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SharedAssembly
{
    public class Utility
    {
        public static byte[] ImageToByteArray(Image imageIn)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Always encodes as PNG, whatever the source format.
                imageIn.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static Image ByteArrayToImage(byte[] byteArrayIn)
        {
            // The image reads from its stream for as long as it lives, so the stream stays open.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            return Image.FromStream(ms, true);
        }

        public static Image ResizeImage(Image originalImage, int newWidth, int maxHeight)
        {
            // Two half turns leave the pixels unchanged but drop any embedded thumbnail, so
            // GetThumbnailImage scales the full image. This also modifies the caller's image in
            // place.
            originalImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            originalImage.RotateFlip(RotateFlipType.Rotate180FlipNone);

            // Multiplying before dividing keeps integer precision. For example, 800x600 scaled to
            // width 400 gives height 300; with maxHeight 200, the width becomes 800*200/600 = 266
            // and the height 200.
            int newHeight = originalImage.Height * newWidth / originalImage.Width;
            if (newHeight > maxHeight)
            {
                // Resize with height instead  
                newWidth = originalImage.Width * maxHeight / originalImage.Height;
                newHeight = maxHeight;
            }

            return originalImage.GetThumbnailImage(newWidth, newHeight, null, IntPtr.Zero);
        }
    }
}
