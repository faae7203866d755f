using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    // SKELETON: to be replaced.
    public class MoveAppt : Form
    {
        public MoveAppt(Appointment appt) { }
    }
}
