/*
 * Turns one pipe-delimited text record into an appointment with doctor, location, time, type,
 * status and payment card details. The string constructor fills the fields by position, normalises
 * the status and parses the time with a fixed Australian format. The parameterless constructor
 * leaves every string field empty for callers to fill.
 */
using System;
using System.Linq;

namespace TaskTrayApplication
{
    public class Appointment
    {
        public Appointment()
        {
            ID = "";
            DoctorName = "";
            Location = "";
            Type = "";
            Status = "";
            paymentStatus = "";
            paymentType = "";
            cardNumber = "";
            cardName = "";
            cardExp = "";
            cardType = "";
        }
        /// <summary>
        /// Every string field starts empty. A record with fewer than twelve fields leaves the rest
        /// as "", and fields after the twelfth are ignored by the switch.
        /// </summary>
        public Appointment(string Data)
        {
            this.ID = "";
            this.DoctorName = "";
            this.Location = "";
            this.Type = "";
            this.Status = "";
            this.paymentStatus = "";
            this.paymentType = "";
            this.cardNumber = "";
            this.cardName = "";
            this.cardExp = "";
            this.cardType = "";

            // Trailing ')', ',', CR and LF characters are stripped from the whole record before
            // splitting, so only the last field loses them; for "A|B|C)," the location becomes
            // "C".
            string[] fields = Data.TrimEnd(')', ',', '\r', '\n').Split('|');

            for (int i = 0; i < fields.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        this.ID = fields[i];
                        break;
                    case 1:
                        this.DoctorName = fields[i];
                        break;
                    case 2:
                        this.Location = fields[i];
                        break;
                    case 3:
                        try
                        {
                            // The text must be a two-digit day and month, a four-digit year, then
                            // a 12-hour time with an AM/PM marker. On any mismatch the exception
                            // is swallowed and Date keeps the default DateTime value.
                            this.Date = DateTime.ParseExact(fields[i], "dd-MM-yyyy hh:mm tt", System.Globalization.CultureInfo.GetCultureInfo("en-AU"));
                        }
                        catch (Exception ex)
                        {
                            
                        }
                        break;
                    case 4:
                        this.Type = fields[i];
                        break;
                    case 5:
                        string tempStatus = fields[i];
                        // The match is a case-insensitive substring test, so "FUTURE_BOOKED"
                        // becomes "Future". "future" is tested first, so a value containing both
                        // words becomes "Future", and any other text is kept unchanged.
                        if (tempStatus.ToLower().Contains("future")) tempStatus = "Future";
                        else if (tempStatus.ToLower().Contains("past")) tempStatus = "Past";
                        this.Status = tempStatus;
                        break;
                    case 6:
                        this.paymentStatus = fields[i];
                        break;
                    case 7:
                        this.paymentType = fields[i];
                        break;
                    case 8:
                        this.cardNumber = fields[i];
                        break;
                    case 9:
                        this.cardName = fields[i];
                        break;
                    case 10:
                        this.cardExp = fields[i];
                        break;
                    case 11:
                        this.cardType = fields[i];
                        break;
               
                }
            }
        }

        public string ID;
        public string DoctorName;
        public string Location;
        public DateTime Date;
        public string Type;
        public string Status;
        public string paymentStatus;
        public string paymentType;
        public string cardNumber;
        public string cardName;
        public string cardExp;
        public string cardType;
    }
}
