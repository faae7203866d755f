/*
 * Opens SmsUtil on a patient found by surname and works its consent, send and history parts
 * through the helpers in BookingTests. The consent result is read back from the fixture server
 * with RequestPatientSMSConsent. The constructor takes the fixture only so that the collection's
 * server is in place.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    /// <summary>
    /// SmsUtil opened on a patient the caller window shows, as it opens it.
    /// </summary>
    [Collection("kiosk")]
    public class SmsUtilTests
    {
        public SmsUtilTests(KioskFixture fixture)
        {
        }

        /// <summary>
        /// The form reads currentPatientData when it opens, so the search result and
        /// selectedPatientIdx are set first.
        /// </summary>
        static SmsUtil Open(string surname)
        {
            KioskFixture.Call(cb => KioskInterface.RequestSearchPatient(cb, surname, "SN"));
            KioskInterface.selectedPatientIdx = 0;
            KioskInterface.currentPatientData = (PatientData)KioskInterface.PatientDataList[0];
            SmsUtil form = new SmsUtil();
            form.Show();
            return form;
        }

        [Fact]
        public void ConsentIsStoredAsChosen()
        {
            SmsUtil form = Open("chen");
            ComboBox all = BookingTests.Control<ComboBox>(form, "cbALLSMS");
            BookingTests.Control<TabControl>(form, "tcView").SelectedTab = BookingTests.Control<TabPage>(form, "tpConsent");
            // The consent values load asynchronously, so the test waits until the combo has a
            // selection before changing it.
            BookingTests.Pump(() => all.SelectedIndex >= 0);
            Timer closer = BookingTests.ClosePopups();
            // Index 2 is stored as the first consent value, as the read-back array shows.
            all.SelectedIndex = 2;
            BookingTests.Control<RadioButton>(form, "rb1ClinRemind").Checked = true;
            BookingTests.Control<RadioButton>(form, "rb2Callback").Checked = true;
            BookingTests.Control<RadioButton>(form, "rb1ApptRemind").Checked = true;
            BookingTests.Control<RadioButton>(form, "rb2Campaigns").Checked = true;
            // With apply-to-patient cleared, the consent is stored for this mobile, 1006's
            // 0456789012, which is the one read back.
            BookingTests.Control<CheckBox>(form, "cbApplyPatient").Checked = false;
            BookingTests.Click(form, "bUpdate_Click");
            // A successful update closes the form, which is how the test knows the reply has come.
            BookingTests.Pump(() => form.IsDisposed);
            closer.Stop();

            KioskFixture.Call(cb => KioskInterface.RequestPatientSMSConsent(cb, 1006, "0456789012"));
            Assert.Equal(new int[] { 2, 1, 0, 1, 0, 0 }, KioskInterface.PatientSMSConsent);
        }

        [Fact]
        public void AMessageThatCannotBeSentKeepsTheForm()
        {
            SmsUtil form = Open("chen");
            // A blank patient ID makes the send fail; the form must then stay open with its text.
            KioskInterface.currentPatientData.ID = "";
            BookingTests.Control<RichTextBox>(form, "rtbSMSText").Text = "Your results are in.";
            Timer closer = BookingTests.ClosePopups();
            BookingTests.Click(form, "bSMSSend_Click");
            closer.Stop();
            Assert.True(form.Visible);
            form.Dispose();
        }

        [Fact]
        public void ASortedHistoryShowsTheMessageOfTheRowClicked()
        {
            SmsUtil form = Open("smith");
            DataGridView grid = BookingTests.Control<DataGridView>(form, "dgPatientMessages");
            // The wait skips the placeholder row shown before the history loads and needs at least
            // two rows.
            BookingTests.Pump(() => grid.Rows.Count >= 2 && grid.Rows[0].Cells[1].Value.ToString() != "No Messages Sent");
            // Sorting on column 0 changes row order, so the handler must take the message from the
            // clicked row and not from the load order.
            grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            string message = grid.Rows[0].Cells[1].Value.ToString();
            form.GetType().GetMethod("dgPatientMessages_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            // Line breaks in the shown message are replaced by spaces before comparing it with the
            // grid cell's text.
            Assert.Contains(message, BookingTests.Control<RichTextBox>(form, "richTbMessage").Text.Replace("\n", " "));
            form.Dispose();
        }
    }
}
