namespace TaskTrayApplication
{
    partial class ApptUtil
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApptUtil));
            this.lApptLabel = new System.Windows.Forms.Label();
            this.dgApptHistory = new System.Windows.Forms.DataGridView();
            this.bQuit = new System.Windows.Forms.Button();
            this.bCancelAppt = new System.Windows.Forms.Button();
            this.bConfirmAppt = new System.Windows.Forms.Button();
            this.pictureboxtitlebar = new System.Windows.Forms.PictureBox();
            this.bHelp = new System.Windows.Forms.Button();
            this.lbIndicator = new System.Windows.Forms.Label();
            this.bPaymentInfo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgApptHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).BeginInit();
            this.SuspendLayout();
            // 
            // lApptLabel
            // 
            this.lApptLabel.AutoSize = true;
            this.lApptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lApptLabel.ForeColor = System.Drawing.Color.White;
            this.lApptLabel.Location = new System.Drawing.Point(323, 13);
            this.lApptLabel.Name = "lApptLabel";
            this.lApptLabel.Size = new System.Drawing.Size(120, 20);
            this.lApptLabel.TabIndex = 21;
            this.lApptLabel.Text = "Appointments";
            this.lApptLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lApptLabel.Click += new System.EventHandler(this.lApptLabel_Click);
            // 
            // dgApptHistory
            // 
            this.dgApptHistory.AllowUserToAddRows = false;
            this.dgApptHistory.AllowUserToDeleteRows = false;
            this.dgApptHistory.AllowUserToResizeRows = false;
            this.dgApptHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgApptHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgApptHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgApptHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgApptHistory.Location = new System.Drawing.Point(26, 60);
            this.dgApptHistory.MultiSelect = false;
            this.dgApptHistory.Name = "dgApptHistory";
            this.dgApptHistory.ReadOnly = true;
            this.dgApptHistory.RowHeadersVisible = false;
            this.dgApptHistory.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgApptHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgApptHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgApptHistory.Size = new System.Drawing.Size(710, 414);
            this.dgApptHistory.TabIndex = 34;
            this.dgApptHistory.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgApptHistory_CellMouseClick);
            this.dgApptHistory.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgApptHistory_DataBindingComplete);
            this.dgApptHistory.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgApptHistory_RowPrePaint);
            this.dgApptHistory.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgApptHistory_Scroll);
            this.dgApptHistory.SelectionChanged += new System.EventHandler(this.dgApptHistory_SelectionChanged);
            // 
            // bQuit
            // 
            this.bQuit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bQuit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bQuit.BackgroundImage")));
            this.bQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bQuit.FlatAppearance.BorderSize = 0;
            this.bQuit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQuit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bQuit.Location = new System.Drawing.Point(730, 9);
            this.bQuit.Margin = new System.Windows.Forms.Padding(0);
            this.bQuit.Name = "bQuit";
            this.bQuit.Size = new System.Drawing.Size(26, 24);
            this.bQuit.TabIndex = 46;
            this.bQuit.UseVisualStyleBackColor = false;
            this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
            // 
            // bCancelAppt
            // 
            this.bCancelAppt.BackColor = System.Drawing.Color.Red;
            this.bCancelAppt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelAppt.Location = new System.Drawing.Point(691, 60);
            this.bCancelAppt.Name = "bCancelAppt";
            this.bCancelAppt.Size = new System.Drawing.Size(26, 22);
            this.bCancelAppt.TabIndex = 47;
            this.bCancelAppt.Text = "✖";
            this.bCancelAppt.UseVisualStyleBackColor = false;
            this.bCancelAppt.Click += new System.EventHandler(this.bCancelAppt_Click);
            // 
            // bConfirmAppt
            // 
            this.bConfirmAppt.BackColor = System.Drawing.Color.LimeGreen;
            this.bConfirmAppt.FlatAppearance.BorderColor = System.Drawing.Color.DarkGreen;
            this.bConfirmAppt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConfirmAppt.Location = new System.Drawing.Point(665, 60);
            this.bConfirmAppt.Name = "bConfirmAppt";
            this.bConfirmAppt.Size = new System.Drawing.Size(26, 22);
            this.bConfirmAppt.TabIndex = 48;
            this.bConfirmAppt.Text = "✔";
            this.bConfirmAppt.UseVisualStyleBackColor = false;
            this.bConfirmAppt.Click += new System.EventHandler(this.bConfirmAppt_Click);
            // 
            // pictureboxtitlebar
            // 
            this.pictureboxtitlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.pictureboxtitlebar.Location = new System.Drawing.Point(0, 0);
            this.pictureboxtitlebar.Name = "pictureboxtitlebar";
            this.pictureboxtitlebar.Size = new System.Drawing.Size(765, 43);
            this.pictureboxtitlebar.TabIndex = 49;
            this.pictureboxtitlebar.TabStop = false;
            this.pictureboxtitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseDown);
            this.pictureboxtitlebar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseMove);
            this.pictureboxtitlebar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseUp);
            // 
            // bHelp
            // 
            this.bHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bHelp.BackgroundImage")));
            this.bHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bHelp.FlatAppearance.BorderSize = 0;
            this.bHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(195)))), ((int)(((byte)(255)))));
            this.bHelp.Location = new System.Drawing.Point(704, 9);
            this.bHelp.Margin = new System.Windows.Forms.Padding(0);
            this.bHelp.Name = "bHelp";
            this.bHelp.Size = new System.Drawing.Size(26, 24);
            this.bHelp.TabIndex = 56;
            this.bHelp.UseVisualStyleBackColor = false;
            this.bHelp.Click += new System.EventHandler(this.bHelp_Click);
            // 
            // lbIndicator
            // 
            this.lbIndicator.AutoSize = true;
            this.lbIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIndicator.ForeColor = System.Drawing.Color.White;
            this.lbIndicator.Location = new System.Drawing.Point(4, 60);
            this.lbIndicator.Name = "lbIndicator";
            this.lbIndicator.Size = new System.Drawing.Size(19, 20);
            this.lbIndicator.TabIndex = 57;
            this.lbIndicator.Text = ">";
            this.lbIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bPaymentInfo
            // 
            this.bPaymentInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bPaymentInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bPaymentInfo.BackgroundImage")));
            this.bPaymentInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bPaymentInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bPaymentInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPaymentInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bPaymentInfo.Location = new System.Drawing.Point(736, 60);
            this.bPaymentInfo.Margin = new System.Windows.Forms.Padding(0);
            this.bPaymentInfo.Name = "bPaymentInfo";
            this.bPaymentInfo.Size = new System.Drawing.Size(20, 20);
            this.bPaymentInfo.TabIndex = 58;
            this.bPaymentInfo.UseVisualStyleBackColor = false;
            this.bPaymentInfo.Click += new System.EventHandler(this.bPaymentInfo_Click);
            this.bPaymentInfo.MouseHover += new System.EventHandler(this.bPaymentInfo_MouseHover);
            // 
            // ApptUtil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(766, 500);
            this.ControlBox = false;
            this.Controls.Add(this.bPaymentInfo);
            this.Controls.Add(this.lbIndicator);
            this.Controls.Add(this.bHelp);
            this.Controls.Add(this.bConfirmAppt);
            this.Controls.Add(this.bCancelAppt);
            this.Controls.Add(this.bQuit);
            this.Controls.Add(this.dgApptHistory);
            this.Controls.Add(this.lApptLabel);
            this.Controls.Add(this.pictureboxtitlebar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApptUtil";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Appt Util";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dgApptHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lApptLabel;
        private System.Windows.Forms.DataGridView dgApptHistory;
        private System.Windows.Forms.Button bQuit;
        private System.Windows.Forms.Button bCancelAppt;
        private System.Windows.Forms.Button bConfirmAppt;
        private System.Windows.Forms.PictureBox pictureboxtitlebar;
        private System.Windows.Forms.Button bHelp;
        private System.Windows.Forms.Label lbIndicator;
        private System.Windows.Forms.Button bPaymentInfo;
    }
}
