/*
 * Writes timestamped, typed lines to one log file per local day under the data folder. It can also
 * delete old logs, show today's log in a read-only window, and empty that log. Every file access
 * in the class runs under one shared lock, so log, flush, show and clear calls made on different
 * threads never overlap on the files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CPReader;

namespace BLSoft
{
	public enum ErrorLogType
	{
		General,
		DB,
		Debug
	}

	/// <summary>
	/// Appends timestamped lines to one log file a day in the logs folder under Globals.dataDir.
	/// </summary>
	public static class ErrorLog
	{
		private static readonly object locker = new object();

		private static string LogDirectory
		{
			get { return Path.Combine(Globals.dataDir, "logs"); }
		}

		private static string CurrentLogFile
		{
			// The name is rebuilt from the local date on each access, so lines written after
			// midnight go to a new file without any reset.
			get { return Path.Combine(LogDirectory, DateTime.Now.ToString("yyyy-MM-dd") + ".log"); }
		}

		public static void Log(string message)
		{
			Log(ErrorLogType.General, message);
		}

		public static void Log(ErrorLogType type, string message)
		{
			lock (locker)
			{
				// CreateDirectory does nothing when the folder exists, so each call can ensure it
				// before appending.
				Directory.CreateDirectory(LogDirectory);
				// Each line reads "time [type] message", with the type printed by enum name, e.g.
				// "[DB]".
				File.AppendAllText(CurrentLogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, type, message, Environment.NewLine));
			}
		}

		/// <summary>
		/// Deletes the log files last written before the date.
		/// </summary>
		public static void FlushOldLogs(DateTime date)
		{
			lock (locker)
			{
				if (!Directory.Exists(LogDirectory))
				{
					return;
				}

				foreach (string file in Directory.GetFiles(LogDirectory, "*.log"))
				{
					// Age is judged by last write time, not by the date in the name, so a file
					// appended to recently is kept.
					if (File.GetLastWriteTime(file) < date)
					{
						File.Delete(file);
					}
				}
			}
		}

		public static void ShowCurrentLog()
		{
			string text;
			// Only the read is locked; the modal window opens outside the lock, so logging on
			// other threads can go on while it is shown.
			lock (locker)
			{
				text = File.Exists(CurrentLogFile) ? File.ReadAllText(CurrentLogFile) : string.Empty;
			}

			using (Form form = new Form())
			{
				TextBox textBox = new TextBox();
				textBox.Multiline = true;
				textBox.ReadOnly = true;
				textBox.ScrollBars = ScrollBars.Both;
				textBox.Dock = DockStyle.Fill;
				textBox.Text = text;
				form.Text = "Today's Log";
				form.Size = new Size(640, 480);
				form.Controls.Add(textBox);
				form.ShowDialog();
			}
		}

		public static void ClearCurrentLog()
		{
			lock (locker)
			{
				if (File.Exists(CurrentLogFile))
				{
					// Truncates instead of deleting, so later lines append to the same, now empty
					// file.
					File.WriteAllText(CurrentLogFile, string.Empty);
				}
			}
		}
	}
}
