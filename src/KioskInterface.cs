/*
 * Keeps one TCP connection to a kiosk server, sends it coded text requests and stores each reply
 * in static fields that the rest of the program reads. Each request queues its callback under its
 * code, and the reader thread takes replies off the socket and stores their data. It then takes
 * the oldest callback queued for that code and runs it, so replies are matched to requests by code
 * and by order. InitKioskInterface has to run on the UI thread before any patient window is shown,
 * and RegisterKiosk has to run before requests can reach the server. PaymentTyro and
 * PaymentBambora post form-encoded requests over HTTPS with HttpWebRequest. They read named input
 * elements out of the HTML that comes back and keep the session state they find in their own
 * static fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using Microsoft.Win32;

using System.Text;
using System.Net;
using System.Data.SqlClient;
using System.Collections;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Globalization;

namespace TaskTrayApplication
{
    /// <summary>
    /// The terminal's link to the practice's kiosk server. A request is a ten-character code,
    /// '(', pipe-separated fields, ')' and CR LF; a reply carries the same code, its records each
    /// ended by ',' CR LF and the last by ')' CR LF. One reader thread takes every reply, stores
    /// what it holds in the fields below, sets tranType and commsOK, then calls the callback the
    /// request left.
    /// </summary>
    internal static class KioskInterface
    {
        /// <summary>
        /// The socket in use. RegisterKiosk replaces it, and each reader thread compares its own
        /// socket with this one so that a reader for an old connection does not clear the
        /// registration of a newer one.
        /// </summary>
        public static Socket sender = null;
        /// <summary>
        /// Set true when a regTermnal or setExtensn reply is handled. Cleared when registration
        /// starts and when the reader of the current socket stops.
        /// </summary>
        public static bool kioskRegistered = false;
        /// <summary>
        /// The reader loop checks this only between receives, so clearing it takes effect only
        /// after the next Receive returns.
        /// </summary>
        public static bool systemActive = true;
        public static bool isBusyWithConfig = false;
        /// <summary>
        /// Set true after every reply that reaches the callback step. Set false when a connection
        /// or a send fails, so a callback can tell a real reply from a failed send.
        /// </summary>
        public static bool commsOK = false;
        /// <summary>
        /// The first field of the registration reply, stored even when it is empty.
        /// </summary>
        public static string TerminalID = "";
        /// <summary>
        /// Filled from GetMacAddress on each connect and sent with registration, extension and
        /// payment log requests.
        /// </summary>
        public static string sMAC = "";
        /// <summary>
        /// Set to the reply's code, or to the code of a request that could not be sent, just before
        /// that request's callback runs.
        /// </summary>
        public static string tranType = "";

        /// <summary>
        /// A host name or an address, resolved through DNS on each connect; PortNo is parsed as an
        /// integer at the same point.
        /// </summary>
        private static string KioskIP = "";
        private static string PortNo = "";
        /// <summary>
        /// Replaced by the caller's list in InitKioskInterface; Fill writes into that same object,
        /// so the caller sees each change.
        /// </summary>
        private static ArrayList PatientList = new ArrayList();
        private static EventHandler showCallList = null;
        private static EventHandler showCallerData = null;
        private static SynchronizationContext uiContext = null;
        /// <summary>
        /// One FIFO queue per request code. A request with no callback queues null, which keeps the
        /// order intact: after getDoctors requests A, then null, then B, the first three getDoctors
        /// replies run A, nothing and B.
        /// </summary>
        private static Dictionary<string, Queue<EventHandler>> callbacks = new Dictionary<string, Queue<EventHandler>>();
        /// <summary>
        /// Stops two threads' request bytes from interleaving on the socket.
        /// </summary>
        private static object sendLock = new object();
        private static object logLock = new object();

        // Calls and the caller window
        public static ArrayList CallList = new ArrayList();
        /// <summary>
        /// The number shown with the patients. It is set by RequestPatientOnMobile, ShowPatients
        /// and loadPatient.
        /// </summary>
        public static string szCallerPhoneNo = "";
        /// <summary>
        /// Sent as the second field of getPtMedic. Every patient reply clears it except getPtMedic,
        /// and srchPatien leaves it as it is.
        /// </summary>
        public static string searchMediExp = "";
        public static string searchMediNo = "";
        /// <summary>
        /// Filled by srchPatien replies and by ShowPatients; selectedPatientIdx below indexes into
        /// it.
        /// </summary>
        public static ArrayList PatientDataList = new ArrayList();
        public static int selectedPatientIdx = 0;
        /// <summary>
        /// RequestRecalls and sendSMSConfirmation read this patient's ID; it is not assigned in
        /// this file.
        /// </summary>
        public static PatientData currentPatientData = null;

        // Booking
        public static ArrayList LocationDataList = new ArrayList();
        /// <summary>
        /// Each of these lists is emptied and refilled as a whole under its own lock when its reply
        /// arrives.
        /// </summary>
        public static ArrayList DoctorDataList = new ArrayList();
        public static ArrayList ApptTypeDataList = new ArrayList();
        public static ArrayList ScheduleDataList = new ArrayList();
        public static ArrayList RecallList = new ArrayList();
        public static ArrayList PatientApptHistory = new ArrayList();
        /// <summary>
        /// A new array replaces the old one on each getDrCalen reply rather than being filled in
        /// place.
        /// </summary>
        public static DateTime[] AvaliableDayList = new DateTime[0];
        public static string PopupAppointmentMessage = "";
        public static string PopupDoctorMessage = "";
        public static LocationData currentLocationData = null;

        /// <summary>
        /// The date and time go into the booking request and the confirmation SMS exactly as
        /// written here.
        /// </summary>
        public static string apptDate = "";
        public static string apptTime = "";
        public static string apptComment = "";
        public static string apptDoctor = "";
        public static string apptLocation = "";
        public static string apptTypeName = "";
        public static string apptNurseRequired = "";
        /// <summary>
        /// Sent as text, so "0" is what the server receives when no nurse or book ID is chosen.
        /// </summary>
        public static string apptNurseId = "0";
        public static string apptBookId = "0";
        public static string apptMobile = "";
        public static string apptPatient = "";
        public static string payClinicAccNo = "";
        /// <summary>
        /// Set from the third field of a successful bookAppmnt reply; sendSMSConfirmation adds it
        /// to the text when it is not empty.
        /// </summary>
        public static string thRoomName = "";
        /// <summary>
        /// The IDs RequestBookAppt sends, and that the payment log requests send again.
        /// </summary>
        public static int apptDocId = 0;
        public static int apptLocationId = 0;
        public static int apptTypeId = 0;
        public static int apptSlotLen = 0;
        public static int apptPatientId = 0;
        /// <summary>
        /// Filled only from a successful bookAppmnt reply; RequestBookAppt resets it to 0 first.
        /// </summary>
        public static int apptBookedId = 0;
        public static int paymentRequired = 0;
        public static int paymentFees = 0;
        /// <summary>
        /// 1 makes the payment log requests send ptype "3"; any other value sends "2".
        /// </summary>
        public static int isTelehealth = 0;
        public static int telehealthFees = 0;

        /// <summary>
        /// Each flag is true only when the first field of its reply is "1". Some requests reset
        /// their flag before sending, so a failed send leaves it false.
        /// </summary>
        public static bool apptBooked = false;
        /// <summary>
        /// True when the booking reply's first field is "2", which is a failure for apptBooked.
        /// </summary>
        public static bool apptNoVaccine = false;
        public static bool apptMoved = false;
        public static bool apptConfirmed = false;
        public static bool apptCancelled = false;
        public static bool apptBillingCancelled = false;

        // SMS
        public static Dictionary<string, string> SMSTemplates = null;
        /// <summary>
        /// Each entry is the string array of one message record, and each has at least six fields.
        /// </summary>
        public static ArrayList PatientMsgs = new ArrayList();
        /// <summary>
        /// Six flags from getPtCnsnt. A field that is missing or not a number is stored as 0.
        /// </summary>
        public static int[] PatientSMSConsent = new int[6];
        public static bool PatientConesntUpdateResults = false;

        // Vaccines
        public static ArrayList VaccineList = new ArrayList();
        public static bool vaccineReserved = false;
        public static bool patientCreated = false;

        /// <summary>
        /// Must run before any reply that shows patients. The handlers are later posted to the
        /// context captured here, so this has to run on the thread that owns the windows.
        /// </summary>
        public static void InitKioskInterface(string ip, string port, ArrayList patientList, EventHandler callListHandler, EventHandler callerDataHandler)
        {
            KioskIP = ip;
            PortNo = port;
            PatientList = patientList;
            showCallList = callListHandler;
            showCallerData = callerDataHandler;
            // With no context on this thread, a plain SynchronizationContext is used, and Post
            // then runs the handlers on a thread-pool thread.
            uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        /// <summary>
        /// Points the program at another kiosk and registers there at once.
        /// </summary>
        public static void ChangeKiosk(string ip, string port)
        {
            KioskIP = ip;
            PortNo = port;
            // RegisterKiosk closes the socket to the old kiosk before it connects to the new one.
            RegisterKiosk();
        }

        /// <summary>
        /// Connects to the kiosk, starts the thread that reads what it sends and registers this
        /// terminal with the MAC address and the saved terminal ID.
        /// </summary>
        public static void RegisterKiosk()
        {
            // Stays false until the server answers the registration request.
            kioskRegistered = false;
            try
            {
                if (sender != null)
                {
                    // A Receive blocked on the old socket then fails, which ends that socket's
                    // reader thread.
                    sender.Close();
                }
            }
            catch (Exception) { }

            try
            {
                // The first address DNS returns is used, and the socket is created for IPv4. An
                // unknown host or a bad port number ends in the catch below.
                IPAddress[] addresses = Dns.GetHostAddresses(KioskIP);
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(new IPEndPoint(addresses[0], int.Parse(PortNo)));
                // Assigned only after Connect succeeds. After a failure, sender is still the old
                // closed socket, so later sends fail and run their callbacks with commsOK false.
                sender = socket;
                sMAC = GetMacAddress();

                // The reader starts before the registration is sent, so the reply cannot be
                // missed. As a background thread, it does not keep the process running.
                Thread reader = new Thread(new ParameterizedThreadStart(ReadKiosk));
                reader.IsBackground = true;
                reader.Start(socket);

                // No callback is passed; the regTermnal case stores the terminal ID and marks the
                // terminal registered.
                Send("regTermnal", null, sMAC, Properties.Settings.Default.TerminalID);
                AddToLog("Connected to kiosk " + KioskIP + ":" + PortNo);
            }
            catch (Exception e)
            {
                commsOK = false;
                AddToLog("Kiosk connection failed: " + e.Message);
            }
        }

        public static void RegisterExtension(EventHandler callback, string extension)
        {
            // The reply is handled the same way as registration: its first field becomes
            // TerminalID and kioskRegistered turns true.
            Send("setExtensn", callback, sMAC, extension);
        }

        /// <summary>
        /// Returns the address of the first interface that is not loopback and has a physical
        /// address, as a run of hex digits with no separators. It returns twelve zeros if there is
        /// none.
        /// </summary>
        private static string GetMacAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string mac = nic.GetPhysicalAddress().ToString();
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0)
                {
                    return mac;
                }
            }
            return "000000000000";
        }

        public static void AddToLog(string msg)
        {
            // Any failure to write the log is swallowed, so logging never throws into the code
            // that calls it.
            try
            {
                // Serialises writers from the UI thread, the reader thread and the callback
                // threads onto the one file.
                lock (logLock)
                {
                    string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrareZo");
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "BrareZo.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fields are joined with '|'. A field's own '|' becomes '/' and its CR LF becomes LF, so it
        /// cannot break the request apart.
        /// </summary>
        private static void Send(string code, EventHandler callback, params object[] fields)
        {
            // A null field becomes an empty string. For example, Send("getPtMedic", null, "123",
            // null) writes "getPtMedic(123|)" followed by CR LF.
            string[] parts = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                parts[i] = (fields[i] == null ? "" : fields[i].ToString()).Replace("|", "/").Replace("\r\n", "\n");
            }
            // Numbers are formatted with ToString, so they go out in the current culture's format.
            SendBytes(code, callback, Encoding.UTF8.GetBytes(code + "(" + String.Join("|", parts) + ")\r\n"));
        }

        /// <summary>
        /// Also used directly by SetPatientSMSConsent, whose bytes are sent as given, without the
        /// escaping Send applies.
        /// </summary>
        private static void SendBytes(string code, EventHandler callback, byte[] request)
        {
            // The callback is queued before the bytes go out, so a quick reply always finds its
            // callback waiting.
            lock (callbacks)
            {
                if (!callbacks.ContainsKey(code))
                {
                    callbacks[code] = new Queue<EventHandler>();
                }
                callbacks[code].Enqueue(callback);
            }

            try
            {
                lock (sendLock)
                {
                    // A null sender, as before any connection, throws here and takes the failure
                    // path below.
                    sender.Send(request);
                }
            }
            catch (Exception e)
            {
                AddToLog("Request " + code + " not sent: " + e.Message);
                lock (callbacks)
                {
                    // This clears every callback still waiting for this code, not only the one
                    // just queued.
                    callbacks[code].Clear();
                }
                // On failure the callback runs at once on the calling thread, with tranType set to
                // this code and commsOK false.
                tranType = code;
                commsOK = false;
                if (callback != null)
                {
                    callback(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Runs on its own thread, one for each connection. It turns the byte stream into whole
        /// messages and hands them to HandleMessage one at a time, in order.
        /// </summary>
        private static void ReadKiosk(object state)
        {
            Socket socket = (Socket)state;
            byte[] buffer = new byte[8192];
            // The decoder keeps a UTF-8 sequence that is split across two reads, so characters are
            // not broken at read boundaries.
            Decoder decoder = Encoding.UTF8.GetDecoder();
            // Holds text received but not yet part of a whole message, carried over between reads.
            StringBuilder pending = new StringBuilder();
            try
            {
                while (systemActive)
                {
                    int read = socket.Receive(buffer);
                    // A read of 0 bytes means the server closed the connection.
                    if (read <= 0)
                    {
                        break;
                    }
                    char[] chars = new char[decoder.GetCharCount(buffer, 0, read)];
                    decoder.GetChars(buffer, 0, read, chars, 0);
                    pending.Append(chars);

                    // One read can carry several messages, or only part of one, so messages are
                    // taken off until none is complete.
                    string message = TakeMessage(pending);
                    while (message != null)
                    {
                        HandleMessage(message);
                        message = TakeMessage(pending);
                    }
                }
            }
            catch (Exception e)
            {
                AddToLog("Kiosk reader stopped: " + e.Message);
            }
            // Only the reader of the current socket clears the registration. A reader ended by
            // RegisterKiosk closing the old socket leaves the new state alone.
            if (socket == sender)
            {
                kioskRegistered = false;
            }
        }

        /// <summary>
        /// Takes one whole message off the front of the text received so far: it ends at the
        /// first line that ends with ')'. Returns null while no message is complete.
        /// </summary>
        internal static string TakeMessage(StringBuilder pending)
        {
            // For example, pending "getDoctors(a,\r\nb)\r\nget" returns "getDoctors(a,\r\nb)" and
            // leaves "get". The first CR LF follows ',' and is skipped; the second follows ')'.
            string text = pending.ToString();
            int lineEnd = text.IndexOf("\r\n");
            while (lineEnd >= 0)
            {
                // A CR LF at the very start of the text, or one after any other character, is part
                // of a message that is not finished yet.
                if (lineEnd > 0 && text[lineEnd - 1] == ')')
                {
                    // Removes the message together with its closing CR LF; the returned text has
                    // no CR LF at the end.
                    pending.Remove(0, lineEnd + 2);
                    return text.Substring(0, lineEnd);
                }
                lineEnd = text.IndexOf("\r\n", lineEnd + 2);
            }
            return null;
        }

        /// <summary>
        /// Splits a message's body into its records, without the ',' CR LF between them.
        /// </summary>
        internal static string[] Records(string message)
        {
            // Strips the ten-character code, the '(' and the final ')'. For example,
            // "getDoctors(a,\r\nb)" has length 17, so the body is the 5 characters "a,\r\nb",
            // which split into "a" and "b".
            string body = message.Substring(11, message.Length - 12);
            if (body.Length == 0)
            {
                // An empty body such as "getLocatio()" gives no records, not one empty record.
                return new string[0];
            }
            return body.Split(new string[] { ",\r\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Stores what one message holds, then calls the callback its request left. The callback
        /// runs on a thread of its own, since some open a dialog from it; this thread waits for it
        /// a while so that the next reply does not change tranType under it.
        /// </summary>
        private static void HandleMessage(string message)
        {
            // This check also makes sure Records can take its substring, which needs at least 12
            // characters.
            if (message.Length < 12 || message[10] != '(')
            {
                AddToLog("Unreadable message from kiosk: " + message);
                return;
            }
            string code = message.Substring(0, 10);
            string[] records = Records(message);
            // With no records, fields holds one empty string, so fields[0] can always be read.
            string[] fields = records.Length > 0 ? records[0].Split('|') : new string[] { "" };
            bool ok = fields[0] == "1";

            switch (code)
            {
                case "regTermnal":
                case "setExtensn":
                    // A terminal ID that is non-empty and new is saved to the settings; an empty
                    // one does not overwrite the saved value.
                    if (fields[0].Length > 0 && fields[0] != Properties.Settings.Default.TerminalID)
                    {
                        Properties.Settings.Default.TerminalID = fields[0];
                        Properties.Settings.Default.Save();
                    }
                    TerminalID = fields[0];
                    kioskRegistered = true;
                    break;
                // The first record holds the caller's number and, if present, the call time; every
                // later record is a patient. The call is appended to CallList and its patients are
                // shown.
                case "inCallNtfy":
                    tCallData callData = new tCallData();
                    callData.callerNumber = fields[0];
                    callData.callTime = fields.Length > 1 ? fields[1] : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    callData.PatientDataList = ParsePatients(records, 1);
                    lock (CallList)
                    {
                        CallList.Add(callData);
                    }
                    searchMediExp = "";
                    ShowPatients(callData.PatientDataList, callData.callerNumber);
                    // Returns early: an incoming-call notice takes no callback from any queue and
                    // leaves tranType and commsOK unchanged.
                    return;
                case "getPtMobil":
                case "getPtMedic":
                case "newPatient":
                    ArrayList found = ParsePatients(records, 0);
                    // Set from any of these three replies, not just newPatient.
                    patientCreated = found.Count > 0;
                    if (code != "getPtMedic")
                    {
                        searchMediExp = "";
                    }
                    if (code != "newPatient" || found.Count > 0)
                    {
                        // A newPatient reply with no patient shows nothing. A getPtMobil reply
                        // shows the number that RequestPatientOnMobile stored, and the others show
                        // no number.
                        ShowPatients(found, code == "getPtMobil" ? szCallerPhoneNo : "");
                    }
                    break;
                case "srchPatien":
                    // A search fills only PatientDataList and opens no window.
                    Fill(PatientDataList, ParsePatients(records, 0));
                    break;
                case "getLocatio":
                    ArrayList locations = new ArrayList();
                    foreach (string record in records) locations.Add(new LocationData(record));
                    Fill(LocationDataList, locations);
                    break;
                case "getDoctors":
                    ArrayList doctors = new ArrayList();
                    foreach (string record in records) doctors.Add(new DoctorData(record));
                    Fill(DoctorDataList, doctors);
                    break;
                case "getApptTpe":
                    ArrayList types = new ArrayList();
                    foreach (string record in records) types.Add(new ApptTypeData(record));
                    Fill(ApptTypeDataList, types);
                    break;
                case "getSDocSch":
                case "getMvSlots":
                    ArrayList slots = new ArrayList();
                    foreach (string record in records) slots.Add(new ScheduleData(record));
                    Fill(ScheduleDataList, slots);
                    break;
                case "getDrCalen":
                    List<DateTime> days = new List<DateTime>();
                    foreach (string record in records)
                    {
                        // Each record has to be exactly yyyy-MM-dd. Any other text throws, and the
                        // exception ends the reader thread through ReadKiosk's catch.
                        days.Add(DateTime.ParseExact(record.TrimEnd(')', ','), "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    }
                    AvaliableDayList = days.ToArray();
                    break;
                case "getRecalls":
                    ArrayList recalls = new ArrayList();
                    foreach (string record in records) recalls.Add(new RecallData(record));
                    Fill(RecallList, recalls);
                    break;
                case "getApptMsg":
                    PopupAppointmentMessage = fields[0];
                    PopupDoctorMessage = fields.Length > 1 ? fields[1] : "";
                    break;
                case "getPtAppts":
                case "getPtApBil":
                    ArrayList appointments = new ArrayList();
                    foreach (string record in records) appointments.Add(new Appointment(record));
                    Fill(PatientApptHistory, appointments);
                    break;
                case "bookAppmnt":
                    apptBooked = ok;
                    apptNoVaccine = fields[0] == "2";
                    if (ok)
                    {
                        // A reply of "1" with no second field, or a second field that is not a
                        // number, throws here and ends the reader thread in the same way.
                        apptBookedId = int.Parse(fields[1]);
                        thRoomName = fields.Length > 2 ? fields[2] : "";
                    }
                    break;
                case "moveAppmnt":
                    apptMoved = ok;
                    break;
                case "confrmAppt":
                    apptConfirmed = ok;
                    break;
                case "cancelAppt":
                    apptCancelled = ok;
                    break;
                case "cancelBill":
                    apptBillingCancelled = ok;
                    break;
                case "getSMSTmpl":
                    Dictionary<string, string> templates = new Dictionary<string, string>();
                    foreach (string record in records)
                    {
                        // The split stops at the first '|', so a template's text can itself hold
                        // '|'. Records with no '|' are skipped, and a name that comes twice keeps
                        // its last text.
                        string[] template = record.Split(new char[] { '|' }, 2);
                        if (template.Length == 2)
                        {
                            templates[template[0]] = template[1];
                        }
                    }
                    SMSTemplates = templates;
                    break;
                case "getPtSmsHs":
                    ArrayList msgs = new ArrayList();
                    foreach (string record in records)
                    {
                        string[] msg = record.Split('|');
                        if (msg.Length >= 6)
                        {
                            msgs.Add(msg);
                        }
                    }
                    Fill(PatientMsgs, msgs);
                    break;
                case "getPtCnsnt":
                    int[] consent = new int[6];
                    // Parses up to six fields. TryParse leaves 0 for text that is not a number,
                    // and fields past the sixth are ignored.
                    for (int i = 0; i < consent.Length && i < fields.Length; i++)
                    {
                        int.TryParse(fields[i], out consent[i]);
                    }
                    PatientSMSConsent = consent;
                    break;
                case "setPtCnsnt":
                    PatientConesntUpdateResults = ok;
                    break;
                case "getVaccine":
                    ArrayList vaccines = new ArrayList();
                    foreach (string record in records) vaccines.Add(new Vaccine(record));
                    Fill(VaccineList, vaccines);
                    break;
                case "rsvVaccine":
                    vaccineReserved = ok;
                    break;
            }

            // Codes with no case above, such as the replies to setPtnTrsc and sndSnglSMS, store
            // nothing but still take their callback here.
            EventHandler callback = null;
            lock (callbacks)
            {
                if (callbacks.ContainsKey(code) && callbacks[code].Count > 0)
                {
                    callback = callbacks[code].Dequeue();
                }
            }
            // Both values are set before the callback starts, so the callback can read them.
            tranType = code;
            commsOK = true;
            if (callback != null)
            {
                // The callback runs on its own STA thread, which a dialog opened from it needs.
                Thread callbackThread = new Thread(new ThreadStart(delegate { callback(null, EventArgs.Empty); }));
                callbackThread.SetApartmentState(ApartmentState.STA);
                callbackThread.Start();
                // Waits at most two seconds. A callback that runs longer keeps going while the
                // reader handles the next reply, which can change tranType under it.
                callbackThread.Join(2000);
            }
        }

        /// <summary>
        /// Turns every record from index first onward into a PatientData. The incoming-call notice
        /// uses 1 to skip its caller record.
        /// </summary>
        private static ArrayList ParsePatients(string[] records, int first)
        {
            ArrayList patients = new ArrayList();
            for (int i = first; i < records.Length; i++)
            {
                patients.Add(new PatientData(records[i]));
            }
            return patients;
        }

        /// <summary>
        /// Anyone reading a shared list has to lock the same list to see it whole. list and items
        /// must be different objects, because Clear runs first and would empty both.
        /// </summary>
        private static void Fill(ArrayList list, ArrayList items)
        {
            lock (list)
            {
                list.Clear();
                list.AddRange(items);
            }
        }

        /// <summary>
        /// Puts the patients in both the list TaskTray handed over and PatientDataList, in the
        /// same order, and shows the caller window; with no patient it shows the call list. Both
        /// are shown on the thread that started KioskInterface, TaskTray's, which made them.
        /// </summary>
        private static void ShowPatients(ArrayList patients, string phoneNo)
        {
            Fill(PatientList, patients);
            Fill(PatientDataList, patients);
            selectedPatientIdx = 0;
            szCallerPhoneNo = phoneNo;

            // Both handlers are only posted, so the window opens later on the UI thread and this
            // method returns at once.
            EventHandler handler = patients.Count > 0 ? showCallerData : showCallList;
            if (handler != null)
            {
                uiContext.Post(delegate { handler(null, EventArgs.Empty); }, null);
            }
        }

        /// <summary>
        /// Loads the patients of call callIndex of CallList; CallNotification then shows them.
        /// </summary>
        public static void loadPatient(int callIndex)
        {
            // callIndex has to be within CallList; this reads CallList without taking its lock.
            tCallData callData = (tCallData)CallList[callIndex];
            Fill(PatientList, callData.PatientDataList);
            Fill(PatientDataList, callData.PatientDataList);
            selectedPatientIdx = 0;
            szCallerPhoneNo = callData.callerNumber;
            // Loads the patients only; unlike ShowPatients, it opens no window.
            searchMediExp = "";
        }

        /// <summary>
        /// Shows the patient picked in LoadPatient's search grid in the caller window.
        /// </summary>
        public static void DisplayPatientData()
        {
            // The picked patient is copied into a new one-item list before Fill empties
            // PatientDataList, so selectedPatientIdx must still point at it when this runs.
            PatientData patient = (PatientData)PatientDataList[selectedPatientIdx];
            ShowPatients(new ArrayList(new object[] { patient }), "");
        }

        public static void RequestPatientOnMobile(string mobile)
        {
            // The number is stored before the request goes out, so the getPtMobil reply shows the
            // patients with it.
            szCallerPhoneNo = mobile;
            Send("getPtMobil", null, mobile);
        }

        public static void RequestPatientOnMediCare(string medicareNo)
        {
            searchMediNo = medicareNo;
            // The expiry goes from searchMediExp; this file never sets it, and most patient
            // replies clear it.
            Send("getPtMedic", null, medicareNo, searchMediExp);
        }

        public static void RequestSearchPatient(EventHandler callback, string term, string field)
        {
            Send("srchPatien", callback, term, field);
        }

        public static void RequestCreatePatient(EventHandler callback, string title, string name, string surname, string dob, string gender, string mobile, string email, string address, string medicareNo, string irn, string expiry, int locationId)
        {
            // Reset first, so a failed send or a reply with no patient leaves it false.
            patientCreated = false;
            Send("newPatient", callback, title, name, surname, dob, gender, mobile, email, address, medicareNo, irn, expiry, locationId);
        }

        public static void setPtnTrsc(string patientId, string callUuid)
        {
            // No callback is queued and no reply case stores anything for this code.
            Send("setPtnTrsc", null, patientId, callUuid);
        }

        public static void RequestLocations(EventHandler callback)
        {
            Send("getLocatio", callback);
        }

        public static void RequestDoctors(EventHandler callback, string locationName)
        {
            Send("getDoctors", callback, locationName);
        }

        public static void RequestApptTypes(EventHandler callback, string locationName)
        {
            Send("getApptTpe", callback, locationName);
        }

        public static void RequestDoctorCalendar(int docId, string fromDate, int locationId, EventHandler callback)
        {
            Send("getDrCalen", callback, docId, fromDate, locationId);
        }

        public static void RequestSingleDoctorSchedule(string date, int typeId, int locationId, string docId, EventHandler callback)
        {
            Send("getSDocSch", callback, date, typeId, locationId, docId);
        }

        public static void RequestRecalls(EventHandler callback)
        {
            // Sends an empty ID when no patient is current.
            Send("getRecalls", callback, currentPatientData != null ? currentPatientData.ID : "");
        }

        public static void RequestApptPopupMessage(int locationId, int docId, int typeId)
        {
            // Cleared first, so the fields stay empty until the reply arrives.
            PopupAppointmentMessage = "";
            PopupDoctorMessage = "";
            Send("getApptMsg", null, locationId, docId, typeId);
        }

        public static void RequestAllPtnAppts(EventHandler callback, int patientId)
        {
            Send("getPtAppts", callback, patientId);
        }

        public static void RequestAllPtnApptsValidateBilling(EventHandler callback, int patientId)
        {
            Send("getPtApBil", callback, patientId);
        }

        /// <summary>
        /// Books the appointment in hand: the appt… fields MakeApptDoc has set.
        /// </summary>
        public static void RequestBookAppt(EventHandler callback)
        {
            // Reset before sending, so these show a failure until a reply says otherwise. The
            // fields must be set beforehand, in the order the server reads them.
            apptBooked = false;
            apptNoVaccine = false;
            apptBookedId = 0;
            Send("bookAppmnt", callback, apptPatientId, apptDocId, apptLocationId, apptTypeId, apptDate, apptTime, apptSlotLen, apptNurseId, apptBookId, apptComment);
        }

        public static void RequestMoveSlots(EventHandler callback, int apptId, string date)
        {
            // The reply fills ScheduleDataList, the same list getSDocSch fills.
            Send("getMvSlots", callback, apptId, date);
        }

        public static void RequestMoveAppt(EventHandler callback, int apptId, string date, string time)
        {
            apptMoved = false;
            Send("moveAppmnt", callback, apptId, date, time);
        }

        public static void RequestConfirmAppt(EventHandler callback, int apptId)
        {
            Send("confrmAppt", callback, apptId);
        }

        public static void RequestCancelAppt(EventHandler callback, int apptId)
        {
            // The trailing 0 or 1 is the only field that sets the two cancel requests apart; both
            // replies set apptCancelled.
            Send("cancelAppt", callback, apptId, 0);
        }

        public static void RequestCancelAllAppt(EventHandler callback, int apptId)
        {
            Send("cancelAppt", callback, apptId, 1);
        }

        public static void RequestCancelBilling(EventHandler callback, int apptId, int patientId)
        {
            Send("cancelBill", callback, apptId, patientId);
        }

        public static void RequestSMSTemplate(EventHandler callback)
        {
            Send("getSMSTmpl", callback);
        }

        public static void RequestPatientMsgs(EventHandler callback, int patientId)
        {
            Send("getPtSmsHs", callback, patientId);
        }

        public static void RequestPatientSMSConsent(EventHandler callback, int patientId, string mobile)
        {
            Send("getPtCnsnt", callback, patientId, mobile);
        }

        public static void SetPatientSMSConsent(EventHandler callback, byte[] request)
        {
            // The caller builds the whole request, code and line end included, because SendBytes
            // sends the bytes unchanged.
            SendBytes("setPtCnsnt", callback, request);
        }

        public static void sendSingleSMS(string mobile, string text, int patientId)
        {
            // The fields go in the order mobile, patient ID, text; any '|' or CR LF in the text is
            // escaped by Send.
            Send("sndSnglSMS", null, mobile, patientId, text);
        }

        /// <summary>
        /// Texts the booking just made to the patient's mobile.
        /// </summary>
        public static void sendSMSConfirmation()
        {
            // Built from the booking fields, so they must still hold the booking just made when
            // this runs.
            string text = "Appointment confirmed for " + apptPatient.Trim() + " with " + apptDoctor + " at " + apptLocation + " on " + apptDate + " at " + apptTime + ".";
            if (thRoomName != null && thRoomName.Length > 0)
            {
                text += " Telehealth room: " + thRoomName + ".";
            }
            // currentPatientData must be set and its ID must be a number, or this throws before
            // anything is sent.
            sendSingleSMS(apptMobile, text, int.Parse(currentPatientData.ID));
        }

        public static void RequestVaccines(EventHandler callback, int patientId)
        {
            Send("getVaccine", callback, patientId);
        }

        public static void RequestReserveVaccine(EventHandler callback, string vaccineId, int patientId)
        {
            vaccineReserved = false;
            Send("rsvVaccine", callback, vaccineId, patientId);
        }

        /// <summary>
        /// With the WebServiceURL setting set, its scheme and host stand in for those of url.
        /// </summary>
        public static string WebServiceUrl(string url)
        {
            string webService = Properties.Settings.Default.WebServiceURL;
            if (webService == null || webService.Trim().Length == 0)
            {
                return url;
            }
            // url has to be an absolute address, because the Uri constructor throws on anything
            // else.
            return webService.Trim().TrimEnd('/') + new Uri(url).PathAndQuery;
        }
    }

    /// <summary>
    /// Posts payment requests and reads the session values back out of the HTML reply;
    /// KioskInterface's booking fields supply the data for the log request.
    /// </summary>
    internal static class PaymentTyro
    {
        public static string[] testCredentials = { "https://payments-portal.example/online/callerid/initiate_checkout_tyro", "<TEST_API_USERNAME>", "<TEST_API_PASSWORD>" };

        public static string[] liveCredentials = { "https://payments-portal.example/online/callerid/initiate_checkout_tyro", "<LIVE_API_USERNAME>", "<LIVE_API_PASSWORD>" };

        /// <summary>
        /// These results are reset at the start of createWebRequest and filled only by
        /// parseHtmlResponse.
        /// </summary>
        public static bool paymentSessionStored = false;

        public static string paymentSessionStoredError = null;

        public static string paymentSST = null;

        /// <summary>
        /// Read from an input named rid and sent back in the email update.
        /// </summary>
        private static string rid = null;

        /// <summary>
        /// Only ever set to true in this class.
        /// </summary>
        public static bool emailupdatesuccess = false;

        /// <summary>
        /// Clears the session results, posts the form fields and parses the page that comes back.
        /// Any network failure is printed and leaves the results reset.
        /// </summary>
        public static void createWebRequest(Dictionary<string, string> postFields, string env)
        {
            string returnValue = "";
            Stream dataStream = null;

            paymentSessionStored = false;
            paymentSessionStoredError = null;
            paymentSST = null;
            env = "test";

            string postString = buildPostString(postFields);
            Console.WriteLine(postString);
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // The address goes through WebServiceUrl, so the WebServiceURL setting can take over
            // its scheme and host.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(KioskInterface.WebServiceUrl("https://payments-portal.example/"));

            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            webRequest.ContentLength = post.Length;

            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                // GetResponse throws for an HTTP error status, so an error page is not parsed.
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }

            // The reply is parsed only when it is non-empty and holds at least one element or
            // text node.
            if (!String.IsNullOrEmpty(returnValue) && ContainsHTMLElements(returnValue))
            {
                parseHtmlResponse(returnValue);
            }
        }

        public static void logInitiatePayment(string sid)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();

            string url = "https://payments-portal.example/online/callerid/log_initiate_checkout";

            postFields.Add("req", "tyro_callerid");
            // LocationDataList must already hold at least one location, because its first entry
            // supplies the kiosk number.
            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pname", KioskInterface.apptPatient);
            postFields.Add("pid", KioskInterface.apptPatientId.ToString());
            postFields.Add("lid", KioskInterface.apptLocationId.ToString());
            postFields.Add("did", KioskInterface.apptDocId.ToString());
            postFields.Add("aptypeid", KioskInterface.apptTypeId.ToString());
            postFields.Add("bid", KioskInterface.apptBookedId.ToString());
            postFields.Add("ptype", (KioskInterface.isTelehealth == 1) ? "3" : "2");
            postFields.Add("sid", sid);
            // Sends the SST from the last page parsed, so createWebRequest or
            // updatePatientEmailAdd has to run first.
            postFields.Add("sst", paymentSST);
            postFields.Add("mac", KioskInterface.sMAC);
            postFields.Add("room_name", KioskInterface.thRoomName);

            // The reply is discarded, and a failure is only printed.
            dormetorWebRequest(url, postFields);
        }

        public static void updatePatientEmailAdd(string html, string pemail)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();
            string url = "https://payments-portal.example/online/callerid/update_patient_email";

            // Parsing the given page first is what fills rid and paymentSST for the fields below.
            parseHtmlResponse(html);
            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pemail", pemail);
            postFields.Add("rid", rid);
            postFields.Add("sst", paymentSST);

            string result = dormetorWebRequest(url, postFields);

            // The reply body is read as a plain integer after trimming surrounding whitespace, and
            // only the value 1 sets the success flag. Any other reply, or none, leaves the flag as
            // it was.
            int returnValue;
            Int32.TryParse(result.Trim(), out returnValue);

            if (returnValue == 1)
            {
                emailupdatesuccess = true;
            }
        }

        /// <summary>
        /// Posts the fields as a form and returns the response body. It returns an empty string
        /// when anything fails along the way.
        /// </summary>
        private static string dormetorWebRequest(string url, Dictionary<string, string> postFields)
        {
            string returnValue = "";
            Stream dataStream = null;

            string postString = buildPostString(postFields);
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(KioskInterface.WebServiceUrl(url));

            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            webRequest.ContentLength = post.Length;
            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// Looks at every input element. An input without a name is skipped, and a later input with
        /// the same name overwrites the earlier value.
        /// </summary>
        private static void parseHtmlResponse(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            string varKey = "";
            string varValue = "";

            HtmlAgilityPack.HtmlNodeCollection inputs = doc.DocumentNode.SelectNodes("//input");
            if (inputs == null)
            {
                return;
            }

            foreach (HtmlAgilityPack.HtmlNode item in inputs)
            {
                HtmlAgilityPack.HtmlAttribute name = item.Attributes["name"];
                HtmlAgilityPack.HtmlAttribute value = item.Attributes["value"];


                varKey = (name != null) ? name.Value.Trim() : "";
                varValue = (value != null) ? value.Value.Trim() : "";

                if (varKey != null && varKey.Length > 0)
                {
                    switch (varKey)
                    {
                        case "SessionStored":
                            // The comparison ignores case. A value other than "true" leaves the
                            // flag as it was and never sets it back to false.
                            if (varValue != null && varValue.ToLower() == "true")
                            {
                                paymentSessionStored = true;
                            }
                            break;
                        case "SessionStoredError":
                            paymentSessionStoredError = varValue;
                            break;
                        case "SST":
                            paymentSST = varValue;
                            break;
                        case "rid":
                            rid = varValue;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each key and value is URL-encoded and the pairs are joined with '&amp;'. For example, a
        /// is "x y" and b is "1&amp;2" gives "a=x+y&amp;b=1%262".
        /// </summary>
        public static string buildPostString(Dictionary<string, string> postFields)
        {
            //build POST string
            string postString = "";

            if (postFields.Count > 0)
            {
                foreach (var key in postFields.Keys)
                {
                    postString = postString + WebUtility.UrlEncode(key) + "=" + WebUtility.UrlEncode(postFields[key]) + "&";
                }
            }
            //trim the last "&" character from the string
            postString = postString.Remove(postString.Length - 1);
            return postString;
        }

        /// <summary>
        /// Loads the text as HTML and reports whether any node in it is an element or a text node.
        /// </summary>
        static bool ContainsHTMLElements(string text)
        {
            HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();

            htmlDoc.LoadHtml(text);

            return NodeContainsHTML(htmlDoc.DocumentNode);
        }

        static bool NodeContainsHTML(HtmlAgilityPack.HtmlNode node)
        {
            // Checks the node itself first and then its children recursively, stopping at the
            // first match.
            return (node.NodeType == HtmlAgilityPack.HtmlNodeType.Element
                    || node.NodeType == HtmlAgilityPack.HtmlNodeType.Text)
                    || node.ChildNodes.Any(n => NodeContainsHTML(n));
        }
    }


    /// <summary>
    /// Does the same work as PaymentTyro, except that createWebRequest adds the API user name and
    /// password and picks the address by environment.
    /// </summary>
    internal static class PaymentBambora
    {
        /// <summary>
        /// Index 0 is the address to post to, index 1 the user name and index 2 the password.
        /// </summary>
        public static string[] testCredentials = { "https://demo.bambora.co.nz/access/index.aspx", "<TEST_API_USERNAME>", "<TEST_API_PASSWORD>" };

        public static string[] liveCredentials = { "https://www.ippayments.com.au/access/index.aspx", "<LIVE_API_USERNAME>", "<LIVE_API_PASSWORD>" };

        public static bool paymentSessionStored = false;

        public static string paymentSessionStoredError = null;

        public static string paymentSST = null;

        private static string rid = null;

        public static bool emailupdatesuccess = false;

        public static void createWebRequest(Dictionary<string, string> postFields, string env)
        {
            string returnValue = "";
            Stream dataStream = null;

            // These are reset before the post, so a failed request leaves the session marked as
            // not stored and without an SST.
            paymentSessionStored = false;
            paymentSessionStoredError = null;
            paymentSST = null;

            // Adds to the caller's dictionary, so a dictionary that already holds UserName or
            // Password makes Add throw. Any env other than "live" uses the test values.
            postFields.Add("UserName", (env == "live") ? liveCredentials[1] : testCredentials[1]);
            postFields.Add("Password", (env == "live") ? liveCredentials[2] : testCredentials[2]);

            string postString = buildPostString(postFields);
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // The address is picked by the same env test and then passed through WebServiceUrl.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(KioskInterface.WebServiceUrl((env == "live") ? liveCredentials[0] : testCredentials[0]));

            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            webRequest.ContentLength = post.Length;

            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }

            // The reply is parsed only when it is non-empty and holds an element or text node; an
            // empty reply leaves the reset values as they are.
            if (!String.IsNullOrEmpty(returnValue) && ContainsHTMLElements(returnValue))
            {
                parseHtmlResponse(returnValue);
            }
        }

        public static void logInitiatePayment(string sid)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();

            string url = "https://payments-portal.example/online/callerid/log_initiate_checkout";

            // The first entry of LocationDataList supplies the kiosk number, so the locations must
            // already be loaded.
            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pname", KioskInterface.apptPatient);
            postFields.Add("pid", KioskInterface.apptPatientId.ToString());
            postFields.Add("lid", KioskInterface.apptLocationId.ToString());
            postFields.Add("did", KioskInterface.apptDocId.ToString());
            postFields.Add("aptypeid", KioskInterface.apptTypeId.ToString());
            postFields.Add("bid", KioskInterface.apptBookedId.ToString());
            postFields.Add("ptype", (KioskInterface.isTelehealth == 1) ? "3" : "2");
            postFields.Add("sid", sid);
            postFields.Add("sst", paymentSST);
            postFields.Add("mac", KioskInterface.sMAC);
            postFields.Add("room_name", KioskInterface.thRoomName);

            // The reply is not used; a failure is only written to the console.
            dormetorWebRequest(url, postFields);
        }

        public static void updatePatientEmailAdd(string html, string pemail)
        {
            Dictionary<string, string> postFields = new Dictionary<string, string>();
            string url = "https://payments-portal.example/online/callerid/update_patient_email";

            // rid and paymentSST sent below come from this page, or keep their earlier values if
            // the page has no such inputs.
            parseHtmlResponse(html);
            postFields.Add("kiosk", ((LocationData)KioskInterface.LocationDataList[0]).kioskSrNo);
            postFields.Add("pemail", pemail);
            postFields.Add("rid", rid);
            postFields.Add("sst", paymentSST);

            string result = dormetorWebRequest(url, postFields);

            // The reply body is read as a plain integer after trimming surrounding whitespace, and
            // only the value 1 sets the success flag. Any other reply, or none, leaves the flag as
            // it was.
            int returnValue;
            Int32.TryParse(result.Trim(), out returnValue);

            if (returnValue == 1)
            {
                emailupdatesuccess = true;
            }
        }

        /// <summary>
        /// Returns the response body, or an empty string when the request or the read fails.
        /// </summary>
        private static string dormetorWebRequest(string url, Dictionary<string, string> postFields)
        {
            string returnValue = "";
            Stream dataStream = null;

            string postString = buildPostString(postFields);
            byte[] post = Encoding.UTF8.GetBytes(postString);

            // Note. Secure TLS v1.1 or 1.2 Connection is used as per APCO standards for secure http requests. 
            // Transport Layer Security (TLS) encrypts data sent over the Internet to ensure that eavesdroppers and hackers are unable to see what is transmitted. 
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(KioskInterface.WebServiceUrl(url));
            webRequest.Headers.Add("Cache-Control", "no-cache");
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Accept = "*/*";
            webRequest.Method = "POST";
            webRequest.ContentLength = post.Length;

            try
            {
                dataStream = webRequest.GetRequestStream();
                dataStream.Write(post, 0, post.Length);
                dataStream.Close();
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();

                dataStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    returnValue = sr.ReadToEnd();
                    sr.Close();
                }
                dataStream.Close();
                response.Close();
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// Stores the values of inputs named SessionStored, SessionStoredError, SST and rid; any
        /// other input is ignored.
        /// </summary>
        private static void parseHtmlResponse(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            string varKey = "";
            string varValue = "";

            HtmlAgilityPack.HtmlNodeCollection inputs = doc.DocumentNode.SelectNodes("//input");
            if (inputs == null)
            {
                return;
            }

            foreach (HtmlAgilityPack.HtmlNode item in inputs)
            {
                HtmlAgilityPack.HtmlAttribute name = item.Attributes["name"];
                HtmlAgilityPack.HtmlAttribute value = item.Attributes["value"];

                varKey = (name != null) ? name.Value.Trim() : "";
                varValue = (value != null) ? value.Value.Trim() : "";

                if (varKey != null && varKey.Length > 0)
                {
                    switch (varKey)
                    {
                        case "SessionStored":
                            // Only a value of "true", in any case, sets the flag; nothing here
                            // clears it.
                            if (varValue != null && varValue.ToLower() == "true")
                            {
                                paymentSessionStored = true;
                            }
                            break;
                        case "SessionStoredError":
                            paymentSessionStoredError = varValue;
                            break;
                        case "SST":
                            paymentSST = varValue;
                            break;
                        case "rid":
                            rid = varValue;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Encodes each pair and joins them with '&amp;'. The pairs go out in the dictionary's
        /// enumeration order.
        /// </summary>
        static string buildPostString(Dictionary<string, string> postFields)
        {
            //build POST string
            string postString = "";

            if (postFields.Count > 0)
            {
                foreach (var key in postFields.Keys)
                {
                    postString = postString + WebUtility.UrlEncode(key) + "=" + WebUtility.UrlEncode(postFields[key]) + "&";
                }
            }
            //trim the last "&" character from the string
            postString = postString.Remove(postString.Length - 1);
            return postString;
        }

        /// <summary>
        /// Reports whether the parsed document has any element or text node at all.
        /// </summary>
        static bool ContainsHTMLElements(string text)
        {
            HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();

            htmlDoc.LoadHtml(text);

            return NodeContainsHTML(htmlDoc.DocumentNode);
        }

        static bool NodeContainsHTML(HtmlAgilityPack.HtmlNode node)
        {
            // A node counts when it is an element or text itself; otherwise each child is checked
            // recursively, stopping at the first match.
            return (node.NodeType == HtmlAgilityPack.HtmlNodeType.Element
                    || node.NodeType == HtmlAgilityPack.HtmlNodeType.Text)
                    || node.ChildNodes.Any(n => NodeContainsHTML(n));
        }
    }
}
