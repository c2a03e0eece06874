using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RenleBex.Properties;
using Xunit;

namespace RenleBex.Tests
{
    /// <summary>
    /// Scanning through the scanner stand-in, with a feeder the test fills.
    /// </summary>
    public class ScanTests
    {
        static string Feeder(Harness h, params Size[] pages)
        {
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ScanTests).Assembly.Location), "scan2img.exe"), Path.Combine(h.Folder, "scan2img.exe"));
            string feeder = Path.Combine(h.Folder, "kagitlar");
            Directory.CreateDirectory(feeder);
            for (int i = 0; i < pages.Length; i++)
                File.Move(h.MakeImage("p" + i + ".png", ImageFormat.Png, pages[i].Width, pages[i].Height), Path.Combine(feeder, "p" + i + ".png"));
            // The variable is process-wide, so every test here sets it again through this helper.
            Environment.SetEnvironmentVariable("SCAN2IMG_FEEDER", feeder);
            return feeder;
        }

        static string ScannerArgs(Harness h)
        {
            using (xDataTable t = new xDataTable(File.ReadAllText(Path.Combine(h.Folder, "scanner.xml"), Encoding.GetEncoding(28599)), "tbl"))
                return t.getXmlVal("args");
        }

        [Fact]
        public void Scan_FeederPagesBecomePagesAtTheTemplateResolution()
        {
            using (Harness h = new Harness())
            {
                Feeder(h, new Size(192, 288), new Size(96, 96));
                h.Key(Keys.F8);
                Assert.Equal(new[] { "Evrak 1-1", "Evrak 1-2" }, h.Pages.Select(p => p.InfoText));
                using (Bitmap b = h.PageFile(0))
                {
                    Assert.Equal(new Size(600, 900), b.Size);
                    Color c = b.GetPixel(10, 10);
                    // The default template's 8th field is 0, black-white, so the pixel comes out
                    // dark with equal channels. The bound leaves room for JPEG drift.
                    Assert.True(c.R < 60 && c.R == c.B);
                }

                Ayarlar.TaramaSablonlariTable.AddTaramaSablonuRow(2, "Gri 150", 150, 1, "Gri", false, false, 0, "Default");
                h.Call("ReloadTaramaSablonu");
                h.Get<ToolStripDropDownButton>("TaramaSablonMenu").DropDownItems[1].PerformClick();
                h.Click("TarayiciMenu");
                // The feeder still holds both files, so the second scan appends two more pages.
                // Page 3 is the 96x96 file taken at 150 dpi, which gives 150x150.
                Assert.Equal(4, h.Pages.Count);
                using (Bitmap b = h.PageFile(3))
                    Assert.Equal(new Size(150, 150), b.Size);
            }
        }

        [Fact]
        public void Scan_WithoutPaperShowsTheMissingXmlMessage()
        {
            using (Harness h = new Harness())
            {
                string feeder = Feeder(h);
                Directory.Delete(feeder);
                h.Answering(() => h.Key(Keys.Control | Keys.T));
                Assert.Equal(new[] { "[scanner.xml] Bulunamadı !" }, h.Messages);
                Assert.Empty(h.Pages);
            }
        }

        [Fact]
        public void Scan_OptionsReachTheScannerArgumentAndSaveFollows()
        {
            using (Harness h = new Harness())
            {
                Feeder(h, new Size(96, 96));
                h.Get<ToolStripSplitButton>("TarayiciSplitButton").PerformButtonClick();
                Assert.Equal("0_0_0_0_0_0_300_0_0_0_0_0_0_0_0_0_0_0_0_1", ScannerArgs(h));

                h.Click("TwainMenuWithGUI");
                h.Click("CiftTarafliMenu");
                h.Click("BosSayfayiSilMenu");
                h.Click("AutoDeskew");
                Settings.Default.DrawingPercent = 3;
                Settings.Default.TaramaSonrasiKaydet = true;
                string pdf = Path.Combine(h.Folder, "tarama.pdf");
                h.Answering(() => h.Click("TarayiciMenu"), DialogResult.No, pdf);
                // The four menu clicks and DrawingPercent turn fields 1, 2, 6, 10 and 13 to 1 and
                // field 14 to 3, while the resolution stays 300.
                Assert.Equal("1_1_0_0_0_1_300_0_0_1_0_0_1_3_0_0_0_0_0_1", ScannerArgs(h));
                Assert.True(File.Exists(pdf));

                h.Click("TwainMenu1");
                h.Answering(() => h.Click("TarayiciMenu"), DialogResult.No, Path.Combine(h.Folder, "tarama2.pdf"));
                Assert.StartsWith("1_0_", ScannerArgs(h));
            }
        }

        [Fact]
        public void ScannerStandIn_RefusesAWrongFieldCount()
        {
            using (Harness h = new Harness())
            {
                Feeder(h, new Size(96, 96));
                Process p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(h.Folder, "scan2img.exe") + "\" 1_0_300") { UseShellExecute = false, RedirectStandardError = true });
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.NotEqual(0, p.ExitCode);
                Assert.Contains("20", error);
                Assert.False(File.Exists(Path.Combine(h.Folder, "scanner.xml")));
            }
        }
    }
}
