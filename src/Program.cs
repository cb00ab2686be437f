using System;
using System.Windows.Forms;
using BLSoft;

namespace CPReader
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// SingleApplication keeps the tool to one running instance.
			SingleApplication.Run(new FormMain());
		}
	}
}
