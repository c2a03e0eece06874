/*
 * Loads the image at fullPath into an in-memory bitmap when the form loads, lets each toolbar
 * button turn or mirror that bitmap in place through Dondur, and on Kaydet encodes it back over
 * the same path. A caller sets fullPath before showing the form and reads _saveOk afterwards to
 * learn whether the file was rewritten; closing the form any other way leaves it false.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RenleBex
{
    /// <summary>
    /// Rotates or flips the page at fullPath; Kaydet writes it back as JPEG quality 95.
    /// </summary>
    public partial class ImageEdit : Form
    {
        public string fullPath { get; set; }
        public bool _saveOk { get; set; }

        public ImageEdit()
        {
            InitializeComponent();
        }

        private void ImageEdit_Load(object sender, EventArgs e)
        {
            // Read through a copy of the bytes so the file can be written back while it is shown.
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(fullPath)))
            {
                // Copying into a new Bitmap detaches the picture from the stream, which
                // Image.FromStream needs open for the image's lifetime and which the using block
                // disposes.
                pictureBox1.Image = new Bitmap(Image.FromStream(ms));
            }
        }

        private void Dondur(RotateFlipType rotateFlipType)
        {
            pictureBox1.Image.RotateFlip(rotateFlipType);
            pictureBox1.Refresh();
        }

        private void btnSolaDondur_Click(object sender, EventArgs e)
        {
            // A 270-degree clockwise turn is the same as 90 degrees to the left.
            Dondur(RotateFlipType.Rotate270FlipNone);
        }

        private void btnSagaDondur_Click(object sender, EventArgs e)
        {
            Dondur(RotateFlipType.Rotate90FlipNone);
        }

        private void btn180Dondur_Click(object sender, EventArgs e)
        {
            Dondur(RotateFlipType.Rotate180FlipNone);
        }

        private void btnCevir_Click(object sender, EventArgs e)
        {
            Dondur(RotateFlipType.RotateNoneFlipX);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            ImageCodecInfo jpgEncoder = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 95L);
            pictureBox1.Image.Save(fullPath, jpgEncoder, encoderParameters);
            _saveOk = true;
            Close();
        }
    }
}
