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
        static string Data(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(AnaMenuJobTests).Assembly.Location), "data", name);
        }

        [Fact]
        public void Start_CreatesDefaultTemplateAndAppliesSettings()
        {
            using (Harness h = new Harness())
            {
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
            using (Harness h = new Harness(() =>
            {
                Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(1, "Baskılı Metin", 300, 0, "Siyah-Beyaz", false, true, 0, "Default");
                Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(2, "Renkli", 150, 2, "Renkli", true, false, 0, "Default");
                Ayarlar.TaramaSablonlariTable.WriteXml(Path.Combine(Ayarlar.AppFolder, "TaramaSablonlari.xml"));
                Ayarlar.TaramaSablonlariTable.Clear();
                Settings.Default.TaramaSablonID = 2;
                Settings.Default.MouseIndex = 0;
                Settings.Default.IsTwain = true;
            }))
            {
                ToolStripDropDownButton sablonlar = h.Get<ToolStripDropDownButton>("TaramaSablonMenu");
                Assert.Equal(new[] { "Baskılı Metin", "Renkli" }, sablonlar.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal("Renkli", sablonlar.Text);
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
                string txt = Path.Combine(h.Folder, "not.txt");
                File.WriteAllText(txt, "no image");
                h.AddPages(h.MakeImage("a.jpg", ImageFormat.Jpeg), h.MakeImage("b.png", ImageFormat.Png, 200, 100),
                    h.MakeImage("c.bmp", ImageFormat.Bmp), Data("iki_sayfa.tif"), txt);

                Assert.Equal(5, h.Pages.Count);
                Assert.Equal(new[] { "Evrak 1-1", "Evrak 1-2", "Evrak 1-3", "Evrak 1-4", "Evrak 1-5" }, h.Pages.Select(p => p.InfoText));
                Assert.Equal(4, h.Current);
                Assert.Equal("5/5", h.Get<ToolStripItem>("SayfaGosterMenu").Text);
                using (Bitmap b = h.PageFile(1))
                    Assert.Equal(new Size(200, 100), b.Size);
                using (Bitmap b = h.PageFile(4))
                    Assert.Equal(new Size(120, 160), b.Size);
                foreach (ImageInfo page in h.Pages)
                    using (Image img = Image.FromFile(Ayarlar.MemoryImageFolder + page.FizikselAd))
                        Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                Assert.Contains("not.txt", File.ReadAllText(Directory.GetFiles(Path.Combine(h.Folder, "Log"))[0]));
            }
        }

        [Fact]
        public void AddPages_OpenDialogRefusesAFileFromTheMemoryFolder()
        {
            using (Harness h = new Harness())
            {
                h.Answering(() => h.Click("btnDosyaSec"), file: h.MakeImage("a.jpg", ImageFormat.Jpeg));
                Assert.Single(h.Pages);

                h.Answering(() => h.Click("dosyaSecToolStripMenuItem"), file: Ayarlar.MemoryImageFolder + h.Pages[0].FizikselAd);
                Assert.Single(h.Pages);
                Assert.Contains("Memory klasöründen dosya seçilemez!", h.Messages);
            }
        }
    }
}
