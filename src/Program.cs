using System;
using System.Windows.Forms;

namespace Bing4Free
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // "minimize" among the args starts the program hidden in the tray.
            Application.Run(new MainForm(args));
        }
    }
}
