/*
 * Exercises library calls that draw on GDI and the barcode reader, using pages drawn in code or
 * loaded from test data. The calls cover PDF output with and without a text layer, bit-depth
 * conversion, blank-page detection, barcode reading and deskew. Page builds a white bitmap with
 * one black rectangle, and HasEmbeddedFont inspects the font resources of a PDF's first page. The
 * tests combine these with OcrTests' text pages and the Harness main window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Zalrodex;
using Xunit;

namespace RenleBex.Tests
{
    /// <summary>
    /// Zalrodex's calls that rest on Windows GDI (through its stand-in) and on libzbar.
    /// </summary>
    public class GdiTests
    {
        /// <summary>
        /// Builds a white bitmap of the given size with one black rectangle; Rectangle.Empty leaves
        /// it all white. The caller owns and must dispose the bitmap.
        /// </summary>
        static Bitmap Page(int width, int height, Rectangle black)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, black);
            }
            return bmp;
        }

        /// <summary>
        /// Reports whether any font on the first page carries an embedded TrueType program
        /// (/FontFile2). A composite font keeps its descriptor on its first /DescendantFonts entry
        /// and a simple font keeps it on itself, so the lambda picks whichever applies. A page
        /// whose resources have no /Font dictionary gives false.
        /// </summary>
        static bool HasEmbeddedFont(PdfDocument doc)
        {
            PdfDictionary fonts = doc.Pages[0].Elements.GetDictionary("/Resources").Elements.GetDictionary("/Font");
            return fonts != null && fonts.Elements.Values.Any(f =>
            {
                PdfDictionary font = (PdfDictionary)((PdfSharp.Pdf.Advanced.PdfReference)f).Value;
                PdfArray descendants = font.Elements.GetArray("/DescendantFonts");
                PdfDictionary cid = descendants == null ? font : (PdfDictionary)((PdfSharp.Pdf.Advanced.PdfReference)descendants.Elements[0]).Value;
                PdfDictionary descriptor = cid.Elements.GetDictionary("/FontDescriptor");
                return descriptor != null && descriptor.Elements.ContainsKey("/FontFile2");
            });
        }

        [Fact]
        public void SavePdfWithOcr_HoldsThePageAndAnEmbeddedTextFont()
        {
            using (Harness h = OcrTests.StartWithPage(OcrTests.TextPage(0, OcrTests.Line(60, "Merhaba Dunya"))))
            {
                string pdf = Path.Combine(h.Folder, "ocr.pdf");
                // Any message box the save job raises is answered Yes, and its file dialog
                // receives the pdf path, so the window writes the OCR'd page there.
                h.Answering(() => h.Click("DosyaKaydetMenu"), DialogResult.Yes, pdf);
                using (PdfDocument doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    Assert.Equal(1, doc.PageCount);
                    Assert.True(HasEmbeddedFont(doc));
                }
                // Loading the saved PDF back adds its page after the page already open, so the
                // count goes from one to two.
                h.AddPages(pdf);
                Assert.Equal(2, h.Pages.Count);
            }
        }

        [Fact]
        public void ImageToPdfX_TextLayerAndNoOcrPdf()
        {
            using (Bitmap page = OcrTests.TextPage(0, OcrTests.Line(60, "Hello World")))
            {
                string text;
                // The out argument returns the recognised text. The page width of 900 points
                // equals the bitmap's 900 pixels, so the page is sized one point per pixel rather
                // than by the 300 dpi set on the bitmap.
                byte[] pdf = IAClass.ImageToPDFX(page, OcrTests.Tessdata, "eng", false, out text);
                Assert.Equal("Hello World", text.Trim());
                using (PdfDocument doc = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import))
                {
                    Assert.Equal(900, doc.Pages[0].Width.Point);
                    Assert.True(HasEmbeddedFont(doc));
                }
                // Without OCR the PDF holds only the image, so no embedded font is expected.
                using (PdfDocument doc = PdfReader.Open(new MemoryStream(IAClass.ImageToPDFNoOCR(page)), PdfDocumentOpenMode.Import))
                    Assert.False(HasEmbeddedFont(doc));

                // A black-white page, as the library's own conversion gives it.
                using (Bitmap bw = IAlgClass.CopyToBpp(page, 1))
                {
                    // The 1-bit copy must still OCR to the same text, and both PDF paths must
                    // still give exactly one page.
                    pdf = IAClass.ImageToPDFX(bw, OcrTests.Tessdata, "eng", false, out text);
                    Assert.Equal("Hello World", text.Trim());
                    Assert.Equal(1, PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import).PageCount);
                    Assert.Equal(1, PdfReader.Open(new MemoryStream(IAClass.ImageToPDFNoOCR(bw)), PdfDocumentOpenMode.Import).PageCount);
                }
            }
        }

        [Fact]
        public void CopyToBpp_OneBitByBrightnessAndEightBitGrey()
        {
            using (Bitmap bmp = new Bitmap(40, 10))
            {
                // Four 10-pixel-wide stripes: black, grey 120, grey 136 and the red 200,30,30.
                // Each stripe is sampled at its centre column, x = i*10+5.
                Color[] colors = { Color.Black, Color.FromArgb(120, 120, 120), Color.FromArgb(136, 136, 136), Color.FromArgb(200, 30, 30) };
                for (int x = 0; x < 40; x++)
                    for (int y = 0; y < 10; y++)
                        bmp.SetPixel(x, y, colors[x / 10]);
                using (Bitmap one = IAlgClass.CopyToBpp(bmp, 1))
                {
                    Assert.Equal(PixelFormat.Format1bppIndexed, one.PixelFormat);
                    // In 1-bit output only grey 136 turns white. Grey 120 and the red, whose
                    // (max+min)/2 is (200+30)/2 = 115, stay black, so the cut lies between 120 and
                    // 136.
                    Assert.Equal(new[] { 0, 0, 255, 0 }, Enumerable.Range(0, 4).Select(i => (int)one.GetPixel(i * 10 + 5, 5).R));
                }
                using (Bitmap eight = IAlgClass.CopyToBpp(bmp, 8))
                {
                    Assert.Equal(PixelFormat.Format8bppIndexed, eight.PixelFormat);
                    // 8-bit output keeps the greys as they are and maps the red to 80. That
                    // matches 0.299*200 + 0.587*30 + 0.114*30 = 59.8 + 17.61 + 3.42 = 80.83,
                    // truncated.
                    Assert.Equal(new[] { 0, 120, 136, 80 }, Enumerable.Range(0, 4).Select(i => (int)eight.GetPixel(i * 10 + 5, 5).R));
                    Assert.Equal(new Size(40, 10), eight.Size);
                }
            }
        }

        [Fact]
        public void IsBlank_ByThePercentageOfDarkPixels()
        {
            // 630 pixels leave padding bits at the end of each 1-bit row; they count for nothing.
            Rectangle all = new Rectangle(0, 0, 630, 800);
            // A page with no black at all is blank even at a limit of 1.
            using (Bitmap white = Page(630, 800, Rectangle.Empty))
                Assert.True(IAlgClass.isBlank(white, 1, all));
            // The band is 630x80 of a 630x800 page, 10 percent dark. It is blank at a limit of 20
            // but not at 5, so the second argument is a percentage limit on dark pixels.
            using (Bitmap tenth = Page(630, 800, new Rectangle(0, 0, 630, 80)))
            {
                Assert.False(IAlgClass.isBlank(tenth, 5, all));
                Assert.True(IAlgClass.isBlank(tenth, 20, all));
                // Only the scan area counts: the dark band lies above it, or fills a fifth of it.
                Assert.True(IAlgClass.isBlank(tenth, 1, new Rectangle(0, 400, 630, 400)));
                // The area 3,0,300,400 holds 300x80 dark pixels out of 300x400, a fifth, so a
                // limit of 15 reports not blank. Its left edge, x = 3, is not a multiple of 8.
                Assert.False(IAlgClass.isBlank(tenth, 15, new Rectangle(3, 0, 300, 400)));
            }
        }

        [Fact]
        public void Barcodes_QrAndEan13WithCornersAndNoneOnAPlainPage()
        {
            using (Bitmap qr = new Bitmap(AnaMenuJobTests.Data("qr.png")))
            {
                // 64 and 13 are libzbar's symbol type codes for QR and EAN-13. The QR gives four
                // corner points, and every x and y is checked to lie at least 10 pixels inside the
                // image width.
                Zalrodex.Symbol s = Assert.Single(ZBar.getBarcodes(qr));
                Assert.Equal("EDYS-QR-123", s.data);
                Assert.Equal(64, s.type);
                Assert.Equal(4, s.xs.Length);
                Assert.All(s.xs.Concat(s.ys), v => Assert.InRange(v, 10, qr.Width - 10));
            }
            using (Bitmap ean = new Bitmap(AnaMenuJobTests.Data("ean13.png")))
            {
                Zalrodex.Symbol s = Assert.Single(ZBar.getBarcodes(ean));
                Assert.Equal("5901234123457", s.data);
                Assert.Equal(13, s.type);
                Assert.NotEmpty(s.xs);
            }
            // A plain black square holds no symbol, so the list comes back empty rather than null.
            using (Bitmap plain = Page(300, 300, new Rectangle(50, 50, 100, 100)))
                Assert.Empty(ZBar.getBarcodes(plain));
        }

        [Fact]
        public void DeskewImage_GivesTheStraightenedPageAsABitmap()
        {
            // Three lines are rotated 4 degrees about the page centre. The straightened bitmap
            // must keep a width between 850 and 1000, near the source's 900, and OCR must still
            // find the first line's words.
            using (Bitmap tilted = OcrTests.TextPage(4, OcrTests.Line(120, "The quick brown fox jumps over"), OcrTests.Line(190, "the lazy dog and keeps running"), OcrTests.Line(260, "far away into the green hills")))
            using (Bitmap straight = IAClass.DeskewImage(tilted))
            {
                Assert.InRange(straight.Width, 850, 1000);
                Assert.Contains("quick brown fox", IAClass.ImageToText(straight, OcrTests.Tessdata, "eng", false));
            }
        }
    }
}
