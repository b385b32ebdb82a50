using System;
using System.Windows.Forms;

namespace EasyShot
{
    /// <summary>
    /// Defines the <see cref="Program" />
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The Main
        /// </summary>
        [STAThread]
        private static void Main ()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Form1 is constructed but not passed to Run, so the message loop has no main form and
            // closing a window never ends the process; Form1 must keep itself alive and show or
            // exit on its own.
            new Form1();
            Application.Run();
        }
    }
}
