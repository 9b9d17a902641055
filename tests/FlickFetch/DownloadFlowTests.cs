/*
 * Runs the main window's download flow end to end. NewMain builds a FormMain over a fresh settings
 * file in a per-test temp folder and points appDir at the bin folder, so downloads start
 * download.exe and the tools from there. Each test body runs on its own STA thread through RunSta,
 * which disposes leftover forms and rethrows failures on the test thread. Until polls files after
 * the window is gone, while PumpUntil pumps messages so the live window handles the downloader's
 * reports and its timers. Results are read from the queue ListView, database.txt and the videos
 * folder.
 */
extern alias flickfetch;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using flickfetch::FlickFetch;
using Xunit;

namespace Tests.FlickFetch
{
    /// <summary>
    /// The main window's download flow and queue, each job through FormMain as the program
    /// builds it, against the service stand-in; download.exe and the tool stand-ins run from bin/.
    /// </summary>
    [Collection("StandIn")]
    public class DownloadFlowTests : IDisposable
    {
        /// <summary>
        /// Names the flow is expected to give the two episodes, used for both the file and the
        /// database line.
        /// </summary>
        private const string TvEpisode = "https://areena.yle.fi/1-4100011";
        private const string TvName = "Metsän väki - 2024-03-05 - Kausi 01 - Jakso 01 - Karhu";
        private const string Podcast = "https://areena.yle.fi/podcastit/1-4300011";
        private const string PodcastName = "Tiedeikkuna - 2025-02-03 - Revontulet";
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Given to every window as appDir; EndOfQueueRunsTheShutDownAction also reads shutdown.log
        /// from here.
        /// </summary>
        private static readonly string Bin = Path.Combine(StandIn.Root, "bin");

        /// <summary>
        /// One folder per test instance, created by NewMain or by a test that writes files before
        /// calling it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ff-flow-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Only IOException is ignored, so a file still held by a downloader does not fail the
            // test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
        private string Videos => Path.Combine(dir, "videos");
        private string Db => Path.Combine(dir, "database.txt");

        private static void RunSta(Action action)
        {
            Exception error = null;
            // The windows a test opens (the log window of Shown) go with its thread, so the next
            // test's Log calls do not wait on a thread that has ended.
            var thread = new Thread(() =>
            {
                // Caught on the STA thread, because an exception left unhandled there would end
                // the test process instead of failing the test.
                try { action(); } catch (Exception e) { error = e; }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Rethrown on the test thread with the original as the inner exception, keeping its
            // stack.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        private static object Get(object o, string name) => o.GetType().GetField(name, All).GetValue(o);
        private static void Set(object o, string name, object value) => o.GetType().GetField(name, All).SetValue(o, value);
        /// <summary>
        /// Picks the first method with the name and argument count whose parameters accept each
        /// argument, null matching any parameter. For example, DownloadVideo(address, null, null,
        /// false, false) matches five parameters, with the boxed bools fitting bool.
        /// </summary>
        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length &&
                m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok)).Invoke(o, args);

        /// <summary>A main window over its own settings file (folders in dir, English, no update check).</summary>
        private FormMain NewMain(string settings = "", params string[] args)
        {
            Directory.CreateDirectory(Videos);
            string cfg = Path.Combine(dir, "settings.cfg");
            // Written only when missing, so a second window in the same test reads the same file.
            // English makes the queue states comparable as text, and update checks, CheckMissing
            // and news are off.
            if (!File.Exists(cfg))
                File.WriteAllText(cfg, "<settings><setting key=\"Language\">English</setting><setting key=\"VideoFolder\">" + Videos +
                    "</setting><setting key=\"DatabaseFolder\">" + dir + "</setting><setting key=\"QueueSaveFolder\">" + dir +
                    "</setting><setting key=\"CheckUpdates\">False</setting><setting key=\"CheckMissing\">False</setting><setting key=\"ShowNews\">False</setting>" +
                    settings + "</settings>");
            var main = new FormMain(new[] { "--cfg", cfg }.Concat(args).ToArray());
            // Set after construction and before any download starts.
            Set(main, "appDir", Bin);
            return main;
        }

        private static ListView Queue(FormMain main) => (ListView)Get(main, "lstList");

        /// <summary>
        /// After the number come the address, name, state and three empty columns. SubItems[0] is
        /// the number, so SubItems[3] is the state.
        /// </summary>
        private static void AddRow(FormMain main, string address, string state)
        {
            var item = new ListViewItem((Queue(main).Items.Count + 1).ToString()) { Tag = "" };
            foreach (string text in new[] { address, "name", state, "", "", "" })
                item.SubItems.Add(text);
            Queue(main).Items.Add(item);
        }

        private static bool Until(Func<bool> done, int seconds)
        {
            // Polls every 250 ms. IOException, including a database file not yet written, and
            // TagLib's CorruptFileException on a half-written mp3 count as not yet.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(250))
                try { if (done()) return true; } catch (IOException) { } catch (TagLib.CorruptFileException) { }
            return false;
        }

        private static void PumpUntil(Func<bool> done, int seconds)
        {
            // Checks done before each pump, so it returns at once if already true. It reports
            // nothing, and callers assert afterwards.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; Thread.Sleep(50))
                Application.DoEvents();
        }

        // An address typed in and Download pressed gives a queue row, download.exe runs
        // the tool on the manifest, the file is named by the template and the database line written.
        [Theory]
        [InlineData(TvEpisode, TvName, ".mkv")]
        [InlineData(Podcast, PodcastName, ".mp3")]
        public void DownloadButtonDownloadsAnEpisode(string address, string name, string ext)
        {
            RunSta(() =>
            {
                using (FormMain main = NewMain())
                {
                    Call(main, "DownloadVideo", address, null, null, false, false);
                    ListViewItem row = Queue(main).Items.Cast<ListViewItem>().Single();
                    // The row reads Connecting... at once, and the button is back to Download.
                    Assert.Equal(new[] { address, name, "Connecting..." }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text });
                    Assert.Equal("Download", ((Button)Get(main, "btnDownload")).Text);
                }
            });
            // The window is already disposed here. The test relies on download.exe finishing on
            // its own and writing the database line within 90 seconds.
            string file = Path.Combine(Videos, name + ext);
            Assert.True(Until(() => File.ReadAllText(Db).Contains(address + " | " + name + " | "), 90));
            Assert.True(File.Exists(file), file);
            if (ext == ".mp3") // the batch's ID3 tags
                Assert.True(Until(() => { using (var tags = TagLib.File.Create(file)) return tags.Tag.FirstPerformer == "Tiedeikkuna"; }, 30));
        }

