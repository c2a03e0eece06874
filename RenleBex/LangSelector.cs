using System;
using System.IO;
using System.Windows.Forms;
using RenleBex.Properties;

namespace RenleBex
{
    /// <summary>
    /// Lists the OCR languages found in the tessdata folder; Tamam makes the chosen one the OCR
    /// language.
    /// </summary>
    public partial class LangSelector : Form
    {
        public bool sOK { get; set; }

        public LangSelector()
        {
            InitializeComponent();
            sOK = false;
            if (!Directory.Exists(Ayarlar.TessdataFolder))
                return;
            foreach (string file in Directory.GetFiles(Ayarlar.TessdataFolder, "*.traineddata"))
            {
                int idx = listBox1.Items.Add(globalClass.getLanguageIDText(Path.GetFileNameWithoutExtension(file)));
                if (Path.GetFileNameWithoutExtension(file) == Settings.Default.Lang)
                    listBox1.SelectedIndex = idx;
            }
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null)
                return;
            // Each item reads "<code> - <name>", so the code is the text before the first " - ".
            string item = listBox1.SelectedItem.ToString();
            Settings.Default.Lang = item.Substring(0, item.IndexOf(" - "));
            sOK = true;
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
