/*
 * Holds one doctor or nurse record, either blank or parsed from a pipe-delimited line with a fixed
 * field order, tolerating missing trailing fields and non-numeric numbers.
 */
namespace TaskTrayApplication
{
    class DoctorData
    {
        public string ID;
        public string DoctorName;
        public string Gender;
        public string DocNurseType;
        public int Location;
        public int GroupID;
        public string AppointmentTypes;
        public string DoctorDisplayName;
        public DoctorData()
        {
            this.ID = "";
            this.DoctorName = "";
            this.Gender = "";
            this.DocNurseType = "";
            this.Location = 0;
            this.GroupID = 0;
            this.AppointmentTypes = "";
            this.DoctorDisplayName = "";
        }
        public DoctorData(string Data)
        {
            // Trailing ')', ',' and line breaks are stripped before splitting, so
            // "7|Smith|M||2|5)," yields six tokens.
            string[] Tokens = Data.TrimEnd(new char[] { ')', ',', '\r', '\n' }).Split(new char[] { '|' });
            // With fewer than six tokens every string field stays null, not empty, and both
            // numbers stay 0.
            if (Tokens.Length < 6) return;
            ID = Tokens[0];
            DoctorName = Tokens[1];
            Gender = Tokens[2];
            DocNurseType = Tokens[3];
            // A non-numeric Location also skips GroupID, leaving both at 0 without raising an
            // error.
            try
            {
                Location = int.Parse(Tokens[4]);
                GroupID = int.Parse(Tokens[5]);
            }
            catch (System.Exception) { }
            // When only six tokens are present, AppointmentTypes stays null.
            if (Tokens.Length > 6)
                AppointmentTypes = Tokens[6];

            if (DocNurseType == "")
                DocNurseType = "0";

            if (Tokens.Length > 7)
                DoctorDisplayName = Tokens[7];
            else
                DoctorDisplayName = Tokens[1];
        }
    }
}
