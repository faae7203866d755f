using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    // SKELETON: to be replaced.
    public class PhoneExtension : Form
    {
        public PhoneExtension() { }
    }
}
