namespace TaskTrayApplication
{
    partial class PopupMessage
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
            this.lTitle = new System.Windows.Forms.Label();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.lbNames = new System.Windows.Forms.ListBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bYes = new System.Windows.Forms.Button();
            this.bNo = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.AutoEllipsis = true;
            this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitle.ForeColor = System.Drawing.Color.White;
            this.lTitle.Location = new System.Drawing.Point(12, 10);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(416, 24);
            this.lTitle.TabIndex = 0;
            this.lTitle.Text = "Message";
            // 
            // tbMessage
            // 
            this.tbMessage.BackColor = System.Drawing.Color.White;
            this.tbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMessage.Location = new System.Drawing.Point(12, 42);
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ReadOnly = true;
            this.tbMessage.Size = new System.Drawing.Size(416, 150);
            this.tbMessage.TabIndex = 1;
            this.tbMessage.TabStop = false;
            // 
            // lbNames
            // 
            this.lbNames.BackColor = System.Drawing.Color.White;
            this.lbNames.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNames.IntegralHeight = false;
            this.lbNames.Location = new System.Drawing.Point(12, 42);
            this.lbNames.Name = "lbNames";
            this.lbNames.Size = new System.Drawing.Size(416, 150);
            this.lbNames.TabIndex = 2;
            this.lbNames.Visible = false;
            // 
            // bOK
            // 
            this.bOK.BackColor = System.Drawing.Color.White;
            this.bOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOK.Location = new System.Drawing.Point(338, 206);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(90, 32);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = false;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bYes
            // 
            this.bYes.BackColor = System.Drawing.Color.White;
            this.bYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bYes.Location = new System.Drawing.Point(242, 206);
            this.bYes.Name = "bYes";
            this.bYes.Size = new System.Drawing.Size(90, 32);
            this.bYes.TabIndex = 4;
            this.bYes.Text = "Yes";
            this.bYes.UseVisualStyleBackColor = false;
            this.bYes.Visible = false;
            this.bYes.Click += new System.EventHandler(this.bYes_Click);
            // 
            // bNo
            // 
            this.bNo.BackColor = System.Drawing.Color.White;
            this.bNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNo.Location = new System.Drawing.Point(338, 206);
            this.bNo.Name = "bNo";
            this.bNo.Size = new System.Drawing.Size(90, 32);
            this.bNo.TabIndex = 5;
            this.bNo.Text = "No";
            this.bNo.UseVisualStyleBackColor = false;
            this.bNo.Visible = false;
            this.bNo.Click += new System.EventHandler(this.bNo_Click);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.Color.White;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Location = new System.Drawing.Point(338, 206);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 32);
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Visible = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // PopupMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(440, 250);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bNo);
            this.Controls.Add(this.bYes);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.lbNames);
            this.Controls.Add(this.tbMessage);
            this.Controls.Add(this.lTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.ListBox lbNames;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bYes;
        private System.Windows.Forms.Button bNo;
        private System.Windows.Forms.Button bCancel;
    }
}
