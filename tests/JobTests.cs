/*
 * Each test starts from Reset and arranges files, rows and feed folders. It then drives FormMain
 * through WithForm by calling its handlers and reading its private fields. Finally it checks the
 * database, settings.ini, maps file, logs or recorded messages. The tests run one at a time, as
 * the assembly attribute in Harness requires, because they share the database and static state
 * such as Globals and Harness.Messages. One test instead launches the built program as separate
 * processes to check the single-instance lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CPReader;
using Xunit;
using static Harness;

/// <summary>
/// One test for each job of JOBS.md, through FormMain as the program joins it.
/// </summary>
public class JobTests
{
    [Fact]
    public void StartLoadsSettingsConnectsBothAndShowsUpdateState()
    {
        Reset();
        Directory.CreateDirectory(Logs);
        string old = Path.Combine(Logs, "old.log");
        File.WriteAllText(old, "old");
        // Aged 31 days, so the start-up flush is expected to delete it.
        File.SetLastWriteTime(old, DateTime.Now.AddDays(-31));
        Maps("National|News");
        // Listed version 0.1 is below the program's 1.0.0, so the start-up check is expected to
        // report it up to date.
        Updates(Product + "|0.1|setup|");

        WithForm(form =>
        {
            Assert.False(File.Exists(old));
            // Single() also proves that old.log is gone and only today's log remains.
            Assert.Contains("Application Launched", File.ReadAllText(Directory.GetFiles(Logs).Single()));
            Assert.True(Get<bool>(form, "m_dbOK"));
            Assert.True(Get<bool>(form, "m_ftpOK"));
            Assert.Contains("National", Get<ListBox>(form, "listBoxTopicsFTP").Items.Cast<string>());
            // The maps line "National|News" is expected to show as "National => News".
            Assert.Equal(new[] { "National => News" }, Get<ListBox>(form, "listBoxMaps").Items.Cast<string>());
            Assert.EndsWith("is up-to-date", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            Assert.True(Get<Button>(form, "buttonReadNow").Enabled);
        });
    }

    [Fact]
    public void SecondStartOpensNoSecondWindow()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CPReader.exe");
        // The same path SingleApplication builds from the temp folder and the product name.
        string lockFile = Path.Combine(Path.GetTempPath(), "CP Reader.lock");
        ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        // The launched program gets a settings file here, copied from the test settings but naming
        // feed_db; an existing one is left unchanged.
        string settings = "/usr/share/Elrofen Lake/CP Reader/settings.ini";
        if (!File.Exists(settings))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(settings));
            File.WriteAllText(settings, File.ReadAllText(Settings).Replace("feed_test", "feed_db"));
        }

        using (Process first = Process.Start(info))
        {
            try
            {
                // Waits until probing fails, meaning the first process has taken the lock.
                Pump(() => !TryLock(lockFile));
                using (Process second = Process.Start(info))
                {
                    // The second process must exit on its own within 30 s; if it opened a window,
                    // it would keep running.
                    Assert.True(second.WaitForExit(30000));
                }

                // The first instance must still be running after the second one exits.
                Assert.False(first.HasExited);
            }
            finally
            {
                // Killed in finally so a failed assertion doesn't leave it running and holding the
                // lock.
                first.Kill();
            }
        }
    }

    private static bool TryLock(string path)
    {
        using (FileStream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
        {
            try
            {
                // Locks and unlocks at once, so probing never keeps the lock the program needs; a
                // conflicting lock raises IOException.
                stream.Lock(0, 1);
                stream.Unlock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }

    [Fact]
    public void TestMySqlConnectionSendsHeartbeatFindsSourceAndHubs()
    {
        Reset();
        WithForm(form =>
        {
            Sql("TRUNCATE TABLE sources");
            Sql("INSERT INTO sr_users_hub (hub_name) VALUES ('East')");
            // Clicked twice with sources emptied; the later assertion expects exactly one source
            // row, so a repeated test adds no duplicate.
            Click(form, "buttonTestDBConnect_Click");
            Click(form, "buttonTestDBConnect_Click");

            Assert.Equal("Successful connection to database.", Messages.Last());
            // The test expects the connection test to write a heartbeat row for module 'Story'.
            Assert.Equal("Datafeed Active", Scalar("SELECT status FROM agent_status WHERE module='Story'"));
            Assert.Equal(new[] { "The Canadian Press" }, Column("SELECT name FROM sources"));
            Assert.Equal(Convert.ToInt32(Scalar("SELECT id FROM sources")), Get<int>(form, "m_dataSourceID"));
            Assert.Contains("East", Get<ComboBox>(form, "comboBoxContentGroup").Items.Cast<string>());

            // With a wrong password the test expects the failure message, m_dbOK false and Read
            // Now disabled, and also expects the settings file to be saved with the failing value.
            SetText(form, "textBoxMysqlPassword", "wrong");
            Click(form, "buttonTestDBConnect_Click");
            Assert.Equal("Could not connect to database.", Messages.Last());
            Assert.False(Get<bool>(form, "m_dbOK"));
            Assert.False(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.Contains("Password=wrong", File.ReadAllText(Settings));
        });
    }

    [Fact]
    public void TestFtpConnectionListsFeedFolders()
    {
        Reset();
        WithForm(form =>
        {
            ListBox feeds = Get<ListBox>(form, "listBoxTopicsFTP");
            // Cleared first, so the assertion shows that the button refilled the list.
            feeds.Items.Clear();
            Click(form, "buttonTestFTPConnect_Click");
            Assert.Equal("Successful connection to ftp.", Messages.Last());
            Assert.Contains("Sports", feeds.Items.Cast<string>());

            SetText(form, "textBoxPassword", "wrong");
            Click(form, "buttonTestFTPConnect_Click");
            Assert.False(Get<bool>(form, "m_ftpOK"));
            Assert.Contains("Password=wrong", File.ReadAllText(Settings));
        });
    }

    [Fact]
    public void GetDBInfoFromUrlFillsServerAndDatabase()
    {
        Reset();
        WithForm(form =>
        {
            string url = "localhost/chameleon";
            // Fills the URL dialog's only text box and presses OK, which goes through FormURL's
            // click handler.
            OnDialog = dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = url;
                dialog.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
            };
            // Set to other values, so the assertions show that the button replaced them.
            SetText(form, "textBoxMysqlServer", "elsewhere");
            SetText(form, "textBoxMysqlDatabase", "other");
            Click(form, "buttonURL_Click");
            Assert.Equal("127.0.0.1", Get<TextBox>(form, "textBoxMysqlServer").Text);
            Assert.Equal("feed_db", Get<TextBox>(form, "textBoxMysqlDatabase").Text);

            // A URL expected to yield no preferences gives the error message, yet Globals.flowURL
            // still keeps what was typed, because FormURL stores it on OK.
            url = "localhost/nothing";
            Click(form, "buttonURL_Click");
            Assert.Equal("Couldn't get attributes from that url", Messages.Last());
            Assert.Equal("localhost/nothing", Globals.flowURL);
        });
    }

    [Fact]
    public void FlowSettingsSetIntervalAirsAndContentGroup()
    {
        Reset();
        // Hubs 7 and 8 with one topic each, plus a topic with no hub. 'Created' is not in the
        // table yet, and the read is expected to create it.
        Sql("INSERT INTO sr_users_hub (ID, hub_name) VALUES (7, 'East'), (8, 'West')");
        Sql("INSERT INTO story_topic (name, hubID) VALUES ('Open', NULL), ('EastNews', 7), ('WestNews', 8)");
        string folder = Feed("flow", "f.xml", Item("f1", "T", "<p>x</p>"));
        Maps(folder + "|Created");

        WithForm(form =>
        {
            // 7 minutes is expected to show as "7:00" and to be saved as Read Interval=7.
            Get<NumericUpDown>(form, "numericUpDownTimeFTP").Value = 7;
            Assert.Equal("7:00", Get<TextBox>(form, "textBoxClock").Text);
            // With Airs unchecked, the stored story is expected to have output 0.
            Get<CheckBox>(form, "checkBoxAirs").Checked = false;
            // With no content group chosen, only the topic without a hub is listed; choosing East
            // lists East's topic instead.
            Assert.Equal(new[] { "Open" }, Get<ListBox>(form, "listBoxTopicsDB").Items.Cast<string>());

            Get<ComboBox>(form, "comboBoxContentGroup").SelectedItem = "East";
            Assert.Equal(new[] { "EastNews" }, Get<ListBox>(form, "listBoxTopicsDB").Items.Cast<string>());
            Assert.Contains("Stories Added: 1", ReadNow(form));
        });

        // The topic created during the read is expected to get the chosen hub's id, 7.
        Assert.Equal(7, Convert.ToInt32(Scalar("SELECT hubID FROM story_topic WHERE name='Created'")));
        Assert.Equal(0, Convert.ToInt32(Scalar("SELECT output FROM story WHERE datafeedChar='f1'")));
        Assert.Contains("Read Interval=7", File.ReadAllText(Settings));

        // On a second start, the chosen group and the created topic are expected to persist.
        WithForm(form =>
        {
            Assert.Equal("East", Get<ComboBox>(form, "comboBoxContentGroup").Text);
            Assert.Equal(new[] { "Created", "EastNews" }, Get<ListBox>(form, "listBoxTopicsDB").Items.Cast<string>());
        });
    }

    [Fact]
    public void MappingsAreAddedDeletedRefreshedAndKept()
    {
        Reset();
        Sql("INSERT INTO story_topic (name) VALUES ('News')");
        WithForm(form =>
        {
            ListBox feeds = Get<ListBox>(form, "listBoxTopicsFTP");
            ListBox maps = Get<ListBox>(form, "listBoxMaps");
            feeds.SelectedItem = "National";
            Click(form, "buttonAddMap_Click");
            feeds.SelectedItem = "Sports";
            Click(form, "buttonAddMap_Click");
            maps.SelectedIndex = 0;
            Click(form, "buttonDeleteMap_Click");
            Assert.Equal(new[] { "Sports => News" }, maps.Items.Cast<string>());

            Sql("INSERT INTO story_topic (name) VALUES ('Later')");
            Click(form, "buttonRefreshTopics_Click");
            Assert.Contains("Later", Get<ListBox>(form, "listBoxTopicsDB").Items.Cast<string>());
        });

        WithForm(form => Assert.Equal(new[] { "Sports => News" }, Get<ListBox>(form, "listBoxMaps").Items.Cast<string>()));
    }

    [Fact]
    public void ReadFeedInsertsCleanedStoriesWithPhotosAndDeletesThoseThatLeft()
    {
        Reset();
        // A cp:Photo with Src, Height and Width; the test expects a media row named 'pic' with ext
        // 'jpg', height 8 and width 12, holding the file's bytes.
        string photo = "<cp:ContentMetadata><cp:Media><cp:Photo Src=\"pic.jpg\" Height=\"8\" Width=\"12\" /></cp:Media></cp:ContentMetadata>";
        string folder = Feed("read", "a.xml",
            Item("r1", "Ferry \"back\"", "<p>Ships \"sail\".</p><p>Crews <b>cheer</b>.</p>", photo),
            Item("r2", "Second", "<p>Two</p>"));
        // Same folder, but the test expects only a.xml's r1 and r2 to be stored, not r3.
        Feed("read", "b.xml", Item("r3", "Other file", "<p>Three</p>"));
        byte[] image = File.ReadAllBytes("../../../../stubs/feeds/National/ferry.jpg");
        File.WriteAllBytes(Path.Combine(FtpRoot, folder, "pic.jpg"), image);
        // The mapping is listed twice, but only one 'Fresh' topic row is expected.
        Maps(folder + "|Fresh", folder + "|Fresh");

        WithForm(form =>
        {
            Assert.Contains("Stories Added: 2", ReadNow(form));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM story_topic WHERE name='Fresh'")));
            Assert.Equal(new[] { "r1", "r2" }, Column("SELECT datafeedChar FROM story ORDER BY id"));
            // Expected cleaning removes tags and double quotes and joins paragraphs with a blank
            // line.
            Assert.Equal("Ships sail.\n\nCrews cheer.", Scalar("SELECT storyText FROM story WHERE datafeedChar='r1'"));
            Assert.Equal("Ferry back", Scalar("SELECT header FROM story WHERE datafeedChar='r1'"));
            Assert.Equal(Scalar("SELECT id FROM sources"), Scalar("SELECT sourceID FROM story WHERE datafeedChar='r1'"));
            Assert.Equal(image, (byte[])Scalar("SELECT media FROM media WHERE name='pic' AND height=8 AND width=12 AND ext='jpg'"));
            Assert.Equal(Scalar("SELECT id FROM story WHERE datafeedChar='r1'"), Scalar("SELECT storyID FROM story_media"));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT active FROM agent_status")));

            // Rewriting a.xml a minute newer and without r2 is expected to add nothing and delete
            // r2, since it left the feed.
            Feed("read", "a.xml", Item("r1", "Ferry", "<p>Ships</p>"));
            Assert.Contains("Stories Added: 0", ReadNow(form));
            Assert.Equal(new[] { "r1" }, Column("SELECT datafeedChar FROM story"));
        });
    }

    [Fact]
    public void PlayPauseTurnsTheFeedOffAndOn()
    {
        Reset();
        WithForm(form =>
        {
            // The first click pauses, and the second one resumes; each is expected to beat with
            // the matching status.
            Click(form, "buttonPlayPause_Click");
            Assert.False(Globals.enabled);
            Assert.False(Get<System.Windows.Forms.Timer>(form, "timerFTP").Enabled);
            Assert.False(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.Equal("Datafeed Inactive", Scalar("SELECT status FROM agent_status WHERE active=0"));

            Click(form, "buttonPlayPause_Click");
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timerFTP").Enabled);
            Assert.True(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.Equal("Datafeed Active", Scalar("SELECT status FROM agent_status WHERE active=1"));
            // Still one row after two heartbeats.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM agent_status")));
        });
    }

    [Fact]
    public void DatabaseRetryBringsTheStatusBackUp()
    {
        // Starts on port 3399, where connecting is expected to fail and the retry timer to run.
        Reset("3399");
        WithForm(form =>
        {
            Assert.False(Get<bool>(form, "m_dbOK"));
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timerTestDatabase").Enabled);

            // Restores the port and fires the tick by hand instead of waiting for the timer. Pump
            // allows the check to finish later.
            Globals.MySQLPort = "3306";
            Click(form, "timerTestDatabase_Tick");
            Pump(() => Get<bool>(form, "m_dbOK"));
            Assert.True(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.False(Get<System.Windows.Forms.Timer>(form, "timerTestDatabase").Enabled);
        });
    }

    [Fact]
    public void DailyTimerFlushesOldLogsAndChecksForUpdates()
    {
        Reset();
        Updates(Product + "|0.1|setup|");
        WithForm(form =>
        {
            string old = Path.Combine(Logs, "stale.log");
            File.WriteAllText(old, "old");
            // Aged 40 days, so the daily tick is expected to delete it. Version 99.0 makes the
            // same tick report an update and turn the status label into a link.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
            Updates(Product + "|99.0|setup|");
            Click(form, "timerDaily_Tick");
            Assert.False(File.Exists(old));
            ToolStripStatusLabel label = Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
            Assert.Equal("An update is available for " + Product, label.Text);
            Assert.True(label.IsLink);
        });
    }

    [Fact]
    public void LogsAreShownClearedAndTheirFolderOpened()
    {
        Reset();
        // Puts a script named explorer.exe first on PATH. It writes its arguments to 'seen', so
        // the test can read which folder the program asked to open.
        string bin = Path.Combine(Path.GetTempPath(), Run + "bin");
        string seen = Path.Combine(bin, "seen");
        Directory.CreateDirectory(bin);
        File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\nprintf '%s' \"$*\" > '" + seen + "'\n");
        Process.Start("chmod", "+x " + bin + "/explorer.exe").WaitForExit();
        Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

        WithForm(form =>
        {
            Click(form, "readTodaysLogToolStripMenuItem_Click");
            // The log viewer's text box is recorded by the default dialog handling.
            Assert.Contains("Application Launched", Messages.Last());

            Click(form, "clearTodaysLogToolStripMenuItem_Click");
            Assert.Equal("", File.ReadAllText(Directory.GetFiles(Logs).Single()));

            Click(form, "openLogsDirectoryToolStripMenuItem_Click");
            Pump(() => File.Exists(seen), 10);
            // Backslashes are removed before comparing, and the expected value joins
            // Globals.dataDir and "logs" directly.
            Assert.Equal(Globals.dataDir + "logs", File.ReadAllText(seen).Replace(@"\", ""));
        });
    }

    [Fact]
    public void BugReportContactAndAboutTellTheUser()
    {
        Reset();
        WithForm(form =>
        {
            Click(form, "reportABugToolStripMenuItem_Click");
            // The test expects opening the address to fail here, so the message box from
            // StartProcess, which names the address, is the last message.
            Assert.Contains("http://www.elrofenlake.example/support", Messages.Last());
            Click(form, "contactElrofenLakeToolStripMenuItem_Click");
            Assert.Contains("mailto:support@elrofenlake.example", Messages.Last());
            Click(form, "aboutToolStripMenuItem_Click");
            // Expects the product name, a newline and "Version 1.0.0".
            Assert.Contains(Product + "\nVersion 1.0.0", Messages.Last());
        });
    }

    [Fact]
    public void CheckForUpdatesGivesEachOutcomeAndTheLinkStartsTheInstaller()
    {
        Reset();
        string product = Product;
        string seen = Path.Combine(Path.GetTempPath(), Run + "installed");
        string installer = Path.Combine(Path.GetTempPath(), Run + "setup.sh");
        // The installer script creates 'seen', so the test can tell that the status link ran it.
        File.WriteAllText(installer, "#!/bin/sh\ntouch '" + seen + "'\n");
        Process.Start("chmod", "+x " + installer).WaitForExit();

        WithForm(form =>
        {
            // Three outcomes in turn: a listed version below the program's, the product missing
            // from the list, and a listed version above it.
            Updates(product + "|0.1|" + installer + "|");
            Click(form, "checkForUpdatesToolStripMenuItem_Click");
            Assert.Equal(product + " is up-to-date", Messages.Last());

            Updates("Another|1.0|x|");
            Click(form, "checkForUpdatesToolStripMenuItem_Click");
            Assert.Equal(product + " is not in the Check For Updates database", Messages.Last());

            Updates(product + "|99.0|" + installer + "|");
            Click(form, "checkForUpdatesToolStripMenuItem_Click");
            Assert.Equal("An update is available for " + product, Messages.Last());
            Click(form, "toolStripStatusLabel1_Click");
            Pump(() => File.Exists(seen), 10);
        });
    }

    [Fact]
    public void CloseSendsHeartbeatAndWritesMapsAndSettings()
    {
        Reset();
        Maps("National|News");
        WithForm(form =>
        {
            // Deleting both files while the form is open means that whatever exists afterwards was
            // written when the form closed.
            File.Delete(Settings);
            File.Delete(MapsFile);
        });

        Assert.Equal("Application Closed", Scalar("SELECT status FROM agent_status WHERE active=0"));
        // Maps are expected to be saved as one "feed|topic" line ending in "\n".
        Assert.Equal("National|News\n", File.ReadAllText(MapsFile));
        Assert.Contains("Server=127.0.0.1", File.ReadAllText(Settings));
    }
}
