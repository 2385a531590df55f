using System;
using System.Windows.Forms;

namespace Journalism_Drive_Mapper
{
    internal static class Program
    {
        //START OF THE PROGRAM - OPENS THE MAIN FORM
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
