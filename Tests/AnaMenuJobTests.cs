/*
 * Tests the main window job by job. Each test opens a Harness in a using block and acts through it
 * by clicking named menu items and buttons, pressing keys, or invoking private handlers and fields
 * by reflection. Action that opens a dialog runs inside Answering, which is handed the answer,
 * file, filter index or form callback it needs. The tests then read the message texts back from
 * Messages. Results are checked on the pages' files in the memory folder, on Settings.Default, on
 * the scan-template table and file, and on menu and viewer state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;
using RenleBex.Properties;
using Xunit;

namespace RenleBex.Tests
{
    /// <summary>
    /// One test a job of the main window, run through its menus, buttons and keys.
    /// </summary>
    public class AnaMenuJobTests
    {
        /// <summary>
        /// Resolves a fixture in the data folder beside the test assembly, such as the TIFF that
        /// the page tests add.
        /// </summary>
        internal static string Data(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(AnaMenuJobTests).Assembly.Location), "data", name);
        }

        [Fact]
        public void Start_CreatesDefaultTemplateAndAppliesSettings()
        {
            using (Harness h = new Harness())
            {
                // With nothing seeded, the start writes TaramaSablonlari.xml into the harness
                // folder and lists just that one default template, checked. It also puts the
                // viewer in area selection with bicubic high quality and OCR language tur.
                Assert.True(File.Exists(Path.Combine(h.Folder, "TaramaSablonlari.xml")));
                ToolStripDropDownButton sablonlar = h.Get<ToolStripDropDownButton>("TaramaSablonMenu");
                ToolStripMenuItem sablon = Assert.IsType<ToolStripMenuItem>(Assert.Single(sablonlar.DropDownItems.Cast<ToolStripItem>()));
                Assert.Equal("Baskılı Metin", sablon.Text);
                Assert.True(sablon.Checked);
                Assert.Equal("(Siyah-Beyaz,300 dpi,OCR)", h.Get<ToolStripItem>("TaramaSablonuBilgiMenu").Text);
                Assert.True(h.Get<ToolStripMenuItem>("AlanSecMenu").Checked);
                Assert.Equal(ImageViewer.ViewerMouseMode.MouseModeAreaSelection, h.Viewer.MouseMode);
                Assert.True(h.Get<ToolStripMenuItem>("BiCubicKaliteHQMenu1").Checked);
                Assert.Equal("OCR: tur", h.Get<ToolStripItem>("btnOcrLang").Text);
            }
        }

        [Fact]
        public void Start_ListsSavedTemplatesAndChecksTheSavedOne()
        {
            // The delegate runs before the window starts, so the files and settings it writes are
            // what the start reads.
            using (Harness h = new Harness(() =>
            {
                Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(1, "Baskılı Metin", 300, 0, "Siyah-Beyaz", false, true, 0, "Default");
                Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(2, "Renkli", 150, 2, "Renkli", true, false, 0, "Default");
                string xml = Path.Combine(Ayarlar.AppFolder, "TaramaSablonlari.xml");
                Ayarlar.TaramaSablonlariTable.WriteXml(xml);
                // An element with no fields is appended after the write, so the file holds a
                // third, empty template; the list below shows it as an item with empty text after
                // the two real ones.
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("</DocumentElement>", "<TaramaSablonu /></DocumentElement>"));
                // Clearing the table in memory makes the start load templates from the file alone.
                Ayarlar.TaramaSablonlariTable.Clear();
                // Template 2, pan mode as MouseIndex 0 and TWAIN are each non-default, so every
                // check below proves a saved value was applied.
                Settings.Default.TaramaSablonID = 2;
                Settings.Default.MouseIndex = 0;
                Settings.Default.IsTwain = true;
            }))
            {
                ToolStripDropDownButton sablonlar = h.Get<ToolStripDropDownButton>("TaramaSablonMenu");
                Assert.Equal(new[] { "Baskılı Metin", "Renkli", "" }, sablonlar.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal("Renkli", sablonlar.Text);
                // The info text follows a template's two flags: Renkli has the first flag true and
                // the second false, so it ends in Orjinal, while the default row, with the
                // opposite flags, ends in OCR.
                Assert.Equal("(Renkli,150 dpi,Orjinal)", h.Get<ToolStripItem>("TaramaSablonuBilgiMenu").Text);
                Assert.True(h.Get<ToolStripMenuItem>("PanMenu2").Checked);
                Assert.True(h.Get<ToolStripMenuItem>("TwainMenu1").Checked);
                Assert.False(h.Get<ToolStripMenuItem>("WiaMenu").Checked);
            }
        }

        [Fact]
        public void AddPages_DroppedFilesBecomeNumberedJpegPages()
        {
            using (Harness h = new Harness())
            {
                // A text file among the images adds no page: three images plus the TIFF's two
                // frames give five pages, and the refused file's name goes to the log.
                string txt = Path.Combine(h.Folder, "not.txt");
                File.WriteAllText(txt, "no image");
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg), h.MakeImage("b.png", ImageFormat.Png, 200, 100),
                    h.MakeImage("c.bmp", ImageFormat.Bmp, 40, 40), Data("iki_sayfa.tif"), txt);

                Assert.Equal(5, h.Pages.Count);
                // Every file joins document 1, numbered in the order given.
                Assert.Equal(new[] { "Evrak 1-1", "Evrak 1-2", "Evrak 1-3", "Evrak 1-4", "Evrak 1-5" }, h.Pages.Select(p => p.InfoText));
                // The last added page becomes current: zero-based index 4, shown one-based as 5/5.
                Assert.Equal(4, h.Current);
                Assert.Equal("5/5", h.Get<ToolStripItem>("SayfaGosterMenu").Text);
                // Sizes come through unchanged: b.png was made 200x100, c.bmp 40x40, and index 4
                // is the TIFF's second frame at 120x160.
                using (Bitmap b = h.PageFile(1))
                    Assert.Equal(new Size(200, 100), b.Size);
                using (Bitmap b = h.PageFile(2))
                    Assert.Equal(new Size(40, 40), b.Size);
                using (Bitmap b = h.PageFile(4))
                    Assert.Equal(new Size(120, 160), b.Size);
                // Whatever the source format, each page is stored as JPEG under its FizikselAd in
                // the memory folder.
                foreach (ImageInfo page in h.Pages)
                    using (Image img = Image.FromFile(Ayarlar.MemoryImageFolder + page.FizikselAd))
                        Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                // The first file in the Log folder must name the refused text file.
                Assert.Contains("not.txt", File.ReadAllText(Directory.GetFiles(Path.Combine(h.Folder, "Log"))[0]));
            }
        }

        [Fact]
        public void AddPages_OpenDialogRefusesAFileFromTheMemoryFolder()
        {
            using (Harness h = new Harness())
            {
                // The button and the menu item open the same file dialog. The second answer picks
                // the stored copy of page 1, which is refused with a message and adds no page.
                h.Answering(() => h.Click("btnDosyaSec"), file: h.MakeImage("a.jpg", ImageFormat.Jpeg));
                Assert.Single(h.Pages);

                h.Answering(() => h.Click("dosyaSecToolStripMenuItem"), file: Ayarlar.MemoryImageFolder + h.Pages[0].FizikselAd);
                Assert.Single(h.Pages);
                Assert.Contains("Memory klasöründen dosya seçilemez!", h.Messages);
            }
        }

        [Fact]
        public void Save_PdfHoldsTheCheckedPagesAndReadsBackAsPages()
        {
            using (Harness h = new Harness())
            {
                // The unchecked middle page is left out of the PDF. The dialog gets filter index
                // 1, and the OCR question is answered No.
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg), h.MakeImage("b.png", ImageFormat.Png, 200, 100), h.MakeImage("c.bmp", ImageFormat.Bmp));
                h.Pages[1].isChecked = false;
                string pdf = Path.Combine(h.Folder, "out.pdf");
                h.Answering(() => h.Click("DosyaKaydetButton"), DialogResult.No, pdf, 1);

                Assert.Contains("PDf dosyası için OCR işlemi yapılsın mı?\r\n\r\nNot: Süre uzayabilir!", h.Messages);
                using (var doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    // Two checked pages remain, and the second is c.bmp, made at the default 300
                    // pixels wide, which comes out 300 points wide, one point per pixel.
                    Assert.Equal(2, doc.PageCount);
                    Assert.Equal(300, doc.Pages[1].Width.Point);
                }

                // Reading the PDF back adds one page per PDF page, 3 + 2 = 5, and the last one is
                // 300x400 again.
                h.AddPages(pdf);
                Assert.Equal(5, h.Pages.Count);
                using (Bitmap b = h.PageFile(4))
                    Assert.Equal(new Size(300, 400), b.Size);
            }
        }

        [Fact]
        public void Save_ImageFormatsWriteTheCurrentPage()
        {
            using (Harness h = new Harness())
            {
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg), h.MakeImage("b.png", ImageFormat.Png, 200, 100));
                // Filter indices 3, 4 and 5 pick JPEG, PNG and BMP, matched to the formats in loop
                // order; the PDF test used index 1.
                int filter = 3;
                foreach (ImageFormat format in new[] { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Bmp })
                {
                    string file = Path.Combine(h.Folder, "sayfa." + format.ToString().ToLower());
                    // Only the current page is written, which after AddPages is the last one
                    // added, so every file must be 200x100.
                    h.Answering(() => h.Click("DosyaKaydetMenu"), file: file, filterIndex: filter++);
                    using (Image img = Image.FromFile(file))
                    {
                        Assert.Equal(format, img.RawFormat);
                        Assert.Equal(new Size(200, 100), img.Size);
                    }
                }
            }
        }

        [Fact]
        public void Print_CurrentPageReachesThePdfPrinter()
        {
            // The PDF printer that stubs/printer/setup.sh adds writes each job to ~/PDF.
            string output = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // The start time is set a second back, so a PDF stamped in the same second as the
            // print still counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (Harness h = new Harness())
            {
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg), h.MakeImage("b.png", ImageFormat.Png));
                // Field reaches private members by name; here the print dialog's owner holds the
                // accept_button that starts the job.
                h.Answering(() => h.Key(Keys.Control | Keys.P), onForm: f => ((Button)Harness.Field(Harness.Field(f, "owner"), "accept_button")).PerformClick());
            }
            int pages = 0;
            // Polls every half second, at most 60 times or 30 seconds in all, until a new PDF
            // opens and reports pages.
            for (int i = 0; i < 60 && pages == 0; i++)
            {
                System.Threading.Thread.Sleep(500);
                FileInfo pdf = Directory.Exists(output) ? new DirectoryInfo(output).GetFiles("*.pdf").FirstOrDefault(x => x.LastWriteTime >= start) : null;
                try
                {
                    if (pdf != null)
                        using (var doc = PdfReader.Open(pdf.FullName, PdfDocumentOpenMode.Import))
                            pages = doc.PageCount;
                }
                catch (Exception)
                {
                    // cups-pdf is still writing it.
                }
            }
            // Two pages were loaded, but only the current one is printed.
            Assert.Equal(1, pages);
        }

        [Fact]
        public void Navigate_ButtonsKeysAndThumbnailClick()
        {
            using (Harness h = new Harness())
            {
                // Three pages with a 200x100 one in the middle, so the viewer's image size tells
                // which page is shown.
                string a = h.MakeImage("a.jpg", ImageFormat.Jpeg);
                h.AddPages(a, h.MakeImage("b.png", ImageFormat.Png, 200, 100), a);
                h.Click("ilkSayfaMenu");
                Assert.Equal(0, h.Current);
                Assert.Equal("1/3", h.Get<ToolStripItem>("SayfaGosterMenu").Text);
                h.Click("NextSayfaMenu");
                Assert.Equal(1, h.Current);
                Assert.Equal(new Size(200, 100), h.Viewer.Image.Size);
                // Page Down on the last page keeps index 2, and the back button on the first keeps
                // 0; Ctrl with Page Up or Page Down jumps to either end.
                h.Key(Keys.Next);
                Assert.Equal(2, h.Current);
                h.Key(Keys.Next);
                Assert.Equal(2, h.Current);
                h.Key(Keys.Prior);
                Assert.Equal(1, h.Current);
                h.Key(Keys.Control | Keys.Prior);
                Assert.Equal(0, h.Current);
                h.Click("GeriSayfaMenu");
                Assert.Equal(0, h.Current);
                h.Key(Keys.Control | Keys.Next);
                Assert.Equal(2, h.Current);

                h.Strip.Refresh();
                // Thumbnail rectangles are kept in scrolled content coordinates. The scroll value
                // is subtracted to get a client point 5 pixels inside the second image.
                Rectangle second = ((Rects)((System.Collections.IDictionary)Harness.Field(h.Strip, "RectangleList"))[1]).ImageRect;
                Harness.Invoke(h.Strip, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, second.X + 5, second.Y + 5 - h.Strip.VerticalScroll.Value, 0));
                // Clicking a thumbnail makes it current and updates the one-based counter.
                Assert.Equal(1, h.Current);
                Assert.Equal("2/3", h.Get<ToolStripItem>("SayfaGosterMenu").Text);
            }
        }

        [Fact]
        public void Zoom_TypedPercentButtonsAndKeys()
        {
            using (Harness h = new Harness())
            {
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg));
                ToolStripComboBox zoom = h.Get<ToolStripComboBox>("ZoomComboBox");
                // Typed text is applied on Enter, so 50% gives zoom 0.5.
                zoom.Text = "50%";
                h.Call("ZoomGirisKeyDown", zoom, new KeyEventArgs(Keys.Enter));
                Assert.Equal(0.5, h.Viewer.Zoom);
                Assert.Equal("50%", zoom.Text);
                // Text that does not parse as a percentage leaves zoom at 0.5 and empties the box.
                zoom.Text = "1x5";
                h.Call("ZoomGirisKeyDown", zoom, new KeyEventArgs(Keys.Enter));
                Assert.Equal(0.5, h.Viewer.Zoom);
                Assert.Equal("", zoom.Text);

                h.Click("Zoom100Button");
                Assert.Equal(1.0, h.Viewer.Zoom);
                Assert.Equal("100%", zoom.Text);
                // Ctrl+Plus steps zoom from 1.0 to about 1.08, checked to two places.
                h.Key(Keys.Control | Keys.Add);
                Assert.Equal(1.08, h.Viewer.Zoom, 2);
                h.Click("ZoomOutButton");
                Assert.True(h.Viewer.Zoom < 1.08);
                h.Click("zoomBoyunaGoreFitButton");
                // The made page is 300x400. Fit to height is (viewer height - 10) / 400, and fit
                // to width is (width - 20) / 300. The full fit takes the smaller of the two ratios
                // with a margin of 10, so the whole page shows.
                Assert.Equal((h.Viewer.Height - 10) / 400.0, h.Viewer.Zoom, 3);
                h.Click("zoomGenisligeGoreFitMenu");
                Assert.Equal((h.Viewer.Width - 20) / 300.0, h.Viewer.Zoom, 3);
                h.Click("FitZoomButton");
                Assert.Equal(Math.Min((h.Viewer.Width - 10) / 300.0, (h.Viewer.Height - 10) / 400.0), h.Viewer.Zoom, 3);
                double fit = h.Viewer.Zoom;
                // A positive wheel delta of 120 zooms in from the fit value.
                Harness.Invoke(h.Viewer, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                Assert.True(h.Viewer.Zoom > fit);
            }
        }

        [Fact]
        public void ViewerModes_CopiesStayInStepWithSettingsAndViewer()
        {
            using (Harness h = new Harness())
            {
                // Each viewer setting has copies in several menus, with suffixes 1 and 2. Clicking
                // one copy checks all its copies, unchecks the other mode, sets the viewer and
                // stores the index: pan is 0, none is 3.
                h.Click("PanMenu1");
                Assert.True(h.Get<ToolStripMenuItem>("PanMenu").Checked && h.Get<ToolStripMenuItem>("PanMenu2").Checked);
                Assert.False(h.Get<ToolStripMenuItem>("AlanSecMenu").Checked);
                Assert.Equal(ImageViewer.ViewerMouseMode.MouseModePan, h.Viewer.MouseMode);
                Assert.Equal(0, Settings.Default.MouseIndex);
                h.Click("NothingMenu1");
                Assert.Equal(ImageViewer.ViewerMouseMode.MouseModeDefault, h.Viewer.MouseMode);
                Assert.Equal(3, Settings.Default.MouseIndex);

                // Bilinear quality is stored as QualityIndex 2, again checked on every copy.
                h.Click("BiLinearKaliteMenu2");
                Assert.True(h.Get<ToolStripMenuItem>("BiLinearKaliteMenu").Checked && h.Get<ToolStripMenuItem>("BiLinearKaliteMenu1").Checked);
                Assert.False(h.Get<ToolStripMenuItem>("BiCubicKaliteHQMenu").Checked);
                Assert.Equal(System.Drawing.Drawing2D.InterpolationMode.Bilinear, h.Viewer.InterpolationMode);
                Assert.Equal(2, Settings.Default.QualityIndex);

                // Automatic quality toggles: one copy turns the viewer, the setting and the other
                // copies on, and another copy turns them off.
                h.Click("OtomatikKaliteMenu");
                Assert.True(h.Viewer.isAutoQuality && Settings.Default.AutoQuality && h.Get<ToolStripMenuItem>("OtomatikKaliteMenu2").Checked);
                h.Click("OtomatikKaliteMenu1");
                Assert.False(h.Viewer.isAutoQuality || Settings.Default.AutoQuality);
            }
        }

        [Fact]
        public void Rotate_WritesTheTurnedPageBackToItsFile()
        {
            using (Harness h = new Harness())
            {
                // The default made image is 300x400, so a right turn gives 400x300. A clockwise
                // turn moves source pixel (10,9) to (390,10), so the shade there proves the
                // direction and not just the size.
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg));
                h.Click("RotateImageRightMenu");
                using (Bitmap b = h.PageFile(0))
                {
                    Assert.Equal(new Size(400, 300), b.Size);
                    Assert.True(b.GetPixel(390, 10).R < 60 && b.GetPixel(10, 10).R > 200);
                }
                // Left then 180 degrees nets a half turn from the start: back to 300x400, with
                // source pixel (9,9) now at (290,390).
                h.Click("RotateImageLeftMenu");
                h.Click("RotateImage180DereceMenu");
                using (Bitmap b = h.PageFile(0))
                {
                    Assert.Equal(new Size(300, 400), b.Size);
                    Assert.True(b.GetPixel(290, 390).R < 60 && b.GetPixel(10, 10).R > 200);
                }
            }
        }

        [Fact]
        public void SelectedArea_ClearAndCrop()
        {
            using (Harness h = new Harness())
            {
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg));
                // At 100% viewer points match image pixels, so the selection corners are image
                // coordinates.
                h.Click("Zoom100Button");
                h.Select(new Point(20, 20), new Point(100, 120));
                // Clearing the area asks nothing. Pixel (60,70), inside the area, turns light,
                // while (130,150), outside it, stays dark.
                h.Answering(() => h.Click("resimdeBolgeyiSilMenu"));
                Assert.Empty(h.Messages);
                using (Bitmap b = h.PageFile(0))
                {
                    Assert.True(b.GetPixel(60, 70).R > 200);
                    Assert.True(b.GetPixel(130, 150).R < 60);
                }

                // Cropping keeps 250-100 by 350-150, that is 150x200. Source (110,160) lands at
                // (10,10) and (200,250) at (100,100), and the viewer shows the cropped image too.
                h.Select(new Point(100, 150), new Point(250, 350));
                h.Click("seciliAlanDisiniSil");
                using (Bitmap b = h.PageFile(0))
                {
                    Assert.Equal(new Size(150, 200), b.Size);
                    Assert.True(b.GetPixel(10, 10).R < 60 && b.GetPixel(100, 100).R > 200);
                }
                Assert.Equal(new Size(150, 200), h.Viewer.Image.Size);
            }
        }

        [Fact]
        public void EditImage_SavedRotationReachesPageAndViewer()
        {
            using (Harness h = new Harness())
            {
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg));
                // The editor's handlers run directly: a right turn and then save write 400x300 to
                // the page file and to the viewer.
                h.Answering(() => h.Click("btnEditImage"), onForm: f =>
                {
                    Harness.Invoke(f, "btnSagaDondur_Click", null, EventArgs.Empty);
                    Harness.Invoke(f, "btnKaydet_Click", null, EventArgs.Empty);
                });
                using (Bitmap b = h.PageFile(0))
                    Assert.Equal(new Size(400, 300), b.Size);
                Assert.Equal(new Size(400, 300), h.Viewer.Image.Size);

                // The menu opens the same editor, but here btnCevir runs and the form closes
                // without its save handler. The check is that the page file still has the dark
                // pixel the saved turn put at (390,10).
                h.Answering(() => h.Click("EditImageMenu"), onForm: f =>
                {
                    Harness.Invoke(f, "btnCevir_Click", null, EventArgs.Empty);
                    f.Close();
                });
                using (Bitmap b = h.PageFile(0))
                    Assert.True(b.GetPixel(390, 10).R < 60);
            }
        }

        [Fact]
        public void OcrLanguage_ListsTessdataAndSetsTheChoice()
        {
            using (Harness h = new Harness())
            {
                // Empty traineddata files are enough. The dialog lists one entry per file with a
                // language name, and it preselects the current language, tur.
                Directory.CreateDirectory(Ayarlar.TessdataFolder);
                File.WriteAllText(Ayarlar.TessdataFolder + "eng.traineddata", "");
                File.WriteAllText(Ayarlar.TessdataFolder + "tur.traineddata", "");
                List<string> listed = null;
                h.Answering(() => h.Click("btnOcrLang"), onForm: f =>
                {
                    ListBox list = (ListBox)Harness.Field(f, "listBox1");
                    listed = list.Items.Cast<string>().OrderBy(x => x).ToList();
                    Assert.Equal("tur - Turkish", list.SelectedItem);
                    list.SelectedItem = "eng - English";
                    // Choosing eng and confirming stores it in Settings and in the OCR button's
                    // text.
                    Harness.Invoke(f, "btnTamam_Click", null, EventArgs.Empty);
                });
                Assert.Equal(new[] { "eng - English", "tur - Turkish" }, listed);
                Assert.Equal("eng", Settings.Default.Lang);
                Assert.Equal("OCR: eng", h.Get<ToolStripItem>("btnOcrLang").Text);
            }
        }

        [Fact]
        public void TextPanel_SelectCopySaveCloseAndToggle()
        {
            using (Harness h = new Harness())
            {
                TextBox text = h.Get<TextBox>("textBoxDosyaAciklama");
                text.Text = "Merhaba dünya";
                // A right-click; Mono's own text box menu would open first, in a loop no test can end.
                Assert.Null(Harness.Field(text, "context_menu"));
                Harness.Invoke(text, "WndProc", Message.Create(text.Handle, 0x7B /* WM_CONTEXTMENU */, text.Handle, IntPtr.Zero));
                Assert.True(h.Get<ContextMenuStrip>("contextMenuMetin").Visible);
                h.Click("mnTumunuSec");
                // Select all covers the whole text. Copying a selection of the first seven
                // characters gives Merhaba, and copy-all gives the whole text whatever is
                // selected.
                Assert.Equal(text.Text.Length, text.SelectionLength);
                text.Select(0, 7);
                h.Click("mnSecimiKopyala");
                Assert.Equal("Merhaba", Clipboard.GetText());
                h.Click("mnTumunuKopyala");
                Assert.Equal("Merhaba dünya", Clipboard.GetText());
                string file = Path.Combine(h.Folder, "metin.txt");
                // Saving writes the box's text unchanged to the chosen file.
                h.Answering(() => h.Click("kaydetToolStripMenuItem1"), file: file);
                Assert.Equal("Merhaba dünya", File.ReadAllText(file));

                SplitContainer split = h.Get<SplitContainer>("splitContainer2");
                // button1 collapses the text panel. After it, the first F10 leaves the panel
                // collapsed and the second opens it.
                h.Get<Button>("button1").PerformClick();
                Assert.True(split.Panel2Collapsed);
                h.Key(Keys.F10);
                Assert.True(split.Panel2Collapsed);
                h.Key(Keys.F10);
                Assert.False(split.Panel2Collapsed);
            }
        }

        [Fact]
        public void PageChecks_AllNoneInvertAndStripCheckbox()
        {
            using (Harness h = new Harness())
            {
                string a = h.MakeImage("a.jpg", ImageFormat.Jpeg);
                h.AddPages(a, a, a);
                // None, then Ctrl+A for all, then invert: from [true, false, true], invert gives
                // [false, true, false].
                h.Click("HicbiriniSecmeMenu");
                Assert.All(h.Pages, p => Assert.False(p.isChecked));
                h.Key(Keys.Control | Keys.A);
                Assert.All(h.Pages, p => Assert.True(p.isChecked));
                h.Pages[1].isChecked = false;
                h.Click("TersiniSecMenu");
                Assert.Equal(new[] { false, true, false }, h.Pages.Select(p => p.isChecked));

                h.Strip.Refresh();
                // Clicking 5 pixels inside the first thumbnail's checkbox rectangle, with the same
                // scroll offset as in navigation, checks that page again.
                Rectangle box = ((Rects)((System.Collections.IDictionary)Harness.Field(h.Strip, "RectangleList"))[0]).CheckboxRect;
                Harness.Invoke(h.Strip, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, box.X + 5, box.Y + 5 - h.Strip.VerticalScroll.Value, 0));
                Assert.True(h.Pages[0].isChecked);
            }
        }

        [Fact]
        public void Delete_CurrentCheckedAndAllPagesAfterAQuestion()
        {
            using (Harness h = new Harness())
            {
                string a = h.MakeImage("a.jpg", ImageFormat.Jpeg);
                h.AddPages(a, a, a, a);
                // The current page is the last added, so its stored file is the one the single
                // delete must remove.
                string last = Ayarlar.MemoryImageFolder + h.Pages[3].FizikselAd;
                // Answered No, the first question stops the delete. Otherwise a second
                // confirmation follows, and the page goes after both. Skip(1) drops the
                // No-answered question, leaving the two asked for the real delete.
                h.Answering(() => h.Key(Keys.Control | Keys.Delete), DialogResult.No);
                Assert.Equal(4, h.Pages.Count);

                h.Answering(() => h.Key(Keys.Control | Keys.Delete));
                Assert.Equal(3, h.Pages.Count);
                Assert.False(File.Exists(last));
                Assert.Equal(new[] { "Aktif sayfa silinecek. İşleme devam edilsin mi?", "Aktif sayfa silinecek. Emin misiniz?" }, h.Messages.Skip(1));

                // With page 1 unchecked, deleting checked pages removes the other two and leaves
                // Evrak 1-1.
                h.Pages[0].isChecked = false;
                h.Answering(() => h.Click("IsaretliSayfalariSilMenu1"));
                Assert.Single(h.Pages);
                Assert.Equal("Evrak 1-1", h.Pages[0].InfoText);

                // Ctrl+Q, after its question, empties the list, deletes every file in the memory
                // folder, even one no page refers to, and clears the viewer.
                File.WriteAllText(Ayarlar.MemoryImageFolder + "kalan.jpg", "");
                h.Answering(() => h.Key(Keys.Control | Keys.Q));
                Assert.Empty(h.Pages);
                Assert.Empty(Directory.GetFiles(Ayarlar.MemoryImageFolder));
                Assert.Null(h.Viewer.Image);
            }
        }

        [Fact]
        public void Reorder_CheckedStepsCurrentPageAndThumbnailDrag()
        {
            using (Harness h = new Harness())
            {
                string a = h.MakeImage("a.jpg", ImageFormat.Jpeg);
                h.AddPages(a, a, a, a);
                // The page objects are kept so that moves are checked by identity, not by name.
                List<ImageInfo> abcd = h.Pages.ToList();
                h.Click("HicbiriniSecmeMenu");
                abcd[2].isChecked = true;
                // Moving the checked page left takes it from index 2 to 1.
                h.Click("btnSeciliSolaTasi");
                Assert.Same(abcd[2], h.Pages[1]);
                // A right-button release on the move-right button opens an input form, where 5 is
                // typed and confirmed. From index 1 the page ends at 3, the last index, and the
                // message about the last page shows.
                h.Answering(() => Harness.Invoke(h.Form, "btnSeciliSagaTasi_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)),
                    onForm: f =>
                    {
                        ((TextBox)Harness.Field(f, "textBox1")).Text = "5";
                        Harness.Invoke(f, "btnTamam_Click", null, EventArgs.Empty);
                    });
                Assert.Same(abcd[2], h.Pages[3]);
                Assert.Contains("Sağa taşımada son sayfa seçili olamaz! Seçimi kaldırınız.", h.Messages);
                h.Click("işaretliSayfalarıSolaTaşıToolStripMenuItem");
                Assert.Same(abcd[2], h.Pages[2]);

                // These menus move the current page: one step right with the current index
                // following to 1, then all the way right to 3, then all the way left to 0.
                h.Click("ilkSayfaMenu");
                h.Click("SeciliSagaTasiMenu");
                Assert.Same(abcd[0], h.Pages[1]);
                Assert.Equal(1, h.Current);
                h.Click("SeciliSagaTasiTumHareketMenu");
                Assert.Same(abcd[0], h.Pages[3]);
                h.Click("SeciliSolaTasiTumHareketMenu");
                Assert.Same(abcd[0], h.Pages[0]);

                h.Strip.Refresh();
                Rectangle target = ((Rects)((System.Collections.IDictionary)Harness.Field(h.Strip, "RectangleList"))[2]).AllRect;
                Point screen = h.Strip.PointToScreen(new Point(target.X + 10, target.Y + 10 - h.Strip.VerticalScroll.Value));
                // The drag data is the dragged page's index, 0, as an int. The drop point on the
                // third thumbnail is converted to screen coordinates, as drag events carry them.
                DataObject data = new DataObject(typeof(int).ToString(), 0);
                Harness.Invoke(h.Strip, "OnDragDrop", new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Same(abcd[0], h.Pages[2]);
                // After the drop the pages are numbered as two documents of two pages each.
                Assert.Equal(new[] { "Evrak 1-1", "Evrak 1-2", "Evrak 2-1", "Evrak 2-2" }, h.Pages.Select(p => p.InfoText));
            }
        }

        [Fact]
        public void Strip_SizePanelsAndRenumbering()
        {
            using (Harness h = new Harness())
            {
                string a = h.MakeImage("a.jpg", ImageFormat.Jpeg);
                h.AddPages(a, a, a);
                // Enlarge sets items to 60 wide (ItemWidht) and 82 high, and shrink brings the
                // height back to 74.
                h.Click("BuyultMenu");
                Assert.Equal(82, h.Strip.ItemHeight);
                Assert.Equal(60, h.Strip.ItemWidht);
                h.Click("KucultMenu");
                Assert.Equal(74, h.Strip.ItemHeight);
                // A page added now gets its preview at 54x74: the 55x75 thumbnail fits in 54x73,
                // leaving the last row to the item's colour.
                h.AddPages(h.MakeImage("b.png", ImageFormat.Png, 550, 750));
                h.Strip.Refresh();
                // Row 73 is the last of 74, the row the thumbnail leaves, so it must show Silver.
                Assert.Equal(Color.Silver.ToArgb(), h.Pages[3].smallImage.GetPixel(40, 73).ToArgb());
                // The strip's scroll bar follows its size.
                h.Form.Height = 300;
                // DoEvents lets the resize be laid out before the scroll bar is checked.
                Application.DoEvents();
                Assert.True(h.Strip.VerticalScroll.Visible);
                h.Form.Height = 700;
                Application.DoEvents();
                Assert.False(h.Strip.VerticalScroll.Visible);

                SplitContainer split = h.Get<SplitContainer>("splitContainer1");
                // F9 collapses the thumbnail panel, Ctrl+F11 opens it, and toolStripButton5
                // collapses it again.
                h.Key(Keys.F9);
                Assert.True(split.Panel1Collapsed);
                h.Key(Keys.Control | Keys.F11);
                Assert.False(split.Panel1Collapsed);
                h.Click("toolStripButton5");
                Assert.True(split.Panel1Collapsed);

                // A barcode value on page 3 starts a new document when Ctrl+F5 renumbers. Pages
                // 1-2 become document 1 and pages 3-4 document 2, shown as 2 documents and 4
                // pages.
                h.Pages[2].barcodeValue = "X";
                h.Key(Keys.Control | Keys.F5);
                Assert.Equal(new[] { "Evrak 1-1", "Evrak 1-2", "Evrak 2-1", "Evrak 2-2" }, h.Pages.Select(p => p.InfoText));
                Assert.Equal("Toplam 2 Evrak 4 Sayfa", h.Get<ToolStripItem>("bilgiCubugu").Text);
                h.Click("ilkSayfaMenu");
                // Refreshing the list from the first page moves the current index to 3, the last
                // page.
                h.Click("listeyiYenileToolStripMenuItem");
                Assert.Equal(3, h.Current);
            }
        }

        [Fact]
        public void ScanOptions_TogglesReachSettingsAndMenus()
        {
            using (Harness h = new Harness())
            {
                // TWAIN and WIA exclude each other. TwainMenuWithGUI2 sets both TWAIN settings and
                // unchecks TwainMenu, and WiaMenu1 clears both.
                h.Click("TwainMenu");
                Assert.True(Settings.Default.IsTwain && h.Get<ToolStripMenuItem>("TwainMenu1").Checked);
                h.Click("TwainMenuWithGUI2");
                Assert.True(Settings.Default.TaramaShowTwainUI && h.Get<ToolStripMenuItem>("TwainMenuWithGUI").Checked);
                Assert.False(h.Get<ToolStripMenuItem>("TwainMenu").Checked);
                h.Click("WiaMenu1");
                Assert.False(Settings.Default.IsTwain || Settings.Default.TaramaShowTwainUI);
                Assert.True(h.Get<ToolStripMenuItem>("WiaMenu").Checked);

                // CiftTarafliMenu, BosSayfayiSilMenu, AutoDeskew and OtomatikKaydetMenu1 each
                // toggle one setting, so a second CiftTarafliMenu click clears TaramaOnluArkali.
                h.Click("CiftTarafliMenu");
                h.Click("BosSayfayiSilMenu");
                h.Click("AutoDeskew");
                h.Click("OtomatikKaydetMenu1");
                Assert.True(Settings.Default.TaramaOnluArkali && Settings.Default.TaramaBosSayfaSil && Settings.Default.TaramaAutoDeskew && Settings.Default.AutoSave);
                Assert.True(h.Get<ToolStripMenuItem>("OtomatikKaydetMenu").Checked);
                h.Click("CiftTarafliMenu");
                Assert.False(Settings.Default.TaramaOnluArkali);

                // A row added to the table shows only after ReloadTaramaSablonu, as the second
                // item after the default. Picking it stores ID 7, renames the button and unchecks
                // the first; with both flags false, the info has no ending.
                Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(7, "Gri", 200, 1, "Gri", false, false, 0, "Default");
                h.Call("ReloadTaramaSablonu");
                ToolStripDropDownButton sablonlar = h.Get<ToolStripDropDownButton>("TaramaSablonMenu");
                sablonlar.DropDownItems[1].PerformClick();
                Assert.Equal(7, Settings.Default.TaramaSablonID);
                Assert.Equal("Gri", sablonlar.Text);
                Assert.Equal("(Gri,200 dpi)", h.Get<ToolStripItem>("TaramaSablonuBilgiMenu").Text);
                Assert.False(((ToolStripMenuItem)sablonlar.DropDownItems[0]).Checked);
            }
        }

        [Fact]
        public void SettingsDialog_SavesAndAppliesEachTab()
        {
            using (Harness h = new Harness())
            {
                // The dialog's property grid edits Settings.Default itself. The save handler
                // applies MouseIndex 0 as pan and QualityIndex 1 as the DusukKaliteMenu2 copy.
                h.Answering(() => h.Click("GenelAyarlarMenu"), onForm: f =>
                {
                    Assert.Same(Settings.Default, ((PropertyGrid)Harness.Field(f, "propertyGrid1")).SelectedObject);
                    Settings.Default.MouseIndex = 0;
                    Settings.Default.QualityIndex = 1;
                    Harness.Invoke(f, "btnAyarKaydet_Click", null, EventArgs.Empty);
                });
                Assert.True(h.Get<ToolStripMenuItem>("PanMenu").Checked);
                Assert.True(h.Get<ToolStripMenuItem>("DusukKaliteMenu2").Checked);
                Assert.Equal(ImageViewer.ViewerMouseMode.MouseModePan, h.Viewer.MouseMode);

                h.Answering(() => h.Click("GenelAyarlarMenu"), onForm: f =>
                {
                    // The template save puts two items in the menu and writes the file; clearing
                    // and re-reading the table proves the file holds both rows.
                    Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(2, "Renkli", 150, 2, "Renkli", true, false, 0, "Default");
                    Harness.Invoke(f, "btnSablonKaydet_Click", null, EventArgs.Empty);
                });
                Assert.Equal(2, h.Get<ToolStripDropDownButton>("TaramaSablonMenu").DropDownItems.Count);
                Ayarlar.TaramaSablonlariTable.Clear();
                Ayarlar.readSettingXML();
                Assert.Equal(2, Ayarlar.TaramaSablonlariTable.Count);
            }
        }

        [Fact]
        public void SettingsDialog_SavedDefaultsComeBackAfterARestart()
        {
            using (Harness h = new Harness())
            {
                // Mono's settings file, as its provider names it: a start with no saved settings.
                Type provider = typeof(System.Configuration.LocalFileSettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider");
                // userLocalPath is a private static field of that provider. The user.config under
                // it is deleted and Settings reloaded, so only defaults remain.
                File.Delete(Path.Combine((string)provider.GetField("userLocalPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null), "user.config"));
                Settings.Default.Reload();
                // Saving from the dialog with no changes must still write the values, so a second
                // reload reads Lang as tur.
                h.Answering(() => h.Click("GenelAyarlarMenu"), onForm: f => ((Button)Harness.Field(f, "btnAyarKaydet")).PerformClick());
                Settings.Default.Reload();
                Assert.Equal("tur", Settings.Default.Lang);
            }
        }

        [Fact]
        public void SettingsDialog_TemplateTypedIntoTheGridIsSavedAndListed()
        {
            using (Harness h = new Harness())
            {
                h.Answering(() => h.Click("GenelAyarlarMenu"), onForm: f =>
                {
                    ((TabControl)Harness.Field(f, "tabControl1")).SelectedIndex = 1;
                    // Starting in the new row, five cells are typed with a Tab after each; the
                    // columns not typed keep their defaults.
                    DataGridView grid = (DataGridView)Harness.Field(f, "dataGridView1");
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                    foreach (string value in new[] { "2", "Gri 150", "150", "1", "Gri" })
                    {
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = value;
                        Harness.Invoke(grid, "ProcessTabKey", Keys.Tab);
                    }
                    ((Button)Harness.Field(f, "btnSablonKaydet")).PerformClick();
                });
                Ayarlar.TaramaSablonlariTable.Clear();
                Ayarlar.readSettingXML();
                // Re-reading the file finds the typed row, and the menu lists it. Picking it shows
                // OCR in the info, so the untyped OCR flag was saved as on.
                Assert.Contains(Ayarlar.TaramaSablonlariTable.Rows.Cast<DataSet1.TaramaSablonuRow>(), r => r.ID == 2 && r.Sablon == "Gri 150" && r.Resolution == 150);
                ToolStripItem sablon = h.Get<ToolStripDropDownButton>("TaramaSablonMenu").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Gri 150");
                sablon.PerformClick();
                Assert.Equal("(Gri,150 dpi,OCR)", h.Get<ToolStripItem>("TaramaSablonuBilgiMenu").Text);
            }
        }

        [Fact]
        public void ReloadInfoAboutAndExit()
        {
            using (Harness h = new Harness())
            {
                // A second row is written through writeSettingXML and then the table is cleared,
                // so only the reload item can bring both rows back from the file.
                Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(3, "Fotoğraf", 600, 2, "Renkli", true, false, 0, "Default");
                Ayarlar.writeSettingXML();
                Ayarlar.TaramaSablonlariTable.Clear();
                h.Click("xMLAyarDosyalarınıYendenYükleToolStripMenuItem");
                Assert.Equal(new[] { "Baskılı Metin", "Fotoğraf" }, Ayarlar.TaramaSablonlariTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Sablon"]));

                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg));
                // The info item shows the memory folder, a blank line and the current page's
                // FizikselAd, and the about item shows one fixed line.
                h.Answering(() => h.Click("bilgiToolStripMenuItem"));
                h.Answering(() => h.Click("hakkındaToolStripMenuItem"));
                Assert.Equal(new[] { Ayarlar.MemoryImageFolder + "\r\n\r\n" + h.Pages[0].FizikselAd, "RenleBex - 06/2020" }, h.Messages);

                // Exit may dispose the form or just hide it; either passes.
                h.Click("çıkışToolStripMenuItem");
                Assert.True(h.Form.IsDisposed || !h.Form.Visible);
            }
        }

        [Fact]
        public void AddPages_ClipboardWithoutAnImageIsRefused()
        {
            using (Harness h = new Harness())
            {
                // Text on the clipboard is not an image, so the item shows one message and adds no
                // page.
                Clipboard.SetText("metin");
                h.Answering(() => h.Click("bellektenResimAlToolStripMenuItem"));
                Assert.Equal(new[] { "Bellekte resim yok!" }, h.Messages);
                Assert.Empty(h.Pages);
            }
        }
    }
}