        // Queued rows are saved to autosave.lst at close and loaded at the next start; the
        // reports download.exe sends through the Win32 stand-in finish a row and start the next one.
        [Fact]
        public void QueueIsSavedAtCloseLoadedAtStartAndRunByTheDownloadersMessages()
        {
            const string Second = "https://areena.yle.fi/1-4100012";
            RunSta(() =>
            {
                using (FormMain main = NewMain("<setting key=\"RunQueue\">False</setting>"))
                {
                    main.Show();
                    // With RunQueue False the loaded rows stay queued. Close writes them to
                    // autosave.lst with ... in place of the name.
                    Call(main, "LoadBatch", "list", new List<string> { TvEpisode, Second });
                    main.Close();
                }
                Assert.Equal(new[] { "1|" + TvEpisode + "|...|Queued|||", "2|" + Second + "|...|Queued|||" },
                    File.ReadAllLines(Path.Combine(dir, "autosave.lst")));

                using (FormMain main = NewMain())
                {
                    main.Show();
                    // Lets the second window finish loading autosave.lst before the rows are
                    // counted.
                    Application.DoEvents();
                    Assert.Equal(2, Queue(main).Items.Count);
                    Set(main, "runQueue", true);
                    // Starts the first row. The test expects each downloader report to remove the
                    // finished row and start the next, so the count goes 2, 1, 0, and the second
                    // address is the one left in between.
                    Call(main, "downloadNext");
                    PumpUntil(() => Queue(main).Items.Count == 1, 90);
                    Assert.Equal(Second, Queue(main).Items[0].SubItems[1].Text);
                    PumpUntil(() => Queue(main).Items.Count == 0, 90);
                    Assert.Empty(Queue(main).Items);
                    main.Close();
                }
            });
        }

        // downloadNext starts a queued row only while fewer than SimDownloads rows run.
        [Theory]
        [InlineData(1, 1, false)]
        [InlineData(1, 2, true)]
        [InlineData(0, 1, true)]
        [InlineData(2, 2, false)]
        public void DownloadNextKeepsToTheSimultaneousLimit(int running, int simDown, bool starts)
        {
            RunSta(() =>
            {
                using (FormMain main = NewMain())
                {
                    // Rows in the Connecting... state count against setSimDown; the queued row
                    // after them has an unknown address.
                    for (int i = 0; i < running; i++)
                        AddRow(main, "running" + i, "Connecting...");
                    AddRow(main, "unknown-address", "Queued");
                    Set(main, "setSimDown", simDown);
                    Set(main, "runQueue", true);
                    Call(main, "downloadNext");
                    // Searching... means the row was started: one running with a limit of two
                    // starts it, one with a limit of one does not.
                    Assert.Equal(starts ? "Searching..." : "Queued", Queue(main).Items[running].SubItems[3].Text);
                    if (starts)
                        PumpUntil(() => !((Thread)Get(main, "download")).IsAlive, 30);
                }
            });
        }

