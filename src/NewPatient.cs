/*
 * Collects a new patient's details, checks them, and sends a create request to the kiosk, whose
 * reply arrives later through a callback. On load, the location box is filled from
 * KioskInterface.LocationDataList in list order, and CreatePatient later relies on that order to
 * map the chosen index back to a location ID. A Medicare number, when given, must pass an OPVCheck
 * before any request goes out. The reply is marshalled onto the UI thread, and the form reports
 * the outcome from KioskInterface's shared flags. A borderless title bar lets the user drag the
 * form by tracking the pointer offset between mouse down and mouse up.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Creates a patient on the kiosk. CallerInformation makes this form before it asks for the
    /// locations and shows it once they have arrived, so the location list is filled at load.
    /// </summary>
    public partial class NewPatient : Form
    {
        /// <summary>
        /// Holds whichever popup was shown last; each message creates a new one.
        /// </summary>
        PopupMessage newPtPopup;
        /// <summary>
        /// True only between a title bar mouse down and mouse up.
        /// </summary>
        bool drag;

        public NewPatient()
        {
            InitializeComponent();
            this.Load += NewPatient_Load;
        }

        private void NewPatient_Load(object sender, EventArgs e)
        {
            CallerInformation.setFormLocation(this);

            // Clearing first keeps combo index i equal to list index i, even if Load runs again.
            cbLocation.Items.Clear();
            foreach (LocationData location in KioskInterface.LocationDataList)
            {
                cbLocation.Items.Add(location.Name);
            }
            if (cbLocation.Items.Count > 0)
            {
                cbLocation.SelectedIndex = 0;
            }
        }

        private void bCreate_Click(object sender, EventArgs e)
        {
            // An empty reply means the request was sent, and the outcome arrives later in
            // displayCreateResults; otherwise nothing was sent and the reason is shown.
            string refusal = CreatePatient(new EventHandler(displayCreateResults));
            if (refusal.Length > 0)
            {
                newPtPopup = new PopupMessage("errorMessage", refusal, "Patient not created");
                newPtPopup.ShowDialog();
            }
        }

        /// <summary>
        /// Checks the form, runs the Medicare check when a Medicare number is given, then asks the
        /// kiosk to create the patient; callback gets the kiosk's reply. Returns why nothing was
        /// sent, or "" when the request went.
        /// </summary>
        internal string CreatePatient(EventHandler callback)
        {
            DateTime dob;
            if (tbName.Text.Trim().Length == 0 || tbSurname.Text.Trim().Length == 0 || tbDOB.Text.Trim().Length == 0)
            {
                return "Please enter the first name, surname and date of birth.";
            }
            // "25/12/1980" parses to 25 December 1980 and is sent on as "1980-12-25".
            if (!DateTime.TryParseExact(tbDOB.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dob))
            {
                return "Please enter the date of birth as dd/MM/yyyy.";
            }

            string expiry = "";
            if (tbMediCareNo.Text.Trim().Length > 0)
            {
                // Only the lengths are tested, so year "2027" and month "03" give an expiry of
                // "2027-03".
                if (tbMediCareYear.Text.Length != 4 || tbMediCareMonth.Text.Length != 2)
                {
                    return "Please enter MediCare expiry month and year in full.";
                }
                expiry = tbMediCareYear.Text + "-" + tbMediCareMonth.Text;

                OPVCheck check = new OPVCheck();
                check.name = tbName.Text.Trim();
                check.surname = tbSurname.Text.Trim();
                check.DOB = dob.ToString("yyyy-MM-dd");
                check.gender = cbGender.Text;
                check.medicare = tbMediCareNo.Text.Trim();
                check.medicareline = tbMediCareLine.Text.Trim();
                bool ok = false;
                try
                {
                    ok = check.ExecuteCheck();
                }
                catch (Exception ex)
                {
                    // A check that could not run has not passed.
                }
                if (!ok)
                {
                    // Prefers the check's own reply text, falling back to a fixed message when it
                    // is empty or the check threw.
                    return check.response.Length > 0 ? check.response : "The Medicare details could not be checked.";
                }
            }

            // Stays 0 when the location list was empty and nothing is selected.
            int locationId = 0;
            if (cbLocation.SelectedIndex >= 0)
            {
                // Valid only while the combo items were added in the list's order at load.
                locationId = ((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID;
            }

            KioskInterface.RequestCreatePatient(callback, cbTitle.Text, tbName.Text.Trim(), tbSurname.Text.Trim(), dob.ToString("yyyy-MM-dd"),
                cbGender.Text, tbMobile.Text.Trim(), tbEmail.Text.Trim(), tbAddress.Text.Trim(),
                tbMediCareNo.Text.Trim(), tbMediCareLine.Text.Trim(), expiry, locationId);
            return "";
        }

        public delegate void CreateResults();
        /// <summary>
        /// The kiosk reply may arrive off the UI thread, and showing dialogs or closing the form
        /// must happen on the thread that owns it.
        /// </summary>
        private void displayCreateResults(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                CreateResults cr = new CreateResults(_CreateResults);
                this.Invoke(cr);
            }
            else
            {
                _CreateResults();
            }
        }

        /// <summary>
        /// KioskInterface has already shown a created patient in the caller window.
        /// </summary>
        public void _CreateResults()
        {
            // patientCreated is tested before commsOK, so a success is reported even if both flags
            // are set.
            if (KioskInterface.patientCreated)
            {
                newPtPopup = new PopupMessage("newPt", "The patient has been created.", "Success!");
                newPtPopup.ShowDialog();
                // Only success closes the form; on failure it stays open with its fields kept for
                // another try.
                this.Close();
            }
            else if (!KioskInterface.commsOK)
            {
                newPtPopup = new PopupMessage("communicationsFailure", "Communications failure - please try again.", "Communications failure.");
                newPtPopup.ShowDialog();
            }
            else
            {
                newPtPopup = new PopupMessage("errorMessage", "The patient could not be created.", "Failure!");
                newPtPopup.ShowDialog();
            }
        }

        private void bQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 'Titlebar Handling'

        /// <summary>
        /// Pointer offset within the title bar at mouse down.
        /// </summary>
        Point startPoint = new Point(0, 0);

        private void Titlebar_MouseDown(object sender, MouseEventArgs e)
        {
            startPoint = e.Location;
            drag = true;
        }

        private void Titlebar_MouseMove(object sender, MouseEventArgs e)
        {
            if (drag)
            {
                Point p = PointToScreen(new Point(e.X, e.Y));
                // Pressing at (50,10) and moving the pointer to screen point (450,310) places the
                // form at (400,300), so the grabbed point stays under the pointer.
                this.Location = new Point(p.X - this.startPoint.X, p.Y - this.startPoint.Y);
            }
        }

        private void Titlebar_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        #endregion
    }
}
