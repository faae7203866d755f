/*
 * Shows one message in a dialog whose buttons depend on the kind. Each constructor builds its text
 * first: HTML is turned into plain text by HtmlToText, the appointment and doctor messages are
 * joined, or the payment fields are listed. All of them then call showMessage, which sets the
 * buttons and focus and sizes the window through setMessageHeight. The list constructor hides the
 * text box, fills the list and then fixes the height at 200. Each button handler sets
 * DialogResult, which closes a dialog opened with ShowDialog and returns that value to the caller.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace TaskTrayApplication
{
    /// <summary>
    /// The program's message dialog. Kind "yesNo" answers Yes or No, "confirmPatient" lets the
    /// user pick one of the names, every other kind only has OK.
    /// </summary>
    public partial class PopupMessage : Form
    {
        /// <summary>
        /// Stays 0 unless OK is pressed on a "confirmPatient" dialog that has a selection, so a
        /// caller must check for DialogResult.OK before using it.
        /// </summary>
        public int selectedPatientIndex = 0;

        /// <summary>
        /// Kept so that bOK_Click knows whether to record the selected name.
        /// </summary>
        private string kind;

        public PopupMessage(string kind, string message, string title)
        {
            InitializeComponent();
            showMessage(kind, HtmlToText(message), title);
        }

        public PopupMessage(string kind, string[] names, string title)
        {
            InitializeComponent();
            // The empty text sizes the box for nothing; setMessageHeight(200) below then replaces
            // that height for the list.
            showMessage(kind, "", title);

            tbMessage.Visible = false;
            lbNames.Visible = true;
            foreach (string name in names)
            {
                lbNames.Items.Add(name);
            }
            // An empty names array leaves nothing selected, and selectedPatientIndex then stays 0.
            if (lbNames.Items.Count > 0)
            {
                lbNames.SelectedIndex = 0;
            }
            setMessageHeight(200);
        }

        /// <summary>
        /// Kind "AppointmentMessage": the location or type message and the doctor's message
        /// fetched for the appointment being booked, the ones that are not empty.
        /// </summary>
        public PopupMessage(string kind)
        {
            InitializeComponent();

            string message = "";
            if (KioskInterface.PopupAppointmentMessage.Length > 0)
            {
                message += HtmlToText(KioskInterface.PopupAppointmentMessage);
            }
            if (KioskInterface.PopupDoctorMessage.Length > 0)
            {
                // The blank line goes in only between two messages that are both present; if both
                // are empty, the dialog shows no text.
                if (message.Length > 0)
                {
                    message += "\r\n\r\n";
                }
                message += HtmlToText(KioskInterface.PopupDoctorMessage);
            }
            showMessage(kind, message, "Appointment Message");
        }

        /// <summary>
        /// Kind "PaymentInfo": the payment details of one appointment.
        /// </summary>
        public PopupMessage(string kind, Appointment appt)
        {
            InitializeComponent();

            // Fields are joined as they stand; a null field adds nothing after its label.
            string message = "Payment Status: " + appt.paymentStatus + "\r\n" +
                "Payment Type: " + appt.paymentType + "\r\n" +
                "Card Name: " + appt.cardName + "\r\n" +
                "Card Number: " + appt.cardNumber + "\r\n" +
                "Card Expiry: " + appt.cardExp + "\r\n" +
                "Card Type: " + appt.cardType;
            showMessage(kind, message, "Payment Information");
        }

        private void showMessage(string kind, string message, string title)
        {
            this.kind = kind;
            this.Text = title;
            lTitle.Text = title;
            tbMessage.Text = message;

            if (kind == "yesNo")
            {
                bOK.Visible = false;
                bYes.Visible = true;
                bNo.Visible = true;
                this.ActiveControl = bYes;
            }
            else if (kind == "confirmPatient")
            {
                bOK.Left = bYes.Left;
                bCancel.Visible = true;
                this.ActiveControl = bOK;
            }
            else
            {
                this.ActiveControl = bOK;
            }

            // The message box grows with the text, up to 400 pixels; past that it scrolls.
            int height = TextRenderer.MeasureText(message, tbMessage.Font, new Size(tbMessage.Width - 25, 0), TextFormatFlags.WordBreak).Height + 10;
            // Example: a measured height of 380 becomes 390 and fits; 395 becomes 405, is capped
            // at 400 and gets a vertical scroll bar.
            if (height > 400)
            {
                height = 400;
                tbMessage.ScrollBars = ScrollBars.Vertical;
            }
            setMessageHeight(height);
        }

        private void setMessageHeight(int height)
        {
            tbMessage.Height = height;
            lbNames.Height = height;
            // Buttons are placed from the text box's bottom even when the list is shown instead,
            // which is why both are given the same height. The form ends 12 pixels below the
            // buttons.
            bOK.Top = tbMessage.Bottom + 14;
            bYes.Top = bOK.Top;
            bNo.Top = bOK.Top;
            bCancel.Top = bOK.Top;
            this.ClientSize = new Size(this.ClientSize.Width, bOK.Bottom + 12);
        }

        /// <summary>
        /// Turns a message's simple HTML into plain text: &lt;br&gt; and the ends of paragraphs
        /// and table rows become line breaks, a row's cells are separated by a space, entities are
        /// decoded. Line breaks in the text itself are kept, so plain messages pass unchanged.
        /// </summary>
        internal static string HtmlToText(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            StringBuilder text = new StringBuilder();
            appendText(doc.DocumentNode, text);
            // Breaks are made uniform: "\r\n" first becomes "\n", then every "\n" becomes "\r\n",
            // so "a<br>b" comes out as "a\r\nb". TrimEnd drops the break that the last block adds.
            return text.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n").TrimEnd();
        }

        private static void appendText(HtmlNode node, StringBuilder text)
        {
            if (node.NodeType == HtmlNodeType.Text)
            {
                // Entities are decoded here, so "&amp;" is shown as "&".
                string part = HtmlEntity.DeEntitize(((HtmlTextNode)node).Text);
                string parent = node.ParentNode.Name;
                // Spaces between the tags of a table are layout, not text.
                if ((parent == "table" || parent == "tbody" || parent == "tr") && part.Trim().Length == 0)
                {
                    return;
                }
                text.Append(part);
                return;
            }
            if (node.NodeType == HtmlNodeType.Comment)
            {
                return;
            }

            // Prevents blank lines: a block that starts right after a break adds no second break,
            // and a cell that starts a line gets no leading space.
            bool atLineStart = text.Length == 0 || text[text.Length - 1] == '\n';
            switch (node.Name)
            {
                case "br":
                    text.Append("\n");
                    return;
                // Example: "<tr><td>A</td><td>B</td></tr>" gives "A B" followed by one line break.
                case "td":
                case "th":
                    if (!atLineStart)
                    {
                        text.Append(" ");
                    }
                    break;
                case "tr":
                case "table":
                case "p":
                case "div":
                    if (!atLineStart)
                    {
                        text.Append("\n");
                    }
                    break;
            }

            // Other elements, such as b or span, add only the text of their children.
            foreach (HtmlNode child in node.ChildNodes)
            {
                appendText(child, text);
            }

            // The closing break is added only if the block's content did not already end with one.
            if (node.Name == "tr" || node.Name == "table" || node.Name == "p" || node.Name == "div")
            {
                if (text.Length > 0 && text[text.Length - 1] != '\n')
                {
                    text.Append("\n");
                }
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // A selection is recorded only for "confirmPatient"; other kinds with OK leave the
            // index unchanged.
            if (kind == "confirmPatient" && lbNames.SelectedIndex >= 0)
            {
                selectedPatientIndex = lbNames.SelectedIndex;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void bYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void bNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
