/*
 * Holds one patient's details, either blank or parsed from a pipe-delimited record whose positions
 * map to fixed members. Parsing trims the record, blanks every field, then fills them by position
 * only when at least eleven fields are present, cleaning the two phone fields and unpacking the
 * concession card from field 17. Failures inside the parse are logged through KioskInterface and
 * caught, so the caller receives a partly filled object rather than a parsing exception.
 */
using System;
using System.Windows.Forms;
using TaskTrayApplication;

namespace TaskTrayApplication
{
    class PatientData
    {
        public String ID;
        public String MedicareNo;
        public String MedicareExp;
        public String ConcessionType;
        public String ConcessionNumber;
        public String ConcessionExp;
        public String RecordNo;
        public String Salutation;
        public String Name;
        public string PreferredName;
        public string Pronouns;
        public String Surname;
        public String Gender;
        public string GenderIdentity;
        public String DOB;
        public String Address;
        public String Email;
        public String HomePhone;
        public String MobilePhone;
        public String DrLastVisited;
        public String LastF2F;
        public String NeedLongAppt;
        public String GeneralNotes;
        public String ApptReminderNotes;
        public String patientStatus;
        public String CallUUID;

        public PatientData()
        {
            ID = "";
            MedicareNo = "";
            MedicareExp = "";
            RecordNo = "";
            Salutation = "";
            Name = "";
            PreferredName = "";
            Surname = "";
            Gender = "";
            GenderIdentity = "";
            Pronouns = "";
            DOB = "";
            Address = "";
            Email = "";
            HomePhone = "";
            MobilePhone = "";
            DrLastVisited = "";
            LastF2F = "";
            NeedLongAppt = "";
            GeneralNotes = "";
            ApptReminderNotes = "";
            patientStatus = "";
            ConcessionType = "";
            ConcessionNumber = "";
            ConcessionExp = "";
            CallUUID = "";
        }

        public PatientData(string Data)
        {
            int spot = 0;
            string[] dataSplit = new string[18];
            try
            {
                // Trailing ')', ',', CR and LF characters are removed in any mix before splitting
                // on '|'. If Data is null this throws before the blanking below, so every field
                // stays null and only the log line is written.
                dataSplit = Data.TrimEnd(new char[] { ')', ',', '\r', '\n' }).Split('|');
                KioskInterface.AddToLog("Data length: " + dataSplit.Length.ToString());
                // All fields are reset to empty first, so any position missing from the record
                // reads as empty rather than null.
                ID = "";
                MedicareNo = "";
                MedicareExp = "";
                RecordNo = "";
                Salutation = "";
                Name = "";
                PreferredName = "";
                Surname = "";
                Gender = "";
                GenderIdentity = "";
                Pronouns = "";
                DOB = "";
                Address = "";
                Email = "";
                HomePhone = "";
                MobilePhone = "";
                DrLastVisited = "";
                LastF2F = "";
                NeedLongAppt = "";
                GeneralNotes = "";
                ApptReminderNotes = "";
                patientStatus = "";
                ConcessionType = "";
                ConcessionNumber = "";
                ConcessionExp = "";
                CallUUID = "";
                // Records under eleven fields are skipped entirely, leaving every field empty;
                // eleven fields reach MobilePhone, nineteen reach Email, and positions past 23 are
                // ignored.
                if (dataSplit.Length >= 11)
                {
                    for (spot = 0; spot < dataSplit.Length; spot++)
                    {
                        switch (spot)
                        {
                            case 0: ID = dataSplit[spot]; break;
                            case 1: MedicareNo = dataSplit[spot]; break;
                            case 2: RecordNo = dataSplit[spot]; break;
                            case 3: Salutation = dataSplit[spot]; break;
                            case 4: Name = dataSplit[spot]; break;
                            case 5: Surname = dataSplit[spot]; break;
                            case 6: Gender = dataSplit[spot]; break;
                            case 7: DOB = dataSplit[spot]; break;
                            case 8: Address = dataSplit[spot]; break;
                            // Both phone fields pass through cleanNumber to turn escaped
                            // parentheses back into real ones.
                            case 9: HomePhone = cleanNumber(dataSplit[spot]); break;
                            case 10: MobilePhone = cleanNumber(dataSplit[spot]); break;
                            case 11: DrLastVisited = dataSplit[spot]; break;
                            case 12: NeedLongAppt = dataSplit[spot]; break;
                            case 13: GeneralNotes = dataSplit[spot]; break;
                            case 14: ApptReminderNotes = dataSplit[spot]; break;
                            case 15: MedicareExp = dataSplit[spot]; break;
                            case 16: patientStatus = dataSplit[spot]; break;
                            // Field 17 packs the concession card as parts joined by "<<BREAK>>".
                            // If a part is missing, the card stays incomplete and parsing goes on
                            // with Email.
                            case 17:
                                try { setConcessionCardDetails(dataSplit[spot]); }
                                catch (Exception) { }
                                break;
                            case 18: Email = dataSplit[spot]; break;

                            // Fields 19 to 23 appear only in longer records.
                            case 19: PreferredName = dataSplit[spot]; break;  
                            case 20: Pronouns = dataSplit[spot]; break;     
                            case 21: GenderIdentity = dataSplit[spot]; break;
                            case 22: LastF2F = dataSplit[spot]; break;
                            case 23: CallUUID = dataSplit[spot]; break;

                            default: break;
                        }
                    }

                }
            }
            catch(Exception e)
            {
                // An exception partway through the loop keeps the fields already assigned and
                // leaves the rest empty; the log message carries no exception detail.
                KioskInterface.AddToLog("Patient Data threw Exception");
            }
        }

