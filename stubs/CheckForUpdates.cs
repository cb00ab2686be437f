// Stand-in for the maker's update service, a server that these machines lack.
// It reads the product list from updates.txt beside the program: one
// "product|current version|installer URL|release notes URL" line a product.
using System;
using System.IO;

namespace BLSoft
{
	public static class CheckForUpdates
	{
		public static bool IsUpToDate(string product, string version)
		{
			string[] entry = Find(product);
			return entry != null && new Version(version) >= new Version(entry[1]);
		}

		/// <summary>
		/// "" when the product is not listed.
		/// </summary>
		public static string GetCurrentVersion(string product)
		{
			string[] entry = Find(product);
			return entry == null ? string.Empty : entry[1];
		}

		public static string GetInstallerURL(string product)
		{
			string[] entry = Find(product);
			return entry == null ? null : entry[2];
		}

		/// <summary>
		/// null when there are none.
		/// </summary>
		public static string GetReleaseNotesURL(string product)
		{
			string[] entry = Find(product);
			return entry == null || entry.Length < 4 || entry[3].Length == 0 ? null : entry[3];
		}

		private static string[] Find(string product)
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates.txt");
			if (File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					string[] entry = line.Split('|');
					if (entry.Length >= 3 && entry[0] == product)
					{
						return entry;
					}
				}
			}

			return null;
		}
	}
}
