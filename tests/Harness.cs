/*
 * Drives FormMain in-process for the tests. Reset puts the tables, settings.ini, maps file and
 * logs into a known state. WithForm shows the form and waits until its loading panel hides. While
 * the form runs, a timer answers every other window that opens by recording its text and closing
 * it. Private fields and handlers are reached by reflection, and Sql, Scalar and Column run
 * parameterised queries against feed_test. Feed and Item write RSS files into per-run folders
 * under the FTP root. All of this state is static, so each test calls Reset first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CPReader;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens FormMain against the MariaDB (feed_test) and FTP server that services.sh starts, pumps its
/// messages, answers its dialogs and reads its private state.
/// </summary>
static class Harness
{
    /// <summary>
    /// CPREADER_FTP_ROOT can move the FTP root; the directory must already exist, because the
    /// static constructor lists it.
    /// </summary>
    public static readonly string FtpRoot = Environment.GetEnvironmentVariable("CPREADER_FTP_ROOT") ?? "/tmp/cpreader-ftp";
    /// <summary>
    /// A per-process prefix taken from clock ticks keeps this run's feed folders apart from earlier
    /// ones. Because it starts with "t", the next run's static constructor removes them.
    /// </summary>
    public static readonly string Run = "t" + DateTime.Now.Ticks;
    public static readonly string Settings = Path.Combine(Globals.dataDir, "settings.ini");
    public static readonly string MapsFile = Path.Combine(Globals.dataDir, "maps.txt");
    public static readonly string Logs = Path.Combine(Globals.dataDir, "logs");
    public static readonly string UpdatesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates.txt");
    /// <summary>Application.ProductName as FormMain sees it.</summary>
    public const string Product = "CP Reader";
    /// <summary>
    /// Texts of message boxes and of closed dialogs, in the order seen; tests mostly check
    /// Messages.Last().
    /// </summary>
    public static readonly List<string> Messages = new List<string>();
    /// <summary>Answers a dialog other than a message box; by default its text boxes are recorded and it is closed.</summary>
    public static Action<Form> OnDialog;

    /// <summary>
    /// Runs once, before Harness is first used, and deletes every folder in the FTP root whose name
    /// starts with "t". Folders with other names are left in place.
    /// </summary>
    static Harness()
    {
        // The feed folders that earlier runs wrote to the FTP server.
        foreach (string dir in Directory.GetDirectories(FtpRoot, "t*"))
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>Clean tables, settings pointing at this machine, no maps, no logs, no dialogs seen.</summary>
    public static void Reset(string mysqlPort = "3306")
    {
        foreach (string table in new[] { "sr_users_hub", "story_topic", "story", "media", "story_media", "sources", "agent_status" })
        {
            // TRUNCATE empties each table and also restarts its auto-increment counter.
            Sql("TRUNCATE TABLE " + table);
        }

        // mysqlPort lets a test point the program at a port where connecting fails; the INI text
        // uses "\n" line ends.
        File.WriteAllText(Settings, "[MySQL]\nServer=127.0.0.1\nUserid=dbuser\nPassword=feedpass\nPort=" + mysqlPort + "\nDatabase=feed_test\n" +
            "[Flow]\nURL=localhost/chameleon\nContent Group=Global\n[FTP]\nURL=127.0.0.1\nUserid=ftpuser\nPassword=ftppass\nDirectory=\nRead Interval=5\n" +
            "[Datafeed]\nEnabled=True\nAirs=True\n");
        // File.Delete does nothing when the file is missing, so this also works on a first run.
        File.Delete(MapsFile);
        if (Directory.Exists(Logs))
        {
            Directory.Delete(Logs, true);
        }

        Messages.Clear();
        // Drops a handler left by an earlier test, so dialogs fall back to record-and-close.
        OnDialog = null;
    }

    /// <summary>Shows the form, lets its load finish, runs the test and closes it.</summary>
    public static void WithForm(Action<FormMain> test)
    {
        // With a Windows Forms synchronization context on this thread, BackgroundWorker completion
        // events come back here while messages are pumped.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // A Windows Forms timer ticks only while messages are pumped. It therefore also fires
        // inside a modal dialog's own loop, which is how dialogs that would block the test thread
        // get answered.
        using (System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 100 })
        {
            dialogs.Tick += (s, e) => AnswerDialogs();
            dialogs.Start();
            FormMain form = new FormMain();
            try
            {
                form.Show();
                // Waits up to 60 s for panelLoading to hide, taken as the end of the form's
                // start-up work.
                Pump(() => !Get<Panel>(form, "panelLoading").Visible);
                test(form);
            }
            finally
            {
                // Close runs the form's closing code, which the close test checks, before Dispose
                // releases it.
                form.Close();
                form.Dispose();
            }
        }
    }

    private static void AnswerDialogs()
    {
        // ToList copies the open forms first, because closing one changes Application.OpenForms
        // while it is being enumerated.
        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is FormMain)).ToList())
        {
            // A form with a private msgbox_text field is treated as a message box.
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(form));
                form.Close();
            }
            else if (OnDialog != null)
            {
                OnDialog(form);
            }
            else
            {
                // Default for any other dialog: the contents of its text boxes, such as the log
                // viewer's text, are recorded, and the dialog is closed.
                Messages.AddRange(form.Controls.OfType<TextBox>().Select(t => t.Text));
                form.Close();
            }
        }
    }

    public static void Pump(Func<bool> done, int seconds = 60)
    {
        // Past the deadline a TimeoutException fails the test instead of letting it hang.
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            if (DateTime.Now > end)
            {
                throw new TimeoutException();
            }

            // DoEvents runs queued messages, timer ticks and worker completions; the 20 ms sleep
            // stops the loop from spinning.
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    public static T Get<T>(object o, string name)
    {
        // A wrong name makes GetField return null, and GetValue then throws; a wrong T makes the
        // cast throw.
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }

    /// <summary>Calls the event handler that the control calls.</summary>
    public static void Click(FormMain form, string handler)
    {
        // Handlers get a null sender and empty args. DoEvents then handles whatever they queued.
        typeof(FormMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        Application.DoEvents();
    }

    public static void SetText(FormMain form, string control, string text)
    {
        Get<Control>(form, control).Text = text;
    }

    /// <summary>Read Now, then waits for the read to finish; returns the status box.</summary>
    public static string ReadNow(FormMain form)
    {
        Click(form, "buttonReadNow_Click");
        TextBox status = Get<TextBox>(form, "textBoxStatus");
        // Done once the worker is no longer busy and the status box no longer shows "Reading
        // Feed".
        Pump(() => !Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorkerFTP").IsBusy && !status.Text.Contains("Reading Feed"));
        return status.Text;
    }

    /// <summary>Writes a feed file into a folder of this run on the FTP server, a minute newer than before.</summary>
    public static string Feed(string folder, string file, params string[] items)
    {
        string dir = Path.Combine(FtpRoot, Run + folder);
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, file);
        // A new file is dated one hour back, and each rewrite sets a time one minute after the
        // previous one. Example: first write at now−60 min, the rewrite at now−59 min, so the file
        // looks newer even when rewritten within the same second.
        DateTime time = File.Exists(path) ? File.GetLastWriteTime(path).AddMinutes(1) : DateTime.Now.AddHours(-1);
        // Declares the cp namespace so that the cp: elements in photo items parse.
        File.WriteAllText(path, "<rss xmlns:cp=\"http://www.thecanadianpress.com/schemas/2010/09/cpcm\"><channel>" + string.Concat(items) + "</channel></rss>");
        File.SetLastWriteTime(path, time);
        // Returns the folder name as the FTP server lists it, e.g. Run + "read", which tests put
        // into maps lines.
        return Run + folder;
    }

    public static string Item(string guid, string title, string description, string photo = "")
    {
        // The description goes inside CDATA so its HTML arrives as text; the photo XML is placed
        // inside the item.
        return string.Format("<item><guid>{0}</guid><title>{1}</title><description><![CDATA[{2}]]></description>{3}</item>", guid, title, description, photo);
    }

    public static void Maps(params string[] lines)
    {
        // One "feed|topic" line each, as the program's maps file holds them.
        File.WriteAllLines(MapsFile, lines);
    }

    public static void Updates(string line)
    {
        // Overwrites updates.txt in the test's base directory, the same place CheckForUpdates
        // reads from.
        File.WriteAllText(UpdatesFile, line);
    }

    public static void Sql(string sql, params object[] values)
    {
        Query(sql, values, c => c.ExecuteNonQuery());
    }

    public static object Scalar(string sql, params object[] values)
    {
        return Query(sql, values, c => c.ExecuteScalar());
    }

    public static List<string> Column(string sql, params object[] values)
    {
        return Query(sql, values, c =>
        {
            List<string> rows = new List<string>();
            using (MySqlDataReader reader = c.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(Convert.ToString(reader.GetValue(0)));
                }
            }

            return rows;
        });
    }

    private static T Query<T>(string sql, object[] values, Func<MySqlCommand, T> run)
    {
        // A fixed connection string, independent of settings.ini, so tests can change the
        // program's settings without affecting their own queries.
        using (MySqlConnection connection = new MySqlConnection("server=127.0.0.1;user id=dbuser;password=feedpass;database=feed_test;CharSet=utf8mb4"))
        using (MySqlCommand command = new MySqlCommand(sql, connection))
        {
            for (int i = 0; i < values.Length; i++)
            {
                // Values bind by position to @0, @1 and so on.
                command.Parameters.AddWithValue("@" + i, values[i]);
            }

            connection.Open();
            return run(command);
        }
    }
}
