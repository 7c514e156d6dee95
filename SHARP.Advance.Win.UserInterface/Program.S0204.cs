/*
 * Starts the application on a single-threaded apartment thread and runs the S0204 link settings
 * form until that form closes.
 */
using System;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new S0204());
        }
    }
}
