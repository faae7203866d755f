namespace TaskTrayApplication
{
    partial class PhoneExtension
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
            this.lPhoneExtension = new System.Windows.Forms.Label();
            this.lExtension = new System.Windows.Forms.Label();
            this.tbExtension = new System.Windows.Forms.TextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lPhoneExtension
            // 
            this.lPhoneExtension.AutoSize = true;
            this.lPhoneExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPhoneExtension.ForeColor = System.Drawing.Color.White;
            this.lPhoneExtension.Location = new System.Drawing.Point(12, 10);
            this.lPhoneExtension.Name = "lPhoneExtension";
            this.lPhoneExtension.Size = new System.Drawing.Size(140, 20);
            this.lPhoneExtension.TabIndex = 0;
            this.lPhoneExtension.Text = "Phone Extension";
            // 
            // lExtension
            // 
            this.lExtension.AutoSize = true;
            this.lExtension.ForeColor = System.Drawing.Color.White;
            this.lExtension.Location = new System.Drawing.Point(20, 50);
            this.lExtension.Name = "lExtension";
            this.lExtension.Size = new System.Drawing.Size(250, 16);
            this.lExtension.TabIndex = 1;
            this.lExtension.Text = "Please enter the phone extension of this desk:";
            // 
            // tbExtension
            // 
            this.tbExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbExtension.Location = new System.Drawing.Point(20, 76);
            this.tbExtension.Name = "tbExtension";
            this.tbExtension.Size = new System.Drawing.Size(150, 26);
            this.tbExtension.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.BackColor = System.Drawing.Color.White;
            this.bOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOK.Location = new System.Drawing.Point(248, 116);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(90, 32);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = false;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // PhoneExtension
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(350, 160);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.tbExtension);
            this.Controls.Add(this.lExtension);
            this.Controls.Add(this.lPhoneExtension);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhoneExtension";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phone Extension";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lPhoneExtension;
        private System.Windows.Forms.Label lExtension;
        private System.Windows.Forms.TextBox tbExtension;
        private System.Windows.Forms.Button bOK;
    }
}
