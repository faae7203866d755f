/*
 * Holds one appointment slot parsed from text like "0900-15-1|3,4),", where the part before '|'
 * splits on '-' into slot, duration and book.
 */
namespace TaskTrayApplication
{
    class ScheduleData
    {
        public string Timeslot;
        public string Duration;
        public string ApptBook;
        public string DoctorIDList;

        public ScheduleData()
        {
            this.Timeslot = "";
            this.Duration = "";
            this.ApptBook = "";
            this.DoctorIDList = "";
        }
        public ScheduleData(string Data)
        {
            string[] segments = Data.Split(new char[] { '|' });
            // Without a '|', every field stays null.
            if (segments.Length < 2) return;

            string[] slotParts = segments[0].Split(new char[] { '-' });
            Timeslot = slotParts[0];
            Duration = slotParts[1];
            ApptBook = slotParts[2];
            // Only this last segment is trimmed, giving "3,4" for the example.
            DoctorIDList = segments[1].TrimEnd(new char[] { ')', ',', '\r', '\n' });
        }
    }
}
