/*
 * Drives the program's windows in-process and checks what they show and the files they write in a
 * per-test temp folder, reading and setting their private controls and fields by reflection
 * through FieldOf and F. Folder writes a settings.cfg that points every data folder at that temp
 * folder and turns off the language prompt, update checks, news and the scheduler, and Main opens
 * the main window on it with --cfg. Modal dialogs and message boxes are answered by Answer, a
 * Windows Forms timer that must be started before the click that opens the dialog and disposed
 * after it. Until pumps messages while lookups on worker threads finish, and test bodies run
 * through RunSta on an STA thread whose failure is rethrown on the test thread.
 */
extern alias flickfetch;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using flickfetch::FlickFetch;
using Xunit;
using FfLog = flickfetch::FlickFetch.Log;
using Timer = System.Windows.Forms.Timer;

namespace Tests.FlickFetch
{
    /// <summary>
    /// The windows of flickfetch.exe as the main window opens them, on files in a temp
    /// folder (--cfg and the folder settings). Modal windows and message boxes are answered by a
    /// timer. Tests that read the services use the stand-in's catalog: Areena series 1-4100001
    /// (Metsän väki, four episodes, 1-4100011 "Karhu" first).
    /// </summary>
    [Collection("StandIn")]
    public class WindowsTests
    {
        /// <summary>
        /// Series page whose episodes the program-list and picker tests count; the tests expect
        /// four episodes under it.
        /// </summary>
        private const string Series = "https://areena.yle.fi/1-4100001";
        /// <summary>
        /// One database line in the "address | name | date" form; tests seed database.txt with it
        /// so that one of the series' four episodes counts as already downloaded.
        /// </summary>
        private const string Karhu = "https://areena.yle.fi/1-4100011 | Metsän väki - Kausi 01 - Karhu | 05.03.2024 20:00:00";

