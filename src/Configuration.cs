using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Edits the kiosk address and port, the printer, the default location and whether an SMS
    /// confirmation is sent. The tray keeps one instance and shows it again and again, so it is
    /// only hidden when closed.
    /// </summary>
    public partial class Configuration : Form
    {
        public Configuration()
        {
            InitializeComponent();
        }

        public void showConfig()
        {
            // A second call while the window is open only raises it.
            if (this.Visible)
            {
                this.BringToFront();
                return;
            }

            tbIPAddress.Text = Properties.Settings.Default.IPAddress;
            tbPortNo.Text = Properties.Settings.Default.PortNo;
            tbDefaultLocation.Text = Properties.Settings.Default.DefaultLocation;
            cbSendSMS.Checked = Properties.Settings.Default.SendSMSConfState;

            cbPrinterName.Items.Clear();
            try
            {
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    cbPrinterName.Items.Add(printer);
                }
            }
            catch (Exception ex)
            {
                KioskInterface.AddToLog("Printers not listed: " + ex.Message);
            }
            cbPrinterName.Text = Properties.Settings.Default.PrinterName;

            // The tray's registration monitor leaves the kiosk alone while this is open.
            KioskInterface.isBusyWithConfig = true;
            this.ShowDialog();
            KioskInterface.isBusyWithConfig = false;
        }

        /// <summary>
        /// Checks and saves the settings; a changed address or port connects and registers with
        /// that kiosk. Returns why nothing was saved, or "" when saved.
        /// </summary>
        internal string saveConfig(string ipAddress, string portNo, string printerName, string defaultLocation, bool sendSMS)
        {
            ipAddress = ipAddress.Trim();
            portNo = portNo.Trim();
            int port;
            if (ipAddress.Length == 0)
            {
                return "Please enter the kiosk address.";
            }
            if (!int.TryParse(portNo, out port))
            {
                return "The port must be a number.";
            }

            bool kioskChanged = ipAddress != Properties.Settings.Default.IPAddress || portNo != Properties.Settings.Default.PortNo;

            Properties.Settings.Default.IPAddress = ipAddress;
            Properties.Settings.Default.PortNo = portNo;
            Properties.Settings.Default.PrinterName = printerName.Trim();
            Properties.Settings.Default.DefaultLocation = defaultLocation.Trim();
            Properties.Settings.Default.SendSMSConfState = sendSMS;
            Properties.Settings.Default.Save();

            if (kioskChanged)
            {
                KioskInterface.ChangeKiosk(ipAddress, portNo);
            }
            return "";
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            string error = saveConfig(tbIPAddress.Text, tbPortNo.Text, cbPrinterName.Text, tbDefaultLocation.Text, cbSendSMS.Checked);
            if (error.Length > 0)
            {
                new PopupMessage("errorMessage", error, "Configuration not saved").ShowDialog();
            }
            else
            {
                this.Close();
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