        // The queue's progress bars go with their rows: a sort moves the red "Failed" bar with its
        // row, and clearing the rows takes the bars away.
        [Fact]
        public void ProgressBarsFollowTheirRows()
        {
            Directory.CreateDirectory(dir);
            // A Failed row comes first, then two queued rows. Sorting on the name column gives
            // Alpha, Beta, Zeta, so the Failed row moves from index 0 to 2.
            File.WriteAllLines(Path.Combine(dir, "autosave.lst"), new[] { "1|c|Zeta|Failed|||", "2|a|Alpha|Queued|||", "3|b|Beta|Queued|||" });
            RunSta(() =>
            {
                using (FormMain main = NewMain("<setting key=\"RunQueue\">False</setting>"))
                {
                    main.Show();
                    Application.DoEvents();
                    Call(main, "lstList_ColumnClick", null, new ColumnClickEventArgs(2));
                    ListViewItem failed = Queue(main).Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "Zeta");
                    // Single: the test expects a bar only for the Failed row.
                    Control bar = Queue(main).Controls.OfType<NewProgressBar>().Single();
                    // Pumps until the bar sits on the state cell at its row's new position.
                    PumpUntil(() => bar.Visible && bar.Bounds == failed.SubItems[3].Bounds, 5);
                    Assert.Equal(new[] { 2, failed.SubItems[3].Bounds.Top }, new[] { failed.Index, bar.Top });
                    Assert.True(bar.Visible);
                    // Clearing the rows must remove the bar from the ListView's controls as well.
                    Queue(main).Items.Clear();
                    PumpUntil(() => !Queue(main).Controls.OfType<NewProgressBar>().Any(), 5);
                    Assert.Empty(Queue(main).Controls.OfType<NewProgressBar>());
                }
            });
        }

        // The Database quick menu marks, checks and unmarks the address in the box.
        [Fact]
        public void DatabaseMenuMarksChecksAndUnmarks()
        {
            RunSta(() =>
            {
                using (FormMain main = NewMain())
                {
                    File.WriteAllText(Db, "");
                    ((TextBox)Get(main, "txtAddress")).Text = TvEpisode;
                    Call(main, "menuDownloadMark_Click", null, EventArgs.Empty);
                    // Mark writes address | name | date; the name has no date in it, unlike
                    // TvName.
                    Assert.Contains(TvEpisode + " | Metsän väki - Kausi 01 - Jakso 01 - Karhu | ", File.ReadAllText(Db));
                    Assert.True((bool)Call(main, "CheckDb", TvEpisode));
                    Call(main, "menuDownloadCheck_Click", null, EventArgs.Empty);
                    Assert.Contains("Episode already downloaded", ((RichTextBox)Get(main, "txtInfo")).Text);
                    Call(main, "menuDownloadUnmark_Click", null, EventArgs.Empty);
                    // Unmark removes the line, leaving the file blank.
                    Assert.Equal("", File.ReadAllText(Db).Trim());
                    Assert.False((bool)Call(main, "CheckDb", TvEpisode));
                }
            });
        }

        // Before any download there is no database file: it reads as an empty database.
        [Fact]
        public void DatabaseMenuWorksWithoutADatabaseFile()
        {
            RunSta(() =>
            {
                using (FormMain main = NewMain())
                {
                    ((TextBox)Get(main, "txtAddress")).Text = TvEpisode;
                    // Unmark with no database file must not create one.
                    Call(main, "menuDownloadUnmark_Click", null, EventArgs.Empty);
                    Assert.False(File.Exists(Db));
                    Call(main, "menuDownloadCheck_Click", null, EventArgs.Empty);
                    Assert.Contains("Episode not downloaded", ((RichTextBox)Get(main, "txtInfo")).Text);
                    Call(main, "menuDownloadMark_Click", null, EventArgs.Empty);
                    Assert.Contains(TvEpisode + " | Metsän väki - Kausi 01 - Jakso 01 - Karhu | ", File.ReadAllText(Db));
                }
            });
        }

