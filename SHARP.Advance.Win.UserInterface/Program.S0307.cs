/*
 * Starts the S0307 tax settings form as the application's main window, with visual styles and
 * GDI+-based text rendering turned off.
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
            Application.Run(new S0307());
        }
    }
}