        /// <summary>
        /// Windows Forms controls and modal dialogs expect a single-threaded apartment with its own
        /// message loop, so the action runs on a new STA thread rather than on the test runner's
        /// thread.
        /// </summary>
        private static void RunSta(Action action)
        {
            Exception error = null;
            // IsBackground lets the process exit even if a hung window keeps this thread alive
            // after the timeout; an exception is caught so it can be reported on the test thread
            // instead of crashing the process.
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join returns false after 120 seconds; the test then fails with TimeoutException
            // while the stuck thread is left running in the background.
            if (!thread.Join(TimeSpan.FromSeconds(120)))
                throw new TimeoutException();
            // The error is read only after Join, so the worker thread's write is complete; the
            // original is kept as the inner exception so its stack trace still shows.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Type.GetField with NonPublic does not return private fields declared on a base class, so
        /// the lookup walks up BaseType until some class in the chain declares the name.
        /// </summary>
        private static FieldInfo FieldOf(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field;
            }
            // A renamed or removed control makes the test fail here with the field's name instead
            // of with a later null reference.
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// The cast unboxes value fields, as in F&lt;bool&gt;(list, "running"), and throws
        /// InvalidCastException if the field has a different type.
        /// </summary>
        private static T F<T>(object o, string name) => (T)FieldOf(o.GetType(), name).GetValue(o);

        /// <summary>
        /// PerformClick runs the button's Click handler synchronously; when that handler opens a
        /// modal dialog, the call returns only after the dialog closes, which is why Answer is
        /// started before such a click.
        /// </summary>
        private static void Click(object form, string button) => F<Button>(form, button).PerformClick();

        /// <summary>Pumps messages until the condition holds (the lookups run on worker threads).</summary>
        private static void Until(Func<bool> condition)
        {
            // Sixty-second deadline for one condition; the overall RunSta limit is 120 seconds.
            DateTime end = DateTime.Now.AddSeconds(60);
            // The condition is tested before the first wait, so one that already holds returns at
            // once without pumping.
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                // DoEvents runs pending messages, including the BeginInvoke callbacks that worker
                // threads use to hand their results to the form, without which the condition could
                // never become true on this thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>A temp folder with settings.cfg that puts every file of the program in it.</summary>
        private static string Folder(params string[] keyValues)
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call gets its own
            // folder and parallel or repeated runs do not see each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "ff-windows-" + Guid.NewGuid().ToString("N"));
            var settings = new Settings { CfgFile = Path.Combine(dir, "settings.cfg") };
            // All six folder settings point at the same temp folder, so the database, scheduler,
            // program list, filters, queue and videos of one test sit side by side in it.
            foreach (string key in new[] { "DatabaseFolder", "SchedulerFolder", "ProgramListFolder", "ProgramListFilterFolder", "QueueSaveFolder", "VideoFolder" })
                settings.SetSetting(key, dir);
            // Flat key/value pairs; English is needed because MessageBox below finds buttons by
            // their English text.
            string[] defaults = { "Language", "English", "CheckUpdates", "False", "CheckMissing", "False", "ShowNews", "False", "SchedulerActive", "False" };
            // The caller's pairs are applied after the defaults, so Folder("CheckUpdates", "True")
            // overrides the default "False"; an odd number of strings throws
            // IndexOutOfRangeException on pairs[i + 1].
            foreach (string[] pairs in new[] { defaults, keyValues })
                for (int i = 0; i < pairs.Length; i += 2)
                    settings.SetSetting(pairs[i], pairs[i + 1]);
            // Settings are written once, after every key is set.
            settings.WriteSettings();
            return dir;
        }

        /// <summary>
        /// The main window is built but not shown; tests that need it visible call Show themselves.
        /// </summary>
        private static FormMain Main(string dir) => new FormMain(new[] { "--cfg", Path.Combine(dir, "settings.cfg") });

        /// <summary>Each answer handles the next modal window (dialog or message box) in turn.</summary>
        private static Timer Answer(params Action<Form>[] answers)
        {
            // Answers are consumed in the order the dialogs appear, one per modal form.
            var queue = new Queue<Action<Form>>(answers);
            // Remembers the form already answered, so a dialog that stays open for a few more
            // ticks is not handed the next answer; a new dialog is a new instance even when it has
            // the same type.
            Form last = null;
            // A Windows Forms timer ticks on the thread that created it, and a modal dialog's own
            // message loop keeps dispatching those ticks while ShowDialog or the click that opened
            // it is blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form in OpenForms is the most recently opened one, the
                // top of any stack of nested dialogs.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // With the queue empty, further dialogs stay unanswered and the test runs into a
                // timeout rather than getting a wrong answer.
                if (modal == null || modal == last || queue.Count == 0)
                    return;
                last = modal;
                Action<Form> answer = queue.Dequeue();
                // BeginInvoke makes the answer run after the tick handler returns, inside the
                // dialog's loop, so the click that closes the dialog does not run nested inside
                // the timer event.
                modal.BeginInvoke((Action)(() => answer(modal)));
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The program's message box keeps its buttons in a "buttons" array; the first non-null
        /// button whose text is the result's name is clicked, so DialogResult.Yes clicks the button
        /// labelled "Yes".
        /// </summary>
        private static Action<Form> MessageBox(DialogResult answer) => f =>
            F<Button[]>(f, "buttons").First(b => b != null && b.Text == answer.ToString()).PerformClick();

        /// <summary>
        /// Reads the whole file, one array element per line.
        /// </summary>
        private static string[] Lines(string dir, string file) => File.ReadAllLines(Path.Combine(dir, file));

        // ---- Program list ----

        [Fact]
        public void ProgramListAddsChecksMarksDisablesAndSavesSeries()
        {
            string dir = Folder();
            // The leading "*" marks this entry disabled; the test later expects the check to leave
            // its count column empty.
            File.WriteAllLines(Path.Combine(dir, "programs.cfg"), new[] { "*Keittiön kautta|https://areena.yle.fi/1-4200001" });
            // The database starts with one of the series' four episodes.
            File.WriteAllLines(Path.Combine(dir, "database.txt"), new[] { Karhu });
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                using (FormProgramList list = new FormProgramList(main) { SetLang = "English", CfgFile = Path.Combine(dir, "settings.cfg"), Database = Path.Combine(dir, "database.txt"), Programlist = Path.Combine(dir, "programs.cfg"), Presetlist = Path.Combine(dir, "filters.cfg") })
                {
                    list.Show();
                    ListView rows = F<ListView>(list, "lstPrograms");
                    // Fills in the add-program dialog that btnAddProgram opens, then confirms it.
                    Timer timer = Answer(f =>
                    {
                        F<TextBox>(f, "txtProgram").Text = "Areena - Metsän väki";
                        F<TextBox>(f, "txtAddress").Text = Series;
                        Click(f, "btnOk");
                    });
                    Click(list, "btnAddProgram");
                    // The pre-existing disabled entry plus the series just added.
                    Assert.Equal(2, rows.Items.Count);

                    // The disabled series is skipped; of four episodes one is in the database.
                    Click(list, "btnCheck");
                    // The check runs on a worker thread; the list's "running" field turns false
                    // when it has finished.
                    Until(() => !F<bool>(list, "running"));
                    ListViewItem series = rows.Items.Cast<ListViewItem>().First(i => i.Text == "Areena - Metsän väki");
                    // The third column holds the number of episodes not in the database over the
                    // number found: four found, one known, so "3 / 4".
                    Assert.Equal("3 / 4", series.SubItems[2].Text);
                    Assert.Equal("", rows.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith("*")).SubItems[2].Text);
                    Assert.True(F<Button>(list, "btnGet").Enabled);

                    // Marking the new episodes writes them to the database instead of listing them.
                    timer.Dispose();
                    timer = Answer(MessageBox(DialogResult.Yes));
                    F<MenuItem>(list, "menuItemMark").PerformClick();
                    Until(() => !F<bool>(list, "running"));
                    // Marking appends the three new episodes to the one line already there.
                    Assert.Equal(4, Lines(dir, "database.txt").Length);
                    // With all four episodes now in the database, none count as new.
                    Assert.Equal("0 / 4", series.SubItems[2].Text);

                    series.Selected = true;
                    F<MenuItem>(list, "menuItemDisable").PerformClick();
                    // OK saves the list to programs.cfg.
                    Click(list, "btnOk");
                    timer.Dispose();
                }
            });
            string[] saved = Lines(dir, "programs.cfg");
            // The line that was loaded with two fields is saved with the four empty fields that
            // make up six.
            Assert.Equal("*Keittiön kautta|https://areena.yle.fi/1-4200001||||", saved[0]);
            // The series is saved disabled with a "*" prefix and an empty folder, and its fourth
            // field starts with today's date in dd.MM.yyyy form; only the start is compared
            // because a time follows.
            Assert.StartsWith("*Areena - Metsän väki|" + Series + "||" + DateTime.Now.ToString("dd.MM.yyyy"), saved[1]);
        }

