using System;
using System.Windows.Forms;

namespace TaskTrayApplication
{
    // SKELETON: to be replaced.
    public class Configuration : Form
    {
        public void showConfig() { }
    }
}
