using System;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// static voidメインイベント
    /// </summary>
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
            // Runs the stylesheet screen on its own; closing it ends the message loop.
            Application.Run(new S0103());
        }
    }
}
