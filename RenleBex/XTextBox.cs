/*
 * TextBox that also raises KeyDown for plain Tab, which otherwise goes to focus navigation.
 */
using System;
using System.Windows.Forms;

namespace RenleBex
{
    public class XTextBox : System.Windows.Forms.TextBox 
    {
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData.Equals(System.Windows.Forms.Keys.Tab))
            {
                // Shift+Tab does not match; base still runs, so focus moves.
                this.OnKeyDown(new KeyEventArgs(keyData));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
