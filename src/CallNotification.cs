/*
 * Shows a borderless, always-on-top window in the screen's bottom-right corner, just above the
 * taskbar, listing up to ten callers from KioskInterface.CallList with the newest first, or a "no
 * outstanding callers" message. LoadDialog builds the list when the form is constructed and again
 * when the form background or the title text is clicked, discarding earlier panels first. Each
 * caller label keeps its list index in Tag. Clicking it passes that index to
 * KioskInterface.loadPatient. A left click then raises the static CallerEvent on a new STA thread,
 * while any other button copies the first patient's surname and name to the clipboard, and the
 * form closes either way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.Collections.Generic;

namespace TaskTrayApplication
{
    public class CallNotification : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so one registration serves every instance. DisplayCallData invokes it without a
        /// null check, so registerCallDataDisplay must run before any left click on a caller.
        /// </summary>
        private static System.EventHandler CallerEvent ;

        private System.ComponentModel.IContainer components = null;
 
        public void registerCallDataDisplay(System.EventHandler eCallerEvent)
        {
            CallerEvent = eCallerEvent;
        }
        /// <summary>
        /// Only vertical space counts. For example, bounds height 1080 and working-area height 1040
        /// give 40, while a taskbar docked at the side gives 0.
        /// </summary>
        public static int GetTaskbarHeight()
        {
            return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
        }
        
        private System.Windows.Forms.Label lblIncommingNumber;
        private System.Windows.Forms.Button bQuit;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds the empty-list message and also lends its font to every generated caller label.
        /// </summary>
        private Label labelPatient1;
        /// <summary>
        /// Hidden at design time and used only as a template for each entry's separator line.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Hidden at design time; shown only when the list is empty, and its image is reused as
        /// each caller's icon.
        /// </summary>
        private PictureBox pictureBoxUsrIcon1;
        private PictureBox pictureboxtitlebar;

        

        public CallNotification()
        {
            
            InitializeComponent();
            
            // Anchors the form to the bottom-right above the taskbar. With a 1920x1080 screen, a
            // 40 px taskbar and the 290x557 design size, the position is (1630, 483).
            SetDesktopLocation(Screen.PrimaryScreen.Bounds.Width - this.Width, Screen.PrimaryScreen.Bounds.Height - (GetTaskbarHeight() + this.Height));
            LoadDialog();
        }

        private void LoadSettings(object sender, System.EventArgs e)
        {

        }

        private void SaveSettings(object sender, FormClosingEventArgs e)
        {
        }

        private void bQuit_Click(object sender, System.EventArgs e)
        {
            // Removes and disposes the generated panels and their children before closing, so
            // their controls are released with the form.
            foreach (Panel c in this.Controls.OfType<Panel>())
            {
                foreach (Control innerC in c.Controls.OfType<Control>())
                {
                    c.Controls.Remove(innerC);
                    innerC.Dispose();
                }
                this.Controls.Remove(c);
                c.Dispose();
            }
            this.Close();
        }
         
        public void LoadDialog()
        {
            // Cleared first so the message text appears only when the branch below finds no calls.
            labelPatient1.Text = "";
            
            // Drops panels left by an earlier call so that repeated refreshes do not stack lists.
            foreach (Control item in this.Controls.OfType<Control>())
            {
                if (item is Panel)
                {
                    this.Controls.Remove(item);
                    item.Dispose();
                }

            }
            
            // Any exception while building entries is swallowed, leaving whatever entries were
            // already added.
            try
            {

                if (KioskInterface.CallList == null || KioskInterface.CallList.Count < 1)
                {
                    pictureBoxUsrIcon1.Visible = true;
                    labelPatient1.Text = "\r\nNo outstanding callers.";
                }
                else
                {
                    pictureBoxUsrIcon1.Visible = false;
                    // Y offset of the next entry inside the scroll panel. It starts 20 px down and
                    // advances past each entry.
                    int vStartPosition = 20;
                    int pnlCount = 0;

                    Panel newPnlControl = new Panel();
                    newPnlControl.Name = "callerListPanel";
                    newPnlControl.Width = 275;
                    // Fills the form below the title bar, so at the design size it is 557 − 27 =
                    // 530 px, and AutoScroll handles overflow.
                    newPnlControl.Height = this.Height - this.pictureboxtitlebar.Height;
                    newPnlControl.AutoSize = false;
                    newPnlControl.AutoScroll = true;
                    newPnlControl.Location = new System.Drawing.Point(0, this.pictureboxtitlebar.Height);
                    this.Controls.Add(newPnlControl);

                    // Walks from the end of CallList so the latest call is on top. With 15 calls,
                    // indices 14 down to 5 are shown and the rest are skipped by the cap of 10.
                    for (int i = KioskInterface.CallList.Count - 1; i >= 0; i--)
                    {
                        if (pnlCount == 10)
                        {
                            break;
                        }
                        Panel newPnl = new Panel();
                        newPnl.Name = "callerPanel" + i.ToString();
                        newPnl.Width = 250;
                        newPnl.Location = new System.Drawing.Point(5, vStartPosition);
                        newPnl.AutoSize = false;
                        newPnl.BorderStyle = BorderStyle.None;
                        PictureBox imgCaller = new PictureBox();
                        imgCaller.Name = "userIcon" + i.ToString();
                        imgCaller.Image = pictureBoxUsrIcon1.Image;
                        imgCaller.Width = 50;
                        imgCaller.Height = 50;
                        newPnl.Controls.Add(imgCaller);

                        Label newLb = new Label();
                        newLb.AutoSize = true;
                        newLb.ForeColor = Color.White;
                        newLb.Font = labelPatient1.Font;
                        // Stores the index into the full CallList, not the display position,
                        // because CallerInfoLabel_Click reads it back to select the call.
                        newLb.Tag = i;
                        newLb.Name = "callerInfoLabel" + i.ToString();
                        newLb.Location = new System.Drawing.Point(55, 0);
                        newLb.Cursor = Cursors.Hand;
                        newLb.Click += new System.EventHandler(CallerInfoLabel_Click);
                        tCallData callData = (tCallData)KioskInterface.CallList[i];
                        newLb.Text = callData.callTime + "\r\n" + callData.callerNumber;
                        //Add Patient if there is one

                        if ((callData.PatientDataList != null) && (callData.PatientDataList.Count > 0))
                        {
                            // Only the first patient record of a call is shown, even if several
                            // are attached.
                            newLb.Text += " " + 
                                ((PatientData)callData.PatientDataList[0]).Name + " " + ((PatientData)callData.PatientDataList[0]).Surname + "\r\nDOB: " + 
                                ((PatientData)callData.PatientDataList[0]).DOB + " Gender: " + ((PatientData)callData.PatientDataList[0]).Gender + "\r\n" + ((PatientData)callData.PatientDataList[0]).Address;
                        }

                        newPnl.Controls.Add(newLb);


                        Label newLine = new Label();
                        newLine.Name = "border" + i.ToString();
                        newLine.ForeColor = label1.ForeColor;
                        newLine.Text = label1.Text;
                        newLine.Width = label1.Width;
                        // Places the separator directly under the caller text, using the label's
                        // height.
                        newLine.Location = new System.Drawing.Point(5, newLb.Height);
                        newPnl.Controls.Add(newLine);
                        // The next entry starts 5 px below this panel's bottom edge.
                        vStartPosition = newPnl.Bottom + 5;
                        newPnlControl.Controls.Add(newPnl);
                        pnlCount++;

                    }
                }

            }
            catch (System.Exception)
            {

            }
            
            
            foreach (Control item in this.Controls.OfType<Control>())
            {
                if (item is Panel)
                {
                    if (item.Name != "callerListPanel")
                        item.Update();
                }

            }
        }

        private void CallerInfoLabel_Click(object sender, System.EventArgs e)
        {
            
            Label clickedLabel = (Label)sender;
            // Skips the empty-state text so that it never triggers a patient load.
            if (!clickedLabel.Text.Equals("\r\nNo outstanding callers."))
            {
                int callIndex = int.Parse( clickedLabel.Tag.ToString());
                // Runs before the button check, so both branches act on the selected call.
                KioskInterface.loadPatient(callIndex);
                // The cast to MouseEventArgs is what exposes which mouse button was pressed.
                System.Windows.Forms.MouseEventArgs me = (System.Windows.Forms.MouseEventArgs)e;
                if (me.Button == MouseButtons.Left)
                {

                    // Raises CallerEvent on its own STA thread, so handlers that open windows get
                    // the single-threaded apartment that WinForms needs, and this form can close
                    // without waiting.
                    System.Threading.Thread displayThread = new System.Threading.Thread(new System.Threading.ThreadStart(DisplayCallData));
                    displayThread.SetApartmentState(ApartmentState.STA);
                    displayThread.Start();
                    this.Close();
                    
                }
                else
                {
                    try
                    {
                        // Builds "Surname, Name" from the first patient. When the call has no
                        // patient data the indexing throws, the catch ignores it, and nothing is
                        // copied.
                        tCallData callData = (tCallData)KioskInterface.CallList[callIndex];
                        string textToCopy = ((PatientData)callData.PatientDataList[0]).Surname + ", " + ((PatientData)callData.PatientDataList[0]).Name;
                        SetClipboard(textToCopy);
                    }
                    catch (System.Exception)
                    {

                    }
                    this.Close();
                }

            }
        }

        /// <summary>
        /// Clicking the form background rebuilds the list from the current CallList.
        /// </summary>
        private void CallNotification_Click(object sender, System.EventArgs e)
        {
            LoadDialog();
        }

        private void label2_Click(object sender, System.EventArgs e)
        {
            LoadDialog();
        }

        private void SetClipboard(string s)
        {
            // Null and empty text are skipped, since Clipboard.SetText rejects them. Other
            // clipboard failures are caught and ignored.
            if ((s != null) && (s.Length > 0))
            {
                try
                {
                    System.Windows.Forms.Clipboard.SetText(s);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Shows the loaded caller in the caller window by raising CallerEvent.
        /// </summary>
        [System.STAThread]
        public static void DisplayCallData()
        {
            // Called with null sender and arguments. It runs on the thread that the click handlers
            // create, not on the UI thread.
            CallerEvent(null, null);
        }

        private void labelPatient1_Click(object sender, EventArgs e)
        {
            if (!((Label)sender).Text.Equals("\r\nNo outstanding callers."))
            {
                // Always selects index 0, the oldest entry in CallList, whereas the generated
                // labels use their own Tag index.
                KioskInterface.loadPatient(0);
                System.Windows.Forms.MouseEventArgs me = (System.Windows.Forms.MouseEventArgs)e;
                if (me.Button == MouseButtons.Left)
                {

                    System.Threading.Thread displayThread = new System.Threading.Thread(new System.Threading.ThreadStart(DisplayCallData));
                    displayThread.SetApartmentState(ApartmentState.STA);
                    displayThread.Start();
                    this.Close();
                    
                }
                else
                {
                    try
                    {
                        tCallData callData = (tCallData)KioskInterface.CallList[0];
                        string textToCopy = ((PatientData)callData.PatientDataList[0]).Surname + ", " + ((PatientData)callData.PatientDataList[0]).Name;
                        SetClipboard(textToCopy);
                    }
                    catch (System.Exception)
                    {

                    }
                    this.Close();
                }
            }
        }

        private void CallNotification_Load(object sender, EventArgs e)
        {

        }

        private void CallNotification_Activated(object sender, EventArgs e)
        {
            // Reasserts topmost state each time the form activates, so it stays above other
            // windows.
            this.TopLevel = true;
            this.TopMost = true;
        }

        private void labelPatient1_VisibleChanged(object sender, EventArgs e)
        {
            this.TopLevel = true;
            this.TopMost = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components. The generated panels are released separately, by
            // LoadDialog and bQuit_Click.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 290x27 title strip, a close button and title text on top, the hidden
        /// templates and the empty-state label. The handlers are wired here, including the
        /// background and title clicks that refresh the list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallNotification));
            this.lblIncommingNumber = new System.Windows.Forms.Label();
            this.bQuit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelPatient1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxUsrIcon1 = new System.Windows.Forms.PictureBox();
            this.pictureboxtitlebar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsrIcon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIncommingNumber
            // 
            this.lblIncommingNumber.AutoSize = true;
            this.lblIncommingNumber.BackColor = System.Drawing.Color.White;
            this.lblIncommingNumber.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncommingNumber.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblIncommingNumber.Location = new System.Drawing.Point(68, 3);
            this.lblIncommingNumber.Name = "lblIncommingNumber";
            this.lblIncommingNumber.Size = new System.Drawing.Size(0, 19);
            this.lblIncommingNumber.TabIndex = 13;
            // 
            // bQuit
            // 
            this.bQuit.BackColor = System.Drawing.Color.FromArgb(0, 195, 255);
            this.bQuit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bQuit.BackgroundImage")));
            this.bQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bQuit.FlatAppearance.BorderSize = 0;
            this.bQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQuit.ForeColor = System.Drawing.Color.FromArgb(0, 182, 255);
            this.bQuit.Location = new System.Drawing.Point(257, 2);
            this.bQuit.Margin = new System.Windows.Forms.Padding(0);
            this.bQuit.Name = "bQuit";
            this.bQuit.Size = new System.Drawing.Size(26, 24);
            this.bQuit.TabIndex = 14;
            this.bQuit.UseVisualStyleBackColor = false;
            this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(0, 195, 255);
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(9, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = "Incoming Calls ...";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // labelPatient1
            // 
            this.labelPatient1.AutoSize = true;
            this.labelPatient1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPatient1.Font = new System.Drawing.Font("Calibri", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPatient1.ForeColor = System.Drawing.Color.White;
            this.labelPatient1.Location = new System.Drawing.Point(70, 40);
            this.labelPatient1.Name = "labelPatient1";
            this.labelPatient1.Size = new System.Drawing.Size(22, 17);
            this.labelPatient1.TabIndex = 16;
            this.labelPatient1.Text = "P1";
            this.labelPatient1.VisibleChanged += new System.EventHandler(this.labelPatient1_VisibleChanged);
            this.labelPatient1.Click += new System.EventHandler(this.labelPatient1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 195, 255);
            this.label1.Location = new System.Drawing.Point(9, 120);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(259, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "__________________________________________";
            this.label1.Visible = false;
            // 
            // pictureBoxUsrIcon1
            // 
            this.pictureBoxUsrIcon1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUsrIcon1.Image")));
            this.pictureBoxUsrIcon1.Location = new System.Drawing.Point(12, 40);
            this.pictureBoxUsrIcon1.Name = "pictureBoxUsrIcon1";
            this.pictureBoxUsrIcon1.Size = new System.Drawing.Size(50, 50);
            this.pictureBoxUsrIcon1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxUsrIcon1.TabIndex = 25;
            this.pictureBoxUsrIcon1.TabStop = false;
            this.pictureBoxUsrIcon1.Visible = false;
            // 
            // pictureboxtitlebar
            // 
            this.pictureboxtitlebar.BackColor = System.Drawing.Color.FromArgb(0, 195, 255);
            this.pictureboxtitlebar.Location = new System.Drawing.Point(0, 0);
            this.pictureboxtitlebar.Name = "pictureboxtitlebar";
            this.pictureboxtitlebar.Size = new System.Drawing.Size(290, 27);
            this.pictureboxtitlebar.TabIndex = 30;
            this.pictureboxtitlebar.TabStop = false;
            // 
            // CallNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(0, 182, 255);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(290, 557);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxUsrIcon1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bQuit);
            this.Controls.Add(this.lblIncommingNumber);
            this.Controls.Add(this.labelPatient1);
            this.Controls.Add(this.pictureboxtitlebar);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.GrayText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(1080, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CallNotification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.HotTrack;
            this.Activated += new System.EventHandler(this.CallNotification_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveSettings);
            this.Load += new System.EventHandler(this.CallNotification_Load);
            this.Shown += new System.EventHandler(this.LoadSettings);
            this.Click += new System.EventHandler(this.CallNotification_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsrIcon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
