
/*
 * Holds the keyboard shortcuts and many menu, toolbar and button handlers of the AnaMenu form.
 * Most handlers do little work themselves: they check guards and then hand off to other AnaMenu
 * methods, such as img2OcrText, tasimaIslemi, DosyayiYorumla, listeyiYenile and
 * SayfayiYenidenYukle. The shared state is ImageInfoList plus the current index from
 * ImageInfoProcess.getCurrentIndex, with each page stored in Ayarlar.MemoryImageFolder under its
 * FizikselAd name. Handlers that rewrite a page file reload that page before redrawing the viewer
 * and previewer. Import handlers pass every file to DosyayiYorumla first and call listeyiYenile
 * once at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using System.Drawing.Imaging;
using RenleBex.Properties;

namespace RenleBex
{
	public partial class AnaMenu : Form
	{
		/// <summary>
		/// Acts only when AlanSecMenu is checked, the viewer is in area-selection mode and a
		/// selection image exists; otherwise the double-click is ignored. The OCR text is appended
		/// when uzerineEkleToolStripMenuItem is checked and replaces the box otherwise, with a
		/// leading space in both cases. The text panel is then expanded so the result is visible.
		/// </summary>
		private void myPictureBox1_selectedAreaDoubleClicked(object sender, EventArgs e)
		{
			if (this.AlanSecMenu.Checked && this.myPictureBox1.MouseMode == ImageViewer.ViewerMouseMode.MouseModeAreaSelection && this.myPictureBox1.SelectedImage != null)
			{
				string text = this.img2OcrText(true, false, false);
				if (this.uzerineEkleToolStripMenuItem.Checked)
				{
					this.textBoxDosyaAciklama.Text = this.textBoxDosyaAciklama.Text + " " + text;
				}
				else
				{
					this.textBoxDosyaAciklama.Text = " " + text;
				}
				if (this.splitContainer2.Panel2Collapsed)
				{
					this.splitContainer2.Panel2Collapsed = false;
				}
			}
		}
		/// <summary>
		/// Checks run from top to bottom and the first match returns. The Ctrl+PageUp and
		/// Ctrl+PageDown tests must stay above the plain PageUp and PageDown tests, because those
		/// plain tests ignore modifiers and would also catch the Ctrl combinations. The tests for
		/// Keys.Control need Control alone, so Ctrl+Shift+O matches nothing. F2, F8, F9 and F10
		/// ignore modifiers as well.
		/// </summary>
		private void AnaMenu_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Delete goes through the confirming handler rather than deleting directly.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Delete)
			{
				this.toolStripButton8_Click(null, null);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Prior)
			{
				this.ilkSayfaClick(null, null);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Next)
			{
				this.sonSayfaClick(null, null);
				return;
			}
			// Reached by PageDown with no modifier or with any modifier except Control alone,
			// since Ctrl+PageDown returned earlier.
			if (e.KeyCode == Keys.Next)
			{
				this.NextSayfaClick(null, null);
				return;
			}
			if (e.KeyCode == Keys.Prior)
			{
				this.GeriSayfaMenuClick(null, null);
				return;
			}
			// Keys.Add and Keys.Subtract are the numeric keypad plus and minus keys, not the main
			// keyboard ones.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Add)
			{
				this.ZoomInClick(null, null);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Subtract)
			{
				this.ZoomOutClick(null, null);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Home)
			{
				this.myPictureBox1.AutoScrollPosition = new Point(0, 0);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.End)
			{
				// Jumps to the bottom of the page and resets the horizontal scroll to zero.
				this.myPictureBox1.AutoScrollPosition = new Point(0, this.myPictureBox1.VerticalScroll.Maximum);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Down)
			{
				// Scrolls down 100 units, clamped to Maximum so Value never goes past it; for
				// example, Value 950 with Maximum 1000 gives 1050, which exceeds the limit, so
				// Value becomes 1000.
				this.myPictureBox1.VerticalScroll.Value = ((this.myPictureBox1.VerticalScroll.Value + 100 > this.myPictureBox1.VerticalScroll.Maximum) ? this.myPictureBox1.VerticalScroll.Maximum : (this.myPictureBox1.VerticalScroll.Value + 100));
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Up)
			{
				// Scrolls up 100 units, clamped at zero; for example, Value 30 gives -70, so Value
				// becomes 0.
				this.myPictureBox1.VerticalScroll.Value = ((this.myPictureBox1.VerticalScroll.Value - 100 < 0) ? 0 : (this.myPictureBox1.VerticalScroll.Value - 100));
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Right)
			{
				// Horizontal version of the downward step, clamped the same way to
				// HorizontalScroll.Maximum.
				this.myPictureBox1.HorizontalScroll.Value = ((this.myPictureBox1.HorizontalScroll.Value + 100 > this.myPictureBox1.HorizontalScroll.Maximum) ? this.myPictureBox1.HorizontalScroll.Maximum : (this.myPictureBox1.HorizontalScroll.Value + 100));
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Left)
			{
				this.myPictureBox1.HorizontalScroll.Value = ((this.myPictureBox1.HorizontalScroll.Value - 100 < 0) ? 0 : (this.myPictureBox1.HorizontalScroll.Value - 100));
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.T)
			{
				this.TarayiciMenuClick(sender, e);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.O)
			{
				this.DosyaAcMenuClick(sender, e);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.P)
			{
				this.DosyaYazdirMenuClick(sender, e);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Q)
			{
				this.SilMenuClick(null, null);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
			{
				this.HepsiniSecClick(sender, e);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F11)
			{
				// Ctrl+F11 and plain F9 lead to the same handler, and so do Ctrl+T and F8.
				this.HafizaMenuClick(sender, e);
				return;
			}
			if (e.KeyCode == Keys.F2)
			{
				// Passes AutoDeskUygulaMenu as the sender, so the handler sees the menu item as
				// the source of the call.
				this.AutoDeskewUygulaClick(this.AutoDeskUygulaMenu, null);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.F5)
			{
				this.reThumbsnailsText();
				return;
			}
			if (e.KeyCode == Keys.F9)
			{
				this.HafizaMenuClick(sender, e);
				return;
			}
			if (e.KeyCode == Keys.F10)
			{
				this.EvrakMenuGorunumuClick(sender, e);
				return;
			}
			if (e.KeyCode == Keys.F8)
			{
				this.TarayiciMenuClick(sender, e);
				return;
			}
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
			{
				this.toolStripButton1_Click(null, null);
				return;
			}
		}
		private void AnaMenu_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
		private void sayfaBasiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.myPictureBox1.AutoScrollPosition = new Point(0, 0);
		}
		private void sayfaSonuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.myPictureBox1.AutoScrollPosition = new Point(0, this.myPictureBox1.VerticalScroll.Maximum);
		}
		private void işaretliSayfalarıSolaTaşıToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tasimaIslemi(true);
		}
		private void işaretliSayfalarıSağaTaşıToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tasimaIslemi(false);
		}
		/// <summary>
		/// The confirmation defaults to No (Button2), so pressing Enter cancels; only Yes goes on
		/// to delete the current page.
		/// </summary>
		private void toolStripButton8_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, "Aktif sayfa silinecek. İşleme devam edilsin mi?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				this.seciliOlanResmiSilToolStripMenuItem_Click(null, null);
			}
		}
		private void label6_DoubleClick(object sender, EventArgs e)
		{
		}
		private void label6_MouseDown(object sender, MouseEventArgs e)
		{
		}
		private void label20_MouseDown(object sender, MouseEventArgs e)
		{
		}
		private void label14_MouseDown(object sender, MouseEventArgs e)
		{
		}
		private void tWainAyarlarıToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Each scan mode has two menu items, and this keeps both pairs in sync: the TWAIN-with-UI
		/// pair is checked and the TWAIN and WIA pairs are cleared. The choice is then written to
		/// Settings.Default.
		/// </summary>
		private void TwainMenuWithGUI_Click(object sender, EventArgs e)
		{
			this.TwainMenuWithGUI.Checked = this.TwainMenuWithGUI2.Checked = true;
			this.TwainMenu.Checked = this.TwainMenu1.Checked = false;
			this.WiaMenu.Checked = this.WiaMenu1.Checked = false;
			Settings.Default.IsTwain = true;
			Settings.Default.TaramaShowTwainUI = true;
		}
		private void yenileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.reThumbsnailsText();
		}
		private void restartOcrModule_Click(object sender, EventArgs e)
		{
		}
		private void ocrmodule_memusg_Click(object sender, EventArgs e)
		{
		}
		private void ustbilgikaydet1_Click(object sender, EventArgs e)
		{
		}
        /// <summary>
        /// Keeps only the selected rectangle of the current page and overwrites that page's file
        /// with it as a JPEG. The steps are: read the pixel format and size, reject small images,
        /// map the selection to document coordinates, copy and crop, save, then reload and redraw
        /// the page.
        /// </summary>
        private void seciliAlanDisiniSil_Click(object sender, EventArgs e)
        {
            if (this.ImageInfoList.Count < 1)
            {
                return;
            }
            int currentIndex = ImageInfoProcess.getCurrentIndex(this.ImageInfoList);
            try
            {
                PixelFormat pixelFormat = this.myPictureBox1.Image.PixelFormat;
                int height = this.myPictureBox1.Image.Height;
                int width = this.myPictureBox1.Image.Width;
                // Either side under 100 pixels rejects the image; for example, a 120-wide by
                // 80-high image is refused.
                if (height < 100 || width < 100)
                {
                    MessageBox.Show(this, "Aktif resim ebatları uygun değil (_h | _w < 100px)", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                Rectangle rectCoordinatesOnDocument = this.myPictureBox1.GetRectCoordinatesOnDocument();
                Bitmap bitmap;
                // The clone is disposed at the end of the using block, while new Bitmap leaves a
                // separate copy in bitmap that outlives it.
                using (Image image = this.myPictureBox1.Image.Clone() as Image)
                    bitmap = new Bitmap(image);
                // Bitmap.Clone throws if the rectangle lies outside the bitmap or is empty; that
                // exception goes to the outer catch, which logs it with the "(2)" tag.
                Bitmap cropped = bitmap.Clone(rectCoordinatesOnDocument, pixelFormat);
                GCHandle croppedHandle = GCHandle.Alloc(cropped, GCHandleType.Normal);
                GCHandle bitmapHandle = GCHandle.Alloc(bitmap, GCHandleType.Normal);
                try
                {
                    // First throws if no JPEG encoder is installed; the inner catch logs that case
                    // and shows a message.
                    ImageCodecInfo encoder = ImageCodecInfo.GetImageEncoders().First((ImageCodecInfo c) => c.FormatID == ImageFormat.Jpeg.Guid);
                    EncoderParameters encoderParameters = new EncoderParameters(1);
                    encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 95L);
                    // Saving to the same path replaces the page file; the plain concatenation
                    // needs MemoryImageFolder to end with a directory separator.
                    cropped.Save(Ayarlar.MemoryImageFolder + this.ImageInfoList[currentIndex].FizikselAd, encoder, encoderParameters);
                }
                catch (Exception ex)
                {
                    globalClass.WriteExc("ERR: seciliAlanDisiSil >> " + Ayarlar.MemoryImageFolder + this.ImageInfoList[currentIndex].FizikselAd + " >> " + ex.Message);
                    MessageBox.Show(this, "HATA OLUŞTU. Resim seçim dışı silme işlemi sonrası kayıt işlemi başarısız !", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Cleanup and reload run after the inner catch, so they happen whether or not the
                // save worked; after a failed save the reload shows the unchanged file.
                cropped.Dispose();
                cropped = null;
                croppedHandle.Free();
                bitmap.Dispose();
                bitmap = null;
                bitmapHandle.Free();
                GC.Collect();
                // The page is reloaded from disk first, so the viewer invalidation and the
                // previewer redraw draw the new file; clearing IsRect then drops the selection.
                this.SayfayiYenidenYukle(currentIndex);
                this.myPictureBox1.Invalidate();
                this.zalrodexPreviewer1.ReDrawItem(currentIndex);
                this.zalrodexPreviewer1.ItemImageInvalidate(currentIndex);
                this.myPictureBox1.IsRect = false;
            }
            catch (Exception ex2)
            {
                globalClass.WriteExc("ERR: seciliAlanDisiSil (2) >> " + Ayarlar.MemoryImageFolder + this.ImageInfoList[currentIndex].FizikselAd + " >> " + ex2.Message);
                MessageBox.Show(this, "HATA OLUŞTU (2). Resim seçim dışı silme işlemi sonrası kayıt işlemi başarısız !", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
		/// <summary>
		/// Passes the zero-based last index to HafizadanResimSecimiDegistir but the count itself to
		/// setCurrentPage; with 5 pages these are 4 and 5, and with an empty list they are -1 and
		/// 0.
		/// </summary>
		private void listeyiYenileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.HafizadanResimSecimiDegistir(this.ImageInfoList.Count - 1);
			this.zalrodexPreviewer1.Refresh();
			ImageInfoProcess.setCurrentPage(this.ImageInfoList, this.ImageInfoList.Count);
		}
		private void bilgiToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		private void xMLAyarDosyalarınıYendenYükleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Update forces the wait window to paint before readSettingXML blocks the UI thread;
			// the window is closed and disposed once loading returns.
			WAIT w = new WAIT();
			w.setLabel("Ayarlar yükleniyor.\r\nLütfen bekleyiniz...");
			w.Show();
			w.Update();
			Ayarlar.readSettingXML();
			w.Close();
			w.Dispose();
		}
		/// <summary>
		/// Turns loose date text into day.month.year text, and returns an empty string for any
		/// shape it does not handle. With a comma or a dot after the first character, the text is
		/// split on the comma if one is present and otherwise on the dot, and exactly three parts
		/// are needed. Mixed text such as "5,3.07" splits on the comma into two parts and gives "".
		/// A null input throws at IndexOf.
		/// </summary>
		private string text2FormatedDate(string _tarih)
		{
			string result = "";
			if (_tarih.IndexOf(',') > 0 || _tarih.IndexOf('.') > 0)
			{
				string[] parcalar = null;
				if (_tarih.IndexOf(',') > 0)
				{
					parcalar = _tarih.Split(',');
				}
				else
				{
					parcalar = _tarih.Split('.');
				}
				if (parcalar != null && parcalar.Length == 3)
				{
					// Convert.ToInt32 throws FormatException for a non-numeric year, and this
					// method does not catch it. Year 0 becomes 2000, 1 to 14 become 2000 plus the
					// year, 15 to 98 become 1900 plus the year, and four-digit years pass through
					// unchanged.
					int yil = Convert.ToInt32(parcalar[2]);
					int tamYil = 0;
					if (yil < 99)
					{
						if (yil == 0)
						{
							tamYil = 2000;
						}
						else
						{
							if (yil < 15)
							{
								tamYil = 2000 + yil;
							}
							else
							{
								tamYil = 1900 + yil;
							}
						}
					}
					else
					{
						tamYil = yil;
					}
					// Pads single-digit day and month parts; for example, "5,3,07" gives
					// "05.03.2007" and "12.11.85" gives "12.11.1985".
					if (parcalar[0].Length == 1)
					{
						parcalar[0] = "0" + parcalar[0];
					}
					if (parcalar[1].Length == 1)
					{
						parcalar[1] = "0" + parcalar[1];
					}
					result = parcalar[0] + "." + parcalar[1] + "." + tamYil.ToString();
				}
			}
			else if (_tarih.Length == 4)
			{
				// Four digits are read as one-digit day, one-digit month and two-digit year; for
				// example, "5307" gives "05.03.2007".
				int yil = Convert.ToInt32(_tarih.Substring(2));
				int tamYil = 0;
				if (yil == 0)
				{
					tamYil = 2000;
				}
				else
				{
					if (yil < 15)
					{
						tamYil = 2000 + yil;
					}
					else
					{
						tamYil = 1900 + yil;
					}
				}
				result = "0" + _tarih[0].ToString() + ".0" + _tarih[1].ToString() + "." + tamYil.ToString();
			}
			else if (_tarih.Length == 6)
			{
				// Six digits are read as one-digit day, one-digit month and a four-digit year
				// taken as is; for example, "531985" gives "05.03.1985".
				result = "0" + _tarih[0].ToString() + ".0" + _tarih[1].ToString() + "." + _tarih.Substring(2);
			}
			else if (_tarih.Length == 8)
			{
				// Eight digits are read as ddMMyyyy; for example, "05031985" gives "05.03.1985".
				result = _tarih[0].ToString() + _tarih[1].ToString() + "." + _tarih[2].ToString() + _tarih[3].ToString() + "." + _tarih.Substring(4);
			}
			return result;
		}
        private void tümSayfalarıEvrakOlarakAyarlaToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the current page's file in ImageEdit as a modal dialog, and reloads the page only
        /// when the dialog reports _saveOk.
        /// </summary>
        private void btnEditImage_Click(object sender, EventArgs e)
        {
            if (ImageInfoList.Count < 1)
            {
                return;
            }
            int currentIndex = ImageInfoProcess.getCurrentIndex(ImageInfoList);
            string fileName = Ayarlar.MemoryImageFolder+ImageInfoList[currentIndex].FizikselAd;
            ImageEdit ie = new ImageEdit();
            ie.fullPath = fileName;
            ie.ShowDialog();
            if (ie._saveOk)
            {
                this.SayfayiYenidenYukle(currentIndex);
            } 
        }
		/// <summary>
		/// Encodes the UTF-8 bytes of the text as Base64; for example, "ab" becomes the bytes 61 62
		/// and then "YWI=". A null input throws inside GetBytes.
		/// </summary>
		private string Base64Encode(string plainText)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(plainText);
			return Convert.ToBase64String(bytes);
		}
        private void IsaretliSayfalariSilMenu1_Click(object sender, EventArgs e)
        {
            if (this.ImageInfoList.Count == 0)
            {
                return;
            }
            this.DialogResult = MessageBox.Show(this, "Seçilmiş sayfalar silinecek. İşleme devam edilsin mi?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (this.DialogResult != DialogResult.Yes)
            {
                return;
            }
            // Walks backwards so that, if deleting an entry shrinks ImageInfoList, the entries not
            // yet visited keep their indices. The thumbnails are refreshed once, after all
            // deletions.
            for (int i = this.ImageInfoList.Count - 1; i >= 0; i--)
            {
                if (this.ImageInfoList[i].isChecked)
                {
                    this.HafizadanSeciliResmiSil(this.ImageInfoList[i]);
                }
            }
            this.reThumbsnailsText();
            this.zalrodexPreviewer1.Invalidate();
        }
        private void btnSeciliSolaTasi_Click(object sender, EventArgs e)
        {
            this.tasimaIslemi(true);
        }
        private void btnSeciliSagaTasi_Click(object sender, EventArgs e)
        {
            this.tasimaIslemi(false);
        }
        /// <summary>
        /// A right-click asks how many single moves to the left to make. isOK and value are copied
        /// into locals before the input box is disposed.
        /// </summary>
        private void btnSeciliSolaTasi_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                formInputBox formInputBox = new formInputBox();
                formInputBox.msg_text = "Kaç adım sola taşıma yapmak istersiniz?";
                formInputBox.msg_text2 = "[Taşınacak ilk sayfa no] - [Hangi sayfanın soluna taşınacak] = ?";
                formInputBox.ShowDialog();
                bool isOK = formInputBox.isOK;
                string value = formInputBox.value;
                formInputBox.Dispose();
                if (isOK)
                {
                    int num;
                    // Non-numeric input becomes -1 and does nothing, as does zero or a negative
                    // count. Input such as "3" runs up to three moves and stops at the first one
                    // that returns false.
                    try
                    {
                        num = int.Parse(value);
                    }
                    catch
                    {
                        num = -1;
                    }
                    if (num > 0)
                    {
                        for (int i = 1; i <= num; i++)
                        {
                            if (!this.tasimaIslemi(true))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of the left-move handler, repeating moves to the right, with an empty second hint
        /// line.
        /// </summary>
        private void btnSeciliSagaTasi_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                formInputBox formInputBox = new formInputBox();
                formInputBox.msg_text = "Kaç adım sağa taşıma yapmak istersiniz?";
                formInputBox.msg_text2 = "";
                formInputBox.ShowDialog();
                bool isOK = formInputBox.isOK;
                string value = formInputBox.value;
                formInputBox.Dispose();
                if (isOK)
                {
                    int num;
                    try
                    {
                        num = int.Parse(value);
                    }
                    catch
                    {
                        num = -1;
                    }
                    if (num > 0)
                    {
                        for (int i = 1; i <= num; i++)
                        {
                            if (!this.tasimaIslemi(false))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Same OCR-into-text-box flow as the double-click handler, but guarded only by a non-empty
		/// page list.
		/// </summary>
		private void GetirMenuClick(object sender, EventArgs e)
		{
			if (this.ImageInfoList.Count < 1)
			{
				return;
			}
			string text = this.img2OcrText(true, false, false);
			if (this.uzerineEkleToolStripMenuItem.Checked)
			{
				this.textBoxDosyaAciklama.Text = this.textBoxDosyaAciklama.Text + " " + text;
			}
			else
			{
				this.textBoxDosyaAciklama.Text = " " + text;
			}
			if (this.splitContainer2.Panel2Collapsed)
			{
				this.splitContainer2.Panel2Collapsed = false;
			}
		}
		private void button1_Click_1(object sender, EventArgs e)
		{
			this.splitContainer2.Panel2Collapsed = true;
		}
		/// <summary>
		/// Shows a wait window, passes each dropped file to DosyayiYorumla with the same flags the
		/// file dialog uses, and refreshes the list once after all files. startIndex is not read in
		/// the body.
		/// </summary>
		public void DragDropGetFiles(string[] files, int startIndex)
		{
			WAIT wait = new WAIT();
			wait.setLabel("Dosya yükleniyor.\r\nLütfen bekleyiniz...");
			wait.Show();
			wait.Update();
			foreach (string fileName in files)
			{
				this.DosyayiYorumla(new FileInfo(fileName), true, false, false, "");
			}
			this.listeyiYenile();
			wait.Close();
			wait.Dispose();
		}
		private void btnDosyaSec_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = true;
			openFileDialog.FileName = "";
			openFileDialog.Filter = "Tüm İşlenebilir Dosyalar|*.pdf;*.tif;*.tiff;*.jpg;*.jpeg;*.png;*.bmp|PDF|*.pdf|TIF|*.tif;*.tiff|Jpeg|*.jpg;*.jpeg|PNG|*.png|BMP|*.bmp";
			openFileDialog.Title = "Dosya Seç";
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				openFileDialog.Dispose();
				return;
			}
			if (openFileDialog.FileNames.Length == 0)
			{
				openFileDialog.Dispose();
				return;
			}
			// Only the first selected file's folder is checked, so a selection from another folder
			// passes even if later files sit in the memory folder.
			FileInfo fileInfo = new FileInfo(openFileDialog.FileNames[0]);
			// Only the first selected file's folder is checked. MemoryImageFolder is expected to
			// end with the directory separator, and the comparison ignores case.
			if (fileInfo.DirectoryName.ToLower() + Path.DirectorySeparatorChar == Ayarlar.MemoryImageFolder.ToLower())
			{
				MessageBox.Show(this, "Memory klasöründen dosya seçilemez!", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				openFileDialog.Dispose();
				return;
			}
			WAIT wait = new WAIT();
			wait.setLabel("İşlem yapılıyor. Lütfen bekleyiniz...");
			wait.Show();
			wait.Update();
			for (int i = 0; i < openFileDialog.FileNames.Length; i++)
			{
				this.DosyayiYorumla(new FileInfo(openFileDialog.FileNames[i]), true, false, false, "");
			}
			this.listeyiYenile();
			// After import, PDF and TIFF files left in the memory folder are deleted. ToLower uses
			// the current culture, and under Turkish culture "I" lowers to a dotless "ı", so
			// ".TIF" becomes ".tıf"; the extra entries catch those names.
			string[] files = Directory.GetFiles(Ayarlar.MemoryImageFolder, "*.*");
			if (files != null && files.Length != 0)
			{
				foreach (string fileName in files)
				{
					FileInfo fileInfo2 = new FileInfo(fileName);
					string extension = fileInfo2.Extension.ToLower();
					if (extension == ".pdf" || extension == ".tif" || extension == ".tiff" || extension == ".tıf" || extension == ".tıff")
					{
						fileInfo2.Delete();
					}
				}
			}
			openFileDialog.Dispose();
			wait.Close();
			wait.Dispose();
		}
		private void sayfayiTexteCevir_Click(object sender, EventArgs e)
		{
			if (this.ImageInfoList.Count == 0)
			{
				return;
			}
			// Converts the whole page and always replaces the box contents, with no leading space
			// and no append option.
			this.textBoxDosyaAciklama.Text = this.img2OcrText(false, true, false);
			if (this.splitContainer2.Panel2Collapsed)
			{
				this.splitContainer2.Panel2Collapsed = false;
			}
		}
		private void zalroDexcomToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// The button caption is updated from Settings.Default.Lang only when the selector reports
		/// sOK; the selector is disposed either way.
		/// </summary>
		private void btnOcrLang_Click(object sender, EventArgs e)
		{
			LangSelector langSelector = new LangSelector();
			langSelector.ShowDialog();
			if (langSelector.sOK)
			{
				this.btnOcrLang.Text = "OCR: " + Settings.Default.Lang;
			}
			langSelector.Dispose();
		}
		private void bilgiToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			if (this.ImageInfoList.Count == 0)
			{
				return;
			}
			int currentIndex = ImageInfoProcess.getCurrentIndex(this.ImageInfoList);
			// Shows the memory folder and the current page's physical file name on separate lines.
			MessageBox.Show(Ayarlar.MemoryImageFolder + "\r\n\r\n" + this.ImageInfoList[currentIndex].FizikselAd);
		}
		private void mnTumunuSec_Click(object sender, EventArgs e)
		{
			this.textBoxDosyaAciklama.SelectAll();
		}
		private void mnTumunuKopyala_Click(object sender, EventArgs e)
		{
			// Selects everything first, so Copy takes the whole text instead of only the current
			// selection.
			this.textBoxDosyaAciklama.SelectAll();
			this.textBoxDosyaAciklama.Copy();
		}
		private void mnSecimiKopyala_Click(object sender, EventArgs e)
		{
			this.textBoxDosyaAciklama.Copy();
		}
		private void kaydetToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = "";
			saveFileDialog.Filter = "Text|*.txt";
			saveFileDialog.Title = "Kaydet";
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				saveFileDialog.Dispose();
				return;
			}
			// The file name is read before the dialog is disposed. WriteAllText replaces any
			// existing file and writes a UTF-8 byte order mark; write errors are not caught here.
			string fileName = saveFileDialog.FileName;
			saveFileDialog.Dispose();
			File.WriteAllText(fileName, this.textBoxDosyaAciklama.Text, Encoding.UTF8);
		}
		private void bellektenResimAlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!Clipboard.ContainsImage())
			{
				MessageBox.Show(this, "Bellekte resim yok!", "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			globalClass.getFilename(true);
			// Uses one fixed file name in AppFolder, so each paste deletes and replaces the
			// previous temporary image before it is imported.
			string memFile = Path.Combine(Ayarlar.AppFolder, "mem.jpg");
			if (File.Exists(memFile))
			{
				File.Delete(memFile);
			}
			Image image = Clipboard.GetImage();
			ImageCodecInfo encoder = ImageCodecInfo.GetImageEncoders().First((ImageCodecInfo c) => c.FormatID == ImageFormat.Jpeg.Guid);
			EncoderParameters encoderParameters = new EncoderParameters(1);
			// The clipboard image is saved as a JPEG at quality 90, then imported and listed like
			// a file chosen by the user.
			encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
			image.Save(memFile, encoder, encoderParameters);
			image.Dispose();
			this.DosyayiYorumla(new FileInfo(memFile), true, false, false, "");
			this.listeyiYenile();
		}
		private void zalrodexcomToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Process.Start with a web address hands it to the system's default handler.
			System.Diagnostics.Process.Start("http://www.scanner-vendor.example");
		}
		private void renleBexToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.scanner-vendor.example/scanner.asp");
		}
		private void istekÖneriBildirToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://scanner-vendor.example/feedback.asp");
		}
		private void hakkındaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this, "RenleBex - 06/2020", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		private void label1_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.scanner-vendor.example");
		}
		private void mnsecimiTextCevirNum_Click(object sender, EventArgs e)
		{
			if (this.ImageInfoList.Count < 1)
			{
				return;
			}
			string text = this.img2OcrText(true, false, true);
			if (this.uzerineEkleToolStripMenuItem.Checked)
			{
				this.textBoxDosyaAciklama.Text = this.textBoxDosyaAciklama.Text + " " + text;
			}
			else
			{
				this.textBoxDosyaAciklama.Text = " " + text;
			}
			if (this.splitContainer2.Panel2Collapsed)
			{
				this.splitContainer2.Panel2Collapsed = false;
			}
		}
		/// <summary>
		/// The designer components are released only when disposing is true, which means a call
		/// from Dispose() rather than from the finalizer; the base Dispose runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
