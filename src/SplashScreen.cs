using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    /// <summary>
    /// Shown at start while the program connects to the kiosk. TaskTray disposes it from its
    /// loading thread through Invoke, so the handle is made at once on the constructing thread.
    /// </summary>
    public class SplashScreen : Form
    {
        private Label lConnecting;

        public SplashScreen()
        {
            InitializeComponent();
            IntPtr handle = this.Handle;
        }

        private void InitializeComponent()
        {
            this.lConnecting = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lConnecting
            // 
            this.lConnecting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lConnecting.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lConnecting.ForeColor = System.Drawing.Color.White;
            this.lConnecting.Name = "lConnecting";
            this.lConnecting.Text = "Connecting to the kiosk...";
            this.lConnecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(182)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(320, 120);
            this.Controls.Add(this.lConnecting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
