/*
 * Shows the current patient's appointments in a read-only grid and lets the user confirm, cancel,
 * move or cancel billing for rows whose status says "future". The constructor binds a DataTable to
 * the grid, then asks KioskInterface for the appointments with DisplayTable as the callback; that
 * callback moves to the UI thread and refills the table from KioskInterface.PatientApptHistory.
 * Selecting a row lays confirm, cancel, indicator and payment controls over it, and their requests
 * report back through displayCancelConfirmResults, which shows the outcome and reloads. Every
 * handler treats a grid row index as an index into PatientApptHistory, so the grid's row order
 * must match that list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TaskTrayApplication.Properties;
using System.Timers;

namespace TaskTrayApplication
{
    public partial class ApptUtil : Form
    {
        /// <summary>
        /// Bound as the grid's DataSource. The order in which its columns are added fixes the grid
        /// column indexes used below.
        /// </summary>
        System.Data.DataTable patientApptTable;
        int Scrollwidth = SystemInformation.VerticalScrollBarWidth;

        /// <summary>
        /// Set by index in initElements once the table is bound. The handlers use them for widths
        /// and button positions.
        /// </summary>
        DataGridViewColumn DoctorColumn, LocationColumn, DateColumn, TimeColumn, ApptTypeColumn, StatusColumn, ConfirmCancelColumn;
        DataGridViewImageColumn PaymentStatusColumn;

        /// <summary>
        /// These must match the order of the columns added to patientApptTable. The confirm/cancel
        /// column, index 7, is fetched with a literal instead.
        /// </summary>
        int doctorCIndex = 0, locationCIndex = 1, dateCIndex = 2, timeCIndex = 3, apptTCIndex = 4, statusCIndex = 5, paymentCIndex = 6;

        /// <summary>
        /// Holds whichever yes/no or message dialog was shown last. Each use replaces it with a new
        /// instance.
        /// </summary>
        PopupMessage PaymentInfoPopup;
        PopupMessage apptUtilPopup;
        /// <summary>
        /// True from a mouse press on the title bar until its release. While true, mouse moves drag
        /// the form.
        /// </summary>
        bool drag;

        /// <summary>
        /// The dollar sign marks a "pre-auth" payment status and the exclamation mark marks "init".
        /// See _PopulateTable.
        /// </summary>
        Image Exclamation = Properties.Resources.Exclamation_mark;
        Image Dollarsign = Properties.Resources.DollarSign;

        /// <summary>
        /// Order matters: controls must exist before initElements binds the table and sizes the
        /// columns, and the table must exist before populateData's callback fills it.
        /// </summary>
        public ApptUtil()
        {
            InitializeComponent();
            initElements();
            populateData();

            // Starts with no current cell, so SelectionChanged keeps the overlay buttons hidden
            // until the user picks a row.
            dgApptHistory.ClearSelection();
            dgApptHistory.CurrentCell = null;

            this.Load += ApptUtil_Load;
        }

        /// <summary>
        /// Gives the height the taskbar takes from the primary screen. For example, bounds of 1080
        /// and a working area of 1040 give 40. A taskbar docked to a side leaves the heights equal
        /// and gives 0.
        /// </summary>
        public static int GetTaskbarHeight()
        {
            return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
        }

        private void initElements()
        {
            CallerInformation.setFormLocation(this);

            // Centres the grid in the client area: (766 - 710) / 2 = 28. This replaces the
            // designer's X of 26.
            dgApptHistory.Left = (this.ClientSize.Width - dgApptHistory.Width) / 2;

            lApptLabel.Left = (this.ClientSize.Width - lApptLabel.Width) / 2;


            // These overlay controls stay hidden until SelectionChanged finds a future row.
            bConfirmAppt.Visible = false;
            bCancelAppt.Visible = false;
            lbIndicator.Visible = false;
            bPaymentInfo.Visible = false;
            bPaymentInfo.TabStop = false;

            bPaymentInfo.FlatStyle = FlatStyle.Flat;                          // Remove border
            bPaymentInfo.FlatAppearance.BorderSize = 0;                       // Remove border
            // Alpha 0 makes the border colour fully transparent.
            bPaymentInfo.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);  // Transparent border

            patientApptTable = new System.Data.DataTable();

            patientApptTable.Columns.Add("Doctor", typeof(string));
            patientApptTable.Columns.Add("Location", typeof(string));
            patientApptTable.Columns.Add("Date", typeof(string));
            patientApptTable.Columns.Add("Time", typeof(string));
            patientApptTable.Columns.Add("Appointment\nType", typeof(string));
            patientApptTable.Columns.Add("Status", typeof(string));
            patientApptTable.Columns.Add("Pay", typeof(Bitmap));


            // No row ever fills this column. It only reserves the space that the confirm and
            // cancel buttons are laid over.
            patientApptTable.Columns.Add("Confirm\nCancel", typeof(string));
            //Table dictates what to populate the datagridview with, no additional columns or rows

            dgApptHistory.DataSource = patientApptTable;

            DoctorColumn = dgApptHistory.Columns[doctorCIndex];
            LocationColumn = dgApptHistory.Columns[locationCIndex];
            DateColumn = dgApptHistory.Columns[dateCIndex];
            TimeColumn = dgApptHistory.Columns[timeCIndex];
            ApptTypeColumn = dgApptHistory.Columns[apptTCIndex];
            StatusColumn = dgApptHistory.Columns[statusCIndex];
            PaymentStatusColumn = (DataGridViewImageColumn)dgApptHistory.Columns[paymentCIndex];
            ConfirmCancelColumn = dgApptHistory.Columns[7];

            PaymentStatusColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;

            // Fixed shares of the 710-pixel grid, truncated: 142, 142, 78, 63, 106, 49 and 35,
            // which total 615.
            DoctorColumn.Width = (int)(dgApptHistory.Width * 0.2);
            LocationColumn.Width = (int)(dgApptHistory.Width * 0.2);
            DateColumn.Width = (int)(dgApptHistory.Width * 0.11);
            TimeColumn.Width = (int)(dgApptHistory.Width * 0.09);
            ApptTypeColumn.Width = (int)(dgApptHistory.Width * 0.15);
            StatusColumn.Width = (int)(dgApptHistory.Width * 0.07);
            PaymentStatusColumn.Width = (int)(dgApptHistory.Width * 0.05);




            int colsWidth = 0;
            // Sums every column except the last one, the confirm/cancel column.
            for (int i = 0; i < dgApptHistory.Columns.Count - 1; i++)
            {
                colsWidth = colsWidth + dgApptHistory.Columns[i].Width;
            }




            // Gives the last column whatever width is left: 710 - 615 = 95. Each button then gets
            // 95 / 2 = 47.
            ConfirmCancelColumn.Width = dgApptHistory.Width - colsWidth;
            bConfirmAppt.Width = (ConfirmCancelColumn.Width / 2);
            bCancelAppt.Width = (ConfirmCancelColumn.Width / 2);

            // Blocking header sorting keeps grid rows in the same order as PatientApptHistory,
            // which every row-index lookup depends on.
            foreach (DataGridViewColumn c in dgApptHistory.Columns) {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

        }

        /// <summary>
        /// Runs only when a current patient exists. If the patient ID does not parse as Int32, the
        /// exception is written to the console, no request is sent and the table keeps its old
        /// rows.
        /// </summary>
        private void populateData()
        {
            if (KioskInterface.currentPatientData != null)
            {
                try { KioskInterface.RequestAllPtnApptsValidateBilling(new EventHandler(DisplayTable), Int32.Parse(KioskInterface.currentPatientData.ID)); }
                catch (Exception e) { Console.WriteLine(e.Message); }
            }
        }

        public delegate void PopulateTable();
        /// <summary>
        /// May be called off the UI thread. Invoke runs _PopulateTable on the form's thread and
        /// waits for it to finish.
        /// </summary>
        private void DisplayTable(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                PopulateTable PT = new PopulateTable(_PopulateTable);
                this.Invoke(PT);
            }
            else
                _PopulateTable();
        }


        /// <summary>
        /// Rebuilds the table from PatientApptHistory in list order. An empty list gives a single
        /// "No Appointments" row whose empty Status never counts as future.
        /// </summary>
        public void _PopulateTable()
        {
           
                if (KioskInterface.PatientApptHistory.Count > 0)
                {
                    try
                    {
                        patientApptTable.Clear();

                        // A blank 10x10 image for rows with no payment mark, so the image cell
                        // never shows a missing-image glyph.
                        Bitmap empty = new Bitmap(10, 10);

                        using (Graphics graphics = Graphics.FromImage(empty))
                        {
                            graphics.Clear(Color.Transparent);
                        }
                        empty.MakeTransparent();

                        foreach (Appointment appt in KioskInterface.PatientApptHistory)
                        {

                            Image Statusindicator;
                            // "pre-auth" is tested first, so a status containing both words gets
                            // the dollar sign. A null paymentStatus throws, the catch below logs
                            // it, and the appointments after it are not added.
                            if (appt.paymentStatus.ToLower().Contains("pre-auth")) { Statusindicator = Dollarsign; }
                            else if (appt.paymentStatus.ToLower().Contains("init")) { Statusindicator = Exclamation; }
                            else { Statusindicator = empty; }

                            // Adds seven values, so the eighth column stays empty. Dates are
                            // written as dd-MM-yyyy and times as hh:mm tt, for example 14:05
                            // becomes "02:05 PM". CellMouseClick rebuilds these same strings to
                            // check a row.
                            patientApptTable.Rows.Add(appt.DoctorName,
                                                      appt.Location,
                                                      appt.Date.ToString("dd-MM-yyyy"),
                                                      appt.Date.ToString("hh:mm tt"),
                                                      appt.Type,
                                                      appt.Status,
                                                      Statusindicator
                                                      );
                        }
                    }
                    catch (Exception ex) { Console.WriteLine(ex.Message); }
                }
                else
                {

                    patientApptTable.Clear();

                    // This placeholder row lies past the end of the empty PatientApptHistory, so
                    // the click handlers' Count checks skip it.
                    patientApptTable.Rows.Add("No",
                                              "Appointments",
                                              "",
                                              "",
                                              "",
                                              "",
                                              new Bitmap(10, 10)
                                              );


                }
            
                // Refilling the grid raises no SelectionChanged under Mono, so the buttons are
                // placed or hidden here for whatever the current cell now is.
                dgApptHistory_SelectionChanged(null, EventArgs.Empty);

        }


              

        /// <summary>
        /// Closes the form. This is the only close control, since the form has no control box or
        /// border.
        /// </summary>
        private void bQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lApptLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides every overlay control first. It shows them again only when the current row's
        /// Status cell contains "future", ignoring case and whitespace.
        /// </summary>
        private void dgApptHistory_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                bConfirmAppt.Visible = false;
                bCancelAppt.Visible = false;
                lbIndicator.Visible = false;
                bPaymentInfo.Visible = false;
                //Check that the status is future
                if (dgApptHistory.CurrentCell != null)
                {
                    // Reads the status from the grid cell. The payment check below reads the
                    // appointment from PatientApptHistory at the same index.
                    if (dgApptHistory.Rows[dgApptHistory.CurrentCell.RowIndex].Cells[statusCIndex].Value.ToString().Trim().ToLower().Contains("future"))
                    {

                        //Calculate where to place the buttons:
                        bConfirmAppt.Location = new Point(
                            dgApptHistory.Location.X + dgApptHistory.Width - ConfirmCancelColumn.Width,
                            dgApptHistory.Location.Y + dgApptHistory.GetCellDisplayRectangle(0, dgApptHistory.CurrentCell.RowIndex, true).Location.Y - 1
                            );

                        // The cell rectangle's Y is relative to the grid, so adding the grid's Y
                        // gives form coordinates. With grid X 28, width 710, column width 95 and
                        // button width 47, confirm sits at X 643 and cancel at 28 + 710 - 48 =
                        // 690.
                        bCancelAppt.Location = new Point(
                            dgApptHistory.Location.X + dgApptHistory.Width - (ConfirmCancelColumn.Width - bConfirmAppt.Width),
                            dgApptHistory.Location.Y + dgApptHistory.GetCellDisplayRectangle(0, dgApptHistory.CurrentCell.RowIndex, true).Location.Y - 1
                            );


                        // Puts the ">" marker just left of the grid, level with the selected row.
                        lbIndicator.Location = new Point(
                            dgApptHistory.Location.X - lbIndicator.Width,
                            dgApptHistory.Location.Y + dgApptHistory.GetCellDisplayRectangle(0, dgApptHistory.CurrentCell.RowIndex, true).Location.Y - 1
                            );

                        // The payment button appears, just right of the grid's edge, only for a
                        // pre-authorised appointment.
                        if (((Appointment)KioskInterface.PatientApptHistory[dgApptHistory.CurrentCell.RowIndex]).paymentStatus.ToLower().Contains("pre-auth"))
                        {

                            bPaymentInfo.Location = new Point(
                                dgApptHistory.Location.X + dgApptHistory.Width + 1,
                                dgApptHistory.Location.Y + dgApptHistory.GetCellDisplayRectangle(0, dgApptHistory.CurrentCell.RowIndex, true).Location.Y
                                );
                            bPaymentInfo.Visible = true;
                        }

                        lbIndicator.Visible = true;
                        bConfirmAppt.Visible = true;
                        bCancelAppt.Visible = true;
                    }
                }
            }
            catch (Exception)
            {
                //Expected result when a header is clicked, ignore the error
            }
            // Removes the row highlight but keeps the current cell, so the overlay buttons and ">"
            // marker are the only sign of which row is chosen.
            dgApptHistory.ClearSelection();
        }



        private void dgApptHistory_Scroll(object sender, ScrollEventArgs e)
        {
            // When the datagridview scrolls, clear selection, and hide the buttons

            dgApptHistory.ClearSelection();
            // The overlay positions come from row Y values taken before the scroll, so they would
            // no longer line up with the row and are hidden instead.
            bConfirmAppt.Visible = false;
            bCancelAppt.Visible = false;
            lbIndicator.Visible = false;
            bPaymentInfo.Visible = false;
        }

        private void bConfirmAppt_Click(object sender, EventArgs e)
        {
            //Display confirm dialog, then confirm appointment if it was yes:

            PatientData ptData = (PatientData)KioskInterface.PatientDataList[KioskInterface.selectedPatientIdx];
            // The appointment is found by the grid row index, which holds only while rows follow
            // PatientApptHistory order.
            Appointment appt = (Appointment)KioskInterface.PatientApptHistory[dgApptHistory.CurrentCell.RowIndex];


            string confirmString = "<b>Are you sure you wish to confirm this appointment?</b><br><br>" +
                "<table>" +
                "<tr>" +
                "<td><b>Patient:</b></td>" +
                "<td>" + ptData.Name + " " + ptData.Surname + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Doctor:</b></td>" +
                "<td>" + appt.DoctorName + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Location:</b></td>" +
                "<td>" + appt.Location + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Time:</b></td>" +
                "<td>" + appt.Date.ToString("yyyy-MM-dd hh:mm tt") + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Type:</b></td>" +
                "<td>" + appt.Type + "</td>" +
                "</tr>" +
                "</table>";




            // A confirm request is sent only on Yes. An appointment ID that does not parse as
            // Int32 throws, and the empty catch below silently skips the request.
            apptUtilPopup = new PopupMessage("yesNo", confirmString, "Confirm Appointment");

            if (apptUtilPopup.ShowDialog() == DialogResult.Yes)
            {
                try
                {
                    KioskInterface.RequestConfirmAppt(new System.EventHandler(displayCancelConfirmResults), Int32.Parse(appt.ID));
                }
                catch (Exception)
                {
                }
            }
        }

        private void bCancelAppt_Click(object sender, EventArgs e)
        {
            //Display confirm dialog, then cancel appointment if it was yes:

            bool cancelAll = false;
            // Asked first and separately: any answer other than Yes means only this appointment is
            // cancelled.
            apptUtilPopup = new PopupMessage("yesNo", "Would you like to cancel all related appointments?", "Cancel Appointment");
            DialogResult response = apptUtilPopup.ShowDialog();
            cancelAll = response.Equals(DialogResult.Yes);


            PatientData ptData = (PatientData)KioskInterface.PatientDataList[KioskInterface.selectedPatientIdx];
            Appointment appt = (Appointment)KioskInterface.PatientApptHistory[dgApptHistory.CurrentCell.RowIndex];



            string confirmString = "<b>Are you sure you wish to cancel this appointment?</b><br><br>" +
                "<table>" +
                "<tr>" +
                "<td><b>Patient:</b></td>" +
                "<td>" + ptData.Name + " " + ptData.Surname + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Doctor:</b></td>" +
                "<td>" + appt.DoctorName + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Location:</b></td>" +
                "<td>" + appt.Location + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Time:</b></td>" +
                "<td>" + appt.Date.ToString("yyyy-MM-dd hh:mm tt") + "</td>" +
                "</tr>" +
                "<tr>" +
                "<td><b>Type:</b></td>" +
                "<td>" + appt.Type + "</td>" +
                "</tr>" +
                "</table>";

            apptUtilPopup = new PopupMessage("yesNo", confirmString, "Cancel Appointment");

            // If this second dialog is not answered Yes, nothing is sent, whatever the first
            // answer was.
            if (apptUtilPopup.ShowDialog() == DialogResult.Yes)
            {

                // cancelAll picks between the cancel-all and single-cancel requests. Both report
                // back through displayCancelConfirmResults.
                if (cancelAll)
                {
                    try { KioskInterface.RequestCancelAllAppt(new System.EventHandler(displayCancelConfirmResults), Int32.Parse(appt.ID)); }
                    catch (Exception)
                    {
                    }
                }
                else if (!cancelAll)
                {
                    try { KioskInterface.RequestCancelAppt(new System.EventHandler(displayCancelConfirmResults), Int32.Parse(appt.ID)); }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        public delegate void Results();
        /// <summary>
        /// The shared callback for the confirm, cancel, cancel-all and cancel-billing requests.
        /// Like DisplayTable, it runs the work on the UI thread and blocks until it finishes.
        /// </summary>
        public void displayCancelConfirmResults(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Results R = new Results(_Results);
                this.Invoke(R);
            }
            else
                _Results();
        }

        // Shows the result of a confirm, cancel or cancel-billing request.
        public void _Results()
        {

            // KioskInterface.tranType's prefix decides which outcome flag is read. The prefixes
            // "cancelAppt", "confrmAppt" and "cancelBill" are matched exactly as spelled here. Any
            // other value shows no message but still reloads the table.
            if (KioskInterface.tranType.StartsWith("cancelAppt"))
            {
                if (KioskInterface.apptCancelled)
                {

                    apptUtilPopup = new PopupMessage("apptUtil", "The Appointment has been canceled.", "Success!");
                    apptUtilPopup.ShowDialog();

                }
                else if (!KioskInterface.apptCancelled)
                {
                    apptUtilPopup = new PopupMessage("apptUtil", "An Error Occurred.", "Failure!");
                    apptUtilPopup.ShowDialog();
                }
            }


            else if (KioskInterface.tranType.StartsWith("confrmAppt"))
            {
                if (KioskInterface.apptConfirmed)
                {

                    apptUtilPopup = new PopupMessage("apptUtil", "The Appointment has been confirmed.", "Success!");
                    apptUtilPopup.ShowDialog();

                }
                else if (!KioskInterface.apptConfirmed)
                {
                    apptUtilPopup = new PopupMessage("apptUtil", "An Error Occurred.", "Failure!");
                    apptUtilPopup.ShowDialog();
                }
            }

            else if (KioskInterface.tranType.StartsWith("cancelBill"))
            {
                if (KioskInterface.apptBillingCancelled)
                {

                    apptUtilPopup = new PopupMessage("apptUtil", "The Appointment billing has been canceled.", "Success!");
                    apptUtilPopup.ShowDialog();

                }
                else if (!KioskInterface.apptBillingCancelled)
                {
                    apptUtilPopup = new PopupMessage("apptUtil", "An Error Occurred.", "Failure!");
                    apptUtilPopup.ShowDialog();
                }
            }

            // Requests the appointments again. The table is refilled later through DisplayTable,
            // not on this line.
            populateData(); //Update the table to show the changes

        }

        #region 'Titlebar Handling'

        /// <summary>
        /// The cursor's offset within the title bar when the mouse was pressed.
        /// </summary>
        Point startPoint = new Point(0, 0);

        private void Titlebar_MouseDown(object sender, MouseEventArgs e)
        {
            startPoint = e.Location;
            drag = true;
        }

        /// <summary>
        /// The title bar sits at the form's client origin and the form has no border, so
        /// subtracting the press offset from the cursor's screen position keeps the grabbed point
        /// under the cursor. For example, pressing at (100, 20) with the cursor now at screen (600,
        /// 320) moves the form to (500, 300).
        /// </summary>
        private void Titlebar_MouseMove(object sender, MouseEventArgs e)
        {
            //Handling titlebar movement
            if (drag)
            {
                Point p3 = new Point(e.X, e.Y);
                Point p4 = PointToScreen(p3);
                Point p2 = new Point(p4.X - this.startPoint.X, p4.Y - this.startPoint.Y);
                this.Location = p2;
            }

        }
        private void Titlebar_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        #endregion

        private void dgApptHistory_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row or column -1 means a header was clicked, which is ignored.
            if (e.RowIndex != -1 && e.ColumnIndex != -1) {
                try
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // check to see if it's a right click
                        DataGridViewCell cell = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex];

                        // Making the clicked cell current also triggers selection handling, which
                        // places the overlay buttons on this row.
                        dgApptHistory.CurrentCell = cell;

                        // Rows beyond the list, such as the "No Appointments" placeholder, are
                        // skipped.
                        if (dgApptHistory.CurrentCell.RowIndex < KioskInterface.PatientApptHistory.Count)
                        {
                            Appointment appt = (Appointment)KioskInterface.PatientApptHistory[dgApptHistory.CurrentCell.RowIndex];

                            if (appt.Status.ToLower().Contains("future"))
                            {
                                // Checks that the grid row shows this appointment's doctor,
                                // location, date, time and type, using the same formats as
                                // _PopulateTable. The move dialog opens only if all five match.
                                bool matchingdoc = appt.DoctorName.Trim() == dgApptHistory.Rows[dgApptHistory.CurrentCell.RowIndex].Cells[doctorCIndex].Value.ToString().Trim();
                                bool matchingloc = appt.Location.Trim() == dgApptHistory.Rows[dgApptHistory.CurrentCell.RowIndex].Cells[locationCIndex].Value.ToString().Trim();
                                bool matchingdate = appt.Date.ToString("dd-MM-yyyy").Trim() == dgApptHistory.Rows[dgApptHistory.CurrentCell.RowIndex].Cells[dateCIndex].Value.ToString().Trim();
                                bool matchingtime = appt.Date.ToString("hh:mm tt").Trim() == dgApptHistory.Rows[dgApptHistory.CurrentCell.RowIndex].Cells[timeCIndex].Value.ToString().Trim();
                                bool matchingtype = appt.Type == dgApptHistory.Rows[dgApptHistory.CurrentCell.RowIndex].Cells[apptTCIndex].Value.ToString().Trim();

                                if (matchingdoc && matchingloc && matchingdate && matchingtime && matchingtype)
                                {

                                    // Opens the move dialog modally, then requests a reload so any
                                    // change shows up.
                                    MoveAppt move = new MoveAppt(appt);
                                    move.BringToFront();
                                    move.ShowDialog();

                                    populateData();
                                }
                            }
                        }
                    }
                    else if (e.Button == MouseButtons.Left)
                    {

                        // A left click acts only in the Pay column. Clicks anywhere else only
                        // change the selection.
                        if (e.ColumnIndex.Equals(paymentCIndex))
                        {
                            DataGridViewCell cell = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex];

                            dgApptHistory.CurrentCell = cell;

                            if (dgApptHistory.CurrentCell.RowIndex < KioskInterface.PatientApptHistory.Count)
                            {
                                PatientData ptData = (PatientData)KioskInterface.PatientDataList[KioskInterface.selectedPatientIdx];
                                Appointment appt = (Appointment)KioskInterface.PatientApptHistory[dgApptHistory.CurrentCell.RowIndex];
                                // Acts only on future appointments whose payment status is longer
                                // than one character.
                                if (appt.Status.ToLower().Contains("future") && appt.paymentStatus.Length > 1)
                                {

                                    if (appt.paymentStatus.ToLower().Contains("pre-auth"))
                                    {
                                        string confirmString = "<b>Are you sure you wish to cancel DormeTor billing for this appointment?</b><br><br>" +
                            "<table>" +
                            "<tr>" +
                            "<td><b>Doctor:</b></td>" +
                            "  <td>" + appt.DoctorName + "</td>" +
                            "</tr>" +
                            "<tr>" +
                            "<td><b>Location:</b></td>" +
                            "<td>" + appt.Location + "</td>" +
                            "</tr>" +
                            "<tr>" +
                            "<td><b>Time:</b></td>" +
                            "    <td>" + appt.Date.ToString("yyyy-MM-dd hh:mm tt") + "</td>" +
                            "</tr>" +
                            "<tr>" +
                            "<td><b>Type:</b></td>" +
                            "<td>" + appt.Type + "</td>" +
                            "</tr>" +
                            "</table>";

                                        apptUtilPopup = new PopupMessage("yesNo", confirmString, "Cancel Billing");

                                        if (apptUtilPopup.ShowDialog() == DialogResult.Yes)
                                        {
                                            try
                                            {
                                                // Cancelling billing sends both the appointment ID
                                                // and the patient ID. The result comes back through
                                                // displayCancelConfirmResults.
                                                KioskInterface.RequestCancelBilling(new System.EventHandler(displayCancelConfirmResults), Int32.Parse(appt.ID), Int32.Parse(ptData.ID));
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    else if (appt.paymentStatus.ToLower().Contains("init"))
                                    {
                                        // For an initiated payment, shows the raw payment status
                                        // text instead of asking anything.
                                        apptUtilPopup = new PopupMessage("newPt", appt.paymentStatus, "Initiated");
                                        apptUtilPopup.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        private void bHelp_Click(object sender, EventArgs e)
        {
            apptUtilPopup = new PopupMessage("apptUtil", "<b>Features:</b>" +
                " Confirm, Cancel, Move Appointment. <br><br>" +
                " These features only work on future appointments. <br><br><b>Confirm:</b> Press the green button." +
                "<br><br><b>Cancel:</b> Press the red button.<br><br><b>Move Appt:</b> Right click an appointment.", "Help");
            apptUtilPopup.ShowDialog();
            // Clears the current cell once the help dialog closes.
            dgApptHistory.CurrentCell = null;
        }

        /// <summary>
        /// Walks rows from the top while Status contains "future" and stops at the first row that
        /// does not. Only the last of these leading future rows is coloured. For example, Future,
        /// Future, Future, Past colours row 2, while a single leading future row gets no colour.
        /// </summary>
        private void ApptUtil_Load(object sender, EventArgs e)
        {
            // Loop through the DataGridView rows
            int? highestRow = null;
            int rowCount = 0;

            foreach (DataGridViewRow row in dgApptHistory.Rows)
            {

                if (!dgApptHistory.Rows[row.Index].Cells[statusCIndex].Value.ToString().ToLower().Trim().Contains("future"))  // Check if the row is a future appointment
                {
                    break;
                }
                else { highestRow = row.Index; rowCount++;  }
            }

            if (highestRow != null)
            {
                // The colour matches the form's background blue.
                if (rowCount > 1)  // Set that row's background color
                    dgApptHistory.Rows[highestRow.Value].DefaultCellStyle.BackColor = Color.FromArgb(0, 182, 255);
            }
        }

        private void dgApptHistory_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Only an exact, case-sensitive "DNA" after trimming gets an orange Status cell. The
            // style is set on the cell itself, so it stays on later repaints.
            if (dgApptHistory.Rows[e.RowIndex].Cells[statusCIndex].Value.ToString().Trim().Equals("DNA"))
            {
                dgApptHistory.Rows[e.RowIndex].Cells[statusCIndex].Style.BackColor = Color.Orange;
            }

        }

        private void ApptUtil_Shown(object sender, EventArgs e)
        {

        }

        private void dgApptHistory_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }

        /// <summary>
        /// Opens a payment details dialog for the appointment at the current row.
        /// </summary>
        private void bPaymentInfo_Click(object sender, EventArgs e)
        {
            if (dgApptHistory.CurrentCell != null)
            {
                Appointment appt = (Appointment)KioskInterface.PatientApptHistory[dgApptHistory.CurrentCell.RowIndex];

                PaymentInfoPopup = new PopupMessage("PaymentInfo", appt);
                PaymentInfoPopup.ShowDialog();
            }

        }

        private void bPaymentInfo_MouseHover(object sender, EventArgs e)
        {
            // Attaches the "Payment Information" tooltip text to the payment button when the mouse
            // hovers over it.
            var toolTip1 = new ToolTip();

            toolTip1.SetToolTip(bPaymentInfo, "Payment Information");
        }
    }
}
