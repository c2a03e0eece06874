namespace RenleBex
{
    partial class ImageEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSolaDondur = new System.Windows.Forms.ToolStripButton();
            this.btnSagaDondur = new System.Windows.Forms.ToolStripButton();
            this.btn180Dondur = new System.Windows.Forms.ToolStripButton();
            this.btnCevir = new System.Windows.Forms.ToolStripButton();
            this.btnKaydet = new System.Windows.Forms.ToolStripButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSolaDondur,
            this.btnSagaDondur,
            this.btn180Dondur,
            this.btnCevir,
            this.btnKaydet});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnSolaDondur
            // 
            this.btnSolaDondur.Name = "btnSolaDondur";
            this.btnSolaDondur.Text = "Sola Döndür";
            this.btnSolaDondur.Click += new System.EventHandler(this.btnSolaDondur_Click);
            // 
            // btnSagaDondur
            // 
            this.btnSagaDondur.Name = "btnSagaDondur";
            this.btnSagaDondur.Text = "Sağa Döndür";
            this.btnSagaDondur.Click += new System.EventHandler(this.btnSagaDondur_Click);
            // 
            // btn180Dondur
            // 
            this.btn180Dondur.Name = "btn180Dondur";
            this.btn180Dondur.Text = "180° Döndür";
            this.btn180Dondur.Click += new System.EventHandler(this.btn180Dondur_Click);
            // 
            // btnCevir
            // 
            this.btnCevir.Name = "btnCevir";
            this.btnCevir.Text = "Çevir";
            this.btnCevir.Click += new System.EventHandler(this.btnCevir_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Gray;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // ImageEdit
            // 
            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ImageEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resim Düzenle";
            this.Load += new System.EventHandler(this.ImageEdit_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSolaDondur;
        private System.Windows.Forms.ToolStripButton btnSagaDondur;
        private System.Windows.Forms.ToolStripButton btn180Dondur;
        private System.Windows.Forms.ToolStripButton btnCevir;
        private System.Windows.Forms.ToolStripButton btnKaydet;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
