// Stand-in for the practice's kiosk server and web services: not the real thing.
// The records it keeps in memory, and the seed-file loader (format described in kiosk-data.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace KioskStub
{
    public class Location { public int Id; public string Name, PayClinicAccno, KioskSrNo; }

    public class Doctor
    {
        public int Id, HomeLocationId, GroupId;
        public string Name, Gender, DocNurseType, DisplayName;
        public List<int> TypeIds = new List<int>();
        public bool IsNurse { get { return DocNurseType == "2"; } }
    }

    public class Session { public int DoctorId, LocationId, BookId, SlotMinutes; public DayOfWeek Day; public TimeSpan Start, End; }

    public class ApptType
    {
        public int Id, Duration, NurseRequired, IsDefault, PaymentRequired, IsTelehealth, TelehealthBillingType, LastVisitedMonths, VaccineId;
        public string Name, PaymentFees, TelehealthFees;
    }

    public class Popup { public string Kind, Text; public int LocationId, DoctorId, TypeId; }

    public class Patient
    {
        // The 24 fields of the patient record, in wire order (see README).
        public string[] F = new string[24];
        public int Id { get { return int.Parse(F[0]); } }
        public string RecordNo { get { return F[2]; } }
    }

    public class Appt
    {
        public int Id, PatientId, DoctorId, LocationId, TypeId, Duration, NurseId, BookId, GroupId;
        public DateTime Start;
        public bool Cancelled, Confirmed;
        public string PaymentStatus = "", PaymentType = "", CardNumber = "", CardName = "", CardExp = "", CardType = "", Comment = "", RoomName = "";
    }

    public class Recall { public int Id, PatientId, LocationId, DoctorId; public DateTime Due; public string Text; }

    public class SmsMessage { public int Id, PatientId; public DateTime Sent; public DateTime? Replied; public string Text, Sender, ReplyText = ""; }

    public class Vaccine { public int Id, Quantity; public string Name; public DateTime? Arrival; }

    public class Reservation { public int VaccineId, PatientId; public DateTime Due; }

    public class Slot { public DateTime Start; public int SlotMinutes, BookId, DoctorId, NurseId; }

    public static class SeedLoader
    {
        static readonly string[] DayNames = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

        // Day spec relative to baseDay: "+7", "-30", "0"; "Wed+0" = first Wednesday after baseDay,
        // "Wed+1" the one a week later, "Wed-1" = last Wednesday before baseDay; or an absolute yyyy-MM-dd.
        public static DateTime? Day(string s, DateTime baseDay)
        {
            s = (s ?? "").Trim();
            if (s == "" || s.ToLower() == "null") return null;
            if (s[0] == '+' || s[0] == '-' || char.IsDigit(s[0]) && s.Length <= 4)
                return baseDay.AddDays(int.Parse(s, CultureInfo.InvariantCulture));
            if (s.Length >= 5 && char.IsLetter(s[0]))
            {
                int dow = Array.IndexOf(DayNames, s.Substring(0, 3));
                if (dow < 0) throw new FormatException("bad weekday in " + s);
                int n = int.Parse(s.Substring(3), CultureInfo.InvariantCulture);
                if (n >= 0)
                {
                    int ahead = ((dow - (int)baseDay.DayOfWeek) + 7) % 7;
                    if (ahead == 0) ahead = 7;
                    return baseDay.AddDays(ahead + 7 * n);
                }
                int back = (((int)baseDay.DayOfWeek - dow) + 7) % 7;
                if (back == 0) back = 7;
                return baseDay.AddDays(-back + 7 * (n + 1));
            }
            return DateTime.ParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        static DayOfWeek Weekday(string s)
        {
            int i = Array.IndexOf(DayNames, s.Trim());
            if (i < 0) throw new FormatException("bad weekday " + s);
            return (DayOfWeek)i;
        }

        static int I(string s) { s = (s ?? "").Trim(); return s == "" ? 0 : int.Parse(s, CultureInfo.InvariantCulture); }

        static DateTime At(DateTime day, string hhmm) { return day.Add(TimeSpan.ParseExact(hhmm.Trim(), @"hh\:mm", CultureInfo.InvariantCulture)); }

        public static void Load(KioskState st, string path)
        {
            DateTime b = st.BaseDay;
            string section = "";
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                if (line.StartsWith("[")) { section = line.Trim('[', ']').ToLowerInvariant(); continue; }
                string[] t = line.Split('|');
                try
                {
                    switch (section)
                    {
                        case "locations":
                            st.Locations.Add(new Location { Id = I(t[0]), Name = t[1], PayClinicAccno = t[2], KioskSrNo = t[3] });
                            break;
                        case "doctors":
                            {
                                Doctor d = new Doctor { Id = I(t[0]), Name = t[1], Gender = t[2], DocNurseType = t[3], HomeLocationId = I(t[4]), GroupId = I(t[5]), DisplayName = t[7] };
                                foreach (string p in t[6].Split(new[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries)) d.TypeIds.Add(I(p));
                                st.Doctors.Add(d);
                                break;
                            }
                        case "sessions":
                            foreach (string wd in t[1].Split(','))
                                st.Sessions.Add(new Session
                                {
                                    DoctorId = I(t[0]), Day = Weekday(wd),
                                    Start = TimeSpan.ParseExact(t[2], @"hh\:mm", CultureInfo.InvariantCulture),
                                    End = TimeSpan.ParseExact(t[3], @"hh\:mm", CultureInfo.InvariantCulture),
                                    SlotMinutes = I(t[4]), LocationId = I(t[5]), BookId = I(t[6])
                                });
                            break;
                        case "types":
                            st.Types.Add(new ApptType
                            {
                                Id = I(t[0]), Name = t[1], Duration = I(t[2]), NurseRequired = I(t[3]), IsDefault = I(t[4]),
                                PaymentRequired = I(t[5]), PaymentFees = t[6], IsTelehealth = I(t[7]), TelehealthBillingType = I(t[8]),
                                TelehealthFees = t[9], LastVisitedMonths = I(t[10]), VaccineId = I(t[11])
                            });
                            break;
                        case "popups":
                            st.Popups.Add(new Popup { Kind = t[0].Trim().ToUpperInvariant(), LocationId = I(t[1]), DoctorId = I(t[2]), TypeId = I(t[3]), Text = t[4] });
                            break;
                        case "patients":
                            {
                                Patient p = new Patient();
                                for (int i = 0; i < 24; i++) p.F[i] = i < t.Length ? t[i] : "";
                                // LastF2F (field 22) may be a relative day.
                                if (p.F[22] != "") p.F[22] = Day(p.F[22], b).Value.ToString("yyyy-MM-dd");
                                st.Patients.Add(p);
                                break;
                            }
                        case "appointments":
                            {
                                ApptType ty = st.FindType(I(t[4]));
                                st.Appts.Add(new Appt
                                {
                                    Id = I(t[0]), PatientId = I(t[1]), DoctorId = I(t[2]), LocationId = I(t[3]), TypeId = I(t[4]),
                                    Start = At(Day(t[5], b).Value, t[6]), Duration = ty != null ? ty.Duration : 15,
                                    Cancelled = t[7].Trim() == "1", GroupId = I(t[8]), BookId = I(t[9]),
                                    PaymentStatus = t[10], PaymentType = t[11], Comment = t[12]
                                });
                                break;
                            }
                        case "recalls":
                            st.Recalls.Add(new Recall { Id = I(t[0]), PatientId = I(t[1]), Due = Day(t[2], b).Value, Text = t[3], LocationId = I(t[4]), DoctorId = I(t[5]) });
                            break;
                        case "templates":
                            st.Templates.Add(new[] { t[0], t[1] });
                            break;
                        case "messages":
                            {
                                SmsMessage m = new SmsMessage { Id = I(t[0]), PatientId = I(t[1]), Sent = At(Day(t[2], b).Value, t[3]), Text = t[4].Replace("\\n", "\n"), Sender = t[5] };
                                DateTime? rd = Day(t[6], b);
                                if (rd != null) { m.Replied = At(rd.Value, t[7]); m.ReplyText = t[8]; }
                                st.Messages.Add(m);
                                break;
                            }
                        case "consent":
                            st.Consent[I(t[0])] = new[] { t[1], t[2], t[3], t[4], t[5], t[6] };
                            break;
                        case "vaccines":
                            st.Vaccines.Add(new Vaccine { Id = I(t[0]), Name = t[1], Quantity = I(t[2]), Arrival = Day(t[3], b) });
                            break;
                        case "reservations":
                            st.Reservations.Add(new Reservation { VaccineId = I(t[0]), PatientId = I(t[1]), Due = Day(t[2], b).Value });
                            break;
                        default:
                            throw new FormatException("line outside a known section");
                    }
                }
                catch (Exception e)
                {
                    throw new FormatException(path + ":" + lineNo + ": " + e.Message, e);
                }
            }
        }
    }
}
