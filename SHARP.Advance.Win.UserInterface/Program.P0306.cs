/*
 * Starts the application with this menu as the main window, so closing it ends the message loop.
 */
using System;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new P0306());
        }
    }
}
