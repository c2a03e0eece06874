/*
 * Checks text recognition and deskew on 900x500 pages drawn with known lines of text, both through
 * the main window and by direct library calls. TextPage and Line build the pages, Tessdata points
 * at the language data found beside the test assembly, and StartWithPage opens a harness with one
 * such page loaded at 100 percent zoom. GdiTests uses these helpers too. The window tests drive
 * menus and viewer selections and read each result from the description text box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RenleBex.Properties;
using Zalrodex;
using Xunit;

namespace RenleBex.Tests
{
    /// <summary>
    /// OCR and deskew through the engine stand-in, on pages drawn with known text.
    /// </summary>
    public class OcrTests
    {
        /// <summary>
        /// Ends in a separator, matching the form the harness gives Ayarlar.TessdataFolder.
        /// </summary>
        internal static readonly string Tessdata = Path.Combine(Path.GetDirectoryName(typeof(OcrTests).Assembly.Location), "tessdata") + Path.DirectorySeparatorChar;

        /// <summary>
        /// A white page with one line of text at each y, turned by angle degrees.
        /// </summary>
        internal static Bitmap TextPage(float angle, params KeyValuePair<int, string>[] lines)
        {
            // The bitmap is set to 300 dpi, and the rotation turns about the page centre, 450,250,
            // so a tilted page keeps its text near the middle. Each line is drawn at x = 40 and at
            // the y given in its Line pair.
            Bitmap bmp = new Bitmap(900, 500);
            bmp.SetResolution(300, 300);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font("DejaVu Sans", 20))
            {
                g.Clear(Color.White);
                g.TranslateTransform(450, 250);
                g.RotateTransform(angle);
                g.TranslateTransform(-450, -250);
                foreach (KeyValuePair<int, string> line in lines)
                    g.DrawString(line.Value, font, Brushes.Black, 40, line.Key);
            }
            return bmp;
        }

        internal static KeyValuePair<int, string> Line(int y, string text)
        {
            return new KeyValuePair<int, string>(y, text);
        }

        /// <summary>
        /// Saves the page as sayfa.png in the harness folder and disposes the bitmap, so the caller
        /// hands over ownership. It then loads the file as the window's only page. The tessdata
        /// folder is set after the harness reset so OCR finds its data.
        /// </summary>
        internal static Harness StartWithPage(Bitmap page)
        {
            Harness h = new Harness();
            Ayarlar.TessdataFolder = Tessdata;
            string file = Path.Combine(h.Folder, "sayfa.png");
            page.Save(file, ImageFormat.Png);
            page.Dispose();
            h.AddPages(file);
            h.Click("Zoom100Button");
            return h;
        }

        [Fact]
        public void Ocr_SelectedAreaNumbersAndAppendIntoTheTextPanel()
        {
            // The lines at y 60 and 300 are far apart, so a selection can take one without the
            // other.
            using (Harness h = StartWithPage(TextPage(0, Line(60, "Merhaba Dunya"), Line(300, "2026"))))
            {
                Settings.Default.Lang = "eng";
                TextBox text = h.Get<TextBox>("textBoxDosyaAciklama");
                // Without a selection the job shows one message and leaves the text box at its
                // single space.
                h.Answering(() => h.Click("GetirMenu"));
                Assert.Equal(new[] { "Lütfen alan seçiniz." }, h.Messages);
                Assert.Equal(" ", text.Text);

                h.Click("FitZoomButton");
                // After fitting to the window, Select maps these image points through the new
                // zoom, so the rectangle from 20,40 to 700,140 covers only the first line.
                h.Select(new Point(20, 40), new Point(700, 140));
                h.Click("GetirMenu");
                Assert.Equal(" Merhaba Dunya", text.Text);

                // With the append item clicked, the numbers menu adds 2026 after the existing text
                // instead of replacing it.
                h.Click("uzerineEkleToolStripMenuItem");
                h.Select(new Point(20, 280), new Point(700, 380));
                h.Click("mnsecimiTextCevirNum");
                Assert.Equal(" Merhaba Dunya 2026", text.Text);

                // With the text panel collapsed, a double click on the viewer (click count 2)
                // recognises the selection. The text ends as the first line alone, the panel is
                // shown again, and the memory folder still holds a single file.
                h.Get<SplitContainer>("splitContainer2").Panel2Collapsed = true;
                h.Click("uzerineEkleToolStripMenuItem");
                h.Select(new Point(20, 40), new Point(700, 140));
                Harness.Invoke(h.Viewer, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 300, 300, 0));
                Assert.Equal(" Merhaba Dunya", text.Text);
                Assert.False(h.Get<SplitContainer>("splitContainer2").Panel2Collapsed);
                Assert.Single(Directory.GetFiles(Ayarlar.MemoryImageFolder));
            }
        }

        [Fact]
        public void Ocr_WholePageWithCasingSettingAndLanguage()
        {
            using (Harness h = StartWithPage(TextPage(0, Line(60, "Işık Güçlü Çiçek"), Line(200, "Second line"))))
            {
                TextBox text = h.Get<TextBox>("textBoxDosyaAciklama");
                // Turkish data is needed to read the dotted and dotless letters. The OCRWords
                // setting 'u' then puts the result in upper case, while 'x' leaves the casing as
                // read.
                Settings.Default.Lang = "tur";
                h.Click("sayfayiTexteCevir");
                Assert.StartsWith("Işık Güçlü Çiçek", text.Text);
                Assert.Contains("Second line", text.Text);

                Settings.Default.OCRWords = 'u';
                h.Click("sayfayiTexteCevir");
                Assert.Contains("SECOND LINE", text.Text);

                Settings.Default.OCRWords = 'x';
                Settings.Default.Lang = "eng";
                h.Click("sayfayiTexteCevir");
                // With English data the Turkish words are not read exactly, but the plain English
                // line still is.
                Assert.DoesNotContain("Işık", text.Text);
                Assert.Contains("Second line", text.Text);
            }
        }

        [Fact]
        public void Deskew_F2StraightensTheCurrentPage()
        {
            string[] lines = { "The quick brown fox jumps over", "the lazy dog and keeps running", "far away into the green hills", "until the evening comes again" };
            using (Harness h = StartWithPage(TextPage(4, lines.Select((l, i) => Line(120 + i * 70, l)).ToArray())))
            {
                // Counts rows holding a dark pixel (red below 100) in every fourth column. A
                // straight page packs its lines into fewer such rows than a tilted one.
                Func<int> inkRows = () =>
                {
                    using (Bitmap b = h.PageFile(0))
                        return Enumerable.Range(0, b.Height).Count(y => Enumerable.Range(0, b.Width / 4).Any(x => b.GetPixel(x * 4, y).R < 100));
                };
                int before = inkRows();
                h.Key(Keys.F2);
                Assert.True(h.Pages[0].hasAutoDekew);
                // F2 must set the page's deskew flag and cut the inked rows by more than a fifth;
                // the failure message shows both counts.
                Assert.True(inkRows() < before * 0.8, before + " -> " + inkRows());
            }
        }

        [Fact]
        public void Library_TextWordsDeskewAndPdfFromBitmaps()
        {
            using (Bitmap page = TextPage(0, Line(60, "Hello World")))
            {
                Assert.Equal("Hello World", IAClass.ImageToText(page, Tessdata, "eng", false).Trim());

                string text;
                IList<EANYCHARCODE> chars = IAClass.ImageToTextEText(page, Tessdata, "eng", false, out text);
                Assert.Equal("Hello World", text.Trim());
                // position restarts at 0 in each word, and firstChar is 1 on a word's first
                // letter, so Hello gives positions 0 to 4 and W starts again at 0. The space is
                // not an entry, and the loop below rebuilds the words from these flags.
                Assert.Equal(new short[] { 0, 1, 2, 3, 4, 0 }, chars.Take(6).Select(c => c.position));
                Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 1 }, chars.Take(6).Select(c => c.firstChar));
                List<string> words = new List<string>();
                foreach (EANYCHARCODE c in chars)
                {
                    if (c.firstChar == 1)
                        words.Add("");
                    // A word begins only where firstChar is 1, so the first entry must start a
                    // word, as the assertion above checks.
                    words[words.Count - 1] += (char)c.code;
                }
                Assert.Equal(new[] { "Hello", "World" }, words);
                Assert.All(chars, c => Assert.True(c.left < c.right && c.top < c.bottom && c.confidence > 50));
                // ImageToEText yields as many entries as the call that also returns the text.
                Assert.Equal(chars.Count, IAClass.ImageToEText(page, Tessdata, "eng", false).Count);

                byte[] pdf = IAClass.ImageToPDF(page, Tessdata, "eng", false);
                Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
                Assert.Equal(1, PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(pdf), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount);
            }

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap tilted = TextPage(5, Line(150, "The quick brown fox jumps over the lazy dog"), Line(250, "and keeps running far away into the hills")))
            {
                tilted.Save(file, ImageFormat.Png);
                // DeskewImgFile gets the same file with a doubled separator before its name and
                // must return 1; ImgFile2Text then reads that same file.
                string path = Path.GetDirectoryName(file) + "\\\\" + Path.GetFileName(file);
                Assert.Equal(1, IAClass.DeskewImgFile(path));
                Assert.Contains("quick brown fox", IAClass.ImgFile2Text(file, Tessdata, "eng", false));
                string deskewed = Path.ChangeExtension(file, ".bmp");
                // DeskewImagev2 writes its result to the given path, and the file must come out as
                // BMP data. It is deleted only after the image reading it is disposed.
                IAClass.DeskewImagev2(tilted, deskewed);
                using (Image img = Image.FromFile(deskewed))
                    Assert.Equal(ImageFormat.Bmp, img.RawFormat);
                File.Delete(deskewed);
            }
            File.Delete(file);

            int sum;
            Assert.Equal(5, IAClass.convertTest1x(2, 3, out sum));
            Assert.Equal(5, sum);
            Assert.Equal(9, IAClass.convertTest2x(4, 5));
            Assert.Equal(-1, IAClass.convertTest3x(1, 2));
        }
    }
}
