// Stand-in for the scanner program scan2img.exe and the scanner it drives (TWAIN/WIA, a device),
// which this machine does not have. Its paper is the image files (JPG/PNG/BMP/TIF) in the folder
// "feeder" beside it, or in the folder that SCAN2IMG_FEEDER names, taken in name order. It takes
// each page at the template's resolution and scan mode, writes it as a JPEG into TmpMemory and
// lists it in scanner.xml, as EdysScanner reads them after the scan. A page file without its own
// DPI counts as 300 dpi.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace scan2img
{
    static class Program
    {
        static int Main(string[] args)
        {
            // The program starts this file by a path with backslashes, which stay in its location here.
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            string xmlPath = Path.Combine(folder, "scanner.xml");
            if (File.Exists(xmlPath))
                File.Delete(xmlPath);

            // The program sends one argument of 20 underscore-separated fields; the 7th is the
            // resolution and the 8th the scan mode (0 black-white, 1 grey, 2 colour).
            string[] fields = args.Length == 1 ? args[0].Split('_') : new string[0];
            int resolution, mode;
            if (fields.Length != 20 || !int.TryParse(fields[6], out resolution) || resolution <= 0 || !int.TryParse(fields[7], out mode))
            {
                Console.Error.WriteLine("scan2img: 20 alanlı bir argüman bekleniyor.");
                return 1;
            }

            string feeder = Environment.GetEnvironmentVariable("SCAN2IMG_FEEDER");
            if (string.IsNullOrEmpty(feeder))
                feeder = Path.Combine(folder, "feeder");
            if (!Directory.Exists(feeder))
            {
                Console.Error.WriteLine("scan2img: tarayıcıda kağıt yok (" + feeder + ").");
                return 2;
            }

            string tmp = Path.Combine(folder, "TmpMemory");
            if (Directory.Exists(tmp))
                Directory.Delete(tmp, true);
            Directory.CreateDirectory(tmp);

            string[] extensions = { ".jpg", ".jpeg", ".png", ".bmp", ".tif", ".tiff" };
            List<string> pages = new List<string>();
            foreach (string file in Directory.GetFiles(feeder).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (!extensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                    continue;
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file)))
                using (Image img = Image.FromStream(ms))
                {
                    int frames = img.FrameDimensionsList.Contains(FrameDimension.Page.Guid) ? img.GetFrameCount(FrameDimension.Page) : 1;
                    for (int i = 0; i < frames; i++)
                    {
                        if (frames > 1)
                            img.SelectActiveFrame(FrameDimension.Page, i);
                        string name = "scan" + (pages.Count + 1).ToString("000") + ".jpg";
                        using (Bitmap page = Scan(img, resolution, mode))
                            page.Save(Path.Combine(tmp, name), ImageFormat.Jpeg);
                        pages.Add(name);
                    }
                }
            }

            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "ISO-8859-9", null));
            XmlElement tbl = doc.CreateElement("tbl");
            doc.AppendChild(tbl);
            Add(tbl, "count", pages.Count.ToString());
            for (int i = 0; i < pages.Count; i++)
                Add(tbl, "img" + (i + 1), pages[i]);
            Add(tbl, "args", args[0]);
            File.WriteAllText(xmlPath, doc.OuterXml, Encoding.GetEncoding(28599));
            return 0;
        }

        static void Add(XmlElement parent, string name, string value)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = value;
            parent.AppendChild(e);
        }

        /// <summary>
        /// The page at the asked resolution (scaled from its own DPI), in black-white (mode 0),
        /// grey (1) or colour (2).
        /// </summary>
        static Bitmap Scan(Image img, int resolution, int mode)
        {
            // A page that does not say its DPI is taken as 300 dpi, the default template's.
            float dpiX = img.HorizontalResolution > 1 ? img.HorizontalResolution : 300;
            float dpiY = img.VerticalResolution > 1 ? img.VerticalResolution : 300;
            int width = Math.Max(1, (int)Math.Round(img.Width * resolution / dpiX));
            int height = Math.Max(1, (int)Math.Round(img.Height * resolution / dpiY));
            Bitmap page = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            page.SetResolution(resolution, resolution);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                g.DrawImage(img, 0, 0, width, height);
            }
            if (mode == 2)
                return page;
            BitmapData data = page.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte[] pixels = new byte[data.Stride * height];
            System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            for (int i = 0; i < pixels.Length; i += 4)
            {
                int grey = (pixels[i] * 114 + pixels[i + 1] * 587 + pixels[i + 2] * 299) / 1000;
                if (mode == 0)
                    grey = grey < 128 ? 0 : 255;
                pixels[i] = pixels[i + 1] = pixels[i + 2] = (byte)grey;
            }
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            page.UnlockBits(data);
            return page;
        }
    }
}
