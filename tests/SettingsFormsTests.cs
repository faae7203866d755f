/*
 * Drives the settings forms against the fixture's kiosk server. Configuration.saveConfig is called
 * directly and the stored settings are reloaded to prove they were written. The PhoneExtension
 * form is clicked through, while a WinForms timer answers the popup it shows. Settings changed for
 * a test are saved first and put back afterwards.
 */
using System;
using System.Windows.Forms;
using TaskTrayApplication;
using TaskTrayApplication.Properties;
using Xunit;

namespace BrareZo.Tests
{
    [Collection("kiosk")]
    public class SettingsFormsTests
    {
        private KioskFixture kiosk;

        public SettingsFormsTests(KioskFixture kiosk)
        {
            this.kiosk = kiosk;
        }

        [Fact]
        public void ConfigurationSave_StoresSettingsAndRegistersAtTheNewPort()
        {
            // Only these three values are restored in the finally block; IPAddress and PortNo are
            // left pointing at the fixture server.
            string printer = Settings.Default.PrinterName, location = Settings.Default.DefaultLocation;
            bool sendSMS = Settings.Default.SendSMSConfState;
            try
            {
                Settings.Default.IPAddress = "127.0.0.1";
                // Port 1 and a cleared kioskRegistered flag mean the wait below can only pass
                // after the save registers at the port being saved.
                Settings.Default.PortNo = "1";
                KioskInterface.kioskRegistered = false;

                // The address is passed with spaces around it and is read back trimmed.
                Assert.Equal("", new Configuration().saveConfig(" 127.0.0.1 ", kiosk.Server.Port.ToString(), "Front Desk", "North Clinic", !sendSMS));

                // Reload rereads the stored settings, so the assertions see what was written
                // rather than the in-memory values.
                Settings.Default.Reload();
                Assert.Equal(kiosk.Server.Port.ToString(), Settings.Default.PortNo);
                Assert.Equal("127.0.0.1", Settings.Default.IPAddress);
                Assert.Equal("Front Desk", Settings.Default.PrinterName);
                Assert.Equal("North Clinic", Settings.Default.DefaultLocation);
                Assert.Equal(!sendSMS, Settings.Default.SendSMSConfState);
                KioskFixture.Wait(() => KioskInterface.kioskRegistered);
            }
            finally
            {
                Settings.Default.PrinterName = printer;
                Settings.Default.DefaultLocation = location;
                Settings.Default.SendSMSConfState = sendSMS;
                Settings.Default.Save();
            }
        }

        [Theory]
        [InlineData(" ", "9080")]
        [InlineData("127.0.0.1", "90a")]
        public void ConfigurationSave_RefusesEmptyAddressOrNonNumericPort(string ip, string port)
        {
            string printer = Settings.Default.PrinterName, savedPort = Settings.Default.PortNo;

            // A refusal returns its message and stores nothing, so the reload must show the
            // printer and port unchanged.
            Assert.NotEqual("", new Configuration().saveConfig(ip, port, "Refused Printer", "", true));

            Settings.Default.Reload();
            Assert.Equal(printer, Settings.Default.PrinterName);
            Assert.Equal(savedPort, Settings.Default.PortNo);
        }

        [Fact]
        public void PhoneExtensionOK_RegistersTheExtensionAndShowsTheTerminalID()
        {
            // Clearing TerminalID first means the assertion below can only pass on the value set
            // by this registration.
            KioskInterface.TerminalID = "";
            string shown = null;
            // The result is shown in a PopupMessage on the form's thread; this closes it.
            Timer closePopup = new Timer();
            closePopup.Interval = 100;
            closePopup.Tick += delegate
            {
                PopupMessage popup = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form is PopupMessage)
                    {
                        popup = (PopupMessage)form;
                    }
                }
                if (popup != null)
                {
                    shown = PopupMessageTests.Find<TextBox>(popup, "tbMessage").Text;
                    popup.DialogResult = DialogResult.OK;
                }
            };
            closePopup.Start();

            PhoneExtension phoneExtension = new PhoneExtension();
            phoneExtension.Show();
            PopupMessageTests.Find<TextBox>(phoneExtension, "tbExtension").Text = "205";
            // The click starts the registration. The form disposes itself once the result popup
            // has closed.
            PopupMessageTests.Find<Button>(phoneExtension, "bOK").PerformClick();

            // Messages are pumped for up to five seconds so that the reply and the popup can run
            // on this thread.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!phoneExtension.IsDisposed && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            closePopup.Dispose();

            Assert.True(phoneExtension.IsDisposed, "the form did not close");
            Assert.NotEqual("", KioskInterface.TerminalID);
            Assert.Contains(KioskInterface.TerminalID, shown);
        }
    }
}
