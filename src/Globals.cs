/*
 * Holds the program's settings as static fields with built-in defaults and saves them to a
 * settings.ini file. ReadPreferences loads each value from the file, falling back to the field's
 * current value when a key is absent. If the file does not exist, it writes the defaults instead
 * so that later runs find it. WritePreferences saves each field under the same section and key
 * names, so both methods must be updated together when a setting is added. Only the airs flag is
 * guarded by a lock for access from other threads.
 */
using System.IO;
using System.Windows.Forms;
using BLSoft;

namespace CPReader
{
	public class Globals
	{
		//Added for MySQL
		public static string MySQLServer = "203.0.113.10";
		public static string MySQLUserid = "dbuser";
		public static string MySQLPassword = "";
		public static string MySQLPort = "3306";
		public static string DatabaseName = "feed_db";

		//Added for flow
		public static string flowURL = "localhost/chameleon";
		public static string contentGroup = "Global";

		//FTP
		public static string FTP_URL = "ftp.datafeed.example";
		public static string FTP_USERID = "ftpuser";
		public static string FTP_PASSWORD = "<FTP_PASSWORD>";
		public static string FTP_DIRECTORY = "";

		public static bool enabled = true;

		/// <summary>
		/// Stored as the FTP "Read Interval" key.
		/// </summary>
		public static int FTPclock = 5;

		//Preferences
		public static string dataDir = Directory.CreateDirectory(Application.CommonAppDataPath).Parent.FullName;
		static string settingsINI = dataDir + @"\settings.ini";

		private static bool _airs = true;
		/// <summary>
		/// Used only by the airs property, so reads and writes of _airs from different threads are
		/// serialized.
		/// </summary>
		private static readonly object locker = new object();

		public static bool airs
		{
			get
			{
				lock (locker)
				{
					return _airs;
				}
			}
			set
			{
				lock (locker)
				{
					_airs = value;
				}
			}
		}

		public static void ReadPreferences()
		{
			// On a first run the defaults are written and nothing is read.
			if (!File.Exists(settingsINI))
			{
				WritePreferences();
				return;
			}

			IniFile ini = new IniFile(settingsINI);

			MySQLServer = ini.ReadValue("MySQL", "Server", MySQLServer);
			MySQLUserid = ini.ReadValue("MySQL", "Userid", MySQLUserid);
			MySQLPassword = ini.ReadValue("MySQL", "Password", MySQLPassword);
			MySQLPort = ini.ReadValue("MySQL", "Port", MySQLPort);
			DatabaseName = ini.ReadValue("MySQL", "Database", DatabaseName);

			flowURL = ini.ReadValue("Flow", "URL", flowURL);
			contentGroup = ini.ReadValue("Flow", "Content Group", contentGroup);

			FTP_URL = ini.ReadValue("FTP", "URL", FTP_URL);
			FTP_USERID = ini.ReadValue("FTP", "Userid", FTP_USERID);
			FTP_PASSWORD = ini.ReadValue("FTP", "Password", FTP_PASSWORD);
			FTP_DIRECTORY = ini.ReadValue("FTP", "Directory", FTP_DIRECTORY);
			FTPclock = ini.ReadValue("FTP", "Read Interval", FTPclock);

			enabled = ini.ReadValue("Datafeed", "Enabled", enabled);
			// Goes through the property, so the assignment takes the lock.
			airs = ini.ReadValue("Datafeed", "Airs", airs);
		}
		
		public static void WritePreferences()
		{
			IniFile ini = new IniFile(settingsINI);

			ini.WriteValue("MySQL", "Server", MySQLServer);
			ini.WriteValue("MySQL", "Userid", MySQLUserid);
			ini.WriteValue("MySQL", "Password", MySQLPassword);
			ini.WriteValue("MySQL", "Port", MySQLPort);
			ini.WriteValue("MySQL", "Database", DatabaseName);

			ini.WriteValue("Flow", "URL", flowURL);
			ini.WriteValue("Flow", "Content Group", contentGroup);

			ini.WriteValue("FTP", "URL", FTP_URL);
			ini.WriteValue("FTP", "Userid", FTP_USERID);
			ini.WriteValue("FTP", "Password", FTP_PASSWORD);
			ini.WriteValue("FTP", "Directory", FTP_DIRECTORY);
			ini.WriteValue("FTP", "Read Interval", FTPclock);

			ini.WriteValue("Datafeed", "Enabled", enabled);
			ini.WriteValue("Datafeed", "Airs", airs);
		}
	}
}
