using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Asked at start when the kiosk knows no terminal ID for this desk: the desk's phone
    /// extension is sent and the kiosk assigns the terminal ID, which KioskInterface saves.
    /// </summary>
    public partial class PhoneExtension : Form
    {
        public PhoneExtension()
        {
            InitializeComponent();
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            string extension = tbExtension.Text.Trim();
            if (extension.Length == 0)
            {
                new PopupMessage("errorMessage", "Please enter the phone extension of this desk.", "Phone Extension").ShowDialog();
                return;
            }
            KioskInterface.RegisterExtension(new EventHandler(ShowResult), extension);
        }

        private void ShowResult(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(ShowResult), new object[] { sender, e });
            }
            else
            {
                if (KioskInterface.commsOK && KioskInterface.TerminalID.Length > 0)
                {
                    new PopupMessage("phoneExtension", "This desk is registered as terminal " + KioskInterface.TerminalID + ".", "Phone Extension").ShowDialog();
                    this.Close();
                }
                else
                {
                    new PopupMessage("communicationsFailure", "The kiosk did not assign a terminal ID - please check the extension and try again.", "Phone Extension").ShowDialog();
                }
            }
        }
    }
}
