/*
 * Shows a borderless, draggable window with three tabs for the patient picked in KioskInterface:
 * SMS history, SMS consent settings and sending a single SMS. The constructor captures that
 * patient in pd and loads the history tab; after that, every tab selection re-runs that tab's init
 * method, so each visit reloads fresh data. Each request to KioskInterface passes an EventHandler
 * callback. Each callback marshals onto the UI thread through a delegate and Invoke when needed,
 * then reads its result from static KioskInterface members such as PatientSMSConsent, PatientMsgs,
 * SMSTemplates and PatientConesntUpdateResults. The consent and history tabs show and look up data
 * through KioskInterface.currentPatientData, while consent requests, template tags and sending use
 * pd.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Topmost, not shown in the taskbar and drawn without a frame; the three tab pages all act on
    /// the same patient held in pd.
    /// </summary>
    public class SmsUtil : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lSmsConsent;
        private System.Windows.Forms.Label lbPatientName;
        private System.Windows.Forms.TextBox txtPtName;
        private System.Windows.Forms.TextBox txtPtNumber;
        private System.Windows.Forms.Label lbNumber;
        private System.Windows.Forms.TextBox txtDOB;
        private System.Windows.Forms.Label lbDOB;
        private System.Windows.Forms.CheckBox cbApplyPatient;
        private System.Windows.Forms.Label lbAllSMS;
        private System.Windows.Forms.ComboBox cbALLSMS;
        private System.Windows.Forms.Button bUpdate;
        private System.Windows.Forms.TabControl tcView;
        private System.Windows.Forms.TabPage tpConsent;
        private System.Windows.Forms.TabPage tpMsgHistory;
        private System.Windows.Forms.TabPage tpSendSMS;
        private System.Windows.Forms.Button bSmsMsgBack;
        private System.Windows.Forms.RichTextBox richTbMessage;
        private System.Windows.Forms.DataGridView dgPatientMessages;
        private System.Windows.Forms.RichTextBox rtbSMSText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bSMSSend;
        private System.Windows.Forms.TextBox tbSMSMobile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lMsgHist;
        private System.Windows.Forms.Label lSendSMS;
        
        /// <summary>
        /// Holds the four Yes buttons in group order: clinical reminders, callbacks, appointment
        /// reminders, campaigns. NoRadioButtons holds the matching No buttons in the same order,
        /// and both lists are rebuilt each time SmsConsentInit runs.
        /// </summary>
        private ArrayList YesRadioButtons;
        private ArrayList NoRadioButtons;

        /// <summary>
        /// Backing table for the history grid, with string columns Date, Message and Reply;
        /// MessageHistoryInit replaces it with a new table on every run.
        /// </summary>
        private DataTable patientMessageTable;

        private System.Windows.Forms.GroupBox gbClinRemind;
        private System.Windows.Forms.RadioButton rb2ClinRemind;
        private System.Windows.Forms.RadioButton rb1ClinRemind;
        private System.Windows.Forms.GroupBox gbCampaigns;
        private System.Windows.Forms.RadioButton rb2Campaigns;
        private System.Windows.Forms.RadioButton rb1Campaigns;
        private System.Windows.Forms.GroupBox gbApptRemind;
        private System.Windows.Forms.RadioButton rb2ApptRemind;
        private System.Windows.Forms.RadioButton rb1ApptRemind;
        private System.Windows.Forms.GroupBox gbCallback;
        private System.Windows.Forms.RadioButton rb2Callback;
        private System.Windows.Forms.RadioButton rb1Callback;

        /// <summary>
        /// Patient entry taken once in the constructor, and used for consent requests, template tag
        /// values, the default mobile number and the sent SMS.
        /// </summary>
        private PatientData pd;
        private System.Windows.Forms.ComboBox cbSMSTemplate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bQuit;
        private System.Windows.Forms.Button bRefreshTemplates;

        /// <summary>
        /// Holds only the most recent popup; each message replaces it before calling ShowDialog.
        /// </summary>
        private PopupMessage smsUtilPopup;

        /// <summary>
        /// drag is true between mouse down and mouse up; startPoint is the grabbed point in the
        /// coordinates of the control that raised MouseDown.
        /// </summary>
        private bool drag;
        private Point startPoint = new Point(0, 0);

        /// <summary>
        /// Gets the difference between the primary screen's full height and its working-area
        /// height, e.g. 1080 - 1040 = 40. A taskbar docked at the side leaves both heights equal
        /// and gives 0.
        /// </summary>
        public static int GetTaskbarHeight()
        {
            return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
        }

        /// <summary>
        /// A fixed en-US culture gives the same title casing on any machine, e.g. "smith" becomes
        /// "Smith"; .NET's ToTitleCase leaves words that are entirely upper case unchanged.
        /// </summary>
        private System.Globalization.TextInfo textInfo = new System.Globalization.CultureInfo("en-US", false).TextInfo;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first because every later step touches controls it creates.
        /// </summary>
        public SmsUtil()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            CallerInformation.setFormLocation(this);
            
            // The cast shows PatientDataList holds untyped entries; selectedPatientIdx must be a
            // valid index when the form is built.
            pd = (PatientData)KioskInterface.PatientDataList[KioskInterface.selectedPatientIdx];
            

            // Attached after construction, so tab switches re-initialise pages.
            tcView.Selected += new System.Windows.Forms.TabControlEventHandler(tcView_Selected);

           
            // Called directly because History is the first page added and SelectedIndex is 0;
            // Selected is raised only when the selection changes, so the starting page would
            // otherwise stay empty.
            MessageHistoryInit();
            
            
            
        }


        #region SMS Rules Tab
        /// <summary>
        /// Runs on every selection of the consent tab. It rebuilds the button lists, centres the
        /// title, fills the read-only patient fields from currentPatientData, and then either locks
        /// every consent control or asks for the stored values.
        /// </summary>
        private void SmsConsentInit()
        {
            //initialise the ArrayList with radio-buttons
            YesRadioButtons = new ArrayList(){rb1ClinRemind, rb1Callback, rb1ApptRemind, rb1Campaigns};
            //initialise the ArrayList with radio-buttons
            NoRadioButtons = new ArrayList() { rb2ClinRemind, rb2Callback, rb2ApptRemind, rb2Campaigns };

            // Centres the title across the form, e.g. (418 - 119) / 2 = 149.
            lSmsConsent.Left = (this.Width - lSmsConsent.Width) / 2;


            if (KioskInterface.currentPatientData != null)
            {
                try
                {
                    // The name is written before the emptiness test below, which overwrites it
                    // with a placeholder when Name is empty.
                    txtPtName.Text = textInfo.ToTitleCase(KioskInterface.currentPatientData.Name) + " " + textInfo.ToTitleCase(KioskInterface.currentPatientData.Surname);
                    
                    txtPtNumber.Text = KioskInterface.currentPatientData.MobilePhone;

                    // With every group unchecked and disabled and cbALLSMS disabled, bUpdate_Click
                    // cannot pass its first test and shows the blank-field popup.
                    if (KioskInterface.currentPatientData.Name.Length == 0)
                    {
                        txtPtName.Text = "No Patient on file.";
                        this.cbALLSMS.Enabled = false;
                        
                        foreach (RadioButton rb in NoRadioButtons)
                        {
                            rb.Checked = false;
                            rb.Enabled = false;
                        }
                        foreach (RadioButton rb in YesRadioButtons)
                        {
                            rb.Checked = false;
                            rb.Enabled = false;
                        }
                        
                    }
                    else
                    {
                        // The reply arrives later through displayConsentValues, so the controls
                        // may briefly show their previous state.
                        retrieveConsentValues();
                    }

                    // If DOB fails to parse, the catch below leaves the DOB box unchanged, while
                    // name and number are already filled.
                    txtDOB.Text = DateTime.Parse(KioskInterface.currentPatientData.DOB).ToString("dd-MM-yyyy");

                }
                catch (Exception ex)
                {


                }
            }
        }

        /// <summary>
        /// The index follows the items "No", "Yes", "Mixed". No and Yes force every group to that
        /// answer and lock it. Mixed clears and unlocks every group for a per-group choice. This
        /// handler also runs when _consentValues sets SelectedIndex.
        /// </summary>
        private void cbALLSMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            


            //Turns off individual SMS and sets all to Off
            if (cbALLSMS.SelectedIndex == 0)
            {
                //For each item in ArrayList
                foreach (RadioButton rb in NoRadioButtons)
                {
                    rb.Checked = true;
                    rb.Enabled = false;
                }
                //For each item in ArrayList
                foreach (RadioButton rb in YesRadioButtons)
                {
                    rb.Checked = false;
                    rb.Enabled = false;
                }

            }
            //Turns on individual SMS and sets all to On
            else if (cbALLSMS.SelectedIndex == 1)
            {
                //For each item in ArrayList
                foreach (RadioButton rb in YesRadioButtons)
                {
                    rb.Checked = true;
                    rb.Enabled = false;
                }
                //For each item in ArrayList
                foreach (RadioButton rb in NoRadioButtons)
                {
                    rb.Checked = false;
                    rb.Enabled = false;
                }
            }
            //Turns on Individual SMS and sets all to neutral
            else if (cbALLSMS.SelectedIndex == 2)
            {
                //For each item in ArrayList
                foreach (RadioButton rb in NoRadioButtons)
                {
                    rb.Checked = false;
                    rb.Enabled = true;

                }
                //For each item in ArrayList
                foreach (RadioButton rb in YesRadioButtons)
                {
                    rb.Checked = false;
                    rb.Enabled = true;
                }
            }
            
            
        }

        /// <summary>
        /// Sends only when the all-SMS box has a choice and each of the four groups has one of its
        /// two buttons checked; a Mixed setting with any group left blank falls to the popup.
        /// </summary>
        private void bUpdate_Click(object sender, EventArgs e)
        {
            //Ensures that some selection has been made to all settings
            if (cbALLSMS.SelectedIndex != -1 && (rb1ClinRemind.Checked || rb2ClinRemind.Checked) && (rb1Callback.Checked || rb2Callback.Checked) && (rb1ApptRemind.Checked || rb2ApptRemind.Checked) && (rb1Campaigns.Checked || rb2Campaigns.Checked))
            {
                try
                {
                    // -1 marks a group with neither button checked; each check below turns it into
                    // 1 for Yes or 0 for No.
                    int clinRemind = -1;
                    int callback = -1;
                    int apptRemind = -1;
                    int campaigns = -1;
                    int patientOnly = -1;

                    if (rb1ClinRemind.Checked) { clinRemind = 1; }
                    if (rb2ClinRemind.Checked) { clinRemind = 0; }
                    if (rb1Callback.Checked) { callback = 1; }
                    if (rb2Callback.Checked) { callback = 0; }
                    if (rb1ApptRemind.Checked) { apptRemind = 1; }
                    if (rb2ApptRemind.Checked) { apptRemind = 0; }
                    if (rb1Campaigns.Checked) { campaigns = 1; }
                    if (rb2Campaigns.Checked) { campaigns = 0; }
                    // patientOnly is always 0 or 1, so it never blocks the send.
                    if (cbApplyPatient.Checked) { patientOnly = 1; } else { patientOnly = 0; }

                    if (cbALLSMS.SelectedIndex != -1 && clinRemind != -1 && callback != -1 && apptRemind != -1 && campaigns != -1)
                    {
                        // Builds one ASCII line of pipe-separated fields: trimmed mobile, ID,
                        // "Salutation Name Surname", DOB as dd-MM-yyyy, all-SMS index, the four
                        // group flags, patientOnly, then the literal CallerID. For example, Mixed
                        // with Yes, No, Yes, No and the box ticked ends
                        // "|2|1|0|1|0|1|CallerID)\r\n". Encoding.ASCII turns any non-ASCII
                        // character into '?'.
                        byte[] bytes = Encoding.ASCII.GetBytes("setPtCnsnt(" + pd.MobilePhone.Trim() + "|" + pd.ID + "|" + pd.Salutation + " " + pd.Name + " " + pd.Surname + "|" + DateTime.Parse(pd.DOB).ToString("dd-MM-yyyy") + "|" + cbALLSMS.SelectedIndex + "|" + clinRemind + "|" + callback + "|" + apptRemind + "|" + campaigns + "|" + patientOnly + "|" + "CallerID" + ")\r\n");

                        // The outcome is reported later through displaysetConsentResults, which
                        // closes the form.
                        KioskInterface.SetPatientSMSConsent(new System.EventHandler(displaysetConsentResults), bytes);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                smsUtilPopup = new PopupMessage("smsUtil", "Please ensure no fields are blank.", "Error. Blank Field.");
                smsUtilPopup.ShowDialog();
            }
            
        }

        private void cbApplyPatient_CheckedChanged(object sender, EventArgs e)
        {
            
            
        }

        private void cbApplyPatient_MouseClick(object sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// Uses pd, not currentPatientData. A non-numeric ID makes Int32.Parse throw; the catch
        /// swallows it, no request goes out, and the controls keep their current state.
        /// </summary>
        private void retrieveConsentValues()
        {
            try
            {
                KioskInterface.RequestPatientSMSConsent(new System.EventHandler(this.displayConsentValues), Int32.Parse(pd.ID), pd.MobilePhone.Trim());

               
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Signature used to marshal _consentValues onto the UI thread.
        /// </summary>
        public delegate void consentValues();

        /// <summary>
        /// The callback can be raised on any thread; Invoke runs _consentValues on the form's
        /// thread and waits for it to finish.
        /// </summary>
        private void displayConsentValues(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                consentValues cr = new consentValues(_consentValues);
                this.Invoke(cr);
            }
            else
            {
                _consentValues();
            }

        }

        /// <summary>
        /// Reads PatientSMSConsent by position: [0] is the all-SMS index 0 to 2, [1] to [4] are the
        /// clinical, callback, appointment and campaign flags (1 Yes, 0 No), and [5] is
        /// patient-only. For example, {2,1,0,1,1,0} gives Mixed with Yes, No, Yes, Yes, and leaves
        /// the patient-only box untouched. Any other value in [0] leaves every control as it was.
        /// </summary>
        public void _consentValues()

        {
            try
            {
                //To set comboBox
                if (KioskInterface.PatientSMSConsent[0] == 0)
                {
                    // Setting the index raises cbALLSMS_SelectedIndexChanged, which checks every
                    // No button and locks them; the group flags are not read for this case.
                    cbALLSMS.SelectedIndex = KioskInterface.PatientSMSConsent[0];
                    
                }

                else if (KioskInterface.PatientSMSConsent[0] == 1)
                {
                    cbALLSMS.SelectedIndex = KioskInterface.PatientSMSConsent[0];
                    
                }

                else if (KioskInterface.PatientSMSConsent[0] == 2)
                {
                    // The index must be set before the buttons: it raises the change handler,
                    // which clears every group for Mixed, so setting the buttons first would wipe
                    // them. A flag other than 0 or 1 leaves that group blank, so Update stays
                    // blocked until the user answers it.
                    cbALLSMS.SelectedIndex = KioskInterface.PatientSMSConsent[0];
                    

                    //CLINI REMIND
                    if (KioskInterface.PatientSMSConsent[1] == 1)
                    {
                        rb1ClinRemind.Checked = true;
                    }
                    else if (KioskInterface.PatientSMSConsent[1] == 0)
                    {
                        rb2ClinRemind.Checked = true;
                    }
                    
                    //Callback
                    if (KioskInterface.PatientSMSConsent[2] == 1)
                    {
                        rb1Callback.Checked = true;
                    }
                    else if (KioskInterface.PatientSMSConsent[2] == 0)
                    {
                        rb2Callback.Checked = true;
                    }

                    // APPT REMIND
                    if (KioskInterface.PatientSMSConsent[3] == 1)
                    {
                        rb1ApptRemind.Checked = true;
                    }
                    else if (KioskInterface.PatientSMSConsent[3] == 0)
                    {
                        rb2ApptRemind.Checked = true;
                    }

                    //Campaigns
                    if (KioskInterface.PatientSMSConsent[4] == 1)
                    {
                        rb1Campaigns.Checked = true;
                    }
                    else if (KioskInterface.PatientSMSConsent[4] == 0)
                    {
                        rb2Campaigns.Checked = true;
                    }

                }

                //Check if apply to patient only is checked
                if (KioskInterface.PatientSMSConsent[5] == 1)
                {
                    // Locks the box once the stored setting says patient-only; a 0 leaves the box
                    // exactly as it was.
                    cbApplyPatient.Checked = true;
                    cbApplyPatient.Enabled = false;
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Signature used to marshal _setConsentResults onto the UI thread.
        /// </summary>
        public delegate void setConsentResults();

        /// <summary>
        /// Same thread hand-off as displayConsentValues.
        /// </summary>
        private void displaysetConsentResults(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                setConsentResults cr = new setConsentResults(_setConsentResults);
                this.Invoke(cr);
            }
            else
            {
                _setConsentResults();
            }
        }

        /// <summary>
        /// Both outcomes show a modal popup and then close the form. ShowDialog blocks, so Close
        /// runs only after the user dismisses the message.
        /// </summary>
        public void _setConsentResults()

        {
            try
            {
                if (KioskInterface.PatientConesntUpdateResults)
                {

                    smsUtilPopup = new PopupMessage("smsUtil", "Consent Settings have been updated!", "Success!");
                    smsUtilPopup.ShowDialog();
                    this.Close();

                }
                else
                {
                    smsUtilPopup = new PopupMessage("smsUtil", "Consent Settings have not updated!", "An Error Occured");
                    smsUtilPopup.ShowDialog();
                    this.Close();

                }
                



            }
            catch (Exception ex)
            {
            }
        }

        #endregion SMS Rules Tab

        /// <summary>
        /// Paint handler for the four consent group boxes. It fills the whole box with the tab
        /// colour and writes only the caption at the top-left, so no frame stays visible; the radio
        /// buttons are child controls and paint themselves.
        /// </summary>
        private void PaintBorderlessGroupBox(object sender, PaintEventArgs p)

        {
            GroupBox box = (GroupBox)sender;
            p.Graphics.Clear(Color.FromArgb(0, 182, 255));
            p.Graphics.DrawString(box.Text, box.Font, Brushes.Black, 0, 0);
        }

        /// <summary>
        /// Runs at construction and on every selection of the history tab. It hides the detail
        /// view, lays out the grid, binds a new empty table and then requests the messages that
        /// fill it.
        /// </summary>
        private void MessageHistoryInit()
        {
           
            
                richTbMessage.Visible = false;
                bSmsMsgBack.Visible = false;

            // Centres the grid in its page, e.g. (418 - 406) / 2 = 6.
            dgPatientMessages.Left = (this.tpMsgHistory.Width - dgPatientMessages.Width) / 2;
            lMsgHist.Left = (this.Width - lMsgHist.Width) / 2;


            patientMessageTable = new DataTable();
            patientMessageTable.Columns.Add("Date", typeof(string));
            patientMessageTable.Columns.Add("Message", typeof(string));
            patientMessageTable.Columns.Add("Reply", typeof(string));

            // The width lines below rely on the grid having built its three columns from this
            // binding, in table order.
            dgPatientMessages.DataSource = patientMessageTable;

            // For a 406-pixel grid, Date gets (int)(406 * 0.27) = 109, Reply gets 65, and Message
            // gets 406 - 109 - 65 = 232.
            dgPatientMessages.Columns[0].Width = (int)(dgPatientMessages.Width * 0.27);
            dgPatientMessages.Columns[1].Width = dgPatientMessages.Width - dgPatientMessages.Columns[0].Width - 65;
            dgPatientMessages.Columns[2].Width = 65;
            
            PopulatePatientMsgs();
        }

        /// <summary>
        /// Each PatientMsgs entry is a string array: [1] is the date sent, [2] the message, [3] is
        /// shown just above it, [4] the reply date with "0000-00-00" meaning no reply, and [5] the
        /// reply. The detail box has the grid's own location and size, so showing it covers the
        /// grid until Back is pressed.
        /// </summary>
        private void dgPatientMessages_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (KioskInterface.PatientMsgs.Count > 0)
            {
                try
                {
                    // The table rows are added in list order, one per message, so the row's place
                    // in the table, not in the grid, which the user may have sorted, indexes
                    // PatientMsgs. The "No Messages Sent" row appears only when the list is empty,
                    // and the Count check above keeps that case out.
                    string[] strItems = (string[])KioskInterface.PatientMsgs[patientMessageTable.Rows.IndexOf(((DataRowView)dgPatientMessages.CurrentRow.DataBoundItem).Row)];


                    if (strItems[4] != "0000-00-00")
                        {
                        // Layout: "Date Sent:", the bracketed date, a blank line, [3], the
                        // message, a blank line, then "Date Replied:", the bracketed reply date, a
                        // blank line and the reply text.
                        richTbMessage.Text = "Date Sent:\n[" + strItems[1] + "]\n\n" + strItems[3] + "\n" + strItems[2] + "\n" + "\n" + "Date Replied:\n[" + strItems[4] + "]" + "\n\n" + strItems[5];
                        }
                    else if (strItems[4] == "0000-00-00")
                        {
                        richTbMessage.Text = "Date Sent:\n[" + strItems[1] + "]\n\n" + strItems[3] + "\n" + strItems[2] + "\n" + "\n" + "Date Replied:\n" + "[Patient did not reply.]";
                        }
                    else
                        {
                        richTbMessage.Text = "An Error Occured";
                        }
                    this.richTbMessage.Visible = true;
                    this.bSmsMsgBack.Visible = true;
                }
                catch (Exception ex)
                {
                }

            }
        }

        /// <summary>
        /// The grid was never hidden, so hiding the detail box is enough to bring the list back.
        /// </summary>
        private void bSmsMsgBack_Click(object sender, EventArgs e)
        {
            this.richTbMessage.Clear();
            this.richTbMessage.Visible = false;
            this.bSmsMsgBack.Visible = false;
        }

        /// <summary>
        /// Looks up messages through currentPatientData rather than pd. A non-numeric ID is written
        /// to the console and no request is made, so the grid stays empty.
        /// </summary>
        private void PopulatePatientMsgs()
        {
            if (KioskInterface.currentPatientData != null)
            {
                try
                {
                    KioskInterface.RequestPatientMsgs(new System.EventHandler(this.DisplayPatientMsgTable), Int32.Parse(KioskInterface.currentPatientData.ID));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

        }

        public delegate void PopulatePatientMsgTable();

        /// <summary>
        /// Same thread hand-off as the consent callbacks, for the message list.
        /// </summary>
        private void DisplayPatientMsgTable(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                PopulatePatientMsgTable fw = new PopulatePatientMsgTable(_PopulatePatientMsgTable);
                this.Invoke(fw);
            }
            else
            {
                _PopulatePatientMsgTable();
            }

        }

        /// <summary>
        /// Adds one row per message in list order, which the double-click handler relies on to map
        /// rows back to PatientMsgs.
        /// </summary>
        public void _PopulatePatientMsgTable()
        {
            try
            {
                if (KioskInterface.PatientMsgs.Count > 0)
                {
                    //Patient Message Table is cleared each time this is called and the data is populated.
                    patientMessageTable.Clear();
                    foreach (string[] item in KioskInterface.PatientMsgs)
                    {

                        if (item[4] != "0000-00-00")
                        {
                            // Newlines become spaces so each message fits one grid line; the reply
                            // column is filled only when a real reply date exists.
                            patientMessageTable.Rows.Add(item[1], item[2].Replace("\n", " "), item[5]);
                        }
                        else
                        {
                            patientMessageTable.Rows.Add(item[1], item[2].Replace("\n", " "), " ");
                        }
                    }
                }
                
                else
                {
                    // Only the Message cell is given; Reply stays empty for this placeholder row.
                    patientMessageTable.Rows.Add("", "No Messages Sent");
                }


                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Clears the highlight the grid gives its first row after binding, so no message looks
            // chosen.
            this.dgPatientMessages.ClearSelection();

        }

        /// <summary>
        /// Runs on every selection of the Send SMS tab. It resets the number to pd's mobile,
        /// empties the text and reloads the template list.
        /// </summary>
        public void SendSMSInit()
        {

            lSendSMS.Left = (this.Width - lSendSMS.Width) / 2;

            try
            {
                // The fields are cleared first, so a failure reading pd leaves them empty instead
                // of holding stale values.
                tbSMSMobile.Text = "";
                rtbSMSText.Text = "";
                tbSMSMobile.Text = pd.MobilePhone;
                rtbSMSText.Focus();
                // Reloading sets the template index, which runs replaceTemplateTags and empties
                // the text box.
                loadTemplates();
            }
            catch (Exception ex)
            {

            }
        }
        
        /// <summary>
        /// Puts a heading item at index 0 and then the template names, taken from the SMSTemplates
        /// keys. When there are no templates, a single notice item is shown instead.
        /// </summary>
        private void loadTemplates()
        {
            cbSMSTemplate.Items.Clear();

            if (KioskInterface.SMSTemplates.Count > 0)
            {
                cbSMSTemplate.Items.Add("Select Template");
                
                foreach (String sms in KioskInterface.SMSTemplates.Keys)
                {
                    cbSMSTemplate.Items.Add(sms);
                }
            }
            else
            {
                cbSMSTemplate.Items.Add("No Templates Found");
            }

            // Items.Clear leaves no selection, so this always changes the index and raises
            // cbSMSTemplate_SelectedIndexChanged.
            cbSMSTemplate.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the text box with the chosen template after filling in its tags. The heading or
        /// notice item is not a key, so choosing it leaves the box empty.
        /// </summary>
        private void replaceTemplateTags()
        {
            try
            {
                //For when items from list have been removed, quick resetting for the text box
                rtbSMSText.Text = "";

                //Creates a string variable of currently selected item in list
                string selected = cbSMSTemplate.Text;
                
                //If it has a length and is in the hashtable
                if (selected.Length != 0 && KioskInterface.SMSTemplates.ContainsKey(selected))
                {
                    

                    string templateText = "";
                    if (KioskInterface.SMSTemplates.TryGetValue(selected, out templateText))
                    {
                        //Method is set up to take in a complete string with tags provided.
                        //Replaces all tags with patient information.
                        //Outputs the new string to the Text box for SMSText.
                        rtbSMSText.Text = templateText.Replace("<PtTitle>", pd.Salutation).Replace("<PtFirstName>", pd.Name).Replace("<PtLastName>", pd.Surname).Replace("<PtPrefName>", pd.PreferredName).Replace("<PtFullName>", pd.Salutation + " " + pd.Name + " " + pd.Surname).Replace("<PtDOB>", pd.DOB).Replace("<RegularDoctor>", pd.DrLastVisited).Replace(". ", ". " + Environment.NewLine).Replace(", ", ", " + Environment.NewLine).Replace("<ClinicName>", ((LocationData)KioskInterface.LocationDataList[0]).Name).Replace("<Todaysdate>", DateTime.Today.ToShortDateString());
                    }

                }

            }
            catch (Exception ex)
            {
                // Any failure, such as an empty LocationDataList, leaves the message blank rather
                // than half-filled.
                rtbSMSText.Text = "";
            }
        }

        private void bSMSSend_Click(object sender, EventArgs e)
        {

            // Text that is empty or only whitespace is refused before any send.
            if(string.IsNullOrEmpty(rtbSMSText.Text.Trim()))
            {
                smsUtilPopup = new PopupMessage("smsUtil", "Please enter SMS Text", "SMS Text");
                smsUtilPopup.ShowDialog();
            }
            else
            {
                try
                {
                    // The number is trimmed, but the text goes exactly as shown; a non-numeric
                    // pd.ID also ends in the catch below.
                    KioskInterface.sendSingleSMS(tbSMSMobile.Text.Trim(), rtbSMSText.Text, Int32.Parse(pd.ID));

                }
                catch (Exception ex)
                {
                    // Nothing was sent: the form stays open with the text.
                    smsUtilPopup = new PopupMessage("smsUtil", "The SMS could not be sent.", "SMS Text");
                    smsUtilPopup.ShowDialog();
                    return;
                }
                // Reached only when sendSingleSMS returns without throwing.
                this.Close();
            }


        }

        /// <summary>
        /// Pages are matched by Name. Each selection reruns that page's init, so switching away
        /// discards unsent text and unsaved consent choices.
        /// </summary>
        private void tcView_Selected(object sender, TabControlEventArgs e)
        {

            if (e.TabPage.Name == this.tpMsgHistory.Name)
            {
                MessageHistoryInit();
            }
            else if (e.TabPage.Name == this.tpSendSMS.Name)
            {
                SendSMSInit();
            }
            else if (e.TabPage.Name == this.tpConsent.Name)
            {
                SmsConsentInit();
            }
        }

        /// <summary>
        /// Closes without saving anything.
        /// </summary>
        private void bQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Also wired to tcView, in which case the point is relative to tcView; MouseMove uses the
        /// same frame, so the offset still cancels.
        /// </summary>
        void Titlebar_MouseDown(object sender, MouseEventArgs e)
        {

            startPoint = e.Location;
            drag = true;
        }

        void Titlebar_MouseMove(object sender, MouseEventArgs e)
        {
            if (drag)
            {
                Point p = new Point(e.X, e.Y);
                Point q = PointToScreen(p);
                // Moves the form so the grabbed point stays under the cursor, e.g. grabbed at
                // (50,10) with the cursor now at screen (650,310) puts the form at (600,300).
                Point r = new Point(q.X - startPoint.X, q.Y - startPoint.Y);
                Location = r;
            }
        }

        void Titlebar_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        /// <summary>
        /// Also raised from loadTemplates, which is why reloading the list empties the message.
        /// </summary>
        private void cbSMSTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            replaceTemplateTags();
        }

        /// <summary>
        /// The new list arrives through updateSMSTeplates; a failed request is swallowed and the
        /// current list stays.
        /// </summary>
        private void bRefreshTemplates_Click(object sender, EventArgs e)
        {
            //Gets all the SMS Templates from Kiosk;
            try
            {
                KioskInterface.RequestSMSTemplate(new System.EventHandler(this.updateSMSTeplates));
            }
            catch (Exception ex)
            {
            }
        }

        public delegate void SMSTemplates();

        /// <summary>
        /// loadTemplates is the Invoke target directly, so the combo is refilled on the UI thread.
        /// </summary>
        private void updateSMSTeplates(object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                SMSTemplates fw = new SMSTemplates(loadTemplates);
                this.Invoke(fw);
            }
            else
            {
                loadTemplates();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsUtil));
            this.lSmsConsent = new System.Windows.Forms.Label();
            this.lbPatientName = new System.Windows.Forms.Label();
            this.txtPtName = new System.Windows.Forms.TextBox();
            this.txtPtNumber = new System.Windows.Forms.TextBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.TextBox();
            this.lbDOB = new System.Windows.Forms.Label();
            this.cbApplyPatient = new System.Windows.Forms.CheckBox();
            this.lbAllSMS = new System.Windows.Forms.Label();
            this.cbALLSMS = new System.Windows.Forms.ComboBox();
            this.bUpdate = new System.Windows.Forms.Button();
            this.tcView = new System.Windows.Forms.TabControl();
            this.tpConsent = new System.Windows.Forms.TabPage();
            this.gbCampaigns = new System.Windows.Forms.GroupBox();
            this.rb2Campaigns = new System.Windows.Forms.RadioButton();
            this.rb1Campaigns = new System.Windows.Forms.RadioButton();
            this.gbApptRemind = new System.Windows.Forms.GroupBox();
            this.rb2ApptRemind = new System.Windows.Forms.RadioButton();
            this.rb1ApptRemind = new System.Windows.Forms.RadioButton();
            this.gbCallback = new System.Windows.Forms.GroupBox();
            this.rb2Callback = new System.Windows.Forms.RadioButton();
            this.rb1Callback = new System.Windows.Forms.RadioButton();
            this.gbClinRemind = new System.Windows.Forms.GroupBox();
            this.rb2ClinRemind = new System.Windows.Forms.RadioButton();
            this.rb1ClinRemind = new System.Windows.Forms.RadioButton();
            this.tpMsgHistory = new System.Windows.Forms.TabPage();
            this.lMsgHist = new System.Windows.Forms.Label();
            this.bSmsMsgBack = new System.Windows.Forms.Button();
            this.richTbMessage = new System.Windows.Forms.RichTextBox();
            this.dgPatientMessages = new System.Windows.Forms.DataGridView();
            this.tpSendSMS = new System.Windows.Forms.TabPage();
            this.bRefreshTemplates = new System.Windows.Forms.Button();
            this.rtbSMSText = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSMSTemplate = new System.Windows.Forms.ComboBox();
            this.lSendSMS = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bSMSSend = new System.Windows.Forms.Button();
            this.tbSMSMobile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bQuit = new System.Windows.Forms.Button();
            this.tcView.SuspendLayout();
            this.tpConsent.SuspendLayout();
            this.gbCampaigns.SuspendLayout();
            this.gbApptRemind.SuspendLayout();
            this.gbCallback.SuspendLayout();
            this.gbClinRemind.SuspendLayout();
            this.tpMsgHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPatientMessages)).BeginInit();
            this.tpSendSMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // lSmsConsent
            // 
            this.lSmsConsent.AutoSize = true;
            this.lSmsConsent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSmsConsent.ForeColor = System.Drawing.Color.White;
            this.lSmsConsent.Location = new System.Drawing.Point(143, 10);
            this.lSmsConsent.Name = "lSmsConsent";
            this.lSmsConsent.Size = new System.Drawing.Size(119, 20);
            this.lSmsConsent.TabIndex = 21;
            this.lSmsConsent.Text = "SMS Consent";
            this.lSmsConsent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPatientName
            // 
            this.lbPatientName.AutoSize = true;
            this.lbPatientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbPatientName.ForeColor = System.Drawing.Color.White;
            this.lbPatientName.Location = new System.Drawing.Point(20, 35);
            this.lbPatientName.Name = "lbPatientName";
            this.lbPatientName.Size = new System.Drawing.Size(51, 13);
            this.lbPatientName.TabIndex = 22;
            this.lbPatientName.Text = "Patient:";
            // 
            // txtPtName
            // 
            this.txtPtName.BackColor = System.Drawing.Color.White;
            this.txtPtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPtName.Location = new System.Drawing.Point(23, 51);
            this.txtPtName.MaxLength = 100;
            this.txtPtName.Name = "txtPtName";
            this.txtPtName.ReadOnly = true;
            this.txtPtName.Size = new System.Drawing.Size(170, 20);
            this.txtPtName.TabIndex = 1;
            // 
            // txtPtNumber
            // 
            this.txtPtNumber.BackColor = System.Drawing.Color.White;
            this.txtPtNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPtNumber.Location = new System.Drawing.Point(23, 93);
            this.txtPtNumber.MaxLength = 100;
            this.txtPtNumber.Name = "txtPtNumber";
            this.txtPtNumber.ReadOnly = true;
            this.txtPtNumber.Size = new System.Drawing.Size(170, 20);
            this.txtPtNumber.TabIndex = 2;
            // 
            // lbNumber
            // 
            this.lbNumber.AutoSize = true;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbNumber.ForeColor = System.Drawing.Color.White;
            this.lbNumber.Location = new System.Drawing.Point(20, 77);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(54, 13);
            this.lbNumber.TabIndex = 24;
            this.lbNumber.Text = "Number:";
            // 
            // txtDOB
            // 
            this.txtDOB.BackColor = System.Drawing.Color.White;
            this.txtDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtDOB.Location = new System.Drawing.Point(23, 134);
            this.txtDOB.MaxLength = 100;
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.ReadOnly = true;
            this.txtDOB.Size = new System.Drawing.Size(170, 20);
            this.txtDOB.TabIndex = 3;
            // 
            // lbDOB
            // 
            this.lbDOB.AutoSize = true;
            this.lbDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbDOB.ForeColor = System.Drawing.Color.White;
            this.lbDOB.Location = new System.Drawing.Point(20, 118);
            this.lbDOB.Name = "lbDOB";
            this.lbDOB.Size = new System.Drawing.Size(37, 13);
            this.lbDOB.TabIndex = 26;
            this.lbDOB.Text = "DOB:";
            // 
            // cbApplyPatient
            // 
            this.cbApplyPatient.AutoSize = true;
            this.cbApplyPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.cbApplyPatient.ForeColor = System.Drawing.Color.White;
            this.cbApplyPatient.Location = new System.Drawing.Point(23, 159);
            this.cbApplyPatient.Name = "cbApplyPatient";
            this.cbApplyPatient.Size = new System.Drawing.Size(142, 17);
            this.cbApplyPatient.TabIndex = 4;
            this.cbApplyPatient.Text = "Apply to patient only";
            this.cbApplyPatient.UseVisualStyleBackColor = true;
            this.cbApplyPatient.CheckedChanged += new System.EventHandler(this.cbApplyPatient_CheckedChanged);
            this.cbApplyPatient.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbApplyPatient_MouseClick);
            // 
            // lbAllSMS
            // 
            this.lbAllSMS.AutoSize = true;
            this.lbAllSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbAllSMS.ForeColor = System.Drawing.Color.White;
            this.lbAllSMS.Location = new System.Drawing.Point(222, 35);
            this.lbAllSMS.Name = "lbAllSMS";
            this.lbAllSMS.Size = new System.Drawing.Size(106, 13);
            this.lbAllSMS.TabIndex = 29;
            this.lbAllSMS.Text = "Receive All SMS:";
            // 
            // cbALLSMS
            // 
            this.cbALLSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbALLSMS.FormattingEnabled = true;
            this.cbALLSMS.ItemHeight = 13;
            this.cbALLSMS.Items.AddRange(new object[] {
            "No",
            "Yes",
            "Mixed"});
            this.cbALLSMS.Location = new System.Drawing.Point(225, 50);
            this.cbALLSMS.Name = "cbALLSMS";
            this.cbALLSMS.Size = new System.Drawing.Size(170, 21);
            this.cbALLSMS.TabIndex = 5;
            this.cbALLSMS.SelectedIndexChanged += new System.EventHandler(this.cbALLSMS_SelectedIndexChanged);
            // 
            // bUpdate
            // 
            this.bUpdate.BackColor = System.Drawing.Color.Transparent;
            this.bUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bUpdate.FlatAppearance.BorderSize = 2;
            this.bUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bUpdate.ForeColor = System.Drawing.Color.White;
            this.bUpdate.Location = new System.Drawing.Point(23, 258);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(372, 33);
            this.bUpdate.TabIndex = 15;
            this.bUpdate.Text = "Update";
            this.bUpdate.UseVisualStyleBackColor = false;
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // tcView
            // 
            this.tcView.Controls.Add(this.tpMsgHistory);
            this.tcView.Controls.Add(this.tpConsent);
            this.tcView.Controls.Add(this.tpSendSMS);
            this.tcView.Location = new System.Drawing.Point(-4, 4);
            this.tcView.Name = "tcView";
            this.tcView.SelectedIndex = 0;
            this.tcView.Size = new System.Drawing.Size(426, 620);
            this.tcView.TabIndex = 40;
            this.tcView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseDown);
            this.tcView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseMove);
            this.tcView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseUp);
            // 
            // tpConsent
            // 
            this.tpConsent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.tpConsent.Controls.Add(this.gbCampaigns);
            this.tpConsent.Controls.Add(this.gbApptRemind);
            this.tpConsent.Controls.Add(this.gbCallback);
            this.tpConsent.Controls.Add(this.gbClinRemind);
            this.tpConsent.Controls.Add(this.lSmsConsent);
            this.tpConsent.Controls.Add(this.bUpdate);
            this.tpConsent.Controls.Add(this.lbPatientName);
            this.tpConsent.Controls.Add(this.txtPtName);
            this.tpConsent.Controls.Add(this.lbNumber);
            this.tpConsent.Controls.Add(this.txtPtNumber);
            this.tpConsent.Controls.Add(this.lbDOB);
            this.tpConsent.Controls.Add(this.txtDOB);
            this.tpConsent.Controls.Add(this.cbApplyPatient);
            this.tpConsent.Controls.Add(this.lbAllSMS);
            this.tpConsent.Controls.Add(this.cbALLSMS);
            this.tpConsent.Location = new System.Drawing.Point(4, 22);
            this.tpConsent.Name = "tpConsent";
            this.tpConsent.Padding = new System.Windows.Forms.Padding(3);
            this.tpConsent.Size = new System.Drawing.Size(418, 594);
            this.tpConsent.TabIndex = 0;
            this.tpConsent.Text = "Consent";
            // 
            // gbCampaigns
            // 
            this.gbCampaigns.Controls.Add(this.rb2Campaigns);
            this.gbCampaigns.Controls.Add(this.rb1Campaigns);
            this.gbCampaigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbCampaigns.ForeColor = System.Drawing.Color.White;
            this.gbCampaigns.Location = new System.Drawing.Point(225, 213);
            this.gbCampaigns.Name = "gbCampaigns";
            this.gbCampaigns.Size = new System.Drawing.Size(170, 39);
            this.gbCampaigns.TabIndex = 41;
            this.gbCampaigns.TabStop = false;
            this.gbCampaigns.Text = "Campaigns";
            this.gbCampaigns.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorderlessGroupBox);
            // 
            // rb2Campaigns
            // 
            this.rb2Campaigns.AutoSize = true;
            this.rb2Campaigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb2Campaigns.Location = new System.Drawing.Point(105, 16);
            this.rb2Campaigns.Name = "rb2Campaigns";
            this.rb2Campaigns.Size = new System.Drawing.Size(41, 17);
            this.rb2Campaigns.TabIndex = 13;
            this.rb2Campaigns.TabStop = true;
            this.rb2Campaigns.Text = "No";
            this.rb2Campaigns.UseVisualStyleBackColor = true;
            // 
            // rb1Campaigns
            // 
            this.rb1Campaigns.AutoSize = true;
            this.rb1Campaigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb1Campaigns.Location = new System.Drawing.Point(25, 17);
            this.rb1Campaigns.Name = "rb1Campaigns";
            this.rb1Campaigns.Size = new System.Drawing.Size(46, 17);
            this.rb1Campaigns.TabIndex = 12;
            this.rb1Campaigns.TabStop = true;
            this.rb1Campaigns.Text = "Yes";
            this.rb1Campaigns.UseVisualStyleBackColor = true;
            // 
            // gbApptRemind
            // 
            this.gbApptRemind.Controls.Add(this.rb2ApptRemind);
            this.gbApptRemind.Controls.Add(this.rb1ApptRemind);
            this.gbApptRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbApptRemind.ForeColor = System.Drawing.Color.White;
            this.gbApptRemind.Location = new System.Drawing.Point(225, 167);
            this.gbApptRemind.Name = "gbApptRemind";
            this.gbApptRemind.Size = new System.Drawing.Size(170, 39);
            this.gbApptRemind.TabIndex = 41;
            this.gbApptRemind.TabStop = false;
            this.gbApptRemind.Text = "Appt Reminders";
            this.gbApptRemind.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorderlessGroupBox);
            // 
            // rb2ApptRemind
            // 
            this.rb2ApptRemind.AutoSize = true;
            this.rb2ApptRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb2ApptRemind.Location = new System.Drawing.Point(105, 17);
            this.rb2ApptRemind.Name = "rb2ApptRemind";
            this.rb2ApptRemind.Size = new System.Drawing.Size(41, 17);
            this.rb2ApptRemind.TabIndex = 11;
            this.rb2ApptRemind.TabStop = true;
            this.rb2ApptRemind.Text = "No";
            this.rb2ApptRemind.UseVisualStyleBackColor = true;
            // 
            // rb1ApptRemind
            // 
            this.rb1ApptRemind.AutoSize = true;
            this.rb1ApptRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb1ApptRemind.Location = new System.Drawing.Point(25, 17);
            this.rb1ApptRemind.Name = "rb1ApptRemind";
            this.rb1ApptRemind.Size = new System.Drawing.Size(46, 17);
            this.rb1ApptRemind.TabIndex = 10;
            this.rb1ApptRemind.TabStop = true;
            this.rb1ApptRemind.Text = "Yes";
            this.rb1ApptRemind.UseVisualStyleBackColor = true;
            // 
            // gbCallback
            // 
            this.gbCallback.Controls.Add(this.rb2Callback);
            this.gbCallback.Controls.Add(this.rb1Callback);
            this.gbCallback.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbCallback.ForeColor = System.Drawing.Color.White;
            this.gbCallback.Location = new System.Drawing.Point(225, 122);
            this.gbCallback.Name = "gbCallback";
            this.gbCallback.Size = new System.Drawing.Size(170, 39);
            this.gbCallback.TabIndex = 41;
            this.gbCallback.TabStop = false;
            this.gbCallback.Text = "CallBacks";
            this.gbCallback.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorderlessGroupBox);
            // 
            // rb2Callback
            // 
            this.rb2Callback.AutoSize = true;
            this.rb2Callback.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb2Callback.Location = new System.Drawing.Point(105, 17);
            this.rb2Callback.Name = "rb2Callback";
            this.rb2Callback.Size = new System.Drawing.Size(41, 17);
            this.rb2Callback.TabIndex = 9;
            this.rb2Callback.TabStop = true;
            this.rb2Callback.Text = "No";
            this.rb2Callback.UseVisualStyleBackColor = true;
            // 
            // rb1Callback
            // 
            this.rb1Callback.AutoSize = true;
            this.rb1Callback.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb1Callback.Location = new System.Drawing.Point(25, 17);
            this.rb1Callback.Name = "rb1Callback";
            this.rb1Callback.Size = new System.Drawing.Size(46, 17);
            this.rb1Callback.TabIndex = 8;
            this.rb1Callback.TabStop = true;
            this.rb1Callback.Text = "Yes";
            this.rb1Callback.UseVisualStyleBackColor = true;
            // 
            // gbClinRemind
            // 
            this.gbClinRemind.Controls.Add(this.rb2ClinRemind);
            this.gbClinRemind.Controls.Add(this.rb1ClinRemind);
            this.gbClinRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbClinRemind.ForeColor = System.Drawing.Color.White;
            this.gbClinRemind.Location = new System.Drawing.Point(225, 77);
            this.gbClinRemind.Name = "gbClinRemind";
            this.gbClinRemind.Size = new System.Drawing.Size(170, 39);
            this.gbClinRemind.TabIndex = 40;
            this.gbClinRemind.TabStop = false;
            this.gbClinRemind.Text = "Clinical Reminders";
            this.gbClinRemind.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintBorderlessGroupBox);
            // 
            // rb2ClinRemind
            // 
            this.rb2ClinRemind.AutoSize = true;
            this.rb2ClinRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb2ClinRemind.Location = new System.Drawing.Point(105, 17);
            this.rb2ClinRemind.Name = "rb2ClinRemind";
            this.rb2ClinRemind.Size = new System.Drawing.Size(41, 17);
            this.rb2ClinRemind.TabIndex = 7;
            this.rb2ClinRemind.TabStop = true;
            this.rb2ClinRemind.Text = "No";
            this.rb2ClinRemind.UseVisualStyleBackColor = true;
            // 
            // rb1ClinRemind
            // 
            this.rb1ClinRemind.AutoSize = true;
            this.rb1ClinRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rb1ClinRemind.Location = new System.Drawing.Point(25, 17);
            this.rb1ClinRemind.Name = "rb1ClinRemind";
            this.rb1ClinRemind.Size = new System.Drawing.Size(46, 17);
            this.rb1ClinRemind.TabIndex = 6;
            this.rb1ClinRemind.TabStop = true;
            this.rb1ClinRemind.Text = "Yes";
            this.rb1ClinRemind.UseVisualStyleBackColor = true;
            // 
            // tpMsgHistory
            // 
            this.tpMsgHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.tpMsgHistory.Controls.Add(this.lMsgHist);
            this.tpMsgHistory.Controls.Add(this.bSmsMsgBack);
            this.tpMsgHistory.Controls.Add(this.richTbMessage);
            this.tpMsgHistory.Controls.Add(this.dgPatientMessages);
            this.tpMsgHistory.Location = new System.Drawing.Point(4, 22);
            this.tpMsgHistory.Name = "tpMsgHistory";
            this.tpMsgHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tpMsgHistory.Size = new System.Drawing.Size(418, 594);
            this.tpMsgHistory.TabIndex = 1;
            this.tpMsgHistory.Text = "History";
            // 
            // lMsgHist
            // 
            this.lMsgHist.AutoSize = true;
            this.lMsgHist.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMsgHist.ForeColor = System.Drawing.Color.White;
            this.lMsgHist.Location = new System.Drawing.Point(143, 10);
            this.lMsgHist.Name = "lMsgHist";
            this.lMsgHist.Size = new System.Drawing.Size(108, 20);
            this.lMsgHist.TabIndex = 54;
            this.lMsgHist.Text = "SMS History";
            this.lMsgHist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bSmsMsgBack
            // 
            this.bSmsMsgBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bSmsMsgBack.BackColor = System.Drawing.Color.Transparent;
            this.bSmsMsgBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSmsMsgBack.FlatAppearance.BorderSize = 2;
            this.bSmsMsgBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSmsMsgBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.bSmsMsgBack.ForeColor = System.Drawing.Color.White;
            this.bSmsMsgBack.Location = new System.Drawing.Point(6, 561);
            this.bSmsMsgBack.Name = "bSmsMsgBack";
            this.bSmsMsgBack.Size = new System.Drawing.Size(51, 25);
            this.bSmsMsgBack.TabIndex = 17;
            this.bSmsMsgBack.Text = "Back";
            this.bSmsMsgBack.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bSmsMsgBack.UseVisualStyleBackColor = false;
            this.bSmsMsgBack.Visible = false;
            this.bSmsMsgBack.Click += new System.EventHandler(this.bSmsMsgBack_Click);
            // 
            // richTbMessage
            // 
            this.richTbMessage.BackColor = System.Drawing.Color.White;
            this.richTbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTbMessage.ForeColor = System.Drawing.Color.Black;
            this.richTbMessage.Location = new System.Drawing.Point(6, 50);
            this.richTbMessage.Name = "richTbMessage";
            this.richTbMessage.ReadOnly = true;
            this.richTbMessage.Size = new System.Drawing.Size(406, 491);
            this.richTbMessage.TabIndex = 16;
            this.richTbMessage.Text = "";
            this.richTbMessage.Visible = false;
            // 
            // dgPatientMessages
            // 
            this.dgPatientMessages.AllowUserToAddRows = false;
            this.dgPatientMessages.AllowUserToDeleteRows = false;
            this.dgPatientMessages.AllowUserToResizeRows = false;
            this.dgPatientMessages.BackgroundColor = System.Drawing.Color.White;
            this.dgPatientMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgPatientMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPatientMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgPatientMessages.Location = new System.Drawing.Point(6, 50);
            this.dgPatientMessages.MultiSelect = false;
            this.dgPatientMessages.Name = "dgPatientMessages";
            this.dgPatientMessages.ReadOnly = true;
            this.dgPatientMessages.RowHeadersVisible = false;
            this.dgPatientMessages.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgPatientMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgPatientMessages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPatientMessages.Size = new System.Drawing.Size(406, 491);
            this.dgPatientMessages.TabIndex = 51;
            this.dgPatientMessages.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPatientMessages_DoubleClick);
            // 
            // tpSendSMS
            // 
            this.tpSendSMS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.tpSendSMS.Controls.Add(this.bRefreshTemplates);
            this.tpSendSMS.Controls.Add(this.rtbSMSText);
            this.tpSendSMS.Controls.Add(this.label3);
            this.tpSendSMS.Controls.Add(this.cbSMSTemplate);
            this.tpSendSMS.Controls.Add(this.lSendSMS);
            this.tpSendSMS.Controls.Add(this.label2);
            this.tpSendSMS.Controls.Add(this.bSMSSend);
            this.tpSendSMS.Controls.Add(this.tbSMSMobile);
            this.tpSendSMS.Controls.Add(this.label1);
            this.tpSendSMS.Location = new System.Drawing.Point(4, 22);
            this.tpSendSMS.Name = "tpSendSMS";
            this.tpSendSMS.Size = new System.Drawing.Size(418, 594);
            this.tpSendSMS.TabIndex = 2;
            this.tpSendSMS.Text = "Send SMS";
            // 
            // bRefreshTemplates
            // 
            this.bRefreshTemplates.BackColor = System.Drawing.Color.Transparent;
            this.bRefreshTemplates.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bRefreshTemplates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bRefreshTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bRefreshTemplates.ForeColor = System.Drawing.Color.White;
            this.bRefreshTemplates.Location = new System.Drawing.Point(325, 111);
            this.bRefreshTemplates.Name = "bRefreshTemplates";
            this.bRefreshTemplates.Size = new System.Drawing.Size(64, 24);
            this.bRefreshTemplates.TabIndex = 58;
            this.bRefreshTemplates.Text = "Reload";
            this.bRefreshTemplates.UseVisualStyleBackColor = false;
            this.bRefreshTemplates.Click += new System.EventHandler(this.bRefreshTemplates_Click);
            // 
            // rtbSMSText
            // 
            this.rtbSMSText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbSMSText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbSMSText.Location = new System.Drawing.Point(26, 169);
            this.rtbSMSText.Name = "rtbSMSText";
            this.rtbSMSText.Size = new System.Drawing.Size(362, 362);
            this.rtbSMSText.TabIndex = 19;
            this.rtbSMSText.Text = " ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(22, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 16);
            this.label3.TabIndex = 57;
            this.label3.Text = "SMS Template:";
            // 
            // cbSMSTemplate
            // 
            this.cbSMSTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSMSTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.cbSMSTemplate.FormattingEnabled = true;
            this.cbSMSTemplate.Location = new System.Drawing.Point(25, 111);
            this.cbSMSTemplate.Name = "cbSMSTemplate";
            this.cbSMSTemplate.Size = new System.Drawing.Size(294, 25);
            this.cbSMSTemplate.TabIndex = 56;
            this.cbSMSTemplate.SelectedIndexChanged += new System.EventHandler(this.cbSMSTemplate_SelectedIndexChanged);
            // 
            // lSendSMS
            // 
            this.lSendSMS.AutoSize = true;
            this.lSendSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSendSMS.ForeColor = System.Drawing.Color.White;
            this.lSendSMS.Location = new System.Drawing.Point(143, 10);
            this.lSendSMS.Name = "lSendSMS";
            this.lSendSMS.Size = new System.Drawing.Size(94, 20);
            this.lSendSMS.TabIndex = 55;
            this.lSendSMS.Text = "Send SMS";
            this.lSendSMS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(23, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 16);
            this.label2.TabIndex = 48;
            this.label2.Text = "Text:";
            // 
            // bSMSSend
            // 
            this.bSMSSend.BackColor = System.Drawing.Color.Transparent;
            this.bSMSSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSMSSend.FlatAppearance.BorderSize = 2;
            this.bSMSSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSMSSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSMSSend.ForeColor = System.Drawing.Color.White;
            this.bSMSSend.Location = new System.Drawing.Point(25, 546);
            this.bSMSSend.Name = "bSMSSend";
            this.bSMSSend.Size = new System.Drawing.Size(362, 31);
            this.bSMSSend.TabIndex = 20;
            this.bSMSSend.Text = "Send";
            this.bSMSSend.UseVisualStyleBackColor = false;
            this.bSMSSend.Click += new System.EventHandler(this.bSMSSend_Click);
            // 
            // tbSMSMobile
            // 
            this.tbSMSMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSMSMobile.Location = new System.Drawing.Point(26, 56);
            this.tbSMSMobile.Margin = new System.Windows.Forms.Padding(2);
            this.tbSMSMobile.MaxLength = 50;
            this.tbSMSMobile.Name = "tbSMSMobile";
            this.tbSMSMobile.Size = new System.Drawing.Size(167, 24);
            this.tbSMSMobile.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(22, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 16);
            this.label1.TabIndex = 47;
            this.label1.Text = "Phone Number:";
            // 
            // bQuit
            // 
            this.bQuit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bQuit.BackColor = System.Drawing.Color.Transparent;
            this.bQuit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bQuit.BackgroundImage")));
            this.bQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bQuit.FlatAppearance.BorderSize = 0;
            this.bQuit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQuit.ForeColor = System.Drawing.Color.Transparent;
            this.bQuit.Location = new System.Drawing.Point(393, 3);
            this.bQuit.Margin = new System.Windows.Forms.Padding(0);
            this.bQuit.Name = "bQuit";
            this.bQuit.Size = new System.Drawing.Size(22, 20);
            this.bQuit.TabIndex = 41;
            this.bQuit.UseVisualStyleBackColor = false;
            this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
            // 
            // SmsUtil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(418, 620);
            this.ControlBox = false;
            this.Controls.Add(this.bQuit);
            this.Controls.Add(this.tcView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmsUtil";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SendSMS";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseUp);
            this.tcView.ResumeLayout(false);
            this.tpConsent.ResumeLayout(false);
            this.tpConsent.PerformLayout();
            this.gbCampaigns.ResumeLayout(false);
            this.gbCampaigns.PerformLayout();
            this.gbApptRemind.ResumeLayout(false);
            this.gbApptRemind.PerformLayout();
            this.gbCallback.ResumeLayout(false);
            this.gbCallback.PerformLayout();
            this.gbClinRemind.ResumeLayout(false);
            this.gbClinRemind.PerformLayout();
            this.tpMsgHistory.ResumeLayout(false);
            this.tpMsgHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPatientMessages)).EndInit();
            this.tpSendSMS.ResumeLayout(false);
            this.tpSendSMS.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

      
    }
}
