using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Zalrodex
{
    /// <summary>
    /// Görüntü işleme ana sınıfı.
    /// </summary>
    public class IAlgClass
    {
        private static int SRCCOPY = 0x00CC0020;
        private static uint BI_RGB = 0;
        private static uint DIB_RGB_COLORS = 0;

        public struct BITMAPINFO
        {
            public uint biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public uint biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public uint[] cols;
        }
        #region "Kopyalama API"
        //declarations for copying the whole drawing area of
        //a form to an image.
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("user32.dll")]
        public static extern int InvalidateRect(IntPtr hwnd, IntPtr rect,
           int bErase);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern int DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern int BitBlt(IntPtr hdcDst, int xDst, int yDst, int w,
           int h, IntPtr hdcSrc, int xSrc, int ySrc, int rop);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
        //Windows API header for GDI CreateDIBSection method.
        private static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO bmi,uint Usage, out IntPtr bits, IntPtr hSection, uint dwOffset);
        #endregion

        public static unsafe bool isBlank(Bitmap image,int Perm,Rectangle scanArea)
        {
            int blackPix = 0;
            int adetPix = 0;
            using (Bitmap bmp = CopyToBpp(image, 1))
            {
                System.Drawing.Imaging.BitmapData bmData = bmp.LockBits(scanArea,
                                            System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);

                adetPix = Perm * bmData.Height*bmData.Width/100;
                IntPtr Scan0 = bmData.Scan0;
                try
                {
                    byte* scan0 = (byte*)Scan0.ToPointer();
                    for (int i = 0; i < bmData.Height; i++)
                    {
                        byte* current = (byte*)bmData.Scan0 + i * bmData.Stride;
                        for (int j = 0; j < bmData.Width; j++)
                        {
                            // 1 bit a pixel, the leftmost in the high bit; 0 is black in the palette.
                            if ((current[j >> 3] & (0x80 >> (j & 7))) == 0)
                            {
                                blackPix++;
                            }
                            if (blackPix >= adetPix) { break; }
                        }

                    }
                }
                catch (Exception ex)
                {
                }
                bmp.UnlockBits(bmData);
            }


            if (blackPix < adetPix)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        private static byte GetBitsPerPixel(Bitmap bitmap)
        {
            byte result = 1;

            switch (bitmap.PixelFormat)
            {
                case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
                    result = 1;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
                    result = 4;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
                    result = 8;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555:
                case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
                    result = 16;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    result = 24;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Canonical:
                    result = 32;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
                    result = 48;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format64bppArgb:
                case System.Drawing.Imaging.PixelFormat.Format64bppPArgb:
                    result = 64;
                    break;
            }

            return result;
        }

        public static Bitmap CopyToBpp(Bitmap b, int bpp)
        {
            // Plan: built into Windows GDI is the ability to convert
            // bitmaps from one format to another. Most of the time, this
            // job is actually done by the graphics hardware accelerator card
            // and so is extremely fast. The rest of the time, the job is done by
            // very fast native code.
            // We will call into this GDI feature to handle the conversion.
            int w = b.Width, h = b.Height;
            IntPtr hbm = b.GetHbitmap(); // this is the ONLY way to get a bitmap's HBITMAP, AFAIK

            // Make a BITMAPINFO to be used with CreateDIBSection
            BITMAPINFO bmi = new BITMAPINFO();
            bmi.biSize = 40;
            bmi.biWidth = w;
            bmi.biHeight = h;
            bmi.biPlanes = 1;
            bmi.biBitCount = (short)bpp;
            bmi.biCompression = BI_RGB;
            // image size (ignored for our purposes but needs calculation)
            bmi.biSizeImage = (uint)(((w + 7) & 0xFFFFFFF8) * h / 8);
            bmi.biXPelsPerMeter = 1000000; // not important
            bmi.biYPelsPerMeter = 1000000; // not important
            // Now for the colour table.
            uint ncols = (uint)1 << bpp; // 2 colors for 1 bpp; 16 colors for 4 bpp, 256 colors for 8bpp
            bmi.biClrUsed = ncols;
            bmi.biClrImportant = ncols;
            bmi.cols = new uint[256];

            // fill in the palette
            IntPtr db;
            if (bpp == 1)
            {
                bmi.cols[0] = MAKERGB(0, 0, 0);
                bmi.cols[1] = MAKERGB(255, 255, 255);
            }
            else
            {
                for (int i = 0; i < ncols; i++)
                {
                    bmi.cols[i] = MAKERGB(i, i, i);
                }
            }

            // Create a DIB section
            IntPtr hDIB = CreateDIBSection(IntPtr.Zero, ref bmi, DIB_RGB_COLORS, out db, IntPtr.Zero, 0);

            // Now get windows to draw into it, the existing image.
            // We begin by getting the screen DC.
            IntPtr screenDC = GetDC(IntPtr.Zero);
            // We need TWO memory DCs.
            IntPtr dcsrc = CreateCompatibleDC(screenDC);   // source
            SelectObject(dcsrc, hbm); // whatever hbm was from b.GetHbitmap()

            IntPtr dcdest = CreateCompatibleDC(screenDC); // dest
            SelectObject(dcdest, hDIB);

            // Go for it! This call is the one that does ALL the work.
            BitBlt(dcdest, 0, 0, w, h, dcsrc, 0, 0, SRCCOPY);
            Bitmap nb = Image.FromHbitmap(hDIB);
            // cleanup stuff allocated
            DeleteDC(dcsrc);
            DeleteDC(dcdest);
            ReleaseDC(IntPtr.Zero, screenDC);
            DeleteObject(hbm);
            DeleteObject(hDIB);

            return nb;
        }

        private static void SplashImage(Bitmap b, int x, int y)
        {
            IntPtr hbm = b.GetHbitmap();
            IntPtr screenDC = GetDC(IntPtr.Zero);
            IntPtr dcsrc = CreateCompatibleDC(screenDC);

            SelectObject(dcsrc, hbm);
            BitBlt(screenDC, x, y, b.Width, b.Height, dcsrc, 0, 0, SRCCOPY);
            DeleteDC(dcsrc);
            ReleaseDC(IntPtr.Zero, screenDC);
            DeleteObject(hbm);
        }  // function SplashImage

        private static uint MAKERGB(int r, int g, int b) { return (uint)(((b) & 0xff) | (((r) & 0xff) << 8) | (((g) & 0xff) << 16)); }

        static Bitmap FaqCopyTo1bpp(Bitmap b)
        {
            int w = b.Width, h = b.Height;
            Rectangle r = new Rectangle(0, 0, w, h);

            // Make a true copy as a 32-bit image, since we know that this format is well-supported.
            // We could have queried the pixel format before drawing to get a correct palette.

            Bitmap n = null;
            if (b.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppPArgb)
            {
                n = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                System.Drawing.Graphics G = System.Drawing.Graphics.FromImage(n);
                G.DrawImage(b, r, 0, 0, w, h, System.Drawing.GraphicsUnit.Pixel);
                G.Dispose();
                b = n;
            }

            // This lock will be perhaps a bit faster with the other overload,
            // which specifies exact representation

            System.Drawing.Imaging.BitmapData indata = b.LockBits(r, System.Drawing.Imaging.ImageLockMode.ReadOnly, b.PixelFormat);

            // Make our 1bpp output image
            Bitmap output = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            System.Drawing.Imaging.BitmapData outdata = output.LockBits(r, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int offset = y * indata.Stride + x * 4;
                    Color pixelColor = Color.FromArgb(
                        System.Runtime.InteropServices.Marshal.ReadByte(indata.Scan0, offset + 2),  // R
                        System.Runtime.InteropServices.Marshal.ReadByte(indata.Scan0, offset + 1),  // G
                        System.Runtime.InteropServices.Marshal.ReadByte(indata.Scan0, offset + 0)); // B
                    // create monochrome image - all 32 bits used colors converted to black or white
                    if (pixelColor.GetBrightness() > 0.5f) // true: white, false: black
                    {
                        int index = y * outdata.Stride + (x >> 3);
                        byte mask = (byte)(0x80 >> (x & 0x7));
                        System.Runtime.InteropServices.Marshal.WriteByte(outdata.Scan0, index,
                            (byte)(System.Runtime.InteropServices.Marshal.ReadByte(outdata.Scan0, index) | mask));
                    }
                }
            }

            output.UnlockBits(outdata);
            b.UnlockBits(indata);
            if (n != null)
                n.Dispose();
            return output;
        }
    }//class IAlgClass
}//namespace