        // programs.cfg: name|address|folder|last checked|last modified|last found; missing fields load empty.
        [Theory]
        [InlineData("Sarja|https://www.ruutu.fi/ohjelmat/3029766", "Sarja|https://www.ruutu.fi/ohjelmat/3029766||||")]
        [InlineData("Haku|areenatv: karhu{ilves}?q=720|Luonto|01.02.2025 10:00:00|02.02.2025 11:00:00|03.02.2025 12:00:00", "Haku|areenatv: karhu{ilves}?q=720|Luonto|01.02.2025 10:00:00|02.02.2025 11:00:00|03.02.2025 12:00:00")]
        public void ProgramsFileKeepsSixFields(string line, string saved)
        {
            // Round trip: the file is loaded and saved unchanged by OK, so the saved line shows
            // how missing fields are filled.
            string dir = Folder();
            File.WriteAllLines(Path.Combine(dir, "programs.cfg"), new[] { line });
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                using (FormProgramList list = new FormProgramList(main) { CfgFile = Path.Combine(dir, "settings.cfg"), Programlist = Path.Combine(dir, "programs.cfg") })
                {
                    list.Show();
                    Click(list, "btnOk");
                }
            });
            // The two-field line gains four empty fields; the full line, including braces and the
            // ?q= part of a search address, comes back byte for byte.
            Assert.Equal(new[] { saved }, Lines(dir, "programs.cfg"));
        }

        // filters.cfg: name and six check/days pairs, sorted; modifying replaces the line of the old name.
        [Fact]
        public void FilterPresetsAreAddedAndRenamed()
        {
            string file = Path.Combine(Folder(), "filters.cfg");
            // An existing preset whose second check/days pair is set (True, 30).
            File.WriteAllLines(file, new[] { "Vanhat|False|0|True|30|False|0|False|0|False|0|False|0" });
            RunSta(() =>
            {
                using (FormAddPreset add = new FormAddPreset { PresetFile = file })
                {
                    add.Show();
                    // A new preset with only the third pair set (True, 7).
                    F<TextBox>(add, "txtPreset").Text = "Tuoreet";
                    F<CheckBox>(add, "checkLastFoundLess").Checked = true;
                    F<NumericUpDown>(add, "numericLastFoundLess").Value = 7;
                    Click(add, "btnOk");
                }
                using (FormAddPreset edit = new FormAddPreset { PresetFile = file, EditMode = true, Preset = "Vanhat" })
                {
                    edit.Show();
                    // Edit mode loads the stored pairs, so the second pair's 30 appears as the
                    // last-checked-more value.
                    Assert.Equal(30, F<NumericUpDown>(edit, "numericLastCheckedMore").Value);
                    F<TextBox>(edit, "txtPreset").Text = "Tuoreet";
                    // OK is disabled while the name equals another existing preset.
                    Assert.False(F<Button>(edit, "btnOk").Enabled);
                    F<TextBox>(edit, "txtPreset").Text = "Unohdetut";
                    Click(edit, "btnOk");
                    // Renaming is reported back through the Preset property.
                    Assert.Equal("Unohdetut", edit.Preset);
                }
            });
            // The added preset and the renamed one, with the old name's line gone and the lines in
            // name order.
            Assert.Equal(new[] { "Tuoreet|False|0|False|0|True|7|False|0|False|0|False|0", "Unohdetut|False|0|True|30|False|0|False|0|False|0|False|0" }, File.ReadAllLines(file));
        }

        // ---- Scheduler ----

        [Fact]
        public void SchedulerAddsAnEntryAndTheMainWindowStartsItAtItsTime()
        {
            string dir = Folder();
            // Starts one minute ago, truncated to whole minutes, so the value shown by the pickers
            // and written to the file has zero seconds and matches the expected text exactly.
            DateTime start = DateTime.Now.AddMinutes(-1);
            start = new DateTime(start.Year, start.Month, start.Day, start.Hour, start.Minute, 0);
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                using (FormScheduler scheduler = new FormScheduler(main) { SetLang = "English", CfgFile = Path.Combine(dir, "settings.cfg"), Scheduler = Path.Combine(dir, "scheduler.cfg") })
                {
                    // No recorder in the program folder, so the test starts no recording process.
                    FieldOf(typeof(FormMain), "appDir").SetValue(main, dir);
                    scheduler.Show();
                    Timer timer = Answer(f =>
                    {
                        F<TextBox>(f, "txtProgram").Text = "Uutiset";
                        F<ComboBox>(f, "comboChannel").Text = "Yle Radio 1";
                        F<DateTimePicker>(f, "pickerStopTime").Value = start.AddMinutes(5);
                        F<DateTimePicker>(f, "pickerStartTime").Value = start;
                        // The only weekday ticked; the expected line stores the repeat days as
                        // "2".
                        F<CheckBox>(f, "checkTuesday").Checked = true;
                        Click(f, "btnOk");
                    });
                    Click(scheduler, "btnAddSchedule");
                    timer.Dispose();
                    Click(scheduler, "btnSave");
                    // The escaped "." and ":" keep those characters whatever the culture's date
                    // separators are, with no leading zeros on day, month and hour; the fields are
                    // name, channel, start, stop, duration, repeat days, folder and the flag after
                    // them.
                    Assert.Equal(new[] { "Uutiset|Yle Radio 1|" + start.ToString("d\\.M\\.yyyy H\\:mm\\:ss") + "|" + start.AddMinutes(5).ToString("d\\.M\\.yyyy H\\:mm\\:ss") + "|5 min|2||True" }, Lines(dir, "scheduler.cfg"));

                    // Saving hands the entries to the main window, which starts the recording
                    // in the ten seconds after the start time.
                    var entries = F<List<List<string>>>(main, "schedulerPreset");
                    // Moves the start to two seconds ago, inside the window in which the tick
                    // starts a recording.
                    entries[0][2] = DateTime.Now.AddSeconds(-2).ToString("d\\.M\\.yyyy H\\:mm\\:ss");
                    // The private tick handler is called directly, with null sender and arguments,
                    // instead of waiting for its timer.
                    main.GetType().GetMethod("timerScheduler_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
                    // Starting the recording rewrites the eighth field, which held "True" after
                    // saving, to lowercase "true".
                    Assert.Equal("true", entries[0][7]);
                    Assert.Contains("Live stream recording started", F<RichTextBox>(main, "txtInfo").Text);
                }
            });
        }

        // scheduler.cfg: an outdated entry is dropped only when it is one-off and marked for removal.
        [Theory]
        [InlineData(-2, "", "True", false)]
        [InlineData(-2, "", "False", true)]
        [InlineData(-2, "135", "True", true)]
        [InlineData(2, "", "True", true)]
        public void OutdatedOneOffEntriesAreDropped(int days, string repeat, string clear, bool kept)
        {
            string dir = Folder();
            // At 20:00, two days before or after today; the line below adds 30 minutes for the
            // stop time.
            DateTime start = DateTime.Today.AddDays(days).AddHours(20);
            // The repeat field is empty for a one-off entry or holds weekday digits such as "135";
            // the last field is the removal flag.
            string line = "Uutiset|Yle TV1|" + start.ToString("d\\.M\\.yyyy H\\:mm\\:ss") + "|" + start.AddMinutes(30).ToString("d\\.M\\.yyyy H\\:mm\\:ss") + "|30 min|" + repeat + "|videot|" + clear;
            File.WriteAllLines(Path.Combine(dir, "scheduler.cfg"), new[] { line });
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                using (FormScheduler scheduler = new FormScheduler(main) { CfgFile = Path.Combine(dir, "settings.cfg"), Scheduler = Path.Combine(dir, "scheduler.cfg") })
                {
                    scheduler.Show();
                    // OK saves the scheduler file, dropping the entries it considers outdated.
                    Click(scheduler, "btnOk");
                }
            });
            // Only the past, one-off entry with the flag set is expected to disappear; each kept
            // entry comes back unchanged.
            Assert.Equal(kept ? new[] { line } : new string[0], Lines(dir, "scheduler.cfg"));
        }

        [Fact]
        public void AMalformedSchedulerLineIsSkippedAndTheLinesAfterItKept()
        {
            // The good entry lies in the future and is one-off with the flag set, so it survives
            // only if parsing carries on after the bad line.
            string dir = Folder();
            string line = "Uutiset|Yle TV1|" + DateTime.Today.AddDays(2).ToString("d\\.M\\.yyyy H\\:mm\\:ss") + "|" + DateTime.Today.AddDays(3).ToString("d\\.M\\.yyyy H\\:mm\\:ss") + "|30 min||videot|True";
            // The first line has only two fields.
            File.WriteAllLines(Path.Combine(dir, "scheduler.cfg"), new[] { "Uutiset|Yle TV1", line });
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                using (FormScheduler scheduler = new FormScheduler(main) { CfgFile = Path.Combine(dir, "settings.cfg"), Scheduler = Path.Combine(dir, "scheduler.cfg") })
                {
                    scheduler.Show();
                    Click(scheduler, "btnOk");
                }
            });
            // The short line is gone and the full line after it is saved unchanged.
            Assert.Equal(new[] { line }, Lines(dir, "scheduler.cfg"));
        }

        // ---- Record now ----

        // "Start now" counts from the time of OK, not from the disabled start pickers, and "No stop"
        // gives no stop time.
        [Fact]
        public void RecordNowStartsAtOkAndNoStopHasNoStopTime()
        {
            RunSta(() =>
            {
                using (FormRecordNow form = new FormRecordNow { SetLang = "English" })
                {
                    form.Show();
                    F<TextBox>(form, "txtProgram").Text = "Uutiset";
                    F<ComboBox>(form, "comboChannel").SelectedIndex = 0;
                    // Unticking "Start now" enables the start picker so it can be given a time in
                    // the past; ticking again disables it while it keeps that value.
                    F<CheckBox>(form, "checkStartNow").Checked = false;
                    F<DateTimePicker>(form, "pickerStartTime").Value = DateTime.Now.AddMinutes(-2);
                    F<CheckBox>(form, "checkStartNow").Checked = true;
                    F<CheckBox>(form, "checkManualStop").Checked = false;
                    // With "No stop" off, a stop time a minute ago is before the moment OK is
                    // pressed.
                    F<DateTimePicker>(form, "pickerStopTime").Value = DateTime.Now.AddMinutes(-1);
                    // The past stop time brings up a message box, answered with OK.
                    Timer timer = Answer(MessageBox(DialogResult.OK));
                    Click(form, "btnOk");
                    timer.Dispose();
                    // The window is not accepted, so Result stays None.
                    Assert.Equal(DialogResult.None, form.Result);

                    F<CheckBox>(form, "checkManualStop").Checked = true;
                    // One second of slack for the clock between reading Now here and the OK
                    // handler reading it.
                    DateTime before = DateTime.Now.AddSeconds(-1);
                    Click(form, "btnOk");
                    Assert.Equal(DialogResult.OK, form.Result);
                    // Start lies between just before OK and now, not two minutes ago where the
                    // picker was left.
                    Assert.InRange(form.Start, before, DateTime.Now);
                    // No stop time is given as DateTime.MaxValue.
                    Assert.Equal(DateTime.MaxValue, form.Stop);
                }
            });
        }

        // ---- Database window ----

        [Fact]
        public void DatabaseWindowSearchesAddsRemovesDuplicatesAndSaves()
        {
            string dir = Folder();
            string file = Path.Combine(dir, "database.txt");
            // The same episode id appears twice, with https and http and different names and
            // dates; the third line is a bare address with no name or date.
            File.WriteAllLines(file, new[] { Karhu, "http://areena.yle.fi/1-4100011 | Karhu | 06.03.2024 20:00:00", "https://www.ruutu.fi/video/3372101" });
            RunSta(() =>
            {
                using (FormDatabase form = new FormDatabase { Database = file, CfgFile = Path.Combine(dir, "settings.cfg") })
                {
                    form.Show();
                    ListView rows = F<ListView>(form, "lstDatabase");
                    Assert.Equal(3, rows.Items.Count);
                    // The search text is in capitals, and both lines naming the episode are
                    // expected to match.
                    F<TextBox>(form, "txtSearch").Text = "KARHU";
                    Click(form, "btnSearch");
                    Assert.Equal(2, rows.Items.Count);

                    // Three answers in order: the add dialog, Yes to the duplicate-removal
                    // question, OK to the message that follows it.
                    Timer timer = Answer(f =>
                    {
                        F<TextBox>(f, "txtAddress").Text = "https://areena.yle.fi/1-4100012";
                        F<TextBox>(f, "txtName").Text = "Metsän väki - Kausi 01 - Ilves";
                        F<TextBox>(f, "txtDate").Text = "12.03.2024 20:00:00";
                        Click(f, "btnOk");
                    }, MessageBox(DialogResult.Yes), MessageBox(DialogResult.OK));
                    Click(form, "btnAdd");
                    Click(form, "btnDeleteDuplicates");
                    timer.Dispose();
                    // OK saves the database while the search filter is still applied.
                    Click(form, "btnOk");
                }
            });
            // The http duplicate is gone, the bare address is saved with "-" for name and date,
            // and the new entry comes last; the line hidden by the search is still saved.
            Assert.Equal(new[] { Karhu, "https://www.ruutu.fi/video/3372101 | - | -", "https://areena.yle.fi/1-4100012 | Metsän väki - Kausi 01 - Ilves | 12.03.2024 20:00:00" }, File.ReadAllLines(file));
        }

        // ---- Backup ----

        [Fact]
        public void BackupCopiesTheSixFilesIntoADatedFolder()
        {
            string dir = Folder();
            // Five data files; settings.cfg is the sixth file expected in the backup.
            string[] files = { "autosave.lst", "scheduler.cfg", "programs.cfg", "filters.cfg", "database.txt" };
            foreach (string name in files)
                File.WriteAllText(Path.Combine(dir, name), name);
            string target = Path.Combine(dir, "backups");
            RunSta(() =>
            {
                using (FormBackup form = new FormBackup { CfgFile = Path.Combine(dir, "settings.cfg"), Queue = Path.Combine(dir, files[0]), Scheduler = Path.Combine(dir, files[1]), Programlist = Path.Combine(dir, files[2]), ProgramlistFilter = Path.Combine(dir, files[3]), Database = Path.Combine(dir, files[4]) })
                {
                    form.Show();
                    F<TextBox>(form, "txtFolder").Text = target;
                    // The subfolder name is a template; %year%-%month%-%day% becomes today's date
                    // as yyyy-MM-dd.
                    F<TextBox>(form, "txtSubfolder").Text = "%year%-%month%-%day% varmuuskopio";
                    // The backup ends with a message box, answered with OK.
                    Timer timer = Answer(MessageBox(DialogResult.OK));
                    Click(form, "btnBackup");
                    timer.Dispose();
                }
            });
            string folder = Path.Combine(target, DateTime.Now.ToString("yyyy-MM-dd") + " varmuuskopio");
            // Both sides are sorted by name, so copy order does not matter, and only the names are
            // compared.
            Assert.Equal(files.Concat(new[] { "settings.cfg" }).OrderBy(n => n), Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
        }

        // ---- Log window ----

        [Fact]
        public void LogWindowShowsActivityAndDocksToTheMainWindow()
        {
            string dir = Folder();
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                {
                    // Showing the main window opens the log window too; the test waits for it by
                    // its form name.
                    main.Show();
                    Until(() => Application.OpenForms["FormLog"] != null);
                    FormLog log = (FormLog)Application.OpenForms["FormLog"];
                    // The menu shows the log, docked on the right by default: its left edge at the
                    // main window's right edge, at the same height.
                    F<MenuItem>(main, "menuShowLog").PerformClick();
                    Application.DoEvents();
                    Assert.True(log.Visible);
                    Assert.Equal(main.Right, log.Left);
                    Assert.Equal(main.Height, log.Height);

                    // A written line appears in the log window's text box.
                    FfLog.Write("https://areena.yle.fi/1-4100011");
                    Assert.Contains("https://areena.yle.fi/1-4100011", F<RichTextBox>(log, "txtAddress").Text);

                    F<MenuItem>(log, "menuDockLeft").PerformClick();
                    Application.DoEvents();
                    // Docked left, the log's right edge meets the main window's left edge.
                    Assert.Equal(main.Left - log.Width, log.Left);
                    // KillLog closes the log window so the thread can end.
                    log.KillLog();
                }
            });
            var settings = new Settings { CfgFile = Path.Combine(dir, "settings.cfg") };
            // The dock choice is saved to settings.cfg: left is True, the other two False.
            Assert.Equal(new[] { "True", "False", "False" }, new[] { "LogDockLeft", "LogDockRight", "LogDockNo" }.Select(k => settings.LoadSetting(k)));
        }

        // ---- Search window ----

        [Fact]
        public void SearchWindowComposesTheSearchAndRemembersTheChoices()
        {
            string cfg = Path.Combine(Folder(), "settings.cfg");
            RunSta(() =>
            {
                using (FormSearch form = new FormSearch { CfgFile = cfg })
                {
                    form.Show();
                    // Format index 1 gives the "areenatv:" prefix of the expected search string.
                    F<ComboBox>(form, "comboFormat").SelectedIndex = 1;
                    F<TextBox>(form, "txtSearch").Text = "karhu";
                    // Each line of the excluded box becomes its own {…} group.
                    F<TextBox>(form, "txtExcluded").Text = "ilves\r\nahma";
                    F<NumericUpDown>(form, "numHits").Value = 50;
                    Click(form, "btnOk");
                    // The hit count is put in as [hits:50] after the search words and before the
                    // exclusions.
                    Assert.Equal("areenatv: karhu[hits:50]{ilves}{ahma}", form.Search);
                }
                // An edited search string fills the window back, its quality part included.
                using (FormSearch form = new FormSearch { CfgFile = cfg, SearchString = "areenaradioswe: fåglar[SearchInDescription]{uggla}?q=720" })
                {
                    form.Show();
                    Assert.Equal(50, F<NumericUpDown>(form, "numHits").Value);
                    // The rebuilt string puts [hits:50] after [SearchInDescription] and keeps the
                    // exclusion and the ?q=720 quality part.
                    Assert.Equal("areenaradioswe: fåglar[SearchInDescription][hits:50]{uggla}?q=720", form.Search);
                }
            });
        }

        // ---- Episode picker ----

        [Fact]
        public void EpisodePickerMarksEpisodesDownloadedAndNotDownloaded()
        {
            string dir = Folder();
            string file = Path.Combine(dir, "database.txt");
            File.WriteAllLines(file, new[] { Karhu });
            // Each address maps to "name|description" as the picker receives it.
            var ids = new Dictionary<string, string>
            {
                { "https://areena.yle.fi/1-4100011", "Metsän väki - Kausi 01 - Karhu|Karhu herää." },
                { "https://areena.yle.fi/1-4100012", "Metsän väki - Kausi 01 - Ilves|Ilves saalistaa." },
                { "https://areena.yle.fi/1-4100021", "Metsän väki - Kausi 02 - Susi|Susilauma." }
            };
            RunSta(() =>
            {
                using (FormSelectEpisodes form = new FormSelectEpisodes { Ids = ids, Database = file, SelectDatabase = true, CfgFile = Path.Combine(dir, "settings.cfg") })
                {
                    form.Show();
                    ListView rows = F<ListView>(form, "lstEpisodes");
                    // Rows start ticked exactly when their address is in the database: only the
                    // first.
                    Assert.Equal(new[] { true, false, false }, rows.Items.Cast<ListViewItem>().Select(i => i.Checked));
                    // The search is expected to match the description "Susilauma." regardless of
                    // case, leaving one row.
                    F<TextBox>(form, "txtSearch").Text = "susilauma";
                    Click(form, "btnSearch");
                    Assert.Single(rows.Items);
                    // Clearing brings back all three rows before the ticks change.
                    Click(form, "btnClear");
                    rows.Items[0].Checked = false;
                    rows.Items[2].Checked = true;
                    // "Show all episodes" takes the series of the selected row, a ticked one is not enough.
                    Assert.False(F<Button>(form, "btnShowAll").Enabled);
                    rows.Items[2].Selected = true;
                    Assert.True(F<Button>(form, "btnShowAll").Enabled);
                    // With SelectDatabase the ticks are written back to the database on OK.
                    Click(form, "btnOk");
                    Assert.Equal(DialogResult.OK, form.Result);
                }
            });
            string[] saved = File.ReadAllLines(file);
            // The unticked episode's line is removed and the ticked one is added with a date after
            // its name.
            Assert.Single(saved);
            Assert.StartsWith("https://areena.yle.fi/1-4100021 | Metsän väki - Kausi 02 - Susi | ", saved[0]);
        }

        // "Show all episodes" searches on a worker thread. A picker closed during the search must
        // not take the program down, and the search still ends in the series' episode list.
        [Fact]
        public void ShowAllEpisodesEndsInTheSeriesListWhenThePickerClosesDuringTheSearch()
        {
            string dir = Folder();
            RunSta(() =>
            {
                // Set once the series list has opened on the search thread, and cleared after it
                // is closed, so the finally block closes it only if the test fails first.
                Form series = null;
                try
                {
                    using (FormMain main = Main(dir))
                    {
                        main.Show();
                        var form = new FormSelectEpisodes { Ids = new Dictionary<string, string> { { "https://areena.yle.fi/1-4100011", "Metsän väki - Kausi 01 - Karhu|Karhu herää." } }, Service = "Areena", SelectEpisodes = true, ShowEpisodeButton = true, Database = Path.Combine(dir, "database.txt"), CfgFile = Path.Combine(dir, "settings.cfg") };
                        form.Show();
                        F<ListView>(form, "lstEpisodes").Items[0].Selected = true;
                        // Starts the lookup on the picker's "download" worker thread, for the
                        // series of the selected row.
                        Click(form, "btnShowAll");
                        // The picker is closed while its search is still running.
                        form.Close();
                        // A second visible FormSelectEpisodes, opened by the search thread, has to
                        // appear and list all four episodes of the series.
                        Until(() => (series = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FormSelectEpisodes && f != form && f.Visible)) != null
                            && F<ListView>(series, "lstEpisodes").Items.Count == 4);
                        // The list belongs to the search thread, so it is closed through Invoke on
                        // that thread.
                        series.Invoke((Action)series.Close);
                        series = null;
                        // Closing the list lets the search thread end.
                        Assert.True(F<Thread>(form, "download").Join(TimeSpan.FromSeconds(10)));
                    }
                }
                finally
                {
                    // The series' list is a dialog on the search thread, and the log window the main
                    // window opened belongs to this thread: both go, even when the test fails.
                    if (series != null)
                        series.Invoke((Action)series.Close);
                    // ToList copies OpenForms first, because disposing a form removes it from that
                    // collection while it is being enumerated.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is FormSelectEpisodes)).ToList())
                        open.Dispose();
                }
            });
        }

        // ---- Update check at start ----

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CheckAtStartShowsNewsAndTheNewVersionLinkOrTheMissingFiles(bool checkUpdates)
        {
            // Both the update check and the missing-file check are on (downloader files excluded),
            // along with news; the argument decides whether update checking is on.
            string dir = Folder("CheckUpdates", checkUpdates.ToString(), "CheckMissing", "True", "CheckMissingDownloaders", "False", "ShowNews", "True");
            string app = Path.Combine(dir, "app");
            Directory.CreateDirectory(app);
            // The program's own executable is copied into the application folder so it is present
            // for the missing-file check.
            File.Copy(Path.Combine(StandIn.Root, "bin", "flickfetch.exe"), Path.Combine(app, "flickfetch.exe"));
            var missing = new List<string>();
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                {
                    // The main window looks for its files in the folder holding only the copied
                    // executable.
                    FieldOf(typeof(FormMain), "appDir").SetValue(main, app);
                    Timer timer = Answer(f =>
                    {
                        // Collects the names whose status column reads "File missing" before
                        // cancelling the dialog.
                        missing.AddRange(F<ListView>(f, "lstFiles").Items.Cast<ListViewItem>().Where(i => i.SubItems[1].Text == "File missing").Select(i => i.Text));
                        Click(f, "btnCancel");
                    });
                    main.CheckFiles();
                    // Lets queued updates of the main window run before its controls are read.
                    Application.DoEvents();
                    timer.Dispose();
                    // The main window is not shown, so the link's own visibility is read.
                    Assert.Equal(checkUpdates, F<bool>(F<LinkLabel>(main, "linkVer"), "is_visible"));
                    // The news text is expected in the info box in both cases.
                    Assert.NotEqual("", F<RichTextBox>(main, "txtInfo").Text.Trim());
                }
            });
            // With updates checked, no missing-files dialog is answered, so nothing is collected;
            // without them, download.exe is reported missing, and the copied flickfetch.exe never
            // is.
            if (checkUpdates)
                Assert.Empty(missing);
            else
                Assert.Contains("download.exe", missing);
            Assert.DoesNotContain("flickfetch.exe", missing);
        }

        // ---- The windows opened from the main window and the episode picker ----

        [Fact]
        public void QualityWindowListsTheFlavorsAndReturnsTheChosenOne()
        {
            RunSta(() =>
            {
                // An address with a quality part; the expected Id replaces that part with the
                // chosen flavor's id.
                using (FormQuality form = new FormQuality { Address = "https://areena.yle.fi/1-4100012?q=720:3000", SetLang = "English" })
                {
                    Timer timer = Answer(f =>
                    {
                        // The flavors load on a worker thread and OK becomes enabled only then;
                        // Until pumps the dialog's own loop while waiting.
                        Until(() => F<Button>(f, "btnOk").Enabled);
                        ListBox flavors = F<ListBox>(f, "lstQuality");
                        // Five flavors are listed; the third is chosen.
                        Assert.Equal(5, flavors.Items.Count);
                        flavors.SelectedIndex = 2;
                        Click(f, "btnOk");
                    });
                    // ShowDialog blocks until the timer's answer clicks OK.
                    form.ShowDialog();
                    timer.Dispose();
                    Assert.Equal(DialogResult.OK, form.Result);
                    Assert.Equal("https://areena.yle.fi/1-4100012?q=1_4100012_f2", form.Id);
                }
            });
        }

        [Fact]
        public void InfoWindowShowsTheEpisodeAndItsDownloadState()
        {
            string file = Path.Combine(Folder(), "database.txt");
            File.WriteAllLines(file, new[] { Karhu });
            RunSta(() =>
            {
                using (FormViewInfo form = new FormViewInfo { Address = "https://areena.yle.fi/1-4100011", Database = file, AreenaQuality = new Dictionary<int, int>(), SetShowDownloader = true })
                {
                    form.Show();
                    // The details label stays empty until the lookup has filled it in.
                    Until(() => F<Label>(form, "labelDetails").Text != "");
                    // The topic is expected to carry the episode number, which the database line's
                    // name does not have.
                    Assert.Equal("Metsän väki - Kausi 01 - Jakso 01 - Karhu", F<Label>(form, "labelTopic").Text);
                    // The address is in the database, so the details end with "Downloaded".
                    Assert.EndsWith("Downloaded", F<Label>(form, "labelDetails").Text);
                    Assert.Contains("Karhu herää talviuniltaan.", F<TextBox>(form, "txtDesc").Text);
                    Assert.Contains("ManifestM3U8: https://cdnapisec.kaltura.com/", F<TextBox>(form, "txtLinks").Text);
                }
            });
        }

        [Fact]
        public void ListNamesWindowNamesTheAddressesOfAListFile()
        {
            string dir = Folder();
            RunSta(() =>
            {
                using (FormMain main = Main(dir))
                using (FormProgramListNames form = new FormProgramListNames(main) { Ids = new List<string> { "https://areena.yle.fi/1-4100021", "https://example.com/video" }, SetLang = "English" })
                {
                    form.Show();
                    // OK becomes enabled once the names have been looked up.
                    Until(() => F<Button>(form, "btnOk").Enabled);
                    Assert.Equal(new[] { "Metsän väki - Kausi 02 - Jakso 01 - Susi", "https://example.com/video" },
                        F<ListView>(form, "lstNames").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                }
            });
        }

        [Fact]
        public void MessageBoxWindowReturnsTheCheckBox()
        {
            RunSta(() =>
            {
                using (FormBaseMessageBox form = new FormBaseMessageBox { TextTopic = "DRM", TextName = "Episode is DRM protected", TextMsg = "-", TextCheck = "Don't show again", TextCancel = "OK" })
                {
                    // Ticks the check box and closes the box with the button labelled by
                    // TextCancel, here "OK".
                    Timer timer = Answer(f => { F<CheckBox>(f, "checkBox").Checked = true; Click(f, "btnCancel"); });
                    form.ShowDialog();
                    timer.Dispose();
                    // The check box state is still readable through IsChecked after the window has
                    // closed.
                    Assert.True(form.IsChecked);
                }
            });
        }
    }
}
