/*
 * Starts the Windows Forms message loop on an STA thread, with a FormUpdater window that receives
 * the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace Updater
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormUpdater(args));
        }
    }
}
