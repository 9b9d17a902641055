/*
 * Drives download.exe's FormDownloader end to end, each test in a fresh temp folder with its own
 * settings file. Args builds the command line and Window runs the form on its own STA thread,
 * moving reads and private calls onto that thread with Invoke. Media makes input files with
 * ffmpeg, and Serve publishes the folder's www subfolder over a local HttpListener so the tool
 * reads over HTTP. Tests poll with WaitFor until the form closes or its button changes. They then
 * check private fields read by reflection, the console text and the output files.
 */
extern alias download;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using download::Downloader;
using download::FlickFetch;
using Xunit;

/// <summary>
/// download.exe's jobs, each through FormDownloader started with the arguments flickfetch gives it
/// (FormMain.Download.cs), on media made with ffmpeg in the test and served from a local HTTP listener.
/// </summary>
public class DownloaderTests : IDisposable
{
    /// <summary>
    /// Resolved once for the class. FindBin walks up from the test assembly to the folder holding
    /// Directory.Build.props and takes its bin subfolder. That folder supplies the tool paths given
    /// to Args, the native libraries copied by the static constructor, and the first PATH entry.
    /// </summary>
    private static readonly string Bin = FindBin();
    /// <summary>
    /// A new folder per test, since xUnit makes a fresh instance for each test. It holds settings,
    /// the session file, generated media, the served www tree and every output, and Dispose deletes
    /// it.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "dltest_" + Guid.NewGuid().ToString("N"));
    private readonly string cfg;
    private HttpListener server;
    private string url;

    static DownloaderTests()
    {
        // The tests run from a shadow copy of download.exe, and Mono looks for the Win32 stand-in beside
        // it. Batch lines start a bare cmd.exe, found on PATH as the programs' folder is not the test host's.
        // ffmpeg reaches the test's own HTTP listener directly, also when the service stand-in runs.
        string shadow = Path.GetDirectoryName(typeof(FormDownloader).Assembly.Location);
        // File.Copy without overwrite throws when the target exists, so each library is copied
        // only while it is missing from the shadow folder.
        foreach (string lib in new[] { "libuser32.dll.so", "libkernel32.dll.so" })
        {
            if (!File.Exists(Path.Combine(shadow, lib))) { File.Copy(Path.Combine(Bin, lib), Path.Combine(shadow, lib)); }
        }
        Environment.SetEnvironmentVariable("PATH", Bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1");
    }

    public DownloaderTests()
    {
        Directory.CreateDirectory(folder);
        cfg = Path.Combine(folder, "settings.cfg");
        // Database files the form writes land here; the SaveDb tests read database.txt from this
        // folder.
        Set("DatabaseFolder", folder);
        // session.tmp is the file Args passes as --id; it starts out holding 0.
        File.WriteAllText(Path.Combine(folder, "session.tmp"), "0");
    }

    public void Dispose()
    {
        // Closing the listener makes the serve thread's blocked GetContext throw and IsListening
        // turn false, which ends that loop.
        server?.Close();
        // Deletion errors are ignored, so a file still held open does not fail a test that already
        // passed.
        try { Directory.Delete(folder, true); } catch { }
    }

    private static string FindBin()
    {
        // CodeBase gives the assembly's original location rather than its shadow copy, so the
        // upward search starts inside the build tree.
        string dir = Path.GetDirectoryName(new Uri(typeof(DownloaderTests).Assembly.CodeBase).LocalPath);
        // Climbs one level per pass. With no Directory.Build.props above, GetDirectoryName of the
        // root gives null, Path.Combine throws, and the class fails to initialize.
        while (!File.Exists(Path.Combine(dir, "Directory.Build.props"))) { dir = Path.GetDirectoryName(dir); }
        return Path.Combine(dir, "bin");
    }

    private void Set(string key, string value)
    {
        // Each call opens a new Settings over cfg and saves one key. Tests call it before building
        // the Window, for example Retries 1 and Timeout 2, so the form starts with those values.
        new Settings { CfgFile = cfg }.SaveSetting(key, value);
    }

    private string Media(string name, string ffmpegArgs)
    {
        string path = Path.Combine(folder, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // -y overwrites without asking and -loglevel error keeps output short. The path is quoted
        // because it may contain spaces, and ffmpeg is found on PATH, where Bin comes first.
        var p = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y " + ffmpegArgs + " \"" + path + "\"") { UseShellExecute = false });
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
        return path;
    }

