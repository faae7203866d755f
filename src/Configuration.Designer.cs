namespace TaskTrayApplication
{
    partial class Configuration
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
            this.lConfig = new System.Windows.Forms.Label();
            this.lIPAddress = new System.Windows.Forms.Label();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.lPortNo = new System.Windows.Forms.Label();
            this.tbPortNo = new System.Windows.Forms.TextBox();
            this.lPrinterName = new System.Windows.Forms.Label();
            this.cbPrinterName = new System.Windows.Forms.ComboBox();
            this.lDefaultLocation = new System.Windows.Forms.Label();
            this.tbDefaultLocation = new System.Windows.Forms.TextBox();
            this.cbSendSMS = new System.Windows.Forms.CheckBox();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lConfig
            // 
            this.lConfig.AutoSize = true;
            this.lConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lConfig.ForeColor = System.Drawing.Color.White;
            this.lConfig.Location = new System.Drawing.Point(12, 10);
            this.lConfig.Name = "lConfig";
            this.lConfig.Size = new System.Drawing.Size(120, 20);
            this.lConfig.TabIndex = 0;
            this.lConfig.Text = "Configuration";
            // 
            // lIPAddress
            // 
            this.lIPAddress.AutoSize = true;
            this.lIPAddress.ForeColor = System.Drawing.Color.White;
            this.lIPAddress.Location = new System.Drawing.Point(20, 53);
            this.lIPAddress.Name = "lIPAddress";
            this.lIPAddress.Size = new System.Drawing.Size(80, 16);
            this.lIPAddress.TabIndex = 1;
            this.lIPAddress.Text = "Kiosk address:";
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(150, 50);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(230, 22);
            this.tbIPAddress.TabIndex = 2;
            // 
            // lPortNo
            // 
            this.lPortNo.AutoSize = true;
            this.lPortNo.ForeColor = System.Drawing.Color.White;
            this.lPortNo.Location = new System.Drawing.Point(20, 85);
            this.lPortNo.Name = "lPortNo";
            this.lPortNo.Size = new System.Drawing.Size(35, 16);
            this.lPortNo.TabIndex = 3;
            this.lPortNo.Text = "Port:";
            // 
            // tbPortNo
            // 
            this.tbPortNo.Location = new System.Drawing.Point(150, 82);
            this.tbPortNo.Name = "tbPortNo";
            this.tbPortNo.Size = new System.Drawing.Size(100, 22);
            this.tbPortNo.TabIndex = 4;
            // 
            // lPrinterName
            // 
            this.lPrinterName.AutoSize = true;
            this.lPrinterName.ForeColor = System.Drawing.Color.White;
            this.lPrinterName.Location = new System.Drawing.Point(20, 117);
            this.lPrinterName.Name = "lPrinterName";
            this.lPrinterName.Size = new System.Drawing.Size(50, 16);
            this.lPrinterName.TabIndex = 5;
            this.lPrinterName.Text = "Printer:";
            // 
            // cbPrinterName
            // 
            this.cbPrinterName.Location = new System.Drawing.Point(150, 114);
            this.cbPrinterName.Name = "cbPrinterName";
            this.cbPrinterName.Size = new System.Drawing.Size(230, 22);
            this.cbPrinterName.TabIndex = 6;
            // 
            // lDefaultLocation
            // 
            this.lDefaultLocation.AutoSize = true;
            this.lDefaultLocation.ForeColor = System.Drawing.Color.White;
            this.lDefaultLocation.Location = new System.Drawing.Point(20, 149);
            this.lDefaultLocation.Name = "lDefaultLocation";
            this.lDefaultLocation.Size = new System.Drawing.Size(100, 16);
            this.lDefaultLocation.TabIndex = 7;
            this.lDefaultLocation.Text = "Default location:";
            // 
            // tbDefaultLocation
            // 
            this.tbDefaultLocation.Location = new System.Drawing.Point(150, 146);
            this.tbDefaultLocation.Name = "tbDefaultLocation";
            this.tbDefaultLocation.Size = new System.Drawing.Size(230, 22);
            this.tbDefaultLocation.TabIndex = 8;
            // 
            // cbSendSMS
            // 
            this.cbSendSMS.AutoSize = true;
            this.cbSendSMS.ForeColor = System.Drawing.Color.White;
            this.cbSendSMS.Location = new System.Drawing.Point(150, 180);
            this.cbSendSMS.Name = "cbSendSMS";
            this.cbSendSMS.Size = new System.Drawing.Size(180, 20);
            this.cbSendSMS.TabIndex = 9;
            this.cbSendSMS.Text = "Send SMS confirmation";
            this.cbSendSMS.UseVisualStyleBackColor = true;
            // 
            // bSave
            // 
            this.bSave.BackColor = System.Drawing.Color.White;
            this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSave.Location = new System.Drawing.Point(194, 236);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(90, 32);
            this.bSave.TabIndex = 10;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.Color.White;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Location = new System.Drawing.Point(290, 236);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 32);
            this.bCancel.TabIndex = 11;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // Configuration
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(400, 284);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.cbSendSMS);
            this.Controls.Add(this.tbDefaultLocation);
            this.Controls.Add(this.lDefaultLocation);
            this.Controls.Add(this.cbPrinterName);
            this.Controls.Add(this.lPrinterName);
            this.Controls.Add(this.tbPortNo);
            this.Controls.Add(this.lPortNo);
            this.Controls.Add(this.tbIPAddress);
            this.Controls.Add(this.lIPAddress);
            this.Controls.Add(this.lConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configuration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lConfig;
        private System.Windows.Forms.Label lIPAddress;
        private System.Windows.Forms.TextBox tbIPAddress;
        private System.Windows.Forms.Label lPortNo;
        private System.Windows.Forms.TextBox tbPortNo;
        private System.Windows.Forms.Label lPrinterName;
        private System.Windows.Forms.ComboBox cbPrinterName;
        private System.Windows.Forms.Label lDefaultLocation;
        private System.Windows.Forms.TextBox tbDefaultLocation;
        private System.Windows.Forms.CheckBox cbSendSMS;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
    }
}
