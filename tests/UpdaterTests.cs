/*
 * Runs the updater window against a proxy process that StandIn.With starts for each test, with
 * environment settings that choose what the server serves. The constructor copies the built bin
 * folder twice, once as the release being served and once as the install, and tests then change
 * the install so it differs. Start makes the process look as if it was launched as
 * install/update.exe and runs FormUpdater on its own STA thread. Tests poll control texts through
 * Invoke and compare file MD5s. Dispose puts back the main arguments, the synchronization context
 * control and the current directory, then deletes the temp folder.
 */
extern alias update;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using update::Updater;
using Xunit;

namespace Tests
{
    /// <summary>
    /// update.exe (002_Updater) against the update server and pastebin stand-ins, on a copy of the built
    /// program folder (the release the server holds) and another copy (the install being updated).
    /// Alone in its collection: it sets the process's proxy, arguments and current directory.
    /// </summary>
    [Collection("Updater")]
    public class UpdaterTests : IDisposable
    {
        // update.exe works on the folder of Application.ExecutablePath, under Mono the first command-line
        // argument: the test process is made to look started as <install>/update.exe.
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        // Mono posts the work of every WinForms synchronization context (BackgroundWorker's completion) to
        // one control, made on the process's first UI thread: in these tests, each window's own.
        private static readonly FieldInfo ContextControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Each Start replaces this control, so the original is kept here for Dispose to restore.
        /// </summary>
        private readonly object contextControl = ContextControl.GetValue(null);
        /// <summary>
        /// These are the real arguments, put back in Dispose.
        /// </summary>
        private readonly string[] mainArgs = Environment.GetCommandLineArgs();
        private readonly string currentDirectory = Environment.CurrentDirectory;
        private readonly string temp = Path.Combine(Path.GetTempPath(), "updatertest_" + Guid.NewGuid().ToString("N"));
        private readonly string release;
        private readonly string install;

        public UpdaterTests()
        {
            // The release is a copy of the repository's bin folder, located through StandIn.Root.
            release = Copy(Path.Combine(StandIn.Root, "bin"), Path.Combine(temp, "release"));
            // flickfetch.exe (whose version the updater reads) and a downloader, should the build lack them
            if (!File.Exists(Path.Combine(release, "flickfetch.exe"))) File.Copy(Path.Combine(release, "update.exe"), Path.Combine(release, "flickfetch.exe"));
            // Only the file's bytes matter, as something for the updater to fetch and compare.
            if (!File.Exists(Path.Combine(release, "ffmpeg.exe"))) File.WriteAllText(Path.Combine(release, "ffmpeg.exe"), "#!/bin/sh\n");
            // The install is copied after those additions, so it starts identical to the release.
            install = Copy(release, Path.Combine(temp, "install"));
        }

        public void Dispose()
        {
            mono_runtime_set_main_args(mainArgs.Length, mainArgs);
            ContextControl.SetValue(null, contextControl);
            Environment.CurrentDirectory = currentDirectory;
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Only top-level files are copied, and File.Copy throws if a target already exists. The
        /// temp folder is new for each instance.
        /// </summary>
        private static string Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            return to;
        }

