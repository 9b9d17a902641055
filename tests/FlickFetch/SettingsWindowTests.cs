/*
 * Drives the real settings window through reflection on its private controls and fields, checking
 * what it writes to the settings file and to the main window. Cfg writes a starting settings file
 * into a fresh temp folder. WithSettings opens FormMain with --cfg on that file, and FormSettings
 * on top of it, on an STA thread. A test then sets controls and clicks buttons, and the modal
 * windows that open are handled in order by the timer that Answer returns. Results are read back
 * either from the main window's fields or with Get, which reads the file on disk through a new
 * Settings instance.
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
using Timer = System.Windows.Forms.Timer;

namespace Tests.FlickFetch
{
    /// <summary>
    /// The settings window as the main window opens it (FormSettings(main)), with the settings
    /// file in a temp folder (--cfg). Modal windows (the hotkey dialog, message boxes, file
    /// dialogs) are answered by a timer.
    /// </summary>
    public class SettingsWindowTests
    {
        /// <summary>
        /// WinForms needs an STA thread, so the action runs on one. Any exception it throws is
        /// caught there and rethrown on the test's own thread after Join returns.
        /// </summary>
        private static void RunSta(Action action)
        {
            // The worker thread writes this and the test thread reads it only after Join, so the
            // read comes after the write.
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive after the timeout has given
            // up on it.
            thread.IsBackground = true;
            thread.Start();
            // A window left open would stop the test run, so a test that hangs fails.
            if (!thread.Join(TimeSpan.FromSeconds(120)))
                throw new TimeoutException();
            // The original exception is kept as the inner exception, so its type and stack trace
            // still show in the test output.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Type.GetField does not return private fields declared on a base class, so the search
        /// climbs BaseType until object. If no class in the chain declares the name,
        /// MissingFieldException is thrown.
        /// </summary>
        private static FieldInfo FieldOf(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// A wrong T throws InvalidCastException. Value types are unboxed, as in F&lt;bool&gt;.
        /// </summary>
        private static T F<T>(object o, string name) => (T)FieldOf(o.GetType(), name).GetValue(o);

        /// <summary>
        /// Only non-public instance methods visible on the runtime type are found. An exception
        /// thrown inside the method arrives wrapped in TargetInvocationException, and null stands
        /// in for arguments such as a sender.
        /// </summary>
        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>
        /// keyValues are read in pairs, so an odd count throws IndexOutOfRangeException. Language
        /// is set first so that the English message texts the tests assert on appear, and a later
        /// pair can still override it. For example, Cfg("HotkeyWarning", "False") writes both keys.
        /// </summary>
        private static string Cfg(params string[] keyValues)
        {
            // Each call gets its own GUID-named folder, so tests never share a settings file.
            string dir = Path.Combine(Path.GetTempPath(), "ff-settings-" + Guid.NewGuid().ToString("N"));
            string cfg = Path.Combine(dir, "settings.cfg");
            var settings = new Settings { CfgFile = cfg };
            settings.SetSetting("Language", "English");
            for (int i = 0; i < keyValues.Length; i += 2)
                settings.SetSetting(keyValues[i], keyValues[i + 1]);
            settings.WriteSettings();
            return cfg;
        }

        /// <summary>
        /// A fresh instance sees only what has been written to disk, not the window's unsaved
        /// state. A key that is absent reads as an empty string, which
        /// FewerHotkeysEraseTheOldEntries relies on.
        /// </summary>
        private static string Get(string cfg, string key)
        {
            var settings = new Settings { CfgFile = cfg };
            settings.OpenSettings();
            return settings.GetSetting(key);
        }

        /// <summary>
        /// Opens the main window on cfg and the settings window on it, and runs the test.
        /// </summary>
        private static void WithSettings(string cfg, Action<FormMain, FormSettings> test)
        {
            // The forms are created, used and disposed entirely on the STA thread that RunSta
            // starts.
            RunSta(() =>
            {
                // The using blocks dispose the settings window first and the main window last.
                using (FormMain main = new FormMain(new[] { "--cfg", cfg }))
                using (FormSettings form = new FormSettings(main))
                {
                    // Show followed by DoEvents lets the load handlers fill the controls before
                    // the test reads them.
                    form.Show();
                    Application.DoEvents();
                    // The test runs on the UI thread. Any modal dialog it opens blocks this call
                    // until an Answer closes the dialog.
                    test(main, form);
                }
            });
        }

        /// <summary>
        /// Each answer handles the next modal window in turn (a window is answered again when
        /// another one was answered after it, e.g. after its message box).
        /// </summary>
        private static Timer Answer(params Action<Form>[] answers)
        {
            // Answers are used strictly in order, one for each modal window that has not yet been
            // answered.
            var queue = new Queue<Action<Form>>(answers);
            // This holds the most recently answered window, so later ticks skip it while its
            // answer is still running. For example, in the sequence hotkey dialog, then message
            // box, then the same dialog, the dialog counts as new again once the box has been
            // answered.
            Form last = null;
            // A WinForms Timer ticks on the thread that created it, and it keeps ticking inside
            // the message loop that ShowDialog runs, which is what lets it reach the modal window.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Open forms are listed in opening order, so the last visible modal form is the
                // one on top. Message boxes show up here as forms too.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // Once the queue is empty, any further modal window stays open, and the test then
                // ends at RunSta's timeout.
                if (modal == null || modal == last || queue.Count == 0)
                    return;
                last = modal;
                // The answer is dequeued before it runs, so the next tick can never pick the same
                // answer again.
                Action<Form> answer = queue.Dequeue();
                // An answer that fails closes its window, so the test fails on its checks
                // instead of waiting.
                modal.BeginInvoke((Action)(() => { try { answer(modal); } catch { modal.Close(); } }));
            };
            // The caller disposes the returned timer with using, which stops the ticks.
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Opens the page (node "Node" + page) and clicks the button as a user does.
        /// </summary>
        private static void Click(FormSettings form, string page, string button)
        {
            // Button.PerformClick does nothing unless the button can be selected, and a button on
            // a hidden page cannot, so the page is selected first.
            Page(form, page);
            F<Button>(form, button).PerformClick();
        }

        private static void Page(FormSettings form, string page)
        {
            // Find searches the whole tree. Taking [0] throws when no node has that name.
            TreeView tree = F<TreeView>(form, "visualStylesTreeView1");
            // Setting SelectedNode raises the tree's selection handling, which switches the
            // visible panel, as the first test shows.
            tree.SelectedNode = tree.Nodes.Find("Node" + page, true)[0];
        }

        /// <summary>
        /// The form's owner field leads to the object that holds the file name box and the
        /// Open/Save button.
        /// </summary>
        private static Action<Form> FileDialog(string path) => f =>
        {
            object dialog = F<object>(f, "owner");
            F<ComboBox>(dialog, "fileNameComboBox").Text = path;
            F<Button>(dialog, "openSaveButton").PerformClick();
        };

        /// <summary>
        /// The text is recorded first, then the button whose Text equals the enum name is clicked,
        /// such as "OK". If no button matches, First throws, and Answer then closes the box.
        /// </summary>
        private static Action<Form> MessageBox(List<string> texts, DialogResult answer = DialogResult.OK) => f =>
        {
            texts.Add(F<string>(f, "msgbox_text"));
            F<Button[]>(f, "buttons").First(b => b != null && b.Text == answer.ToString()).PerformClick();
        };

        /// <summary>
        /// The key event is passed straight to the KeyDown handler with a null sender. Keys.Control
        /// | Keys.S then appears in the list as "Control + S".
        /// </summary>
        private static Action<Form> Hotkey(string action, Keys keys, bool global = false) => f =>
        {
            F<ComboBox>(f, "comboAction").Text = action;
            Call(f, "txtHotkey_KeyDown", null, new KeyEventArgs(keys));
            F<CheckBox>(f, "checkGlobal").Checked = global;
            F<Button>(f, "btnOk").PerformClick();
        };

        [Fact]
        public void PagesAndOkSaveValuesForTheMainWindowAndCancelChangesNothing()
        {
            // DownloaderHidden starts as True so the test can show that checking Minimized clears
            // it.
            string cfg = Cfg("DownloaderHidden", "True");
            string videos = Path.Combine(Path.GetDirectoryName(cfg), "videos");
            WithSettings(cfg, (main, form) =>
            {
                // With no remembered page in the file, the window opens on the general page.
                Assert.True(F<Panel>(form, "panelCommonGeneral").Visible);
                TreeView tree = F<TreeView>(form, "visualStylesTreeView1");
                // A source node shows its first page.
                tree.SelectedNode = tree.Nodes["NodeAreenaTV"];
                Assert.False(F<Panel>(form, "panelCommonGeneral").Visible);
                Assert.True(F<Panel>(form, "panelAreenaTVFilename").Visible);
                tree.SelectedNode = tree.Nodes["NodeCommon"].Nodes["NodeCommonDownloader"];
                F<CheckBox>(form, "checkDownloaderMinimized").Checked = true;
                // Minimized and Hidden exclude each other, so the file ends up with
                // DownloaderHidden set to False.
                Assert.False(F<CheckBox>(form, "checkDownloaderHidden").Checked);
                F<TextBox>(form, "txtFolder").Text = videos;
                F<CheckBox>(form, "checkTrayIcon").Checked = true;
                // Balloon is enabled only while the tray icon is checked.
                Assert.True(F<CheckBox>(form, "checkBalloon").Enabled);
                F<NumericUpDown>(form, "numericTimer").Value = 30;
                F<Button>(form, "btnOk").PerformClick();

                Assert.Equal("CommonDownloader", main.LastSettingsPage);
                Assert.Equal(videos, F<string>(main, "setFolder"));
                Assert.Equal("True", Get(cfg, "DownloaderMinimized"));
                Assert.Equal("False", Get(cfg, "DownloaderHidden"));
                Assert.Equal("True", Get(cfg, "TrayIcon"));
                Assert.Equal("30", Get(cfg, "ManualTimer"));

                // This snapshot is taken so the test can show that Cancel leaves the file byte for
                // byte unchanged.
                string saved = File.ReadAllText(cfg);
                using (FormSettings again = new FormSettings(main))
                {
                    again.Show();
                    Application.DoEvents();
                    Assert.True(F<Panel>(again, "panelCommonDownloader").Visible);
                    Assert.Equal(videos, F<TextBox>(again, "txtFolder").Text);
                    F<TextBox>(again, "txtFolder").Text = "elsewhere";
                    F<Button>(again, "btnCancel").PerformClick();
                }
                Assert.Equal(saved, File.ReadAllText(cfg));
            });
        }

        [Fact]
        public void CustomResolutionOfAListedHeightKeepsItsBitrateAndTheLaterSettings()
        {
            // 720 is one of the listed heights. UseAreenaBatch is included to check that settings
            // read after the custom quality still apply.
            string cfg = Cfg("AreenaQualityResolutionCustom", "720", "AreenaQualityBitrateCustom", "4000", "UseAreenaBatch", "True");
            WithSettings(cfg, (main, form) =>
            {
                Assert.Equal(4000, F<Dictionary<int, int>>(main, "areenaQuality")[720]);
                Assert.True(F<bool>(main, "setUseAreenaTVBatch"));
            });
        }

        [Fact]
        public void ListsAreEditedAndSaved()
        {
            // Global hotkeys cannot be registered here, and the main window would say so.
            string cfg = Cfg("HotkeyWarning", "False");
            // This collects the texts of the message boxes that the answers click through.
            var messages = new List<string>();
            WithSettings(cfg, (main, form) =>
            {
                ListView hotkeys = F<ListView>(form, "lstHotkeys");
                // The answers are used in this order. The first add takes Settings with Ctrl+S.
                // The second add tries Search with Ctrl+S, is refused with a message box, and the
                // same dialog is then cancelled. The edit turns row 0 into a global Search on
                // Alt+F.
                using (Answer(Hotkey("Settings", Keys.Control | Keys.S),
                    Hotkey("Search", Keys.Control | Keys.S), MessageBox(messages), f => F<Button>(f, "btnCancel").PerformClick(),
                    Hotkey("Search", Keys.Alt | Keys.F, true)))
                {
                    Click(form, "CommonHotkeys", "btnAddHotkey");
                    // The same keys again are refused.
                    Click(form, "CommonHotkeys", "btnAddHotkey");
                    // The edit button works on the selected row.
                    hotkeys.Items[0].Selected = true;
                    Click(form, "CommonHotkeys", "btnEditHotkey");
                }
                Assert.Equal("This hotkey is already in use.", messages.Single());
                // The columns are action, keys, an X for global, and two empty columns.
                Assert.Equal("Search|Alt + F|X||", string.Join("|", hotkeys.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text)));
                // F5 is added and then row 0 (Search) is removed, which leaves only Settings F5
                // and gives HotkeyCount 1 in the saved file.
                using (Answer(Hotkey("Settings", Keys.F5)))
                    Click(form, "CommonHotkeys", "btnAddHotkey");
                hotkeys.Items[0].Selected = true;
                Click(form, "CommonHotkeys", "btnRemoveHotkey");

                // In the replace dialog the first text box is the text to find and the second is
                // its replacement. The accept button commits them.
                using (Answer(f =>
                {
                    TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "ä";
                    boxes[1].Text = "a";
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    Click(form, "CommonFilenames", "btnAddReplace");

                // The genre page has no node in the tree; it is shown as the tree would.
                Call(form, "showPage", "CommonGenres");
                F<Button>(form, "btnAddGenre").PerformClick();
                ListView genres = F<ListView>(form, "lstGenre");
                genres.Items[0].Text = "Draama";
                genres.Items[0].Selected = true;
                // Only the type box is wired to the row, so it is written last.
                F<TextBox>(form, "txtGenreSource").Text = "in.xml";
                F<TextBox>(form, "txtGenreDestination").Text = "out.xml";
                F<TextBox>(form, "txtGenreType").Text = "Draama" + Environment.NewLine + "Sarja";

                // Moving the first subtitle row down swaps it with the second, which gives Sub1
                // ".fih" and Sub2 ".fin".
                ListView subs = F<ListView>(form, "lstSub");
                subs.Items[0].Selected = true;
                Click(form, "AreenaTVSubtitles", "btnDown");

                Page(form, "CommonColors");
                ListView colors = F<ListView>(form, "lstColors");
                // Color rows are identified by Tag. The italic menu item acts on the selected row.
                colors.Items.Cast<ListViewItem>().First(i => (string)i.Tag == "mwError").Selected = true;
                F<MenuItem>(form, "menuItemItalic").PerformClick();

                F<Button>(form, "btnOk").PerformClick();
            });
            // These reads happen after WithSettings has returned, so both forms are already
            // disposed and only the saved file counts.
            Assert.Equal("1", Get(cfg, "HotkeyCount"));
            Assert.Equal("Settings|F5|||", Get(cfg, "Hotkey0"));
            // Each pair is stored as a REPLACE_FROM/REPLACE_TO marker pair.
            Assert.Equal("<:REPLACE_FROM:>ä</:REPLACE_FROM:><:REPLACE_TO:>a</:REPLACE_TO:>", Get(cfg, "Replace"));
            // A genre is stored as name|types|source|destination. The line breaks in the type box
            // become ';' separators.
            Assert.Equal("Draama|Draama;Sarja|in.xml|out.xml", Get(cfg, "Genres"));
            Assert.Equal(".fih", Get(cfg, "Sub1"));
            Assert.Equal(".fin", Get(cfg, "Sub2"));
            Assert.Equal("Italic", Get(cfg, "StyleMainWindowError"));
        }

        [Fact]
        public void RestoreButtonsGiveTheDefaults()
        {
            // Every value here that a restore button covers is deliberately wrong, so the defaults
            // must replace it.
            string cfg = Cfg("AreenaBatch", "x", "SuplaBatch", "x", "SuplaIdTitle", "x", "AreenaRadioLiveIdArtist", "x",
                "AreenaQualityBitrate720", "1", "AreenaQualityResolution360Checked", "True", "ColorMainWindowName", "#123456", "StyleMainWindowName", "Italic");
            WithSettings(cfg, (main, form) =>
            {
                Click(form, "AreenaTVBatch", "btnAreenaBatchRestore");
                Click(form, "SuplaBatch", "btnSuplaBatchRestore");
                Click(form, "SuplaID3", "btnSuplaIdRestore");
                Click(form, "AreenaRadioLiveID3", "btnAreenaRadioLiveIdRestore");
                Click(form, "AreenaTVQuality", "btnAreenaQualityRestore");
                // The color restore acts on the selected row, so the row for the name color is
                // selected first.
                F<ListView>(form, "lstColors").Items.Cast<ListViewItem>().First(i => (string)i.Tag == "mwName").Selected = true;
                Click(form, "CommonColors", "btnRestoreDefault");
                F<Button>(form, "btnOk").PerformClick();
            });
            // The default batch keeps its \r\n line breaks, and only its start is checked.
            Assert.StartsWith("%download%\r\nffmpeg", Get(cfg, "AreenaBatch"));
            Assert.Equal("%download%\r\n%id3%", Get(cfg, "SuplaBatch"));
            Assert.Equal("<%title% - >%date%", Get(cfg, "SuplaIdTitle"));
            Assert.Equal("%schedulername%", Get(cfg, "AreenaRadioLiveIdArtist"));
            Assert.Equal("3000", Get(cfg, "AreenaQualityBitrate720"));
            // Restoring quality checks 1080 and unchecks 360, whatever the file said before.
            Assert.Equal("True", Get(cfg, "AreenaQualityResolution1080Checked"));
            Assert.Equal("False", Get(cfg, "AreenaQualityResolution360Checked"));
            Assert.Equal("Black", Get(cfg, "ColorMainWindowName"));
            Assert.Equal("Bold", Get(cfg, "StyleMainWindowName"));
        }

        [Fact]
        public void SettingsAreSavedAsAnotherFileLoadedBackAndGetAShortcut()
        {
            string cfg = Cfg("Replace", "<:REPLACE_FROM:>a</:REPLACE_FROM:><:REPLACE_TO:>b</:REPLACE_TO:>");
            string other = Path.Combine(Path.GetDirectoryName(cfg), "other.cfg");
            string link = Path.Combine(Path.GetDirectoryName(cfg), "other.lnk");
            var messages = new List<string>();
            WithSettings(cfg, (main, form) =>
            {
                TextBox folder = F<TextBox>(form, "txtFolder");
                folder.Text = "first";
                // The answers go to the Save As dialog, the Load dialog, the shortcut dialog and,
                // if shortcut creation fails, its error box. When no box appears, the last answer
                // is simply never used.
                using (Answer(FileDialog(other), FileDialog(other), FileDialog(link), MessageBox(messages)))
                {
                    // Save As writes the window's current values, including folder "first", to
                    // other.cfg.
                    F<Button>(form, "btnSaveAs").PerformClick();
                    folder.Text = "second";
                    // Loading brings back "first" and replaces the replace list instead of adding
                    // to it, so it still has one row.
                    F<Button>(form, "btnLoad").PerformClick();
                    Assert.Equal("first", folder.Text);
                    Assert.Equal(1, F<ListView>(form, "lstReplace").Items.Count);
                    F<Button>(form, "btnShortcut").PerformClick();
                }
                // OK then writes the loaded values to cfg, so both files hold "first".
                F<Button>(form, "btnOk").PerformClick();
            });
            Assert.Equal("first", Get(other, "VideoFolder"));
            Assert.Equal("first", Get(cfg, "VideoFolder"));
            // The shortcut is made by the Windows shell; without one the error is shown.
            Assert.True(File.Exists(link) || messages.Single().StartsWith("Could not create shortcut"));
        }

        /// <summary>
        /// The cases show that a &lt;…&gt; part appears only when its field has a value, that an
        /// unknown placeholder yields an empty name, and that with custom names off the template is
        /// ignored in favor of the default format.
        /// </summary>
        [Theory]
        [InlineData(true, "%program% - <%season%>x%episode%", "Ohjelma - 01x02")]
        [InlineData(true, "%nothing%", "")]
        [InlineData(true, "", "")]
        [InlineData(false, "unused", "Ohjelma - 2024-03-15 - Kausi 01 - Jakso 02 - Jakson nimi")]
        public void FilenameTestShowsTheNameTheTemplateGives(bool custom, string template, string name)
        {
            var messages = new List<string>();
            // Cfg with no pairs writes only the language.
            WithSettings(Cfg(), (main, form) =>
            {
                F<CheckBox>(form, "checkAreenaUseCustomFilename").Checked = custom;
                F<TextBox>(form, "txtAreenaCustomFilename").Text = template;
                using (Answer(MessageBox(messages)))
                    Click(form, "AreenaTVFilename", "btnAreenaTvFilenameTest");
            });
            // The message box shows the generated name, which can be empty.
            Assert.Equal(name, messages.Single());
        }

        /// <summary>
        /// The cases cover an empty replacement, a genre with empty source and destination, the
        /// #LF# separator between files, and a hotkey flag in the fourth column.
        /// </summary>
        [Theory]
        [InlineData("Replace", "<:REPLACE_FROM:>a</:REPLACE_FROM:><:REPLACE_TO:></:REPLACE_TO:><:REPLACE_FROM:>b c</:REPLACE_FROM:><:REPLACE_TO:>d</:REPLACE_TO:>")]
        [InlineData("Genres", "Draama|a;b|in.xml|out.xml##GENRE##Komedia|c||")]
        [InlineData("KeepAliveFiles", "/tmp/a#LF#/tmp/b")]
        [InlineData("Hotkey0", "Settings|Control + S||X|")]
        public void ListValuesSurviveReadAndSave(string key, string value)
        {
            // HotkeyCount is 1 only when Hotkey0 is under test, so that the window reads that
            // entry.
            string cfg = Cfg("HotkeyCount", key == "Hotkey0" ? "1" : "0", key, value);
            // saveConfig is called directly so the file is written without going through OK.
            WithSettings(cfg, (main, form) => Call(form, "saveConfig"));
            Assert.Equal(value, Get(cfg, key));
        }

        [Fact]
        public void FewerHotkeysEraseTheOldEntries()
        {
            // Removing Settings leaves Search as entry 0, and the old Hotkey1 entry must be erased
            // rather than left behind.
            string cfg = Cfg("HotkeyCount", "2", "Hotkey0", "Settings|Control + S|||", "Hotkey1", "Search|F3|||");
            WithSettings(cfg, (main, form) =>
            {
                ListView hotkeys = F<ListView>(form, "lstHotkeys");
                Assert.Equal("Settings", hotkeys.Items[0].Text);
                hotkeys.Items[0].Selected = true;
                Click(form, "CommonHotkeys", "btnRemoveHotkey");
                Call(form, "saveConfig");
            });
            Assert.Equal("1", Get(cfg, "HotkeyCount"));
            Assert.Equal("Search|F3|||", Get(cfg, "Hotkey0"));
            Assert.Equal("", Get(cfg, "Hotkey1"));
        }
    }
}
