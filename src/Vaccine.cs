/*
 * Builds a display row for a vaccine stock item from one pipe-delimited record. Raw values become
 * short texts: dates are shown as dd/MM/yyyy or left blank, and the reserve flag becomes "Yes" or
 * blank.
 */
using System;

namespace TaskTrayApplication
{
    class Vaccine
    {
        public Vaccine()
        {
            this.ID = "";
            this.VaccineName = "";
            this.Quantity = "";
            this.ArrivalDate = "";
            this.ReserveStatus = "";
            this.DueDate = "";
        }

        /// <summary>
        /// Unlike the parameterless constructor, unset fields here default to a single space.
        /// Trailing ')', ',', CR and LF are trimmed from each field rather than only from the end
        /// of the record.
        /// </summary>
        public Vaccine(string Data)
        {
            string[] fields = Data.Split('|');
            for(int i = 0; i < fields.Length; i++)
            {
                fields[i] = fields[i].TrimEnd(')', ',', '\r', '\n');
            }
            this.ID = " ";
            this.VaccineName = " ";
            this.Quantity = " ";
            this.ArrivalDate = " ";
            this.ReserveStatus = " ";
            this.DueDate = " ";

            for (int i = 0; i < fields.Length; i++)
            {
                switch(i)
                {
                    case 0:
                        this.ID = fields[i];
                        break;
                    case 1:
                        this.VaccineName = fields[i];
                        break;
                    case 2:
                        this.Quantity = fields[i];
                        break;
                    case 3:
                        try
                        {
                            // "null" in any letter case blanks the arrival date. DateTime.Parse
                            // uses the current culture, and text it cannot parse is shown as
                            // received.
                            if (fields[i].ToLower() != "null")
                            {
                                // A past arrival date is blanked, but today's date is kept because
                                // Today is not greater than itself. A later date is reformatted as
                                // dd/MM/yyyy.
                                if (DateTime.Today > DateTime.Parse(fields[i]))
                                    this.ArrivalDate = " ";
                                else
                                    this.ArrivalDate = DateTime.Parse(fields[i]).ToString("dd/MM/yyyy");
                            }
                            else
                            {
                                this.ArrivalDate = " ";
                            }
                        }
                        catch (Exception ex)
                        {
                            this.ArrivalDate = fields[i];
                        }
                        break;
                    case 4:
                        // Only the exact text "1" marks the item as reserved.
                        this.ReserveStatus = fields[i].Equals("1") ? "Yes" : " ";
                        break;
                    case 5:
                        // An empty due date keeps its single-space default.
                        if (fields[i].Length > 0)
                        {
                            try
                            {
                                // Unlike the arrival date, a due date equal to today is blanked
                                // because the test is <=. Only later dates are shown.
                                if (DateTime.Parse(fields[i]) <= DateTime.Today)
                                    this.DueDate = " ";
                                else
                                    this.DueDate = DateTime.Parse(fields[i]).ToString("dd/MM/yyyy");
                            }
                            catch (Exception ex)
                            {
                                this.DueDate = fields[i];
                            }
                        }
                        break;
                }
            }
        }
        public string ID;
        public string VaccineName;
        public string Quantity;
        public string ArrivalDate;
        public string ReserveStatus;
        public string DueDate;
    }
}
