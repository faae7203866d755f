/*
 * Holds one appointment type, either blank or parsed from a pipe-delimited text record whose
 * fields arrive in a fixed order. The string constructor maps each field position to one member,
 * converting integer fields with Int32.Parse and money amounts to whole cents.
 */
using System;
using TaskTrayApplication;

namespace TaskTrayApplication
{
    class ApptTypeData
    {
        public int ID;
        public string ApptTypeName;
        public string ApptDuration;
        public string NurseRequired;
        public int isDefault;
        public int paymentRequired;
        public int paymentFees;
        public int isTelehealth;
        public int telehealthFees;
        public int telehealthBillingType;
        public int lastVisitedMonths;

        public ApptTypeData()
        {
            ID = 0;
            ApptTypeName = "";
            ApptDuration = "";
            NurseRequired = "";
            isDefault = 0;
            paymentRequired = 0;
            paymentFees = 0;
            isTelehealth = 0;
            telehealthFees = 0;
            telehealthBillingType = 0;
            lastVisitedMonths = 0;
        }

        public ApptTypeData(string Data)
        {
            // Trailing ')', ',', CR and LF characters are stripped in any mix and count before
            // splitting, so "3|Standard|15),\r\n" gives three fields.
            string[] dataSplit = Data.TrimEnd(new char[] { ')', ',', '\r', '\n' }).Split('|');
            lastVisitedMonths = 0; // default case
            // A record shorter than eleven fields leaves the remaining ints at 0 and the remaining
            // strings at null, unlike the parameterless constructor, which sets them to empty;
            // extra fields are ignored. A non-numeric integer field throws FormatException out of
            // the constructor.
            for (int spot = 0; spot < dataSplit.Length; spot++)
            {
                switch (spot)
                {
                    case 0: ID = Int32.Parse(dataSplit[spot]); break;
                    case 1: ApptTypeName = dataSplit[spot]; break;
                    case 2: ApptDuration = dataSplit[spot]; break;
                    case 3: NurseRequired = dataSplit[spot]; break;
                    case 4: isDefault = Int32.Parse(dataSplit[spot]); break;
                    case 5: paymentRequired = Int32.Parse(dataSplit[spot]); break;
                    // Fees are held in cents, rounded, e.g. "45.5" becomes 4550 and "19.99" 1999.
                    case 6: paymentFees = (int)Math.Round(Convert.ToDouble(dataSplit[spot]) * 100); break;
                    case 7: isTelehealth = Int32.Parse(dataSplit[spot]); break;
                    // The billing type comes before the telehealth fee in the record, the reverse
                    // of the field declaration order.
                    case 8: telehealthBillingType = Int32.Parse(dataSplit[spot]); break;
                    case 9: telehealthFees = (int)Math.Round(Convert.ToDouble(dataSplit[spot]) * 100); break;
                    case 10: lastVisitedMonths = Int32.Parse(dataSplit[spot]); break;
                    default: break;
                }
            }
        }
    }
}
