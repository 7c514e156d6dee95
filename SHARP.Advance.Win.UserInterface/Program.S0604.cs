/*
 * Starts the Windows Forms application with visual styles enabled and runs an S0606 form as its
 * main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
	internal static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Form S0604 = new S0606();
            Application.Run(S0604);
		}	
	}
}