        /// <summary>
        /// The result is uppercase hex without dashes, so equal strings mean equal file contents.
        /// </summary>
        private string Md5(string folder, string name)
        {
            using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(Path.Combine(folder, name)))).Replace("-", "");
        }

        /// <summary>Starts update.exe's window as its Main does, on a thread of its own.</summary>
        private FormUpdater Start(params string[] args)
        {
            // For example, Start("en") gives the argument list [install/update.exe, "en"].
            mono_runtime_set_main_args(args.Length + 1, new[] { Path.Combine(install, "update.exe") }.Concat(args).ToArray());
            FormUpdater form = null;
            var shown = new ManualResetEventSlim();
            // The form becomes the context control on its own thread, so BackgroundWorker
            // completions run on this window's thread rather than an earlier test's thread.
            var thread = new Thread(() => { form = new FormUpdater(args); ContextControl.SetValue(null, form); form.Shown += (s, e) => shown.Set(); Application.Run(form); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If the window is not shown within 30 seconds, the test fails.
            Assert.True(shown.Wait(30000));
            return form;
        }

        private static T Get<T>(FormUpdater form, string field)
        {
            return (T)typeof(FormUpdater).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static T On<T>(FormUpdater form, Func<T> read)
        {
            // Invoke runs read on the form's thread and returns its result as object, which is
            // then cast back.
            return (T)form.Invoke(read);
        }

        private static string Text(FormUpdater form, string control)
        {
            return On(form, () => Get<Control>(form, control).Text);
        }

        private static void Until(FormUpdater form, string control, string text)
        {
            // This polls up to 300 times, 100 ms apart, which is about 30 seconds. The final
            // Assert then reports the actual text.
            for (int i = 0; i < 300 && !Text(form, control).Contains(text); i++) Thread.Sleep(100);
            Assert.Contains(text, Text(form, control));
        }

        private static void Click(FormUpdater form, string button)
        {
            form.Invoke(new Action(() => Get<Button>(form, button).PerformClick()));
        }

        private static bool Enabled(FormUpdater form)
        {
            return On(form, () => Get<Button>(form, "btnUpdate").Enabled);
        }

        private static void Close(FormUpdater form)
        {
            form.Invoke(new Action(form.Close));
        }

        [Fact]
        public void ShowsFormattedHistoryAndVersions_UpdateEnabledWhenServerIsNewer()
        {
            // Appending a byte to the installed download.exe makes its MD5 differ from the
            // release's, so the update has a file to replace.
            File.AppendAllText(Path.Combine(install, "download.exe"), "x");
            using (StandIn.With("APPSERVER_RELEASE=" + release))
            {
                FormUpdater form = Start("en");
                Until(form, "labelNewVer", "New version available! (v");
                // The current version label is "v" followed by the ProductVersion of
                // flickfetch.exe.
                Assert.Equal("v" + FileVersionInfo.GetVersionInfo(Path.Combine(install, "flickfetch.exe")).ProductVersion, Text(form, "labelCurVer"));
                Assert.True(Enabled(form));
                RichTextBox info = Get<RichTextBox>(form, "txtInfo");
                // a "v…" line is a head in the big font; "- Topic: text" loses its dash, the topic in bold italic
                Assert.Equal(11, On(form, () => { info.Select(0, 2); return info.SelectionFont.Size; }));
                Assert.Contains("\nUpdater: the update check", info.Text);
                Assert.True(On(form, () => { info.Select(info.Text.IndexOf("Updater:"), 8); return info.SelectionFont.Bold && info.SelectionFont.Italic; }));
                Assert.Equal("https://www.appserver.example/", Text(form, "linkLabel1"));
                Close(form);
            }
        }

        [Theory]
        [InlineData("")]      // the installed version
        [InlineData("0.0.1")] // an older one
        public void UpdateStaysDisabled_WhenServerIsNotNewer(string served)
        {
            File.AppendAllText(Path.Combine(install, "download.exe"), "x");
            // An empty case means the server serves the installed version itself.
            if (served == "") served = FileVersionInfo.GetVersionInfo(Path.Combine(install, "flickfetch.exe")).ProductVersion;
            using (StandIn.With("APPSERVER_RELEASE=" + release, "APPSERVER_VERSION=" + served))
            {
                FormUpdater form = Start("en");
                Until(form, "labelNewVer", "No new updates available");
                Assert.False(Enabled(form));
                Close(form);
            }
        }

        [Fact]
        public void Update_ReplacesChangedFiles_AndKeepsTheNewUpdaterAside()
        {
            File.AppendAllText(Path.Combine(install, "download.exe"), "x");
            // update.exe is changed too. The new updater must then be written as _update.exe while
            // the running one stays in place.
            File.AppendAllText(Path.Combine(install, "update.exe"), "x");
            string runningUpdater = Md5(install, "update.exe");
            using (StandIn.With("APPSERVER_RELEASE=" + release))
            {
                FormUpdater form = Start("en");
                Until(form, "labelNewVer", "New version available!");
                Click(form, "btnUpdate");
                Until(form, "labelName", "Update completed");
                Assert.Equal(Md5(release, "download.exe"), Md5(install, "download.exe"));
                Assert.Equal(Md5(release, "update.exe"), Md5(install, "_update.exe"));
                Assert.Equal(runningUpdater, Md5(install, "update.exe"));
                // No _old_ backup of the replaced file may remain.
                Assert.False(File.Exists(Path.Combine(install, "_old_download.exe")));
                Assert.Contains("All files downloaded.", Text(form, "txtProgress"));
                Close(form);
            }
        }

        [Fact]
        public void Update_AbortsOnACorruptedDownload_AndOffersRetry()
        {
            File.AppendAllText(Path.Combine(install, "download.exe"), "x");
            string installed = Md5(install, "download.exe");
            using (StandIn.With("APPSERVER_RELEASE=" + release))
            {
                FormUpdater form = Start("en");
                Until(form, "labelNewVer", "New version available!");
                // the file changes on the server after its MD5 was listed
                byte[] served = File.ReadAllBytes(Path.Combine(release, "download.exe"));
                served[100] ^= 0xFF;
                File.WriteAllBytes(Path.Combine(release, "download.exe"), served);
                Click(form, "btnUpdate");
                Until(form, "labelName", "Update aborted");
                Assert.Contains("Update aborted: downloaded file is corrupted.", Text(form, "txtProgress"));
                Assert.Equal("Retry", Text(form, "btnUpdate"));
                Assert.True(Enabled(form));
                // On abort the installed file is left as it was.
                Assert.Equal(installed, Md5(install, "download.exe"));
                Close(form);
            }
        }

        [Theory]
        [InlineData(false, "download.exe")]
        [InlineData(true, "download.exe")]
        // without flickfetch.exe there is no installed version to compare
        [InlineData(false, "flickfetch.exe")]
        public void Force_FetchesMissingFiles_WithDownloadersTheirListToo(bool downloaders, string missing)
        {
            // Deleting flickfetch.exe removes the version the updater would compare, which
            // exercises force mode without it.
            File.Delete(Path.Combine(install, missing));
            File.Delete(Path.Combine(install, "ffmpeg.exe"));
            using (StandIn.With("APPSERVER_RELEASE=" + release))
            {
                FormUpdater form = Start(downloaders ? new[] { "en", "force", "downloaders" } : new[] { "en", "force" });
                Until(form, "labelName", "Missing files retrieved");
                Assert.Equal(Md5(release, missing), Md5(install, missing));
                // ffmpeg.exe is fetched only when "downloaders" is passed.
                Assert.Equal(downloaders, File.Exists(Path.Combine(install, "ffmpeg.exe")));
                if (downloaders) Assert.Equal(Md5(release, "ffmpeg.exe"), Md5(install, "ffmpeg.exe"));
                Close(form);
            }
        }

        [Fact]
        public void NoConnectionToServer_ShowsHistoryAndHomepageFromPastebin()
        {
            // APPSERVER_DOWN makes the server unreachable, so the history and homepage must come
            // from the pastebin paste instead.
            using (StandIn.With("APPSERVER_RELEASE=" + release, "APPSERVER_DOWN=1"))
            {
                FormUpdater form = Start("en");
                Until(form, "labelNewVer", "No connection to FlickFetch server!");
                Until(form, "txtInfo", "Updater: the update check");
                Until(form, "linkLabel1", "https://www.appserver.example/flickfetch/");
                Assert.False(Enabled(form));
                Close(form);
            }
        }

        [Theory]
        [InlineData("a.exe|0A1B\r\nb.dll|FF00", "a.exe=0A1B;b.dll=FF00")]
        [InlineData("a.exe|0A1B\nb.dll|FF00", "a.exe=0A1B;b.dll=FF00")]
        [InlineData("a.exe|0A1B\r\nb.dll", null)]           // a line without its hash: no list at all
        [InlineData("a.exe|0A1B\r\n\r\nb.dll|FF00", null)]  // an empty line too
        [InlineData("a.exe|0A1B\r\na.exe|FF00", null)]      // a name twice
        public void HashList(string contents, string expected)
        {
            // The form is only constructed, never shown, so that the private getHashList can be
            // called on it.
            using (var form = new FormUpdater(new string[0]))
            {
                // The result is a Dictionary of name to hash, or null, which the test joins into
                // "name=hash;…" for comparison.
                var list = (Dictionary<string, string>)typeof(FormUpdater).GetMethod("getHashList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { contents });
                Assert.Equal(expected, list == null ? null : string.Join(";", list.Select(kv => kv.Key + "=" + kv.Value)));
            }
        }

        /// <summary>
        /// This HTML has one list item per line, mixes \n and \r\n endings, and puts each section
        /// between [name] and [/name] markers.
        /// </summary>
        private const string Paste = "<ol class=\"text\">\n<li class=\"li1\"><div class=\"de1\">[ffver]</div></li>\n"
            + "<li class=\"li2\"><div class=\"de2\">1.0.1</div></li>\n<li class=\"li1\"><div class=\"de1\">[/ffver]</div></li>\r\n"
            + "<li class=\"li2\"><div class=\"de2\">[ffverinfo]</div></li>\r\n<li class=\"li1\"><div class=\"de1\">v1.0.1</div></li>\r\n"
            + "<li class=\"li2\"><div class=\"de2\">&nbsp;</div></li>\r\n<li class=\"li1\"><div class=\"de1\">- Fixed: a&nbsp;slip</div></li>\r\n"
            + "<li class=\"li2\"><div class=\"de2\">[/ffverinfo]</div></li>\n</ol>";

        [Theory]
        [InlineData("ffver", "1.0.1")]
        [InlineData("ffverinfo", "v1.0.1\r\n\r\n- Fixed: aslip")] // every line ends in \r\n; &nbsp; is dropped
        [InlineData("ffaddr", "")]                                 // a section the paste lacks
        public void ParsePastebin(string section, string expected)
        {
            Assert.Equal(expected, update::FlickFetch.Server.ParsePastebin(Paste, section));
        }
    }

    /// <summary>
    /// DisableParallelization here keeps this collection from running at the same time as any
    /// other.
    /// </summary>
    [CollectionDefinition("Updater", DisableParallelization = true)]
    public class UpdaterCollection
    {
    }
}
