/*
 * Shows the current patient's vaccines in a grid and reserves the selected one through
 * KioskInterface. Load sizes the five columns, turns off sorting and requests the list with
 * DisplayTable as the callback. That callback moves to the UI thread and refills the bound
 * DataTable from KioskInterface.VaccineList. Reserve sends the selected entry's ID with the
 * patient ID, and its callback shows a popup from KioskInterface.vaccineReserved and then requests
 * the list again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Lists the kiosk's vaccines for the current patient and reserves one for them. Its Name,
    /// "VaccineUtil", is what CallerInformation.remote_Click reads to open the booking form.
    /// </summary>
    public partial class VaccineUtil : Form
    {
        /// <summary>
        /// Bound to dgVaccines in initElements; _PopulateTable empties and refills it each time a
        /// list arrives.
        /// </summary>
        System.Data.DataTable vaccineTable;
        PopupMessage vaccineUtilPopup;
        /// <summary>
        /// Set by title bar MouseDown and cleared by MouseUp; MouseMove moves the form only while
        /// it is true.
        /// </summary>
        bool drag;

        public VaccineUtil()
        {
            InitializeComponent();
            initElements();
            this.Load += VaccineUtil_Load;
        }

        private void initElements()
        {
            CallerInformation.setFormLocation(this);

            vaccineTable = new System.Data.DataTable();
            vaccineTable.Columns.Add("Vaccine", typeof(string));
            vaccineTable.Columns.Add("Quantity", typeof(string));
            vaccineTable.Columns.Add("Arrival Date", typeof(string));
            vaccineTable.Columns.Add("Reserved", typeof(string));
            vaccineTable.Columns.Add("Due Date", typeof(string));
            dgVaccines.DataSource = vaccineTable;
        }

        private void VaccineUtil_Load(object sender, EventArgs e)
        {
            // The grid's columns are set up here, once the binding has made them.
            dgVaccines.Columns[0].Width = (int)(dgVaccines.Width * 0.36);
            dgVaccines.Columns[1].Width = (int)(dgVaccines.Width * 0.14);
            dgVaccines.Columns[2].Width = (int)(dgVaccines.Width * 0.18);
            dgVaccines.Columns[3].Width = (int)(dgVaccines.Width * 0.14);
            // The last column takes what is left, so the widths add up to the grid's Width despite
            // the rounding casts; a 500-pixel grid gives 180, 70, 90, 70 and then 90.
            dgVaccines.Columns[4].Width = dgVaccines.Width - dgVaccines.Columns[0].Width - dgVaccines.Columns[1].Width - dgVaccines.Columns[2].Width - dgVaccines.Columns[3].Width;

            // A row's index is its index in KioskInterface.VaccineList, so the rows keep that order.
            foreach (DataGridViewColumn c in dgVaccines.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            populateData();
        }

        private void populateData()
        {
            if (KioskInterface.currentPatientData != null)
            {
                // A non-numeric patient ID makes int.Parse throw; that and any failure of the
                // request are only written to the console, and no list loads.
                try { KioskInterface.RequestVaccines(new EventHandler(DisplayTable), int.Parse(KioskInterface.currentPatientData.ID)); }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }

        public delegate void PopulateTable();
        /// <summary>
        /// Ignores its arguments and reads KioskInterface.VaccineList; Invoke runs _PopulateTable
        /// on the form's own thread and waits for it, because the bound table and grid must be
        /// changed there.
        /// </summary>
        private void DisplayTable(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                PopulateTable PT = new PopulateTable(_PopulateTable);
                this.Invoke(PT);
            }
            else
            {
                _PopulateTable();
            }
        }

        public void _PopulateTable()
        {
            try
            {
                // Clearing first makes a reload, such as the one after a reservation, replace the
                // rows instead of appending to them.
                vaccineTable.Clear();
                foreach (Vaccine vaccine in KioskInterface.VaccineList)
                {
                    vaccineTable.Rows.Add(vaccine.VaccineName, vaccine.Quantity, vaccine.ArrivalDate, vaccine.ReserveStatus, vaccine.DueDate);
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }

            // Nothing is selected until the user picks a vaccine.
            dgVaccines.ClearSelection();
            // bReserve_Click reads a null CurrentCell as no selection, so Reserve asks for a
            // choice until a row is clicked.
            dgVaccines.CurrentCell = null;
        }

        private void bReserve_Click(object sender, EventArgs e)
        {
            // Row indexes at or past VaccineList.Count have no vaccine behind them: with three
            // vaccines, row 3 gets the same prompt as no selection.
            if (dgVaccines.CurrentCell == null || dgVaccines.CurrentCell.RowIndex >= KioskInterface.VaccineList.Count)
            {
                vaccineUtilPopup = new PopupMessage("errorMessage", "Please select a vaccine.", "No vaccine selected");
                vaccineUtilPopup.ShowDialog();
                return;
            }

            Vaccine vaccine = (Vaccine)KioskInterface.VaccineList[dgVaccines.CurrentCell.RowIndex];
            try
            {
                // A bad patient ID or a failing request is only logged to the console, and then no
                // result popup appears.
                KioskInterface.RequestReserveVaccine(new EventHandler(displayReserveResults), vaccine.ID, int.Parse(KioskInterface.currentPatientData.ID));
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        public delegate void Results();
        /// <summary>
        /// Marshalled like DisplayTable; the outcome comes from KioskInterface.vaccineReserved, not
        /// from the event arguments.
        /// </summary>
        private void displayReserveResults(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Results R = new Results(_Results);
                this.Invoke(R);
            }
            else
            {
                _Results();
            }
        }

        public void _Results()
        {
            if (KioskInterface.vaccineReserved)
            {
                vaccineUtilPopup = new PopupMessage("vaccineUtil", "The vaccine has been reserved.", "Success!");
                vaccineUtilPopup.ShowDialog();
            }
            else
            {
                vaccineUtilPopup = new PopupMessage("vaccineUtil", "The vaccine could not be reserved.", "Failure!");
                vaccineUtilPopup.ShowDialog();
            }

            // The list is reloaded so that it shows the reservation.
            populateData();
        }

        /// <summary>
        /// CallerInformation.remote_Click opens the booking form when the sender is this form.
        /// </summary>
        private void bBook_Click(object sender, EventArgs e)
        {
            // If CallerInformation isn't open, the lookup gives null and the call throws, so the
            // error popup shows and this form stays open; Close runs only after a successful
            // hand-off.
            try
            {
                ((CallerInformation)Application.OpenForms["CallerInformation"]).remote_Click(this);
                this.Close();
            }
            catch (Exception ex)
            {
                vaccineUtilPopup = new PopupMessage("errorMessage", "Please open the booking from Caller Details.", "An error occured!");
                vaccineUtilPopup.ShowDialog();
            }
        }

        private void bQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 'Titlebar Handling'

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
                // Subtracting the MouseDown offset keeps the grabbed point under the cursor: an
                // offset of (10, 5) and a screen point of (410, 305) put the form at (400, 300).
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
