/*
 * Starts the Windows Forms application with visual styles enabled and runs FrmMain as the main
 * window.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace CylaTia {
    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
