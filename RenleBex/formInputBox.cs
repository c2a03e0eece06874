/*
 * Shows two message lines above a text box and waits for a choice. Tamam, also reached by Enter
 * through AcceptButton, copies the typed text into value before closing. İptal, also reached by
 * Escape through CancelButton, closes with isOK false and value still empty, so callers read both
 * once the dialog returns.
 */
using System;
using System.Windows.Forms;

namespace RenleBex
{
    /// <summary>
    /// Asks the user for one value; isOK is set only by Tamam.
    /// </summary>
    public partial class formInputBox : Form
    {
        public bool isOK { get; set; }
        public string value { get; set; }

        public string msg_text
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public string msg_text2
        {
            get { return label2.Text; }
            set { label2.Text = value; }
        }

        public formInputBox()
        {
            InitializeComponent();
            isOK = false;
            value = "";
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            value = textBox1.Text;
            isOK = true;
            Close();
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
