/*
 * Holds a clinic location, built blank or from a pipe-delimited line whose first four tokens fill
 * ID, name, account number and kiosk serial in that order.
 */
namespace TaskTrayApplication
{
    class LocationData
    {
        public int ID;
        public string Name;
        public string payClinicAccno;
        public string kioskSrNo;

        /// <summary>
        /// kioskSrNo is not assigned here, so it stays null.
        /// </summary>
        public LocationData()
        {
            this.ID = 0;
            this.Name = "";
            this.payClinicAccno = "";
        }
        public LocationData(string Data)
        {
            string[] Tokens = Data.TrimEnd(new char[] { ')', ',', '\r', '\n' }).Split(new char[] { '|' });

            // Only tokens that are present are copied, so a short line leaves later fields at
            // their defaults.
            for (int i = 0; i < Tokens.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        // A non-numeric ID makes int.Parse throw out of the constructor.
                        this.ID = int.Parse(Tokens[i]);
                        break;
                    case 1:
                        this.Name = Tokens[i];
                        break;
                    case 2:
                        this.payClinicAccno = Tokens[i];
                        break;
                    case 3:
                        this.kioskSrNo = Tokens[i];
                        break;
                }
            }
        }
    }
}
