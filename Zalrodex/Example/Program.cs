/*
 * Runs Zalrodex on the image path given first. It prints the OCR text, each barcode found and
 * whether the page is blank, then writes two PDFs beside the image, one with an OCR text layer and
 * one without.
 */
using System;
using System.Drawing;
using System.IO;
using Zalrodex;

namespace ZalrodexOrnek
{
    /// <summary>
    /// Zalrodex on one image file: its OCR text, its barcodes, whether it is blank, and the page as
    /// PDF with and without an OCR text layer beside the file.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Kullanım: ZalrodexOrnek.exe <resim> [dil]");
                // Without an image path it prints usage and exits with 1; a finished run returns
                // 0.
                return 1;
            }
            // Tessdata is looked up beside the executable, and the path keeps a trailing
            // separator. The language defaults to "tur" when no second argument is given.
            string tessdata = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tessdata") + Path.DirectorySeparatorChar;
            string lang = args.Length > 1 ? args[1] : "tur";
            using (Bitmap bmp = new Bitmap(args[0]))
            {
                Console.WriteLine("OCR:");
                Console.WriteLine(IAClass.ImgFile2Text(args[0], tessdata, lang, false).Trim());
                foreach (Symbol s in ZBar.getBarcodes(bmp))
                    Console.WriteLine("Barkod: " + s.data + " (tip " + s.type + ", " + s.xs.Length + " nokta, ilki " + s.xs[0] + "," + s.ys[0] + ")");
                Console.WriteLine("Boş sayfa: " + (IAlgClass.isBlank(bmp, 1, new Rectangle(0, 0, bmp.Width, bmp.Height)) ? "evet" : "hayır"));
                string output;
                // ChangeExtension replaces only the last extension, so scan.png yields
                // scan.ocr.pdf here and scan.pdf below.
                string pdf = Path.ChangeExtension(args[0], ".ocr.pdf");
                File.WriteAllBytes(pdf, IAClass.ImageToPDFX(bmp, tessdata, lang, false, out output));
                Console.WriteLine("PDF (OCR): " + pdf);
                pdf = Path.ChangeExtension(args[0], ".pdf");
                File.WriteAllBytes(pdf, IAClass.ImageToPDFNoOCR(bmp));
                Console.WriteLine("PDF: " + pdf);
            }
            return 0;
        }
    }
}
