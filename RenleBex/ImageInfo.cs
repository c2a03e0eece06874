/*
 * Represents one scanned page. The constructor draws a 55 by 75 thumbnail of the page on a silver
 * background and keeps it in the image property. Unless a memory file name is passed in, it also
 * writes the full page as a quality 95 JPEG to Ayarlar.MemoryImageFolder under FizikselAd. The
 * remaining properties are flags and text for selection, current page, OCR and PDF. Dispose
 * releases the bitmaps, stops a running PdfOcrThread and forces a garbage collection.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace RenleBex
{
    public class ImageInfo:IDisposable
    {
        /// <summary>
        /// Static, so one value is shared by every ImageInfo instance.
        /// </summary>
        public static int newImageInfoKonuID { get; set; } 
        public string barcodeValue { get; set; }
        public Bitmap smallImage { get; set; }
        public Bitmap image { get; set; }
        public string InfoText { get; set; }
        public bool isCurrentPage { get; set; }
        public bool isChecked { get; set; }
        public string DosyaYuklemeYolu { get; set; }
        public string FizikselAd { get; set; }
        public string DosyaAciklama { get; set; }
        public bool OCRAktif { get; set; }
        public bool wantPDF { get; set; }
        public bool isMultiThread { get; set; }
        public bool SaveOrginal { get; set; }
        public bool DoOCR { get; set; }
        public bool hasAutoDekew { get; set; }
        /// <summary>
        /// Dispose aborts this thread when it is still running.
        /// </summary>
        public System.Threading.Thread PdfOcrThread;
        
        
        public void Dispose()
        {
            FizikselAd = null;
            if(this.image != null)
            {
                System.Runtime.InteropServices.GCHandle handle1 = System.Runtime.InteropServices.GCHandle.Alloc(this.image, System.Runtime.InteropServices.GCHandleType.Normal);
                this.image.Dispose();
                this.image = null;
                handle1.Free();
            }
            if(this.smallImage != null)
            {
                System.Runtime.InteropServices.GCHandle handle1 = System.Runtime.InteropServices.GCHandle.Alloc(this.image, System.Runtime.InteropServices.GCHandleType.Normal);
                this.smallImage.Dispose();
                this.smallImage = null;
                handle1.Free();
            }

            // Abort is called only when the thread exists and is still alive, but the reference is
            // cleared in every case.
            if(this.PdfOcrThread != null)
                if(this.PdfOcrThread.IsAlive)
                    this.PdfOcrThread.Abort();
            this.PdfOcrThread = null;
            GC.Collect();

        }

        #region Sadece Barkod işlemi için kendisi ayarlanıyor

        /// <summary>
        /// Set to an empty string by the parameterised constructor, so getOrginalBarcodeValue
        /// returns an asterisk until something else stores a value.
        /// </summary>
        private string orginalValue = "";

        public string getOrginalBarcodeValue() 
        {
            if(orginalValue.Length == 0) 
                return "*";

            return orginalValue;
        }
        #endregion

        public  ImageInfo()
        {

        }
        /// <summary>
        /// The bitmap passed in is neither stored nor disposed, so the caller still owns it. Only
        /// the thumbnail and the file name stay with this object.
        /// </summary>
        public  ImageInfo(Bitmap image, bool isCurrentPage, bool isChecked, bool SaveOrginal, bool DoOCR, string memoryFileName = "")
        {
            // An empty memoryFileName means the page has no file yet, so a new name is generated
            // here and the page is saved below.
            FizikselAd = memoryFileName == "" ? globalClass.getFilename(true) : memoryFileName;

            int width = 55;
            int height = 75;

            // The silver fill shows as margins wherever the page's aspect ratio does not match 55
            // by 75.
            var thumb = new Bitmap(width, height);
            using (var g = Graphics.FromImage(thumb))
            {
                g.Clear(Color.Silver);
                // The larger shrink factor fits the whole page. For example, a 2480 by 3508 page
                // gives max(45.1, 46.8) = 46.8 and is drawn 53 by 75 at (1, 0).
                var ratio = Math.Max((double)image.Width / width, (double)image.Height / height);
                int x1 = (thumb.Width - (int)(image.Width / ratio)) / 2;
                int y1 = (thumb.Height - (int)(image.Height / ratio)) / 2;
                g.DrawImage(image, x1, y1, (int)(image.Width / ratio), (int)(image.Height / ratio));
                
            }
            // Saving is skipped when a name was supplied, and that name is reused as it is.
            if (memoryFileName == "")
            {
                // First throws InvalidOperationException if the system has no JPEG encoder.
                var jpgEncoder = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == System.Drawing.Imaging.ImageFormat.Jpeg.Guid);
                var myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                myEncoderParameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 95L);
                // The folder and file name are joined by plain concatenation, so MemoryImageFolder
                // must already end with a path separator.
                image.Save(Ayarlar.MemoryImageFolder + FizikselAd, jpgEncoder, myEncoderParameters);
            }

            this.image = thumb;
            this.isCurrentPage = isCurrentPage;
            this.isChecked = isChecked;
            this.SaveOrginal = SaveOrginal;
            this.DoOCR = DoOCR;
            this.DosyaAciklama = "";
            this.orginalValue = "";
            this.wantPDF = false;
            this.hasAutoDekew = false;
        }

        /// <summary>
        /// Paints on the thumbnail held in image, so the coordinates are in thumbnail pixels. The
        /// end positions are exclusive: (10, 20, 5, 15) fills a 10 by 10 block starting at (10, 5).
        /// </summary>
        public void ClearHoleInImage(int wStartPosition,int wEndPosition, int hStartPosition, int hEndPosition, System.Drawing.Color color)
        {
            using (Graphics g = Graphics.FromImage(this.image))
            using (SolidBrush b = new SolidBrush(color))
                g.FillRectangle(b, new Rectangle(wStartPosition, hStartPosition, wEndPosition - wStartPosition, hEndPosition - hStartPosition));
        }
    }
}