        // An address already in the database: the setting (single, list, or --exist) decides.
        [Theory]
        [InlineData(false, "", false, true)]
        [InlineData(true, "DatabaseAgain", false, true)]
        [InlineData(true, "DatabaseSkip", false, false)]
        [InlineData(true, "DatabaseAgainList", true, true)]
        [InlineData(true, "DatabaseSkipList", true, false)]
        [InlineData(true, "--exist again", false, true)]
        [InlineData(true, "--exist skip", true, false)]
        public void CheckAndDownloadFollowsTheExistSetting(bool inDb, string rule, bool isList, bool download)
        {
            RunSta(() =>
            {
                // Database rules are settings, with the matching ask setting off for list or
                // single. --exist rules are command-line switches, with the arguments field set to
                // true.
                string settings = rule.StartsWith("Database")
                    ? "<setting key=\"" + rule + "\">True</setting><setting key=\"" + (isList ? "DatabaseAskList" : "DatabaseAsk") + "\">False</setting>" : "";
                using (FormMain main = NewMain(settings, rule.StartsWith("--") ? rule.Split(' ') : new string[0]))
                {
                    Set(main, "arguments", rule.StartsWith("--"));
                    File.WriteAllText(Db, inDb ? TvEpisode + " | " + TvName + " | 13.12.2026 12:00:00\r\n" : "");
                    // Worked: with the address in the database, DatabaseSkipList on a list gives
                    // false and --exist again gives true. The case without it in the database
                    // downloads.
                    Assert.Equal(download, (bool)Call(main, "CheckAndDownload", TvName, TvEpisode, isList));
                }
            });
        }

        // "Download additional files only" writes the description, pictures, subtitles and
        // the templates' XML, and starts no downloader.
        [Fact]
        public void AdditionalFilesOnlyWritesTheSideFiles()
        {
            RunSta(() =>
            {
                using (FormMain main = NewMain("<setting key=\"TemplateDestinationEpisodes\">%folder%/%nameonly%.nfo</setting>" +
                                               "<setting key=\"TemplateDestinationSeries\">%seriesfolder%/tvshow.nfo</setting>"))
                {
                    // The test expects DownloadVideo to write the side files and queue nothing
                    // while this is true.
                    Set(main, "dontDownload", true);
                    Call(main, "DownloadVideo", TvEpisode, null, null, false, false);
                    Assert.Empty(Queue(main).Items);
                }
            });
            string name = Path.Combine(Videos, TvName);
            foreach (string ext in new[] { ".txt", ".jpg", ".srt", ".nfo" })
                Assert.True(File.Exists(name + ext), name + ext);
            // Besides the episode's files: the series picture, and tvshow.nfo from the series
            // template carrying the series title. No database line is written.
            Assert.True(File.Exists(Path.Combine(Videos, "Metsän väki.jpg")));
            Assert.Contains("<title>Karhu</title>", File.ReadAllText(name + ".nfo"));
            Assert.Contains("<title>Metsän väki</title>", File.ReadAllText(Path.Combine(Videos, "tvshow.nfo")));
            Assert.False(File.Exists(Db));
        }

        // Recording live TV now (with an end time) writes the channel into the download
        // folder, and the recording stops at the end time.
        [Fact]
        public void LiveTvIsRecordedIntoTheDownloadFolder()
        {
            DateTime started = DateTime.Now;
            RunSta(() =>
            {
                using (FormMain main = NewMain())
                {
                    // LiveService is a private nested enum, so its Yle1 value is made through
                    // Enum.Parse.
                    Type live = typeof(FormMain).GetNestedType("LiveService", BindingFlags.NonPublic);
                    Call(main, "getAreenaLive", null, Enum.Parse(live, "Yle1"), "Test", "10");
                }
            });
            // Matches by topic and channel prefix, since the rest of the name is not known to the
            // test.
            Func<long> size = () => Directory.GetFiles(Videos, "Test - Yle TV1 - *.ts").Sum(f => new FileInfo(f).Length);
            Assert.True(Until(() => size() > 0, 60));
            // Sleeps until 20 seconds after the start, or not at all if that time has passed. The
            // size must then stay the same over 3 seconds.
            Thread.Sleep(started.AddSeconds(20) - DateTime.Now > TimeSpan.Zero ? started.AddSeconds(20) - DateTime.Now : TimeSpan.Zero);
            long stopped = size();
            Thread.Sleep(3000);
            Assert.Equal(stopped, size());
        }

