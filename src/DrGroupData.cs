/*
 * Holds a doctor group's ID and name, parsed from a pipe-delimited line after trailing ')', ','
 * and line breaks are trimmed; extra tokens are ignored.
 */
namespace TaskTrayApplication
{
    class DrGroupData
    {
        public string ID;
        public string GroupName;

        public DrGroupData()
        {
            this.ID = "";
            this.GroupName = "";
        }
        public DrGroupData(string Data)
        {
            string[] Tokens = Data.TrimEnd(new char[] { ')', ',', '\r', '\n' }).Split(new char[] { '|' });

            if (Tokens.Length < 2) return;
            ID = Tokens[0];
            GroupName = Tokens[1];
        }
    }
}
