/*
 * Sets up visual styles and text rendering, points Configuration at the per-user data folder, then
 * runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace SQLColumnSearch
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // DBServerNames keeps the remembered servers in this folder.
            Configuration.AppDataFolderName = Application.UserAppDataPath;
            Application.Run(new MainForm());
        }
    }
}
