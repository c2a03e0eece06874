using System;
using System.Windows.Forms;

namespace RenleBex
{
    /// <summary>
    /// Small top-most window shown while a long job runs. WaitClass shows it on its own thread and
    /// sets killMe from another one; the timer closes the window on its own thread.
    /// </summary>
    public partial class WAIT : Form
    {
        public bool killMe { get; set; }

        public WAIT()
        {
            InitializeComponent();
        }

        public WAIT(string sx) : this()
        {
            setLabel(sx);
        }

        public void setLabel(string text)
        {
            label1.Text = text;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (killMe)
            {
                timer1.Enabled = false;
                Close();
            }
        }
    }
}