    /// <summary>A two-second HLS stream (AAC) served over HTTP; returns its playlist URL.</summary>
    private string Hls()
    {
        // A two-second sine is encoded as AAC in one-second segments. -hls_list_size 0 keeps every
        // segment in the playlist, and the segments are written beside it in www, where Serve
        // finds them.
        Media("www/index.m3u8", "-f lavfi -i sine=duration=2 -c:a aac -f hls -hls_time 1 -hls_list_size 0");
        return Serve() + "index.m3u8";
    }

    private string Serve()
    {
        // Random.Next's upper bound is exclusive, so the port is between 20000 and 59999.
        int port = new Random().Next(20000, 60000);
        url = "http://127.0.0.1:" + port + "/";
        server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        // Background thread, so it never keeps the test process alive; requests are served one at
        // a time.
        new Thread(() => {
            while (server.IsListening)
            {
                try
                {
                    HttpListenerContext c = server.GetContext();
                    // The request path maps onto folder/www, e.g. /index.m3u8 to www/index.m3u8.
                    string file = Path.Combine(folder, "www", c.Request.Url.AbsolutePath.TrimStart('/'));
                    byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    // A missing file and an empty file both answer 404 with no body; any other
                    // file is sent whole with 200.
                    c.Response.StatusCode = body.Length > 0 ? 200 : 404;
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
                catch { }
            }
        }) { IsBackground = true }.Start();
        return url;
    }

    /// <summary>The arguments flickfetch's PrepareDownload gives download.exe.</summary>
    private string[] Args(string tool, string toolArgs, string name, string ext, string service, params string[] more)
    {
        // Switches follow PrepareDownload's order. --dbname is the last part of name (Show for
        // …/Show), and the fixed --address is the one SaveDbAppendsTheLineOnce expects in the
        // database. --subs, --videoindex and --audioindex are empty, so a test can replace a value
        // by its index. Switches from more are appended at the end.
        return new[] { "--exe", Path.Combine(Bin, tool), "--arg", toolArgs, "--filename", name, "--seriesfile", Path.Combine(folder, "Topic"),
            "--ext", ext, "--topic", "Topic", "--dbname", Path.GetFileName(name), "--address", "https://areena.yle.fi/1-4444",
            "--service", service, "--subs", "", "--videoindex", "", "--audioindex", "",
            "--id", Path.Combine(folder, "session.tmp"), "--cfg", cfg }.Concat(more).ToArray();
    }

    private static object Field(object o, string name)
    {
        // Reads a private instance field without moving to the form's thread. An unknown name
        // gives a null FieldInfo and then a NullReferenceException.
        return typeof(FormDownloader).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    private static void SetField(object o, string name, object value)
    {
        // Writes a private field from the calling thread; tests use it to set up state before
        // invoking a method through Call.
        typeof(FormDownloader).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
    }

    /// <summary>Runs FormDownloader in its own message loop, as download.exe's Main does.</summary>
    private sealed class Window : IDisposable
    {
        /// <summary>
        /// Assigned on the form's thread before created is set, so it is ready when the constructor
        /// returns.
        /// </summary>
        public FormDownloader Form;
        /// <summary>
        /// Written by the form's thread and polled by the test thread, hence volatile.
        /// </summary>
        public volatile bool Closed;
        private readonly Thread thread;
        private readonly string directory = Environment.CurrentDirectory;

        public Window(string[] args)
        {
            Exception error = null;
            var created = new ManualResetEventSlim();
            thread = new Thread(() => {
                try
                {
                    Form = new FormDownloader(args);
                    Form.FormClosed += (s, e) => Closed = true;
                }
                catch (Exception ex) { error = ex; }
                // Signalled before Application.Run, so the constructor waits only for the form to
                // exist, not for its message loop to end.
                created.Set();
                // Runs the message loop on this thread. Setting Closed afterwards covers every way
                // the loop ends, including ExitThread from Dispose.
                if (Form != null) { Application.Run(Form); }
                Closed = true;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            created.Wait();
            // A constructor failure surfaces on the test thread instead of being lost on the
            // form's thread.
            if (error != null) { throw error; }
        }

        public T Get<T>(Func<FormDownloader, T> read)
        {
            // Once closed, the handle is gone and Invoke would fail, so read runs on the caller's
            // thread. Otherwise it runs on the form's thread, and the boxed result is cast back to
            // T.
            return Closed ? read(Form) : (T)Form.Invoke(new Func<object>(() => read(Form)));
        }

        public object Call(string method, params object[] args)
        {
            // Looks up by name only, so the name must not be overloaded. Exceptions from the
            // method reach the test wrapped in TargetInvocationException.
            MethodInfo m = typeof(FormDownloader).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            return Form.Invoke(new Func<object>(() => m.Invoke(Form, args)));
        }

        /// <summary>
        /// The caption tests wait on, such as Try again after failed retries and Stop during a live
        /// recording.
        /// </summary>
        public string Button => Get(f => ((Button)Field(f, "btnClose")).Text);

        public string Console => Get(f => ((TextBox)Field(f, "txtConsole")).Text);

        /// <summary>
        /// Polls every 200 ms for up to seconds (40 by default) and returns false on timeout
        /// instead of throwing. The caller's Assert can then add the console text.
        /// </summary>
        public bool WaitFor(Func<Window, bool> done, int seconds = 40)
        {
            var sw = Stopwatch.StartNew();
            while (sw.Elapsed.TotalSeconds < seconds)
            {
                // A form being disposed while polled throws ObjectDisposedException; that poll
                // counts as not done.
                try { if (done(this)) { return true; } } catch (ObjectDisposedException) { }
                Thread.Sleep(200);
            }
            return false;
        }

        public void Dispose()
        {
            // A form still running is asked to leave its loop by queueing ExitThread on its own
            // thread. The catch covers a handle destroyed in between.
            if (!Closed) { try { Form.BeginInvoke(new Action(Application.ExitThread)); } catch { } }
            thread.Join(10000);
            // FormDownloader makes its program folder (here the test host's) the current directory.
            Environment.CurrentDirectory = directory;
        }
    }

    [Fact]
    public void DownloadsWithToolAndEndsReady()
    {
        // A space, parentheses and an ampersand check that quoting survives to the tool's command
        // line.
        string name = Path.Combine(folder, "Show (1) & co");
        using (var w = new Window(Args("ffmpeg.exe", "-y -i \"" + Hls() + "\" -c copy \"" + name + ".mkv\"", name, ".mkv", "Areena")))
        {
            Assert.True(w.WaitFor(x => x.Closed), w.Console);
            Assert.Equal("100", Field(w.Form, "percent"));
            // The two-second stream; the int cast truncates, so anything from 2.0 up to just under
            // 3 seconds passes.
            Assert.Equal(2, (int)((TimeSpan)Field(w.Form, "totalTime")).TotalSeconds);
            Assert.True(new FileInfo(name + ".mkv").Length > 0);
        }
    }

    [Theory]
    [InlineData("ffmpeg.exe", "-y -i \"{0}/missing.m3u8\" -c copy \"{1}.mkv\"", null)]
    [InlineData("ffmpeg.exe", "-nostdin -loglevel quiet -re -f lavfi -i anullsrc -t 30 -f null -", "timeoutHappened")]
    [InlineData("/bin/sh", "-c \"echo '[hls @ 0x1] Failed to open segment of playlist 0'; exec sleep 30\"", "errorHappened")]
    public void FailureIsRetriedThenOffersTryAgain(string tool, string toolArgs, string reason)
    {
        // With one retry and a two-second timeout, the first run fails, one retry runs, and then
        // the form offers Try again.
        Set("Retries", "1");
        Set("Timeout", "2");
        string name = Path.Combine(folder, "Show");
        // Only the first case uses {0} and {1}, pointing ffmpeg at a local playlist that does not
        // exist.
        using (var w = new Window(Args(tool, string.Format(toolArgs, folder, name), name, ".mkv", "Areena")))
        {
            Assert.True(w.WaitFor(x => x.Button == "Try again"), w.Console);
            Assert.Equal("Retry #1", w.Get(f => ((Label)Field(f, "labelRetry")).Text));
            Assert.Equal("Aborted", w.Get(f => f.Text));
            // The silent run must set timeoutHappened, and the shell that prints a segment error
            // must set errorHappened. The missing-file case checks no flag.
            if (reason != null) { Assert.True((bool)Field(w.Form, reason)); }
        }
    }

    [Fact]
    public void SubtitlesComeFirstAndPreferredOneIsCopied()
    {
        Directory.CreateDirectory(Path.Combine(folder, "www"));
        File.WriteAllText(Path.Combine(folder, "www", "fin.srt"), "1\n00:00:00,000 --> 00:00:01,000\nHei maailma\n");
        File.WriteAllText(Path.Combine(folder, "www", "swe.srt"), "1\n00:00:00,000 --> 00:00:01,000\nHej\n");
        string hls = Hls(), name = Path.Combine(folder, "Show");
        string[] args = Args("ffmpeg.exe", "-y -i \"" + hls + "\" -c copy \"" + name + ".mkv\"", name, ".mkv", "Areena");
        // Replaces the empty --subs value in place with bar-separated .lang:address entries,
        // Swedish first. The test expects the Finnish text in name.srt and neither language-tagged
        // file left behind.
        args[Array.IndexOf(args, "--subs") + 1] = "|.swe:" + url + "swe.srt|.fin:" + url + "fin.srt|";
        using (var w = new Window(args))
        {
            Assert.True(w.WaitFor(x => x.Closed), w.Console);
            Assert.Contains("Hei maailma", File.ReadAllText(name + ".srt"));
            Assert.False(File.Exists(name + ".fin.srt"));
            Assert.False(File.Exists(name + ".swe.srt"));
            Assert.True(File.Exists(name + ".mkv"));
        }
    }

    [Fact]
    public void BatchRunsLinesWithPlaceholders()
    {
        // Lines are split on CRLF and include an empty one. The .mkv can exist only if the
        // %download% line produced the .ts that the next line converts; del, run by cmd.exe, then
        // removes the .ts.
        Set("AreenaBatch", "%download%\r\nffmpeg -y -i \"%name%.ts\" -c copy \"%folder%/%nameonly%.mkv\"\r\n\r\ndel \"%name%.ts\"");
        string name = Path.Combine(folder, "Show (1) & co");
        using (var w = new Window(Args("ffmpeg.exe", "-y -i \"" + Hls() + "\" -c copy \"" + name + ".ts\"", name, ".ts", "Areena", "--batchmode")))
        {
            Assert.True(w.WaitFor(x => x.Closed), w.Console);
            Assert.True(new FileInfo(name + ".mkv").Length > 0);
            Assert.False(File.Exists(name + ".ts"));
        }
    }

    [Fact]
    public void Id3TagsAndCoverAreWritten()
    {
        string source = Media("src.wav", "-f lavfi -i sine=duration=2");
        string name = Path.Combine(folder, "Radio");
        // A cover named like the output with .jpg; the test expects it embedded as the only
        // picture and then deleted.
        Media("Radio.jpg", "-f lavfi -i color=c=red:size=16x16 -frames:v 1");
        string[] args = Args("ffmpeg.exe", "-y -i \"" + source + "\" -c:a libmp3lame \"" + name + ".mp3\"", name, ".mp3", "AreenaRadio",
            "--batchmode", "--id3artist", "Artist", "--id3album", "Album", "--id3title", "Title", "--id3year", "2015-03-01",
            "--id3comment", "Comment", "--id3genre", "Genre");
        using (var w = new Window(args))
        {
            Assert.True(w.WaitFor(x => x.Closed), w.Console);
        }
        TagLib.File file = TagLib.File.Create(name + ".mp3");
        Assert.Equal(new[] { "Artist" }, file.Tag.Performers);
        // Compared as objects, so types must match as well. TagLib's Year is a uint, hence 2015u
        // taken from the year argument, and Pictures.Length is an int.
        Assert.Equal(new object[] { "Album", "Title", "Comment", "Genre", 2015u, 1 },
            new object[] { file.Tag.Album, file.Tag.Title, file.Tag.Comment, file.Tag.FirstGenre, file.Tag.Year, file.Tag.Pictures.Length });
        Assert.False(File.Exists(name + ".jpg"));
    }

    [Fact]
    public void SaveDbAppendsTheLineOnce()
    {
        string database = Path.Combine(folder, "database.txt");
        File.WriteAllText(database, "https://areena.yle.fi/1-5555 | Other | 01.01.2024 10:00:00" + Environment.NewLine);
        string name = Path.Combine(folder, "Show");
        using (var w = new Window(Args("ffmpeg.exe", "-y -i \"" + Hls() + "\" -c copy \"" + name + ".mkv\"", name, ".mkv", "Areena", "--savedb")))
        {
            Assert.True(w.WaitFor(x => x.Closed), w.Console);
        }
        string[] lines = File.ReadAllLines(database);
        Assert.Equal(2, lines.Length);
        // Expected form: address | --dbname | two-digit day and month, four-digit year, then
        // hours, minutes and seconds.
        Assert.Matches(@"^https://areena\.yle\.fi/1-4444 \| Show \| \d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d$", lines[1]);
    }

    [Theory]
    [InlineData("https://areena.yle.fi/1-4444/", "https://areena.yle.fi/1-4444 | Old | 01.01.2024 10:00:00", false)]
    [InlineData("https://www.ruutu.fi/video/3372101", "https://www.ruutu.fi/video/3372101 | Old | 01.01.2024 10:00:00", false)]
    [InlineData("https://areena.yle.fi/1-44", "https://areena.yle.fi/1-4444 | Old | 01.01.2024 10:00:00", true)]
    [InlineData("https://yle.fi/uutiset/3-1?q=x", "", true)]
    public void SaveDbSkipsAddressesAlreadyThere(string address, string existing, bool appended)
    {
        string database = Path.Combine(folder, "database.txt");
        File.WriteAllText(database, existing + Environment.NewLine);
        // Only --cfg and an empty --arg. Address and name are set by reflection, and saveDb is
        // called directly on the form's thread.
        using (var w = new Window(new[] { "--cfg", cfg, "--arg", "" }))
        {
            SetField(w.Form, "argAddress", address);
            SetField(w.Form, "argDbName", "New");
            w.Call("saveDb");
        }
        string[] lines = File.ReadAllLines(database);
        Assert.Equal(appended ? 2 : 1, lines.Length);
        // Worked cases: a trailing slash or an exact match counts as present. 1-44 is only a
        // prefix of 1-4444, so it is appended, and ?q=x is dropped from the appended address.
        if (appended) { Assert.StartsWith(Regex.Replace(address, @"\?q=.*", "") + " | New | ", lines[1]); }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LiveRecordingEndsReadyAtEndTimeOrStop(bool scheduled)
    {
        string name = Path.Combine(folder, "Live");
        // -re makes ffmpeg write in real time for up to 60 seconds, and -flush_packets 1 pushes
        // data to the .ts early. The file is therefore non-empty whichever way the recording ends.
        string[] args = Args("ffmpeg.exe", "-y -re -f lavfi -i sine=duration=60 -c:a aac -flush_packets 1 -f mpegts \"" + name + ".ts\"", name, ".ts", "AreenaRadioLive");
        if (scheduled) { args = args.Concat(new[] { "--endtime", "3", "--audiodurationsec", "3" }).ToArray(); }
        using (var w = new Window(args))
        {
            if (!scheduled)
            {
                Assert.True(w.WaitFor(x => x.Button == "Stop"));
                Thread.Sleep(1000);
                // PerformClick must run on the form's thread; the 0 only gives Get a return value.
                w.Get(f => { ((Button)Field(f, "btnClose")).PerformClick(); return 0; });
            }
            Assert.True(w.WaitFor(x => x.Closed), w.Console);
            Assert.True((bool)Field(w.Form, "stopped"));
            Assert.True(new FileInfo(name + ".ts").Length > 0);
        }
    }

    /// <summary>
    /// Worked cases: a duration of 01:40 is 100 s, so time 25 s gives 25 and 50 s gives 50.
    /// rtmpdump's 50 of 200 s gives 25, and fragment 12 of 48 gives 25. A record length of 3:00 out
    /// of 4:00 gives 75. Fragment 47 of 48 is 97.9, expected as 97, and a later Download complete
    /// leaves it there, while Download complete alone gives 100.
    /// </summary>
    [Theory]
    [InlineData(new[] { "  Duration: 00:01:40.00, start: 0.000000, bitrate: 128 kb/s", "size=     400kB time=00:00:25.00 bitrate= 131.1kbits/s speed=  50x" }, 25)]
    [InlineData(new[] { "  Duration: 00:01:40.00, start: 0.000000, bitrate: 128 kb/s", "frame=  250 fps= 25 q=-1.0 size=    1024kB time=00:00:50.00 bitrate= 167.8kbits/s speed=2x" }, 50)]
    [InlineData(new[] { "INFO:   duration              200.00", "1234.567 kB / 50.00 sec (25.0%)" }, 25)]
    [InlineData(new[] { "Downloading 12/48 fragments, Current timestamp: 00:01:00" }, 25)]
    [InlineData(new[] { "  Duration: 00:04:00.00, start: 0.000000, bitrate: 1 kb/s", "Segment 3 downloaded, size: 1000 bytes. Total file size: 3000 bytes. Record length: 00:03:00" }, 75)]
    [InlineData(new[] { "Downloading 47/48 fragments, Current timestamp: 00:04:00", "Download complete" }, 97)]
    [InlineData(new[] { "Download complete" }, 100)]
    public void ToolProgressLinesGivePercent(string[] lines, int expected)
    {
        using (var w = new Window(new[] { "--cfg", cfg, "--arg", "" }))
        {
            // The expected percents hold with downloadingSubtitles false, which each addLine test
            // sets first.
            SetField(w.Form, "downloadingSubtitles", false);
            foreach (string line in lines) { w.Call("addLine", line); }
            Assert.Equal(expected.ToString(), w.Get(f => Field(f, "percent")));
        }
    }

    [Fact]
    public void RtmpdumpDurationAndPositionAreReadAsSeconds()
    {
        using (var w = new Window(new[] { "--cfg", cfg, "--arg", "" }))
        {
            SetField(w.Form, "downloadingSubtitles", false);
            // The duration 200.50 is expected as whole seconds (200), while the position 50.25
            // keeps its fraction.
            w.Call("addLine", "INFO:   duration              200.50");
            w.Call("addLine", "1234.567 kB / 50.25 sec (25.0%)");
            Assert.Equal(TimeSpan.FromSeconds(200), w.Get(f => Field(f, "totalTime")));
            Assert.Equal(TimeSpan.FromSeconds(50.25), w.Get(f => Field(f, "currentTime")));
        }
    }

    [Theory]
    [InlineData("bringtofront")]
    [InlineData("min")]
    [InlineData("ready")]
    [InlineData("close")]
    [InlineData("closeforce")]
    public void ObeysMessagesFromFlickFetch(string word)
    {
        // cbData counts the characters plus a terminating null. The struct is copied to unmanaged
        // memory because WM_COPYDATA carries a pointer in lParam.
        var data = new MessageHelper.COPYDATASTRUCT { dwData = (IntPtr)100, lpData = word, cbData = word.Length + 1 };
        IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
        Marshal.StructureToPtr(data, lParam, false);
        using (var w = new Window(new[] { "--cfg", cfg, "--arg", "" }))
        {
            // Aimed at the form's own handle and passed straight to the protected WndProc on its
            // thread.
            object[] message = { Message.Create(w.Form.Handle, MessageHelper.WM_COPYDATA, IntPtr.Zero, lParam) };
            w.Call("WndProc", message);
            // bringtofront must leave the form visible with hided false, and min visible with
            // mainClosed set. ready must set close. close and closeforce must close the form
            // within 5 seconds, with closeForce set only for closeforce.
            bool obeyed = word == "bringtofront" ? w.Get(f => f.Visible && !(bool)Field(f, "hided"))
                : word == "min" ? w.Get(f => f.Visible && (bool)Field(f, "mainClosed"))
                : word == "ready" ? (bool)Field(w.Form, "close")
                : w.WaitFor(x => x.Closed, 5) && (bool)Field(w.Form, "closeForce") == (word == "closeforce");
            Assert.True(obeyed);
        }
        Marshal.FreeHGlobal(lParam);
    }
}
