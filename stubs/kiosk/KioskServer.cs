// Stand-in for the practice's kiosk server and web services: not the real thing.
// The TCP side: one thread a connection, one request line at a time, replies framed as README.md says.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KioskStub
{
    public class KioskConnection
    {
        public int Number;
        public TcpClient Client;
        public string TerminalId;
        public int LastGroup, LastPatient;
        public DateTime LastBooked;
        readonly object writeLock = new object();

        public bool Send(string text)
        {
            lock (writeLock)
            {
                try
                {
                    byte[] b = Encoding.UTF8.GetBytes(text);
                    Client.GetStream().Write(b, 0, b.Length);
                    return true;
                }
                catch (Exception) { return false; }
            }
        }
    }

    public partial class KioskServer
    {
        public KioskState State { get; private set; }
        public int Port { get; private set; }
        public int WebPort { get; private set; }

        TcpListener listener;
        volatile bool running;
        int connCount;
        readonly List<KioskConnection> connections = new List<KioskConnection>();
        readonly Dictionary<string, KioskConnection> terminals = new Dictionary<string, KioskConnection>();

        public KioskServer(string dataFile) { State = new KioskState(dataFile); }

        /// <summary>Port 0 (either) picks a free port; read Port / WebPort afterwards.</summary>
        public void Start(int port, int webPort)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            Thread t = new Thread(AcceptLoop) { IsBackground = true, Name = "kiosk-accept" };
            t.Start();
            StartWeb(webPort);
        }

        public void Stop()
        {
            running = false;
            try { listener.Stop(); } catch (Exception) { }
            StopWeb();
            lock (connections)
            {
                foreach (KioskConnection c in connections) try { c.Client.Close(); } catch (Exception) { }
                connections.Clear();
                terminals.Clear();
            }
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { if (!running) return; continue; }
                KioskConnection c = new KioskConnection { Client = client, Number = Interlocked.Increment(ref connCount) };
                lock (connections) connections.Add(c);
                Thread t = new Thread(() => Serve(c)) { IsBackground = true, Name = "kiosk-conn-" + c.Number };
                t.Start();
            }
        }

        void Serve(KioskConnection c)
        {
            try
            {
                BufferedStream input = new BufferedStream(c.Client.GetStream());
                string line;
                while (running && (line = ReadRequest(input)) != null)
                {
                    if (line.Trim() == "") continue;
                    Console.WriteLine("[tcp " + c.Number + "] " + line);
                    string reply;
                    try { reply = Handle(c, line); }
                    catch (Exception e) { Console.WriteLine("  error: " + e.Message); reply = Frame(CodeOf(line), "0"); }
                    if (reply != null) c.Send(reply);
                }
            }
            catch (Exception) { }
            finally
            {
                try { c.Client.Close(); } catch (Exception) { }
                lock (connections)
                {
                    connections.Remove(c);
                    if (c.TerminalId != null && terminals.ContainsKey(c.TerminalId) && terminals[c.TerminalId] == c) terminals.Remove(c.TerminalId);
                }
            }
        }

        // A request ends at CR LF; a bare LF ends it only after ')' (otherwise it stands in the text).
        static string ReadRequest(Stream input)
        {
            List<byte> buf = new List<byte>();
            while (true)
            {
                int b = input.ReadByte();
                if (b < 0) return buf.Count > 0 ? Encoding.UTF8.GetString(buf.ToArray()) : null;
                if (b == '\n')
                {
                    bool cr = buf.Count > 0 && buf[buf.Count - 1] == '\r';
                    if (cr) buf.RemoveAt(buf.Count - 1);
                    if (cr || (buf.Count > 0 && buf[buf.Count - 1] == ')') || buf.Count == 0)
                        return Encoding.UTF8.GetString(buf.ToArray());
                }
                buf.Add((byte)b);
            }
        }

        static string CodeOf(string line)
        {
            int p = line.IndexOf('(');
            return (p >= 0 ? line.Substring(0, p) : line).Trim();
        }

        public static string Frame(string code, List<string> records)
        {
            return code + "(" + string.Join(",\r\n", records.ToArray()) + ")\r\n";
        }

        public static string Frame(string code, string single) { return code + "(" + single + ")\r\n"; }

        static string Flag(bool b) { return b ? "1" : "0"; }

        void BindTerminal(KioskConnection c, string id)
        {
            lock (connections)
            {
                if (c.TerminalId != null && terminals.ContainsKey(c.TerminalId) && terminals[c.TerminalId] == c) terminals.Remove(c.TerminalId);
                c.TerminalId = id;
                terminals[id] = c;
            }
        }

        /// <summary>Pushes an incoming call to every live terminal with that extension; false when none.</summary>
        public bool Ring(string number, string extension, bool transcript)
        {
            bool delivered = false;
            foreach (string id in State.TerminalsWithExtension(extension))
            {
                KioskConnection target;
                lock (connections) { if (!terminals.TryGetValue(id, out target)) continue; }
                List<string> recs = new List<string>();
                recs.Add(number.Trim().Replace("(", @"\x28").Replace(")", @"\x29") + "|" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                recs.AddRange(State.PatientsByPhone(number, transcript));
                if (target.Send(Frame("inCallNtfy", recs))) delivered = true;
            }
            return delivered;
        }

        string Handle(KioskConnection c, string line)
        {
            string code = CodeOf(line);
            int open = line.IndexOf('('), close = line.LastIndexOf(')');
            string body = open >= 0 ? (close > open ? line.Substring(open + 1, close - open - 1) : line.Substring(open + 1)) : "";
            string[] a = body.Split('|');
            string a0 = a[0], a1 = a.Length > 1 ? a[1] : "", a2 = a.Length > 2 ? a[2] : "", a3 = a.Length > 3 ? a[3] : "";
            int i0 = KioskState.Int(a0), i1 = KioskState.Int(a1), i2 = KioskState.Int(a2), i3 = KioskState.Int(a3);
            KioskState s = State;
            switch (code)
            {
                case "regTermnal":
                    {
                        string id = s.RegisterTerminal(a0.Trim(), a1.Trim());
                        if (id != "") BindTerminal(c, id);
                        return Frame(code, id);
                    }
                case "setExtensn":
                    {
                        string id = s.AssignTerminal(a0.Trim(), a1.Trim());
                        BindTerminal(c, id);
                        return Frame(code, id);
                    }
                case "ringExtnsn": return Frame(code, Flag(Ring(a0, a1, a2.Trim() == "1")));
                case "getPtMobil": return Frame(code, s.PatientsByPhone(a0, false));
                case "getPtMedic": return Frame(code, s.PatientsByMedicare(a0, a1));
                case "srchPatien": return Frame(code, s.SearchPatients(a0, a1));
                case "getLocatio": return Frame(code, s.LocationRecords());
                case "getDoctors": return Frame(code, s.DoctorRecords(a0));
                case "getApptTpe": return Frame(code, s.TypeRecords(a0));
                case "getDrCalen": return Frame(code, s.DoctorCalendar(i0, a1, i2));
                case "getSDocSch": return Frame(code, s.DaySchedule(a0, i1, i2, i3));
                case "getRecalls": return Frame(code, s.PatientRecalls(i0));
                case "getApptMsg": return Frame(code, s.ApptMessages(i0, i1, i2));
                case "getPtAppts":
                case "getPtApBil": return Frame(code, s.PatientAppointments(i0));
                case "bookAppmnt": return Frame(code, s.Book(a, ref c.LastGroup, ref c.LastPatient, ref c.LastBooked));
                case "getMvSlots": return Frame(code, s.MoveSlots(i0, a1));
                case "moveAppmnt": return Frame(code, Flag(s.Move(i0, a1, a2)));
                case "confrmAppt": return Frame(code, Flag(s.Confirm(i0)));
                case "cancelAppt": return Frame(code, Flag(s.Cancel(i0, a1.Trim() == "1")));
                case "cancelBill": return Frame(code, Flag(s.CancelBill(i0, i1)));
                case "getSMSTmpl": return Frame(code, s.TemplateRecords());
                case "getPtSmsHs": return Frame(code, s.MessageHistory(i0));
                case "getPtCnsnt": return Frame(code, s.GetConsent(i0));
                case "setPtCnsnt": return Frame(code, Flag(s.SetConsent(a)));
                case "sndSnglSMS": return Frame(code, Flag(s.SendSms(a0, i1, a2)));
                case "setPtnTrsc": return Frame(code, Flag(s.LinkTranscript(i0, a1.Trim())));
                case "newPatient": return Frame(code, s.NewPatient(a) ?? "");
                case "getVaccine": return Frame(code, s.VaccineRecords(i0));
                case "rsvVaccine": return Frame(code, Flag(s.ReserveVaccine(i0, i1)));
                default: return Frame(code, "0");
            }
        }
    }
}
