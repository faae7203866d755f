using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Shows the booking in hand (the appt… fields of KioskInterface) and books it on Confirm.
    /// The result goes back to MakeApptDoc as the DialogResult: OK booked, Abort refused or
    /// failed, No when the user goes back.
    /// </summary>
    public partial class ConfirmAppt : Form
    {
        private PopupMessage confirmPopup;

        public ConfirmAppt()
        {
            InitializeComponent();

            lPatient.Text = KioskInterface.apptPatient.Trim();
            lDoctor.Text = KioskInterface.apptDoctor;
            lLocation.Text = KioskInterface.apptLocation;
            lType.Text = KioskInterface.apptTypeName;
            try
            {
                lDate.Text = DateTime.ParseExact(KioskInterface.apptDate, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd-MM-yyyy");
            }
            catch (Exception)
            {
                lDate.Text = KioskInterface.apptDate;
            }
            lTime.Text = KioskInterface.apptTime;
            // MakeApptDoc stores the comment's line breaks as '^'.
            lComment.Text = KioskInterface.apptComment.Replace("^", Environment.NewLine);

            if (KioskInterface.paymentRequired == 1)
            {
                // Fees are held in cents, so 8000 shows as $80.00.
                lFee.Text = "$" + (PaymentAmount() / 100.0).ToString("0.00", CultureInfo.InvariantCulture);
            }
            else
            {
                label7.Visible = false;
                lFee.Visible = false;
            }
        }

        /// <summary>
        /// The fee of the booking in cents: the telehealth fee for a telehealth type.
        /// </summary>
        private static int PaymentAmount()
        {
            return KioskInterface.isTelehealth == 1 ? KioskInterface.telehealthFees : KioskInterface.paymentFees;
        }

        /// <summary>
        /// Opens the gateway's checkout session for the appointment just booked and, once the
        /// gateway has stored it, logs the checkout as initiated for that appointment. Returns
        /// whether it was logged.
        /// </summary>
        internal static bool StartPayment()
        {
            string sessionId = Guid.NewGuid().ToString();
            Dictionary<string, string> postFields = new Dictionary<string, string>();
            postFields.Add("SessionId", sessionId);
            postFields.Add("Amount", PaymentAmount().ToString());
            postFields.Add("AccountNumber", KioskInterface.payClinicAccNo);
            postFields.Add("CustRef", KioskInterface.apptBookedId.ToString());
            postFields.Add("CustNumber", KioskInterface.apptPatientId.ToString());

            PaymentBambora.createWebRequest(postFields, "test");
            if (PaymentBambora.paymentSessionStored)
            {
                PaymentBambora.logInitiatePayment(sessionId);
                return true;
            }
            KioskInterface.AddToLog("Payment session not stored: " + PaymentBambora.paymentSessionStoredError);
            return false;
        }

        private void bConfirm_Click(object sender, EventArgs e)
        {
            // The buttons stay off until the reply, so the slot cannot be booked twice.
            bConfirm.Enabled = false;
            bBack.Enabled = false;
            Cursor = Cursors.WaitCursor;
            KioskInterface.RequestBookAppt(new EventHandler(BookResult));
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        public delegate void BookResults();
        private void BookResult(object sender, EventArgs e)
        {
            // The reply arrives on a worker thread.
            if (this.InvokeRequired)
            {
                BookResults BR = new BookResults(_BookResult);
                this.Invoke(BR);
            }
            else
            {
                _BookResult();
            }
        }

        private void _BookResult()
        {
            Cursor = Cursors.Default;
            if (!KioskInterface.commsOK)
            {
                confirmPopup = new PopupMessage("errorMessage", "Communications failure", "Appointment booking failed");
                confirmPopup.ShowDialog();
                DialogResult = DialogResult.Abort;
            }
            else if (KioskInterface.apptBooked)
            {
                if (KioskInterface.paymentRequired == 1)
                {
                    StartPayment();
                }
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The slot is gone or the type's vaccine is out of stock (apptNoVaccine);
                // MakeApptDoc tells the user which.
                DialogResult = DialogResult.Abort;
            }
            Close();
        }
    }
}
