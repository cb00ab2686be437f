/*
 * Opens the support page and the contact address through Process.Start. Shows the product name,
 * version and company, read from the Application properties, in an About box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BLSoft
{
	public static class Utilities
	{
		private const string SupportURL = "http://www.elrofenlake.example/support";
		private const string ContactURL = "mailto:support@elrofenlake.example";

		public static void StartProcessSupport()
		{
			StartProcess(SupportURL);
		}

		public static void StartProcessContactUs()
		{
			StartProcess(ContactURL);
		}

		public static void ShowAbout()
		{
			MessageBox.Show(string.Format("{0}\nVersion {1}\n{2}", Application.ProductName, Application.ProductVersion, Application.CompanyName),
				"About " + Application.ProductName);
		}

		/// <summary>
		/// Where the address cannot be opened, the user is told it instead.
		/// </summary>
		private static void StartProcess(string address)
		{
			try
			{
				// Any exception from starting the address becomes a message box that names it, so
				// the menu actions don't throw.
				Process.Start(address);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("Could not open {0}: {1}", address, ex.Message));
			}
		}
	}
}
