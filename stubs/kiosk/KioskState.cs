// Stand-in for the practice's kiosk server and web services: not the real thing.
// All the stand-in's state, in memory for the run, and the operations the kiosk codes perform on it.
// Every public method takes the one lock, so it is safe from the connection and web threads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace KioskStub
{
    public class KioskState
    {
        public readonly object Sync = new object();
        public readonly DateTime BaseDay = DateTime.Today;
        public static readonly CultureInfo AU = CultureInfo.GetCultureInfo("en-AU");

        public List<Location> Locations = new List<Location>();
        public List<Doctor> Doctors = new List<Doctor>();
        public List<Session> Sessions = new List<Session>();
        public List<ApptType> Types = new List<ApptType>();
        public List<Popup> Popups = new List<Popup>();
        public List<Patient> Patients = new List<Patient>();
        public List<Appt> Appts = new List<Appt>();
        public List<Recall> Recalls = new List<Recall>();
        public List<string[]> Templates = new List<string[]>();
        public List<SmsMessage> Messages = new List<SmsMessage>();
        public Dictionary<int, string[]> Consent = new Dictionary<int, string[]>();
        public List<Vaccine> Vaccines = new List<Vaccine>();
        public List<Reservation> Reservations = new List<Reservation>();
        public Dictionary<int, List<string>> Transcripts = new Dictionary<int, List<string>>();
        public Dictionary<string, string> MacToTerminal = new Dictionary<string, string>();
        public Dictionary<string, string> TerminalToExtension = new Dictionary<string, string>();
        public Dictionary<string, int> SstToAppt = new Dictionary<string, int>();
        int nextTerminal = 101, nextGroup = 1000;

        public KioskState(string dataFile) { SeedLoader.Load(this, dataFile); }

        // ---- look-ups (caller holds the lock) ----
        public Location FindLocation(int id) { foreach (Location l in Locations) if (l.Id == id) return l; return null; }
        public Location FindLocation(string nameOrId)
        {
            nameOrId = (nameOrId ?? "").Trim();
            foreach (Location l in Locations) if (string.Equals(l.Name, nameOrId, StringComparison.OrdinalIgnoreCase)) return l;
            int id; return int.TryParse(nameOrId, out id) ? FindLocation(id) : null;
        }
        public Doctor FindDoctor(int id) { foreach (Doctor d in Doctors) if (d.Id == id) return d; return null; }
        public ApptType FindType(int id) { foreach (ApptType t in Types) if (t.Id == id) return t; return null; }
        public Patient FindPatient(int id) { foreach (Patient p in Patients) if (p.Id == id) return p; return null; }
        public Appt FindAppt(int id) { foreach (Appt a in Appts) if (a.Id == id) return a; return null; }
        public Vaccine FindVaccine(int id) { foreach (Vaccine v in Vaccines) if (v.Id == id) return v; return null; }

        public static int Int(string s) { int v; return int.TryParse((s ?? "").Trim(), out v) ? v : 0; }

        public static string OnlyDigits(string s)
        {
            StringBuilder b = new StringBuilder();
            foreach (char c in (s ?? "").Replace(@"\x28", "").Replace(@"\x29", "")) if (c >= '0' && c <= '9') b.Append(c);
            return b.ToString();
        }

        // A phone number's digits, with +61 written as the leading 0.
        public static string Digits(string s)
        {
            string d = OnlyDigits(s);
            return d.Length == 11 && d.StartsWith("61") ? "0" + d.Substring(2) : d;
        }

        public static bool MedicareValid(string number)
        {
            string d = OnlyDigits(number);
            if (d.Length != 10 || d[0] < '2' || d[0] > '6') return false;
            int[] w = { 1, 3, 7, 9, 1, 3, 7, 9 };
            int sum = 0;
            for (int i = 0; i < 8; i++) sum += (d[i] - '0') * w[i];
            return sum % 10 == d[8] - '0';
        }

        static string Clean(string s) { return (s ?? "").Replace("\r", "").Replace("|", "/").Replace(")\n", ") \n"); }

        // ---- records ----
        public string PatientRecord(Patient p, string callUuid)
        {
            string[] f = (string[])p.F.Clone();
            f[23] = callUuid ?? "";
            for (int i = 0; i < f.Length; i++) f[i] = Clean(f[i]);
            return string.Join("|", f);
        }

        string DoctorRecord(Doctor d, int locationId)
        {
            StringBuilder types = new StringBuilder();
            foreach (int t in d.TypeIds) types.Append("[" + t + "]");
            return d.Id + "|" + d.Name + "|" + d.Gender + "|" + d.DocNurseType + "|" + locationId + "|" + d.GroupId + "|" + types + "|" + d.DisplayName;
        }

        static string TypeRecord(ApptType t)
        {
            return t.Id + "|" + t.Name + "|" + t.Duration + "|" + t.NurseRequired + "|" + t.IsDefault + "|" + t.PaymentRequired + "|" + t.PaymentFees + "|"
                + t.IsTelehealth + "|" + t.TelehealthBillingType + "|" + t.TelehealthFees + "|" + t.LastVisitedMonths;
        }

        string ApptRecord(Appt a)
        {
            Doctor d = FindDoctor(a.DoctorId); Location l = FindLocation(a.LocationId); ApptType t = FindType(a.TypeId);
            string status = a.Cancelled ? "Cancelled" : a.Start >= DateTime.Now ? "Future" : "Past";
            return a.Id + "|" + (d != null ? d.Name : "") + "|" + (l != null ? l.Name : "") + "|" + a.Start.ToString("dd-MM-yyyy hh:mm tt", AU) + "|"
                + (t != null ? t.Name : "") + "|" + status + "|" + Clean(a.PaymentStatus) + "|" + Clean(a.PaymentType) + "|" + Clean(a.CardNumber) + "|"
                + Clean(a.CardName) + "|" + Clean(a.CardExp) + "|" + Clean(a.CardType);
        }

        // ---- terminals ----
        public string RegisterTerminal(string mac, string terminalId)
        {
            lock (Sync)
            {
                if (!string.IsNullOrEmpty(terminalId) && TerminalToExtension.ContainsKey(terminalId)) return terminalId;
                string id;
                if (!string.IsNullOrEmpty(mac) && MacToTerminal.TryGetValue(mac, out id)) return id;
                return "";
            }
        }

        public string AssignTerminal(string mac, string extension)
        {
            lock (Sync)
            {
                string id;
                if (string.IsNullOrEmpty(mac) || !MacToTerminal.TryGetValue(mac, out id))
                {
                    id = (nextTerminal++).ToString();
                    if (!string.IsNullOrEmpty(mac)) MacToTerminal[mac] = id;
                }
                TerminalToExtension[id] = (extension ?? "").Trim();
                return id;
            }
        }

        public List<string> TerminalsWithExtension(string extension)
        {
            lock (Sync)
            {
                List<string> ids = new List<string>();
                foreach (KeyValuePair<string, string> kv in TerminalToExtension) if (kv.Value == (extension ?? "").Trim()) ids.Add(kv.Key);
                return ids;
            }
        }

        // ---- patients ----
        public List<string> PatientsByPhone(string number, bool withCallUuid)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                string q = Digits(number);
                if (q == "") return r;
                foreach (Patient p in Patients)
                    if (Digits(p.F[10]) == q || Digits(p.F[9]) == q)
                        r.Add(PatientRecord(p, withCallUuid ? Guid.NewGuid().ToString() : ""));
                return r;
            }
        }

        public List<string> PatientsByMedicare(string number, string expiry)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                string q = OnlyDigits(number), ym = (expiry ?? "").Trim();
                if (q.Length < 10 || ym.Length < 7) return r;
                foreach (Patient p in Patients)
                {
                    string m = OnlyDigits(p.F[1]);
                    if (m.Length >= 10 && m.Substring(0, 10) == q.Substring(0, 10) && p.F[15].Length >= 7 && p.F[15].Substring(0, 7) == ym.Substring(0, 7))
                        r.Add(PatientRecord(p, ""));
                }
                return r;
            }
        }

        public List<string> SearchPatients(string term, string field)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                term = (term ?? "").Replace("<<comma>>", ",").Trim();
                field = (field ?? "").Trim().ToUpperInvariant();
                if (term == "") return r;
                string sur = term, first = "";
                if (field == "SN" && term.Contains(","))
                {
                    sur = term.Substring(0, term.IndexOf(',')).Trim();
                    first = term.Substring(term.IndexOf(',') + 1).Trim();
                }
                DateTime dob = DateTime.MinValue;
                if (field == "DB" && !DateTime.TryParseExact(term, new[] { "dd/MM/yyyy", "dd-MM-yyyy", "yyyy-MM-dd", "d/M/yyyy", "d-M-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dob))
                    return r;
                foreach (Patient p in Patients)
                {
                    bool hit = false;
                    if (field == "SN") hit = p.F[5].StartsWith(sur, StringComparison.OrdinalIgnoreCase) && p.F[4].StartsWith(first, StringComparison.OrdinalIgnoreCase);
                    else if (field == "FN") hit = p.F[4].StartsWith(term, StringComparison.OrdinalIgnoreCase);
                    else if (field == "DB") hit = p.F[7] == dob.ToString("yyyy-MM-dd");
                    if (hit) r.Add(PatientRecord(p, ""));
                }
                return r;
            }
        }

        // newPatient(title|name|surname|yyyy-MM-dd|gender|mobile|email|address|medicareNo|irn|expiry yyyy-MM|locationId)
        public string NewPatient(string[] a)
        {
            lock (Sync)
            {
                if (a.Length < 4 || a[1].Trim() == "" || a[2].Trim() == "" || a[3].Trim() == "") return null;
                DateTime dob;
                if (!DateTime.TryParseExact(a[3].Trim(), new[] { "yyyy-MM-dd", "dd/MM/yyyy", "dd-MM-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dob)) return null;
                int id = 1000, rec = 5000;
                foreach (Patient x in Patients) { id = Math.Max(id, x.Id); rec = Math.Max(rec, Int(x.RecordNo)); }
                string exp = "";
                DateTime e;
                string ex = a.Length > 10 ? a[10].Trim() : "";
                if (DateTime.TryParseExact(ex, new[] { "yyyy-MM", "MM/yyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out e))
                    exp = new DateTime(e.Year, e.Month, DateTime.DaysInMonth(e.Year, e.Month)).ToString("yyyy-MM-dd");
                Patient p = new Patient();
                for (int i = 0; i < 24; i++) p.F[i] = "";
                p.F[0] = (id + 1).ToString(); p.F[2] = (rec + 1).ToString();
                p.F[1] = a.Length > 8 ? OnlyDigits(a[8]) : "";
                p.F[3] = a[0].Trim(); p.F[4] = a[1].Trim(); p.F[5] = a[2].Trim(); p.F[7] = dob.ToString("yyyy-MM-dd");
                p.F[6] = a.Length > 4 ? a[4].Trim() : ""; p.F[10] = a.Length > 5 ? a[5].Trim() : "";
                p.F[18] = a.Length > 6 ? a[6].Trim() : ""; p.F[8] = a.Length > 7 ? a[7].Trim() : "";
                p.F[12] = "0"; p.F[15] = exp; p.F[16] = "1";
                Patients.Add(p);
                return PatientRecord(p, "");
            }
        }

        // ---- locations, doctors, types ----
        public List<string> LocationRecords()
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                foreach (Location l in Locations) r.Add(l.Id + "|" + l.Name + "|" + l.PayClinicAccno + "|" + l.KioskSrNo);
                return r;
            }
        }

        bool WorksAt(Doctor d, int locationId)
        {
            if (d.HomeLocationId == locationId) return true;
            foreach (Session s in Sessions) if (s.DoctorId == d.Id && s.LocationId == locationId) return true;
            return false;
        }

        public List<string> DoctorRecords(string location)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                Location l = FindLocation(location);
                if (l == null) return r;
                foreach (Doctor d in Doctors) if (WorksAt(d, l.Id)) r.Add(DoctorRecord(d, l.Id));
                return r;
            }
        }

        public List<string> TypeRecords(string location)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                Location l = FindLocation(location);
                if (l == null) return r;
                foreach (ApptType t in Types)
                {
                    bool used = false;
                    foreach (Doctor d in Doctors) if (WorksAt(d, l.Id) && d.TypeIds.Contains(t.Id)) used = true;
                    if (used) r.Add(TypeRecord(t));
                }
                return r;
            }
        }

        // ---- free slots (caller holds the lock) ----
        bool Busy(int personId, DateTime start, int minutes, int excludeApptId)
        {
            DateTime end = start.AddMinutes(minutes);
            foreach (Appt a in Appts)
                if (!a.Cancelled && a.Id != excludeApptId && (a.DoctorId == personId || a.NurseId == personId)
                    && a.Start < end && start < a.Start.AddMinutes(a.Duration))
                    return true;
            return false;
        }

        bool NurseFree(Doctor n, int locationId, DateTime start, int minutes, int excludeApptId)
        {
            foreach (Session s in Sessions)
                if (s.DoctorId == n.Id && s.LocationId == locationId && s.Day == start.DayOfWeek
                    && start.TimeOfDay >= s.Start && start.TimeOfDay.Add(TimeSpan.FromMinutes(minutes)) <= s.End)
                    return !Busy(n.Id, start, minutes, excludeApptId);
            return false;
        }

        int FindNurse(int doctorId, int locationId, DateTime start, int minutes, int excludeApptId)
        {
            foreach (Doctor n in Doctors)
                if (n.IsNurse && n.Id != doctorId && NurseFree(n, locationId, start, minutes, excludeApptId)) return n.Id;
            return 0;
        }

        public List<Slot> FreeSlots(Doctor d, int locationId, DateTime day, int minutes, bool needNurse, int excludeApptId)
        {
            List<Slot> r = new List<Slot>();
            DateTime now = DateTime.Now;
            day = day.Date;
            if (day < now.Date || minutes <= 0) return r;
            foreach (Session s in Sessions)
            {
                if (s.DoctorId != d.Id || s.LocationId != locationId || s.Day != day.DayOfWeek || s.SlotMinutes <= 0) continue;
                for (TimeSpan t = s.Start; t.Add(TimeSpan.FromMinutes(minutes)) <= s.End; t = t.Add(TimeSpan.FromMinutes(s.SlotMinutes)))
                {
                    DateTime st = day.Add(t);
                    if (st <= now || Busy(d.Id, st, minutes, excludeApptId)) continue;
                    int nurse = 0;
                    if (needNurse && (nurse = FindNurse(d.Id, locationId, st, minutes, excludeApptId)) == 0) continue;
                    r.Add(new Slot { Start = st, SlotMinutes = s.SlotMinutes, BookId = s.BookId, DoctorId = d.Id, NurseId = nurse });
                }
            }
            r.Sort((x, y) => x.Start.CompareTo(y.Start));
            return r;
        }

        static string SlotRecord(Slot s) { return s.Start.ToString("HH:mm") + "-" + s.SlotMinutes + "-" + s.BookId + "|[" + s.DoctorId + "-" + s.NurseId + "]"; }

        static bool ParseDay(string s, out DateTime day)
        {
            return DateTime.TryParseExact((s ?? "").Trim(), new[] { "yyyy-MM-dd", "dd/MM/yyyy", "dd-MM-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out day);
        }

        public List<string> DoctorCalendar(int doctorId, string fromDate, int locationId)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                Doctor d = FindDoctor(doctorId);
                DateTime from;
                if (d == null) return r;
                if (!ParseDay(fromDate, out from)) from = DateTime.Today;
                int minutes = 15;
                foreach (int tid in d.TypeIds) { ApptType t = FindType(tid); if (t != null && t.IsDefault == 1) { minutes = t.Duration; break; } }
                for (int i = 0; i < 60; i++)
                    if (FreeSlots(d, locationId, from.AddDays(i), minutes, false, 0).Count > 0) r.Add(from.AddDays(i).ToString("yyyy-MM-dd"));
                return r;
            }
        }

        // getSDocSch(date|typeId|locationId|doctorId): doctor 0 or empty means every doctor there offering the type.
        public List<string> DaySchedule(string date, int typeId, int locationId, int doctorId)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                DateTime day;
                ApptType t = FindType(typeId);
                if (t == null || !ParseDay(date, out day)) return r;
                foreach (Doctor d in Doctors)
                {
                    if (doctorId != 0 ? d.Id != doctorId : !d.TypeIds.Contains(typeId)) continue;
                    foreach (Slot s in FreeSlots(d, locationId, day, t.Duration, t.NurseRequired == 1, 0)) r.Add(SlotRecord(s));
                }
                return r;
            }
        }

        // ---- appointments ----
        // Returns "status|id|room". groupKey links bookings made together (same connection, same patient, same minute).
        public string Book(string[] a, ref int lastGroup, ref int lastPatient, ref DateTime lastBooked)
        {
            lock (Sync)
            {
                if (a.Length < 6) return "0||";
                Patient p = null;
                foreach (Patient x in Patients) if (x.RecordNo == a[0].Trim()) p = x;
                Doctor d = FindDoctor(Int(a[1]));
                Location l = FindLocation(Int(a[2]));
                ApptType t = FindType(Int(a[3]));
                DateTime day, start;
                if (p == null || d == null || l == null || t == null || !ParseDay(a[4], out day)) return "0||";
                if (!DateTime.TryParseExact(a[4].Trim() + " " + a[5].Trim(), new[] { "yyyy-MM-dd HH:mm", "yyyy-MM-dd H:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out start)) return "0||";
                Slot slot = null;
                foreach (Slot s in FreeSlots(d, l.Id, day, t.Duration, t.NurseRequired == 1, 0)) if (s.Start == start) slot = s;
                if (slot == null) return "0||";
                int nurse = 0;
                if (t.NurseRequired == 1)
                {
                    Doctor wanted = FindDoctor(Int(a.Length > 7 ? a[7] : ""));
                    nurse = wanted != null && wanted.IsNurse && NurseFree(wanted, l.Id, start, t.Duration, 0) ? wanted.Id : slot.NurseId;
                }
                if (t.VaccineId != 0)
                {
                    Vaccine v = FindVaccine(t.VaccineId);
                    if (v == null || v.Quantity <= 0) return "2||";
                    v.Quantity--;
                }
                int id = 2000;
                foreach (Appt x in Appts) id = Math.Max(id, x.Id);
                id++;
                DateTime now = DateTime.Now;
                if (lastGroup == 0 || lastPatient != p.Id || (now - lastBooked).TotalSeconds > 60) lastGroup = nextGroup++;
                lastPatient = p.Id; lastBooked = now;
                int book = Int(a.Length > 8 ? a[8] : "");
                Appt ap = new Appt
                {
                    Id = id, PatientId = p.Id, DoctorId = d.Id, LocationId = l.Id, TypeId = t.Id, Start = start, Duration = t.Duration,
                    NurseId = nurse, BookId = book != 0 ? book : slot.BookId, GroupId = lastGroup,
                    Comment = a.Length > 9 ? a[9] : "", RoomName = t.IsTelehealth == 1 ? "room-" + id : ""
                };
                Appts.Add(ap);
                return "1|" + id + "|" + ap.RoomName;
            }
        }

        public List<string> PatientAppointments(int patientId)
        {
            lock (Sync)
            {
                DateTime now = DateTime.Now;
                List<Appt> fut = new List<Appt>(), past = new List<Appt>(), canc = new List<Appt>();
                foreach (Appt a in Appts)
                {
                    if (a.PatientId != patientId) continue;
                    if (a.Cancelled) canc.Add(a); else if (a.Start >= now) fut.Add(a); else past.Add(a);
                }
                fut.Sort((x, y) => y.Start.CompareTo(x.Start));
                past.Sort((x, y) => y.Start.CompareTo(x.Start));
                canc.Sort((x, y) => y.Start.CompareTo(x.Start));
                List<string> r = new List<string>();
                foreach (Appt a in fut) r.Add(ApptRecord(a));
                foreach (Appt a in past) r.Add(ApptRecord(a));
                foreach (Appt a in canc) r.Add(ApptRecord(a));
                return r;
            }
        }

        public List<string> MoveSlots(int apptId, string date)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                Appt a = FindAppt(apptId);
                DateTime day;
                if (a == null || a.Cancelled || !ParseDay(date, out day)) return r;
                ApptType t = FindType(a.TypeId);
                foreach (Slot s in FreeSlots(FindDoctor(a.DoctorId), a.LocationId, day, a.Duration, t != null && t.NurseRequired == 1, a.Id)) r.Add(SlotRecord(s));
                return r;
            }
        }

        public bool Move(int apptId, string date, string time)
        {
            lock (Sync)
            {
                Appt a = FindAppt(apptId);
                DateTime day, start;
                if (a == null || a.Cancelled || a.Start < DateTime.Now || !ParseDay(date, out day)) return false;
                if (!DateTime.TryParseExact(day.ToString("yyyy-MM-dd") + " " + (time ?? "").Trim(), new[] { "yyyy-MM-dd HH:mm", "yyyy-MM-dd H:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out start)) return false;
                ApptType t = FindType(a.TypeId);
                foreach (Slot s in FreeSlots(FindDoctor(a.DoctorId), a.LocationId, day, a.Duration, t != null && t.NurseRequired == 1, a.Id))
                    if (s.Start == start) { a.Start = start; a.NurseId = s.NurseId; a.BookId = s.BookId; a.Confirmed = false; return true; }
                return false;
            }
        }

        public bool Confirm(int apptId)
        {
            lock (Sync)
            {
                Appt a = FindAppt(apptId);
                if (a == null || a.Cancelled || a.Start < DateTime.Now) return false;
                a.Confirmed = true;
                return true;
            }
        }

        public bool Cancel(int apptId, bool all)
        {
            lock (Sync)
            {
                Appt a = FindAppt(apptId);
                DateTime now = DateTime.Now;
                if (a == null || a.Cancelled || a.Start < now) return false;
                a.Cancelled = true;
                if (all && a.GroupId != 0)
                    foreach (Appt o in Appts)
                        if (o.PatientId == a.PatientId && o.GroupId == a.GroupId && !o.Cancelled && o.Start >= now) o.Cancelled = true;
                return true;
            }
        }

        public bool CancelBill(int apptId, int patientId)
        {
            lock (Sync)
            {
                Appt a = FindAppt(apptId);
                if (a == null || (patientId != 0 && a.PatientId != patientId) || !a.PaymentStatus.Contains("Pre-Auth")) return false;
                a.PaymentStatus = "Billing Cancelled";
                return true;
            }
        }

        /// <summary>The only way a payment becomes pre-authorised (for tests and tools): nothing on the wire can do it.</summary>
        public bool SetPaymentPreAuthorised(int appointmentId)
        {
            lock (Sync)
            {
                Appt a = FindAppt(appointmentId);
                if (a == null) return false;
                Patient p = FindPatient(a.PatientId);
                a.PaymentStatus = "Pre-Authorised"; a.PaymentType = "Card"; a.CardNumber = "XXXX-XXXX-XXXX-4242";
                a.CardName = p != null ? p.F[4] + " " + p.F[5] : "Card Holder"; a.CardExp = DateTime.Today.AddYears(2).ToString("MM/yy"); a.CardType = "Visa";
                return true;
            }
        }

        // Web: log_initiate_checkout marks a booked appointment's payment initiated (never paid).
        public bool MarkPaymentInitiated(int apptId)
        {
            lock (Sync)
            {
                Appt a = FindAppt(apptId);
                if (a == null || a.Cancelled) return false;
                if (!a.PaymentStatus.Contains("Pre-Auth")) { a.PaymentStatus = "Payment Initiated"; a.PaymentType = "Card"; }
                return true;
            }
        }

        public string NewGatewaySession(int apptId)
        {
            lock (Sync)
            {
                Appt a = FindAppt(apptId);
                if (a == null || a.Cancelled) return null;
                string sst = Guid.NewGuid().ToString();
                SstToAppt[sst] = apptId;
                return sst;
            }
        }

        public List<string> PatientRecalls(int patientId)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                foreach (Recall c in Recalls)
                {
                    if (c.PatientId != patientId) continue;
                    Location l = FindLocation(c.LocationId); Doctor d = FindDoctor(c.DoctorId);
                    r.Add(c.Id + "|" + c.Due.ToString("yyyy-MM-dd") + "|" + Clean(c.Text) + "|" + (l != null ? l.Name : "") + "|" + (d != null ? d.Name : ""));
                }
                return r;
            }
        }

        public string ApptMessages(int locationId, int doctorId, int typeId)
        {
            lock (Sync)
            {
                string appt = "", doc = "";
                foreach (Popup p in Popups)
                {
                    if ((p.LocationId != 0 && p.LocationId != locationId) || (p.DoctorId != 0 && p.DoctorId != doctorId) || (p.TypeId != 0 && p.TypeId != typeId)) continue;
                    if (p.Kind == "D") doc = (doc + " " + p.Text).Trim(); else appt = (appt + " " + p.Text).Trim();
                }
                return Clean(appt) + "|" + Clean(doc);
            }
        }

        // ---- SMS ----
        public List<string> TemplateRecords()
        {
            lock (Sync) { List<string> r = new List<string>(); foreach (string[] t in Templates) r.Add(Clean(t[0]) + "|" + Clean(t[1])); return r; }
        }

        public List<string> MessageHistory(int patientId)
        {
            lock (Sync)
            {
                List<SmsMessage> ms = new List<SmsMessage>();
                foreach (SmsMessage m in Messages) if (m.PatientId == patientId) ms.Add(m);
                ms.Sort((x, y) => y.Sent != x.Sent ? y.Sent.CompareTo(x.Sent) : y.Id.CompareTo(x.Id));
                List<string> r = new List<string>();
                foreach (SmsMessage m in ms)
                    r.Add(m.Id + "|" + m.Sent.ToString("yyyy-MM-dd HH:mm") + "|" + Clean(m.Text) + "|" + Clean(m.Sender) + "|"
                        + (m.Replied.HasValue ? m.Replied.Value.ToString("yyyy-MM-dd HH:mm") : "0000-00-00") + "|" + Clean(m.ReplyText));
                return r;
            }
        }

        public bool SendSms(string mobile, int patientId, string text)
        {
            lock (Sync)
            {
                if (FindPatient(patientId) == null || Digits(mobile) == "" || string.IsNullOrEmpty(text)) return false;
                int id = 4000;
                foreach (SmsMessage m in Messages) id = Math.Max(id, m.Id);
                Messages.Add(new SmsMessage { Id = id + 1, PatientId = patientId, Sent = DateTime.Now, Text = text, Sender = "Reception" });
                return true;
            }
        }

        public string GetConsent(int patientId)
        {
            lock (Sync) { string[] c; return Consent.TryGetValue(patientId, out c) ? string.Join("|", c) : "2|1|1|1|0|0"; }
        }

        // setPtCnsnt(mobile|patientId|name|dd-MM-yyyy|allSms|clinical|callback|appointment|campaigns|patientOnly|source)
        public bool SetConsent(string[] a)
        {
            lock (Sync)
            {
                if (a.Length < 10 || FindPatient(Int(a[1])) == null) return false;
                Consent[Int(a[1])] = new[] { Int(a[4]).ToString(), Int(a[5]).ToString(), Int(a[6]).ToString(), Int(a[7]).ToString(), Int(a[8]).ToString(), Int(a[9]).ToString() };
                return true;
            }
        }

        public bool LinkTranscript(int patientId, string callUuid)
        {
            lock (Sync)
            {
                if (FindPatient(patientId) == null || string.IsNullOrEmpty(callUuid)) return false;
                if (!Transcripts.ContainsKey(patientId)) Transcripts[patientId] = new List<string>();
                Transcripts[patientId].Add(callUuid);
                return true;
            }
        }

        // ---- vaccines ----
        Reservation FindReservation(int vaccineId, int patientId)
        {
            foreach (Reservation r in Reservations) if (r.VaccineId == vaccineId && r.PatientId == patientId) return r;
            return null;
        }

        public List<string> VaccineRecords(int patientId)
        {
            lock (Sync)
            {
                List<string> r = new List<string>();
                foreach (Vaccine v in Vaccines)
                {
                    Reservation res = FindReservation(v.Id, patientId);
                    if (v.Quantity <= 0 && v.Arrival == null && res == null) continue;
                    r.Add(v.Id + "|" + Clean(v.Name) + "|" + v.Quantity + "|" + (v.Arrival.HasValue ? v.Arrival.Value.ToString("yyyy-MM-dd") : "null") + "|"
                        + (res != null ? "1" : "0") + "|" + (res != null ? res.Due.ToString("yyyy-MM-dd") : ""));
                }
                return r;
            }
        }

        public bool ReserveVaccine(int vaccineId, int patientId)
        {
            lock (Sync)
            {
                Vaccine v = FindVaccine(vaccineId);
                if (v == null || FindPatient(patientId) == null || FindReservation(vaccineId, patientId) != null) return false;
                DateTime due;
                if (v.Quantity > 0) { v.Quantity--; due = DateTime.Today; }
                else if (v.Arrival.HasValue && v.Arrival.Value >= DateTime.Today) due = v.Arrival.Value;
                else return false;
                Reservations.Add(new Reservation { VaccineId = vaccineId, PatientId = patientId, Due = due });
                return true;
            }
        }
    }
}
