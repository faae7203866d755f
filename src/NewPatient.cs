using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    // SKELETON: to be replaced.
    public class NewPatient : Form
    {
        public NewPatient() { }
    }
}
