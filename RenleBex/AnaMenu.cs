/*
 * A form that collects pages from image, multi-frame TIFF and PDF files or from the Memory folder,
 * shows them, and lets the user reorder, check, delete, print or save them as a PDF, a multi-page
 * TIFF or a single image. ImageInfoList is the shared state: the thumbnail previewer is given this
 * list at construction, and most reorders and deletes end with reThumbsnailsText to renumber
 * documents and an invalidate of the previewer. List positions are 0-based, while ImageInfoProcess
 * tracks a 1-based current page, so selection code converts with +1. Each page's file lives in
 * Ayarlar.MemoryImageFolder under its FizikselAd, and deleting a page deletes that file too.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using RenleBex.Properties;
using System.Drawing.Imaging;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Runtime.InteropServices;


namespace RenleBex
{
    public partial class AnaMenu : Form
    {
        /// <summary>
        /// Pages in display order. Index i is page i+1 in SayfaGosterMenu, and the same list object
        /// is handed to the previewer, so replacing it instead of changing it in place would leave
        /// the thumbnails showing a stale list.
        /// </summary>
        private List<ImageInfo> ImageInfoList = new List<ImageInfo>();
        /// <summary>
        /// Cleared by HafizadanSil together with the selectedFolder.ini file in the Memory folder.
        /// </summary>
        private sFolder selectedFolder = new sFolder();
        /// <summary>
        /// Document count. reThumbsnailsText rebuilds it from zero on each call, so it is only
        /// current just after that call.
        /// </summary>
        private int EvrakSayisi = 0;

        /// <summary>
        /// Sets up the Memory folder, gives the previewer the page list and wires viewer and
        /// previewer events before any settings are applied.
        /// </summary>
        public AnaMenu()
        {
            InitializeComponent();
            // Created before anything reads or writes page files there, because saving and
            // deleting build paths as MemoryImageFolder + FizikselAd.
            if (!Directory.Exists(Ayarlar.MemoryImageFolder)) Directory.CreateDirectory(Ayarlar.MemoryImageFolder);
            // Must run before any page is added so the previewer draws from the same list this
            // form changes.
            zalrodexPreviewer1.ImageInfoList = ImageInfoList;
            zalrodexPreviewer1.ItemSelected += HafizadanResimSecimiDegistir;
            zalrodexPreviewer1.ItemsDragDrop += thumbnailEx_ItemMoved;
            zalrodexPreviewer1.DragDropFilesGet += DragDropGetFiles;
            myPictureBox1.zoomChange += AfterZoomChange;
            myPictureBox1.selectedAreaDoubleClicked += myPictureBox1_selectedAreaDoubleClicked;
            myPictureBox1.selectContextMenu = contextMenuSecim;
            textBoxDosyaAciklama.DragEnter += evrakDragEnter;
            textBoxDosyaAciklama.DragDrop += evrakDragDrop;
            KeyDown += AnaMenu_KeyDown;
            // Settings are read first because ayarlariUygula reads Settings.Default and the scan
            // template table right after.
            Ayarlar.readSettingXML();
            ayarlariUygula();
        }

        /// <summary>
        /// Sets the menus and the viewer from the saved settings through the same handlers a click
        /// runs, then lists the scan templates.
        /// </summary>
        private void ayarlariUygula()
        {
            // MouseIndex 0 is pan, 2 is area zoom and 3 is no mouse action. Any other value,
            // including 1, falls back to area selection, and MouseModeClick writes the index back.
            switch (Settings.Default.MouseIndex)
            {
                case 0: MouseModeClick(PanMenu, null); break;
                case 2: MouseModeClick(AutoZoomMenu, null); break;
                case 3: MouseModeClick(NothingMenu1, null); break;
                default: MouseModeClick(AlanSecMenu, null); break;
            }
            // QualityIndex 1 to 4 picks a specific interpolation. 0 or any other value falls to
            // high-quality bicubic.
            switch (Settings.Default.QualityIndex)
            {
                case 1: KaliteClick(DusukKaliteMenu, null); break;
                case 2: KaliteClick(BiLinearKaliteMenu, null); break;
                case 3: KaliteClick(BiCubicKaliteMenu, null); break;
                case 4: KaliteClick(BiLinearKaliteHQMenu, null); break;
                default: KaliteClick(BiCubicKaliteHQMenu, null); break;
            }
            // One chained assignment keeps the viewer flag and all three mirrored menu items equal
            // to the saved value.
            myPictureBox1.isAutoQuality = OtomatikKaliteMenu.Checked = OtomatikKaliteMenu1.Checked = OtomatikKaliteMenu2.Checked = Settings.Default.AutoQuality;
            // The scan source is WIA when IsTwain is false, otherwise TWAIN, shown with or without
            // its own dialog depending on TaramaShowTwainUI.
            if (!Settings.Default.IsTwain)
                WiaMenuClick(WiaMenu, null);
            else if (Settings.Default.TaramaShowTwainUI)
                TwainMenuWithGUI_Click(TwainMenuWithGUI, null);
            else
                TwainMenuClick(TwainMenu, null);
            CiftTarafliMenu.Checked = Settings.Default.TaramaOnluArkali;
            BosSayfayiSilMenu.Checked = Settings.Default.TaramaBosSayfaSil;
            AutoDeskew.Checked = Settings.Default.TaramaAutoDeskew;
            OtomatikKaydetMenu.Checked = OtomatikKaydetMenu1.Checked = Settings.Default.AutoSave;
            btnOcrLang.Text = "OCR: " + Settings.Default.Lang;
            ReloadTaramaSablonu();
        }

        /// <summary>
        /// One menu item per scan template; the one whose ID is saved in the settings is checked.
        /// </summary>
        private void ReloadTaramaSablonu()
        {
            // Cleared first so that calling this again after templates change does not duplicate
            // entries.
            TaramaSablonMenu.DropDownItems.Clear();
            foreach (DataSet1.TaramaSablonuRow row in Ayarlar.TaramaSablonlariTable)
            {
                ToolStripMenuItem tsm = new ToolStripMenuItem(row.Sablon, null, taramaSablonuClick);
                TaramaSablonMenu.DropDownItems.Add(tsm);
                // The saved template is applied by running the same click handler a user click
                // would run.
                if (row.ID == Settings.Default.TaramaSablonID)
                    taramaSablonuClick(tsm, null);
            }
        }

        /// <summary>
        /// Encodes a flag as "1" or "0".
        /// </summary>
        private string bool2str(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>
        /// Turns one file into pages: a JPG/PNG/BMP is one page, a TIF one page a frame, a PDF one
        /// page for each JPEG image it holds. A file already in the Memory folder (isMemoryFile)
        /// keeps its name. What can't be read is skipped with a line in the log.
        /// </summary>
        private void DosyayiYorumla(FileInfo dosya, bool isSaveFile, bool firstPage, bool isMemoryFile, string xmlFilePath)
        {
            // Only files already in the Memory folder pass their own name on. Outside files and
            // PDF images get an empty name.
            string memoryFileName = isMemoryFile ? dosya.Name : "";
            try
            {
                string uzanti = dosya.Extension.ToLowerInvariant();
                if (uzanti == ".pdf")
                {
                    // The whole file is read into memory first, so the file on disk is not held
                    // open while PdfSharp or GDI+ work on it.
                    using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(dosya.FullName)))
                    using (PdfDocument pdf = PdfReader.Open(ms, PdfDocumentOpenMode.Import))
                    {
                        foreach (PdfPage page in pdf.Pages)
                        {
                            // Only images listed under the page's /Resources /XObject dictionary
                            // are found. A page without either dictionary yields no pages.
                            PdfDictionary resources = page.Elements.GetDictionary("/Resources");
                            PdfDictionary xObjects = resources == null ? null : resources.Elements.GetDictionary("/XObject");
                            if (xObjects == null)
                                continue;
                            // Each image found becomes its own page. A PDF page with two images
                            // gives two pages, and one with none gives nothing.
                            foreach (PdfItem item in xObjects.Elements.Values)
                            {
                                PdfSharp.Pdf.Advanced.PdfReference reference = item as PdfSharp.Pdf.Advanced.PdfReference;
                                PdfDictionary xObject = reference == null ? null : reference.Value as PdfDictionary;
                                // Only entries held as indirect references to a dictionary whose
                                // /Subtype is /Image are kept. Forms and inline values are passed
                                // over.
                                if (xObject == null || xObject.Elements.GetName("/Subtype") != "/Image")
                                    continue;
                                // A /DCTDecode stream holds plain JPEG bytes, so GDI+ can decode
                                // it directly. Other filters would need PDF decoding and are
                                // logged and skipped.
                                if (xObject.Elements.GetName("/Filter") != "/DCTDecode")
                                {
                                    globalClass.WriteExc("DosyayiYorumla >> " + dosya.FullName + " >> JPEG olmayan resim atlandı (" + xObject.Elements.GetName("/Filter") + ")");
                                    continue;
                                }
                                // The decoded image is copied into a new Bitmap, so the temporary
                                // stream and Image can be disposed right away. The copy is owned
                                // by HafizayaResimYukle from here on.
                                using (MemoryStream imgStream = new MemoryStream(xObject.Stream.Value))
                                using (Image img = Image.FromStream(imgStream))
                                    HafizayaResimYukle(new Bitmap(img), true, isSaveFile, true, false, firstPage, xmlFilePath, "", dosya.FullName);
                            }
                        }
                    }
                    return;
                }
                // Any extension other than .pdf is tried as an image. A file GDI+ cannot decode
                // throws and ends up in the log below.
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(dosya.FullName)))
                using (Image img = Image.FromStream(ms))
                {
                    // Only .tif and .tiff are read frame by frame. Every other image gives exactly
                    // one page, even if it holds more frames.
                    int sayfaSayisi = (uzanti == ".tif" || uzanti == ".tiff") ? img.GetFrameCount(FrameDimension.Page) : 1;
                    for (int i = 0; i < sayfaSayisi; i++)
                    {
                        // Moving to a frame is only done for multi-frame files. Each frame is then
                        // copied into its own Bitmap before moving to the next.
                        if (sayfaSayisi > 1)
                            img.SelectActiveFrame(FrameDimension.Page, i);
                        HafizayaResimYukle(new Bitmap(img), true, isSaveFile, true, false, firstPage, xmlFilePath, memoryFileName, dosya.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error stops the rest of this file only. Pages already added from it stay in
                // the list.
                globalClass.WriteExc("DosyayiYorumla >> " + dosya.FullName + " >> " + ex.Message);
            }
        }

        #region "Kaydetme"
        /// <summary>
        /// Saves the workspace to one file chosen in a dialog. Filter index 1 is PDF and 2 is TIFF,
        /// both built from checked pages. Indexes 3, 4 and 5 save only the image shown in the
        /// viewer as JPEG, PNG or BMP, and anything else also saves as JPEG.
        /// </summary>
        private void DosyaKaydet()
        {
            // With no current page there is nothing shown to save, so no dialog opens.
            if (ImageInfoProcess.getCurrentPage(ImageInfoList) <= 0)
                return;
            int tipIdx; string KayitYeri;
            SaveFileDialog fd = new SaveFileDialog();
            fd.FileName = "";
            if (Settings.Default.KayitKonumu != "" && Directory.Exists(Settings.Default.KayitKonumu)) fd.InitialDirectory = Settings.Default.KayitKonumu;
            // With automatic naming on, the dialog starts with a time stamp name the user can
            // still change.
            if (Settings.Default.KaydetDosyaAdiOtomatik)
                fd.FileName = DateTime.Now.ToString("dd-MM-yyyy-hhmmss");
            fd.Filter = "PDF|*.pdf|TIF|*.tif|Jpeg|*.jpg|PNG|*.png|BMP|*.bmp";
            fd.Title = "Farklı Kaydet";
            if (fd.ShowDialog() != DialogResult.OK)
            {
                fd.Dispose();
                return;
            }
            // FilterIndex is 1-based and follows the order of the filter string above.
            tipIdx = fd.FilterIndex;
            KayitYeri = fd.FileName;
            fd.Dispose();
            bool usePDFOCR = false;
            // The OCR question is only asked for PDF and when PDFKayitOcrSorma is off. The default
            // button is No, so pressing Enter skips OCR.
            if (tipIdx == 1 && !Settings.Default.PDFKayitOcrSorma && MessageBox.Show(this, "PDf dosyası için OCR işlemi yapılsın mı?\r\n\r\nNot: Süre uzayabilir!", "OCR", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                usePDFOCR = true;
            WAIT w = new WAIT();
            w.setLabel("Kayıt yapılıyor.\r\nLütfen bekleyiniz...");
            w.Show(); w.Update();

            if (tipIdx == 1)
            {


                // Each checked page is read back from its file in the Memory folder, not from the
                // in-memory image, and turned into the bytes of a small PDF by IAClass, with or
                // without text recognition.
                List<byte[]> PdfSayfalar = new List<byte[]>();
                for (int i = 0; i < ImageInfoList.Count; i++)
                {
                    if (ImageInfoList[i].isChecked)
                    {
                        String output = "";
                        Bitmap bmp = new Bitmap(Ayarlar.MemoryImageFolder + ImageInfoList[i].FizikselAd);
                        byte[] PdfSayfa;
                        if (usePDFOCR)
                            PdfSayfa = Zalrodex.IAClass.ImageToPDFX(bmp, Ayarlar.TessdataFolder, Settings.Default.Lang, true, out output); //Recognize texts from images.
                        else
                            PdfSayfa = Zalrodex.IAClass.ImageToPDFNoOCR(bmp);
                        bmp.Dispose();
                        PdfSayfalar.Add(PdfSayfa);
                    }
                }
                // If nothing is checked, no file is written and the wait window is closed before
                // returning.
                if (PdfSayfalar.Count == 0)
                {
                    w.Close();
                    w.Dispose();
                    return;
                }
                using (PdfDocument outputDocument = new PdfDocument())
                {
                    outputDocument.ViewerPreferences.HideMenubar = true;
                    outputDocument.ViewerPreferences.HideToolbar = true;
                    outputDocument.ViewerPreferences.FitWindow = true;
                    outputDocument.Info.Author = "scanner.example";
                    outputDocument.Info.Creator = "scanner.example";
                    outputDocument.Info.Keywords = "";
                    outputDocument.Info.Subject = "";
                    outputDocument.Info.Title = "";

                    // Each page PDF is opened in Import mode, which PdfSharp requires before its
                    // pages can be added to another document, and its pages are appended in list
                    // order.
                    foreach (byte[] bytes in PdfSayfalar)
                    {
                        MemoryStream ms = new MemoryStream(bytes);
                        ms.Seek(0, SeekOrigin.Begin);
                        using (PdfDocument inputDocument = PdfReader.Open(ms, PdfDocumentOpenMode.Import))
                        {
                            foreach (PdfPage page in inputDocument.Pages)
                                outputDocument.AddPage(page);
                        }
                        ms.Close();
                    }


                    outputDocument.Options.NoCompression = false;
                    outputDocument.Options.CompressContentStreams = true;
                    // A failed save, for example because the target is open in another program, is
                    // reported to the user instead of thrown.
                    try
                    {
                        outputDocument.Save(KayitYeri);
                    }
                    catch
                    {
                        MessageBox.Show("Kayıt işlemi gerçekleştirilemedi.\nLütfen dosyanın başka bir program tarafından kullanılmamasını sağlayıp tekrar deneyiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    outputDocument.Close();
                }
            }

            else if (tipIdx == 2)
            {
                // The TIFF is built with the GDI+ multi-frame encoder sequence.
                ImageCodecInfo info = getCodecForstring("TIFF");
                List<Bitmap> bmps = new List<Bitmap>();
                GCHandle rebmps = GCHandle.Alloc(bmps, GCHandleType.Normal);
                // Every checked page is decoded from its Memory folder file into a new Bitmap, so
                // the file stream can be closed before the next page is read.
                for (int i = 0; i < ImageInfoList.Count; i++)
                {
                    if (ImageInfoList[i].isChecked)
                    {
                        byte[] imgbyt = File.ReadAllBytes(Ayarlar.MemoryImageFolder + ImageInfoList[i].FizikselAd);
                        Stream s = new MemoryStream(imgbyt);
                        GCHandle rebyte = GCHandle.Alloc(imgbyt, GCHandleType.Pinned);
                        GCHandle restream = GCHandle.Alloc(s, GCHandleType.Normal);
                        using (Image image = Image.FromStream(s))
                            bmps.Add(new Bitmap(image));
                        s.Close(); s.Dispose(); s = null;
                        rebyte.Free(); restream.Free();
                        GC.Collect();
                    }
                }
                // With no checked pages, no TIFF is written.
                if (bmps.Count > 0)
                {
                    MemoryStream ms = new MemoryStream();
                    GCHandle gc_ms = GCHandle.Alloc(ms, GCHandleType.Normal);
                    Encoder enc = Encoder.SaveFlag;
                    EncoderParameters encparms = new EncoderParameters(1);
                    // The first bitmap starts a multi-frame file.
                    encparms.Param[0] = new EncoderParameter(enc, (long)EncoderValue.MultiFrame);
                    bmps[0].Save(ms, info, encparms);
                    // Each further bitmap is appended as a new page of the first one's file.
                    encparms.Param[0] = new EncoderParameter(enc, (long)EncoderValue.FrameDimensionPage);
                    for (int i = 1; i < bmps.Count; i++)
                        bmps[0].SaveAdd(bmps[i], encparms);
                    // The Flush call closes the multi-frame file. Without it the stream is left
                    // incomplete.
                    encparms.Param[0] = new EncoderParameter(enc, (long)EncoderValue.Flush);
                    bmps[0].SaveAdd(encparms);
                    // The TIFF is built in memory and written to disk in one step.
                    byte[] data = ms.ToArray();
                    GCHandle rm = GCHandle.Alloc(data, GCHandleType.Pinned);
                    File.WriteAllBytes(KayitYeri, data);
                    ms.Close(); ms.Dispose(); ms = null;
                    data = null;
                    gc_ms.Free();
                    rm.Free();
                }
                // All decoded page bitmaps are disposed after writing, whether or not a file was
                // produced.
                foreach (Bitmap bmp in bmps)
                    bmp.Dispose();
                bmps = null;
                rebmps.Free();
                GC.Collect();
            }
            else if (tipIdx == 3)
                myPictureBox1.Image.Save(KayitYeri, ImageFormat.Jpeg);
            else if (tipIdx == 4)
                myPictureBox1.Image.Save(KayitYeri, ImageFormat.Png);
            else if (tipIdx == 5)
                myPictureBox1.Image.Save(KayitYeri, ImageFormat.Bmp);
            else
                myPictureBox1.Image.Save(KayitYeri, ImageFormat.Jpeg);
            w.Close();
            w.Dispose();
        }
        /// <summary>
        /// Prints the image shown in the viewer on one sheet, scaled to fit the printer's default
        /// paper size.
        /// </summary>
        private void DosyaYazdir()
        {
            if (ImageInfoList.Count < 1) return;
            ImageInfoProcess.getCurrentIndex(ImageInfoList);
            PrintDialog pd = new PrintDialog();
            System.Drawing.Printing.PrintDocument pdoc = new System.Drawing.Printing.PrintDocument();
            // The size is taken when the dialog is built. The print handler later scales by these
            // values.
            int _h = myPictureBox1.Image.Height;
            int _w = myPictureBox1.Image.Width;
            pdoc.DocumentName = "RenleBex App";
            pdoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler((sender, e) =>
            {
                // Ratios of paper size to image size. Both are in the printer's units per image
                // pixel.
                double realkenh = (double)pd.PrinterSettings.DefaultPageSettings.PaperSize.Width / (double)_w;
                double realkenv = (double)pd.PrinterSettings.DefaultPageSettings.PaperSize.Height / (double)_h;
                // The smaller ratio keeps the whole image on the paper with its aspect ratio. For
                // example, paper 850x1100 and an image 1700x2000 give ratios 0.5 and 0.55, so
                // scale is 0.5 and destRect is 850x1000.
                double scale = Math.Min(realkenh, realkenv);
                Rectangle destRect = new Rectangle(0, 0, (int)(_w * scale), (int)(_h * scale));

                // Printable-area margins are turned into image pixels by dividing by scale. A left
                // margin of 25 at scale 0.5 becomes srcX 50.
                int srcX = (int)(pd.PrinterSettings.DefaultPageSettings.PrintableArea.Left / scale);
                int srcY = (int)(pd.PrinterSettings.DefaultPageSettings.PrintableArea.Top / scale);
                // Right minus Width of a rectangle equals its Left, so srcWidth comes out equal to
                // srcX, and srcHeight equal to srcY.
                int srcWidth = (int)((pd.PrinterSettings.DefaultPageSettings.PrintableArea.Right - pd.PrinterSettings.DefaultPageSettings.PrintableArea.Width) / scale);
                int srcHeight = (int)((pd.PrinterSettings.DefaultPageSettings.PrintableArea.Bottom - pd.PrinterSettings.DefaultPageSettings.PrintableArea.Height) / scale);
                // The source region trims those margins from both sides. With _w 1700 and srcX 50
                // its width is 1599, stretched over the full destRect.
                e.Graphics.DrawImage(myPictureBox1.Image, destRect, srcX, srcY, _w - srcX - srcWidth - 1, _h - srcY - srcHeight - 1, GraphicsUnit.Pixel);
            });
            pd.Document = pdoc;
            // The handler does not set HasMorePages, so one page is printed.
            if (pd.ShowDialog() == DialogResult.OK)
                pdoc.Print();
        }
        #endregion
        #region "Olaylar"

        /// <summary>
        /// Empties a folder but keeps every file whose full path contains ".db". A missing folder
        /// is only created.
        /// </summary>
        private void RemoveAllFileInFolder(string KlasorAdresi)
        {
            WAIT w = new WAIT();
            w.setLabel("Saklama klasörü boşaltılıyor.\r\nLütfen bekleyiniz...");
            w.Show(); w.Update();
            try
            {
                // The wait window has to be closed on this early return too, since the common
                // close below is skipped.
                if (!Directory.Exists(KlasorAdresi)) { Directory.CreateDirectory(KlasorAdresi); w.Close(); w.Dispose(); return; }
                DirectoryInfo di = new DirectoryInfo(KlasorAdresi);
                FileInfo[] rgFiles = di.GetFiles();
                string[] rfFileNames = new string[rgFiles.Length];
                for (int i = 0; i < rgFiles.Length; i++)
                {
                    rfFileNames[i] = rgFiles[i].FullName;
                }
                for (int i = 0; i < rfFileNames.Length; i++)
                {
                    // The test is on the lowercased full path, so a ".db" anywhere in the path
                    // keeps the file.
                    if (rfFileNames[i].ToLower().IndexOf(".db") == -1)
                        File.Delete((rfFileNames[i]));
                }
            }
            catch (Exception ex)
            {
                globalClass.WriteExc("RemoveAllFileInFolder >> " + ex.Message);
            }
            w.Close();
            w.Dispose();
        }
        /// <summary>
        /// Counts files directly in the folder, without subfolders, after creating it if needed.
        /// Returns 0 when creation fails.
        /// </summary>
        private int getFilesLength(string KlasorAdresi)
        {
            try
            {
                if (!Directory.Exists(KlasorAdresi)) Directory.CreateDirectory(KlasorAdresi);
            }
            catch
            {
                return 0;
            }
            DirectoryInfo di = new DirectoryInfo(KlasorAdresi);
            return di.GetFiles().Length;
        }

        /// <summary>
        /// Loads every file in a folder as pages, each keeping its file name (isMemoryFile is
        /// true), then selects the last page.
        /// </summary>
        private void KlasordenYukle(string KlasorAdresi, bool isSaveFile, string msg1, string sirketKlasoru = "")
        {
            try
            {
                if (!Directory.Exists(KlasorAdresi)) Directory.CreateDirectory(KlasorAdresi);
            }
            catch
            {
                return;
            }
            WAIT w = new WAIT();
            try
            {
                w.setLabel(msg1);
                w.Show(); w.Update();
                DirectoryInfo di = new DirectoryInfo(KlasorAdresi);
                foreach (FileInfo dosyalar in di.GetFiles())
                {
                    // Files that fail are logged inside DosyayiYorumla and do not stop the loop.
                    DosyayiYorumla(dosyalar, isSaveFile, false, true, "");
                }
                // Runs once after all files, so numbering and selection are done a single time.
                listeyiYenile();
                w.Close();
                w.Dispose();
            }
            catch (Exception e)
            {
                w.Close();
                w.Dispose();
                MessageBox.Show(this, "Klasörden yükleme hatası: " + e.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Renumbers documents, then jumps to the last page. With an empty list the selection call
        /// does nothing and the current page becomes 0.
        /// </summary>
        private void listeyiYenile()
        {
            reThumbsnailsText();
            // The previewer is refreshed after the selection so the new current page is drawn
            // highlighted.
            HafizadanResimSecimiDegistir(ImageInfoList.Count - 1);
            zalrodexPreviewer1.Refresh();
            // Sets the current page to Count again, also for the case where the last page was
            // already current and the call above did nothing.
            ImageInfoProcess.setCurrentPage(ImageInfoList, ImageInfoList.Count);

        }

        /// <summary>
        /// Wraps one bitmap in an ImageInfo and appends it to the end of the list. Ownership of the
        /// bitmap passes to this method, which may dispose it and replace it.
        /// </summary>
        private ImageInfo HafizayaResimYukle(Bitmap image, bool checkStatues, bool SaveOrginal, bool DoOCR, bool autoBackup, bool firstPage, string xmlFilePath, String memoryFileName = "", String useFullPath = "")
        {
            // A bitmap with different horizontal and vertical DPI is resampled so its pixels come
            // out square at the vertical DPI.
            if (image.HorizontalResolution != image.VerticalResolution)
            {
                // Only the width is scaled. At 200 dpi across, 100 dpi down and 1000 px wide,
                // ratio is 0.5 and the new width is 500 px.
                double ratio = (double)image.VerticalResolution / (double)image.HorizontalResolution;
                Bitmap bmp = new Bitmap((int)(image.Width * ratio), image.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                }


                // The caller's bitmap is disposed here, so callers must pass a bitmap they no
                // longer use.
                Bitmap tempBmp = image;
                image = bmp;
                tempBmp.Dispose();
            }
            // Only the bitmap, the check state, the save and OCR flags and the memory name reach
            // ImageInfo. The other arguments do not.
            ImageInfo ımg = new ImageInfo(image, false, checkStatues, SaveOrginal, DoOCR, memoryFileName);
            ımg.DosyaYuklemeYolu = useFullPath;
            ımg.barcodeValue = "";
            ımg.OCRAktif = true;

            ImageInfoList.Add(ımg);
            return ımg;
        }
        /// <summary>
        /// Makes the page at 0-based Idx current. Out-of-range values and the page already current
        /// are ignored.
        /// </summary>
        private void HafizadanResimSecimiDegistir(int Idx)
        {

            if (ImageInfoList.Count > Idx && Idx >= 0 && ImageInfoProcess.getCurrentIndex(ImageInfoList) != Idx)
            {
                int prevIdx = ImageInfoProcess.getCurrentIndex(ImageInfoList);
                // ImageInfoProcess keeps a 1-based page number, hence Idx + 1.
                ImageInfoProcess.setCurrentPage(ImageInfoList, Idx + 1);
                SayfayiYenidenYukle(Idx);
                SayfaGosterMenu.Text = ImageInfoProcess.getCurrentPage(ImageInfoList).ToString() + "/" + ImageInfoList.Count.ToString();
                ResimBilgisiMenu.Text = "W:" + ImageInfoList[Idx].image.Width.ToString() + "px, H:" + ImageInfoList[Idx].image.Height.ToString() + "px, " + ImageInfoList[Idx].image.PixelFormat.ToString();
                // Both the old and the new thumbnail are redrawn so the highlight moves from one
                // to the other.
                zalrodexPreviewer1.ItemImageInvalidate(prevIdx);
                myPictureBox1.Refresh();
                zalrodexPreviewer1.ItemImageInvalidate(Idx);
            }
        }
        #region "Butonlar"
        /// <summary>
        /// Checks every page. The previewer is invalidated so the check marks are redrawn.
        /// </summary>
        private void HepsiniSecClick(object sender, EventArgs e)
        {
            for (int i = 0; i < ImageInfoList.Count; i++)
                ImageInfoList[i].isChecked = true;
            zalrodexPreviewer1.Invalidate();
        }

        /// <summary>
        /// Unchecks every page.
        /// </summary>
        private void HicbiriniSecmeClick(object sender, EventArgs e)
        {
            for (int i = 0; i < ImageInfoList.Count; i++)
                ImageInfoList[i].isChecked = false;
            zalrodexPreviewer1.Invalidate();
        }

        /// <summary>
        /// Flips the check state of each page.
        /// </summary>
        private void TersiniSecClick(object sender, EventArgs e)
        {
            for (int i = 0; i < ImageInfoList.Count; i++)
                ImageInfoList[i].isChecked = !ImageInfoList[i].isChecked;
            zalrodexPreviewer1.Invalidate();
        }
        /// <summary>
        /// Clears the whole workspace: every page, its file, the selected folder data and all other
        /// files in the Memory folder except those whose path contains ".db".
        /// </summary>
        private void HafizadanSil()
        {
            if (!Directory.Exists(Ayarlar.MemoryImageFolder)) Directory.CreateDirectory(Ayarlar.MemoryImageFolder);
            // The saved folder choice is dropped both in memory and on disk.
            selectedFolder.clearData();
            if (File.Exists(Ayarlar.MemoryImageFolder + "selectedFolder.ini")) File.Delete(Ayarlar.MemoryImageFolder + "selectedFolder.ini");
            try
            {
                // Runs from the end of the list so that RemoveAt does not shift the indexes still
                // to be visited. Each page is disposed before its file is deleted.
                for (int i = ImageInfoList.Count - 1; i >= 0; i--)
                {
                    string fileName = Ayarlar.MemoryImageFolder + ImageInfoList[i].FizikselAd;
                    ImageInfoList[i].Dispose();
                    ImageInfoList.RemoveAt(i);
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                }

                DirectoryInfo di = new DirectoryInfo(Ayarlar.MemoryImageFolder);
                FileInfo[] rgFiles = di.GetFiles();
                if (rgFiles != null)
                    if (rgFiles.Length > 0)
                    {
                        string[] rfFileNames = new string[rgFiles.Length];
                        for (int i = 0; i < rgFiles.Length; i++)
                            rfFileNames[i] = rgFiles[i].FullName;
                        for (int i = 0; i < rfFileNames.Length; i++)
                        {
                            // Sweeps files not tied to any page, with the same ".db" rule as
                            // RemoveAllFileInFolder.
                            if (rfFileNames[i].ToLower().IndexOf(".db") == -1)
                                File.Delete((rfFileNames[i]));
                        }
                    }
                SayfaGosterMenu.Text = ImageInfoProcess.getCurrentPage(ImageInfoList).ToString() + "/" + ImageInfoList.Count.ToString();
                zalrodexPreviewer1.Invalidate();
                textBoxDosyaAciklama.Text = "";
                bilgiCubugu.Text = "";
                myPictureBox1.removeImage();
                myPictureBox1.Invalidate();
                // Collects and waits for finalizers so the memory of the disposed pages is
                // released now.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Çalışma alanı temizlenirken hata oluştu: " + ex.Message, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes one page from the list and deletes its file. A page not found in the list leaves
        /// everything unchanged.
        /// </summary>
        private void HafizadanSeciliResmiSil(ImageInfo imageInfo)
        {
            int index = ImageInfoProcess.getIndexFromImageInfo(ImageInfoList, imageInfo);
            if (index == -1) return;
            string fileName = Ayarlar.MemoryImageFolder + ImageInfoList[index].FizikselAd;
            // The entry is removed from the list before its file is deleted. Its path was built
            // first, while the entry could still be read.
            ImageInfoList.RemoveAt(index);
            if (File.Exists(fileName))
            {

                // Deletion is tried up to three times and stops at the first success. If all three
                // fail, the file stays and no error is shown.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    {
                        continue;
                    }
                    break;
                }
            }

            // With no pages left, the viewer is cleared instead of selecting a page.
            if (ImageInfoList.Count == 0)
            {
                myPictureBox1.Image = null;
                zalrodexPreviewer1.Invalidate();
                return;
            }

            // Page 0 is set first. HafizadanResimSecimiDegistir only acts when its index differs
            // from getCurrentIndex, so the next call can then load the first page.
            ImageInfoProcess.setCurrentPage(ImageInfoList, 0);
            HafizadanResimSecimiDegistir(0);
        }
        /// <summary>
        /// Gives every thumbnail an "Evrak d-p" label. A page with a non-empty barcodeValue starts
        /// a new document, and the first page is always made a document start.
        /// </summary>
        private void reThumbsnailsText()
        {
            int sk = 1;
            EvrakSayisi = 0;
            if (ImageInfoList.Count > 0)
            {
                // Marking the first page with "*" makes numbering start at document 1 even with no
                // barcode. With barcodes "", "", "X", "" the labels are 1-1, 1-2, 2-1, 2-2.
                if (ImageInfoList[0].barcodeValue.Length == 0)
                {
                    ImageInfoList[0].barcodeValue = "*";
                    ImageInfoList[0].OCRAktif = true;
                }
            }
            for (int i = 0; i < ImageInfoList.Count; i++)
            {
                // A document start raises the count and resets the page number within the document
                // to 1.
                if (ImageInfoList[i].barcodeValue.Length > 0)
                {
                    EvrakSayisi++;
                    sk = 1;
                }

                ImageInfoList[i].InfoText = "Evrak " + EvrakSayisi.ToString() + "-" + sk.ToString();
                zalrodexPreviewer1.ItemTextInvalidate(i);
                sk++;
            }
            // For the example above the status bar reads "Toplam 2 Evrak 4 Sayfa".
            bilgiCubugu.Text = "Toplam " + EvrakSayisi.ToString() + " Evrak " + ImageInfoList.Count.ToString() + " Sayfa";
        }
        /// <summary>
        /// Moves every checked page one place left or right and returns whether anything moved.
        /// Fewer than two pages, or a checked page at the edge it would move past, aborts before
        /// any swap.
        /// </summary>
        private bool tasimaIslemi(bool isLeft)
        {
            if (ImageInfoList.Count < 2) return false;
            // These checks keep the swaps below from reading index -1 or Count.
            if (isLeft && ImageInfoList[0].isChecked)
            {
                MessageBox.Show(this, "Sola taşımada ilk sayfa seçili olamaz! Seçimi kaldırınız.", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (!isLeft && ImageInfoList[ImageInfoList.Count - 1].isChecked)
            {
                MessageBox.Show(this, "Sağa taşımada son sayfa seçili olamaz! Seçimi kaldırınız.", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (isLeft)
            {
                // Scanning left to right, each checked page swaps with its left neighbour. A block
                // of adjacent checked pages moves as a block: [A, B*, C*] becomes [B*, C*, A].
                for (int i = 0; i < ImageInfoList.Count; i++)
                {
                    if (ImageInfoList[i].isChecked)
                    {
                        ImageInfo temp = ImageInfoList[i - 1];
                        ImageInfoList[i - 1] = ImageInfoList[i];
                        ImageInfoList[i] = temp;
                    }
                }
            }
            else
            {
                // Scanning right to left for the same reason, so a checked block moves right as a
                // whole.
                for (int i = ImageInfoList.Count - 1; i >= 0; i--)
                {
                    if (ImageInfoList[i].isChecked)
                    {
                        ImageInfo temp = ImageInfoList[i + 1];
                        ImageInfoList[i + 1] = ImageInfoList[i];
                        ImageInfoList[i] = temp;
                    }
                }
            }
            zalrodexPreviewer1.Invalidate();
            reThumbsnailsText();
            return true;
        }
        /// <summary>
        /// Moves the current page one step left or right and keeps it current. At either end
        /// nothing happens.
        /// </summary>
        private void seciliTasimaIslemi(bool isLeft)
        {
            if (ImageInfoList.Count == 0) return;
            int idx = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            if (isLeft && idx == 0) return;
            if (!isLeft && idx + 1 == ImageInfoList.Count) return;
            int newIdx;
            if (isLeft) newIdx = idx - 1;
            else newIdx = idx + 1;
            // A second range check. swapItems also ignores bad indexes.
            if (newIdx < 0 || newIdx >= ImageInfoList.Count) return;
            swapItems(idx, newIdx);
            HafizadanResimSecimiDegistir(newIdx);
            zalrodexPreviewer1.Invalidate();
            reThumbsnailsText();
        }

        /// <summary>
        /// Moves the current page to the first or last position by repeated neighbour swaps. The
        /// other pages keep their order: [A, B, C*, D] moved left becomes [C*, A, B, D].
        /// </summary>
        private void seciliTasimaIslemiTumHareket(bool isLeft)
        {
            if (ImageInfoList.Count == 0) return;
            int idx = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            if (isLeft && idx == 0) return;
            if (!isLeft && idx + 1 == ImageInfoList.Count) return;
            if (isLeft)
            {
                // The page bubbles down one step per swap from idx to 0.
                for (int i = idx; i > 0; i--)
                {
                    swapItems(i - 1, i);
                }
            }
            else
            {
                // The page bubbles up one step per swap until it is last.
                for (int i = idx; i + 1 < ImageInfoList.Count; i++)
                {
                    swapItems(i, i + 1);
                }
            }
            // The moved page stays current at its new end position.
            if (isLeft) HafizadanResimSecimiDegistir(0);
            else HafizadanResimSecimiDegistir(ImageInfoList.Count - 1);
            reThumbsnailsText();
            zalrodexPreviewer1.Invalidate();
        }
        /// <summary>
        /// Swaps two entries. The call does nothing if either index is out of range.
        /// </summary>
        private void swapItems(int index1, int index2)
        {
            if (index1 < 0 || index1 >= ImageInfoList.Count) return;
            if (index2 < 0 || index2 >= ImageInfoList.Count) return;
            ImageInfo temp = ImageInfoList[index1];
            ImageInfoList[index1] = ImageInfoList[index2];
            ImageInfoList[index2] = temp;
        }
        #endregion
        /// <summary>
        /// Resizes thumbnails by 0.1 of their base size of 55x75, keeping that ratio.
        /// </summary>
        private void reSizeHafiza(bool isZoomIn)
        {
            // orj is the current size as a multiple of the 75 px base height.
            double orj = zalrodexPreviewer1.ItemHeight / 75.0;
            if (isZoomIn)
            {
                // From 75 px, zooming in gives 82x60, because 75*1.1 = 82.5 and 55*1.1 = 60.5 are
                // truncated. Truncation means repeated steps can drift slightly from exact tenths.
                zalrodexPreviewer1.ItemHeight = (int)(75 * (orj + 0.1));
                zalrodexPreviewer1.ItemWidht = (int)(55 * (orj + 0.1));
            }
            else
            {
                zalrodexPreviewer1.ItemHeight = (int)(75 * (orj - 0.1));
                zalrodexPreviewer1.ItemWidht = (int)(55 * (orj - 0.1));
            }
            zalrodexPreviewer1.Refresh();
        }

        /// <summary>
        /// Handles a drag in the previewer: moves the page at srcIdx to dstIdx and shifts the pages
        /// in between one place toward srcIdx. Out-of-range indexes are ignored.
        /// </summary>
        private void thumbnailEx_ItemMoved(int srcIdx, int dstIdx)
        {
            if (srcIdx < 0 || srcIdx >= ImageInfoList.Count || dstIdx < 0 || dstIdx >= ImageInfoList.Count) return;
            bool direction = false; //left
            if (dstIdx > srcIdx) direction = true; //right
            ImageInfo selected = ImageInfoList[srcIdx];
            // Each pass pulls the neighbour on the dstIdx side into srcIdx's slot. With [A, B, C,
            // D], src 1 and dst 3, this gives [A, C, D, D], and the line after the loop makes it
            // [A, C, D, B].
            while (dstIdx != srcIdx)
            {
                ImageInfoList[srcIdx] = ImageInfoList[direction ? srcIdx + 1 : srcIdx - 1];
                if (!direction) srcIdx--;
                else srcIdx++;
            }
            // The saved page goes into the freed slot at dstIdx.
            ImageInfoList[srcIdx] = selected;
            SayfaGosterMenu.Text = (dstIdx + 1).ToString() + "/" + ImageInfoList.Count.ToString();
            ResimBilgisiMenu.Text = "W:" + ImageInfoList[dstIdx].image.Width.ToString() + "px, H:" + ImageInfoList[dstIdx].image.Height.ToString() + "px, " + ImageInfoList[dstIdx].image.PixelFormat.ToString();
            reThumbsnailsText();

        }
        /// <summary>
        /// Copies a list-view check state into the page with the same index. Indexes outside the
        /// list are ignored.
        /// </summary>
        private void HafizaItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Index >= 0 && e.Item.Index < ImageInfoList.Count)
                ImageInfoList[e.Item.Index].isChecked = e.Item.Checked;

        }

        /// <summary>
        /// Deletes the current page after confirmation, then renumbers the remaining pages.
        /// </summary>
        private void seciliOlanResmiSilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ImageInfoList.Count == 0) return;
            if (MessageBox.Show("Aktif sayfa silinecek. Emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // The current page is looked up by index and passed as an ImageInfo, which
            // HafizadanSeciliResmiSil finds again in the list.
            int index = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            HafizadanSeciliResmiSil(ImageInfoList[index]);
            reThumbsnailsText();
            zalrodexPreviewer1.Invalidate();
        }

        #endregion

        private void ImageViewerKeyDown(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// Sets one viewer mouse mode from any of its mirrored menu items and stores its index (0
        /// pan, 1 area selection, 2 area zoom, 3 none) in Settings.Default.
        /// </summary>
        private void MouseModeClick(object sender, EventArgs e)
        {
            // All mirrored items are unchecked first so that exactly the chosen group is checked
            // after the branch. A sender that matches no branch leaves all unchecked and the mode
            // unchanged.
            PanMenu.Checked = PanMenu1.Checked = PanMenu2.Checked = AutoZoomMenu.Checked = AutoZoomMenu1.Checked = AlanSecMenu.Checked = AlanSecMenu1.Checked = AlanSecMenu2.Checked = NothingMenu1.Checked = false;
            // Senders are compared by identity against each mirrored item, so any copy of a menu
            // selects the same mode.
            if (sender.Equals(AutoZoomMenu) || sender.Equals(AutoZoomMenu1))
            {
                Settings.Default.MouseIndex = 2;
                AutoZoomMenu.Checked = AutoZoomMenu1.Checked = true;
                myPictureBox1.MouseMode = ImageViewer.ViewerMouseMode.MouseModeAreaZooming;
            }
            else if (sender.Equals(PanMenu) || sender.Equals(PanMenu1) || sender.Equals(PanMenu2))
            {
                Settings.Default.MouseIndex = 0;
                PanMenu.Checked = PanMenu1.Checked = PanMenu2.Checked = true;
                myPictureBox1.MouseMode = ImageViewer.ViewerMouseMode.MouseModePan;
            }
            else if (sender.Equals(AlanSecMenu) || sender.Equals(AlanSecMenu1) || sender.Equals(AlanSecMenu2))
            {
                Settings.Default.MouseIndex = 1;
                AlanSecMenu.Checked = AlanSecMenu1.Checked = AlanSecMenu2.Checked = true;
                myPictureBox1.MouseMode = ImageViewer.ViewerMouseMode.MouseModeAreaSelection;
            }
            else if (sender.Equals(NothingMenu1))
            {
                Settings.Default.MouseIndex = 3;
                NothingMenu1.Checked = true;
                myPictureBox1.MouseMode = ImageViewer.ViewerMouseMode.MouseModeDefault;
            }
        }
        /// <summary>
        /// Toggles automatic quality from the current state of OtomatikKaliteMenu.
        /// </summary>
        private void OtomatikKaliteClick(object sender, EventArgs e)
        {
            // The chained assignment sets the three menu items, the saved setting and the viewer
            // to one value. If the menu was checked, all become false.
            myPictureBox1.isAutoQuality = Settings.Default.AutoQuality = (OtomatikKaliteMenu.Checked = OtomatikKaliteMenu1.Checked = OtomatikKaliteMenu2.Checked = !OtomatikKaliteMenu.Checked);
        }
    }
}
