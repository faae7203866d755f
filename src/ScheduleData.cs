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
            // Only the part after the first '|' is kept as the doctor list; further '|' segments
            // are dropped.
            string[] Temp = Data.Split(new char[] { '|' });
            if (Temp.Length < 2) return;

            // The first segment must hold at least three '-' parts, as in "0900-15-1", or indexing
            // throws.
            string[] Temp2 = Temp[0].Split(new char[] { '-' });
            Timeslot = Temp2[0];
            Duration = Temp2[1];
            ApptBook = Temp2[2];
            DoctorIDList = Temp[1].TrimEnd(new char[] { ')', ',', '\r', '\n' });
        }
    }
}
