/*
 * Starts the Windows Forms application with visual styles and GDI+ text rendering, then runs an
 * S0601 form as the main window until it closes.
 */
using System;
using SHARP.Advance.Win.Common;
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
            Application.Run(new S0601());
        }
    }
}
