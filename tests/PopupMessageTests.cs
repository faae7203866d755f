/*
 * Checks PopupMessage on its own. HtmlToText is tested on sample markup, and each dialog kind is
 * shown and one button clicked to see the DialogResult it sets. The confirm-patient kind also
 * reports the list index chosen.
 */
using System.Windows.Forms;
using TaskTrayApplication;
using Xunit;

namespace BrareZo.Tests
{
    public class PopupMessageTests
    {
        /// <summary>
        /// The first case shows how tables are flattened: each row becomes a line, its cells are
        /// joined by one space whatever whitespace lay between them, &lt;br&gt; becomes CRLF and
        /// &amp;amp; is decoded. The last case shows a bare \n becoming CRLF.
        /// </summary>
        [Theory]
        [InlineData("<b>Are you sure?</b><br><br><table><tr><td><b>Doctor:</b></td>  <td>Dr Jo &amp; Co</td></tr><tr><td><b>Time:</b></td><td>2025-03-05 02:30 PM</td></tr></table>",
            "Are you sure?\r\n\r\nDoctor: Dr Jo & Co\r\nTime: 2025-03-05 02:30 PM")]
        [InlineData("<b>Features:</b> Confirm.<br><b>Cancel:</b> Press the red button.", "Features: Confirm.\r\nCancel: Press the red button.")]
        [InlineData("No Vaccine Stock Available.\nWould you like to reserve?", "No Vaccine Stock Available.\r\nWould you like to reserve?")]
        public void HtmlToText_KeepsLinesAndRowsAndDecodes(string html, string text)
        {
            Assert.Equal(text, PopupMessage.HtmlToText(html));
        }

        [Fact]
        public void Buttons_GiveTheResultOfTheirKind()
        {
            Assert.Equal(DialogResult.Yes, Click(new PopupMessage("yesNo", "Sure?", "Confirm"), "bYes"));
            Assert.Equal(DialogResult.No, Click(new PopupMessage("yesNo", "Sure?", "Confirm"), "bNo"));

            PopupMessage info = new PopupMessage("bookingMessage", "Appointment booked.", "Confirmation");
            // The information kind hides the Yes button, leaving OK.
            Assert.False(Find<Button>(info, "bYes").Visible);
            Assert.Equal(DialogResult.OK, Click(info, "bOK"));
        }

        [Fact]
        public void ConfirmPatient_GivesThePickedIndexOrCancel()
        {
            string[] names = { "John Smith", "Mary Smith", "Peter Smith" };
            PopupMessage pick = new PopupMessage("confirmPatient", names, "Please Confirm Patient");
            pick.Show();
            Find<ListBox>(pick, "lbNames").SelectedIndex = 2;
            Assert.Equal(DialogResult.OK, Click(pick, "bOK"));
            // The chosen row is reported as its list index, 2 for the third name.
            Assert.Equal(2, pick.selectedPatientIndex);

            Assert.Equal(DialogResult.Cancel, Click(new PopupMessage("confirmPatient", names, "Please Confirm Patient"), "bCancel"));
        }

        /// <summary>
        /// Searches nested controls too and takes the first match. A missing name makes the [0]
        /// index throw.
        /// </summary>
        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static DialogResult Click(PopupMessage popup, string button)
        {
            // The popup is shown first because PerformClick only raises Click on a control that
            // can be selected.
            popup.Show();
            Find<Button>(popup, button).PerformClick();
            // The result is read before Dispose so it is not lost with the form.
            DialogResult result = popup.DialogResult;
            popup.Dispose();
            return result;
        }
    }
}
