using System;
using System.Windows.Forms;
using RenleBex.Properties;

namespace RenleBex
{
    /// <summary>
    /// General settings and scan templates. Each tab's Kaydet saves only its own part and tells
    /// the caller which part changed.
    /// </summary>
    public partial class GenelAyarlar : Form
    {
        public bool isOK { get; set; }
        public bool isOKTaramaSablonu { get; set; }

        public GenelAyarlar()
        {
            InitializeComponent();
            propertyGrid1.SelectedObject = Settings.Default;
            dataGridView1.DataSource = Ayarlar.TaramaSablonlariTable;
        }

        private void btnAyarKaydet_Click(object sender, EventArgs e)
        {
            Settings.Default.Save();
            isOK = true;
            Close();
        }

        private void btnSablonKaydet_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            BindingContext[dataGridView1.DataSource].EndCurrentEdit();
            isOKTaramaSablonu = Ayarlar.writeSettingXML();
            Close();
        }
    }
}
