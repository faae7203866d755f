/*
 * A borderless, always-on-top Windows Forms dialog for booking one appointment by choosing a
 * location, doctor, appointment type, day and time slot, then confirming. Each choice sends a
 * request through the static KioskInterface with ShowData as the callback. ShowData moves the
 * reply onto the UI thread, and _PopulateFields picks the next filler by the prefix of
 * KioskInterface.tranType. The chain runs from a location change through loadDoctors,
 * filterDoctors, a doctor change, loadApptTypes, filterApts, a type change, the calendar reply in
 * populateCalendar, a date change and finally filterSchedule. The chosen values live in
 * KioskInterface fields such as apptDocId, apptTypeId, apptDate and apptTime, which bConfirm_Click
 * checks before opening ConfirmAppt.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

namespace TaskTrayApplication
{
	/// <summary>
	/// The form has no border or control box, so moving it relies on the Titlebar mouse handlers
	/// below and closing it relies on bDismiss or a finished booking.
	/// </summary>
	public class MakeApptDoc : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MonthCalendar mcDate;
		private System.Windows.Forms.ComboBox cbType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox lbApptList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button bConfirm;
		private System.Windows.Forms.Button bDismiss;
		private System.Windows.Forms.CheckBox cbSMS;
        private System.Windows.Forms.ComboBox cbRecallList;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBoxCalIcon;
		/// <summary>
		/// While true, mcDate_DateChanged ignores every date change, so set it around any code that
		/// moves the calendar selection itself, such as the constructor, MakeAppt_Shown and
		/// clearFields.
		/// </summary>
		public bool busyWithCall = false;
		/// <summary>
		/// Set by cbType_SelectedIndexChanged by matching the shown name against ApptTypeDataList.
		/// filterSchedule reads its ID and duration, and filterApts uses its name to keep the same
		/// type selected after the list is rebuilt.
		/// </summary>
		private ApptTypeData selectedApptType;
		private System.Windows.Forms.ComboBox cbLocation;
		private System.Windows.Forms.ComboBox cbDoctor;
		private Label label6;
		/// <summary>
		/// Set by setCurrentDoc to the patient's last visited doctor, and by
		/// cbDoctor_SelectedIndexChanged to the doctor picked in the list. Schedule, calendar and
		/// type requests all use its ID.
		/// </summary>
		private DoctorData currentDoc = null;
		/// <summary>
		/// Returns the screen height minus the working-area height, for example 1080 - 1040 = 40. A
		/// taskbar docked at the left or right shrinks only the width, so the result is then 0.
		/// </summary>
		public static int GetTaskbarHeight()
		{
			return (Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height);
		}
        /// <summary>
        /// Runs parallel to cbDoctor.Items, so entry i here is the DoctorData shown at combo index
        /// i. clearFields sets it to null, and filterDoctors rebuilds it.
        /// </summary>
        private ArrayList tempDoctorList;
		/// <summary>
		/// Runs parallel to lbApptList.Items. Entry i holds the full slot text whose time alone is
		/// shown at list index i, and lbApptList_SelectedIndexChanged splits it back into fields.
		/// </summary>
		private ArrayList lbScheduleDataList;
        public string selectedDateString = "";
        /// <summary>
        /// When true, filterSchedule hides slots whose time is not later than the current clock
        /// time. mcDate_DateChanged sets it to true only when today is the selected day.
        /// </summary>
        public bool selectedToday = true;

		/// <summary>
		/// Used by ShowData to run _PopulateFields on the UI thread when a reply arrives on another
		/// thread.
		/// </summary>
		public delegate void PopulateFields();
		
        /// <summary>
        /// The default location is determined at startup
        /// </summary>
		private string DefLocation = "";
        /// <summary>
        /// Makes the jump to the last visited doctor's location in filterDoctors happen at most
        /// once for each form instance, so the reload it triggers does not jump again.
        /// </summary>
        private bool attemptedLastDocCheck = false;
        /// <summary>
        /// Rebuilt on every filterApts call. It maps a location ID to the int appointment-type IDs
        /// offered by any doctor at that location.
        /// </summary>
        private Dictionary<int, ArrayList> apptTypesByLocation;
        public ConfirmAppt fConfirmAppt;
        public PopupMessage ApptPopupMessage;
        private PopupMessage patientNotes;
        private PopupMessage recallsLoaded;
        private PopupMessage bookingMessage;
        private Label lComment;
        private TextBox tbComment;
        private Label lDoctor;
        private Label lFirstOpen;
        private Label lFirstOpenInfo;
        private PictureBox pictureboxtitlebar;
        /// <summary>
        /// Cursor offset inside the title bar at the moment of the mouse press. Titlebar_MouseMove
        /// subtracts it so the grabbed point stays under the cursor.
        /// </summary>
        private Point startPoint = new Point(0, 0);
        private bool drag = false;

		public MakeApptDoc()
		{
			// The designer controls must exist before the lines below touch mcDate, lDoctor and
			// the recall controls.
			InitializeComponent();
			CallerInformation.setFormLocation(this);
            // Stays true until MakeAppt_Shown clears it, so SetDate below raises no schedule
            // request or error popup.
            busyWithCall = true;
            mcDate.MaxSelectionCount = 1;
			mcDate.SetDate(DateTime.Today);
			lDoctor.Text = "";
            label5.Visible = false;
            cbRecallList.Visible = false;
            // Clears any comment left over from an earlier booking, because bConfirm_Click sets it
            // fresh each time.
            KioskInterface.apptComment = "";
            // Asks for the patient's appointments without waiting. When they arrive,
            // displayUpcomingAppt may show a popup about a future visit.
            upcomingAppt();

            try
            {
                // A failure reading the setting is swallowed, leaving DefLocation empty, null or
                // whatever the setting held.
                DefLocation = Properties.Settings.Default.DefaultLocation;
            }
            catch(Exception){}

            // Falls back to the DefaultLocation value under a local-machine registry key. If the
            // key or value is absent, DefLocation stays empty and MakeAppt_Shown then selects the
            // first location.
            if (DefLocation == null || DefLocation.Length == 0)
            {
                try
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DormeTor Caller ID");
                    if (key != null)
                    {
                        DefLocation = key.GetValue("DefaultLocation").ToString();
                        key.Close();
                    }
                }
                catch (Exception) { }
            }

		}

        /// <summary>
        /// Requests only when a current patient exists. A patient ID that int.Parse rejects throws,
        /// and the catch then skips the request silently.
        /// </summary>
        private void upcomingAppt()
        {
            if (KioskInterface.currentPatientData != null)
            {
                try
                {
                    KioskInterface.RequestAllPtnAppts(new EventHandler(displayUpcomingAppt), int.Parse(KioskInterface.currentPatientData.ID));
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The reply may come on a worker thread. Invoke runs the popup on the UI thread and blocks
        /// the caller until it returns.
        /// </summary>
        private void displayUpcomingAppt(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                upcomingApptPopup upcomingApptPopupDelegate = new upcomingApptPopup(_upcomingApptPopup);
                this.Invoke(upcomingApptPopupDelegate, null);
            }
            else
            {
                _upcomingApptPopup();
            }
        }

        public delegate void upcomingApptPopup();

        /// <summary>
        /// Shows the last entry in the leading run of appointments whose status contains FUTURE,
        /// ignoring case. For statuses Future, Future, Completed the loop stops at index 2 and
        /// shows index 1. If the first entry is not a future one, no popup appears.
        /// </summary>
        public void _upcomingApptPopup()
        {
            Appointment upcomingAppt = null;
            if(KioskInterface.PatientApptHistory.Count > 0)
            {
                for (int i = 0; i < KioskInterface.PatientApptHistory.Count; i++)
                {
                    if (!((Appointment)KioskInterface.PatientApptHistory[i]).Status.ToUpper().Contains("FUTURE"))
                    {
                        break;
                    }
                    upcomingAppt = (Appointment)KioskInterface.PatientApptHistory[i];
                }

                if (upcomingAppt != null)
                {
                    // Builds HTML-style markup, with a bold heading and a two-column table of
                    // type, date, doctor and location, for PopupMessage to display.
                    string message = "<b>The patient " + KioskInterface.currentPatientData.Name+ " has an upcoming visit.</b><br><br>" +
                        "<table>" +
                        "<tr>" +
                        "<td><b>Type:</b></td>" +
                        "<td>" + upcomingAppt.Type + "</td>" +
                        "</tr>" +
                        "<tr>" +
                        "<td><b>Date:</b></td>" +
                        "<td>" + upcomingAppt.Date.ToString() + "</td>" +
                        "</tr>" +
                        "<tr>" +
                        "<td><b>Doctor:</b></td>" +
                        "<td>" + upcomingAppt.DoctorName + "</td>" +
                        "</tr>" +
                        "<tr>" +
                        "<td><b>Location:</b></td>" +
                        "<td>" + upcomingAppt.Location + "</td>" +
                        "</tr>" +
                        "</table>";
                    patientNotes = new PopupMessage("upcomingAppointment", message, "Upcoming Appointment");
                    // ShowDialog is modal, so the booking form waits until the note is closed.
                    patientNotes.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dispatches each reply by the prefix of KioskInterface.tranType to the method that fills
        /// the matching control. Any exception in a branch is swallowed and only resets
        /// busyWithCall.
        /// </summary>
        public void _PopulateFields()
        {
            try
            {
                // Refills the location list in LocationDataList order, so combo index i always
                // matches LocationDataList[i]. It selects the DefLocation match, or index 0 when
                // none matches, and that selection raises cbLocation_SelectedIndexChanged.
                if (KioskInterface.tranType.StartsWith("getLocatio"))
                {
                    int i = 0;
                    int index = 0;

                    cbLocation.Items.Clear();

                    if (KioskInterface.LocationDataList != null)
                    {
                        foreach (LocationData location in KioskInterface.LocationDataList)
                        {
                            cbLocation.Items.Add(location.Name);
                            if (DefLocation == location.Name)
                            {
                                index = i;
                            }
                            i++;
                        }

                        cbLocation.SelectedIndex = index;
                    }
                }
                else if (KioskInterface.tranType.StartsWith("getDrGroup"))
                {
                    // Both doctor reply kinds end in filterDoctors, which fills cbDoctor for the
                    // selected location.
                    filterDoctors();
                }
                else if (KioskInterface.tranType.StartsWith("getDoctors"))
                {
                    filterDoctors();
                }
                else if (KioskInterface.tranType.StartsWith("getApptTpe"))
                {
                    filterApts();
                }
                else if (KioskInterface.tranType.StartsWith("getSDocSch"))
                {
                    // busyWithCall is held true while the slot list is rebuilt. The wait cursor
                    // turned on by mcDate_DateChanged is cleared once the slots are listed. If
                    // filterSchedule throws, the catch still resets the flag, but the cursor waits
                    // for loadingMouse.
                    busyWithCall = true;
                    filterSchedule();
                    busyWithCall = false;
                    Application.UseWaitCursor = false;
                }
                else if (KioskInterface.tranType.StartsWith("getDrCalen"))
                {
                    populateCalendar();
                }
            }
            catch (Exception)
            {
                busyWithCall = false;
            }
        }
		/// <summary>
		/// The EventHandler passed with every KioskInterface request in this form. It routes each
		/// reply to _PopulateFields on the UI thread, calling it directly when already there.
		/// </summary>
		private void ShowData(object sender, EventArgs e)
		{
			if(this.InvokeRequired)
			{
				PopulateFields populateFieldsDelegate = 
					new PopulateFields(_PopulateFields);
				this.Invoke(populateFieldsDelegate, null);
			}
			else
			{
				_PopulateFields();
			}
		}
		private void bDismiss_Click(object sender, System.EventArgs e)
		{
            // DoEvents handles pending messages so the normal cursor is restored before the form
            // closes.
            Application.UseWaitCursor = false;
            Application.DoEvents();
            Close();
		}

		private void bConfirm_Click(object sender, System.EventArgs e)
		{
            // Line breaks become '^' so the comment travels as one line. For example, "call
            // first\r\nat desk " becomes "call first^at desk".
            if (tbComment.Text.Trim().Length > 0)
            {
                KioskInterface.apptComment = tbComment.Text.Replace("\r\n", "^").Trim();
            }
            else
            {
                KioskInterface.apptComment = "";
            }

            // Checks run in order, slot first and then patient. Every reload in this form empties
            // apptTime, so a slot must be chosen again after any doctor, type or date change.
            if (KioskInterface.apptTime == null || KioskInterface.apptTime.Length == 0)
            {
                bookingMessage = new PopupMessage("bookingMessage", "Please select an appointment slot.", "Appointment slot not selected");
                bookingMessage.ShowDialog();
            }
            else if (KioskInterface.apptPatientId <= 0)
            {
                bookingMessage = new PopupMessage("bookingMessage", "Please select a patient.", "Patient not selected");
                bookingMessage.ShowDialog();
            }
            else
            {
                // A non-empty appointment or doctor message is shown before confirmation. These
                // messages are fetched for the current location, doctor and type in
                // cbType_SelectedIndexChanged.
                if (KioskInterface.PopupAppointmentMessage != "" || KioskInterface.PopupDoctorMessage != "")
                {
                    ApptPopupMessage = new PopupMessage("AppointmentMessage");
                    ApptPopupMessage.ShowDialog();
                }

                // Relies on cbLocation items being in LocationDataList order, as both
                // location-filling paths build them.
                KioskInterface.currentLocationData = (LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex];

                fConfirmAppt = new ConfirmAppt();

                // Each handled result reloads the selected day's schedule for the current doctor
                // and type and clears apptTime, so the slot just tried cannot be sent again. OK
                // means booked, Abort means the booking failed, and No leaves the form open on the
                // refreshed list.
                DialogResult dialogResult = fConfirmAppt.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // The SMS goes out only after a successful booking and only when the box,
                    // preset from SendSMSConfState in MakeAppt_Shown, is ticked.
                    if (cbSMS.Checked)
                    {
                        KioskInterface.sendSMSConfirmation();
                    }

                    lbApptList.Items.Clear();
                    selectedDateString = mcDate.SelectionStart.ToString("yyyy-MM-dd");
                    KioskInterface.RequestSingleDoctorSchedule(selectedDateString, selectedApptType.ID, ((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID, this.currentDoc.ID, new EventHandler(ShowData));
                    KioskInterface.apptDate = selectedDateString;
                    KioskInterface.apptTime = "";

                    bookingMessage = new PopupMessage("bookingMessage", "Appointment booked.", "Confirmation");
                    bookingMessage.ShowDialog();
                    Close();
                }
                else if (dialogResult == DialogResult.Abort)
                {
                    lbApptList.Items.Clear();
                    selectedDateString = mcDate.SelectionStart.ToString("yyyy-MM-dd");
                    KioskInterface.RequestSingleDoctorSchedule(selectedDateString, selectedApptType.ID, ((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID, this.currentDoc.ID, new EventHandler(ShowData));
                    KioskInterface.apptDate = selectedDateString;
                    KioskInterface.apptTime = "";

                    // apptNoVaccine picks the message. Without it the slot is reported as taken.
                    // With it the user is offered a future vaccine reservation.
                    if (!KioskInterface.apptNoVaccine)
                    {
                        bookingMessage = new PopupMessage("bookingMessage", "Slot no longer available.", "Appointment booking failed");
                        bookingMessage.ShowDialog();
                    }
                    else
                    {
                        if (KioskInterface.apptNoVaccine)
                        {
                            bookingMessage = new PopupMessage("yesNo", "No Vaccine Stock Available.\nWould you like to reserve a future vaccine?", "Appointment booking failed");
                            if (bookingMessage.ShowDialog() == DialogResult.Yes)
                            {
                                try
                                {
                                    // Finds the open form by its name. The catch covers only
                                    // errors raised on this thread while finding the form and
                                    // starting the thread. Errors inside remote_Click happen on
                                    // the new thread and do not reach it.
                                    Form callerWindow = Application.OpenForms["CallerInformation"];
                                    // remote_Click is started on a new thread and this form is
                                    // closed right away, without waiting for it.
                                    Thread remoteThread = new Thread(new ThreadStart(delegate
                                    {
                                        ((CallerInformation)callerWindow).remote_Click(this);
                                    }));
                                    remoteThread.Start();
                                    Close();
                                }
                                catch
                                {
                                    bookingMessage = new PopupMessage("errorMessage", "Please manually open the Vaccine Utility located at the bottom of Caller Details.", "An error occured!");
                                    bookingMessage.ShowDialog();
                                    Close();
                                }
                            }
                        }
                    }
                }
                else if (dialogResult == DialogResult.No)
                {
                    lbApptList.Items.Clear();
                    selectedDateString = mcDate.SelectionStart.ToString("yyyy-MM-dd");
                    KioskInterface.RequestSingleDoctorSchedule(selectedDateString, selectedApptType.ID, ((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID, this.currentDoc.ID, new EventHandler(ShowData));
                    KioskInterface.apptDate = selectedDateString;
                    KioskInterface.apptTime = "";

                }


            }
		}

        private void label6_Click(object sender, EventArgs e)
        {

        }

		
        /// <summary>
        /// Finds the doctor's name of the doctor the patient last visited 
        /// in the same selected location and sets him/her as the currentDoc
        /// </summary>
		private void setCurrentDoc()
		{
			try
			{
                if (KioskInterface.currentPatientData != null)
                {
                    // The patient's last visited doctor is matched by exact name.
                    String docname = KioskInterface.currentPatientData.DrLastVisited;

                    if (KioskInterface.DoctorDataList != null)
                    {
                        foreach (DoctorData data in KioskInterface.DoctorDataList)
                        {
                            // A match needs both the same name and a Location equal to the ID of
                            // the selected location, and the first match wins. With no match,
                            // currentDoc keeps whatever value it had before.
                            if (data.DoctorName.Equals(docname) && data.Location.Equals(((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).ID))
                            {
                                this.currentDoc = data;
                                break;
                            }
                        }
                    }
                }
			}
            catch (Exception) { }
		}

		/// <summary>
		/// Runs on its own thread, started by each date change. After 15 seconds it turns the wait
		/// cursor off whether or not the schedule reply has arrived.
		/// </summary>
		private void loadingMouse()
		{
			Thread.Sleep(15000);
			Application.UseWaitCursor = false;
			Application.DoEvents();
		}

        private void filterSchedule()
        {
            // Built as 24-hour "HH:mm" text and compared to each Timeslot as text. That order
            // matches time order only when Timeslot uses the same zero-padded form. For example,
            // at 10:15 slot "10:15" is dropped and slot "10:30" is kept.
            String ctime = DateTime.Now.ToString("HH:mm");
            lbApptList.Items.Clear();
            lbScheduleDataList = new ArrayList();

            // With no schedule loaded, a new request is sent for the selected day. Its reply
            // returns here through ShowData. A missing type, doctor or location makes the catch
            // skip the request.
            if (KioskInterface.ScheduleDataList == null)
            {
                try
                {
                    selectedDateString = mcDate.SelectionStart.ToString("yyyy-MM-dd");
                    KioskInterface.RequestSingleDoctorSchedule(selectedDateString, selectedApptType.ID, ((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID, this.currentDoc.ID, new EventHandler(ShowData));
                    KioskInterface.apptDate = selectedDateString;
                    KioskInterface.apptTime = "";
                }
                catch (Exception) { }
            }

            String sDocIDStr = "";
            try
            {
                // If currentDoc is null this throws, sDocIDStr stays empty and no slots are
                // listed.
                String sDocName = this.currentDoc.DoctorName;
                if (KioskInterface.DoctorDataList != null)
                {
                    if (this.cbDoctor.SelectedIndex > -1)
                    {
                        // The doctor comes from the combo selection through the parallel
                        // tempDoctorList. Its ID, name and a cleared slot time are written to
                        // KioskInterface.
                        DoctorData dd = (DoctorData)tempDoctorList[this.cbDoctor.SelectedIndex];
                        KioskInterface.apptDocId = int.Parse(dd.ID);
                        KioskInterface.apptDoctor = dd.DoctorName;
                        KioskInterface.apptTime = "";
                        
                        // The key has the form "[id-". The bracket and dash keep doctor 12 from
                        // matching inside an entry like "[112-".
                        sDocIDStr = "[" + dd.ID+ "-";
                    }
                }
            }
            catch (Exception) 
            { 
                Console.WriteLine("Filter Schedule broke"); 
            }

            if (sDocIDStr.Length >= 1)
            {
                if (KioskInterface.ScheduleDataList != null)
                {
                    foreach (ScheduleData data in KioskInterface.ScheduleDataList)
                    {
                        try
                        {

                            if (selectedToday)
                            {
                                if (ctime.CompareTo(data.Timeslot) >= 0)
                                {
                                    continue;
                                }
                            }

                            // DoctorIDList holds bracketed "[id-value]" entries, and the value for
                            // this doctor is copied up to the next ']'. For "[7-3][12-45]" and key
                            // "[12-", IndexOf gives 5, plus 4 is 9, and the characters "45" are
                            // collected.
                            if (data.DoctorIDList.Contains(sDocIDStr))
                            {
                                String sVal = "0";


                                int startPos = data.DoctorIDList.IndexOf(sDocIDStr) + sDocIDStr.Length;
                                String sVal2 = "";
                                for (int l = startPos; l < data.DoctorIDList.Length; l++)
                                {
                                    if (data.DoctorIDList[l] == ']')
                                    {
                                        break;
                                    }
                                    sVal2 += data.DoctorIDList[l];
                                }

                                try
                                {
                                    sVal = sVal2;
                                }
                                catch (Exception) { }
                        

                                // A non-numeric ApptDuration or Duration throws here, and the
                                // catch below skips only this slot.
                                int itypeDur = int.Parse(selectedApptType.ApptDuration);
                                int sloDur = int.Parse(data.Duration);
                                {
                                    // The list shows only the 12-hour time. The stored entry reads
                                    // like "09:30 AM - 15 min      45 B1", with the value and
                                    // ApptBook last, because lbApptList_SelectedIndexChanged
                                    // splits it on spaces by position.
                                    string sTime = DateTime.Parse(data.Timeslot).ToString("hh:mm tt");
                                    lbScheduleDataList.Add(sTime + " - " + sloDur.ToString() + " min      " + sVal + " " + data.ApptBook);
                                    lbApptList.Items.Add(" " + sTime);
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
        }

	    /// <summary>
	    /// Fills cbDoctor with the doctors who have appointment types at the selected location. It
	    /// may first switch the location to where the patient's last doctor works.
	    /// </summary>
	    private void filterDoctors()
		{
            // Has the doc AND the location
            bool hasDLocation = false;
            int? index = null; // index of the location where the last visited doctor works

            try
            {
                // Runs once per form, and only for a last-doctor name longer than 2 characters.
                // The first DoctorDataList entry with that name whose location differs from the
                // selected one decides the switch, even if another entry for that doctor is at the
                // current location. Missing patient data throws and skips the check.
                if(KioskInterface.currentPatientData.DrLastVisited.Length > 2 && !attemptedLastDocCheck)
                {
                    foreach (DoctorData data in KioskInterface.DoctorDataList)
                    {
                        if (data.DoctorName.Equals(KioskInterface.currentPatientData.DrLastVisited))
                        {
                            for (int i = 0; i < KioskInterface.LocationDataList.Count; i++)
                            {
                                int locationId = ((LocationData)KioskInterface.LocationDataList[i]).ID;
                                int docLocationId = data.Location;
                                int currLocationId = ((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID;

                                if(locationId.Equals(docLocationId) && !locationId.Equals(currLocationId))
                                {
                                    index = i;
                                    hasDLocation = true;
                                    break;
                                }
                            }
                        }
                        if (hasDLocation) { break; }
                    }
                }
            }
            catch(Exception)
            {

            }

            // Marked as tried before the location switch, so the reload that the switch causes
            // goes straight to filling the list.
            attemptedLastDocCheck = true;
            if(index != null && hasDLocation)
            {
                // Changing the location raises cbLocation_SelectedIndexChanged. That clears the
                // fields and requests doctors again, and the reply reaches this method with the
                // check already done.
                cbLocation.SelectedIndex = (int)index;
                return;
            }

            cbDoctor.Items.Clear();
            tempDoctorList = new ArrayList();
            String ctime = DateTime.Now.ToString("HH:mm");

            // Sets currentDoc to the last visited doctor at this location, if there is one, so
            // that doctor can be preselected below.
            setCurrentDoc();
			int currentDocIndex = -1;
            int i2 = 0;
            if (KioskInterface.DoctorDataList != null)
            {
                foreach (DoctorData data in KioskInterface.DoctorDataList)
                {
                    if (data.AppointmentTypes != null)
                    {
                        // Only doctors at the selected location are added. Each one goes into both
                        // cbDoctor and tempDoctorList at the same index.
                        if (data.Location == ((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID)
                        {
                            try
                            {
                                cbDoctor.Items.Add(data.DoctorDisplayName);
                                tempDoctorList.Add(data);

                                if (currentDoc != null && data.DoctorName.Equals(currentDoc.DoctorName))
                                {
                                    currentDocIndex = i2;
                                }
                                i2++;
                            }
                            catch (Exception)
                            {
                                Console.WriteLine("Doctor Filter Failed");
                            }
                        }
                    }
                }
            }
			// Prefers the last visited doctor and otherwise picks the first doctor. Either choice
			// raises cbDoctor_SelectedIndexChanged, which requests the appointment types.
			if (currentDocIndex > -1)
			{
				try
				{
					cbDoctor.SelectedIndex = currentDocIndex;
				}
				catch (Exception){}
			}
			else
			{
				if(cbDoctor.Items.Count > 0)
				{
					cbDoctor.SelectedIndex = 0;
				}	
			}
			
			lbApptList.Items.Clear();
		}

		/// <summary>
		/// Fills cbType with the types that are both in currentDoc.AppointmentTypes as "[id]" and
		/// offered at the selected location. It then picks one, which raises
		/// cbType_SelectedIndexChanged, and shows any recalls.
		/// </summary>
		private void filterApts()
		{
            buildApptTypeDictionary();

            // If no doctor is at the selected location, the type list is left as clearFields left
            // it.
            if (apptTypesByLocation.ContainsKey(((LocationData)KioskInterface.LocationDataList[cbLocation.SelectedIndex]).ID))
            {
                ArrayList validApptTypes = apptTypesByLocation[((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).ID];
                
                cbType.ResetText();

                int defaultIndex = -1;
                // busyWithCall stays true while the list is emptied and refilled, so no
                // date-change request fires in the middle.
                busyWithCall = true;
                lDoctor.Text = "";
                int? selectedIndex = null;

                this.cbType.Items.Clear();
                if (KioskInterface.ApptTypeDataList != null)
                {
                    try
                    {
                        int countIndex = 0;
                        foreach (ApptTypeData data in KioskInterface.ApptTypeDataList)
                        {
                            // A null currentDoc throws a NullReferenceException here. The catch
                            // keeps whatever items were already added.
                            if (this.currentDoc.AppointmentTypes.Contains("[" + data.ID.ToString() + "]"))
                            {
                                if (validApptTypes.Contains(data.ID))
                                {
                                    cbType.Items.Add(data.ApptTypeName);

                                    if (data.isDefault == 1)
                                    {
                                        defaultIndex = countIndex;
                                    }

                                    if(selectedApptType != null && data.ApptTypeName.Equals(selectedApptType.ApptTypeName))
                                    {
                                        selectedIndex = countIndex;
                                    }
                                    countIndex++;
                                }
                            }
                        }
                    }
                    catch (NullReferenceException)
                    {
                        Console.WriteLine("OOPS");
                    }
                }
                busyWithCall = false;

                // The previously chosen type, matched by name, comes first. Next comes the last
                // type flagged isDefault. Otherwise the last item is picked. For items A, B, C
                // with no default and no earlier choice, the index is 2. An empty list gives -1,
                // which means no selection.
                defaultIndex = selectedIndex != null ? (int)selectedIndex : defaultIndex;
                cbType.SelectedIndex = defaultIndex == -1 ? cbType.Items.Count - 1 : defaultIndex;

                cbRecallList.Items.Clear();
                // The recall list and its label appear only when recalls exist. The first entry is
                // a placeholder prompt, and the popup shows every time the type list is rebuilt.
                if (KioskInterface.RecallList != null && KioskInterface.RecallList.Count > 0)
                {
                    cbRecallList.Visible = true;
                    label5.Visible = true;
                    cbRecallList.Items.Add("--  PLEASE SELECT AND LINK A RECALL  --");
                    foreach (RecallData rd in KioskInterface.RecallList)
                    {
                        string str = rd.sDueDate + "  -  "
                            + rd.sText + "  -  "
                            + rd.sDoctorName;

                        cbRecallList.Items.Add(str);
                    }

                    cbRecallList.SelectedIndex = 0;

                    string message = "There are currently Recalls loaded for this patient.<br>" +
                        "Please review the Recall List with the Patient and<br>link a Recall to this appointment if appropriate.";

                    recallsLoaded = new PopupMessage("recallMessage", message, "Please review Recalls with Patient.");
                    recallsLoaded.ShowDialog();
                }
                else
                {
                    cbRecallList.Visible = false;
                    label5.Visible = false;
                }
            }
		}

        /// <summary>
        /// Stores the selected location's name, ID and payClinicAccno for the booking, clears the
        /// slot time, and requests types by location name. The reply reaches filterApts through
        /// ShowData.
        /// </summary>
        private void loadApptTypes()
        {
            if (KioskInterface.LocationDataList != null)
            {
                KioskInterface.apptLocation = ((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).Name;
                KioskInterface.apptLocationId = ((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).ID;
                KioskInterface.payClinicAccNo = ((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).payClinicAccno;
                KioskInterface.apptTime = "";
                KioskInterface.RequestApptTypes(new EventHandler(ShowData), ((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).Name);
            }
        }

        /// <summary>
        /// Requests the doctors by location name. The reply reaches filterDoctors through ShowData.
        /// </summary>
        private void loadDoctors()
        {
            if (KioskInterface.LocationDataList != null)
            {
                KioskInterface.RequestDoctors(new EventHandler(ShowData), ((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).Name);
            }
        }

        /// <summary>
        /// Sets the red warning under the type list. A face-to-face check message replaces the
        /// resources message, because it is assigned later. A null selectedApptType lands in the
        /// outer catch, which leaves the label blank.
        /// </summary>
        private void setDocNurseName()
        {
            try
            {
                string label = "";
                ApptTypeData ad = selectedApptType;
                if (ad.NurseRequired.Equals("1"))
                {
                    label = "Additional Resources will be booked automatically.";
                }
                try
                {
                    // Applies only to types with a positive lastVisitedMonths. For 6 months and a
                    // LastF2F 8 months ago, the date is earlier than now minus 6 months, so the
                    // warning names 6 months. An unparsable LastF2F is swallowed and keeps the
                    // earlier message.
                    if (ad.lastVisitedMonths > 0)
                    {
                        if (KioskInterface.currentPatientData.LastF2F.Length == 0)
                        {
                            label = "No F2F visit on record.";
                        }
                        else
                        {
                            if (DateTime.Parse(KioskInterface.currentPatientData.LastF2F) < DateTime.Now.AddMonths(-1 * ad.lastVisitedMonths))
                            {
                                label = "No F2F visit on record for the past " + ad.lastVisitedMonths + " months";
                            }
                        }
                    }
                }
                catch (Exception) { }

                if (!label.Equals(""))
                {
                    lDoctor.Text = label;
                    lDoctor.ForeColor = Color.Red;
                }
                else
                {
                    lDoctor.Text = "";
                    lDoctor.ForeColor = Color.Black;
                }
            }
            catch (Exception)
            {
                lDoctor.Text = "";
                lDoctor.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Bolds the doctor's available days, shows the first one and selects it so its slots load.
        /// </summary>
        private void populateCalendar()
        {
            lFirstOpen.Visible = false;
            lFirstOpenInfo.Visible = false;

            try
            {
                if (KioskInterface.AvaliableDayList.Length != 0)
                {
                    // A later entry earlier than element 0 is swapped with it, so element 0 ends as
                    // the earliest day. The first available date shown and the date selected are
                    // always element 0.
                    DateTime minDate = KioskInterface.AvaliableDayList[0];
                    for (int i = 1; i < KioskInterface.AvaliableDayList.Length; i++)
                    {
                        if (KioskInterface.AvaliableDayList[i] < minDate)
                        {
                            KioskInterface.AvaliableDayList[0] = KioskInterface.AvaliableDayList[i];
                            KioskInterface.AvaliableDayList[i] = minDate;
                            minDate = KioskInterface.AvaliableDayList[0];
                        }
                    }

                    lFirstOpen.Visible = true;

                    lFirstOpenInfo.Text = KioskInterface.AvaliableDayList[0].ToString("dd-MM-yyyy");
                    lFirstOpenInfo.Visible = true;

                    mcDate.BoldedDates = KioskInterface.AvaliableDayList;
                }
                // Setting SelectionStart to the value it already holds raises no DateChanged
                // event, so the handler is called directly to load that day's slots. With no
                // bolded days, BoldedDates[0] throws and the catch leaves the selection unchanged.
                if (mcDate.SelectionStart == mcDate.BoldedDates[0])
                {
                    mcDate.SelectionStart = mcDate.BoldedDates[0];
                    mcDate_DateChanged(this, null);
                }
                else
                {
                    mcDate.SelectionStart = mcDate.BoldedDates[0];
                }
            }
            catch (Exception) { }
            // Repaints the calendar so the new bold days appear.
            mcDate.UpdateBoldedDates();
        }

        /// <summary>
        /// Maps the combo index through tempDoctorList. It clears the old doctor's bold days and
        /// slots, stores the doctor's ID as an int and the name, and requests appointment types for
        /// the selected location.
        /// </summary>
        private void cbDoctor_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentDoc = (DoctorData)tempDoctorList[cbDoctor.SelectedIndex];
            mcDate.BoldedDates = new DateTime[0];
            lbApptList.Items.Clear();

            if (currentDoc != null)
            {
                KioskInterface.apptDocId = int.Parse(currentDoc.ID);
                KioskInterface.apptDoctor = currentDoc.DoctorName;
                loadApptTypes();
            }
        }

        /// <summary>
        /// Finds the type by its shown name. If two types share a name, the later one in
        /// ApptTypeDataList wins. The type's IDs, fees and flags are copied into KioskInterface.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedItem != null)
            {
                if (KioskInterface.ApptTypeDataList != null)
                {
                    if (cbType.SelectedItem.ToString() != "")
                    {
                        foreach (ApptTypeData data in KioskInterface.ApptTypeDataList)
                        {
                            if (data.ApptTypeName.Equals(cbType.SelectedItem.ToString()))
                            {
                                selectedApptType = data;
                            }
                        }
                    }
                }
                KioskInterface.apptTypeName = selectedApptType.ApptTypeName;
                KioskInterface.apptTypeId = selectedApptType.ID;

                //Add in telehealth fee if required.
                KioskInterface.paymentRequired = (selectedApptType.isTelehealth == 1 ? 1 : selectedApptType.paymentRequired);
                KioskInterface.paymentFees = selectedApptType.paymentFees;
                KioskInterface.isTelehealth = selectedApptType.isTelehealth;
                KioskInterface.telehealthFees = selectedApptType.telehealthFees;
                KioskInterface.thRoomName = "";
                
                KioskInterface.apptNurseRequired = selectedApptType.NurseRequired;
                selectedDateString = mcDate.SelectionStart.ToString("yyyy-MM-dd");
                KioskInterface.apptDate = selectedDateString;
                KioskInterface.apptTime = ""; 

                setDocNurseName();

                // Asks for the doctor's available days from today at the selected location, and
                // the reply reaches populateCalendar. It also asks for any popup message for this
                // location, doctor and type.
                KioskInterface.RequestDoctorCalendar(Convert.ToInt32(currentDoc.ID), mcDate.TodayDate.ToString("yyyy-MM-dd"), ((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).ID, new EventHandler(ShowData));
                KioskInterface.RequestApptPopupMessage(KioskInterface.apptLocationId, KioskInterface.apptDocId, KioskInterface.apptTypeId);
            }
        }

        /// <summary>
        /// Clears the doctor, type and slot controls before the new location's doctors arrive, so
        /// no stale choice remains.
        /// </summary>
        private void cbLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
            clearFields();
            this.loadDoctors();
		}

        private void mcDate_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Acts only when no code-driven change is in progress, the types are loaded, and the
            // selected type is an entry in the list.
            if (!busyWithCall && KioskInterface.ApptTypeDataList != null && cbType.SelectedItem != null && cbType.Items.Contains(cbType.SelectedItem.ToString()))
            {
                lbApptList.Items.Clear();
                selectedToday = false;
                // A past day is moved to today, which raises DateChanged again for today before
                // the error message shows.
                if (mcDate.SelectionStart < DateTime.Today)
                {
                    mcDate.SelectionStart = DateTime.Today;
                    bookingMessage = new PopupMessage("errorMessage", "The appointment date must be greater or equal to today.", "Please select an appointment date");
                    bookingMessage.ShowDialog();
                }
                else if (selectedApptType == null || currentDoc == null)
                {
                    bookingMessage = new PopupMessage("errorMessage", "Doctor and Appointment Type must be selected.", "Please select Doctor and Appointment Type");
                    bookingMessage.ShowDialog();
                }
                else if (selectedApptType != null && currentDoc != null)
                {
                    try
                    {

                        // The wait cursor is turned on and stays on until filterSchedule finishes
                        // or loadingMouse clears it 15 seconds later.
                        Application.UseWaitCursor = true;
                        Application.DoEvents();
                        Thread waitCursorThread = new Thread(new ThreadStart(loadingMouse));
                        waitCursorThread.Start();

                        // selectedToday was reset above and becomes true only for today, so
                        // filterSchedule hides past slots only on the current day.
                        if (mcDate.SelectionStart == DateTime.Today)
                        {
                            selectedToday = true;
                        }

                        selectedDateString = mcDate.SelectionStart.ToString("yyyy-MM-dd");
                        if (selectedApptType != null)
                        {
                            KioskInterface.RequestSingleDoctorSchedule(selectedDateString, selectedApptType.ID, ((LocationData)KioskInterface.LocationDataList[this.cbLocation.SelectedIndex]).ID, this.currentDoc.ID, new EventHandler(ShowData));
                        }
                    }
                    catch (Exception x)
                    {
                        Console.WriteLine("McDate_DateChanged Failed");
                        Console.WriteLine(x.ToString());
                    }
                }

                // These run on every branch, including the error ones, so a slot chosen earlier is
                // always dropped after a date change.
                KioskInterface.apptDate = selectedDateString;
                KioskInterface.apptTime = "";
            }
            else if (!busyWithCall)
            {
                bookingMessage = new PopupMessage("errorMessage", "Please select a valid appointment type.", "Appointment Type.");
                bookingMessage.ShowDialog();

                if (cbType.Items != null && cbType.Items.Count > 0)
                {
                    cbType.SelectedIndex = cbType.Items.Count - 1;
                }
            }
        }
        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the slot back from the stored text. For "09:30 PM - 15 min      45 B1", splitting
        /// on spaces gives "09:30" and "PM" as the time, so apptTime is "21:30", times[3] gives a
        /// length of 15, and the last two parts "45" and "B1" give the nurse and book IDs. A list
        /// with no selection throws, and the catch leaves the earlier values in place.
        /// </summary>
        private void lbApptList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string[] times = ((string)lbScheduleDataList[lbApptList.SelectedIndex]).Split(' ');
                KioskInterface.apptTime = DateTime.Parse(times[0] + " " + times[1]).ToString("HH:mm");
                KioskInterface.apptSlotLen = int.Parse(times[3]);

                try
                {
                    KioskInterface.apptNurseId = times[times.Length-2];
                    KioskInterface.apptBookId = times[times.Length-1];
                }
                catch (Exception)
                {
                    KioskInterface.apptNurseId = "0";
                    KioskInterface.apptBookId = "0";
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Starts the selection chain after the form appears. It requests recalls, presets the SMS
        /// box from settings, and fills the locations with DefLocation selected, which raises
        /// cbLocation_SelectedIndexChanged.
        /// </summary>
        private void MakeAppt_Shown(object sender, EventArgs e)
        {
            KioskInterface.RequestRecalls(new EventHandler(ShowData));
            // busyWithCall is held true around SetDate so that moving the calendar to today raises
            // no request. It is cleared before the location is selected so later date changes
            // work.
            busyWithCall = true;
            mcDate.MaxSelectionCount = 1;
            mcDate.SetDate(DateTime.Today);
            lDoctor.Text = "";
            cbSMS.Checked = Properties.Settings.Default.SendSMSConfState;
            busyWithCall = false;
            int i = 0;
            int index = 0;

            cbLocation.Items.Clear();
            if (KioskInterface.LocationDataList != null)
            {
                foreach (LocationData location in KioskInterface.LocationDataList)
                {
                    if (location.Name == DefLocation)
                    {
                        index = i;
                    }
                    cbLocation.Items.Add(location.Name);
                    i++;
                }
                cbLocation.SelectedIndex = index;
            }
        }

        private void cbType_DropDown(object sender, EventArgs e)
        {
            // The width of the drop down is a local variable if you are with me on
            // wanting this to not be reset every time. 
            int maxWidth = cbType.DropDownWidth;

            // We need to know the font used in measuring the string so the drop down
            // is the right width.
            Graphics g = cbType.CreateGraphics();
            // The width only grows, because it starts at the current width, and it is capped at
            // the form width plus 250. For a form 407 wide, an item measuring 700 gives 657.
            for (int i = 0; i < cbType.Items.Count; i++)
            {
                SizeF s = g.MeasureString(cbType.Items[i].ToString(), cbType.Font);
                if (s.Width > cbType.DropDownWidth && s.Width > maxWidth)
                {
                    maxWidth = (int)s.Width;
                    cbType.DropDownWidth = maxWidth > 250 + this.Width ? 250 + this.Width : maxWidth;
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// Empties the doctor, type, slot and calendar state when the location changes.
        /// busyWithCall is held true around the calendar reset so it raises no request.
        /// </summary>
        private void clearFields()
        {
            lbApptList.Items.Clear();
            cbDoctor.Items.Clear();
            tempDoctorList = null;
            cbDoctor.Text = "";
            cbType.Items.Clear();
            cbType.Text = "";
            lFirstOpen.Visible = false;
            lFirstOpenInfo.Visible = false;
            mcDate.BoldedDates = new DateTime[0];
            busyWithCall = true;
            mcDate.SelectionStart = DateTime.Today;
            busyWithCall = false;
        }

        // Creates a dictionary with all appt types pertaining to a location.
        private void buildApptTypeDictionary()
        {
            // Each doctor's AppointmentTypes text is split on '['. "[3][7]" gives "", "3]", "7]",
            // which TrimEnd turns into "", "3", "7". The empty part is skipped, and 3 and 7 are
            // stored as ints under that doctor's location.
            apptTypesByLocation = new Dictionary<int, ArrayList>();

            foreach (DoctorData doc in KioskInterface.DoctorDataList)
            {
                if (!apptTypesByLocation.ContainsKey(doc.Location))
                {
                    apptTypesByLocation.Add(doc.Location, new ArrayList());
                }
                ArrayList arr =  apptTypesByLocation[doc.Location];
                string[] items = doc.AppointmentTypes.Split('[');

                foreach(string type in items)
                {
                    string t = type.TrimEnd(']');

                    if (!arr.Contains(t) && !t.Equals(""))
                    {
                        arr.Add(int.Parse(t));
                    }
                }
            }
        }

        private void Titlebar_MouseDown(object sender, MouseEventArgs e)
        {
            // The offset is relative to the title bar. The bar sits at the form's origin, so it
            // equals the offset inside the form.
            startPoint = new Point(e.Location.X, e.Location.Y);
            drag = true;
        }

        private void Titlebar_MouseMove(object sender, MouseEventArgs e)
        {

            if (drag)
            {
                // The cursor is moved to screen coordinates and the grab offset is subtracted.
                // With a grab at (50,10) and the cursor at screen (550,310), the form moves to
                // (500,300).
                Point p1 = new Point(e.X, e.Y);
                Point p2 = PointToScreen(p1);
                Point p3 = new Point((p2.X - this.startPoint.X), (p2.Y - this.startPoint.Y));
                this.Location = p3;
            }
        }

        private void Titlebar_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        private void cbType_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key except Enter may change the typed type, so the slots listed for the old type
            // are cleared.
            if (e.KeyCode != Keys.Return)
            {
                lbApptList.Items.Clear();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mcDate = new System.Windows.Forms.MonthCalendar();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbApptList = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bConfirm = new System.Windows.Forms.Button();
            this.bDismiss = new System.Windows.Forms.Button();
            this.cbSMS = new System.Windows.Forms.CheckBox();
            this.cbRecallList = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBoxCalIcon = new System.Windows.Forms.PictureBox();
            this.cbLocation = new System.Windows.Forms.ComboBox();
            this.cbDoctor = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lDoctor = new System.Windows.Forms.Label();
            this.lFirstOpen = new System.Windows.Forms.Label();
            this.lFirstOpenInfo = new System.Windows.Forms.Label();
            this.pictureboxtitlebar = new System.Windows.Forms.PictureBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lComment = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).BeginInit();
            this.SuspendLayout();
            // 
            // mcDate
            // 
            this.mcDate.Location = new System.Drawing.Point(13, 209);
            this.mcDate.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.mcDate.MaxSelectionCount = 1;
            this.mcDate.Name = "mcDate";
            this.mcDate.ShowTodayCircle = false;
            this.mcDate.TabIndex = 4;
            this.mcDate.TitleBackColor = System.Drawing.Color.White;
            this.mcDate.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.mcDate_DateChanged);
            // 
            // cbType
            // 
            this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemHeight = 16;
            this.cbType.Location = new System.Drawing.Point(13, 158);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(382, 24);
            this.cbType.TabIndex = 3;
            this.cbType.DropDown += new System.EventHandler(this.cbType_DropDown);
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbType_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Location:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Appointment Type:";
            // 
            // lbApptList
            // 
            this.lbApptList.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lbApptList.FormattingEnabled = true;
            this.lbApptList.ItemHeight = 18;
            this.lbApptList.Location = new System.Drawing.Point(262, 209);
            this.lbApptList.Name = "lbApptList";
            this.lbApptList.ScrollAlwaysVisible = true;
            this.lbApptList.Size = new System.Drawing.Size(132, 310);
            this.lbApptList.TabIndex = 5;
            this.lbApptList.SelectedIndexChanged += new System.EventHandler(this.lbApptList_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(140, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 20);
            this.label7.TabIndex = 13;
            this.label7.Text = "Book Appointment";
            // 
            // bConfirm
            // 
            this.bConfirm.BackColor = System.Drawing.Color.Transparent;
            this.bConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bConfirm.FlatAppearance.BorderSize = 2;
            this.bConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bConfirm.ForeColor = System.Drawing.Color.White;
            this.bConfirm.Location = new System.Drawing.Point(295, 632);
            this.bConfirm.Name = "bConfirm";
            this.bConfirm.Size = new System.Drawing.Size(99, 31);
            this.bConfirm.TabIndex = 9;
            this.bConfirm.Text = "Confirm";
            this.bConfirm.UseVisualStyleBackColor = false;
            this.bConfirm.Click += new System.EventHandler(this.bConfirm_Click);
            // 
            // bDismiss
            // 
            this.bDismiss.BackColor = System.Drawing.Color.Transparent;
            this.bDismiss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bDismiss.FlatAppearance.BorderSize = 2;
            this.bDismiss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDismiss.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bDismiss.ForeColor = System.Drawing.Color.White;
            this.bDismiss.Location = new System.Drawing.Point(13, 632);
            this.bDismiss.Name = "bDismiss";
            this.bDismiss.Size = new System.Drawing.Size(99, 31);
            this.bDismiss.TabIndex = 8;
            this.bDismiss.Text = "Dismiss";
            this.bDismiss.UseVisualStyleBackColor = false;
            this.bDismiss.Click += new System.EventHandler(this.bDismiss_Click);
            // 
            // cbSMS
            // 
            this.cbSMS.AutoSize = true;
            this.cbSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSMS.ForeColor = System.Drawing.Color.White;
            this.cbSMS.Location = new System.Drawing.Point(13, 607);
            this.cbSMS.Name = "cbSMS";
            this.cbSMS.Size = new System.Drawing.Size(177, 19);
            this.cbSMS.TabIndex = 7;
            this.cbSMS.Text = "Send SMS confirmation";
            this.cbSMS.UseVisualStyleBackColor = true;
            // 
            // cbRecallList
            // 
            this.cbRecallList.Font = new System.Drawing.Font("Arial Narrow", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRecallList.FormattingEnabled = true;
            this.cbRecallList.Location = new System.Drawing.Point(12, 578);
            this.cbRecallList.Margin = new System.Windows.Forms.Padding(2);
            this.cbRecallList.Name = "cbRecallList";
            this.cbRecallList.Size = new System.Drawing.Size(382, 25);
            this.cbRecallList.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(10, 560);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "Recalls:";
            // 
            // pictureBoxCalIcon
            // 
            this.pictureBoxCalIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCalIcon.Image = global::TaskTrayApplication.Properties.Resources.cal_icon25x25;
            this.pictureBoxCalIcon.Location = new System.Drawing.Point(106, 6);
            this.pictureBoxCalIcon.Name = "pictureBoxCalIcon";
            this.pictureBoxCalIcon.Size = new System.Drawing.Size(25, 25);
            this.pictureBoxCalIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxCalIcon.TabIndex = 48;
            this.pictureBoxCalIcon.TabStop = false;
            // 
            // cbLocation
            // 
            this.cbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cbLocation.FormattingEnabled = true;
            this.cbLocation.Location = new System.Drawing.Point(13, 59);
            this.cbLocation.Name = "cbLocation";
            this.cbLocation.Size = new System.Drawing.Size(382, 24);
            this.cbLocation.TabIndex = 1;
            this.cbLocation.SelectedIndexChanged += new System.EventHandler(this.cbLocation_SelectedIndexChanged);
            // 
            // cbDoctor
            // 
            this.cbDoctor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cbDoctor.FormattingEnabled = true;
            this.cbDoctor.Location = new System.Drawing.Point(13, 108);
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.Size = new System.Drawing.Size(382, 24);
            this.cbDoctor.TabIndex = 2;
            this.cbDoctor.SelectedIndexChanged += new System.EventHandler(this.cbDoctor_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(10, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 15);
            this.label6.TabIndex = 50;
            this.label6.Text = "Doctor:";
            // 
            // lDoctor
            // 
            this.lDoctor.AutoSize = true;
            this.lDoctor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lDoctor.ForeColor = System.Drawing.Color.White;
            this.lDoctor.Location = new System.Drawing.Point(13, 188);
            this.lDoctor.Name = "lDoctor";
            this.lDoctor.Size = new System.Drawing.Size(112, 16);
            this.lDoctor.TabIndex = 51;
            this.lDoctor.Text = "Dr. Findacurse ";
            // 
            // lFirstOpen
            // 
            this.lFirstOpen.AutoSize = true;
            this.lFirstOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFirstOpen.ForeColor = System.Drawing.Color.White;
            this.lFirstOpen.Location = new System.Drawing.Point(13, 409);
            this.lFirstOpen.Name = "lFirstOpen";
            this.lFirstOpen.Size = new System.Drawing.Size(171, 20);
            this.lFirstOpen.TabIndex = 52;
            this.lFirstOpen.Text = "First Available Date:";
            this.lFirstOpen.Visible = false;
            // 
            // lFirstOpenInfo
            // 
            this.lFirstOpenInfo.AutoSize = true;
            this.lFirstOpenInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFirstOpenInfo.ForeColor = System.Drawing.Color.White;
            this.lFirstOpenInfo.Location = new System.Drawing.Point(13, 430);
            this.lFirstOpenInfo.Name = "lFirstOpenInfo";
            this.lFirstOpenInfo.Size = new System.Drawing.Size(101, 20);
            this.lFirstOpenInfo.TabIndex = 53;
            this.lFirstOpenInfo.Text = "0000-00-00";
            this.lFirstOpenInfo.Visible = false;
            // 
            // pictureboxtitlebar
            // 
            this.pictureboxtitlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.pictureboxtitlebar.Location = new System.Drawing.Point(0, 0);
            this.pictureboxtitlebar.Name = "pictureboxtitlebar";
            this.pictureboxtitlebar.Size = new System.Drawing.Size(408, 25);
            this.pictureboxtitlebar.TabIndex = 54;
            this.pictureboxtitlebar.TabStop = false;
            this.pictureboxtitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseDown);
            this.pictureboxtitlebar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseMove);
            this.pictureboxtitlebar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseUp);
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(12, 525);
            this.tbComment.MaxLength = 160;
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(382, 34);
            this.tbComment.TabIndex = 56;
            // 
            // lComment
            // 
            this.lComment.AutoSize = true;
            this.lComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lComment.ForeColor = System.Drawing.Color.White;
            this.lComment.Location = new System.Drawing.Point(9, 505);
            this.lComment.Name = "lComment";
            this.lComment.Size = new System.Drawing.Size(75, 16);
            this.lComment.TabIndex = 55;
            this.lComment.Text = "Comment:";
            // 
            // MakeApptDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(407, 674);
            this.ControlBox = false;
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.lComment);
            this.Controls.Add(this.lFirstOpenInfo);
            this.Controls.Add(this.lFirstOpen);
            this.Controls.Add(this.lDoctor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbDoctor);
            this.Controls.Add(this.pictureBoxCalIcon);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbRecallList);
            this.Controls.Add(this.cbSMS);
            this.Controls.Add(this.bDismiss);
            this.Controls.Add(this.bConfirm);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbApptList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.mcDate);
            this.Controls.Add(this.cbLocation);
            this.Controls.Add(this.pictureboxtitlebar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(407, 674);
            this.Name = "MakeApptDoc";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.MakeAppt_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
