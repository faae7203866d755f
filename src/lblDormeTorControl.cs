/*
 * A 270 by 30 control with two bold, auto-sized labels on one row: a white caption at x 3 and a
 * black value at x 95.
 */
namespace lblDormeTorControl
{
    /// <summary>
    /// One field of the caller window: its name on the left and its value beside it.
    /// </summary>
    public class UserControl : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.Label lblFieldName;
        public System.Windows.Forms.Label lblData;

        public UserControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblFieldName = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = true;
            this.lblFieldName.BackColor = System.Drawing.Color.Transparent;
            this.lblFieldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFieldName.ForeColor = System.Drawing.Color.White;
            this.lblFieldName.Location = new System.Drawing.Point(3, 8);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(90, 13);
            this.lblFieldName.TabIndex = 0;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.BackColor = System.Drawing.Color.Transparent;
            this.lblData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblData.ForeColor = System.Drawing.Color.Black;
            this.lblData.Location = new System.Drawing.Point(95, 8);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(170, 13);
            this.lblData.TabIndex = 1;
            // 
            // UserControl
            // 
            this.Controls.Add(this.lblFieldName);
            this.Controls.Add(this.lblData);
            this.Name = "UserControl";
            this.Size = new System.Drawing.Size(270, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
