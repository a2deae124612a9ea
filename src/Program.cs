using System;
using System.Windows.Forms;

namespace PingGu
{
    internal static class Program
    {
        /// <summary>Shows the login dialog, then the main window once a user has logged in.</summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoginDialog login = new LoginDialog();
            login.ShowDialog();
            if (!login.isExit)
            {
                Application.Run(new MainFrame());
            }
        }
    }
}
