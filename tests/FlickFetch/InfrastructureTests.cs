/*
 * Tests FlickFetch's windows, log, list views, keyboard hook and hotkey helpers in-process,
 * reaching the flickfetch assembly through an extern alias. A module initializer first copies two
 * native libraries from the test output folder into the folder the flickfetch assembly was loaded
 * from. Each test body runs on a new single-threaded-apartment thread through RunSta, which
 * rethrows any failure on the test thread. Private controls and fields are read by reflection
 * through Field. Modal windows that open inside a constructor or Program.Main are answered by a
 * Windows Forms timer that ticks on that same thread.
 */
extern alias flickfetch;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using flickfetch::FlickFetch;
using Xunit;
using FlickFetchLog = flickfetch::FlickFetch.Log;
using Timer = System.Windows.Forms.Timer;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The compiler matches this attribute by its full name, so declaring it here lets
    /// [ModuleInitializer] be used where the referenced framework library does not provide the
    /// type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests.FlickFetch
{
    internal static class Win32StandIns
    {
        // Every flickfetch test runs from a shadow copy of flickfetch.exe; its .config maps the
        // Win32 imports to the stand-ins, which Mono looks for beside it.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void CopyBesideShadowCopy()
        {
            // Location gives the folder the flickfetch assembly was actually loaded from, which is
            // the shadow copy rather than the build output.
            string shadow = Path.GetDirectoryName(typeof(FormMain).Assembly.Location);
            // CodeBase, unlike Location, keeps the test assembly's original path, so bin is the
            // build output that holds the libraries; CodeBase is a URI, hence LocalPath.
            string bin = Path.GetDirectoryName(new Uri(typeof(Win32StandIns).Assembly.CodeBase).LocalPath);
            foreach (string lib in new[] { "libuser32.dll.so", "libkernel32.dll.so" })
            {
                // Existing copies are skipped, so File.Copy is never asked to overwrite a file and
                // cannot throw for that reason.
                if (!File.Exists(Path.Combine(shadow, lib)))
                    File.Copy(Path.Combine(bin, lib), Path.Combine(shadow, lib));
            }
        }
    }

    public class InfrastructureTests
    {
        // Windows Forms wants a single-threaded apartment; failures are carried back to the test.
        private static void RunSta(Action action)
        {
            // Set by the worker thread and read only after Join, which orders the write before the
            // read.
            Exception error = null;
            var thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            // Must come before Start, because the apartment state cannot be changed once the
            // thread runs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The original exception is kept as InnerException, so its own stack trace is still
            // available in the report.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Looks only at fields declared on the object's runtime type, public or not. A wrong name
        /// makes GetField return null, and the call then fails with NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static string TempDir()
        {
            // The GUID in N format is 32 hex digits without dashes, so repeated or parallel runs
            // never share a folder.
            string dir = Path.Combine(Path.GetTempPath(), "ff-infra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FirstStartWritesSettingsAndSecondStartReadsThem()
        {
            string dir = TempDir();
            string cfg = Path.Combine(dir, "settings.cfg");
            string videos = Path.Combine(dir, "videos");
            RunSta(() =>
            {
                // Counts the times the first-start window was found visible and answered; it must
                // still be 1 after both starts.
                int firstStarts = 0;
                // The first-start window is modal inside FormMain's constructor: a timer answers it.
                var timer = new Timer { Interval = 100 };
                // Ticks do nothing until the modal window is visible, and do nothing again once it
                // has closed.
                timer.Tick += (s, e) =>
                {
                    FormFirstStart first = Application.OpenForms.OfType<FormFirstStart>().FirstOrDefault();
                    if (first == null || !first.Visible)
                        return;
                    firstStarts++;
                    Field<ComboBox>(first, "comboLanguage").Text = "Suomi";
                    Field<TextBox>(first, "txtFolder").Text = videos;
                    Button next = Field<Button>(first, "btnNext");
                    // All three clicks run within one tick. The FormMain constructor returns only
                    // after the window closes, and the assertion below relies on that.
                    next.PerformClick();
                    next.PerformClick();
                    next.PerformClick();
                };
                timer.Start();
                // The config file does not exist yet, so the constructor opens the first-start
                // window, and the timer ticks inside that window's modal loop.
                using (FormMain main = new FormMain(new[] { "--cfg", cfg }))
                {
                    Assert.Equal(1, firstStarts);
                }
                // The file is read back with a separate Settings object, showing that the answers
                // reached disk and not only memory.
                var settings = new Settings { CfgFile = cfg };
                settings.OpenSettings();
                Assert.Equal("Suomi", settings.GetSetting("Language"));
                Assert.Equal(videos, settings.GetSetting("VideoFolder"));

                // Second start with the same file: firstStarts stays 1 because the window is not
                // shown again, and the stored values are applied.
                using (FormMain main = new FormMain(new[] { "--cfg", cfg }))
                {
                    main.Show();
                    Application.DoEvents();
                    Assert.Equal(1, firstStarts);
                    Assert.Equal("Suomi", main.SetLang);
                    // Checks that the Finnish language reached a control's text, not only the
                    // SetLang property.
                    Assert.Equal("Asetukset", Field<Button>(main, "btnSettings").Text);
                    Assert.Equal(videos, Field<string>(main, "setFolder"));
                }
                timer.Dispose();
                // The log window the main window opened belongs to this thread: it goes with it.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            });
        }

        // Cancel on the first-start window ends Program.Main quietly; the window's values stay.
        [Fact]
        public void CancelOnFirstStartEndsTheProgram()
        {
            string cfg = Path.Combine(TempDir(), "settings.cfg");
            RunSta(() =>
            {
                var timer = new Timer { Interval = 100 };
                // Clicks the visible first-start window's CancelButton. The null-conditional makes
                // ticks before the window appears, or after it closes, do nothing.
                timer.Tick += (s, e) => Application.OpenForms.OfType<FormFirstStart>().FirstOrDefault(f => f.Visible)?.CancelButton.PerformClick();
                timer.Start();
                // Main is looked up by name with NonPublic static binding and invoked with the
                // same arguments a command line would pass; Invoke returns when the program ends.
                typeof(FormMain).Assembly.GetType("FlickFetch.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { new[] { "--cfg", cfg } });
                timer.Dispose();
            });
            var settings = new Settings { CfgFile = cfg };
            settings.OpenSettings();
            // The value is stored as the bool's string form, so it is compared with "False".
            Assert.Equal("False", settings.GetSetting("CheckUpdates"));
        }

        [Fact]
        public void LogHandsOnToTheOpenLogWindow()
        {
            RunSta(() =>
            {
                // A log window left open by a test whose thread has ended would take the hand-over.
                Assert.Null(Application.OpenForms["FormLog"]);
                // Without a log window nothing is shown and nothing fails.
                FlickFetchLog.Write("https://areena.yle.fi/before");
                using (FormLog log = new FormLog())
                {
                    log.Show();
                    FlickFetchLog.Write("https://areena.yle.fi/1-2 3");
                    FlickFetchLog.Write("https://areena.yle.fi/1-4", "DL: True");
                    FlickFetchLog.Error("https://areena.yle.fi/api", new InvalidOperationException("broken answer"));
                    string network = Field<RichTextBoxEx>(log, "txtAddress").Text;
                    string errors = Field<RichTextBoxEx>(log, "txtError").Text;
                    // The space in the written address appears in the log percent-encoded as %20.
                    Assert.Contains("https://areena.yle.fi/1-2%203", network);
                    // A write made before the window existed is not replayed into it later.
                    Assert.DoesNotContain("before", network);
                    Assert.Contains("[#1]", network);
                    // The second argument follows the address on its own line, joined by a single
                    // line feed.
                    Assert.Contains("https://areena.yle.fi/1-4\nDL:", network);
                    Assert.Contains("https://areena.yle.fi/api", errors);
                    Assert.Contains("broken answer", errors);
                }
            });
        }

        [Fact]
        public void ListViewSortsByColumnAndKeepsEmbeddedControls()
        {
            RunSta(() =>
            {
                using (Form form = new Form())
                {
                    var list = new VisualStylesListViewEx { View = View.Details, Dock = DockStyle.Fill };
                    foreach (string column in new[] { "#", "Address", "Name", "Progress" })
                        list.Columns.Add(column, 100);
                    foreach (string address in new[] { "b", "a", "c" })
                        list.Items.Add(new ListViewItem(new[] { "", address, "", "" }));
                    form.Controls.Add(list);
                    form.Show();

                    // The sort order, the header arrow and the comparer are set separately. The
                    // item order comes from the comparer on column 1, which turns b, a, c into c,
                    // b, a.
                    list.Sorting = SortOrder.Descending;
                    list.SetSortIcon(1, SortOrder.Descending);
                    list.ListViewItemSorter = new ListViewItemComparer(1, SortOrder.Descending);
                    Assert.Equal(new[] { "c", "b", "a" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    // The arrow is a down-pointing triangle appended to the header text after a
                    // space.
                    Assert.Equal("Address \u25BC", list.Columns[1].Text);
                    // Clearing on column 0 still removes the arrow from column 1, so the header
                    // text returns to its plain form.
                    list.SetSortIcon(0, SortOrder.None);
                    Assert.Equal("Address", list.Columns[1].Text);

                    var bar = new NewProgressBar();
                    // Column 3 (Progress) of row 1, which after the descending sort holds address
                    // b.
                    list.AddEmbeddedControl(bar, 3, 1);
                    // Lets the list process pending messages, so the bar is placed before its
                    // bounds are compared with the cell.
                    Application.DoEvents();
                    Assert.Same(bar, list.GetEmbeddedControl(3, 1));
                    // Lookup needs both column and row to match; another row of the same column
                    // gives null.
                    Assert.Null(list.GetEmbeddedControl(3, 0));
                    Assert.Equal(list.Items[1].SubItems[3].Bounds, bar.Bounds);
                    list.RemoveEmbeddedControl(bar);
                    Assert.Null(list.GetEmbeddedControl(3, 1));
                    // Removal also takes the bar out of the list's Controls collection.
                    Assert.DoesNotContain(bar, list.Controls.Cast<Control>());
                }
            });
        }

        [Fact]
        public void SelectionIsBlockedWhileDisabled()
        {
            RunSta(() =>
            {
                using (Form form = new Form())
                {
                    var list = new VisualStylesListView { View = View.Details, DisableSelection = true };
                    list.Columns.Add("Name");
                    list.Items.Add("a");
                    form.Controls.Add(list);
                    form.Show();
                    // While DisableSelection is true, selecting an item from code leaves
                    // SelectedItems empty.
                    list.Items[0].Selected = true;
                    Assert.Empty(list.SelectedItems);
                    list.DisableSelection = false;
                    list.Items[0].Selected = true;
                    Assert.Single(list.SelectedItems);
                }
            });
        }

        [Fact]
        public void RefusedGlobalHotkeyIsReported()
        {
            RunSta(() =>
            {
                // The Win32 stand-in refuses every global hotkey, as Windows does for one taken.
                KeyboardHook hook = new KeyboardHook();
                // The modifier names become a number and are cast to ModifierKeys; the theory
                // below expects 6 for Shift, Control.
                hook.RegisterHotKey((ModifierKeys)Hotkeys.GetGlobalHotkeyModNumber("Shift, Control"), Keys.S);
                // The report lists the modifiers as Control, Shift, which is not the order they
                // were given in.
                Assert.Equal("Control, Shift + S", hook.ShowErrors());
                hook.DisposeKeysOnly();
                hook.ClearErrors();
                // After ClearErrors the report is an empty string, not null.
                Assert.Equal("", hook.ShowErrors());
            });
        }

        // A stored Hotkey<n> value: action|key list|global|activate|notification.
        [Theory]
        [InlineData("Settings|Control + Shift + S|X||X", "S", "Shift, Control", "Control, Shift", 6)]
        [InlineData("Paste&Download|Alt + D1|||", "D1", "Alt", "Alt", 1)]
        [InlineData("Activate|F5|X|X|", "F5", null, null, 0)]
        public void HotkeyValueRoundTrip(string stored, string key, string modifiers, string globalModifiers, int modNumber)
        {
            // fields[0] is the action name and fields[1] the key list; the later fields are not
            // used here.
            string[] fields = stored.Split('|');
            string keyList = fields[1];
            Assert.Equal(key, Hotkeys.GetHotkeyKey(keyList));
            Assert.Equal(modifiers, Hotkeys.GetHotkeyModifiers(keyList));
            Assert.Equal(globalModifiers, Hotkeys.GetHotkeyModifiersGlobal(keyList));
            // A null modifier list is passed as an empty string, giving 0; Alt gives 1, and
            // Control with Shift gives 6.
            Assert.Equal(modNumber, Hotkeys.GetGlobalHotkeyModNumber(modifiers ?? ""));
            // Converting the key list to a value list and back must reproduce the exact text.
            Assert.Equal(keyList, Hotkeys.ValueListToKeyList(Hotkeys.KeyListToValueList(keyList)));
            // The action name must come back unchanged from its display name, in Finnish and in
            // English alike.
            Assert.Equal(fields[0], HotkeyActions.GetAction(HotkeyActions.GetName(fields[0], "Suomi")));
            Assert.Equal(fields[0], HotkeyActions.GetAction(HotkeyActions.GetName(fields[0], "English")));
        }
    }
}
