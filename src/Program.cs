/*
 * Starts the WinForms app by showing the login dialog modally; the main window runs only when that
 * dialog returns OK, and any other result ends Main.
 */
using System;
using System.Windows.Forms;
using resource_catcher_2020.view;

namespace resource_catcher_2020
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (new FrmLogin().ShowDialog() == DialogResult.OK)
            {
                // Application.Run returns when FrmMain closes, which ends the process.
                Application.Run(new FrmMain());
            }
        }
    }
}
