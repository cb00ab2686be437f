/*
 * Checks the reader form and the Globals settings through the Harness helpers. Each test starts
 * from Reset or from a deleted settings file, then sets up map lines, feed files or settings text.
 * It then drives the form inside WithForm and checks its controls, private fields, the maps file,
 * and the agent_status or story rows. The settings test must run its steps in this order, because
 * each read depends on the file the step before left behind.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPReader;
using Xunit;
using static Harness;

/// <summary>
/// The rules and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void MapsSkipMalformedLinesAndRoundTrip()
    {
        Reset();
        // The empty line, the line with no pipe and the three-part line are all dropped, so only
        // the two-field lines are listed and saved back.
        Maps("National|News", "", "broken", "a|b|c", "Sports|Games");
        WithForm(form => Assert.Equal(new[] { "National => News", "Sports => Games" }, Get<ListBox>(form, "listBoxMaps").Items.Cast<string>()));
        Assert.Equal("National|News\nSports|Games\n", File.ReadAllText(MapsFile));
    }

    [Fact]
    public void SettingsAreCreatedOnFirstRunRoundTripAndKeepDefaultsForMissingKeys()
    {
        // With no settings file, ReadPreferences writes one from the current globals, so "first"
        // shows up as Server=first.
        File.Delete(Settings);
        Globals.MySQLServer = "first";
        Globals.ReadPreferences();
        Assert.Contains("Server=first", File.ReadAllText(Settings));

        // This file has only the FTP interval, so the server must keep its earlier value.
        File.WriteAllText(Settings, "[FTP]\nRead Interval=9\n");
        Globals.ReadPreferences();
        Assert.Equal(9, Globals.FTPclock);
        Assert.Equal("first", Globals.MySQLServer);

        // The values are changed after the write, so only the read can bring back false and
        // "East".
        Globals.airs = false;
        Globals.contentGroup = "East";
        Globals.WritePreferences();
        Globals.airs = true;
        Globals.contentGroup = "Global";
        Globals.ReadPreferences();
        Assert.False(Globals.airs);
        Assert.Equal("East", Globals.contentGroup);
        Assert.Equal(9, Globals.FTPclock);
    }

    [Fact]
    public void AFailedReadIsReportedAsAFailedHeartbeat()
    {
        Reset();
        // The mapped source folder is named missing, so the read fails.
        Maps(Run + "missing|News");
        WithForm(form =>
        {
            string status = ReadNow(form);
            Assert.DoesNotContain("Stories Added", status);
            Assert.Equal(0, System.Convert.ToInt32(Scalar("SELECT active FROM agent_status")));
            Assert.Contains((string)Scalar("SELECT status FROM agent_status"), status);
        });
    }

    [Fact]
    public void AReadWhileTheFtpStatusIsDownGivesTheButtonsBack()
    {
        Reset();
        // A wrong password makes the FTP check fail when the form loads.
        File.WriteAllText(Settings, File.ReadAllText(Settings).Replace("ftppass", "wrong"));
        WithForm(form =>
        {
            Assert.False(Get<bool>(form, "m_ftpOK"));
            Assert.True(Get<Button>(form, "buttonReadNow").Enabled);
            ReadNow(form);
            Assert.True(Get<Button>(form, "buttonPlayPause").Enabled);
            Assert.True(Get<Button>(form, "buttonReadNow").Enabled);
            Assert.True(Get<Timer>(form, "timerFTP").Enabled);
        });
    }

    [Fact]
    public void ReadNowReadsTheFeedFoldersInsideTheFtpDirectory()
    {
        Reset();
        Feed("dir/Arts", "arts.xml", Item("arts-1", "Gallery opens", "<p>Art</p>"));
        Maps("Arts|Canada");
        WithForm(form =>
        {
            SetText(form, "textBoxDir", Run + "dir");
            Click(form, "buttonTestFTPConnect_Click");
            Assert.Contains("Stories Added: 1", ReadNow(form));
            Assert.Equal("arts-1", Scalar("SELECT s.datafeedChar FROM story s JOIN story_topic t ON t.id=s.topicID WHERE t.name='Canada'"));
        });
    }

    [Fact]
    public void AnFtpTestConnectionLeavesAPausedFeedPaused()
    {
        Reset();
        WithForm(form =>
        {
            // The feed is paused first, so the connection test must not restart the timer or the
            // button.
            Click(form, "buttonPlayPause_Click");
            Click(form, "buttonTestFTPConnect_Click");
            Assert.False(Get<Timer>(form, "timerFTP").Enabled);
            Assert.False(Get<Button>(form, "buttonReadNow").Enabled);
        });
    }
}
