using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    // SKELETON: to be replaced.
    public class VaccineUtil : Form
    {
        public VaccineUtil() { Name = "VaccineUtil"; }
    }
}
