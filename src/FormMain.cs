/*
 * Runs the main window of a reader that copies stories from directories on an FTP server into
 * MySQL story topics. Each saved map pairs one feed directory with one topic name. On load, a
 * background worker connects to FTP and the database using the saved settings. Its completion
 * handler sets the status lights, loads the maps and starts a countdown timer that ticks once a
 * second. When the countdown reaches zero, a second worker opens its own database connection and
 * runs ReadFeed inside BEGIN/COMMIT. ReadFeed inserts new feed items and deletes stories that have
 * left the feed; the completion handler then sends a heartbeat and restarts the countdown.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Diagnostics;

using BLSoft;
using ReaderUtils;

using EnterpriseDT.Net.Ftp;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

namespace CPReader
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Id of the selected content group hub; null means the Global group, so topic queries use
        /// "hubID IS NULL" instead of an equality test.
        /// </summary>
        private int? hubID;
        /// <summary>
        /// Text shown for each map in listBoxMaps, feed first, e.g. feed "sports" and topic
        /// "Sports" display as "sports =&gt; Sports".
        /// </summary>
        private const string MAP_LISTBOX_FORMAT = "{0} => {1}";
        /// <summary>
        /// Source id written into every inserted story's sourceID column; ToggleDBStatus sets it to
        /// 0 first and keeps 0 if the lookup throws.
        /// </summary>
        private int m_dataSourceID;
        /// <summary>
        /// Reset to zero in timerFTP_Tick, incremented on the worker thread for each story
        /// inserted, and read by the completion handler for the status text.
        /// </summary>
        private int m_storiesAdded;
        /// <summary>
        /// Results of the latest FTP test; ToggleFTPStatus and ToggleDBStatus each check the other
        /// flag, so the countdown only starts from them when both connections succeeded.
        /// </summary>
        private bool m_ftpOK;
        private bool m_dbOK;
        /// <summary>
        /// Connection used only by the feed worker thread; m_ftpGUI serves the UI and the loading
        /// worker, so the two threads never share an FTP session.
        /// </summary>
        private FTPConnection m_ftp;
        private FTPConnection m_ftpGUI;
        /// <summary>
        /// Worker-side and UI-side database objects are kept apart for the same reason as the two
        /// FTP connections; DBInit and DBInitGUI each replace their connection with a new one on
        /// every call.
        /// </summary>
        private MySqlConnection m_dbConn;
        private MySqlConnection m_dbConnGUI;
        /// <summary>
        /// One command object reused for every statement in a feed run; only its CommandText
        /// changes between statements.
        /// </summary>
        private MySqlCommand m_dbCommand;
        private MySqlCommand m_dbCommandGUI;
        private MySqlParameter m_media;

        private string hubClause
        {
            get
            {
                lock (locker)
                {
                    return _hubClause;
                }
            }
            set
            {
                lock (locker)
                {
                    _hubClause = value;
                }
            }
        }

        /// <summary>
        /// Seconds left in the countdown. The setter also refreshes the clock display as
        /// minutes:seconds, e.g. 300 shows "5:00" and 65 shows "1:05". Writing m_clockSeconds
        /// directly skips that refresh.
        /// </summary>
        private int clockSeconds
        {
            get
            {
                return m_clockSeconds;
            }
            set
            {
                m_clockSeconds = value;
                textBoxClock.Text = string.Format("{0}:{1:00}", m_clockSeconds / 60, m_clockSeconds % 60);
            }
        }

        /// <summary>
        /// Lock-guarded access to the map list, used by the UI handlers and by ReadFeed on the
        /// worker thread.
        /// </summary>
        private List<Map> maps
        {
            get
            {
                lock (this)
                {
                    return m_maps;
                }
            }
            set
            {
                lock (this)
                {
                    m_maps = value;
                }
            }
        }

        /// <summary>
        /// Hub names from sr_users_hub mapped to their ids, plus "Global" mapped to null; used to
        /// turn the combo box text into hubID.
        /// </summary>
        private Dictionary<string, int?> contentGroups = new Dictionary<string, int?>();
        private string _hubClause = string.Empty;
        /// <summary>
        /// Plain text file with one "feed|topic" line per map; WriteMaps saves only those two
        /// fields, so lastModified starts from its default again after a restart.
        /// </summary>
        private string MAPFILE = Globals.dataDir + "\\maps.txt";
        /// <summary>
        /// Starts as a default instance; ToggleDBStatus replaces it with one built from the
        /// database settings whenever the database test succeeds.
        /// </summary>
        private AgentStatus m_agentStatus = new AgentStatus();
        private bool m_upToDate = true;
        private string m_currentVersion = string.Empty;
        /// <summary>
        /// Shared between threads: timerFTP_Tick clears it before each run, the worker sets it on
        /// any error, and the completion handler treats any non-empty value as a failed run.
        /// </summary>
        private string m_errMsg = string.Empty;
        private int m_clockSeconds = 300;
        private List<string> m_topics = new List<string>();
        /// <summary>
        /// Topic name to id for the topics shown in listBoxTopicsDB; when a name repeats, only the
        /// first id is kept.
        /// </summary>
        private Dictionary<string, int> m_dictTopics = new Dictionary<string, int>();
        private readonly object locker = new object();
        private List<Map> m_maps = new List<Map>();

        public FormMain()
        {
            InitializeComponent();
        }

        #region form events

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Log files older than 30 days are removed at every start; timerDaily does the same
            // once a day afterwards.
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));
            ErrorLog.Log("Application Launched");

            aboutToolStripMenuItem.Text += " " + Application.ProductName + "...";

            Globals.ReadPreferences();

            // The loading panel is 0 by 0 in the designer; here it grows to cover the whole form
            // until bgWorkerLoading finishes and hides it.
            panelLoading.Size = new Size(524, 573);
            // Set through the field, so the clock text is not redrawn here. The next line raises
            // ValueChanged when the saved value differs from the designer's 5, and that handler
            // redraws it; e.g. a saved value of 10 ends up showing "10:00".
            m_clockSeconds = Globals.FTPclock * 60;
            numericUpDownTimeFTP.Value = Globals.FTPclock;
            checkBoxAirs.Checked = Globals.airs;

            m_dbConn = new MySqlConnection();
            m_dbCommand = new MySqlCommand();
            m_dbConnGUI = new MySqlConnection();
            m_dbCommandGUI = new MySqlCommand();

            // The blob parameter is attached to the worker command only, because only AddImage, on
            // the worker side, stores media.
            m_media = new MySqlParameter("@media", MySqlDbType.MediumBlob);
            m_dbCommand.Parameters.Add(m_media);

            m_ftp = new FTPConnection();
            // Timeout for both FTP connections, 30000 ms, i.e. 30 seconds.
            m_ftp.Timeout = 30000;
            m_ftpGUI = new FTPConnection();
            m_ftpGUI.Timeout = 30000;

            textBoxMysqlServer.Text = Globals.MySQLServer;
            textBoxMysqlDatabase.Text = Globals.DatabaseName;
            textBoxMysqlUserid.Text = Globals.MySQLUserid;
            textBoxMysqlPassword.Text = Globals.MySQLPassword;

            textBoxURL.Text = Globals.FTP_URL;
            textBoxUserid.Text = Globals.FTP_USERID;
            textBoxPassword.Text = Globals.FTP_PASSWORD;
            textBoxDir.Text = Globals.FTP_DIRECTORY;

            // Connecting and checking for updates run off the UI thread;
            // bgWorkerLoading_RunWorkerCompleted continues the startup on the UI thread.
            bgWorkerLoading.RunWorkerAsync();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closing heartbeat is only sent when the last database test succeeded.
            if (m_dbOK)
            {
                m_agentStatus.HeartBeat(false, "Application Closed", 0);
            }

            WriteMaps();
            Globals.WritePreferences();
        }

        /// <summary>
        /// Fills m_maps and listBoxMaps side by side, so list index i in one matches index i in the
        /// other; buttonDeleteMap relies on that.
        /// </summary>
        private void ReadMaps()
        {
            if (File.Exists(MAPFILE))
            {
                string[] fileData = File.ReadAllLines(MAPFILE);
                foreach (string item in fileData)
                {
                    string[] parts = item.Split('|');
                    // Lines that do not split into exactly two parts, such as blank lines or lines
                    // with a second '|', are skipped.
                    if (parts.Length == 2)
                    {
                        m_maps.Add(new Map(parts[0], parts[1]));
                        listBoxMaps.Items.Add(string.Format(MAP_LISTBOX_FORMAT, parts[0], parts[1]));
                    }
                }
            }

            if (listBoxMaps.Items.Count > 0)
            {
                listBoxMaps.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rewrites the whole file from m_maps; an empty list leaves an empty file.
        /// </summary>
        private void WriteMaps()
        {
            string fileData = string.Empty;
            foreach (Map map in m_maps)
            {
                fileData += string.Format("{0}|{1}\n", map.feed, map.topic);
            }

            File.WriteAllText(MAPFILE, fileData);
        }

        #endregion // form events

        #region ftp and db

        /// <summary>
        /// Closes any open session before new settings are applied, so later Connect calls use the
        /// current Globals values.
        /// </summary>
        private void FTPInitGUI()
        {
            if (m_ftpGUI.IsConnected)
            {
                m_ftpGUI.Close();
            }

            m_ftpGUI.ServerAddress = Globals.FTP_URL;
            m_ftpGUI.UserName = Globals.FTP_USERID;
            m_ftpGUI.Password = Globals.FTP_PASSWORD;
            m_ftpGUI.TransferType = FTPTransferType.ASCII;
            // Keeping streams open after a transfer lets ReadFeed rewind its MemoryStream after
            // DownloadStream and parse it.
            m_ftpGUI.CloseStreamsAfterTransfer = false;
        }

        /// <summary>
        /// Same setup as FTPInitGUI, but for the connection used by the feed worker.
        /// </summary>
        private void FTPInit()
        {
            if (m_ftp.IsConnected)
            {
                m_ftp.Close();
            }

            m_ftp.ServerAddress = Globals.FTP_URL;
            m_ftp.UserName = Globals.FTP_USERID;
            m_ftp.Password = Globals.FTP_PASSWORD;
            m_ftp.TransferType = FTPTransferType.ASCII;
            m_ftp.CloseStreamsAfterTransfer = false;
        }

        /// <summary>
        /// Builds the connection string from Globals, with a 30 s connect timeout, a 60 s default
        /// command timeout and utf8mb4 text, and points the reused command at the new connection.
        /// </summary>
        private void DBInit()
        {
            string connectString =
                "data source=" + Globals.MySQLServer +
                ";user id=" + Globals.MySQLUserid +
                ";password=" + Globals.MySQLPassword +
                ";database=" + Globals.DatabaseName +
                ";port=" + Globals.MySQLPort + 
                ";Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4";

            m_dbConn = new MySqlConnection(connectString);

            m_dbCommand.CommandType = CommandType.Text;
            m_dbCommand.Connection = m_dbConn;
        }

        /// <summary>
        /// Opens only if the connection is not already open. On failure it also sets m_errMsg, so a
        /// feed run that cannot connect is reported as failed by
        /// backgroundWorkerFTP_RunWorkerCompleted.
        /// </summary>
        private bool DBConnect()
        {
            try
            {
                if (m_dbConn.State != ConnectionState.Open)
                {
                    m_dbConn.Open();
                }
            }
            catch (Exception ex)
            {
                m_errMsg = "Error connecting to the database: " + ex.Message;
                ErrorLog.Log(m_errMsg);
                return false;
            }

            return true;
        }

        public bool DBDisconnect()
        {
            try
            {
                m_dbConn.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error disconnecting to the database: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// UI-side copy of DBInit, built from the same Globals values.
        /// </summary>
        private void DBInitGUI()
        {
            string connectString =
                "data source=" + Globals.MySQLServer +
                ";user id=" + Globals.MySQLUserid +
                ";password=" + Globals.MySQLPassword +
                ";database=" + Globals.DatabaseName +
                ";port=" + Globals.MySQLPort +
                ";Connect Timeout=30;Default Command Timeout=60;CharSet=utf8mb4";

            m_dbConnGUI = new MySqlConnection(connectString);

            m_dbCommandGUI.CommandType = CommandType.Text;
            m_dbCommandGUI.Connection = m_dbConnGUI;
        }

        /// <summary>
        /// Unlike DBConnect, it leaves m_errMsg alone, so UI-side failures reach the log only.
        /// </summary>
        private bool DBConnectGUI()
        {
            try
            {
                if (m_dbConnGUI.State != ConnectionState.Open)
                {
                    m_dbConnGUI.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error connecting to the database: " + ex.Message);
                return false;
            }

            return true;
        }

        public bool DBDisconnectGUI()
        {
            try
            {
                m_dbConnGUI.Close();
            }
            catch (Exception ex)
            {
                ErrorLog.Log("Error disconnecting to the database: " + ex.Message);
                return false;
            }

            return true;
        }

        #endregion

        #region ui events

        /// <summary>
        /// Records the FTP result and updates the light using image 0 for success and image 1 for
        /// failure.
        /// </summary>
        private void ToggleFTPStatus(bool ok)
        {
            m_ftpOK = ok;
            buttonReadNow.Enabled = false;
            if (ok)
            {
                // Needs m_ftpGUI to be connected, which is why callers close the session only
                // after this method returns.
                ReadFTPTopics();
                pictureBoxFTPStatus.Image = imageListStatus.Images[0];
                // The countdown restarts at the full interval, e.g. 5 minutes gives 300 seconds.
                if (m_dbOK && Globals.enabled)
                {
                    clockSeconds = Globals.FTPclock * 60;
                    timerFTP.Start();
                    buttonReadNow.Enabled = true;
                }
            }
            else
            {
                pictureBoxFTPStatus.Image = imageListStatus.Images[1];
                timerFTP.Stop();
            }
        }

        /// <summary>
        /// Called with m_dbConnGUI still open on success; the source lookup and hub query below run
        /// on that connection before the caller closes it.
        /// </summary>
        private void ToggleDBStatus(bool ok)
        {
            m_dbOK = ok;
            buttonReadNow.Enabled = false;

            if (ok)
            {
                // MySQLPort is stored as a string and parsed here, so a non-numeric port throws
                // out of this method.
                m_agentStatus = new AgentStatus(Globals.MySQLServer, 
                    int.Parse(Globals.MySQLPort), 
                    Globals.DatabaseName, 
                    Globals.MySQLUserid, 
                    Globals.MySQLPassword);

                m_agentStatus.ModuleName = "Story";

                if (Globals.enabled)
                {
                    m_agentStatus.HeartBeat(true, "Datafeed Active", Globals.FTPclock);
                }
                else
                {
                    m_agentStatus.HeartBeat(false, "Datafeed Inactive", 0);
                }

                pictureBoxDBStatus.Image = imageListStatus.Images[0];
                if (m_ftpOK && Globals.enabled)
                {
                    clockSeconds = Globals.FTPclock * 60;
                    timerFTP.Start();
                    buttonReadNow.Enabled = true;
                }

                // Cleared first so a failed lookup leaves 0 instead of the id from a previous
                // connection.
                m_dataSourceID = 0;
                try
                {
                    SourceTracking srcTrack = new SourceTracking(m_dbConnGUI, "");
                    m_dataSourceID = srcTrack.GetSourceId(
                        "The Canadian Press",
                        "CP",
                        SourceTracking.SourceType.National,
                        "http://www.thecanadianpress.com/",
                        null);
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ex.Message);
                }

                //get the content group hubs
                comboBoxContentGroup.Items.Clear();
                // Rebuilt on every successful test so the hub list matches the database; "Global"
                // is always first with a null id.
                contentGroups.Clear();
                comboBoxContentGroup.Items.Add("Global");
                contentGroups.Add("Global", null);

                m_dbCommandGUI.CommandText = "SELECT ID, hub_name FROM sr_users_hub";
                try
                {
                    using (MySqlDataReader msdr = m_dbCommandGUI.ExecuteReader())
                    {
                        while (msdr.Read())
                        {
                            string name = msdr.GetString(1);
                            // A repeated hub name makes Add throw; the catch below logs it and the
                            // remaining hubs are not loaded.
                            contentGroups.Add(name, msdr.GetInt32(0));
                            comboBoxContentGroup.Items.Add(name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.DB, ex.Message);
                }

                // Setting Text selects the saved group when it is in the list, which raises
                // SelectedIndexChanged and sets hubID; when it is not, SelectedIndex stays -1 and
                // the fallback below selects "Global".
                comboBoxContentGroup.Text = Globals.contentGroup;

                if (comboBoxContentGroup.SelectedIndex < 0)
                {
                    comboBoxContentGroup.Text = "Global";
                }

                // Runs again after any load done by the selection change above; DBConnectGUI
                // reopens the connection if that load closed it.
                ReadDBTopics();
            }
            else
            {
                m_agentStatus = new AgentStatus();

                pictureBoxDBStatus.Image = imageListStatus.Images[1];
                timerFTP.Stop();
            }

            // While the database is down, timerTestDatabase retries every 300000 ms (5 minutes);
            // it is turned off again once a test succeeds.
            timerTestDatabase.Enabled = !m_dbOK;
            comboBoxContentGroup.Enabled = m_dbOK;
            // This last assignment depends on the database result and the enabled flag only, and
            // it decides the timer state no matter what the branches above set.
            timerFTP.Enabled = buttonReadNow.Enabled = (m_dbOK && Globals.enabled);
        }

        /// <summary>
        /// Lists the entries of the configured FTP directory as the feed names that can be mapped.
        /// </summary>
        private void ReadFTPTopics()
        {
            try
            {
                // A failed directory change is ignored, and the listing then comes from whatever
                // directory the session is in.
                if (Globals.FTP_DIRECTORY.Length > 0)
                {
                    m_ftpGUI.ChangeWorkingDirectory(Globals.FTP_DIRECTORY);
                }
            }
            catch { }

            listBoxTopicsFTP.Items.Clear();
            string[] files = m_ftpGUI.GetFiles();
            foreach (string file in files)
            {
                listBoxTopicsFTP.Items.Add(file);
            }

            if (listBoxTopicsFTP.Items.Count > 0)
            {
                listBoxTopicsFTP.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads the topic names for the current hub into listBoxTopicsDB and m_dictTopics, then
        /// closes the UI connection. It does nothing when the connection cannot be opened.
        /// </summary>
        private void ReadDBTopics()
        {
            if (DBConnectGUI())
            {
                m_topics.Clear();
                m_dictTopics.Clear();
                listBoxTopicsDB.Items.Clear();

                // hubID is null for the Global group, which matches rows whose hubID column is
                // NULL.
                if (!hubID.HasValue)
                {
                    m_dbCommandGUI.CommandText = "SELECT ID, name FROM story_topic WHERE hubID IS NULL ORDER BY name";
                }
                else
                {
                    m_dbCommandGUI.CommandText = String.Format("SELECT ID, name FROM story_topic WHERE hubID={0} ORDER BY name", hubID);
                }

                using (MySqlDataReader msdr = m_dbCommandGUI.ExecuteReader())
                {
                    while (msdr.Read())
                    {
                        int ID = msdr.GetInt32(0);
                        string name = msdr.GetString(1);

                        listBoxTopicsDB.Items.Add(name);
                        // Repeated names are still shown in the list box, but only the first id is
                        // kept in the dictionary.
                        if (!m_topics.Contains(name))
                        {
                            m_topics.Add(name);
                            m_dictTopics.Add(name, ID);
                        }
                    }

                    if (listBoxTopicsDB.Items.Count > 0)
                    {
                        listBoxTopicsDB.SelectedIndex = 0;
                    }
                }

                DBDisconnectGUI();
            }
        }

        /// <summary>
        /// Copies the fields into Globals first, because DBInitGUI builds its connection string
        /// from Globals, and the settings are saved whether or not the test succeeds.
        /// </summary>
        private void buttonTestDBConnect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Globals.MySQLServer = textBoxMysqlServer.Text;
            Globals.DatabaseName = textBoxMysqlDatabase.Text;
            Globals.MySQLUserid = textBoxMysqlUserid.Text;
            Globals.MySQLPassword = textBoxMysqlPassword.Text;

            DBInitGUI();
            if (DBConnectGUI())
            {
                // Called while the connection is still open, since ToggleDBStatus queries through
                // it; the disconnect comes after.
                ToggleDBStatus(true);
                MessageBox.Show("Successful connection to database.");
                DBDisconnectGUI();
            }
            else
            {
                ToggleDBStatus(false);
                MessageBox.Show("Could not connect to database.");
            }

            Globals.WritePreferences();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same pattern as the database test: fields go to Globals, the GUI connection is rebuilt,
        /// and settings are saved either way.
        /// </summary>
        private void buttonTestFTPConnect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Globals.FTP_URL = textBoxURL.Text;
            Globals.FTP_USERID = textBoxUserid.Text;
            Globals.FTP_PASSWORD = textBoxPassword.Text;
            Globals.FTP_DIRECTORY = textBoxDir.Text;

            FTPInitGUI();

            try
            {
                m_ftpGUI.Connect();

                if (!m_ftpGUI.IsConnected)
                {
                    ToggleFTPStatus(false);
                    MessageBox.Show("Could not connect to ftp.");
                }
                else
                {
                    // ToggleFTPStatus reads the directory listing over this session, so the
                    // session is closed only afterwards.
                    ToggleFTPStatus(true);
                    MessageBox.Show("Successful connection to ftp.");
                    m_ftpGUI.Close();
                }
            }
            catch (Exception ex)
            {
                ToggleFTPStatus(false);
                MessageBox.Show(ex.Message);
            }

            Globals.WritePreferences();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Needs a selected feed and a selected topic; the same pair can be added more than once.
        /// The map list is written to disk right away.
        /// </summary>
        private void buttonAddMap_Click(object sender, EventArgs e)
        {
            if (listBoxTopicsFTP.Text.Length > 0 && listBoxTopicsDB.Text.Length > 0)
            {
                listBoxMaps.Items.Add(string.Format(MAP_LISTBOX_FORMAT, listBoxTopicsFTP.Text, listBoxTopicsDB.Text));
                // Added after the list box item, keeping both collections in the same order.
                maps.Add(new Map(listBoxTopicsFTP.Text, listBoxTopicsDB.Text));
                listBoxMaps.SelectedIndex = listBoxMaps.Items.Count - 1;

                WriteMaps();
            }
        }

        /// <summary>
        /// Removes the same index from both collections, then selects the item before it, or the
        /// new first item when index 0 was removed. E.g. removing index 2 selects 1; removing 0
        /// from three maps selects the map that moved to 0.
        /// </summary>
        private void buttonDeleteMap_Click(object sender, EventArgs e)
        {
            int index = listBoxMaps.SelectedIndex;
            if (index >= 0)
            {
                maps.RemoveAt(index);
                listBoxMaps.Items.RemoveAt(index);
                index--;
                if (index >= 0)
                {
                    listBoxMaps.SelectedIndex = index;
                }
                else if (listBoxMaps.Items.Count > 0)
                {
                    listBoxMaps.SelectedIndex = 0;
                }

                WriteMaps();
            }
        }

        /// <summary>
        /// The minimum of 1 in the designer keeps the interval at one minute or more; the countdown
        /// restarts at the new length at once.
        /// </summary>
        private void numericUpDownTimeFTP_ValueChanged(object sender, EventArgs e)
        {
            Globals.FTPclock = (int)numericUpDownTimeFTP.Value;
            clockSeconds = Globals.FTPclock * 60;
        }
        #endregion
        #region feed
        /// <summary>
        /// Called once a second by timerFTP with a 1000 ms interval; when the count reaches zero,
        /// the timer stops and the feed worker starts.
        /// </summary>
        private void timerFTP_Tick(object sender, EventArgs e)
        {
            // Goes through the setter, so the clock text is redrawn on every tick.
            clockSeconds--;

            if (clockSeconds == 0)
            {
                m_storiesAdded = 0;
                timerFTP.Stop();
                buttonPlayPause.Enabled = buttonReadNow.Enabled = false;
                m_errMsg = "Reading Feed";
                textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);
                m_errMsg = string.Empty;
                // The play/pause and Read Now buttons stay disabled until the run completes, so a
                // second run cannot start on the busy worker.
                backgroundWorkerFTP.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread after backgroundWorkerFTP_DoWork; an empty m_errMsg counts as
        /// success.
        /// </summary>
        private void backgroundWorkerFTP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the message becomes the time plus "Stories Added: n" and goes out as an
            // active heartbeat; on failure the error text is both the heartbeat and a log entry.
            if (m_errMsg.Length == 0)
            {
                m_errMsg = string.Format("{0}  {1}\r\nStories Added: {2}", DateTime.Now.ToLongTimeString(), m_errMsg, m_storiesAdded);
                m_agentStatus.HeartBeat(true, m_errMsg, Globals.FTPclock);
            }
            else
            {
                m_agentStatus.HeartBeat(false, m_errMsg, Globals.FTPclock);
                ErrorLog.Log(m_errMsg);
            }

            textBoxStatus.Text = string.Format("{0}  {1}", DateTime.Now.ToLongTimeString(), m_errMsg);

            // The countdown always restarts at the full interval, but the timer only runs again
            // when the database was last found up.
            clockSeconds = Globals.FTPclock * 60;
            buttonPlayPause.Enabled = true;
            if (m_dbOK)
            {
                timerFTP.Start();
                buttonReadNow.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. For each map it loads that topic's existing stories, reads
        /// the first changed XML file in the feed directory, inserts unseen items and deletes
        /// stories whose guids no longer appear.
        /// </summary>
        private void ReadFeed()
        {
            try
            {
                FTPInit();
                m_ftp.Connect();

                if (m_ftp.IsConnected)
                {
                    if (Globals.FTP_DIRECTORY.Length > 0)
                    {
                        m_ftp.ChangeWorkingDirectory(Globals.FTP_DIRECTORY);
                    }

                    // Topic names to ids for the current hub; repeated names keep the first id.
                    Dictionary<string, int> topics = new Dictionary<string, int>(); //initialized with db query

                    if (!hubID.HasValue)
                    {
                        m_dbCommand.CommandText = "SELECT id, name from story_topic WHERE hubID IS NULL";
                    }
                    else
                    {
                        m_dbCommand.CommandText = String.Format("SELECT id, name from story_topic WHERE hubID={0}", hubID);
                    }

                    using (MySqlDataReader dr = m_dbCommand.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string name = dr.GetString(1);
                            if (!topics.ContainsKey(name))
                            {
                                topics.Add(name, dr.GetInt32(0));
                            }
                        }
                    }

                    // Iterates over a copy, so maps added or removed from the UI during the run do
                    // not disturb the loop.
                    foreach (Map map in maps.ToArray()) //for each mapped topic
                    {
                        // Existing stories of this topic keyed by their datafeedChar guid; entries
                        // still here after the XML is read are the ones to delete.
                        Dictionary<string, int> topicStories = new Dictionary<string, int>();
                        int topicID = 0;
                        // A topic that is not in the table yet is created, and its stories
                        // dictionary stays empty, so nothing is deleted on that run.
                        if (topics.TryGetValue(map.topic, out topicID)) //topic exists - check stories
                        {
                            m_dbCommand.CommandText = string.Format("SELECT id, datafeedChar from story WHERE topicID={0} AND datafeedChar IS NOT NULL", topics[map.topic]);
                            using (MySqlDataReader dr = m_dbCommand.ExecuteReader())
                            {
                                while (dr.Read())
                                {
                                    int id = dr.GetInt32(0);
                                    string guid = dr.GetString(1);
                                    if (!topicStories.ContainsKey(guid))
                                    {
                                        topicStories.Add(guid, id);
                                    }
                                }
                            }
                        }
                        else //topic does not exist - create a topic
                        {
                            if (!hubID.HasValue)
                            {
                                m_dbCommand.CommandText = string.Format("INSERT INTO story_topic (name, broadcastName) VALUES ('{0}', '{0}')", MySqlHelper.EscapeString(map.topic));
                            }
                            else
                            {
                                m_dbCommand.CommandText = String.Format("INSERT INTO story_topic (name, broadcastName, hubID) VALUES ('{0}', '{0}', {1})", 
                                    MySqlHelper.EscapeString(map.topic), hubID);
                            }

                                m_dbCommand.ExecuteNonQuery();
                            // The new id is added to the dictionary so later maps naming the same
                            // topic reuse it.
                            topicID = (int)m_dbCommand.LastInsertedId;
                            topics.Add(map.topic, topicID);
                        }
                        ErrorLog.Log(ErrorLogType.Debug, "checking topic: " + map.topic);

                        // Feed directories are relative to the configured directory;
                        // ChangeWorkingDirectoryUp at the end of the map returns to it.
                        m_ftp.ChangeWorkingDirectory(map.feed);
                        FTPFile[] files = m_ftp.GetFileInfos();
                        foreach (FTPFile file in files)
                        {
                            // An XML file whose time equals the stored one is skipped without a
                            // break, so the loop goes on to look at later files.
                            if (file.Name.ToLower().EndsWith(".xml") && file.LastModified != map.lastModified)
                            {
                                ErrorLog.Log(ErrorLogType.Debug, "last modified has changed for topic: " + map.topic);
                                // The file is downloaded into memory and rewound to the start
                                // before parsing.
                                Stream stream = new MemoryStream();
                                m_ftp.DownloadStream(stream, file.Name);

                                stream.Seek(0, SeekOrigin.Begin);

                                XmlReader reader = XmlReader.Create(stream);
                                XDocument xDoc = XDocument.Load(reader);
                                stream.Close();
                                reader.Close();

                                // Namespace of the photo metadata elements; the plain item, guid,
                                // title and description elements are read without a namespace.
                                XNamespace ns = XNamespace.Get("http://www.thecanadianpress.com/schemas/2010/09/cpcm");
                                foreach (XElement item in xDoc.Descendants("item"))
                                {
                                    string guid = (string)item.Element("guid");
                                    if (guid == null)
                                    {
                                        // A story without a guid can't be matched on a later run.
                                        continue;
                                    }

                                    // Removing a guid that is still in the feed keeps that story
                                    // out of the delete pass below.
                                    if (topicStories.ContainsKey(guid)) //found it
                                    {
                                        topicStories.Remove(guid);
                                    }
                                    else //new story
                                    {
                                        // Missing title or description elements become empty
                                        // strings.
                                        string title = (string)item.Element("title") ?? string.Empty;
                                        string text = (string)item.Element("description") ?? string.Empty;
                                        // Double quotes are removed from both values, which are
                                        // later placed inside double-quoted SQL literals.
                                        title = title.Replace("\"", string.Empty);
                                        text = text.Replace("\"", string.Empty);
                                        // Escaping happens before the paragraph replacement so the
                                        // backslashes added next are not doubled.
                                        text = MySqlHelper.EscapeString(text);
                                        // Swaps each paragraph break for the two characters
                                        // backslash and n, twice; inside the SQL literal MySQL
                                        // reads these as two newlines. E.g. "<p>A</p><p>B</p>"
                                        // becomes "<p>A\n\nB</p>" here and "A\n\nB" after the next
                                        // line.
                                        text = text.Replace("</p><p>", "\\n\\n");
                                        // Drops every remaining tag; the match is non-greedy and
                                        // does not cross line breaks.
                                        text = Regex.Replace(text, @"<(.*?)>", string.Empty);

                                        //photo
                                        string photo = string.Empty;
                                        int height = 0;
                                        int width = 0;
                                        // Only the Src, Height and Width of the Photo element are
                                        // kept; a missing Height or Width becomes 0.
                                        if (item.Element(ns + "ContentMetadata") != null && item.Element(ns + "ContentMetadata").Element(ns + "Media") != null)
                                        {
                                            XElement media = item.Element(ns + "ContentMetadata").Element(ns + "Media");
                                            if (media != null)
                                            {
                                                if (media.Element(ns + "Photo") != null)
                                                {
                                                    photo = (string)media.Element(ns + "Photo").Attribute("Src");
                                                    height = (int?)media.Element(ns + "Photo").Attribute("Height") ?? 0;
                                                    width = (int?)media.Element(ns + "Photo").Attribute("Width") ?? 0;
                                                }
                                            }
                                        }

                                        try
                                        {
                                            // Globals.airs is formatted as True or False, which
                                            // MySQL reads as the boolean literals for the output
                                            // column.
                                            m_dbCommand.CommandText = string.Format("INSERT INTO story (storyText, header, topicID, datafeedChar, sourceID, output) VALUES (\"{0}\", \"{1}\", {2}, '{3}', {4}, {5})", text, MySqlHelper.EscapeString(title), topicID, MySqlHelper.EscapeString(guid), m_dataSourceID, Globals.airs);
                                            m_dbCommand.ExecuteNonQuery();
                                            if (photo.Length > 0)
                                            {
                                                AddImage((int)m_dbCommand.LastInsertedId, photo, height, width);
                                            }
                                            // Counted only after the story insert succeeds,
                                            // whether or not the image step succeeds.
                                            m_storiesAdded++;
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed insert marks the whole run as failed, but
                                            // the loop goes on with the next item.
                                            m_errMsg = ex.Message;
                                            ErrorLog.Log(m_errMsg);
                                        }
                                    }
                                } //for each item

                                //anything left in the existing story list needs to be removed
                                foreach (int id in topicStories.Values)
                                {
                                    m_dbCommand.CommandText = string.Format("DELETE FROM story WHERE id={0}", id);
                                    m_dbCommand.ExecuteNonQuery();
                                }
                                // The timestamp is kept only once the file is read, so a failed
                                // read is tried again on the next run.
                                map.lastModified = file.LastModified;
                                break; //only one xml file per directory
                            }
                        } //for each file
                        // Steps back to the configured directory so the next map's relative
                        // directory change works.
                        m_ftp.ChangeWorkingDirectoryUp();
                    } //for each map
                }
            }
            catch (Exception ex)
            {
                // Any other exception ends the whole run, skipping the remaining maps.
                m_errMsg = ex.Message;
                ErrorLog.Log(m_errMsg);
            }

            // The close runs on every path, and its errors are ignored.
            try
            {
                m_ftp.Close();
            }
            catch { }

            ErrorLog.Log(ErrorLogType.Debug, "stories added: " + m_storiesAdded.ToString());
        }

        /// <summary>
        /// Downloads the photo from the current FTP directory, stores it in media, and links it to
        /// the story through story_media.
        /// </summary>
        private void AddImage(int storyID, string photo, int height, int width)
        {
            try
            {
                // Every image is stored with the extension jpg.
                string photoExt = "jpg";

                byte[] bytes = m_ftp.DownloadByteArray(photo);

                int imageID = -1;
                try
                {
                    // The stored name is the Src up to its first dot, e.g. "abc.jpg" gives "abc".
                    // A Src without a dot makes Substring throw, and the inner catch logs it.
                    m_dbCommand.CommandText = string.Format("INSERT INTO media (media, height, width, ext, name) VALUES (@media, {0}, {1}, \"{2}\", \"{3}\")", height, width, photoExt, MySqlHelper.EscapeString(photo.Substring(0, photo.IndexOf('.'))));
                    // The bytes go in through the @media parameter attached in FormMain_Load
                    // rather than as text in the SQL.
                    m_media.Value = bytes;
                    m_dbCommand.Prepare();
                    m_dbCommand.ExecuteNonQuery();
                    imageID = (int)m_dbCommand.LastInsertedId;
                }
                catch (Exception ex)
                {
                    ErrorLog.Log(ErrorLogType.DB, ex.Message);
                }

                // imageID keeps its initial -1 when the media insert failed, so no link row is
                // written.
                if (imageID > 0)
                {
                    m_dbCommand.CommandText = string.Format("INSERT INTO story_media (storyID, mediaID) VALUES ({0}, {1})", storyID, imageID);
                    m_dbCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.DB, ex.Message);
            }
        }

        private byte[] Combine(byte[] a1, byte[] a2)
        {
            byte[] a3 = new byte[a1.Length + a2.Length];
            Array.Copy(a1, 0, a3, 0, a1.Length);
            Array.Copy(a2, 0, a3, a1.Length, a2.Length);
            return a3;
        }
        #endregion
        #region worker threads
        /// <summary>
        /// Runs on a background thread; DBInit builds a new connection for every run.
        /// </summary>
        private void backgroundWorkerFTP_DoWork(object sender, DoWorkEventArgs e)
        {
            // When the connection fails, DBConnect has already set m_errMsg and the completion
            // handler reports the failure.
            DBInit();
            if (!DBConnect())
            {
                return;
            }

            // BEGIN and COMMIT enclose everything ReadFeed inserts and deletes in one transaction
            // on this connection.
            try
            {
                m_dbCommand.CommandText = "BEGIN";
                m_dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_errMsg = ex.Message;
                ErrorLog.Log(m_errMsg);
            }

            ReadFeed();

            // COMMIT is sent once ReadFeed has returned, whether or not it recorded an error.
            try
            {
                m_dbCommand.CommandText = "COMMIT";
                m_dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_errMsg = ex.Message;
                ErrorLog.Log(m_errMsg);
            }

            DBDisconnect();
        }
        #endregion

        private void listBoxTopicsFTP_Enter(object sender, EventArgs e)
        {
            labelFTP.Font = new Font(labelFTP.Font, FontStyle.Bold);
        }

        private void listBoxTopicsFTP_Leave(object sender, EventArgs e)
        {
            labelFTP.Font = new Font(labelFTP.Font, FontStyle.Regular);
        }

        private void listBoxTopicsDB_Enter(object sender, EventArgs e)
        {
            labelTopics.Font = new Font(labelTopics.Font, FontStyle.Bold);
        }

        private void listBoxTopicsDB_Leave(object sender, EventArgs e)
        {
            labelTopics.Font = new Font(labelTopics.Font, FontStyle.Regular);
        }

        private void listBoxMaps_Enter(object sender, EventArgs e)
        {
            labelMaps.Font = new Font(labelMaps.Font, FontStyle.Bold);
        }

        private void listBoxMaps_Leave(object sender, EventArgs e)
        {
            labelMaps.Font = new Font(labelMaps.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Sets the count to 1 without redrawing, so the direct tick call brings it to zero and
        /// starts a read at once.
        /// </summary>
        private void buttonReadNow_Click(object sender, EventArgs e)
        {
            m_clockSeconds = 1;
            timerFTP_Tick(null, null);
        }

        
        private void buttonRefreshTopics_Click(object sender, EventArgs e)
        {
            ReadDBTopics();
        }
        
        #region loading

        /// <summary>
        /// Runs off the UI thread at startup; FTP connect errors are ignored because the completion
        /// handler checks IsConnected.
        /// </summary>
        private void bgWorkerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            FTPInitGUI();

            try
            {
                m_ftpGUI.Connect();
            }
            catch { }

            DBInitGUI();
            DBConnectGUI();
            // The latest version is only fetched when the running one is not current.
            m_upToDate = CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion);
            if (!m_upToDate)
            {
                m_currentVersion = CheckForUpdates.GetCurrentVersion(Application.ProductName);
            }
        }

        /// <summary>
        /// Finishes startup on the UI thread: status lights, play/pause state, maps, hiding the
        /// loading panel, and the update message.
        /// </summary>
        private void bgWorkerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ToggleFTPStatus(true) reads the feed listing over this session before it is closed.
            if (m_ftpGUI.IsConnected)
            {
                ToggleFTPStatus(true);
                m_ftpGUI.Close();
            }
            else
            {
                ToggleFTPStatus(false);
            }

            // The database check follows the FTP check so ToggleDBStatus sees the final m_ftpOK
            // when deciding whether to start the countdown.
            if (m_dbConnGUI.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
            else
            {
                ToggleDBStatus(false);
            }

            // Applied after both connection tests, so the enabled flag gets the last say on the
            // timer and Read Now.
            ToggleEnabledStatus(Globals.enabled);
            
            // Maps are read only after the topic lists are loaded.
            ReadMaps();
            panelLoading.Visible = false;

            toolStripStatusLabel1.IsLink = false;

            if (m_upToDate)
            {
                toolStripStatusLabel1.Text = Application.ProductName + " is up-to-date";
            }
            else
            {
                if (m_currentVersion.Length == 0)
                {
                    toolStripStatusLabel1.Text = Application.ProductName + " is not in the Check For Updates database";
                }
                else
                {
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = "An update is available for " + Application.ProductName;
                }
            }
        }

        /// <summary>
        /// Stores the enabled flag and shows image 3 while reads are active or image 0 while
        /// paused. A heartbeat goes out only when the database was found up.
        /// </summary>
        private void ToggleEnabledStatus(bool ok)
        {
            Globals.enabled = ok;

            if (ok)
            {
                buttonPlayPause.ImageIndex = 3;
                if (m_dbOK)
                {
                    m_agentStatus.HeartBeat(true, "Datafeed Active", Globals.FTPclock);
                }
            }
            else
            {
                buttonPlayPause.ImageIndex = 0;
                if (m_dbOK)
                {
                    m_agentStatus.HeartBeat(false, "Datafeed Inactive", 0);
                }
            }

            // The countdown and Read Now only run when the database is up and reads are enabled.
            timerFTP.Enabled = buttonReadNow.Enabled = m_dbOK && Globals.enabled;
        }
        #endregion

        private void buttonReleaseNotes_Click(object sender, EventArgs e)
        {
            string url = CheckForUpdates.GetReleaseNotesURL(Application.ProductName);
            if (url != null)
            {
                Process.Start(url);
            }
            else
            {
                MessageBox.Show("Release notes are unavailable.");
            }
        }

        /// <summary>
        /// Fills the server and database fields from the preferences found at the entered URL;
        /// nothing is saved until Test Connection is pressed.
        /// </summary>
        private void buttonURL_Click(object sender, EventArgs e)
        {
            FormURL dlgURL = new FormURL();
            if (dlgURL.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns the entered URL in its Tag.
                FlowConnect flow = new FlowConnect((string)dlgURL.Tag);
                if (flow != null)
                {
                    ICollection<FlowPreferenceItem> preferences = flow.GetPreferences();
                    string dbLocation = preferences.GetValue("DBLocation");
                    string dbName = preferences.GetValue("DBName");
                    
                    // Both values must be non-empty for either field to change.
                    if (dbLocation.Length > 0 && dbName.Length > 0)
                    {
                        textBoxMysqlServer.Text = dbLocation;
                        textBoxMysqlDatabase.Text = dbName;
                    }
                    else
                    {
                        MessageBox.Show("Couldn't get attributes from that url");
                    }
                }
                else
                {
                    MessageBox.Show("Couldn't get attributes from that url");
                }
            }
        }

        private void readTodaysLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorLog.ShowCurrentLog();
        }

        private void reportABugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.StartProcessSupport();
        }

        /// <summary>
        /// Same check as at startup, run on demand, with the resulting label text also shown in a
        /// message box.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel1.IsLink = false;

            if (CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion))
            {
                toolStripStatusLabel1.Text = Application.ProductName + " is up-to-date";
            }
            else
            {
                if (CheckForUpdates.GetCurrentVersion(Application.ProductName).Length == 0)
                {
                    toolStripStatusLabel1.Text = Application.ProductName + " is not in the Check For Updates database";
                }
                else
                {
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = "An update is available for " + Application.ProductName;
                }
            }

            MessageBox.Show(toolStripStatusLabel1.Text);
        }

        private void buttonPlayPause_Click(object sender, EventArgs e)
        {
            ToggleEnabledStatus(!Globals.enabled);
        }

        /// <summary>
        /// Looks up the hub id for the chosen name and reloads the topic list for that hub. A
        /// SelectedIndex of -1 during list rebuilds is ignored.
        /// </summary>
        private void comboBoxContentGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxContentGroup.SelectedIndex >= 0)
            {
                Globals.contentGroup = comboBoxContentGroup.Text;
                hubID = contentGroups[Globals.contentGroup];
                ReadDBTopics();
            }
        }

        private void checkBoxAirs_CheckedChanged(object sender, EventArgs e)
        {
            Globals.airs = checkBoxAirs.Checked;
        }

        /// <summary>
        /// The IsBusy check keeps runs from overlapping, since RunWorkerAsync throws while the
        /// worker is still busy.
        /// </summary>
        private void timerTestDatabase_Tick(object sender, EventArgs e)
        {
            if (!bgWorkerTestDatabase.IsBusy)
            {
                bgWorkerTestDatabase.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only tries to open the UI connection; the completion handler reads the connection state.
        /// </summary>
        private void bgWorkerTestDatabase_DoWork(object sender, DoWorkEventArgs e)
        {
            DBInitGUI();
            DBConnectGUI();
        }

        /// <summary>
        /// Acts only on success; on failure timerTestDatabase stays enabled and tries again on its
        /// next tick.
        /// </summary>
        private void bgWorkerTestDatabase_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_dbConnGUI.State == ConnectionState.Open)
            {
                ToggleDBStatus(true);
                DBDisconnectGUI();
            }
        }

        /// <summary>
        /// IsLink is set only when an update is available, so other label texts do nothing when
        /// clicked.
        /// </summary>
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            if (toolStripStatusLabel1.IsLink)
            {
                try
                {
                    Process.Start(CheckForUpdates.GetInstallerURL(Application.ProductName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Trouble downloading new build: " + ex.Message);
                }
            }
        }

        private void clearTodaysLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErrorLog.ClearCurrentLog();
        }

        /// <summary>
        /// Opens the logs folder under the data directory in Windows Explorer.
        /// </summary>
        private void openLogsDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", Globals.dataDir + @"\logs");
        }

        private void contactElrofenLakeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.StartProcessContactUs();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.ShowAbout();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fires every 86400000 ms (24 hours): removes logs older than 30 days and refreshes the
        /// update message without a message box.
        /// </summary>
        private void timerDaily_Tick(object sender, EventArgs e)
        {
            ErrorLog.FlushOldLogs(DateTime.Now.AddDays(-30));

            toolStripStatusLabel1.IsLink = false;

            if (CheckForUpdates.IsUpToDate(Application.ProductName, Application.ProductVersion))
            {
                toolStripStatusLabel1.Text = Application.ProductName + " is up-to-date";
            }
            else
            {
                if (CheckForUpdates.GetCurrentVersion(Application.ProductName).Length == 0)
                {
                    toolStripStatusLabel1.Text = Application.ProductName + " is not in the Check For Updates database";
                }
                else
                {
                    toolStripStatusLabel1.IsLink = true;
                    toolStripStatusLabel1.Text = "An update is available for " + Application.ProductName;
                }
            }
        }

        /// <summary>
        /// One feed directory mapped to one topic name, plus the time of the last XML file read for
        /// it.
        /// </summary>
        public class Map
        {
            public string feed = string.Empty;
            public string topic = string.Empty;
            /// <summary>
            /// Starts one year before the map was created so the first file time compared is almost
            /// sure to differ and the file gets read; ReadFeed updates it after each file is read.
            /// </summary>
            public DateTime lastModified = DateTime.Now.AddYears(-1);

            public Map(string feed, string topic)
            {
                this.feed = feed;
                this.topic = topic;
            }
        }
    }
}
