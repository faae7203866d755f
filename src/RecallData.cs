/*
 * Holds one recall record, parsed from a pipe-separated line or left with empty defaults.
 */
using System;

namespace TaskTrayApplication
{
    class RecallData
    {
        public int iRecallId;
        public String sDoctorName;
        public String sDueDate;
        public String sLocationName;
        public String sText;

        public RecallData()
        {
            this.iRecallId = 0;
            this.sDoctorName = "";
            this.sDueDate = "";
            this.sLocationName = "";
            this.sText = "";
        }

        // ID|Due_Date.Date|Description/Text|Location_Name|Doctor_Name

        public RecallData(String Data)
        {
            // Five or more fields are needed. With fewer, this constructor sets nothing, so the
            // strings stay null and the ID stays 0.
            String[] RecallProps = Data.Split('|');
            if (RecallProps.Length >= 5 && 
                RecallProps[3] != null) {
                
                this.iRecallId = int.Parse(RecallProps[0]);
                // Reorders a yyyy-MM-dd prefix into dd-MM-yyyy by character position. A shorter
                // field throws.
                this.sDueDate = RecallProps[1].Substring(8, 2) + "-" + RecallProps[1].Substring(5, 2) + "-" + RecallProps[1].Substring(0, 4);

                this.sText = RecallProps[2];
                this.sLocationName = RecallProps[3];
                // Keeps only the text before the first ')'.
                this.sDoctorName = RecallProps[4].Split(')')[0];
            }
        }
    }
}