        /// <summary>
        /// Replaces the literal four-character sequences \x28 and \x29 (the strings are verbatim,
        /// so the backslash is matched as text) with '(' and ')', e.g. "\x28A\x29 B" becomes "(A)
        /// B". A null number makes Replace throw, and the catch returns an empty string instead.
        /// </summary>
        public string cleanNumber(string number)
        {
            try {
                number = number.Replace(@"\x28", @"(");
                number = number.Replace(@"\x29", @")");
            }
            catch(Exception e)
            {
                number = "";
            }
            return number;
        }

        private void setConcessionCardDetails(string concession) {
            // Splits on the marker with empty entries kept, so "X<<BREAK>><<BREAK>>Y" yields three
            // parts with an empty middle one.
            string[] cardDetails = concession.Split(new string[] { "<<BREAK>>" }, StringSplitOptions.None);
            // DVA cards carry a colour code in part 1 and the number in part 2, with no expiry
            // kept; an unlisted colour code leaves the type as just "DVA".
            if (cardDetails[0].Equals("DVA")) {
                ConcessionType = "DVA";

                switch (cardDetails[1]) {
                    case "1":
                        ConcessionType += " - Gold:";
                        break;

                    case "2":
                        ConcessionType += " - White:";
                        break;

                    case "4":
                        ConcessionType += " - Orange:";
                        break;

                }
                ConcessionNumber = cardDetails[2];
                ConcessionExp = "";
            }

            else if (cardDetails[0].Equals("1") || cardDetails[0].Equals("3") || cardDetails[0].Equals("4")) {
                switch (cardDetails[0])
                {
                    case "1":
                        ConcessionType = "Pension:";
                        break;

                    case "3":
                        ConcessionType += "HC Card:";
                        break;

                    case "4":
                        ConcessionType += "Senior HCC:";
                        break;
                }
                ConcessionNumber = cardDetails[1];

                try
                {
                    // The expiry is parsed with the current culture and rewritten as
                    // day-month-year; unparseable text is kept as written, a missing part 2 leaves
                    // it empty, and the exception is logged in both cases.
                    ConcessionExp = DateTime.Parse(cardDetails[2]).ToString("dd-MM-yyyy");
                }
                catch (Exception e)
                {
                    ConcessionExp = cardDetails.Length > 2 && cardDetails[2] != null ? cardDetails[2] : "";
                    KioskInterface.AddToLog("Updated code:" + e.ToString());
                }
            }


        }
    }
}
