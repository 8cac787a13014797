/*
 * Starts the Windows Forms application. MainForm opens with the command-line arguments only when
 * the trial check passes. Otherwise an expiry message is shown and Main returns.
 */
using System;
using System.Windows.Forms;

namespace ParticleCO
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // True means the trial is still running: a notice is shown and start-up continues.
            bool q = ShellExtension.CheckTrial();
            if (q)
                MessageBox.Show("This is trial version of ParticleCO.\n\nYou can use this program for 5 days.");
            else
            {
                MessageBox.Show("Trial period expired.\n\nIf you still want to use PartilceCO, you are encouraged to contact http://www.vendor.example for more information.");
                return;
            }
            
            Application.Run(new MainForm(args));
        }
    }
}
