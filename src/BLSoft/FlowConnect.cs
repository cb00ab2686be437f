using System;
using System.Collections.Generic;
using System.Net;

namespace BLSoft
{
	/// <summary>
	/// One preference that a Flow web application publishes.
	/// </summary>
	public class FlowPreferenceItem
	{
		public string Name;
		public string Value;
	}

	public static class FlowPreferenceExtensions
	{
		/// <summary>
		/// The value of the named preference, or "" when it is absent.
		/// </summary>
		public static string GetValue(this ICollection<FlowPreferenceItem> preferences, string name)
		{
			foreach (FlowPreferenceItem item in preferences)
			{
				if (item.Name == name)
				{
					return item.Value;
				}
			}

			return string.Empty;
		}
	}

	/// <summary>
	/// Reads the preferences that the Flow application at a URL publishes at "preferences.txt",
	/// one "Name=Value" line each.
	/// </summary>
	public class FlowConnect
	{
		private readonly string m_url;

		public FlowConnect(string url)
		{
			m_url = url.Contains("://") ? url : "http://" + url;
		}

		/// <summary>
		/// Empty when the application cannot be reached.
		/// </summary>
		public ICollection<FlowPreferenceItem> GetPreferences()
		{
			List<FlowPreferenceItem> preferences = new List<FlowPreferenceItem>();
			try
			{
				using (WebClient client = new WebClient())
				{
					string text = client.DownloadString(m_url.TrimEnd('/') + "/preferences.txt");
					foreach (string line in text.Split('\n'))
					{
						int equals = line.IndexOf('=');
						if (equals > 0)
						{
							preferences.Add(new FlowPreferenceItem { Name = line.Substring(0, equals).Trim(), Value = line.Substring(equals + 1).Trim() });
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLog.Log("Error reading the Flow preferences: " + ex.Message);
			}

			return preferences;
		}
	}
}
