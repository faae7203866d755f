namespace TaskTrayApplication
{
    partial class VaccineUtil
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
            this.lVaccineLabel = new System.Windows.Forms.Label();
            this.dgVaccines = new System.Windows.Forms.DataGridView();
            this.bQuit = new System.Windows.Forms.Button();
            this.pictureboxtitlebar = new System.Windows.Forms.PictureBox();
            this.bReserve = new System.Windows.Forms.Button();
            this.bBook = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgVaccines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).BeginInit();
            this.SuspendLayout();
            // 
            // lVaccineLabel
            // 
            this.lVaccineLabel.AutoSize = true;
            this.lVaccineLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.lVaccineLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lVaccineLabel.ForeColor = System.Drawing.Color.White;
            this.lVaccineLabel.Location = new System.Drawing.Point(267, 13);
            this.lVaccineLabel.Name = "lVaccineLabel";
            this.lVaccineLabel.Size = new System.Drawing.Size(86, 20);
            this.lVaccineLabel.TabIndex = 21;
            this.lVaccineLabel.Text = "Vaccines";
            this.lVaccineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgVaccines
            // 
            this.dgVaccines.AllowUserToAddRows = false;
            this.dgVaccines.AllowUserToDeleteRows = false;
            this.dgVaccines.AllowUserToResizeRows = false;
            this.dgVaccines.BackgroundColor = System.Drawing.Color.White;
            this.dgVaccines.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgVaccines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVaccines.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgVaccines.Location = new System.Drawing.Point(30, 60);
            this.dgVaccines.MultiSelect = false;
            this.dgVaccines.Name = "dgVaccines";
            this.dgVaccines.ReadOnly = true;
            this.dgVaccines.RowHeadersVisible = false;
            this.dgVaccines.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgVaccines.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgVaccines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgVaccines.Size = new System.Drawing.Size(560, 300);
            this.dgVaccines.TabIndex = 34;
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
            this.bQuit.Location = new System.Drawing.Point(582, 7);
            this.bQuit.Margin = new System.Windows.Forms.Padding(0);
            this.bQuit.Name = "bQuit";
            this.bQuit.Size = new System.Drawing.Size(28, 28);
            this.bQuit.TabIndex = 46;
            this.bQuit.Text = "X";
            this.bQuit.UseVisualStyleBackColor = false;
            this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
            // 
            // pictureboxtitlebar
            // 
            this.pictureboxtitlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.pictureboxtitlebar.Location = new System.Drawing.Point(0, 0);
            this.pictureboxtitlebar.Name = "pictureboxtitlebar";
            this.pictureboxtitlebar.Size = new System.Drawing.Size(620, 43);
            this.pictureboxtitlebar.TabIndex = 49;
            this.pictureboxtitlebar.TabStop = false;
            this.pictureboxtitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseDown);
            this.pictureboxtitlebar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseMove);
            this.pictureboxtitlebar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Titlebar_MouseUp);
            // 
            // bReserve
            // 
            this.bReserve.BackColor = System.Drawing.Color.Transparent;
            this.bReserve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bReserve.FlatAppearance.BorderSize = 2;
            this.bReserve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bReserve.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bReserve.ForeColor = System.Drawing.Color.White;
            this.bReserve.Location = new System.Drawing.Point(30, 375);
            this.bReserve.Name = "bReserve";
            this.bReserve.Size = new System.Drawing.Size(272, 33);
            this.bReserve.TabIndex = 47;
            this.bReserve.Text = "Reserve";
            this.bReserve.UseVisualStyleBackColor = false;
            this.bReserve.Click += new System.EventHandler(this.bReserve_Click);
            // 
            // bBook
            // 
            this.bBook.BackColor = System.Drawing.Color.Transparent;
            this.bBook.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bBook.FlatAppearance.BorderSize = 2;
            this.bBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBook.ForeColor = System.Drawing.Color.White;
            this.bBook.Location = new System.Drawing.Point(318, 375);
            this.bBook.Name = "bBook";
            this.bBook.Size = new System.Drawing.Size(272, 33);
            this.bBook.TabIndex = 48;
            this.bBook.Text = "Book";
            this.bBook.UseVisualStyleBackColor = false;
            this.bBook.Click += new System.EventHandler(this.bBook_Click);
            // 
            // VaccineUtil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(620, 425);
            this.ControlBox = false;
            this.Controls.Add(this.bBook);
            this.Controls.Add(this.bReserve);
            this.Controls.Add(this.bQuit);
            this.Controls.Add(this.dgVaccines);
            this.Controls.Add(this.lVaccineLabel);
            this.Controls.Add(this.pictureboxtitlebar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VaccineUtil";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Vaccine Util";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dgVaccines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxtitlebar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lVaccineLabel;
        private System.Windows.Forms.DataGridView dgVaccines;
        private System.Windows.Forms.Button bQuit;
        private System.Windows.Forms.PictureBox pictureboxtitlebar;
        private System.Windows.Forms.Button bReserve;
        private System.Windows.Forms.Button bBook;
    }
}
