/*
 * Wraps a native imaging library for OCR, deskewing and PDF output, and builds a searchable PDF in
 * managed code with PdfSharp. Six methods share one sequence: save the Bitmap as an in-memory BMP
 * file, copy those bytes into unmanaged memory from Marshal.AllocHGlobal, and call a native
 * export. Each then copies the byte or record count that the export returns from the pointer it
 * sets, and frees the unmanaged input. ImageToPDFX builds on ImageToTextEText for per-character
 * codes and boxes, and DeskewImage relies on IAlgClass.CopyToBpp to rebuild indexed images. The
 * file-based methods pass only a path and leave reading the image to the native side.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Zalrodex
{
    /// <summary>
    /// Görüntü işleme ana sınıfı.
    /// </summary>
    public class IAClass
    {
        /// <summary>
        /// Every import uses Cdecl, which must match how the native exports are built or the stack
        /// is left unbalanced after each call; string arguments use the default DllImport
        /// marshalling as ANSI strings.
        /// </summary>
        [DllImport("telrotrac.dll", EntryPoint = "convertTest1", CallingConvention = CallingConvention.Cdecl)]
        private static extern int convertTest1(int num1x, int num2x, out int result1);

        [DllImport("telrotrac.dll", EntryPoint = "convertTest2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr convertTest2(int num1x, int num2x);

        [DllImport("telrotrac.dll", EntryPoint = "convertTest3", CallingConvention = CallingConvention.Cdecl)]
        private static extern void convertTest3(int num1x, int num2x, out IntPtr rs1, out int lenx);

        /// <summary>
        /// The native side takes the BMP bytes and their length, returns the output byte count, and
        /// sets PDFdata to a buffer of its own; callers copy exactly that many bytes out of it.
        /// </summary>
        [DllImport("telrotrac.dll", EntryPoint = "convertBMPtoPDF", CallingConvention = CallingConvention.Cdecl)]
        private static extern int convertBMPtoPDF(IntPtr BMPdata, int BMPlength,string LANGPATH,string LANG,bool hasDeskew, out IntPtr PDFdata);

        [DllImport("telrotrac.dll", EntryPoint = "convertBMPtoText", CallingConvention = CallingConvention.Cdecl)]
        private static extern int convertBMPtoText(IntPtr BMPdata, int BMPlength, string LANGPATH, string LANG, bool hasDeskew, out IntPtr Textdata);

        /// <summary>
        /// Yields two outputs in one call: the byte count of the UTF-8 text as the result, and
        /// through charCodePrt and charlen an array of charlen EANYCHARCODE records laid out back
        /// to back.
        /// </summary>
        [DllImport("telrotrac.dll", EntryPoint = "convertBMPtoTextETEXT", CallingConvention = CallingConvention.Cdecl)]
        private static extern int convertBMPtoTextETEXT(IntPtr BMPdata, int BMPlength, string LANGPATH, string LANG, bool hasDeskew, out IntPtr TEXTdata, out IntPtr charCodePrt,out int charlen);

        [DllImport("telrotrac.dll", EntryPoint = "convertBMPtoETEXT", CallingConvention = CallingConvention.Cdecl)]
        private static extern int convertBMPtoETEXT(IntPtr BMPdata, int BMPlength, string LANGPATH, string LANG, bool hasDeskew,out IntPtr charCodePrt);

        [DllImport("telrotrac.dll", EntryPoint = "deskewBMP", CallingConvention = CallingConvention.Cdecl)]
        private static extern int deskewBMP(IntPtr BMPdata, int BMPlength, out IntPtr DeskewedBMPdata);

        [DllImport("telrotrac.dll", EntryPoint = "deskewImageFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern int deskewImageFile(string file_name);

        [DllImport("telrotrac.dll", EntryPoint = "ImageFile2Text", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ImageFile2Text(string file_name, string LANGPATH, string LANG, bool hasDeskew,out IntPtr Textdata);

        [DllImport("telrotrac.dll", EntryPoint = "ImageFile2TextNumeric", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ImageFile2TextNumeric(string file_name, string LANGPATH, string LANG, bool hasDeskew, out IntPtr Textdata);

        public static int DeskewImgFile(string file_name)
        {
            return deskewImageFile(file_name);
        }
        public static string ImgFile2Text(string file_name, string LangPath, string LangID, bool hasDeskew)
        {
            IntPtr ptrTextData = IntPtr.Zero;
            int rs1 = ImageFile2Text(file_name, LangPath, LangID, hasDeskew, out ptrTextData);
            // A result of zero or below returns an empty string, so a failed or empty recognition
            // never reaches Marshal.Copy.
            if (rs1 > 0)
            {
                Byte[] byteTextData = new Byte[rs1];
                Marshal.Copy(ptrTextData, byteTextData, 0, rs1);
                // The native text is UTF-8 and rs1 counts bytes, not characters, so a letter
                // encoded in two bytes uses two of them.
                return System.Text.Encoding.UTF8.GetString(byteTextData);
            }
            return "";
        }

        public static string ImgFile2TextNumeric(string file_name, string LangPath, string LangID, bool hasDeskew)
        {
            IntPtr ptrTextData = IntPtr.Zero;
            // Same flow as ImgFile2Text; only the native export differs.
            int rs1 = ImageFile2TextNumeric(file_name, LangPath, LangID, hasDeskew, out ptrTextData);
            if (rs1 > 0)
            {
                Byte[] byteTextData = new Byte[rs1];
                Marshal.Copy(ptrTextData, byteTextData, 0, rs1);
                return System.Text.Encoding.UTF8.GetString(byteTextData);
            }
            return "";
        }
        public static int convertTest1x(int num1x, int num2x, out int result1)
        {
            return convertTest1(num1x, num2x, out result1);
        }
        public static int convertTest2x(int num1x, int num2x)
        {
            // The native call returns a pointer to one NativeResult; PtrToStructure copies it into
            // a managed value before HostRC is read.
            NativeResult rc = (NativeResult)Marshal.PtrToStructure(convertTest2(num1x, num2x), typeof(NativeResult));
            return rc.HostRC;
        }
        public static int convertTest3x(int num1x, int num2x)
        {
            IntPtr rsPtr;
            int possitions;
            convertTest3(num1x, num2x, out rsPtr, out possitions);

            NativeResult[] rcs = new NativeResult[possitions];

            // Walks possitions records stored back to back: each pass copies one NativeResult and
            // then moves rsPtr forward by its marshalled size, so with size s record i is read at
            // the start pointer plus i*s.
            for (int i = 0; i < possitions; i++)
            {
                rcs[i] = (NativeResult)Marshal.PtrToStructure(rsPtr, typeof(NativeResult));
                rsPtr += Marshal.SizeOf(typeof(NativeResult));
            }
            return -1;
        }

        public static string ImageToText(System.Drawing.Bitmap bmp, string LangPath, string LangID, bool AutoDeskewIsOn)
        {
            byte[] Imgdata = null;

            using (MemoryStream data = new MemoryStream())
            {
                // Saving as ImageFormat.Bmp yields the full BMP file layout, headers included,
                // which is the form the native BMP functions take together with its byte length.
                bmp.Save(data, System.Drawing.Imaging.ImageFormat.Bmp);
                Imgdata = data.ToArray();
                data.Close();
            }
            // The bytes go to AllocHGlobal memory so the native call sees a buffer the garbage
            // collector cannot move; FreeHGlobal releases it once the call has returned.
            IntPtr BMPData = Marshal.AllocHGlobal(Imgdata.Length);
            Marshal.Copy(Imgdata, 0, BMPData, Imgdata.Length);

            IntPtr TEXTData = IntPtr.Zero;
            int ItextdataLen = convertBMPtoText(BMPData, Imgdata.Length, LangPath, LangID, AutoDeskewIsOn, out TEXTData);
            // The array is sized from the byte count the native call returns, not from any
            // terminator in the text.
            Byte[] ItextData = new Byte[ItextdataLen];
            Marshal.Copy(TEXTData, ItextData, 0, ItextdataLen);
            Marshal.FreeHGlobal(BMPData);

            GCHandle pin = GCHandle.Alloc(Imgdata, GCHandleType.Pinned);
            Imgdata = null;
            pin.Free();
            GC.Collect();
            return System.Text.Encoding.UTF8.GetString(ItextData);
        }

        /// <summary>
        /// Marked unsafe because sizeof on the EANYCHARCODE struct is only allowed in an unsafe
        /// context; that size is the stride between the records the native side returns.
        /// </summary>
        public static unsafe IList<EANYCHARCODE> ImageToEText(System.Drawing.Bitmap bmp, string LangPath, string LangID, bool AutoDeskewIsOn)
        {
  
            IList<EANYCHARCODE> characters = new List<EANYCHARCODE>();
            byte[] Imgdata = null;

            using (MemoryStream data = new MemoryStream())
            {
                bmp.Save(data, System.Drawing.Imaging.ImageFormat.Bmp);
                Imgdata = data.ToArray();
                data.Close();
            }
            IntPtr BMPData = Marshal.AllocHGlobal(Imgdata.Length);
            Marshal.Copy(Imgdata, 0, BMPData, Imgdata.Length);

            IntPtr charCodePrt = IntPtr.Zero;
            // Here the return value is a record count, not a byte count: charCodePrt points to
            // charsetLen EANYCHARCODE entries.
            int charsetLen = convertBMPtoETEXT(BMPData, Imgdata.Length, LangPath, LangID, AutoDeskewIsOn,out charCodePrt);
            {
                for (int i = 0; i < charsetLen; i++)
                {
                    // Record i sits at the base address plus i times the struct size; if the
                    // struct were 12 bytes, entry 3 would be read at base + 36. The offset is
                    // computed in 64 bits.
                    var item = (EANYCHARCODE)Marshal.PtrToStructure(new IntPtr(charCodePrt.ToInt64() + ((long)i) * sizeof(EANYCHARCODE)), typeof(EANYCHARCODE));
                    characters.Add(item);
                }
            }
            Marshal.FreeHGlobal(BMPData);

            GCHandle pin = GCHandle.Alloc(Imgdata, GCHandleType.Pinned);
            Imgdata = null;
            pin.Free();
            GC.Collect();
            return characters;
        }
        public static unsafe IList<EANYCHARCODE> ImageToTextEText(System.Drawing.Bitmap bmp, string LangPath, string LangID, bool AutoDeskewIsOn,out string Text)
        {
            IList<EANYCHARCODE> characters = new List<EANYCHARCODE>();
            byte[] Imgdata = null;

            using (MemoryStream data = new MemoryStream())
            {
                bmp.Save(data, System.Drawing.Imaging.ImageFormat.Bmp);
                Imgdata = data.ToArray();
                data.Close();
            }
            IntPtr BMPData = Marshal.AllocHGlobal(Imgdata.Length);
            Marshal.Copy(Imgdata, 0, BMPData, Imgdata.Length);

            IntPtr TEXTData = IntPtr.Zero;
            IntPtr charCodePrt = IntPtr.Zero;
            int charCharsetLen = 0;
            // One call returns the UTF-8 text, whose byte count is the result, and the character
            // records, whose count arrives in charCharsetLen.
            int ItextdataLen = convertBMPtoTextETEXT(BMPData, Imgdata.Length, LangPath, LangID, AutoDeskewIsOn, out TEXTData, out charCodePrt, out charCharsetLen);
            
          
            Byte[] ItextData = new Byte[ItextdataLen];

            Marshal.Copy(TEXTData, ItextData, 0, ItextdataLen);
            
            
            // The branch matches pointer arithmetic to the process width: on a 64-bit process
            // ToInt32 throws for a pointer that does not fit in an int, so that case uses ToInt64.
            if (IntPtr.Size == 8)
            { 
                for (int i = 0; i < charCharsetLen; i++)
                {
                    var item = (EANYCHARCODE)Marshal.PtrToStructure(new IntPtr(charCodePrt.ToInt64() + ((long)i) * sizeof(EANYCHARCODE)), typeof(EANYCHARCODE));
                    characters.Add(item);
                }
            }
            else
            { 
                for (int i = 0; i < charCharsetLen; i++)
                {
                    var item = (EANYCHARCODE)Marshal.PtrToStructure(new IntPtr(charCodePrt.ToInt32() + (int)i * sizeof(EANYCHARCODE)), typeof(EANYCHARCODE));
                    characters.Add(item);
                }
            }

            Marshal.FreeHGlobal(BMPData);

            // Text is assigned only after the native bytes have been copied into ItextData, so the
            // out parameter is set on every normal return.
            Text = System.Text.Encoding.UTF8.GetString(ItextData);

            GCHandle pin = GCHandle.Alloc(Imgdata);
            GCHandle pin2 = GCHandle.Alloc(ItextData);
            Imgdata = null;
            ItextData = null;
            pin.Free();
            pin2.Free();

            GC.Collect();
            
            return characters;
        }




        public static Bitmap DeskewImage(Bitmap xtmpBmp)
        {
            byte[] Imgdata = null;

            using (MemoryStream data = new MemoryStream())
            {
                xtmpBmp.Save(data, System.Drawing.Imaging.ImageFormat.Bmp);
                Imgdata = data.ToArray();
                data.Close();
            }
            IntPtr BMPData = Marshal.AllocHGlobal(Imgdata.Length);
            Marshal.Copy(Imgdata, 0, BMPData, Imgdata.Length);

            IntPtr DeskewedBMPData = IntPtr.Zero;
            // deskewBMP returns the byte count of a BMP file image at DeskewedBMPData; those bytes
            // are what Image.FromStream decodes below.
            int iDeskewedBMPDatalen = deskewBMP(BMPData, Imgdata.Length, out DeskewedBMPData);
            Byte[] byteDeskewedBMPData = new Byte[iDeskewedBMPDatalen];
            Marshal.Copy(DeskewedBMPData, byteDeskewedBMPData, 0, iDeskewedBMPDatalen);
            Marshal.FreeHGlobal(BMPData);
            
            // The stream stays open until im is disposed: an image from Image.FromStream reads it.
            MemoryStream ms = new MemoryStream(byteDeskewedBMPData);
            Bitmap im = System.Drawing.Image.FromStream(ms) as Bitmap;

            // The result is rebuilt into a bitmap that does not depend on ms, so both the stream
            // and im can be released before returning.
            Bitmap tmpBmp = null;
            // Indexed formats go through IAlgClass.CopyToBpp because Graphics.FromImage throws for
            // an indexed pixel format; CopyToBpp rebuilds them with a black-and-white palette at 1
            // bpp and a 256-step grey palette at 8 bpp.
            if (im.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
            {
                tmpBmp = IAlgClass.CopyToBpp(im, 1);
            }
            else if (im.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                tmpBmp = IAlgClass.CopyToBpp(im, 8);
            }
            else
            {
                // Other formats are drawn onto a new Bitmap of the same size, which the
                // Bitmap(width, height) constructor creates as 32 bpp ARGB.
                tmpBmp = new Bitmap(im.Width, im.Height);
                using (Graphics x = Graphics.FromImage(tmpBmp))
                {
                    x.DrawImage(im, 0, 0, im.Width, im.Height);
                }
            }
            im.Dispose();
            im = null;
            ms.Close();
            GCHandle pin = GCHandle.Alloc(Imgdata, GCHandleType.Pinned);
            GCHandle pin2 = GCHandle.Alloc(byteDeskewedBMPData, GCHandleType.Pinned);
            Imgdata = null;
            byteDeskewedBMPData = null;
            pin.Free();
            pin2.Free();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            return tmpBmp;
        }
        /// <summary>
        /// Runs the same native deskew as DeskewImage but writes the returned BMP bytes straight to
        /// fpath, replacing any file already there, instead of loading them into a Bitmap.
        /// </summary>
        public static void DeskewImagev2(Bitmap xtmpBmp,String fpath)
        {
            byte[] Imgdata = null;

            using (MemoryStream data = new MemoryStream())
            {
                xtmpBmp.Save(data, System.Drawing.Imaging.ImageFormat.Bmp);
                Imgdata = data.ToArray();
                data.Close();
            }
            IntPtr BMPData = Marshal.AllocHGlobal(Imgdata.Length);
            Marshal.Copy(Imgdata, 0, BMPData, Imgdata.Length);

            IntPtr DeskewedBMPData = IntPtr.Zero;
            int iDeskewedBMPDatalen = deskewBMP(BMPData, Imgdata.Length, out DeskewedBMPData);
            Byte[] byteDeskewedBMPData = new Byte[iDeskewedBMPDatalen];
            Marshal.Copy(DeskewedBMPData, byteDeskewedBMPData, 0, iDeskewedBMPDatalen);
            Marshal.FreeHGlobal(BMPData);

            System.IO.File.WriteAllBytes(fpath, byteDeskewedBMPData);
            GCHandle pin = GCHandle.Alloc(Imgdata, GCHandleType.Pinned);
            GCHandle pin2 = GCHandle.Alloc(byteDeskewedBMPData, GCHandleType.Pinned);
            Imgdata = null;
            byteDeskewedBMPData = null;
            pin.Free();
            pin2.Free();
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        /// <summary>
        /// Builds a one-page PDF whose visible content is the bitmap and whose text layer comes
        /// from the OCR records: each run of characters is drawn in white, scaled to the width of
        /// its box, and the bitmap is then drawn over it.
        /// </summary>
        public static byte[] ImageToPDFX(System.Drawing.Bitmap bmp, string LANGPATH, string LANG, bool hasDeskew,out string Text)
        {
            IList<EANYCHARCODE> characters = ImageToTextEText(bmp, LANGPATH, LANG, hasDeskew,out Text);

            PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
            document.ViewerPreferences.HideMenubar = true;
            document.ViewerPreferences.HideToolbar = true;
            document.ViewerPreferences.FitWindow = true;

            PdfSharp.Pdf.PdfPage page = document.AddPage();
            // Page size in points is set to the pixel size, so box coordinates in pixels can serve
            // as page coordinates without scaling.
            page.Width = bmp.Width;
            page.Height = bmp.Height;

            PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
            PdfSharp.Drawing.XPdfFontOptions pdfOptions = new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode, PdfSharp.Pdf.PdfFontEmbedding.Default);
            int n = 0;
            // Each outer pass consumes one run of records, and the inner do-while always takes at
            // least one, so n advances and the loop ends; an empty list skips straight to drawing
            // the image.
            while (n < characters.Count)
            {
                System.Collections.Generic.IList<Byte> lCharsetLers = new System.Collections.Generic.List<byte>();
                // The box starts inverted, with minimums at the image size and maximums at zero,
                // so the first record of the run sets it.
                int minx = bmp.Width;
                int maxx = 0;
                int miny = bmp.Height;
                int maxy = 0;
                // A run ends just before the next record whose firstChar is 1 and whose position
                // is 0; for records (1,0), (0,1), (0,2), (1,0), the first three form one run.
                do
                {
                    lCharsetLers.Add(characters[n].code);
                    if (minx > characters[n].left)
                    {
                        minx = characters[n].left;
                    }
                    if (maxx < characters[n].right)
                    {
                        maxx = characters[n].right;
                    }

                    if (miny > characters[n].top)
                    {
                        miny = characters[n].top;
                    }
                    if (maxy < characters[n].bottom)
                    {
                        maxy = characters[n].bottom;
                    }
                    n++;
                } while ((n < characters.Count) && ((characters[n].firstChar != 1) || (characters[n].position != 0)));

  
                Byte[] xTextData = new Byte[lCharsetLers.Count];
                for (int i = 0; i < lCharsetLers.Count; i++)
                {
                    xTextData[i] = lCharsetLers[i];
                }
                // The codes are UTF-8 bytes, so a character spread over several records is joined
                // back together only when the whole run is decoded at once.
                String xText = System.Text.Encoding.UTF8.GetString(xTextData);
                
                GCHandle pin = GCHandle.Alloc(lCharsetLers, GCHandleType.Normal);
                GCHandle pin1 = GCHandle.Alloc(xTextData, GCHandleType.Pinned);
                lCharsetLers = null;
                xTextData = null;
                pin.Free();
                pin1.Free();
                GC.Collect();

                // Runs that decode to nothing or only whitespace are not drawn.
                if (xText.Trim().Length > 0)
                {
                    double fontSize = 20;
                    float desiredDistCharMetric = maxx - minx;
                    if (desiredDistCharMetric > float.MaxValue) desiredDistCharMetric = float.MaxValue;
                    int fontSizeRetryCount = 10;
                    // Up to ten rounds rescale the font by the ratio of wanted to measured width,
                    // since size + (desired - width) / width * size = size * desired / width. If
                    // Arial Bold at 20 measures 50 and the box is 100 wide, the next try is 40.
                    // The loop stops early once the width lies between desired - 1 and desired.
                    for (int i = 1; i <= fontSizeRetryCount; i++)
                    {
                        var currentTextSize = gfx.MeasureString(xText, new PdfSharp.Drawing.XFont("Arial", fontSize, PdfSharp.Drawing.XFontStyle.Bold, pdfOptions));
                        if ((currentTextSize.Width + 1) >= desiredDistCharMetric && currentTextSize.Width <= desiredDistCharMetric)
                            break;

                        double extraXPoints = desiredDistCharMetric - (float)currentTextSize.Width;
                        fontSize = fontSize + ((extraXPoints / currentTextSize.Width) * fontSize);
                    }

                    // White text placed at (minx, maxy) puts its baseline at the bottom of the
                    // box, and the image drawn next covers it.
                    gfx.DrawString(xText, new PdfSharp.Drawing.XFont("Arial", fontSize, PdfSharp.Drawing.XFontStyle.Bold, pdfOptions), PdfSharp.Drawing.XBrushes.White, minx, maxy);
                }
               
            }
            // Drawn after all the text so it lies on top, leaving the OCR text hidden but still
            // part of the page content.
            gfx.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);

            byte[] pdfdata = null;

            MemoryStream xms = new MemoryStream();
            GCHandle pinms = GCHandle.Alloc(xms, GCHandleType.Normal);
            GCHandle pingfx = GCHandle.Alloc(gfx, GCHandleType.Normal);
            GCHandle pinpage = GCHandle.Alloc(document, GCHandleType.Normal);
            GCHandle pinch = GCHandle.Alloc(characters, GCHandleType.Normal);
            
            // Passing false leaves xms open, so ToArray can still read the saved bytes afterward.
            document.Save(xms, false);
            pdfdata = xms.ToArray();
            
            xms.Close();
            xms.Dispose();
            xms = null;

            gfx.Dispose();
            gfx = null;

            document.Close();
            document.Dispose();
            document = null;

            characters = null;

            pinms.Free();
            pingfx.Free();
            pinpage.Free();
            pinch.Free();

            GC.Collect();
            GC.WaitForPendingFinalizers();

            return pdfdata;
        }

        /// <summary>
        /// Same page setup as ImageToPDFX, but with only the bitmap drawn and no text layer, so no
        /// native call is made.
        /// </summary>
        public static byte[] ImageToPDFNoOCR(System.Drawing.Bitmap bmp)
        {
            PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
            document.ViewerPreferences.HideMenubar = true;
            document.ViewerPreferences.HideToolbar = true;
            document.ViewerPreferences.FitWindow = true;

            PdfSharp.Pdf.PdfPage page = document.AddPage();
            page.Width = bmp.Width;
            page.Height = bmp.Height;

            PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);

            gfx.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);

            byte[] pdfdata = null;

            using (MemoryStream ms = new MemoryStream())
            {
                document.Save(ms, false);
                pdfdata = ms.ToArray();
                ms.Close();
            }

            gfx.Dispose();
            document.Close();
            document.Dispose();
            return pdfdata;
        }

        /// <summary>
        /// Leaves both OCR and PDF building to one native call; LANGPATH and LANG are passed
        /// through unchanged, and the method returns exactly the byte count the call reports,
        /// copied out of the buffer it sets.
        /// </summary>
        public static byte[] ImageToPDF(System.Drawing.Bitmap bmp,string LANGPATH,string LANG,bool hasDeskew)
        {
            byte[] Imgdata = null;
            
            using (MemoryStream data = new MemoryStream())
            {
                bmp.Save(data, System.Drawing.Imaging.ImageFormat.Bmp);
                Imgdata = data.ToArray();
                data.Close();
            }
            IntPtr BMPData = Marshal.AllocHGlobal(Imgdata.Length);
            Marshal.Copy(Imgdata, 0, BMPData, Imgdata.Length);
            
            IntPtr PDFData = IntPtr.Zero;
            int iPDFDatalen = convertBMPtoPDF(BMPData, Imgdata.Length, LANGPATH, LANG, hasDeskew, out PDFData);
            Byte[] pdfData = new Byte[iPDFDatalen];
            Marshal.Copy(PDFData, pdfData, 0, iPDFDatalen);
            Marshal.FreeHGlobal(BMPData);

            GCHandle pin = GCHandle.Alloc(Imgdata, GCHandleType.Pinned);
            Imgdata = null;
            pin.Free();
            GC.Collect();
            return pdfData;
        }
    }//class IAClass
}//namespace
