namespace TaskTrayApplication
{
    partial class NewPatient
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
            this.lNewPatLabel = new System.Windows.Forms.Label();
            this.bQuit = new System.Windows.Forms.Button();
            this.pictureboxtitlebar = new System.Windows.Forms.PictureBox();
            this.lTitle = new System.Windows.Forms.Label();
            this.cbTitle = new System.Windows.Forms.ComboBox();
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lSurname = new System.Windows.Forms.Label();
            this.tbSurname = new System.Windows.Forms.TextBox();
            this.lDOB = new System.Windows.Forms.Label();
            this.tbDOB = new System.Windows.Forms.TextBox();
            this.lGender = new System.Windows.Forms.Label();
            this.cbGender = new System.Windows.Forms.ComboBox();
            this.lMobile = new System.Windows.Forms.Label();
            this.tbMobile = new System.Windows.Forms.TextBox();
            this.lEmail = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lMediCareNo = new System.Windows.Forms.Label();
            this.tbMediCareNo = new System.Windows.Forms.TextBox();
            this.lMediCareLine = new System.Windows.Forms.Label();
            this.tbMediCareLine = new System.Windows.Forms.TextBox();
            this.lMediCareExp = new System.Windows.Forms.Label();
            this.tbMediCareMonth = new System.Windows.Forms.TextBox();
            this.lSlash = new System.Windows.Forms.Label();
            this.tbMediCareYear = new System.Windows.Forms.TextBox();
            this.lLocation = new System.Windows.Forms.Label();
            this.cbLocation = new System.Windows.Forms.ComboBox();
            this.bCreate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).BeginInit();
            this.SuspendLayout();
            // 
            // lNewPatLabel
            // 
            this.lNewPatLabel.AutoSize = true;
            this.lNewPatLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.lNewPatLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNewPatLabel.ForeColor = System.Drawing.Color.White;
            this.lNewPatLabel.Location = new System.Drawing.Point(155, 13);
            this.lNewPatLabel.Name = "lNewPatLabel";
            this.lNewPatLabel.Size = new System.Drawing.Size(110, 20);
            this.lNewPatLabel.Text = "New Patient";
            this.lNewPatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bQuit
            // 
            this.bQuit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bQuit.FlatAppearance.BorderSize = 0;
            this.bQuit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.bQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bQuit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.bQuit.ForeColor = System.Drawing.Color.White;
            this.bQuit.Location = new System.Drawing.Point(382, 7);
            this.bQuit.Margin = new System.Windows.Forms.Padding(0);
            this.bQuit.Name = "bQuit";
            this.bQuit.Size = new System.Drawing.Size(28, 28);
            this.bQuit.TabIndex = 14;
            this.bQuit.Text = "X";
            this.bQuit.UseVisualStyleBackColor = false;
            this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
            // 
            // pictureboxtitlebar
            // 
            this.pictureboxtitlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.pictureboxtitlebar.Location = new System.Drawing.Point(0, 0);
            this.pictureboxtitlebar.Name = "pictureboxtitlebar";
            this.pictureboxtitlebar.Size = new System.Drawing.Size(420, 43);
            this.pictureboxtitlebar.TabStop = false;
            this.pictureboxtitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseDown);
            this.pictureboxtitlebar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseMove);
            this.pictureboxtitlebar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseUp);
            // 
            // lTitle
            // 
            this.lTitle.AutoSize = true;
            this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lTitle.ForeColor = System.Drawing.Color.White;
            this.lTitle.Location = new System.Drawing.Point(20, 65);
            this.lTitle.Name = "lTitle";
            this.lTitle.Text = "Title:";
            // 
            // cbTitle
            // 
            this.cbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.cbTitle.FormattingEnabled = true;
            this.cbTitle.Items.AddRange(new object[] {
            "Mr",
            "Mrs",
            "Ms",
            "Miss",
            "Dr",
            "Mx"});
            this.cbTitle.Location = new System.Drawing.Point(165, 62);
            this.cbTitle.Name = "cbTitle";
            this.cbTitle.Size = new System.Drawing.Size(100, 25);
            this.cbTitle.TabIndex = 0;
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lName.ForeColor = System.Drawing.Color.White;
            this.lName.Location = new System.Drawing.Point(20, 99);
            this.lName.Name = "lName";
            this.lName.Text = "First Name:";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbName.Location = new System.Drawing.Point(165, 96);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(235, 24);
            this.tbName.TabIndex = 1;
            // 
            // lSurname
            // 
            this.lSurname.AutoSize = true;
            this.lSurname.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lSurname.ForeColor = System.Drawing.Color.White;
            this.lSurname.Location = new System.Drawing.Point(20, 133);
            this.lSurname.Name = "lSurname";
            this.lSurname.Text = "Surname:";
            // 
            // tbSurname
            // 
            this.tbSurname.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSurname.Location = new System.Drawing.Point(165, 130);
            this.tbSurname.Name = "tbSurname";
            this.tbSurname.Size = new System.Drawing.Size(235, 24);
            this.tbSurname.TabIndex = 2;
            // 
            // lDOB
            // 
            this.lDOB.AutoSize = true;
            this.lDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lDOB.ForeColor = System.Drawing.Color.White;
            this.lDOB.Location = new System.Drawing.Point(20, 167);
            this.lDOB.Name = "lDOB";
            this.lDOB.Text = "DOB (dd/MM/yyyy):";
            // 
            // tbDOB
            // 
            this.tbDOB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDOB.Location = new System.Drawing.Point(165, 164);
            this.tbDOB.MaxLength = 10;
            this.tbDOB.Name = "tbDOB";
            this.tbDOB.Size = new System.Drawing.Size(110, 24);
            this.tbDOB.TabIndex = 3;
            // 
            // lGender
            // 
            this.lGender.AutoSize = true;
            this.lGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lGender.ForeColor = System.Drawing.Color.White;
            this.lGender.Location = new System.Drawing.Point(20, 201);
            this.lGender.Name = "lGender";
            this.lGender.Text = "Gender:";
            // 
            // cbGender
            // 
            this.cbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.cbGender.FormattingEnabled = true;
            this.cbGender.Items.AddRange(new object[] {
            "M",
            "F",
            "X"});
            this.cbGender.Location = new System.Drawing.Point(165, 198);
            this.cbGender.Name = "cbGender";
            this.cbGender.Size = new System.Drawing.Size(110, 25);
            this.cbGender.TabIndex = 4;
            // 
            // lMobile
            // 
            this.lMobile.AutoSize = true;
            this.lMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lMobile.ForeColor = System.Drawing.Color.White;
            this.lMobile.Location = new System.Drawing.Point(20, 235);
            this.lMobile.Name = "lMobile";
            this.lMobile.Text = "Mobile:";
            // 
            // tbMobile
            // 
            this.tbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMobile.Location = new System.Drawing.Point(165, 232);
            this.tbMobile.MaxLength = 10;
            this.tbMobile.Name = "tbMobile";
            this.tbMobile.Size = new System.Drawing.Size(140, 24);
            this.tbMobile.TabIndex = 5;
            // 
            // lEmail
            // 
            this.lEmail.AutoSize = true;
            this.lEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lEmail.ForeColor = System.Drawing.Color.White;
            this.lEmail.Location = new System.Drawing.Point(20, 269);
            this.lEmail.Name = "lEmail";
            this.lEmail.Text = "Email:";
            // 
            // tbEmail
            // 
            this.tbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEmail.Location = new System.Drawing.Point(165, 266);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(235, 24);
            this.tbEmail.TabIndex = 6;
            // 
            // lAddress
            // 
            this.lAddress.AutoSize = true;
            this.lAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lAddress.ForeColor = System.Drawing.Color.White;
            this.lAddress.Location = new System.Drawing.Point(20, 303);
            this.lAddress.Name = "lAddress";
            this.lAddress.Text = "Address:";
            // 
            // tbAddress
            // 
            this.tbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAddress.Location = new System.Drawing.Point(165, 300);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(235, 24);
            this.tbAddress.TabIndex = 7;
            // 
            // lMediCareNo
            // 
            this.lMediCareNo.AutoSize = true;
            this.lMediCareNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lMediCareNo.ForeColor = System.Drawing.Color.White;
            this.lMediCareNo.Location = new System.Drawing.Point(20, 337);
            this.lMediCareNo.Name = "lMediCareNo";
            this.lMediCareNo.Text = "Medicare No:";
            // 
            // tbMediCareNo
            // 
            this.tbMediCareNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMediCareNo.Location = new System.Drawing.Point(165, 334);
            this.tbMediCareNo.MaxLength = 10;
            this.tbMediCareNo.Name = "tbMediCareNo";
            this.tbMediCareNo.Size = new System.Drawing.Size(110, 24);
            this.tbMediCareNo.TabIndex = 8;
            // 
            // lMediCareLine
            // 
            this.lMediCareLine.AutoSize = true;
            this.lMediCareLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lMediCareLine.ForeColor = System.Drawing.Color.White;
            this.lMediCareLine.Location = new System.Drawing.Point(290, 337);
            this.lMediCareLine.Name = "lMediCareLine";
            this.lMediCareLine.Text = "Line:";
            // 
            // tbMediCareLine
            // 
            this.tbMediCareLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMediCareLine.Location = new System.Drawing.Point(335, 334);
            this.tbMediCareLine.MaxLength = 1;
            this.tbMediCareLine.Name = "tbMediCareLine";
            this.tbMediCareLine.Size = new System.Drawing.Size(30, 24);
            this.tbMediCareLine.TabIndex = 9;
            // 
            // lMediCareExp
            // 
            this.lMediCareExp.AutoSize = true;
            this.lMediCareExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lMediCareExp.ForeColor = System.Drawing.Color.White;
            this.lMediCareExp.Location = new System.Drawing.Point(20, 371);
            this.lMediCareExp.Name = "lMediCareExp";
            this.lMediCareExp.Text = "Expiry (MM/yyyy):";
            // 
            // tbMediCareMonth
            // 
            this.tbMediCareMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMediCareMonth.Location = new System.Drawing.Point(165, 368);
            this.tbMediCareMonth.MaxLength = 2;
            this.tbMediCareMonth.Name = "tbMediCareMonth";
            this.tbMediCareMonth.Size = new System.Drawing.Size(35, 24);
            this.tbMediCareMonth.TabIndex = 10;
            // 
            // lSlash
            // 
            this.lSlash.AutoSize = true;
            this.lSlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lSlash.ForeColor = System.Drawing.Color.White;
            this.lSlash.Location = new System.Drawing.Point(203, 371);
            this.lSlash.Name = "lSlash";
            this.lSlash.Text = "/";
            // 
            // tbMediCareYear
            // 
            this.tbMediCareYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMediCareYear.Location = new System.Drawing.Point(217, 368);
            this.tbMediCareYear.MaxLength = 4;
            this.tbMediCareYear.Name = "tbMediCareYear";
            this.tbMediCareYear.Size = new System.Drawing.Size(50, 24);
            this.tbMediCareYear.TabIndex = 11;
            // 
            // lLocation
            // 
            this.lLocation.AutoSize = true;
            this.lLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold);
            this.lLocation.ForeColor = System.Drawing.Color.White;
            this.lLocation.Location = new System.Drawing.Point(20, 405);
            this.lLocation.Name = "lLocation";
            this.lLocation.Text = "Location:";
            // 
            // cbLocation
            // 
            this.cbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.cbLocation.FormattingEnabled = true;
            this.cbLocation.Location = new System.Drawing.Point(165, 402);
            this.cbLocation.Name = "cbLocation";
            this.cbLocation.Size = new System.Drawing.Size(235, 25);
            this.cbLocation.TabIndex = 12;
            // 
            // bCreate
            // 
            this.bCreate.BackColor = System.Drawing.Color.Transparent;
            this.bCreate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bCreate.FlatAppearance.BorderSize = 2;
            this.bCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCreate.ForeColor = System.Drawing.Color.White;
            this.bCreate.Location = new System.Drawing.Point(20, 446);
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size(380, 33);
            this.bCreate.TabIndex = 13;
            this.bCreate.Text = "Create";
            this.bCreate.UseVisualStyleBackColor = false;
            this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
            // 
            // NewPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(420, 499);
            this.ControlBox = false;
            this.Controls.Add(this.bCreate);
            this.Controls.Add(this.cbLocation);
            this.Controls.Add(this.lLocation);
            this.Controls.Add(this.tbMediCareYear);
            this.Controls.Add(this.lSlash);
            this.Controls.Add(this.tbMediCareMonth);
            this.Controls.Add(this.lMediCareExp);
            this.Controls.Add(this.tbMediCareLine);
            this.Controls.Add(this.lMediCareLine);
            this.Controls.Add(this.tbMediCareNo);
            this.Controls.Add(this.lMediCareNo);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lAddress);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lEmail);
            this.Controls.Add(this.tbMobile);
            this.Controls.Add(this.lMobile);
            this.Controls.Add(this.cbGender);
            this.Controls.Add(this.lGender);
            this.Controls.Add(this.tbDOB);
            this.Controls.Add(this.lDOB);
            this.Controls.Add(this.tbSurname);
            this.Controls.Add(this.lSurname);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.cbTitle);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.bQuit);
            this.Controls.Add(this.lNewPatLabel);
            this.Controls.Add(this.pictureboxtitlebar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewPatient";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "New Patient";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lNewPatLabel;
        private System.Windows.Forms.Button bQuit;
        private System.Windows.Forms.PictureBox pictureboxtitlebar;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.ComboBox cbTitle;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lSurname;
        private System.Windows.Forms.TextBox tbSurname;
        private System.Windows.Forms.Label lDOB;
        private System.Windows.Forms.TextBox tbDOB;
        private System.Windows.Forms.Label lGender;
        private System.Windows.Forms.ComboBox cbGender;
        private System.Windows.Forms.Label lMobile;
        private System.Windows.Forms.TextBox tbMobile;
        private System.Windows.Forms.Label lEmail;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lAddress;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lMediCareNo;
        private System.Windows.Forms.TextBox tbMediCareNo;
        private System.Windows.Forms.Label lMediCareLine;
        private System.Windows.Forms.TextBox tbMediCareLine;
        private System.Windows.Forms.Label lMediCareExp;
        private System.Windows.Forms.TextBox tbMediCareMonth;
        private System.Windows.Forms.Label lSlash;
        private System.Windows.Forms.TextBox tbMediCareYear;
        private System.Windows.Forms.Label lLocation;
        private System.Windows.Forms.ComboBox cbLocation;
        private System.Windows.Forms.Button bCreate;
    }
}
