using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;

namespace Zalrodex
{
    /// <summary>
    /// PDFsharp 1.50 draws only XImage; a JPEG page goes in as JPEG, any other image as BMP, an
    /// indexed (1- or 8-bit) one as a 32-bit copy, since PDFsharp reads no indexed BMP that libgdiplus writes.
    /// </summary>
    public static class XGraphicsExtensions
    {
        public static void DrawImage(this XGraphics gfx, Image image, double x, double y, double width, double height)
        {
            // The stream stays open: PDFsharp reads it again when the document is saved.
            MemoryStream ms = new MemoryStream();
            if ((image.PixelFormat & PixelFormat.Indexed) != 0)
            {
                using (Bitmap copy = new Bitmap(image))
                    copy.Save(ms, ImageFormat.Bmp);
            }
            else
                image.Save(ms, image.RawFormat.Equals(ImageFormat.Jpeg) ? ImageFormat.Jpeg : ImageFormat.Bmp);
            ms.Position = 0;
            gfx.DrawImage(XImage.FromStream(ms), x, y, width, height);
        }
    }
}
