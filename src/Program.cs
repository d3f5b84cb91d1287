/*
 * Starts the Windows Forms application and runs frmMain as its main window until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace EIO12S
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it stays ahead of new frmMain().
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
