/*
 * Checks the rules that page jobs depend on: the current-page marker in a page list, document
 * numbering from barcodes, moving checked pages and thumbnails, skipping PDF images that are not
 * JPEG, and the xDataTable XML round trip. Page makes a bare 10x10 page with an optional barcode.
 * SetPages appends pages to a harness's live list so the window's private jobs, called by name,
 * act on them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace RenleBex.Tests
{
    /// <summary>
    /// The rules the page jobs rest on: current page, numbering, moving pages, the scanner's XML.
    /// </summary>
    public class RuleTests
    {
        static ImageInfo Page(string barcode = "")
        {
            ImageInfo page = new ImageInfo();
            // The empty default counts as no barcode, so such a page does not start a new
            // document.
            page.barcodeValue = barcode;
            page.image = new Bitmap(10, 10);
            return page;
        }

        /// <summary>
        /// Returns a separate list in the original order so tests can compare it after the window
        /// reorders its own.
        /// </summary>
        static List<ImageInfo> SetPages(Harness h, params ImageInfo[] pages)
        {
            h.Pages.AddRange(pages);
            return pages.ToList();
        }

        [Fact]
        public void ImageInfoProcess_CurrentPageIsOneBasedAndOutOfRangeIsIgnored()
        {
            List<ImageInfo> list = new List<ImageInfo> { Page(), Page(), Page() };
            // A fresh list has no current page: page 0, index -1. Pages are one-based and indexes
            // zero-based, so page 2 is index 1.
            Assert.Equal(0, ImageInfoProcess.getCurrentPage(list));
            Assert.Equal(-1, ImageInfoProcess.getCurrentIndex(list));
            ImageInfoProcess.setCurrentPage(list, 2);
            Assert.Equal(2, ImageInfoProcess.getCurrentPage(list));
            Assert.Equal(1, ImageInfoProcess.getCurrentIndex(list));
            Assert.Same(list[1], ImageInfoProcess.getCurrentImageInfo(list));
            // Page 4 of three is ignored and the current page stays 2, while page 0 leaves no page
            // current.
            ImageInfoProcess.setCurrentPage(list, 4);
            Assert.Equal(1, ImageInfoProcess.getCurrentIndex(list));
            ImageInfoProcess.setCurrentIndex(list, 2);
            Assert.Equal(3, ImageInfoProcess.getCurrentPage(list));
            ImageInfoProcess.setCurrentPage(list, 0);
            Assert.Null(ImageInfoProcess.getCurrentImageInfo(list));
            // A page not in the list gives -1.
            Assert.Equal(-1, ImageInfoProcess.getIndexFromImageInfo(list, Page()));
        }

        [Fact]
        public void Numbering_BarcodeStartsADocumentAndFirstPageAlwaysDoes()
        {
            using (Harness h = new Harness())
            {
                List<ImageInfo> pages = SetPages(h, Page(), Page(), Page("X"), Page());
                // The barcode on the third page starts document 2. The first page starts document
                // 1 without one and is given "*" as its barcode, and EvrakSayisi ends as 2.
                h.Call("reThumbsnailsText");
                Assert.Equal(new[] { "Evrak 1-1", "Evrak 1-2", "Evrak 2-1", "Evrak 2-2" }, pages.Select(p => p.InfoText));
                Assert.Equal("*", pages[0].barcodeValue);
                Assert.Equal(2, h.Get<int>("EvrakSayisi"));
            }
        }

        [Fact]
        public void CheckedPagesMove_AsABlockAndNotPastTheEnds()
        {
            using (Harness h = new Harness())
            {
                List<ImageInfo> abc = SetPages(h, Page(), Page(), Page());
                abc[1].isChecked = abc[2].isChecked = true;
                // Moving left (true) shifts the checked block b,c one place, so a ends up after
                // it.
                Assert.True((bool)h.Call("tasimaIslemi", true));
                Assert.Equal(new[] { abc[1], abc[2], abc[0] }, h.Pages);

                // The first page is now checked, so a further left move is refused with one
                // message and the order is kept. Moving right afterwards restores a,b,c.
                h.Answering(() => Assert.False((bool)h.Call("tasimaIslemi", true)));
                Assert.Equal(new[] { "Sola taşımada ilk sayfa seçili olamaz! Seçimi kaldırınız." }, h.Messages);
                Assert.Equal(new[] { abc[1], abc[2], abc[0] }, h.Pages);

                Assert.True((bool)h.Call("tasimaIslemi", false));
                Assert.Equal(abc, h.Pages);
            }
        }

        [Fact]
        public void ThumbnailMove_ShiftsThePagesBetweenAndIgnoresOutside()
        {
            using (Harness h = new Harness())
            {
                List<ImageInfo> abcd = SetPages(h, Page(), Page(), Page(), Page());
                // Moving item 1 to 3 shifts the pages between them one place left, so a,b,c,d
                // becomes a,c,d,b. Moving 3 to 0 then gives b,a,c,d, and the counter shows 1/4. A
                // target of -1 leaves the order unchanged.
                h.Call("thumbnailEx_ItemMoved", 1, 3);
                Assert.Equal(new[] { abcd[0], abcd[2], abcd[3], abcd[1] }, h.Pages);
                h.Call("thumbnailEx_ItemMoved", 3, 0);
                Assert.Equal(new[] { abcd[1], abcd[0], abcd[2], abcd[3] }, h.Pages);
                Assert.Equal("1/4", h.Get<System.Windows.Forms.ToolStripItem>("SayfaGosterMenu").Text);
                h.Call("thumbnailEx_ItemMoved", 0, -1);
                Assert.Equal(new[] { abcd[1], abcd[0], abcd[2], abcd[3] }, h.Pages);
            }
        }

        [Fact]
        public void AddPages_PdfWithoutJpegImagesGivesNoPageAndALogLine()
        {
            using (Harness h = new Harness())
            {
                string pdf = Path.Combine(h.Folder, "png.pdf");
                // The PDF made without OCR from a fresh bitmap holds an image that is not JPEG.
                // Loading it adds no page and writes a line to the first file in the Log folder,
                // read back with the code page given.
                using (Bitmap bmp = new Bitmap(120, 160))
                    File.WriteAllBytes(pdf, Zalrodex.IAClass.ImageToPDFNoOCR(bmp));
                h.AddPages(pdf);
                Assert.Empty(h.Pages);
                Assert.Contains("JPEG olmayan resim atlandı", File.ReadAllText(Directory.GetFiles(Path.Combine(h.Folder, "Log"))[0], System.Text.Encoding.GetEncoding(28599)));
            }
        }

        [Fact]
        public void XDataTable_WritesAndReadsScannerXml()
        {
            string xml;
            using (xDataTable t = new xDataTable())
            {
                // The two img1 calls leave a single row between them, which reads back as a.jpg,
                // so the table counts two rows.
                t.addChield("count", "2");
                t.addChieldAfterChk("img1", "");
                t.addChieldAfterChk("img1", "a.jpg");
                Assert.Equal(2, t.RowCount);
                xml = t.getXmlText();
            }
            // Parsing starts at the <tbl element, skipping whatever precedes it. Values are read
            // by name, a missing name gives an empty string, and the parsed table reports no rows.
            using (xDataTable t = new xDataTable(xml.Substring(xml.IndexOf("<tbl")), "tbl"))
            {
                Assert.Equal("2", t.getXmlVal("count"));
                Assert.Equal("a.jpg", t.getXmlVal("img1"));
                Assert.Equal("", t.getXmlVal("img2"));
                Assert.Equal(0, t.RowCount);
            }
        }
    }
}
