using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Moves a future appointment to another free time with the same doctor, location and type.
    /// ApptUtil opens it on a right click and reloads its table afterwards.
    /// </summary>
    public partial class MoveAppt : Form
    {
        private Appointment appt;
        private string selectedDateString = "";
        /// <summary>
        /// The "HH:mm" times of the slots listed, in the order of lbSlots.
        /// </summary>
        private ArrayList slotTimes = new ArrayList();
        private PopupMessage movePopup;

        public MoveAppt(Appointment appt)
        {
            InitializeComponent();
            this.appt = appt;
            mcDate.MaxSelectionCount = 1;

            lDoctor.Text = appt.DoctorName;
            lLocation.Text = appt.Location;
            lType.Text = appt.Type;
            lCurrent.Text = appt.Date.ToString("dd-MM-yyyy hh:mm tt", CultureInfo.GetCultureInfo("en-AU"));
        }

        private void mcDate_DateChanged(object sender, DateRangeEventArgs e)
        {
            lbSlots.Items.Clear();
            slotTimes.Clear();
            // DateTime.Today is midnight, so any time today passes and only earlier days are
            // refused. The list is already empty either way.
            if (mcDate.SelectionStart < DateTime.Today)
            {
                movePopup = new PopupMessage("errorMessage", "The appointment date must be greater or equal to today.", "Please select an appointment date");
                movePopup.ShowDialog();
            }
            else
            {
                requestSlots();
            }
        }

        private void requestSlots()
        {
            // Kept so the move request at 100 uses the same date the listed slots were fetched
            // for, even if the calendar is not touched again.
            selectedDateString = mcDate.SelectionStart.ToString("yyyy-MM-dd");
            // appt.ID must hold an integer, or int.Parse throws here.
            KioskInterface.RequestMoveSlots(new EventHandler(ShowSlots), int.Parse(appt.ID), selectedDateString);
        }

        public delegate void PopulateSlots();
        private void ShowSlots(object sender, EventArgs e)
        {
            // The reply arrives on a worker thread.
            if (this.InvokeRequired)
            {
                PopulateSlots PS = new PopulateSlots(_PopulateSlots);
                this.Invoke(PS);
            }
            else
            {
                _PopulateSlots();
            }
        }

        private void _PopulateSlots()
        {
            lbSlots.Items.Clear();
            slotTimes.Clear();
            // The lock is held for the whole walk, so this read does not interleave with other
            // code that locks the same list.
            lock (KioskInterface.ScheduleDataList)
            {
                foreach (ScheduleData slot in KioskInterface.ScheduleDataList)
                {
                    // A slot whose time does not parse is dropped before either list grows, so
                    // lbSlots index i still matches slotTimes[i].
                    try
                    {
                        // "14:15" is listed as "02:15 PM".
                        lbSlots.Items.Add(DateTime.ParseExact(slot.Timeslot, "HH:mm", CultureInfo.InvariantCulture).ToString("hh:mm tt", CultureInfo.GetCultureInfo("en-AU")));
                        slotTimes.Add(slot.Timeslot);
                    }
                    catch (Exception) { }
                }
            }
        }

        private void bMove_Click(object sender, EventArgs e)
        {
            // Minus one means no selection. The upper bound keeps the slotTimes lookup at 100 in
            // range.
            if (lbSlots.SelectedIndex < 0 || lbSlots.SelectedIndex >= slotTimes.Count)
            {
                movePopup = new PopupMessage("errorMessage", "Please select an appointment slot.", "Appointment slot not selected");
                movePopup.ShowDialog();
            }
            else
            {
                // Disabled so a second click cannot send a second move. _MoveResult turns it back
                // on for either outcome.
                bMove.Enabled = false;
                KioskInterface.RequestMoveAppt(new EventHandler(MoveResult), int.Parse(appt.ID), selectedDateString, (string)slotTimes[lbSlots.SelectedIndex]);
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public delegate void MoveResults();
        private void MoveResult(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                MoveResults MR = new MoveResults(_MoveResult);
                this.Invoke(MR);
            }
            else
            {
                _MoveResult();
            }
        }

        private void _MoveResult()
        {
            bMove.Enabled = true;
            if (KioskInterface.apptMoved)
            {
                movePopup = new PopupMessage("bookingMessage", "Appointment moved.", "Confirmation");
                movePopup.ShowDialog();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                movePopup = new PopupMessage("bookingMessage", "Slot no longer available.", "Appointment move failed");
                movePopup.ShowDialog();
                // The shown slots are stale after a refusal, so the list is fetched again for the
                // same date.
                requestSlots();
            }
        }
    }
}
