/*
 * Runs a tray-hosted lookup window that finds a patient by phone number, Medicare card (typed or
 * swiped) or a name or birth-date search, then hands the choice to KioskInterface. Typing in the
 * search box restarts a half-second timer. When it fires, a request goes out, and the results come
 * back through PopulateSearchPtList into patientDataTable, which backs the grid. Phone and
 * Medicare lookups skip the grid and call KioskInterface directly. After any lookup the fields are
 * cleared and the window is minimised rather than closed, so the same instance is reused.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    public class LoadPatient : Form                     
    {
        public delegate void DelPopulateSearchPtList();
        /// <summary>
        /// One-shot debounce timer: it is re-enabled on each keystroke in the search box and
        /// disables itself when it fires.
        /// </summary>
        private System.Timers.Timer searchTimer = new System.Timers.Timer();
        /// <summary>
        /// Column order matters: dgPatientSearch_DoubleClick reads cell 0 as the patient ID.
        /// </summary>
        private DataTable patientDataTable;
        private PopupMessage loadPtPopup;
        /// <summary>
        /// Set while a swiped card is being split into fields, so the month and year handlers don't
        /// jump focus or auto-confirm halfway through.
        /// </summary>
        private bool isBusyScan = false;

        private IContainer components;
        private Button bConfirm;
        private Button bDismiss;
        private GroupBox groupBox1;
        private DataGridView dgPatientSearch;
        private GroupBox groupBox2;
        private RadioButton rbPatDOB;
        private RadioButton rbSurname;
        private RadioButton rbFirstName;
        private TextBox tbPatientData;
        private Button bConfig;
        private TextBox tbMediCareYear;
        private Label label2;
        private TextBox tbMediCareMonth;
        private Label label3;
        private Label lInstructions;
        private TextBox tbMediCareNo;
        private Label label4;
        private TextBox tbMobile;
        private Label label1;
        private GroupBox groupBox3;

        public LoadPatient()
        {
            this.InitializeComponent();

            this.patientDataTable = new DataTable();
            this.patientDataTable.Columns.Add("ID", typeof(int));
            this.patientDataTable.Columns.Add("NAME", typeof(string));
            this.patientDataTable.Columns.Add("SURNAME", typeof(string));
            this.patientDataTable.Columns.Add("DOB", typeof(string));
            
            this.dgPatientSearch.DataSource = this.patientDataTable;
            // Narrows the ID column relative to the other fill columns, which keep the default
            // weight of 100.
            this.dgPatientSearch.Columns[0].FillWeight = 40;

            // The timer fires on this form's thread, so processSearch reads the controls there.
            // Results come back on the kiosk's thread through PopulateSearchPtList, which
            // marshals with Invoke.
            searchTimer.SynchronizingObject = this;
            searchTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.processSearch);
            searchTimer.Interval = 500; // 500 milliseconds (half second) 
            searchTimer.Enabled = false;
        }
        private void bDismiss_Click(object sender, EventArgs e)
        {
            tbPatientData.Text = "";
            tbMediCareNo.Text = "";
            tbMediCareMonth.Text = "";
            tbMediCareYear.Text = "";

            tbMobile.Text = "";
            tbMobile.Focus();

            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Returns the day count as text, for example year "2028" and month "02" give "29". If
        /// either part fails to parse, or the month is out of range, it falls back to 30.
        /// </summary>
        public static string GetEndMonthDays(String year, string month) {
            int ret = 0;
            try {
                ret = DateTime.DaysInMonth(int.Parse(year), int.Parse(month));
            } catch (Exception) {
                ret = 30;
            }

            return String.Format("{0,02}", ret);
        }
        private void bConfirm_Click(object sender, EventArgs e)
        {
            // If item selected from list use that, unless a phone or Medicare number was entered
            if (patientDataTable.Rows.Count > 0 && tbMobile.Text.Length != 10 && tbMediCareNo.Text.Length != 10) {
                this.dgPatientSearch_DoubleClick(null, null);
                return;
            }

            if (tbMobile.Text.Length != 10 && tbMediCareNo.Text.Length != 10) {
                loadPtPopup = new PopupMessage("loadPatient", "Please enter either Contact Number or MediCare Details.", "Please enter Patient details");
                loadPtPopup.ShowDialog();
                return;
            }

            // When both numbers are 10 characters long, the phone number wins.
            if (tbMobile.Text.Length == 10) {
                KioskInterface.searchMediExp = "";
                KioskInterface.szCallerPhoneNo = "";
                KioskInterface.RequestPatientOnMobile(tbMobile.Text);
            } else if (tbMediCareNo.Text.Length == 10) {

                if (tbMediCareYear.Text.Length != 4 || tbMediCareMonth.Text.Length != 2)  {
                    loadPtPopup = new PopupMessage("loadPatient", "Please enter MediCare expiry month and year in full.", "Please enter MediCare expiry month and year");
                    loadPtPopup.ShowDialog();
                    return;
                }
                // Builds an end-of-month expiry, for example year "2027" and month "05" give
                // "2027-05-31".
                KioskInterface.searchMediExp = String.Format("{0,4}-{1,2}-{2,2}", this.tbMediCareYear.Text, this.tbMediCareMonth.Text, GetEndMonthDays(tbMediCareYear.Text, tbMediCareMonth.Text));

                KioskInterface.RequestPatientOnMediCare(tbMediCareNo.Text);
            }

            // Clearing tbMediCareNo re-fires its TextChanged handler, but an empty value matches
            // none of its branches.
            tbMediCareNo.Text = "";
            tbMediCareMonth.Text = "";
            tbMediCareYear.Text = "";

            tbMobile.Text = "";
            tbMobile.Focus();

            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Spaces are stripped and the caret moved to the end so typing continues naturally. A
        /// 33-character value containing ';' is treated as card-reader input and moved to the
        /// Medicare box. Otherwise, reaching 10 characters starts a phone lookup at once, without
        /// waiting for Load.
        /// </summary>
        private void tbMobile_TextChanged(object sender, EventArgs e)
        {
            if (tbMobile.Text.Contains(" ")) {

                tbMobile.Text = tbMobile.Text.Replace(" ", "");
                tbMobile.SelectionStart = tbMobile.Text.Length;
                tbMobile.SelectionLength = 0;
            }

            if (tbMobile.Text.Contains(";")) { 
                
                if (tbMobile.Text.Length == 33){

                    tbMediCareNo.Text = tbMobile.Text;
                    tbMediCareNo.Focus();
                    // Emptying this box re-enters this handler, which then does nothing because
                    // the text has no ';' and a length of 0.
                    tbMobile.Text = "";
                    return;
                }
            } else if (tbMobile.Text.Length == 10){
                KioskInterface.searchMediExp = "";
                KioskInterface.RequestPatientOnMobile(tbMobile.Text);

                tbMediCareNo.Text = "";
                tbMediCareMonth.Text = "";
                tbMediCareYear.Text = "";
                tbMobile.Text = "";
                tbMobile.Focus();
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void tbMediCareNo_TextChanged(object sender, EventArgs e)
        {
            // A '?' marks a completed swipe. Splitting on '=' must give exactly four parts: the
            // number is parts 1 and 2 joined, and part 3 holds the expiry at characters 2–5. For
            // example, "xx0527" gives month "05" and year "2027".
            if (tbMediCareNo.Text.Contains("?")) {
                isBusyScan = true;            
                // card swipe - lets parse these strings 

                try {
                    string[] numbers = tbMediCareNo.Text.Split('=');
                    if (numbers.Length == 4) {
                        tbMediCareNo.Text = numbers[1] + numbers[2];
                        tbMediCareMonth.Text = numbers[3].Substring(2, 2);
                        tbMediCareYear.Text = "20" + numbers[3].Substring(4, 2);
                    }
                } catch (Exception) {
                }

                isBusyScan = false;

                bConfirm_Click(sender, e);
            } else {

                // With exactly 10 typed characters and no swipe markers, focus moves on to the
                // expiry month.
                if (!isBusyScan &&                          // not using the card scan                     
                    !tbMediCareNo.Text.Contains(";") &&     // not using the Medicare Scan 
                    !tbMediCareNo.Text.Contains("=") &&     // not using the Medicare Scan 
                    tbMediCareNo.Text.Length == 10) {
                    
                    this.tbMediCareMonth.Focus();
                }
            }

            
        }
        /// <summary>
        /// Runs when the form is shown or hidden, so each visit starts with empty entry fields and
        /// the caret in the phone box.
        /// </summary>
        private void tbMobile_VisibleChanged(object sender, EventArgs e)
        {
            tbMediCareNo.Text = "";
            tbMediCareMonth.Text = "";
            tbMediCareYear.Text = "";
            tbMobile.Text = "";
            tbMobile.Focus();
        }
        private void tbMediCareMonth_TextChanged(object sender, EventArgs e)
        {
            if (tbMediCareMonth.Text.Length == 2 && !isBusyScan) {
                tbMediCareYear.Focus();
            }
        }
        private void tbMediCareYear_TextChanged(object sender, EventArgs e)
        {
            // Confirms automatically once both expiry parts are complete, which saves pressing
            // Load after typing the Medicare details.
            if (tbMediCareYear.Text.Length == 4 &&
                tbMediCareMonth.Text.Length == 2 &&
                !isBusyScan) {
                bConfirm_Click(sender, e);
            }
        }
        /// <summary>
        /// Turning the timer off and back on restarts its interval, so a search is sent only after
        /// 500 ms with no typing. Emptying the box clears results and sends nothing.
        /// </summary>
        private void tbPatientData_TextChanged(object sender, EventArgs e)
        {
            this.searchTimer.Enabled = false;
            this.patientDataTable.Clear();

            if (tbPatientData.Text.Length > 0) {
                searchTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Rebuilds the grid from KioskInterface.PatientDataList, converting birth dates from
        /// yyyy-MM-dd to dd/MM/yyyy. An exception, such as a malformed date, ends the loop and
        /// keeps the rows added so far.
        /// </summary>
        public void _DelPopulateSearchPtList()
        {
            try
            {
                Console.WriteLine("Size of patients: " + KioskInterface.PatientDataList.Count.ToString());
                this.patientDataTable.Clear();

                for (int i = 0; i < KioskInterface.PatientDataList.Count; i++)
                {
                    PatientData data = (PatientData)KioskInterface.PatientDataList[i];

                    String birthDate = "";
                    if (data.DOB.Length > 0) {
                        birthDate = DateTime.ParseExact(data.DOB, "yyyy'-'MM'-'dd", CultureInfo.InvariantCulture).ToString("dd'/'MM'/'yyyy");
                    }
                    this.patientDataTable.Rows.Add(
                        data.ID,
                        data.Name, 
                        data.Surname, 
                        birthDate);
                }
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Passed to KioskInterface as the search callback. It fills the table only when called off
        /// the form's thread, by invoking _DelPopulateSearchPtList on that thread.
        /// </summary>
        private void PopulateSearchPtList(Object sender, EventArgs e) { 
            if (this.InvokeRequired)
            {
                DelPopulateSearchPtList del = new DelPopulateSearchPtList(this._DelPopulateSearchPtList);
                this.Invoke(del);
            }
        }
        public void processSearch(object source, ElapsedEventArgs e)
        {
            this.searchTimer.Enabled = false;

            // If no radio button is checked, the field code is sent empty.
            String searchField = "";
            if (rbSurname.Checked)
                searchField = "SN";
            else if (rbFirstName.Checked)
                searchField = "FN";
            else if (rbPatDOB.Checked)
                searchField = "DB";

            KioskInterface.searchMediExp = "";
            KioskInterface.szCallerPhoneNo = "";

            string searchTerm = tbPatientData.Text;
            // Commas in the term are swapped for a literal token before the request is built.
            searchTerm = searchTerm.Replace(",", "<<comma>>");
            KioskInterface.RequestSearchPatient(new EventHandler(PopulateSearchPtList), searchTerm, searchField);
        }
        /// <summary>
        /// Also called from bConfirm_Click with null arguments. If the grid has no current cell,
        /// the exception is swallowed and nothing happens.
        /// </summary>
        public void dgPatientSearch_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int r = dgPatientSearch.CurrentCell.RowIndex;
                int id = tryParseInt(dgPatientSearch.Rows[r].Cells[0].Value.ToString());

                for (int i = 0; i < KioskInterface.PatientDataList.Count; i++)
                {
                    PatientData data = (PatientData)KioskInterface.PatientDataList[i];
                    // If no ID matches, selectedPatientIdx keeps its previous value.
                    if (tryParseInt(data.ID) == id)
                    {
                        KioskInterface.selectedPatientIdx = i;
                        break;
                    }
                }

                tbPatientData.Text = "";

                this.WindowState = FormWindowState.Minimized;

                Thread patientDataT = new Thread(KioskInterface.DisplayPatientData);
                // The new thread is set to STA because DisplayPatientData runs on it, and Windows
                // Forms UI needs a single-threaded apartment.
                patientDataT.SetApartmentState(ApartmentState.STA);
                patientDataT.Start();
            }
            catch (Exception err)
            {
            }
        }
        /// <summary>
        /// Returns 0 for text that can't be converted, so unparseable IDs all compare equal to 0.
        /// </summary>
        public int tryParseInt(string str)
        {
            int itmp = 0;
            try { itmp = Convert.ToInt32(str); }
            catch (Exception ex) { }
            return itmp;
        }
        /// <summary>
        /// Only a Windows shutdown ends the application. Any other close is cancelled and the form
        /// minimised, so it stays available from the tray.
        /// </summary>
        private void LoadPatient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason.Equals(CloseReason.WindowsShutDown))
            {
                Application.Exit();
                return;
            }

            e.Cancel = true;
            this.WindowState = FormWindowState.Minimized;
        }
        private delegate void DelegateMethod();
        private void hideWindow(System.Windows.Forms.Form frm)
        {
            if (frm.Visible)
            {
                frm.Hide();
                DelegateMethod dele = new DelegateMethod(frm.Hide);
                frm.Invoke(dele);
            }
        }
        private void bConfig_Click(object sender, EventArgs e)
        {
            Configuration lconfg = new Configuration();
            lconfg.showConfig();
        }
        private void LoadPatient_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.tbPatientData;
        }
        /// <summary>
        /// Wired to Resize, so restoring the window puts the caret back in the search box.
        /// </summary>
        private void LoadPatient_FocusSearchBox(object sender, EventArgs e)
        {
            this.ActiveControl = this.tbPatientData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadPatient));
            this.bConfirm = new Button();
            this.bDismiss = new Button();
            this.groupBox1 = new GroupBox();
            this.tbPatientData = new TextBox();
            this.dgPatientSearch = new DataGridView();
            this.groupBox2 = new GroupBox();
            this.rbPatDOB = new RadioButton();
            this.rbSurname = new RadioButton();
            this.rbFirstName = new RadioButton();
            this.bConfig = new Button();
            this.tbMediCareYear = new TextBox();
            this.label2 = new Label();
            this.tbMediCareMonth = new TextBox();
            this.label3 = new Label();
            this.lInstructions = new Label();
            this.tbMediCareNo = new TextBox();
            this.label4 = new Label();
            this.tbMobile = new TextBox();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dgPatientSearch).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            this.bConfirm.BackColor = Color.Transparent;
            this.bConfirm.Cursor = Cursors.Hand;
            this.bConfirm.FlatAppearance.BorderSize = 2;
            this.bConfirm.FlatStyle = FlatStyle.Flat;
            this.bConfirm.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.bConfirm.ForeColor = Color.White;
            this.bConfirm.Location = new Point(545, 374);
            this.bConfirm.Margin = new Padding(2);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new Size(98, 31);
            this.bConfirm.TabIndex = 11;
            this.bConfirm.Text = "Load";
            this.bConfirm.UseVisualStyleBackColor = false;
            this.bConfirm.Click += new EventHandler(this.bConfirm_Click);
            this.bDismiss.BackColor = Color.Transparent;
            this.bDismiss.Cursor = Cursors.Hand;
            this.bDismiss.FlatAppearance.BorderSize = 2;
            this.bDismiss.FlatStyle = FlatStyle.Flat;
            this.bDismiss.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.bDismiss.ForeColor = Color.White;
            this.bDismiss.Location = new Point(16, 372);
            this.bDismiss.Margin = new Padding(2);
            this.bDismiss.Name = "bDismiss";
            this.bDismiss.Size = new Size(100, 33);
            this.bDismiss.TabIndex = 10;
            this.bDismiss.Text = "Dismiss";
            this.bDismiss.UseVisualStyleBackColor = false;
            this.bDismiss.Click += new EventHandler(this.bDismiss_Click);
            this.groupBox1.Controls.Add(this.tbPatientData);
            this.groupBox1.Controls.Add(this.dgPatientSearch);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.groupBox1.ForeColor = Color.White;
            this.groupBox1.Location = new Point(16, 147);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(628, 221);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Patient";
            this.tbPatientData.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.tbPatientData.Location = new Point(12, 29);
            this.tbPatientData.Margin = new Padding(2);
            this.tbPatientData.MaxLength = 50;
            this.tbPatientData.Name = "tbPatientData";
            this.tbPatientData.Size = new Size(222, 24);
            this.tbPatientData.TabIndex = 5;
            this.tbPatientData.TextChanged += new EventHandler(this.tbPatientData_TextChanged);
            this.dgPatientSearch.AllowUserToAddRows = false;
            this.dgPatientSearch.AllowUserToDeleteRows = false;
            this.dgPatientSearch.AllowUserToResizeRows = false;
            this.dgPatientSearch.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPatientSearch.BackgroundColor = Color.White;
            this.dgPatientSearch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPatientSearch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.dgPatientSearch.Location = new Point(12, 74);
            this.dgPatientSearch.Margin = new Padding(2);
            this.dgPatientSearch.MultiSelect = false;
            this.dgPatientSearch.Name = "dgPatientSearch";
            this.dgPatientSearch.ReadOnly = true;
            this.dgPatientSearch.RowHeadersVisible = false;
            this.dgPatientSearch.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dgPatientSearch.ScrollBars = ScrollBars.Vertical;
            this.dgPatientSearch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgPatientSearch.Size = new Size(602, 136);
            this.dgPatientSearch.TabIndex = 9;
            this.dgPatientSearch.TabStop = false;
            this.dgPatientSearch.CellDoubleClick += new DataGridViewCellEventHandler(this.dgPatientSearch_DoubleClick);
            this.groupBox2.Controls.Add(this.rbPatDOB);
            this.groupBox2.Controls.Add(this.rbSurname);
            this.groupBox2.Controls.Add(this.rbFirstName);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.groupBox2.ForeColor = Color.White;
            this.groupBox2.Location = new Point(246, 13);
            this.groupBox2.Margin = new Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(2);
            this.groupBox2.Size = new Size(368, 44);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Using";
            this.rbPatDOB.AutoSize = true;
            this.rbPatDOB.ForeColor = Color.White;
            this.rbPatDOB.Location = new Point(241, 18);
            this.rbPatDOB.Margin = new Padding(2);
            this.rbPatDOB.Name = "rbPatDOB";
            this.rbPatDOB.Size = new Size(111, 20);
            this.rbPatDOB.TabIndex = 8;
            this.rbPatDOB.Text = "Date of Birth";
            this.rbPatDOB.UseVisualStyleBackColor = true;
            this.rbSurname.AutoSize = true;
            this.rbSurname.Checked = true;
            this.rbSurname.ForeColor = Color.White;
            this.rbSurname.Location = new Point(6, 18);
            this.rbSurname.Margin = new Padding(2);
            this.rbSurname.Name = "rbSurname";
            this.rbSurname.Size = new Size(87, 20);
            this.rbSurname.TabIndex = 6;
            this.rbSurname.TabStop = true;
            this.rbSurname.Text = "Surname";
            this.rbSurname.UseVisualStyleBackColor = true;
            this.rbFirstName.AutoSize = true;
            this.rbFirstName.ForeColor = Color.White;
            this.rbFirstName.Location = new Point(118, 18);
            this.rbFirstName.Margin = new Padding(2);
            this.rbFirstName.Name = "rbFirstName";
            this.rbFirstName.Size = new Size(101, 20);
            this.rbFirstName.TabIndex = 7;
            this.rbFirstName.Text = "First Name";
            this.rbFirstName.UseVisualStyleBackColor = true;
            this.bConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bConfig.BackColor = Color.Transparent;
            this.bConfig.BackgroundImage = (Image) resources.GetObject("bConfig.BackgroundImage");
            this.bConfig.BackgroundImageLayout = ImageLayout.Stretch;
            this.bConfig.Cursor = Cursors.Hand;
            this.bConfig.FlatAppearance.BorderSize = 0;
            this.bConfig.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.bConfig.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.bConfig.FlatStyle = FlatStyle.Flat;
            this.bConfig.ForeColor = Color.Transparent;
            this.bConfig.Location = new Point(638, 0);
            this.bConfig.Margin = new Padding(0);
            this.bConfig.Name = "bConfig";
            this.bConfig.Size = new Size(16, 16);
            this.bConfig.TabIndex = 33;
            this.bConfig.TabStop = false;
            this.bConfig.UseVisualStyleBackColor = false;
            this.bConfig.Click += new EventHandler(this.bConfig_Click);
            this.tbMediCareYear.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.tbMediCareYear.Location = new Point(348, 94);
            this.tbMediCareYear.Margin = new Padding(2);
            this.tbMediCareYear.MaxLength = 4;
            this.tbMediCareYear.Name = "tbMediCareYear";
            this.tbMediCareYear.Size = new Size(50, 24);
            this.tbMediCareYear.TabIndex = 4;
            this.tbMediCareYear.TextChanged += new EventHandler(this.tbMediCareYear_TextChanged);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(7, 102);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(103, 16);
            this.label2.TabIndex = 28;
            this.label2.Text = "MediCare No:";
            this.tbMediCareMonth.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.tbMediCareMonth.Location = new Point(310, 94);
            this.tbMediCareMonth.Margin = new Padding(2);
            this.tbMediCareMonth.MaxLength = 2;
            this.tbMediCareMonth.Name = "tbMediCareMonth";
            this.tbMediCareMonth.Size = new Size(34, 24);
            this.tbMediCareMonth.TabIndex = 3;
            this.tbMediCareMonth.TextChanged += new EventHandler(this.tbMediCareMonth_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(266, 102);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 16);
            this.label3.TabIndex = 29;
            this.label3.Text = "Exp:";
            this.lInstructions.AutoSize = true;
            this.lInstructions.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.lInstructions.ForeColor = Color.White;
            this.lInstructions.Location = new Point(7, 27);
            this.lInstructions.Margin = new Padding(2, 0, 2, 0);
            this.lInstructions.Name = "lInstructions";
            this.lInstructions.Size = new Size(367, 18);
            this.lInstructions.TabIndex = 19;
            this.lInstructions.Text = "Please enter either Contact or Medicare details:";
            this.lInstructions.TextAlign = ContentAlignment.MiddleCenter;
            this.tbMediCareNo.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.tbMediCareNo.Location = new Point(135, 94);
            this.tbMediCareNo.Margin = new Padding(2);
            this.tbMediCareNo.MaxLength = 50;
            this.tbMediCareNo.Name = "tbMediCareNo";
            this.tbMediCareNo.Size = new Size(126, 24);
            this.tbMediCareNo.TabIndex = 2;
            this.tbMediCareNo.TextChanged += new EventHandler(this.tbMediCareNo_TextChanged);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Italic, GraphicsUnit.Point, (byte) 0);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(310, 78);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(76, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "MM   /   YYYY";
            this.tbMobile.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.tbMobile.Location = new Point(135, 58);
            this.tbMobile.Margin = new Padding(2);
            this.tbMobile.MaxLength = 50;
            this.tbMobile.Name = "tbMobile";
            this.tbMobile.Size = new Size(126, 24);
            this.tbMobile.TabIndex = 1;
            this.tbMobile.TextChanged += new EventHandler(this.tbMobile_TextChanged);
            this.tbMobile.VisibleChanged += new EventHandler(this.tbMobile_VisibleChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(7, 63);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(114, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "Phone Number:";
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.tbMobile);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.tbMediCareNo);
            this.groupBox3.Controls.Add(this.lInstructions);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.tbMediCareMonth);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tbMediCareYear);
            this.groupBox3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
            this.groupBox3.ForeColor = Color.White;
            this.groupBox3.Location = new Point(15, 12);
            this.groupBox3.Margin = new Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(2);
            this.groupBox3.Size = new Size(628, 131);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Phone No./Medicare No.";
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(0, 182, 255);
            this.ClientSize = new Size(656, 415);
            this.ControlBox = false;
            this.Controls.Add(this.bConfig);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bDismiss);
            this.Controls.Add(this.bConfirm);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.Name = "LoadPatient";
            this.Text = "Search Patients - DormeTor CallerID";
            this.WindowState = FormWindowState.Minimized;
            this.FormClosing += new FormClosingEventHandler(this.LoadPatient_FormClosing);
            this.Resize += new EventHandler(this.LoadPatient_FocusSearchBox);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.dgPatientSearch).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
