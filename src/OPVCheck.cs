/*
 * Runs a remote check of a person's details behind a small borderless dialog. ExecuteCheck starts
 * a one-shot five-second timer and a worker thread that posts the details to a web service. It
 * then blocks in ShowDialog until the worker or the timer closes the form through closeDialog. The
 * worker stores the reply's first two lines in response and code, which ExecuteCheck reads after
 * the dialog returns. Callers set the public detail fields before calling ExecuteCheck.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Timers;

namespace TaskTrayApplication
{
    public partial class OPVCheck : Form
    {
        /// <summary>
        /// Joined in this order into the request path by doWebCall, separated by double
        /// underscores.
        /// </summary>
        public string name = "";
        public string surname = "";
        public string DOB = "";
        public string gender = "";
        public string medicare = "";
        public string medicareline = "";
        /// <summary>
        /// Cleared at the start of each ExecuteCheck, so a timeout or a failed call leaves both
        /// empty and the check fails.
        /// </summary>
        public string response = "";
        public string code = "";
        /// <summary>
        /// Static, so it is shared by every instance, and each ExecuteCheck replaces it.
        /// </summary>
        private static System.Timers.Timer webCallTimer;
        private Thread opvThread;

        public OPVCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws an 8-pixel white border on every side. The form's back colour equals its
        /// transparency key, so only the border and the picture box remain visible.
        /// </summary>
        public void form_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.White, 8, ButtonBorderStyle.Solid,
                                                             Color.White, 8, ButtonBorderStyle.Solid,
                                                            Color.White, 8, ButtonBorderStyle.Solid,
                                            Color.White, 8, ButtonBorderStyle.Solid);
        }

        public bool doWebCall()
        {
            var url = "https://callerid.example/online/cstmwcalls/c2/" + name + "__" +
                        surname + "__" +
                        DOB + "__" +
                        gender + "__" +
                        medicare + "__" +
                        medicareline + "__API_TOKEN_PLACEHOLDER";
            HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create(KioskInterface.WebServiceUrl(url));
            myWebRequest.Method = "POST";
            try
            {
                WebResponse myWebResponse = myWebRequest.GetResponse();
                Stream ReceiveStream = myWebResponse.GetResponseStream();
                StreamReader sr = new StreamReader(ReceiveStream);
                string content = sr.ReadToEnd();
                sr.Close();

                // A reply with fewer than two lines leaves response and code empty. With CRLF line
                // endings, code keeps a trailing CR. int.TryParse accepts that as trailing white
                // space, so a "0" followed by CR still passes.
                string[] lines = content.Split('\n');
                if (lines.Length >= 2)
                {
                    response = lines[0];
                    code = lines[1];
                }

            }
            catch (Exception ex)
            {
                
            }

            // Runs after a success or a swallowed failure, so the dialog closes at once instead of
            // waiting for the timer.
            closeDialog(null, null);
            return true;
        }

        public delegate void DelcloseDialog();
        public void _DelcloseDialog()
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                
            }
        }
        /// <summary>
        /// The web call and the timer both close the form from threads other than the UI thread, so
        /// the close is marshalled through Invoke when required. A reply that comes after the
        /// timer finds the dialog closed and its handle gone, and has nothing left to close.
        /// </summary>
        private void closeDialog(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                DelcloseDialog method = new DelcloseDialog(_DelcloseDialog);
                try
                {
                    this.Invoke(method);
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                _DelcloseDialog();
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why closeDialog may
        /// need Invoke.
        /// </summary>
        public void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            closeDialog(source, e);
        }

        public bool ExecuteCheck()
        {
            response = "";
            code = "";

            // A one-shot timer: because AutoReset is false, it fires once after 5000 ms.
            webCallTimer = new System.Timers.Timer(5000);
            webCallTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            webCallTimer.AutoReset = false;
            webCallTimer.Enabled = true;
            webCallTimer.Start();

            // A worker still running from an earlier check is aborted and dropped before the new
            // one starts.
            if (opvThread != null)
            {
                try
                {
                    if (opvThread.IsAlive)
                    {
                        opvThread.Abort();
                    }
                    opvThread = null;
                }
                catch (Exception ex)
                {
                    
                }
            }
            opvThread = new Thread(() =>
            {
                this.doWebCall();
            });
            // With the handle made first, a reply faster than ShowDialog is closed through the
            // dialog's own loop.
            IntPtr handle = this.Handle;
            opvThread.Start();
            this.ShowDialog();
            // Stopped, this check's timer cannot close a later check's dialog.
            webCallTimer.Stop();

            // A code that is not an integer counts as not passed.
            int result;
            // A code of "0" gives true, while "1", "" or "-" give false.
            if (code != null && code.Length > 0 && int.TryParse(code, out result) && result == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
