/*
 * Runs a Windows Forms tray application. The context builds a notify icon with a menu and reads
 * the kiosk address and port from user settings, falling back to a registry key. It hands them to
 * KioskInterface, together with the shared PatientList and two display callbacks. Two STA
 * background threads then start: one registers with the kiosk whenever it is not connected or not
 * registered, and the other waits briefly for a terminal ID before opening either the patient
 * search or the phone extension dialog. Tray clicks and KioskInterface callbacks are marshalled
 * onto each form's own thread before the caller or call-list dialogs are shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using TaskTrayApplication.Properties;

namespace TaskTrayApplication
{
    /// <summary>
    /// Every window is created as a field initializer, so all forms exist before the constructor
    /// body runs, and the same instances are reused for each display.
    /// </summary>
    public class TaskTrayApplicationContext : ApplicationContext
    {
        private NotifyIcon notifyIcon = new NotifyIcon();
        private Configuration configWindow = new Configuration();


        private CallerInformation callerWindow = new CallerInformation();
        private CallNotification callListWindow = new CallNotification();

        private PhoneExtension phoneExtwindow = new PhoneExtension();
        private LoadPatient loadPatient = new LoadPatient();
        private SplashScreen splashWindow = new SplashScreen();


        private static Thread kioskMonitorThread = null;
        private Thread loadingThread = null;

        public delegate void DisplayPatients(ArrayList PatientList);
        public delegate void DisplayCallList();

        /// <summary>
        /// The same instance is passed to KioskInterface.InitKioskInterface and later to
        /// callerWindow.Populate; assigning a new list to this field after init would stop the two
        /// from sharing it.
        /// </summary>
        private ArrayList PatientList = new ArrayList();

        private string KioskIP = "";
        private string TerminalID = "";
        private string PortNo = "";
        
        /// <summary>
        /// Primary screen height minus its working-area height; for example, 1080 minus 1040 gives
        /// 40. A taskbar docked at the left or right leaves both heights equal, so the result is 0.
        /// </summary>
        public static int GetTaskbarHeight()
        {
            return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
        }

        public static void AddToLog(string msg)
        {
            KioskInterface.AddToLog(msg);
        }

   
        /// <summary>
        /// The order matters: the icon and menu appear first, then settings are read, and
        /// KioskInterface is initialised before either thread starts, because both threads read
        /// KioskInterface state. The splash is shown last, on this thread.
        /// </summary>
        public TaskTrayApplicationContext()
        {
            if(KioskIP ==null)
            {
                KioskIP = "";
            }
            if (TerminalID ==null)
            {
                TerminalID = "";
            }
            
            KioskInterface.AddToLog("Init Stage 1");
            MenuItem configMenuItem = new MenuItem("Configuration", new EventHandler(ShowConfig));
            MenuItem notifyMenuItem = new MenuItem("Caller Notifications", new EventHandler(ShowCallersNotifications));
            MenuItem loadpatientMenuItem = new MenuItem("Search Patients", new EventHandler(ShowLoadPatient));
            MenuItem exitMenuItem = new MenuItem("Exit", new EventHandler(Exit));
            
            notifyIcon.Icon = Resources.AppIcon;
            
            notifyIcon.MouseClick += new MouseEventHandler(ShowCallList);

            notifyIcon.ContextMenu = new ContextMenu(new MenuItem[] { 
                configMenuItem,notifyMenuItem, loadpatientMenuItem, exitMenuItem});

            notifyIcon.Visible = true;

            KioskInterface.AddToLog("Init Stage 2");

            // Settings take priority, and the registry is read only when the saved IPAddress is
            // null or empty, which is its default. When the registry is used, its PortNo replaces
            // the settings port as well.
            KioskIP = Settings.Default.IPAddress;
            PortNo = Settings.Default.PortNo;

            if(KioskIP == null || KioskIP.Length ==0)
            {
               try
                {
                    // The key is opened read-only under HKLM, and a missing key leaves the
                    // settings values in place. If a value is absent, GetValue returns null, so
                    // ToString throws; the catch keeps whatever was assigned before the throw.
                    RegistryKey RKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DormeTor Caller ID", false);
                if (RKey != null)
                {
                    KioskIP = RKey.GetValue("IPAddress").ToString();
                    PortNo = RKey.GetValue("PortNo").ToString();
                    RKey.Close();
                }
                }
                catch (Exception ExceptionObj)
                {
                  
                }
            }

            // The settings TerminalID is not used here; checkTerminalIdAvailable reads
            // KioskInterface.TerminalID instead.
            TerminalID = "";

            // Normalised to "" so that KioskInterface never receives a null address or port.
            if (KioskIP == null)
            {
                KioskIP = "";
            }

            if (TerminalID == null)
            {
                TerminalID = "";
            }
            if (PortNo == null)
            {
                PortNo = "";
            }

            KioskInterface.AddToLog("Init Stage 3");

            // Both the call list and KioskInterface get ShowCallerData, so a caller display can
            // start from either the call list or the kiosk connection.
            callListWindow.registerCallDataDisplay(new EventHandler(ShowCallerData));
            KioskInterface.InitKioskInterface(KioskIP,PortNo, PatientList, new EventHandler(ShowCallList), new EventHandler(ShowCallerData));

            KioskInterface.AddToLog("Init Stage 4");

            kioskMonitorThread = new Thread(new ThreadStart(MonitorKioskRegistration));
            kioskMonitorThread.SetApartmentState(ApartmentState.STA);
            kioskMonitorThread.Start();

            // STA is required because this thread shows loadPatient or phoneExtwindow modally
            // itself, which makes it that dialog's UI thread.
            loadingThread = new Thread(new ThreadStart(checkTerminalIdAvailable));
            loadingThread.SetApartmentState(ApartmentState.STA);
            loadingThread.Start();

            // The splash is created and shown on the constructor's thread, so
            // checkTerminalIdAvailable has to dispose it through Invoke.
            splashWindow.Show();

            KioskInterface.AddToLog("Init Stage 5");
        }

        /// <summary>
        /// Loops until KioskInterface.systemActive becomes false. While a configuration is in
        /// progress it only sleeps. It tries to register when there is no sender, the sender is
        /// disconnected or the kiosk is unregistered, then waits 30 seconds; otherwise it checks
        /// again every 500 ms. Any exception causes a one-second pause, and the loop continues.
        /// </summary>
        private void MonitorKioskRegistration()
        {
           while (KioskInterface.systemActive)
            {
                try
                {
                    if (KioskInterface.isBusyWithConfig == false)
                    {
                        if ((KioskInterface.sender == null || !KioskInterface.sender.Connected) || (!KioskInterface.kioskRegistered || KioskInterface.sender == null))
                        {
                                KioskInterface.RegisterKiosk();
                                Thread.Sleep(30000);
                        }
                        else
                        {
                            Thread.Sleep(500);
                        }
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                }
                catch (Exception e)
                {
                    Thread.Sleep(1000);
                }
            }


        }
        /// <summary>
        /// Polls KioskInterface.TerminalID for up to 3 seconds. A non-empty value other than "000",
        /// the settings default, counts as available and opens patient search. If the value stays
        /// "000" or empty for the full 3 seconds, the phone extension dialog opens instead.
        /// </summary>
        private void checkTerminalIdAvailable()
        {

            try
            {
                Stopwatch Sw = new Stopwatch();
                bool startMainApp = false;

                Sw.Start();

                while (Sw.Elapsed < TimeSpan.FromSeconds(3))
                {
                    if (KioskInterface.TerminalID != null && KioskInterface.TerminalID.Length > 0 && KioskInterface.TerminalID.Equals("000") == false && KioskInterface.TerminalID.Length > 0  )
                    {
                        Sw.Stop();
                        // The splash belongs to the constructor's thread, so it is disposed
                        // through Invoke rather than directly from this thread.
                        splashWindow.Invoke((MethodInvoker)(() => splashWindow.Dispose()));
                      

                        startMainApp = true;
                        break;
                    }
                }

                Sw.Stop();

                if(startMainApp == true)
                {
                    // ShowDialog blocks here until the dialog closes, which makes this background
                    // thread loadPatient's UI thread; that is why ShowLoadPatient finds
                    // InvokeRequired true.
                    loadPatient.ShowDialog();
                }
                else
                {
                    splashWindow.Invoke((MethodInvoker)(() => splashWindow.Dispose()));
                    phoneExtwindow.ShowDialog();
                }

          
                // Runs only after the modal dialog has returned, and ends this thread.
                loadingThread.Abort();
            }
            catch (Exception e)
            {

            }
            
        }


        private void ShowMessage(object sender, EventArgs e)
        {
            
          
        }

        private void ShowConfig(object sender, EventArgs e)
        {
            configWindow.showConfig();
           
           
        }

        public delegate void DelegateMethod();
        /// <summary>
        /// Called on callerWindow's thread by ShowCallerData. It first hides the config window,
        /// fills the caller window from the list, and requests SMS templates when
        /// KioskInterface.SMSTemplates is null. When the window is already visible, the call only
        /// repopulates it and brings it forward; otherwise ShowDialog blocks until the user closes
        /// it.
        /// </summary>
        public void _DisplayPatients(ArrayList PatientList)
        {
            // Prep the dialog box
            if(configWindow.Visible == true)
            {
                // configWindow may belong to another thread, so Hide is invoked on that thread.
                DelegateMethod method = new DelegateMethod(configWindow.Hide);
                configWindow.Invoke(method);
            }

          
            callerWindow.Populate(PatientList);

            try
            {
                if(KioskInterface.SMSTemplates == null)
                {
                    KioskInterface.RequestSMSTemplate(null);
                }
            }
            catch (Exception e)
            {
            }
            callerWindow.TopMost = true;
            callerWindow.TopLevel = true;

            try
            {
                if (callerWindow.Visible == false)
                {
                    callerWindow.ShowDialog();
                }
            }
            catch (Exception e)
            {
            }
            try
            {
                callerWindow.Focus();
            }
            catch (Exception e)
            {
            }

            try
            {
                callerWindow.BringToFront();
            }
            catch (Exception e)
            {
            }
            
        }
        private void ShowCallerData(object sender, EventArgs e)
        {

            // This handler is also handed to KioskInterface and can be raised off the UI thread,
            // so it marshals onto callerWindow's thread while the window has one: Mono reports
            // InvokeRequired for a closed dialog too, whose handle is gone.
            if (callerWindow.InvokeRequired && callerWindow.IsHandleCreated)
            {
                DisplayPatients DisplayPatientMethod = new
                   DisplayPatients(_DisplayPatients);
                callerWindow.Invoke(DisplayPatientMethod,
                    new object[] { PatientList });
            }
            else
            {
                _DisplayPatients(PatientList);
            }
        }

        /// <summary>
        /// Follows the same steps as _DisplayPatients for the call list, except that LoadDialog and
        /// ShowDialog run every time without a visibility check. ShowDialog throws on a form that
        /// is already visible; the catch swallows that, so Focus and BringToFront still run.
        /// </summary>
        public void _DisplayCallList()
        {
            // Prep the dialog box

            if (configWindow.Visible == true)
            {
                DelegateMethod method = new DelegateMethod(configWindow.Hide);
                configWindow.Invoke(method);
            }

            callListWindow.LoadDialog();

            callListWindow.TopMost = true;
            callListWindow.TopLevel = true;

            try
            {
                callListWindow.ShowDialog();
            }
            catch (Exception e)
            {

            }

            try
            {
                callListWindow.Focus();
            }
            catch (Exception e)
            {

            }

            try
            {
                callListWindow.BringToFront();
            }
            catch (Exception e)
            {

            }
            
        }
        private void ShowCallList(object sender, EventArgs e)
        {
            // Mono raises Click with a plain EventArgs, so this is wired to MouseClick, and the
            // type is tested rather than cast. A right click returns early so only the tray
            // context menu opens.
            if (e is MouseEventArgs && ((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                return;
            }

            // Marshals to the thread that created callListWindow's handle; without a handle, or on
            // that thread, it runs directly.
            if (callListWindow.InvokeRequired)
            {
                DisplayCallList DisplayCallListMethod = new
                   DisplayCallList(_DisplayCallList);
                callListWindow.Invoke(DisplayCallListMethod);
            }
            else
            {
                _DisplayCallList();
            }
        }


        /// <summary>
        /// Uses the same routing as ShowCallList, but with no mouse-button check, because a menu
        /// click carries no button.
        /// </summary>
        private void ShowCallersNotifications(object sender, EventArgs e)
        {
            if (callListWindow.InvokeRequired)
            {
                DisplayCallList DisplayCallListMethod = new
                   DisplayCallList(_DisplayCallList);
                callListWindow.Invoke(DisplayCallListMethod);
            }
            else
            {
                _DisplayCallList();
            }
        }

        /// <summary>
        /// Application.OpenForms matches on the form's Name. An open match is restored and raised
        /// on its own thread, and nothing else happens. Otherwise a loadPatient owned by another
        /// thread is restored there, and only when no marshalling is needed is it shown
        /// non-modally.
        /// </summary>
        private void ShowLoadPatient(object sender, EventArgs e)
        {
            Form LoadPatientForm = Application.OpenForms["LoadPatient"];
            if (LoadPatientForm != null)
            {
                LoadPatientForm.Invoke((MethodInvoker)delegate
                {
                    LoadPatientForm.WindowState = FormWindowState.Normal;
                    LoadPatientForm.BringToFront();
                });

                return;
            }

            if (loadPatient.InvokeRequired)
            {
                loadPatient.Invoke((MethodInvoker)delegate {
                    loadPatient.WindowState = FormWindowState.Normal;
                    loadPatient.BringToFront();
                });
            }
            else
            {
                loadPatient.Show();
            }
         
        }

        

        private void Exit(object sender, EventArgs e)
        {
            // The icon is hidden before the process is killed, because a killed process can leave
            // its tray icon behind.
            notifyIcon.Visible = false;

            Process self = Process.GetCurrentProcess();

            try
            {
                // Kills every process with this name except the current one, compared by Id, so
                // that this process is not killed before the loop finishes.
                Process[] proc_list = Process.GetProcessesByName("BrareZo");
                foreach (Process proc in proc_list)
                {
                    if (proc.Id != self.Id)
                    {
                        proc.Kill();
                    }
                }
            }
            catch (Exception ExceptionObj)
            {
                
            }

            try
            {
                // Application.Exit runs only if killing the current process throws.
                self.Kill();
            }
            catch (Exception ExceptionObj)
            {
                try
                {
                    
                    Application.Exit();
                }
                catch (Exception ex)
                {

                }
            }
            
        }
    }

    

    /// <summary>
    /// As a value type, copies of this struct duplicate the strings and the list reference, so
    /// every copy shares one PatientDataList.
    /// </summary>
    struct tCallData
    {
        public string callTime;
        public string callerNumber;
        public ArrayList PatientDataList;
    }

}
