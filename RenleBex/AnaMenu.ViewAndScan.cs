/*
 * Wires the main form's menus and toolbar buttons to the image viewer, page navigation, scanning,
 * image editing, TIFF export and OCR. Pages live in ImageInfoList; each entry names a JPEG file
 * under Ayarlar.MemoryImageFolder, and ImageInfoProcess.getCurrentIndex gives the page on show.
 * Edits follow one pattern: change the image, write it back to that file, then reload or redraw
 * myPictureBox1 and the matching zalrodexPreviewer1 item so the viewer, the thumbnail and the disk
 * copy agree. Toggle handlers copy their checked state into Properties.Settings.Default, which
 * later calls such as TarayiciMenuClick read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing.Layout;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using System.Runtime;


namespace RenleBex
{
    public partial class AnaMenu : System.Windows.Forms.Form
    {
        #region KaliteClick
        /// <summary>
        /// Each interpolation mode has three menu items, one per menu, kept in step. All fifteen
        /// are unchecked first, then the three matching the sender are checked. The mode goes to
        /// the picture box and a number from 1 to 5 is stored in QualityIndex in the same order as
        /// the branches below. If the sender matches none of them, every item stays unchecked and
        /// neither the mode nor the setting changes.
        /// </summary>
        private void KaliteClick(object sender, EventArgs e)
        {
            DusukKaliteMenu.Checked=false;
            DusukKaliteMenu1.Checked=false;
            DusukKaliteMenu2.Checked=false;
            BiLinearKaliteMenu.Checked=false;
            BiLinearKaliteMenu1.Checked=false;
            BiLinearKaliteMenu2.Checked=false;
            BiCubicKaliteMenu.Checked=false;
            BiCubicKaliteMenu1.Checked=false;
            BiCubicKaliteMenu2.Checked=false;
            BiLinearKaliteHQMenu.Checked=false;
            BiLinearKaliteHQMenu1.Checked=false;
            BiLinearKaliteHQMenu2.Checked=false;
            BiCubicKaliteHQMenu.Checked=false;
            BiCubicKaliteHQMenu1.Checked=false;
            BiCubicKaliteHQMenu2.Checked = false;

            if (sender.Equals(DusukKaliteMenu) || sender.Equals(DusukKaliteMenu1) || sender.Equals(DusukKaliteMenu2))
            {
                DusukKaliteMenu.Checked=true;
                DusukKaliteMenu1.Checked=true;
                DusukKaliteMenu2.Checked=true;
                myPictureBox1.InterpolationMode = InterpolationMode.Low;
                Properties.Settings.Default.QualityIndex = 1;
            }
            else if (sender.Equals(BiLinearKaliteMenu) || sender.Equals(BiLinearKaliteMenu1) || sender.Equals(BiLinearKaliteMenu2))
            {
                BiLinearKaliteMenu.Checked=true;
                BiLinearKaliteMenu1.Checked=true;
                BiLinearKaliteMenu2.Checked=true;
                myPictureBox1.InterpolationMode = InterpolationMode.Bilinear;
                Properties.Settings.Default.QualityIndex = 2;
            }
            else if (sender.Equals(BiCubicKaliteMenu) || sender.Equals(BiCubicKaliteMenu1) || sender.Equals(BiCubicKaliteMenu2))
            {
                BiCubicKaliteMenu.Checked=true;
                BiCubicKaliteMenu1.Checked=true;
                BiCubicKaliteMenu2.Checked=true;
                myPictureBox1.InterpolationMode = InterpolationMode.Bicubic;
                Properties.Settings.Default.QualityIndex = 3;
            }
            else if (sender.Equals(BiLinearKaliteHQMenu) || sender.Equals(BiLinearKaliteHQMenu1) || sender.Equals(BiLinearKaliteHQMenu2))
            {
                BiLinearKaliteHQMenu.Checked = true;
                BiLinearKaliteHQMenu1.Checked = true;
                BiLinearKaliteHQMenu2.Checked = true;
                myPictureBox1.InterpolationMode = InterpolationMode.HighQualityBilinear;
                Properties.Settings.Default.QualityIndex = 4;
            }
            else if (sender.Equals(BiCubicKaliteHQMenu) || sender.Equals(BiCubicKaliteHQMenu1) || sender.Equals(BiCubicKaliteHQMenu2))
            {
                BiCubicKaliteHQMenu.Checked=true;
                BiCubicKaliteHQMenu1.Checked=true;
                BiCubicKaliteHQMenu2.Checked=true;
                myPictureBox1.InterpolationMode = InterpolationMode.HighQualityBicubic;
                Properties.Settings.Default.QualityIndex = 5;
            }
        }
        #endregion

        #region sayfa selector

        /// <summary>
        /// Jumps to page 0 only when the current page is not already the first, so clicking on page
        /// 0 does not reload it.
        /// </summary>
        private void ilkSayfaClick(object sender, EventArgs e)
        {
            if (ImageInfoProcess.getCurrentIndex(ImageInfoList) > 0 && ImageInfoList.Count > 1)
            {
                HafizadanResimSecimiDegistir(0);
            }
        }

        /// <summary>
        /// Steps back one page. Nothing happens on the first page or when there is one page or
        /// none.
        /// </summary>
        private void GeriSayfaMenuClick(object sender, EventArgs e)
        {
            int current = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            if (current > 0 && ImageInfoList.Count > 1)
            {
                HafizadanResimSecimiDegistir(current - 1);
            }
        }

        /// <summary>
        /// Steps forward one page. With 5 pages and current 4, 4 + 1 &lt; 5 is false, so the last
        /// page stays put.
        /// </summary>
        private void NextSayfaClick(object sender, EventArgs e)
        {
            int current = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            if (current + 1 < ImageInfoList.Count)
            {
                HafizadanResimSecimiDegistir(current + 1);
            }
        }

        /// <summary>
        /// Jumps to the last page only when it is not already current. The same test as
        /// NextSayfaClick keeps an empty list from reaching index -1.
        /// </summary>
        private void sonSayfaClick(object sender, EventArgs e)
        {
            if (ImageInfoProcess.getCurrentIndex(ImageInfoList) + 1 < ImageInfoList.Count)
            {
                HafizadanResimSecimiDegistir(ImageInfoList.Count - 1);
            }
        }


        #endregion

        #region zoom events
        /// <summary>
        /// Turns the combo box text into a zoom factor. A non-digit last character, such as the "%"
        /// that AfterZoomChange appends, is replaced by '\0' before parsing. For example "150%"
        /// gives 150, so the zoom is 1.5. If parsing fails, the error is logged and the box is
        /// cleared, and the zoom keeps its old value.
        /// </summary>
        private void zoomChange()
        {
            try
            {
                char[] val = ZoomComboBox.Text.ToCharArray();
                if (val.Length > 0)
                    if (val[val.Length - 1] < '0' || val[val.Length - 1] > '9')
                        val[val.Length - 1] = '\0';

                string result = new string(val);

                int zoom = int.Parse(result);
                myPictureBox1.Zoom = zoom / 100d;

            }
            catch (Exception ex)
            {
                globalClass.WriteExc("zoolChange >> " + ex.Message);

                ZoomComboBox.Text = "";
            }

        }
        /// <summary>
        /// Applies typed zoom text only when Enter is pressed, not on every keystroke.
        /// </summary>
        private void ZoomGirisKeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyCode == Keys.Enter)
            {
                zoomChange();
            }
        }

        /// <summary>
        /// Applies the zoom only when the combo box reports Selected. That flag comes from the
        /// control, not from this code.
        /// </summary>
        private void ZoomGirisSelectedIndexChanged(object sender, EventArgs e)
        {
            if (ZoomComboBox.Selected)
            {
                zoomChange();
            }

        }

        /// <summary>
        /// Writes the viewer's zoom back as a whole percent, truncated, so 1.257 shows as "125%".
        /// The text then parses back through zoomChange.
        /// </summary>
        private void AfterZoomChange(object sender, EventArgs e)
        {
            ZoomComboBox.Text = ((int)(myPictureBox1.Zoom * 100d)).ToString() + "%";
        }

        private void ZoomOutClick(object sender, EventArgs e)
        {
            myPictureBox1.ZoomOut();
        }

        private void ZoomInClick(object sender, EventArgs e)
        {
            myPictureBox1.ZoomIn();
        }

        private void FitZoomClick(object sender, EventArgs e)
        {
            myPictureBox1.SetZoomFitViewer();
        }

        private void Zoom100Click(object sender, EventArgs e)
        {
            myPictureBox1.SetZoom100();
        }

        private void zoomAlanKaplaClick(object sender, EventArgs e)
        {
            myPictureBox1.SetZoomViewer();
        }

        private void zoomGenisligeGoreFitClick(object sender, EventArgs e)
        {
            myPictureBox1.SetZoomWidthViewer();
        }

        private void zoomBoyunaGoreFitClick(object sender, EventArgs e)
        {
            myPictureBox1.SetZoomHeightViewer();
        }

        #endregion

        #region photo events
        /// <summary>
        /// Rotates or flips the shown page in memory, then saves it over its file as JPEG so the
        /// rotation is kept. The thumbnail at the same index is redrawn. wantPDF is cleared on the
        /// page after the change. With no pages it returns before touching the image.
        /// </summary>
        private void rotateCurrentPicture(RotateFlipType RotateBound)
        {
            if (ImageInfoList.Count == 0) return;

            int current = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            myPictureBox1.Image.RotateFlip(RotateBound);
            myPictureBox1.Invalidate();

            zalrodexPreviewer1.ReDrawItem(current);
            zalrodexPreviewer1.ItemImageInvalidate(current);

            ImageInfoList[current].wantPDF = false;
            myPictureBox1.Image.Save(Ayarlar.MemoryImageFolder + ImageInfoList[current].FizikselAd, ImageFormat.Jpeg);
            


        }

        #endregion



        private void HakkindaMenuClick(object sender, EventArgs e)
        {
        }

        private void UzakYardimMenu(object sender, EventArgs e)
        {
        }

        private void EvrakSablonMenuClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the external scanner program and loads the pages it produced. Its settings go in
        /// one argument string of fields joined by '_'. Their order is the contract with that
        /// program, so a field must not be moved, added or dropped on this side alone.
        /// </summary>
        private void TarayiciMenuClick(object sender, EventArgs e)
        {
            string args = "";
            // The first two fields select the scanner interface and whether the device dialog is
            // shown. When IsTwain is off, both are sent as 0.
            if (Properties.Settings.Default.IsTwain) 
            {
                args = args + "1_";
                if (TwainMenuWithGUI.Checked)
                    args = args + "1_";
                else
                    args = args + "0_";
            }
            else
            {
                args = args + "0_";
                args = args + "0_";
            }

            args = args + bool2str(Properties.Settings.Default.TaramaUseDocumentFeeder) + "_";
            args = args + bool2str(Properties.Settings.Default.TaramaAutoFeeder) + "_";
            args = args + bool2str(Properties.Settings.Default.TaramaShowProgressIndicatorUI) + "_";
            args = args + bool2str(Properties.Settings.Default.TaramaOnluArkali) + "_";

            // The scan template is looked up by the stored TaramaSablonID, and its resolution and
            // mode become two fields.
            DataSet1.TaramaSablonuRow tsr=getSelectedTaramaModu(Properties.Settings.Default.TaramaSablonID,"");
            args = args + tsr.Resolution.ToString() + "_";
            args = args + tsr.TaramaModu.ToString() + "_";
            args = args + bool2str(Properties.Settings.Default.TaramaRemoveBorders) + "_";
            args = args + bool2str(Properties.Settings.Default.TaramaAutoDeskew) + "_";
            args = args + Properties.Settings.Default.Orientation1.ToString() + "_";
            args = args + bool2str(false) + "_";
            args = args + bool2str(Properties.Settings.Default.TaramaBosSayfaSil) + "_";
            args = args + Properties.Settings.Default.DrawingPercent.ToString() + "_";

            args = args + bool2str(Properties.Settings.Default.UseMarginForBlank) + "_";
            args = args + Properties.Settings.Default.BosSayfaPercentLeft.ToString() + "_";
            args = args + Properties.Settings.Default.BosSayfaPercentTop.ToString() + "_";
            args = args + Properties.Settings.Default.BosSayfaPercentWidht.ToString() + "_";
            args = args + Properties.Settings.Default.BosSayfaPercentHeight.ToString() + "_";
            // Unlike the other fields, the last one has no trailing '_'.
            args = args + bool2str(true);

            Process scanner = new Process 
            { 
                StartInfo =  {
                                FileName = Ayarlar.AppFolder  + @"\scan2img.exe",
                                Arguments = args,
                                WindowStyle=ProcessWindowStyle.Normal,
                                }
            };
            // The call blocks until the scanner program exits, so the form does not respond during
            // the scan.
            scanner.Start();

            scanner.WaitForExit();
            scanner.Dispose();

            // The scanner program writes scanner.xml into the application folder. Without it no
            // pages are loaded.
            if (!File.Exists(Ayarlar.AppFolder+"\\"+"scanner.xml"))
            {
                MessageBox.Show(this, "[scanner.xml] Bulunamadı !", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The XML gives a page count and entries img1 to imgN, numbered from 1. Each names a
            // file in the TmpMemory folder, and each is handed to DosyayiYorumla in that order.
            using (xDataTable tt = new xDataTable(System.IO.File.ReadAllText(Ayarlar.AppFolder + "\\" + "scanner.xml", Encoding.GetEncoding(28599)), "tbl"))
            {
                int a = Convert.ToInt32(tt.getXmlVal("count"));

                for (int i = 1; i <= a; i++)
                {
                    string imgName = tt.getXmlVal("img"+i.ToString());
                    DosyayiYorumla(new FileInfo(Ayarlar.AppFolder + "\\TmpMemory\\" + imgName),false,false,false, "");
                }
            }

            // The page list is refreshed once after all files are read. Automatic saving then
            // follows only if the TaramaSonrasiKaydet setting is on.
            listeyiYenile();

            if (Properties.Settings.Default.TaramaSonrasiKaydet)
                DosyaKaydet();


        }

        private void OtomatikDagitimMenuClick(object sender, EventArgs e)
        {
        }

        private void KlasoreDagitimMenuClick(object sender, EventArgs e)
        {
        }
        private void KlasoreDagitimAyarlarMenuClick(object sender, EventArgs e)
        {

        }

        private void AutoPdfOcrClick(object sender, EventArgs e)
        {
        }

        private void MultiThreadMenuClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chained assignments keep the TWAIN and WIA items in both menus mutually exclusive. The
        /// with-dialog items are also cleared, and TaramaShowTwainUI is reset.
        /// </summary>
        private void TwainMenuClick(object sender, EventArgs e)
        {
            TwainMenu.Checked=TwainMenu1.Checked = true;
            WiaMenu.Checked=WiaMenu1.Checked = false;
            TwainMenuWithGUI.Checked = TwainMenuWithGUI2.Checked = false;
            Properties.Settings.Default.IsTwain = true;
            Properties.Settings.Default.TaramaShowTwainUI = false;
            
        }

        /// <summary>
        /// Mirror of TwainMenuClick: WIA is selected, TWAIN is deselected, and the with-dialog
        /// option is cleared too.
        /// </summary>
        private void WiaMenuClick(object sender, EventArgs e)
        {
            WiaMenu.Checked = WiaMenu1.Checked = true;
            TwainMenu.Checked = TwainMenu1.Checked = false;
            TwainMenuWithGUI.Checked = TwainMenuWithGUI2.Checked = false;
            Properties.Settings.Default.IsTwain = false;
            Properties.Settings.Default.TaramaShowTwainUI = false;
        }

        private void YeniGirisHafizaSilClick(object sender, EventArgs e)
        {
        }

        private void RotateImageRightClick(object sender, EventArgs e)
        {
            rotateCurrentPicture(RotateFlipType.Rotate90FlipNone);
        }
        private void RotateImage180DereceClick(object sender, EventArgs e)
        {
            rotateCurrentPicture(RotateFlipType.Rotate180FlipNone);
            
        }

        private void RotateImageLeftClick(object sender, EventArgs e)
        { 
            rotateCurrentPicture(RotateFlipType.Rotate270FlipNone);
        }

        private void FlipsMenuClick(object sender, EventArgs e)
        {
            rotateCurrentPicture(RotateFlipType.RotateNoneFlipX);
        }

        private void HafizayiSifirlaClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flips the first menu item, copies its state to the second, and stores it as the AutoSave
        /// setting.
        /// </summary>
        private void OtomatikKaydetClick(object sender, EventArgs e)
        {
            OtomatikKaydetMenu.Checked = !OtomatikKaydetMenu.Checked;
            OtomatikKaydetMenu1.Checked = OtomatikKaydetMenu.Checked;
            Properties.Settings.Default.AutoSave = OtomatikKaydetMenu.Checked;
        }

        private void scrollBarClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Collapses the side panel when the item ends up unchecked and shows it when checked.
        /// </summary>
        private void EvrakMenuGorunumuClick(object sender, EventArgs e)
        {
            EvrakMenuGorunumu.Checked = !EvrakMenuGorunumu.Checked;
            splitContainer2.Panel2Collapsed = !EvrakMenuGorunumu.Checked;
        }

        /// <summary>
        /// The workspace is cleared only on an explicit Yes. The default button is No, so Enter
        /// keeps the pages.
        /// </summary>
        private void SilMenuClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Çalışma alanı temizlenecek. İşleme devam edilsin mi?", "Dikkat", MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                HafizadanSil();

        }

        private void DosyaAcMenuClick(object sender, EventArgs e)
        {
        }

        private void DosyaKaydetMenuClick(object sender, EventArgs e)
        {
            DosyaKaydet();
            
        }

        private void DosyaYazdirMenuClick(object sender, EventArgs e)
        {
            DosyaYazdir();
        }

        private void TarananResimleriHafizayaYukleMenuClick(object sender, EventArgs e)
        {

        }

        private void KucultMenuClick(object sender, EventArgs e)
        {
            reSizeHafiza(false);
        }

        private void BuyultMenuClick(object sender, EventArgs e)
        {
            reSizeHafiza(true);
        }

        /// <summary>
        /// After the settings dialog closes, isOK is checked before isOKTaramaSablonu. If both are
        /// set, only ayarlariUygula runs.
        /// </summary>
        private void GenelAyarlarMenuClick(object sender, EventArgs e)
        {
            GenelAyarlar ga = new GenelAyarlar();
            ga.ShowDialog();
            if (ga.isOK)
                ayarlariUygula();
            else if (ga.isOKTaramaSablonu)
                ReloadTaramaSablonu();
            ga.Dispose();

        }

        private void TaramaSonrasıDosyayiGonderMenuClick(object sender, EventArgs e)
        {
        }

        private void TaramaSonrasıPDFOCRKaydetMenu(object sender, EventArgs e)
        {
        }

        private void TarananDosyalariKlasordenSilMenuClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same toggle-and-collapse pattern as EvrakMenuGorunumuClick, for the thumbnail panel.
        /// </summary>
        private void HafizaMenuClick(object sender, EventArgs e)
        {
            toolStripButton5.Checked = !toolStripButton5.Checked;
            splitContainer1.Panel1Collapsed = !toolStripButton5.Checked;
        }

        private void GonderimSonrasiResmiSilMenuClick(object sender, EventArgs e)
        {
        }


        private void SagaTasiClick(object sender, EventArgs e)
        {
        }

        private void SolaTasiClick(object sender, EventArgs e)
        {
        }

        private void SeciliSolaTasiClick(object sender, EventArgs e)
        {
            seciliTasimaIslemi(true);
        }

        private void SeciliSagaTasiClick(object sender, EventArgs e)
        {
            seciliTasimaIslemi(false);
        }

        private void SeciliSagaTasiTumHareketClick(object sender, EventArgs e)
        {
            seciliTasimaIslemiTumHareket(false);
        }

        private void SeciliSolaTasiTumHareketClick(object sender, EventArgs e)
        {
            seciliTasimaIslemiTumHareket(true);
            
        }

        /// <summary>
        /// Toggles the checkbox, and the chained assignment stores the new state in the setting
        /// that TarayiciMenuClick sends as a scan field.
        /// </summary>
        private void CiftTarafliMenuClick(object sender, EventArgs e)
        {
            Properties.Settings.Default.TaramaOnluArkali=CiftTarafliMenu.Checked = !CiftTarafliMenu.Checked;
        }

        private void BosSayfayiSilMenuClick(object sender, EventArgs e)
        {
            Properties.Settings.Default.TaramaBosSayfaSil = BosSayfayiSilMenu.Checked = !BosSayfayiSilMenu.Checked;
        }

        private void AutoDeskewMenuClick(object sender, EventArgs e)
        {
            Properties.Settings.Default.TaramaAutoDeskew= AutoDeskew.Checked = !AutoDeskew.Checked;
        }

        private void GonderClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Reads the page's file from disk into the picture box. Callers use it after an edit
        /// changed the file, so the viewer shows what was saved.
        /// </summary>
        private void SayfayiYenidenYukle(int pageIndex)
        {
            byte[] ba = File.ReadAllBytes(Ayarlar.MemoryImageFolder + ImageInfoList[pageIndex].FizikselAd);
            System.IO.Stream stream = new System.IO.MemoryStream(ba);
            // The pinned handles are released after the stream is closed. Each Alloc needs a
            // matching Free on the way out.
            GCHandle baHandle = GCHandle.Alloc(ba, GCHandleType.Pinned);
            GCHandle streamHandle = GCHandle.Alloc(stream, GCHandleType.Normal);    


            // The bitmap is copied because an image from Image.FromStream needs its stream for as
            // long as it is used, and the stream is closed below.
            using (Image image = Image.FromStream(stream))
                myPictureBox1.Image = new Bitmap(image);
            stream.Close();
            stream.Dispose();
            stream = null;
            baHandle.Free();
            streamHandle.Free();
            // A full collection runs after each reload to drop the old bitmap and buffers.
            GC.Collect();
        }

        /// <summary>
        /// Straightens the current page's file in place through the external deskew call, then
        /// reloads and redraws it. If that call throws, the error is shown, but the page is still
        /// reloaded and marked hasAutoDekew. The wait window is closed in either case.
        /// </summary>
        private void AutoDeskewUygulaClick(object sender, EventArgs e)
        {
            if(ImageInfoList.Count==0)
                return;

            int current = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            WAIT wt = new WAIT();
            wt.setLabel("Autodeskew uygulanıyor.\r\nLütfen bekleyiniz.");
            wt.Show();
            wt.Update();
            string file = Ayarlar.MemoryImageFolder + ImageInfoList[current].FizikselAd;
            try
            {
                Zalrodex.IAClass.DeskewImgFile(file);
            }
            catch (Exception ed)
            {
                MessageBox.Show(this, "Hata oluştu:" + ed.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            SayfayiYenidenYukle(current);
            myPictureBox1.Invalidate();

            zalrodexPreviewer1.ReDrawItem(current);
            zalrodexPreviewer1.ItemImageInvalidate(current);
            ImageInfoList[current].hasAutoDekew = true;
            wt.Close();
            wt.Dispose();
        }
        /// <summary>
        /// Writes the images as one multi-page TIFF. Clones are encoded so the source images are
        /// left as they are. The first clone is saved with MultiFrame, the others are added with
        /// FrameDimensionPage, and Flush ends the file. The bytes are built in memory and go to
        /// disk only after Flush succeeds. A null list returns false. An empty list throws at
        /// copiedImgList[0], which the catch logs, and then returns false.
        /// </summary>
        public bool saveMultipageV2(List<Image> imageList, String fileName)
        {
            if (imageList != null)
            {
                MemoryStream allMemory = new MemoryStream ();
                List<Bitmap> copiedImgList = new List<Bitmap> ();

                try
                {
                    ImageCodecInfo info = getCodecForstring("TIFF");
                    for (int i = 0; i < imageList.Count; i++)
                    {
                        copiedImgList.Add((Bitmap)imageList[i].Clone());
                    }

                    System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.SaveFlag;

                    EncoderParameters ep = new EncoderParameters(1);


                    ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.MultiFrame);

                    // The TIFF file is built on copiedImgList[0], so that first clone must stay
                    // undisposed until the Flush below.
                    copiedImgList[0].Save(allMemory, info, ep);

                    ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.FrameDimensionPage);
                    for (int i = 1; i < imageList.Count; i++)
                    {

                        copiedImgList[0].SaveAdd(copiedImgList[i], ep);
                    }

                    ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.Flush);

                    copiedImgList[0].SaveAdd(ep);


                    allMemory.Seek(0, SeekOrigin.Begin);
                    File.WriteAllBytes(fileName, allMemory.ToArray());
                    allMemory.Close();
                    allMemory.Dispose();
                    for (int i = 0; i < copiedImgList.Count; i++)
                    {
                        copiedImgList[i].Dispose();
                    }
                    copiedImgList.Clear();

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception e)
                {
                    globalClass.WriteExc("saveMultipageV2 >> "+e.Message);
                    allMemory.Dispose();
                    foreach (Bitmap bmp in copiedImgList)
                        bmp.Dispose();
                    return false;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first installed encoder whose FormatDescription equals the text exactly and
        /// case-sensitively, such as "TIFF". It returns null when none matches.
        /// </summary>
        private ImageCodecInfo getCodecForstring(string type)
        {
            ImageCodecInfo[] info = ImageCodecInfo.GetImageEncoders();

            for (int i = 0; i < info.Length; i++)
            {
                if (info[i].FormatDescription.Equals(type))
                {
                    return info[i];
                }
            }
            return null;
        }

        /// <summary>
        /// A template is picked from the menu by its text. With ID -1, getSelectedTaramaModu
        /// matches by name. The clicked item is checked and the others unchecked. The status text
        /// lists mode, dpi and the Orjinal or OCR flags, for example "(mode,300 dpi,OCR)". The row
        /// ID is stored so TarayiciMenuClick finds it again.
        /// </summary>
        private void taramaSablonuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsMenu = sender as ToolStripMenuItem;
            DataSet1.TaramaSablonuRow row = getSelectedTaramaModu(-1, tsMenu.Text);
            if (row == null)
                return;
            foreach (ToolStripMenuItem tsm in TaramaSablonMenu.DropDownItems)
            {
                if (tsm.Equals(tsMenu))
                {
                    tsm.Checked = true;
                    TaramaSablonMenu.Text = tsm.Text;
                    TaramaSablonuBilgiMenu.Text = "(" + row.TaramaModuText + "," + row.Resolution.ToString() + " dpi" + (row.SaveOrginal ? ",Orjinal" : "") + (row.DoOCR ? ",OCR" : "") + ")";
                    Properties.Settings.Default.TaramaSablonID = row.ID;

                }
                else
                    tsm.Checked = false;
            }
        }
        /// <summary>
        /// With ID other than -1 the search is by ID and the name is ignored. With -1 it is by
        /// exact name. The first match wins, and null is returned when there is none.
        /// </summary>
        private DataSet1.TaramaSablonuRow getSelectedTaramaModu(int ID,string name)
        {
            foreach (DataSet1.TaramaSablonuRow row in Ayarlar.TaramaSablonlariTable)
                if ((ID != -1 && row.ID == ID) || (ID == -1 && row.Sablon.Equals(name)))
                    return row;
            return null;
        }

        private void pdfDosyasınıGösterToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void pdfOcrUygulaTekSayfa(object sender, EventArgs e)
        {
        }

        private void kullanıcıBilgilerimiUnutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void çıkışToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Moves the first-page button toward the centre of the toolbar. The left margin is half
        /// the width minus 210, so an 800-pixel toolbar gives 190.
        /// </summary>
        private void toolStrip3_SizeChanged(object sender, EventArgs e)
        {
            ilkSayfaMenu.Margin = new Padding((toolStrip3.Width / 2) - 210, ilkSayfaMenu.Margin.Top, ilkSayfaMenu.Margin.Right, ilkSayfaMenu.Margin.Bottom);
        }

        /// <summary>
        /// Same centring for the template label, with an offset of 320. A 1000-pixel strip gives a
        /// left margin of 180.
        /// </summary>
        private void StatusMenuSizeChanged(object sender, EventArgs e)
        {
            TaramaSablonTextMenu.Margin = new Padding((statusStrip1.Width / 2) - 320, TaramaSablonTextMenu.Margin.Top, TaramaSablonTextMenu.Margin.Right, TaramaSablonTextMenu.Margin.Bottom);
        }

        /// <summary>
        /// Paints the selected rectangle white on a copy of the current page and saves that copy
        /// over the page's file. It then reloads from disk, so the viewer shows the saved result. A
        /// failed save is reported apart from other failures.
        /// </summary>
        private void resimdeBolgeyiSil(object sender, EventArgs e)
        {
            if (ImageInfoList.Count < 1)
                return;
            int ii = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            try
            {
                // The rectangle is in image pixel coordinates, not screen coordinates, so it can
                // clip the full-size bitmap directly.
                Rectangle RECT = myPictureBox1.GetRectCoordinatesOnDocument();


                Bitmap b = new Bitmap(myPictureBox1.Image);
                using (Graphics graph = Graphics.FromImage(b))
                {
                    // Set the clip region
                    graph.Clip = new Region(RECT);
                    // Clear everything - including the pixels within the clip region
                    graph.Clear(Color.White);
                }

                try
                {
                    // Saved as JPEG at quality 95. First throws if no JPEG encoder is installed,
                    // and the inner catch reports that as a save failure.
                    ImageCodecInfo jpgEncoder = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);

                    System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 95L);
                    myEncoderParameters.Param[0] = myEncoderParameter;

                    b.Save(Ayarlar.MemoryImageFolder + ImageInfoList[ii].FizikselAd, jpgEncoder, myEncoderParameters);
                }
                catch (Exception sex)
                {
                    globalClass.WriteExc("ERR: seciliAlaniSil >> " + Ayarlar.MemoryImageFolder + ImageInfoList[ii].FizikselAd + " >> " + sex.Message);
                    MessageBox.Show(this, "HATA OLUŞTU. Resim alan silme işlemi sonrası kayıt işlemi başarısız !", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                b.Dispose();
                b = null;

                SayfayiYenidenYukle(ii);
                myPictureBox1.Invalidate();

                zalrodexPreviewer1.ReDrawItem(ii);
                zalrodexPreviewer1.ItemImageInvalidate(ii);

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception ex)
            {
                globalClass.WriteExc("ERR: seciliAlaniSil (2) >> " + Ayarlar.MemoryImageFolder + ImageInfoList[ii].FizikselAd + " >> " + ex.Message);
                MessageBox.Show(this, "HATA OLUŞTU (2). Resim alan silme işlemi sonrası kayıt işlemi başarısız !", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs OCR on the selected area or on the whole current page and returns the trimmed text.
        /// The input is copied to a new file name in the memory folder, so the page's own file is
        /// not touched, and it is deleted afterwards. It returns "" when an area is asked for but
        /// none is selected, or when OCR throws.
        /// </summary>
        public string img2OcrText(bool isSelectedArea = true, bool hasDeskew = false, bool isNumeric = false)
        {
            string file= globalClass.getFilename(true);
            string fullfilename = Ayarlar.MemoryImageFolder + file;

            if (isSelectedArea)
            {
                if (myPictureBox1.SelectedImage == null)
                {
                    MessageBox.Show("Lütfen alan seçiniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return "";
                }
                myPictureBox1.SelectedImage.Save(fullfilename, ImageFormat.Jpeg);
            }
            else
            {
                int ci=ImageInfoProcess.getCurrentIndex(ImageInfoList);
                System.IO.File.Copy(Ayarlar.MemoryImageFolder + ImageInfoList[ci].FizikselAd, fullfilename);
            }

                
            WAIT wt = new WAIT();
            wt.setLabel("İşlem yapılıyor. Lütfen bekleyiniz...");
            wt.Show();
            wt.Update();

            string text = "";
            try
            {
                // isNumeric selects the numeric OCR call. hasDeskew is passed through to either call.
                if (!isNumeric)
                    text = Zalrodex.IAClass.ImgFile2Text(fullfilename, Ayarlar.TessdataFolder, Properties.Settings.Default.Lang, hasDeskew);
                else
                    text = Zalrodex.IAClass.ImgFile2TextNumeric(fullfilename, Ayarlar.TessdataFolder, Properties.Settings.Default.Lang, hasDeskew);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Hata oluştu:" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            File.Delete(fullfilename);
            wt.Close();
            wt.Dispose();
            // The OCRWords setting picks the case: 'l' lowercases, 'u' uppercases, and any other
            // value keeps the OCR output's case.
            if (Properties.Settings.Default.OCRWords == 'l')
                return text.ToLower().Trim();
            if (Properties.Settings.Default.OCRWords == 'u')
                return text.ToUpper().Trim();
            return text.Trim();
        }


        /// <summary>
        /// A drop runs OCR on the selected area only when the dragged text is exactly "dragDropPwd"
        /// and the target is a TextBox. The result then replaces that box's text. Other drops are
        /// ignored, and errors are only logged.
        /// </summary>
        private void evrakDragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string val = (string)e.Data.GetData(DataFormats.Text);
                if (val!=null && val.Equals("dragDropPwd") && sender is TextBox)
                {
                    ((TextBox)sender).Text = img2OcrText();
                }
            }
            catch (Exception ex)
            {
                globalClass.WriteExc("evrakDragDrop >> "+ex.Message);
            }
        }

        /// <summary>
        /// Any text data gets the Copy cursor. The marker string itself is only checked on drop.
        /// </summary>
        private void evrakDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void evrakDragOver(object sender, DragEventArgs e)
        {
            
        }

        private void sirketAraClick(object sender, EventArgs e)
        {
        }

        private void sablon1_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void BarkodTaraMenu_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void zalrodexPreviewer1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Only flips the item's checked state. Other code reads the state.
        /// </summary>
        private void uzerineEkleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uzerineEkleToolStripMenuItem.Checked = !uzerineEkleToolStripMenuItem.Checked;
        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        private void label14_Click(object sender, EventArgs e)
        {

        }


    }
}
