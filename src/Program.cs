using System;
using System.Windows.Forms;

namespace POTA_Log_File_Cleaner
{
    /// <summary>
    /// Entry point for the POTA Log File Cleaner application
    /// THIS APP SUPPORTS ONLY ADIF LOG FILES
    /// </summary>
    static class Program
    {
        /// <summary>
        /// THIS APP SUPPORTS ONLY ADIF LOG FILES
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any form is created; it throws once a window exists.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
