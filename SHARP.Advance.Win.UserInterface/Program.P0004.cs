/*
 * Starts the application: enables visual styles, makes controls default to GDI text rendering, and
 * runs the P0004 form until it closes.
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
            Application.Run(new P0004());
        }
    }
}