        // The command line; --in with --exist skip on a downloaded address ends the queue at
        // once, and --close then closes the window.
        [Fact]
        public void CommandLineDownloadClosesAtTheEndOfTheQueue()
        {
            Directory.CreateDirectory(dir);
            // The episode is already in the database, so --exist skip leaves the queue with
            // nothing to do.
            File.WriteAllText(Db, TvEpisode + " | " + TvName + " | 13.12.2026 12:00:00\r\n");
            RunSta(() =>
            {
                using (FormMain main = NewMain("", "--in", TvEpisode, "--exist", "skip", "--close", "--topic", "Job", "--width", "100"))
                {
                    // A width of 100 is expected to come out as 640, and the window title to start
                    // with the --topic value.
                    Assert.Equal(640, (int)Get(main, "argWidth"));
                    Assert.StartsWith("Job", main.Text);
                    main.Show();
                    // Either disposal or hiding counts as closed.
                    PumpUntil(() => main.IsDisposed || !main.Visible, 60);
                    Assert.True(main.IsDisposed || !main.Visible);
                }
            });
        }

        // --shutdown and the other actions: the end of the queue runs the chosen action once.
        [Theory]
        [InlineData("--shutdown", "shutdown.exe /s /t 60")]
        [InlineData("--logoff", "shutdown.exe /l")]
        [InlineData("--sleep", null)]
        public void EndOfQueueRunsTheShutDownAction(string arg, string expected)
        {
            string log = Path.Combine(Bin, "shutdown.log");
            // The log is read from Bin afterwards, so any earlier one is deleted first.
            File.Delete(log);
            RunSta(() =>
            {
                using (FormMain main = NewMain("", arg))
                {
                    Environment.CurrentDirectory = Bin;
                    main.Show();
                    Set(main, "starting", false);
                    Call(main, "downloadNext");
                    // downloadNext runs twice on an empty queue with starting false; the action
                    // must still run only once.
                    Call(main, "downloadNext");
                    Assert.True((bool)Get(main, "shutDownShown"));
                }
            });
            // Gives the started process time to write its log; --sleep is expected to leave none.
            Thread.Sleep(500);
            string[] asked = File.Exists(log) ? File.ReadAllLines(log) : new string[0];
            File.Delete(log);
            Assert.Equal(expected == null ? new string[0] : new[] { expected }, asked);
        }

        [Theory]
        [InlineData("%program% - %date% - Kausi %season% - Jakso %episode% - %title%", "Ohjelma - 2024-03-05 - Kausi 01 - Jakso 02 - Otsikko")]
        [InlineData("%program% - %date% - Kausi %season% - Jakso %episode% - %desc%", "Ohjelma - 2024-03-05 - Kausi 01 - Jakso 02")]
        [InlineData("<%title% - >%date%", "Otsikko - 2024-03-05")]
        [InlineData("<%channel% - >%date%", "2024-03-05")]
        [InlineData("<%desc%|Ei kuvausta>", "Ei kuvausta")]
        [InlineData("<%title%|Ei otsikkoa>", "Otsikko")]
        [InlineData("%program%", "Ohjelma")]
        [InlineData(null, null)]
        public void TagsExpandTheTemplate(string template, string expected)
        {
            // Worked: %tag% takes its value. A <…> part is dropped when a tag in it has no value,
            // as with <%channel% - >. After | comes text used instead. A null Desc at the end also
            // drops the " - " before it, and a null template gives null.
            RunSta(() =>
            {
                using (FormMain main = NewMain())
                {
                    var info = new Dictionary<string, string> { { "Program", "Ohjelma" }, { "Date", "2024-03-05" }, { "Season", "01" }, { "Episode", "02" }, { "Title", "Otsikko" }, { "Desc", null } };
                    Assert.Equal(expected, Tags.ProcessString(template, info));
                }
            });
        }

        [Theory]
        [InlineData(new string[0], false, "name")]
        [InlineData(new[] { "name.mkv" }, false, "name (1)")]
        [InlineData(new[] { "name.mkv", "name (1).srt" }, false, "name (2)")]
        [InlineData(new[] { "name.mkv" }, true, "name")]
        [InlineData(new[] { "name2.mkv" }, false, "name")]
        public void FileExistGivesAFreeNameUnlessOverwrite(string[] existing, bool overwrite, string expected)
        {
            RunSta(() =>
            {
                using (FormMain main = NewMain())
                {
                    // Empty files are enough, since only the names matter.
                    foreach (string file in existing)
                        File.WriteAllText(Path.Combine(Videos, file), "");
                    Set(main, "setOverwrite", overwrite);
                    // FileExist gets the name without an extension. Any file with that base name
                    // and any extension moves it on to (1), then (2). name2 does not collide, and
                    // setOverwrite keeps the name.
                    Assert.Equal(Path.Combine(Videos, expected), (string)Call(main, "FileExist", Path.Combine(Videos, "name")));
                }
            });
        }
    }
}
