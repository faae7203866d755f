using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    // SKELETON: to be replaced.
    public class PopupMessage : Form
    {
        public int selectedPatientIndex = 0;
        public PopupMessage(string kind, string message, string title) { }
        public PopupMessage(string kind, string[] names, string title) { }
        public PopupMessage(string kind) { }
        internal PopupMessage(string kind, Appointment appt) { }
    }
}
