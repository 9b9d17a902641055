/*
 * A window that runs one download job as a child process and reports on it to a main window. The
 * constructor reads command-line options and settings, and with enough arguments starts the
 * subtitle phase: each wanted subtitle is fetched by argExe in turn, its Exited handler chaining
 * back to DownloadSubtitlesOrStartMainDownload, after which the batch or plain download begins.
 * When the download exits, a helper thread waits a second and invokes downloadEnded on the UI
 * thread, which records success, restarts up to setRetry times or shows the failure. SendMsg
 * carries status out; closing normally just hides the window until allowed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.WindowsAPICodePack.Taskbar;
using FlickFetch;

namespace Downloader {
    public partial class FormDownloader : Form, IMessageFilter {
        /// <summary>
        /// CfgFile must be set from --cfg before the constructor's first LoadSetting.
        /// </summary>
        Settings settings = new Settings();
        /// <summary>
        /// Created in code rather than in InitializeComponent. The constructor positions it with
        /// scale() and adds it to Controls.
        /// </summary>
        NewProgressBar progressBar1 = new NewProgressBar();
        /// <summary>
        /// Stays null unless isWin7OrHigher holds, and every use of it is wrapped in a try.
        /// </summary>
        private TaskbarManager taskbar = null;
        private OperatingSystem os = Environment.OSVersion;
        /// <summary>
        /// process is the current download or subtitle transfer, which timeouts, ffmpeg errors,
        /// Stop, restart and closing kill. run is the current batch command.
        /// </summary>
        private Process process, run;
        /// <summary>
        /// totalTime comes from the duration arguments or from duration lines in the output, and it
        /// is the denominator of every time-based percentage. currentTime is the position last
        /// parsed from the output.
        /// </summary>
        private TimeSpan totalTime, currentTime;
        /// <summary>
        /// timeStarted is the base for elapsed time, lastactivity is the base for the inactivity
        /// timeout, and argEndTime is the moment a scheduled recording is stopped.
        /// </summary>
        private DateTime timeStarted, lastactivity = DateTime.Now, argEndTime;
        private string appDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// The default batch scripts are lines joined by \r\n and serve as the fallbacks passed to
        /// LoadSetting. %download% runs the main download, %id3% writes tags, and every other line
        /// runs through cmd.exe after placeholder expansion.
        /// </summary>
        private string timeStampCurrent = "", duration = "", textDownloaded, textEstimatedSize, textTimeLeft, textTimeElapsed, textTimestamp, textProgress, textMb, textDownloading, textRetry, textAbort, textAbortError = "", idHandle, oldHandle, database, sessionFile, setLang, batch, defaultBatchTV5 = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.ts\"", defaultBatchRuutu = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.ts\"", defaultBatchAreena = "%download%\r\nffmpeg -y -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.flv\"", defaultBatchAreenaTVLive = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.ts\"", defaultBatchAreenaRadioLive = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vn \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.ts\"", defaultBatchAreenaRadio = "%download%\r\n%id3%", defaultBatchElava = "%download%\r\nffmpeg -y -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.flv\"", defaultBatchElavaArkistoRadio = "%download%\r\nffmpeg -y -i \"%name%.flv\" -acodec copy \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.flv\"", defaultBatchSupla = "%download%\r\n%id3%";
        private string[] batchLines, videoDb;
        /// <summary>
        /// Status snapshot staged by reportAll and sent by timerReport_Tick; null reportType means
        /// nothing is pending. percent is whole-number progress as text, and "100" is what
        /// downloadEnded accepts as success.
        /// </summary>
        private string percent, reportType = null, reportAddress = null, reportFilename = null, reportSizeDownloaded = "", reportSizeTotal = "", reportProgress = "0.0%", reportTimeElapsed = "", reportTimeLeft = "";
        private string argCfg, argId, argExe, argExt, argArg, argTopic, argService, argAddress, argDbName, argFilename, argSeriesFile, argSubs, id3Artist, id3Album, id3Title, id3Year, id3Comment, id3Genre;
        /// <summary>
        /// batchReady is the batch handshake. runInProgress keeps batch and tag steps out of
        /// progress parsing, and messageSent keeps the final status from being sent twice.
        /// </summary>
        private bool closeForce = false, closeFromMain = false, mainClosed = false, messageSent = false, activity, liveRecordError = false, started = false, timeoutHappened = false, firstShown = false, batchReady = false, runInProgress = false;
        /// <summary>
        /// argScheduler is set by --endtime and switches percentages to wall-clock time. setHidden
        /// starts the window invisible and out of the taskbar.
        /// </summary>
        private bool argSendMessage = false, argBatchMode = false, argSaveDb = false, argScheduler = false, setKeepOnTop = false, setMinimized = false, setLiveRecordMinimized, setRememberWindowDownloader, setRememberVideos, setHidden, setSavePic, setSaveIdPic, setLog = false;
        /// <summary>
        /// close and mainClosed decide in FormClosing whether the window really closes or just
        /// hides. killed keeps the scheduled stop from running twice, and stopped marks a recording
        /// that was ended on purpose.
        /// </summary>
        private bool close = false, hided = false, isLive = false, killed = false, stopped = false, debugMode = false, errorHappened = false;
        private bool setRestartOnFFmpegErrors = true;
        /// <summary>
        /// When setRestartOnFFmpegErrors is on, any of these substrings makes addLine kill the
        /// download so that it is retried.
        /// </summary>
        private string[] ffmpegErrors = new string[] {
            "] HTTP error 504 Gateway Time-out",
            "] Failed to open segment of playlist",
            "] PES packet size mismatch"
        };
        /// <summary>
        /// fileSizeUpdateCount and timeUpdateCount limit label refreshes to every eleventh progress
        /// tick. retryCount is compared with setRetry in downloadEnded, and batchProgress is the
        /// index of the batch line being run.
        /// </summary>
        private int activityCount = 0, setTimeout, setRetry, fileSizeUpdateCount = 0, timeUpdateCount = 0, retryCount = 0, batchProgress = 0, windowHeight;
        private const int WS_EX_TOPMOST = 0x00000008;
        private int setWinXDownloader, setWinYDownloader;
        private string setSub1, setSub2, setSub3, setSub4, setSub5, setSub6, argIdOld;
        private bool setSub1Use = false, setSub2Use = false, setSub3Use = false, setSub4Use = false, setSub5Use = false, setSub6Use = false, setSubtitles = false, setSubtitlesAddExt, setAddSubtitlesToVideo, setAllSubtitles;
        /// <summary>
        /// Per subtitle extension: null means not wanted or not offered, false means still to
        /// fetch, true means fetched. subtitlesWithUrls maps each extension to its source.
        /// </summary>
        private Dictionary<string, bool?> downloadedSubs = new Dictionary<string, bool?>();
        private Dictionary<string, string> subtitlesWithUrls = new Dictionary<string, string>();
        private string subtitleInProgress = null;
        /// <summary>
        /// Starts true, so the progress methods ignore output until the subtitle phase is over.
        /// </summary>
        private bool downloadingSubtitles = true;
        /// <summary>
        /// dPercent is progress from 0 to 100 with fractions. setPercentOk is the minimum at which
        /// completion messages count as success.
        /// </summary>
        private double dPercent, setPercentOk;
        private bool savingSubtitles = false;
        /// <summary>
        /// Win32 imports used by the message redirection in PreFilterMessage and the scroll
        /// handling in AppendTextToTextBox.
        /// </summary>
        [DllImport("user32.dll")] private static extern IntPtr WindowFromPoint(Point pt);
        [DllImport("user32.dll")] private static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);
        [DllImport("user32.dll", CharSet = CharSet.Auto)] static extern int GetScrollPos(IntPtr hWnd, int nBar);
        [DllImport("user32.dll")] static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);
        [DllImport("user32.dll")] static extern bool PostMessageA(IntPtr hWnd, int nBar, int wParam, int lParam);
        [DllImport("user32.dll")] static extern bool GetScrollRange(IntPtr hWnd, int nBar, out int lpMinPos, out int lpMaxPos);
        private const int SB_VERT = 0x1;
        private const int WM_VSCROLL = 0x115;
        private const int SB_THUMBPOSITION = 4;

        /// <summary>
        /// Showing the window does not take focus from the active application.
        /// </summary>
        protected override bool ShowWithoutActivation {
            get { return true; }
        }

        /// <summary>
        /// Read when the window handle is created, so setKeepOnTop only has an effect if it is
        /// loaded before that happens.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams createParams = base.CreateParams;
                if (setKeepOnTop) {
                    createParams.ExStyle |= WS_EX_TOPMOST;
                }
                return createParams;
            }
        }

        protected override void SetVisibleCore(bool value) {
            // This prevents the form from loading minimized and then popping up.
            if (!this.IsHandleCreated && value) {
                // The first request to show only creates the handle and keeps the form invisible.
                // timerProgress_Tick shows it later, when the handle already exists and the call
                // goes through unchanged.
                this.CreateHandle();
                value = false;
            }
            base.SetVisibleCore(value);
        }

        public FormDownloader(string[] args) {
            InitializeComponent();
            // PreFilterMessage now sees every message the application dispatches.
            Application.AddMessageFilter(this);

            this.Icon = Properties.Resources.ff16only;
            this.Icon = Properties.Resources.ff16_24;

            // Relative paths, such as the commands in batch lines, resolve against the program
            // folder.
            Environment.CurrentDirectory = appDir;

            // A file named .debug beside the program turns debugLog on.
            if (File.Exists(Path.Combine(appDir, ".debug"))) {
                debugMode = true;
            }

            // Sized with scale() so the bar follows the DPI factor.
            progressBar1.Top = scale(92);
            progressBar1.Left = scale(24);
            progressBar1.Width = scale(534);
            progressBar1.Height = scale(24);
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
            progressBar1.ForeColor = Color.Green;
            this.Controls.Add(progressBar1);

            // Get command line arguments
            for (int x = 0; x < args.Count(); x++) {
                // Options that take a value consume the next element by advancing x;
                // --sendmessage, --batchmode and --savedb take none. --endtime gives seconds from
                // now and turns on scheduler mode, so "--endtime 3600" stops the recording an hour
                // after start. --audiodurationmin and --audiodurationsec set totalTime, and an
                // unparsable value gives 0, which leaves the total unknown.
                if (args[x] == "--id") {
                    sessionFile = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--exe") {
                    argExe = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--arg") {
                    argArg = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--cfg") {
                    argCfg = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--address") {
                    argAddress = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--filename") {
                    argFilename = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--seriesfile") {
                    argSeriesFile = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--ext") {
                    argExt = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--topic") {
                    argTopic = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--dbname") {
                    argDbName = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--service") {
                    argService = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--endtime") {
                    argEndTime = DateTime.Now.AddSeconds(Convert.ToInt32(args[x + 1]));
                    argScheduler = true;
                    x = x + 1;
                }
                if (args[x] == "--subs") {
                    argSubs = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--id3artist") {
                    id3Artist = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--id3album") {
                    id3Album = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--id3title") {
                    id3Title = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--id3year") {
                    id3Year = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--id3comment") {
                    id3Comment = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--id3genre") {
                    id3Genre = args[x + 1];
                    x = x + 1;
                }
                if (args[x] == "--sendmessage") {
                    argSendMessage = true;
                }
                if (args[x] == "--batchmode") {
                    argBatchMode = true;
                }
                if (args[x] == "--savedb") {
                    argSaveDb = true;
                }
                if (args[x] == "--audiodurationmin") {
                    int durmin;
                    Int32.TryParse(args[x + 1], out durmin);
                    totalTime = TimeSpan.FromMinutes(durmin);
                    x = x + 1;
                }
                if (args[x] == "--audiodurationsec") {
                    int dursec;
                    Int32.TryParse(args[x + 1], out dursec);
                    totalTime = TimeSpan.FromSeconds(dursec);
                    x = x + 1;
                }
            }

            // Handle arguments containing quotes
            Regex myRegex1 = new Regex(@"(.*?\.exe\""?)(.*)");
            // argArg is split after its first ".exe", plus an optional closing quote, when it
            // carries its own program: "tool.exe -i a b" gives argExe "tool.exe" and argArg "-i a
            // b", and a leading quote stays on the program part. If either part comes out empty,
            // argExe and argArg stay as given.
            string exe, arg;
            exe = myRegex1.Match(argArg).Groups[1].Value;
            arg = myRegex1.Match(argArg).Groups[2].Value;
            exe = exe.Trim();
            arg = arg.Trim();
            if (exe != "" && arg != "") {
                argExe = exe;
                argArg = arg;
            }

            // Config file

            if (argCfg != null) {
                // Must happen before the first LoadSetting below.
                settings.CfgFile = argCfg;
            }

            // Database file

            string setDatabaseFolder = settings.LoadSetting("DatabaseFolder");
            string setDatabaseFile = settings.LoadSetting("DatabaseFile");

            // An empty folder setting means the program folder. A folder that cannot be created,
            // or any other exception here, also falls back to it.
            try {
                if (setDatabaseFolder.Trim().Length > 0) {
                    if (!Directory.Exists(setDatabaseFolder)) {
                        Directory.CreateDirectory(setDatabaseFolder);
                    }
                }
                else {
                    setDatabaseFolder = appDir;
                }
            }
            catch {
                setDatabaseFolder = appDir;
            }

            // An empty file name means database.txt.
            try {
                if (setDatabaseFile.Trim().Length == 0) {
                    setDatabaseFile = "database.txt";
                }
                database = Path.Combine(setDatabaseFolder, setDatabaseFile);
            }
            catch {
                database = Path.Combine(setDatabaseFolder, "database.txt");
            }

            // Win7 taskbar progressbar

            if (isWin7OrHigher()) {
                taskbar = TaskbarManager.Instance;
            }

            // Text lines

            windowHeight = this.Height;
            makeLines();

            setLang = settings.LoadSetting("Language");

            // The calls pass a key, a type name and, as the third argument, a default value, e.g.
            // 5 retries and a 45 second timeout.
            setKeepOnTop = settings.LoadSetting("DownloaderKeepOnTop", "bool", "false");
            setRememberWindowDownloader = settings.LoadSetting("RememberWindowDownloader", "bool", "false");
            setMinimized = settings.LoadSetting("DownloaderMinimized", "bool", "false");
            setHidden = settings.LoadSetting("DownloaderHidden", "bool", "true");
            setLiveRecordMinimized = settings.LoadSetting("LiveRecordMinimized", "bool", "true");
            setRetry = settings.LoadSetting("Retries", "int", "5");
            setTimeout = settings.LoadSetting("Timeout", "int", "45");
            setLog = settings.LoadSetting("Log", "bool", "false");
            setRestartOnFFmpegErrors = settings.LoadSetting("RestartOnFFmpegErrors", "bool", "true");
            setSubtitles = settings.LoadSetting("Subtitles", "bool", "true");
            setSubtitlesAddExt = settings.LoadSetting("SubtitlesAddExtension", "bool", "false");
            setAddSubtitlesToVideo = settings.LoadSetting("SubtitlesAddInsideVideo", "bool", "false");
            setAllSubtitles = settings.LoadSetting("AllSubtitles", "bool", "false");
            setSub1 = settings.LoadSetting("Sub1", "string", ".fin");
            setSub2 = settings.LoadSetting("Sub2", "string", ".fih");
            setSub3 = settings.LoadSetting("Sub3", "string", ".swe");
            setSub4 = settings.LoadSetting("Sub4", "string", ".swh");
            setSub5 = settings.LoadSetting("Sub5", "string", ".sme");
            setSub6 = settings.LoadSetting("Sub6", "string", ".en");
            setSub1Use = settings.LoadSetting("Sub1Use", "bool", "true");
            setSub2Use = settings.LoadSetting("Sub2Use", "bool", "true");
            setSub3Use = settings.LoadSetting("Sub3Use", "bool", "false");
            setSub4Use = settings.LoadSetting("Sub4Use", "bool", "false");
            setSub5Use = settings.LoadSetting("Sub5Use", "bool", "false");
            setSub6Use = settings.LoadSetting("Sub6Use", "bool", "false");
            // Stored in tenths: the default 980 becomes a 98.0% threshold. Casting to double
            // before dividing keeps the fraction, so 975 gives 97.5.
            setPercentOk = (double) settings.LoadSetting("PercentOkInt", "int", "980") / 10;

            labelProgress.Visible = false;
            // With the console hidden at start, hideConsole(false) shrinks the window without
            // moving the cursor.
            if (!settings.LoadSetting("ShowConsole", "bool", "false")) {
                hideConsole(false);
            }
            else {
                checkShowConsole.Checked = true;
            }
            // LeaveOpen is the inverse of the close-when-completed box.
            if (settings.LoadSetting("LeaveOpen", "bool", "false")) {
                checkClose.Checked = false;
            }
            else {
                checkClose.Checked = true;
            }

            // Live recordings do not start hidden. Without a scheduled end their length is
            // unknown, so percentage, estimated size and time left are hidden; the timestamp label
            // is hidden for every live recording.
            if (argService == "AreenaLive" || argService == "AreenaRadioLive") {
                setHidden = false;
                isLive = true;
                labelTimestamp.Visible = false;
                if (!argScheduler) {
                    labelPercent.Visible = false;
                    labelSizeTotal.Visible = false;
                    labelTimeLeft.Visible = false;
                }
            }

            // hided later tells the completion code to close the window after success.
            if (setHidden) {
                hided = true;
            }

            // Checked in this order, so a later enabled setting wins: 16 over 24 over 32.
            if (settings.LoadSetting("Icon32", "bool", "false")) {
                Icon = Properties.Resources.ff;
            }
            if (settings.LoadSetting("Icon24", "bool", "true")) {
                Icon = Properties.Resources.ff16_24;
            }
            if (settings.LoadSetting("Icon16", "bool", "false")) {
                Icon = Properties.Resources.ff16only;
            }

            setRememberVideos = settings.LoadSetting("RememberVideos", "bool", "false");
            setWinXDownloader = settings.LoadSetting("WinXDownloader", "int", "10");
            setWinYDownloader = settings.LoadSetting("WinYDownloader", "int", "10");


            this.Text = s("FlickFetch downloader", "FlickFetch lataaja");
            labelName.Text = s("Name", "Nimi");
            labelTimeElapsed.Text = s("Time elapsed: 00:00:00", "Aikaa kulunut: 00:00:00");
            labelPercent.Text = s("Progress: 0,0%", "Edistyminen: 0,0%");
            labelTimeLeft.Text = s("Time left: ----:----:----", "Aikaa jäljellä: ----:----:----");
            labelTimestamp.Text = s("Timestamp: ----:----:----", "Aikaleima: ----:----:----");
            labelSize.Text = s("Downloaded: 0,00 MB", "Ladattu: 0,00 Mt");
            labelSizeTotal.Text = s("Estimated size: ---- MB", "Arvioitu koko: ---- Mt");
            labelProgress.Text = s("Connecting...", "Yhdistetään...");
            btnOpenFolder.Text = s("Open folder", "Avaa kansio");
            btnClose.Text = s("Close", "Sulje");
            checkClose.Text = s("Close when completed", "Sulje kun lataus valmis");
            checkShowConsole.Text = s("Show console", "Näytä konsoli");
            checkIgnoreProgress.Text = s("Ignore progress information", "Jätä edistymistieto huomiotta");
            textDownloaded = s("Downloaded: ", "Ladattu: ");
            textEstimatedSize = s("Estimated size: ", "Arvioitu koko: ");
            textTimeLeft = s("Time left: ", "Aikaa jäljellä: ");
            textTimeElapsed = s("Time elapsed: ", "Aikaa kulunut: ");
            textTimestamp = s("Timestamp: ", "Aikaleima: ");
            textProgress = s("Progress: ", "Eteneminen: ");
            textMb = s(" MB", " Mt");
            textDownloading = s("Downloading...", "Ladataan...");
            textRetry = s("Retry #", "Uudelleenyritys #");
            textAbort = s("Download aborted!", "Lataus keskeytetty!");

            percent = "0";

            // setSavePic keeps the downloaded picture beside the file, and setSaveIdPic embeds it
            // in the audio tags. Services not listed here never embed.
            if (argService == "AreenaRadio") {
                setSavePic = settings.LoadSetting("AreenaRadioSavePicture", "bool", "false");
                setSaveIdPic = settings.LoadSetting("AreenaRadioSaveIdPicture", "bool", "true");
            }
            else if (argService == "ElavaArkistoRadio") {
                setSavePic = settings.LoadSetting("ElavaArkistoRadioSavePicture", "bool", "false");
                setSaveIdPic = settings.LoadSetting("ElavaArkistoRadioSaveIdPicture", "bool", "true");
            }
            else if (argService == "Supla") {
                setSavePic = settings.LoadSetting("SuplaSavePicture", "bool", "false");
                setSaveIdPic = settings.LoadSetting("SuplaSaveIdPicture", "bool", "true");
            }
            else {
                setSavePic = settings.LoadSetting("SavePicture", "bool", "true");
                setSaveIdPic = false;
            }
            // The title shows "0% - topic" only when a percentage can be computed, which requires
            // a known totalTime and not an unscheduled live recording.
            labelName.Text = Path.GetFileName(argFilename);
            if (!isLive || argScheduler) {
                if (totalTime != TimeSpan.Zero) {
                    this.Text = "0% - " + argTopic;
                }
                else {
                    this.Text = argTopic;
                }
            }
            else {
                this.Text = argTopic;
            }

            // Removes a leftover output file, so the size shown by updateProgress starts from the
            // new download.
            delFile();

            // A hidden downloader is invisible and out of the taskbar; WndProc or timerLive_Tick
            // can show it later.
            if (setHidden) {
                Opacity = 0;
                ShowInTaskbar = false;
            }

            // The window handle as decimal text, sent as the fourth field of every status message.
            // timerLive_Tick compares it with oldHandle to notice when the handle changes.
            idHandle = this.Handle.ToString(); // Used for sending messages to this window
            oldHandle = idHandle;

            // Subtitles
            if (args.Length > 5) {
                // With five or fewer arguments, nothing is started from the constructor.
                if (argSubs != null && argSubs != "") {
                    // The --subs value holds ext:source pairs.
                    subtitlesWithUrls = GenerateSubtitleDictionary(argSubs);

                    // Only the six known extensions are tracked: false where a source was given,
                    // null otherwise.
                    downloadedSubs = new Dictionary<string, bool?> {
                        { ".fin", subtitlesWithUrls.ContainsKey(".fin") ? false : (bool?)null },
                        { ".fih", subtitlesWithUrls.ContainsKey(".fih") ? false : (bool?)null },
                        { ".swe", subtitlesWithUrls.ContainsKey(".swe") ? false : (bool?)null },
                        { ".swh", subtitlesWithUrls.ContainsKey(".swh") ? false : (bool?)null },
                        { ".sme", subtitlesWithUrls.ContainsKey(".sme") ? false : (bool?)null },
                        { ".en",  subtitlesWithUrls.ContainsKey(".en")  ? false : (bool?)null }
                    };

                    // When not every subtitle is wanted, all are cleared, and only the first
                    // enabled preference (Sub1 to Sub6, in order) that has a source is marked for
                    // fetching. Example: Sub1 .fin is enabled but not offered, and Sub2 .fih is
                    // enabled and offered, so only .fih is fetched.
                    if (!setAllSubtitles) {
                        downloadedSubs[".fin"] = null;
                        downloadedSubs[".fih"] = null;
                        downloadedSubs[".swe"] = null;
                        downloadedSubs[".swh"] = null;
                        downloadedSubs[".sme"] = null;
                        downloadedSubs[".en"] = null;
                        if (setSub1Use && subtitlesWithUrls.ContainsKey(setSub1)) {
                            downloadedSubs[setSub1] = false;
                        }
                        else if (setSub2Use && subtitlesWithUrls.ContainsKey(setSub2)) {
                            downloadedSubs[setSub2] = false;
                        }
                        else if (setSub3Use && subtitlesWithUrls.ContainsKey(setSub3)) {
                            downloadedSubs[setSub3] = false;
                        }
                        else if (setSub4Use && subtitlesWithUrls.ContainsKey(setSub4)) {
                            downloadedSubs[setSub4] = false;
                        }
                        else if (setSub5Use && subtitlesWithUrls.ContainsKey(setSub5)) {
                            downloadedSubs[setSub5] = false;
                        }
                        else if (setSub6Use && subtitlesWithUrls.ContainsKey(setSub6)) {
                            downloadedSubs[setSub6] = false;
                        }
                    }
                }
                // Starts the chain that fetches subtitles one at a time and then begins the batch
                // or the download.
                DownloadSubtitlesOrStartMainDownload();
            }
            
            if (setMinimized || (argScheduler && setLiveRecordMinimized)) {
                WindowState = FormWindowState.Minimized;
            }
            // Drives the delayed first show and calls updateProgress every 500 ms.
            timerProgress.Start();
        }

        /// <summary>
        /// Maps 120, 144 and 192 to factors 1.25, 1.5 and 2.0, and any other value to 1. The result
        /// is truncated, so scale(383) at 1.25 gives 478.
        /// </summary>
        private int scale(int i) {
            // Scales layout size based on dpi
            int dpi = (int)this.AutoScaleDimensions.Height;
            double scaling = 1;
            if (dpi == 120) {
                scaling = 1.25;
            }
            else if (dpi == 144) {
                scaling = 1.5;
            }
            else if (dpi == 192) {
                scaling = 2.0;
            }
            return (int)(i * scaling);
        }

        private void FormDownloader_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Deletes argFilename + argExt if present; errors are ignored.
        /// </summary>
        private void delFile() {
            try {
                string getFile = argFilename + argExt;
                if (File.Exists(getFile)) {
                    File.Delete(getFile);
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the window to the remembered position only when that setting is on; errors are
        /// ignored.
        /// </summary>
        private void FormDownloader_Shown(object sender, EventArgs e) {
            try {
                if (setRememberWindowDownloader) {
                    this.Left = setWinXDownloader;
                    this.Top = setWinYDownloader;
                }
            }
            catch { }

            if (setMinimized || (argScheduler && setLiveRecordMinimized)) {
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// True only for an NT platform whose major version is at least 6 and whose minor version
        /// is at least 1; the two parts are tested separately.
        /// </summary>
        private bool isWin7OrHigher() {
            OperatingSystem os = Environment.OSVersion;
            return (os.Platform == PlatformID.Win32NT) && (os.Version.Major >= 6) && (os.Version.Minor >= 1);
        }

        /// <summary>
        /// Two etched separators, one under the header panel and one above the bottom buttons,
        /// anchored so they follow resizing.
        /// </summary>
        private void makeLines() {
            line(panel1.Height, AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
            line(scale(383), AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right);
        }

        /// <summary>
        /// A Label 2 px high with a Fixed3D border draws the line, and BringToFront keeps it above
        /// other controls.
        /// </summary>
        private void line(Int32 top, AnchorStyles a) {
            Label line1 = new Label();
            line1.Top = top;
            line1.Left = 0;
            line1.Anchor = a;
            line1.AutoSize = false;
            line1.Height = 2;
            line1.Width = panel1.Width + 1;
            line1.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(line1);
            line1.BringToFront();
        }

        /// <summary>
        /// Returns the Finnish text only when Language is "Suomi"; any other value, including none,
        /// gives English.
        /// </summary>
        private string s(string en, string fi) {
            if (setLang == "Suomi") {
                return fi;
            }
            return en;
        }

        /// <summary>
        /// Sends one status message to the main window. The main window's handle is re-read from
        /// the session file on every call, so messages follow it if it changes, while an empty or
        /// unreadable file keeps the last known value. The text is reason|address|name|own
        /// handle|progress|time|size. time is "elapsed / left" and size is "downloaded / total"
        /// when the second part exists, and null fields become empty text.
        /// </summary>
        public void SendMsg(string reason, string address, string name, string progress, string timeElapsed, string timeLeft, string sizeDownloaded, string sizeTotal) {
            try {
                string sessionfilepath = File.ReadAllText(Path.Combine(appDir, sessionFile));
                if (sessionfilepath.Length > 0) {
                    argId = sessionfilepath;
                }
                if (argIdOld != null) {
                    if (argId != argIdOld) {
                        debugLog("handle", "Mainwindow handle changed: " + argIdOld + " -> " + argId);
                    }
                }
                argIdOld = argId;
            }
            catch (Exception ex) {
                debugLog("handle", "Error reading mainwindow handle from file: " + ex.Message);
            }
            string timeStr;
            timeStr = timeElapsed;
            if (timeLeft != null && timeLeft != "") {
                timeStr = timeStr + " / " + timeLeft;
            }
            string sizeStr;
            sizeStr = sizeDownloaded;
            if (sizeTotal != null && sizeTotal != "") {
                sizeStr = sizeStr + " / " + sizeTotal;
            }
            MessageHelper MessageHelper = new MessageHelper();
            MessageHelper.sendWindowsStringMessage(Convert.ToInt32(argId), 0, reason + "|" + address + "|" + name + "|" + idHandle + "|" + progress + "|" + timeStr + "|" + sizeStr);
        }

        /// <summary>
        /// autoscroll is passed as the opposite of "pointer over the console". While the pointer
        /// rests on the console, its scroll position is kept so the text can be read; otherwise the
        /// view follows the newest line.
        /// </summary>
        private void AppendTextToTextBoxAsync(string text) {
            bool autoscroll = false;
            if (txtConsole.Bounds.Contains(PointToClient(MousePosition))) {
                autoscroll = true;
            }   
            AppendTextToTextBox(txtConsole, text, !autoscroll);
        }

        /// <summary>
        /// Fetches one subtitle with argExe, the same program as the download, overwriting any
        /// existing file (-y) and sending a fixed user agent. Double quotes in the source are
        /// replaced with %22 so they cannot end the quoted argument. The process is stored in
        /// process, so Stop, timeouts and closing act on it too, and its Exited handler continues
        /// the subtitle chain.
        /// </summary>
        private void startSubtitles(string url, string filename) {
            labelProgress.Text = s("Getting subtitles ", "Haetaan tekstityksiä ") + "(" + subtitleInProgress + ")...";
            reportAll("progress", argAddress, Path.GetFileName(argFilename), "Getting subtitles (" + subtitleInProgress + ")...", null, null, null, null, true);

            string useragent = "Mozilla/5.0 (Linux; Android 4.0.4; Galaxy Nexus Build/IMM76B) AppleWebKit/535.19 (KHTML, like Gecko) Chrome/18.0.1025.133 Mobile Safari/535.19";
            string arguments = "-y -user_agent \"" + useragent + "\" -i \"" + url.Replace("\"", "%22") + "\" \"" + filename + "\"";
            addLine(s("<Command line>", "<Komentorivi> ") + argExe + " " + arguments + Environment.NewLine);

            ProcessStartInfo ps = new ProcessStartInfo();
            ps.UseShellExecute = false;
            ps.RedirectStandardOutput = true;
            ps.RedirectStandardInput = true;
            ps.RedirectStandardError = true;
            ps.CreateNoWindow = true;
            ps.FileName = argExe;
            ps.Arguments = arguments;
            process = Process.Start(ps);

            process.EnableRaisingEvents = true;
            process.OutputDataReceived += (sender, e) => addLineAsync(e.Data);
            process.ErrorDataReceived += (sender, e) => addLineAsync(e.Data);
            process.Exited += new EventHandler(SubtitlesProcess_Exited);
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        /// <summary>
        /// Exited fires off the UI thread. The hand-off runs on a new thread so that the wait in
        /// subtitlesEndedAsync does not hold up the Exited callback.
        /// </summary>
        private void SubtitlesProcess_Exited(object sender, EventArgs e) {
            new Thread(() => {
                subtitlesEndedAsync();
            }).Start();
        }

        /// <summary>
        /// Output events can still arrive after Exited. The one-second pause lets them land before
        /// the next step starts on the UI thread through Invoke.
        /// </summary>
        private void subtitlesEndedAsync() {
            Thread.Sleep(1000);
            try {
                Action action = () => {
                    subtitlesEnded();
                };
                this.Invoke(action);
            }
            catch (Exception ex) {
                addLineAsync(s("Error:", "Virhe:") + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// The subtitle is marked done whatever its exit code, so a failing source is not tried
        /// again, and the chain moves on to the next pending one.
        /// </summary>
        private void subtitlesEnded() {
            downloadedSubs[subtitleInProgress] = true;
            subtitleInProgress = null;
            DownloadSubtitlesOrStartMainDownload();
        }

        /// <summary>
        /// Parses "ext:value|ext:value". Each entry splits at its first colon only, so colons
        /// inside the value are kept: ".en:B:C" maps .en to "B:C". Empty entries and entries
        /// without a colon are skipped, and a repeated extension keeps its last value.
        /// </summary>
        private static Dictionary<string, string> GenerateSubtitleDictionary(string input) {
            var dictionary = new Dictionary<string, string>();
            var pairs = input.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var pair in pairs) {
                var keyValue = pair.Split(new[] { ':' }, 2);
                if (keyValue.Length == 2) {
                    var key = keyValue[0].Trim();
                    var value = keyValue[1].Trim();
                    dictionary[key] = value;
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Re-entered after each subtitle. The first extension still marked false, in fixed order,
        /// is started and the method returns, and its completion calls back here. When none is
        /// pending, the preferred fetched subtitle is copied to the plain name and the subtitle
        /// phase ends.
        /// </summary>
        private void DownloadSubtitlesOrStartMainDownload() {
            if (setSubtitles || setAllSubtitles) {
                if (argSubs != null && argSubs != "") {
                    string[] subsToCheck = { ".fin", ".fih", ".swe", ".swh", ".sme", ".en" };

                    foreach (var entry in subsToCheck) {
                        // The nullable value is compared with false, so null (not wanted) is never
                        // started.
                        if (downloadedSubs[entry] == false) {
                            string subFilePath = argFilename + entry + ".srt";
                            subtitleInProgress = entry;
                            startSubtitles(subtitlesWithUrls[entry], subFilePath);
                            return;
                        }
                    }

                    // The first enabled preference that was fetched decides which file becomes
                    // <name>.srt.
                    string copySub = "";
                    if (setSub1Use && downloadedSubs[setSub1] == true)
                        copySub = setSub1;
                    else if (setSub2Use && downloadedSubs[setSub2] == true)
                        copySub = setSub2;
                    else if (setSub3Use && downloadedSubs[setSub3] == true)
                        copySub = setSub3;
                    else if (setSub4Use && downloadedSubs[setSub4] == true)
                        copySub = setSub4;
                    else if (setSub5Use && downloadedSubs[setSub5] == true)
                        copySub = setSub5;
                    else if (setSub6Use && downloadedSubs[setSub6] == true)
                        copySub = setSub6;

                    // Unless extensions are kept, <name>.fih.srt (for example) is copied over
                    // <name>.srt. The language file is then deleted when only one subtitle was
                    // wanted.
                    if (!setSubtitlesAddExt) {
                        string srcPath = argFilename + copySub + ".srt";
                        string dstPath = argFilename + ".srt";

                        try {
                            if (File.Exists(srcPath)) {
                                File.Copy(srcPath, dstPath, true);
                            }
                            if (!setAllSubtitles) {
                                if (File.Exists(srcPath)) {
                                    File.Delete(srcPath);
                                }
                            }
                        }
                        catch (Exception ex) {
                            addLineAsync(s("Error:", "Virhe:") + ex.Message + ex.StackTrace);
                        }
                    }


                }
            }
            // From here on the progress parsers accept output.
            downloadingSubtitles = false;
            // The timer starts first, but its tick runs on the message loop, so startBatch has set
            // up the lines and the -1 index before the first tick.
            if (argBatchMode) {
                timerBatch.Start();
                startBatch();
            }
            else {
                startDownload();
            }
        }

        /// <summary>
        /// Starts the main download; called directly, by the %download% batch step and by restart.
        /// Each start resets the abort reason to unknown, which timeouts and ffmpeg errors then
        /// overwrite. In batch mode continueBatch has already logged the command line.
        /// </summary>
        private void startDownload() {
            labelProgress.Text = s("Connecting...", "Yhdistetään...");
            textAbortError = s("Reason: unknown", "Syy: ei tiedossa");
            reportAll("progress", argAddress, Path.GetFileName(argFilename), "Connecting...", null, null, null, null, true);
            if (!argBatchMode) {
                addLine(s("<Command line>", "<Komentorivi> ") + argExe + " " + argArg + Environment.NewLine);
            }

            ProcessStartInfo ps = new ProcessStartInfo();
            ps.UseShellExecute = false;
            ps.RedirectStandardOutput = true;
            ps.RedirectStandardInput = true;
            ps.RedirectStandardError = true;
            ps.CreateNoWindow = true;
            ps.FileName = argExe;
            ps.Arguments = argArg;
            // Replaces the process reference, so later kills act on this download.
            process = Process.Start(ps);

            process.EnableRaisingEvents = true;
            process.OutputDataReceived += (sender, e) => addLineAsync(e.Data);
            process.ErrorDataReceived += (sender, e) => addLineAsync(e.Data);
            process.Exited += new EventHandler(DownloadProcess_Exited);
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        /// <summary>
        /// Same hand-off as for subtitles: a helper thread waits, then invokes downloadEnded on the
        /// UI thread.
        /// </summary>
        private void DownloadProcess_Exited(object sender, EventArgs e) {
            new Thread(() => {
                downloadEndedAsync();
            }).Start();
        }

        private void downloadEndedAsync() {
            Thread.Sleep(1000);
            try {
                Action action = () => {
                    downloadEnded();
                };
                this.Invoke(action);
            }
            catch (Exception ex) {
                addLineAsync(s("Error:", "Virhe:") + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Decides the outcome of one download attempt: success, another attempt, or final failure.
        /// </summary>
        private void downloadEnded() {
            debugLog("others", "Download ended");
            timerProgress.Stop();
            Thread.Sleep(200);
            // Outside batch mode, the picture is removed here when it is not to be kept. In batch
            // mode this waits until the batch ends, after any %id3% step has used it.
            if (!argBatchMode) {
                string getFileJpg = argFilename + ".jpg";
                try {
                    if (!setSavePic && File.Exists(getFileJpg)) {
                        File.Delete(getFileJpg);
                    }
                }
                catch { }
            }
            // && binds tighter than ||. Success is percent "100" without a live error, or a live
            // recording stopped on purpose, or the ignore-progress box checked. A stopped live
            // recording therefore succeeds even with liveRecordError set.
            if ((percent == "100" && !liveRecordError) || isLive && stopped || checkIgnoreProgress.Checked) { // Ready
                // In batch mode, continueBatch sends the final messages when the whole batch ends.
                if (!messageSent && !argBatchMode) {
                    reportAll("progress", argAddress, Path.GetFileName(argFilename), "Ready", reportTimeElapsed, null, reportSizeDownloaded, null, true);
                    if (!closeForce) {
                        reportAll("ready", null, null, null, null, null, null, null, true);
                    }
                }
                messageSent = true;
                if (!argBatchMode) {
                    labelProgress.Text = s("File downloaded succesfully.", "Tiedosto ladattu onnistuneesti.");
                    addLine("");
                    addLine(s("File downloaded succesfully.", "Tiedosto ladattu onnistuneesti."));
                    this.Text = s("Ready", "Valmis");
                    btnClose.Enabled = true;
                }
                if (argSaveDb) {
                    saveDb();
                }
                if (checkClose.Checked && !argBatchMode) {
                    closeNow();
                }
                if (hided && !argBatchMode) {
                    closeNow();
                }
                // Lets the batch advance; outside batch mode nothing polls it.
                batchReady = true;
            }
            else { // Not ready
                // A non-live download restarts while retryCount is below setRetry. With 5, five
                // restarts follow the first attempt, and the sixth failure is final.
                if (!isLive) {
                    if (setRetry > retryCount) {
                        addLine(Environment.NewLine);
                        addLine("********************************************************************************");
                        addLine(textAbort);
                        addLine(textAbortError);
                        addLine("********************************************************************************");
                        addLine(Environment.NewLine);
                        retryCount++;
                        restart();
                        labelRetry.Text = textRetry + retryCount;
                    }
                    else {
                        // Reset so that Try again gets a full set of retries.
                        retryCount = 0;
                        if (!messageSent) {
                            // Clearing reportType first keeps a staged progress snapshot from
                            // being sent after the final state.
                            reportType = null;
                            if (!closeForce) {
                                reportAll("progress", argAddress, Path.GetFileName(argFilename), "Failed", reportTimeElapsed, reportTimeLeft, reportSizeDownloaded, reportSizeTotal, true);
                                reportAll("ready", null, null, null, null, null, null, null, true);
                            }
                            else {
                                // After closeforce, the job is reported as Queued and no ready
                                // follows.
                                reportAll("progress", argAddress, Path.GetFileName(argFilename), "Queued", null, null, null, null, true);
                            }
                        }
                        messageSent = true;
                        if (!isLive || argScheduler) {
                            progressBar1.ForeColor = Color.Red;
                        }
                        if (isWin7OrHigher()) {
                            try {
                                if (!isLive || argScheduler) {
                                    taskbar.SetProgressState(TaskbarProgressBarState.Error);
                                }
                            }
                            catch { }
                        }
                        // This caption makes btnClose_Click run restart.
                        btnClose.Text = s("Try again", "Yritä uudestaan");
                        this.Text = s("Aborted", "Keskeytetty");
                        if (timeoutHappened || errorHappened) {
                            labelProgress.Text = s("Download failed (error or timeout). Check the console for more information.", "Lataus epäonnistui (virhe tai aikakatkaisu). Katso lisätietoja konsolista.");
                        }
                        else {
                            labelProgress.Text = s("Download failed. Check the console for more information.", "Lataus epäonnistui. Katso lisätietoja konsolista.");
                        }
                        addLine("");
                        addLine(s("Download failed.", "Lataus epäonnistui."));
                        btnClose.Focus();
                    }
                }
                else if (isLive) {
                    // Live recordings are not retried.
                    progressBar1.ForeColor = Color.Red;
                    if (isWin7OrHigher()) {
                        try {
                            taskbar.SetProgressState(TaskbarProgressBarState.Error);
                        }
                        catch { }
                    }
                    this.Text = s("Aborted", "Keskeytetty");
                    labelProgress.Text = s("Download failed. Check the console for more information.", "Lataus epäonnistui. Katso lisätietoja konsolista.");
                    addLine("");
                    addLine(s("Download failed.", "Lataus epäonnistui."));
                    btnClose.Text = s("Close", "Sulje");
                }
            }
        }

        /// <summary>
        /// Closing normally only hides the window while the job goes on. It really closes once the
        /// main window is gone (mainClosed), closing was requested (close), or the job is a live
        /// recording. While a timer still runs and the request did not come from the main window,
        /// the user is asked first; answering No clears close, so the next attempt hides again.
        /// </summary>
        private void FormDownloader_FormClosing(object sender, FormClosingEventArgs e) {
            if (!mainClosed && !close && !isLive) {
                e.Cancel = true;
                hided = true;
                this.Hide();
            }
            else {
                bool closeFF = true;
                if (timerProgress.Enabled || timerBatch.Enabled) {
                    if (!closeFromMain) {
                        if (MessageBox.Show(s("Are you sure you want to abort download?", "Oletko varma että haluat keskeyttää latauksen?"), "FlickFetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                            close = false;
                            closeFF = false;
                        };
                    }
                }
                if (closeFF) {
                    try {
                        // Inform MainWindow to update, incase downloader is open
                        if (!messageSent && argSendMessage) {
                            NativeMethods.PostMessage((IntPtr)0xffff, NativeMethods.WM_FF_DOWNLOAD_FAILED, IntPtr.Zero, IntPtr.Zero);
                        }
                        // Reports the job as failed, or as Queued after closeforce, unless a final
                        // state was already sent.
                        if (!messageSent) {
                            reportType = null;
                            if (!closeForce) {
                                reportAll("progress", argAddress, Path.GetFileName(argFilename), "Failed", reportTimeElapsed, reportTimeLeft, reportSizeDownloaded, reportSizeTotal, true);
                                reportAll("ready", null, null, null, null, null, null, null, true);
                            }
                            else {
                                reportAll("progress", argAddress, Path.GetFileName(argFilename), "Queued", null, null, null, null, true);
                            }
                        }
                        // Kill any remaining download process
                        if (process != null && !process.HasExited) {
                            process.Kill();
                            process.Dispose();
                        }
                    }
                    catch { }
                    // Remember downloader window position
                    try {
                        // The position is saved only from a normal, visible window, so a minimized
                        // or hidden one does not overwrite it.
                        if (setRememberWindowDownloader && WindowState == FormWindowState.Normal && Visible) {
                            settings.OpenSettings();
                            settings.SetSetting("WinXDownloader", Left.ToString());
                            settings.SetSetting("WinYDownloader", Top.ToString());
                            settings.WriteSettings();
                        }
                    }
                    catch { }
                }
                else {
                    e.Cancel = true;
                }
            }
        }

        private void checkShowConsole_CheckedChanged(object sender, EventArgs e) {
            if (checkShowConsole.Checked) {
                showConsole(true);
            }
            else {
                hideConsole(true);
            }
        }

        /// <summary>
        /// Collapses the form by the console's area and shows the single status line instead. When
        /// the user toggles it, the cursor moves by the same scaled amount, which keeps it over the
        /// checkbox, since bottom-anchored controls move with the window's lower edge.
        /// </summary>
        private void hideConsole(bool mouse) {
            this.SuspendLayout();
            txtConsole.Visible = false;
            labelProgress.Visible = true;
            labelRetry.Visible = true;
            this.Height = windowHeight - scale(204);
            this.ResumeLayout();
            if (mouse) {
                moveCursor(0, -204);
            }
        }

        /// <summary>
        /// Restores the full height. DoEvents lets the textbox lay out before it is scrolled to the
        /// end.
        /// </summary>
        private void showConsole(bool mouse) {
            this.SuspendLayout();
            txtConsole.Visible = true;
            this.Height = windowHeight;
            this.ResumeLayout();
            Application.DoEvents();
            txtConsole.SelectionStart = txtConsole.Text.Length;
            txtConsole.ScrollToCaret();
            if (mouse) {
                moveCursor(0, 204);
            }
        }

        private void moveCursor(int x, int y) {
            Cursor.Position = new Point(Cursor.Position.X + scale(x), Cursor.Position.Y + scale(y));
        }

        /// <summary>
        /// The button's caption in the current language is its state. Close closes; Stop, set by
        /// the progress parsers for live recordings, ends the recording; any other caption, such as
        /// Try again, restarts.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            if (btnClose.Text == s("Close", "Sulje")) {
                closeNow();
            }
            else if (btnClose.Text == s("Stop", "Pysäytä")) {
                // stopped makes downloadEnded treat the killed live recording as successful, and
                // the button stays disabled until then.
                stopped = true;
                btnClose.Text = s("Close", "Sulje");
                btnClose.Enabled = false;
                process.Kill();
            }
            else {
                labelRetry.Text = "";
                restart();
            }
        }

        /// <summary>
        /// Starts a fresh attempt. It deletes the partial file, kills any running transfer, and
        /// resets the bar, taskbar, labels, staged report values and timing state, then restarts
        /// timerProgress and the download. retryCount is not reset here, so the limit in
        /// downloadEnded counts across restarts.
        /// </summary>
        private void restart() {
            delFile();
            try {
                if (process != null && !process.HasExited) {
                    process.Kill();
                }
            }
            catch { }
            progressBar1.Value = 0;
            progressBar1.ForeColor = Color.Green;

            reportSizeDownloaded = "";
            reportSizeTotal = "";
            reportProgress = "0.0%";
            reportTimeElapsed = "";
            reportTimeLeft = "";

            if (isWin7OrHigher()) {
                try {
                    taskbar.SetProgressState(TaskbarProgressBarState.Normal);
                    if (!isLive || argScheduler) {
                        taskbar.SetProgressValue(0, 10000);
                    }
                }
                catch { }
            }
            started = false;
            if (!isLive || argScheduler) {
                if (totalTime != TimeSpan.Zero) {
                    this.Text = "0% - " + argTopic;
                }
                else {
                    this.Text = argTopic;
                }
            }
            else {
                this.Text = argTopic;
            }
            labelTimeElapsed.Text = s("Time elapsed: 00:00:00", "Aikaa kulunut: 00:00:00");
            labelPercent.Text = s("Progress: 0,0%", "Edistyminen: 0,0%");
            labelTimeLeft.Text = s("Time left: ----:----:----", "Aikaa jäljellä: ----:----:----");
            labelTimestamp.Text = s("Timestamp: ----:----:----", "Aikaleima: ----:----:----");
            labelSize.Text = s("Downloaded: 0,00 MB", "Ladattu: 0,00 Mt");
            labelSizeTotal.Text = s("Estimated size: ---- MB", "Arvioitu koko: ---- Mt");
            labelProgress.Text = s("Connecting...", "Yhdistetään...");
            btnClose.Text = s("Close", "Sulje");
            dPercent = 0;
            timeStarted = DateTime.Now;
            currentTime = TimeSpan.Zero;
            activityCount = 0;
            activity = false;
            timeoutHappened = false;
            messageSent = false;
            lastactivity = DateTime.Now;

            timerProgress.Start();

            startDownload();
        }

        /// <summary>
        /// Appends "address | name | date" to the database unless the video is already listed. A
        /// "?q=" suffix is stripped first: ".../clip?q=abc" becomes ".../clip". For addresses with
        /// the domain marker tested below, the id is the last path segment after removing one
        /// trailing slash, minus its first two characters when it contains "1-". So "1-12345" gives
        /// "12345", and such lines match on "-12345 ". Other lines match when they contain the
        /// stripped address. An unreadable database counts as no match.
        /// </summary>
        private void saveDb() {
            bool dbExist = false;
            string video = argAddress;
            video = Regex.Replace(video, @"(\?q=)(.+)", ""); // Uutisvideo;
            string id = null, video2 = video;
            if (video.Contains(".yle.fi/")) {
                if (video.Substring(video.Length - 1) == "/") {
                    video2 = video.Substring(0, video.Length - 1);
                }
                int x = video2.LastIndexOf("/");
                id = video2.Substring(x + 1);
                if (id.IndexOf("1-") != -1) {
                    id = id.Substring(2);
                }
            }
            if (File.Exists(database)) {
                try {
                    videoDb = File.ReadAllLines(database);
                    foreach (String line in videoDb) {
                        if (!line.Contains(".yle.fi/") && line.Contains(video)) {
                            dbExist = true;
                        }
                        else if (line.Contains(".yle.fi/") && id != null && line.Contains("-" + id + " ")) {
                            dbExist = true;
                        }
                    }
                }
                catch { }
            }
            try {
                string db = Regex.Replace(argAddress, @"(\?q=)(.+)", ""); // Uutisvideo;
                    if (!dbExist) {
                    File.AppendAllText(database, db + " | " + argDbName + " | " + GetDate() + Environment.NewLine);
                }
            }
            catch { }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e) {
            if (Directory.Exists(Path.GetDirectoryName(argFilename))) {
                Process.Start(Path.GetDirectoryName(argFilename));
            }
        }

        /// <summary>
        /// The first tick shows a non-hidden window once, guarded by firstShown, and every tick
        /// then refreshes progress.
        /// </summary>
        private void timerProgress_Tick(object sender, EventArgs e) {
            // Avoid flickering after handle changed, fade in window
            if (!setHidden && !firstShown) {
                Opacity = 0;
                ShowInTaskbar = true;
                if (setMinimized || (argScheduler && setLiveRecordMinimized)) {
                    WindowState = FormWindowState.Minimized;
                }
                Show();
                if (!setMinimized || (argScheduler && !setLiveRecordMinimized)) {
                    Activate();
                    this.BringToFront();
                }
                Opacity = 1;
                firstShown = true;
            }
            // Update progress
            updateProgress();
        }

        /// <summary>
        /// Runs every 500 ms. A changed handle is reported with the old one in the progress field.
        /// A live message with a millisecond timestamp goes out on each tick. If no process with
        /// the name tested below exists, the window is shown, mainClosed lets it close normally,
        /// and the timer stops.
        /// </summary>
        private void timerLive_Tick(object sender, EventArgs e) {
            idHandle = this.Handle.ToString();
            if (idHandle != oldHandle) {
                debugLog("handle", "Downloader handle changed: " + oldHandle + " -> " + idHandle);
                reportAll("handlechanged", null, null, oldHandle, null, null, null, null, true);
                oldHandle = idHandle;
            }
            // Check if flickfetch parent process still runs
            reportAll("live", null, null, DateTime.Now.ToString("yyyyMMddHHmmssfff"), null, null, null, null, true);
            bool parentRuns = false;
            foreach (Process pro in Process.GetProcessesByName("flickfetch")) {
                parentRuns = true;
            }
            if (!parentRuns) {
                ShowInTaskbar = true;
                Opacity = 1;
                Show();
                mainClosed = true;
                timerLive.Stop();
            }
        }

        private void FormDownloader_Layout(object sender, LayoutEventArgs e) {
        }

        /// <summary>
        /// Steps the opacity by 0.1 every 10 ms, calling DoEvents so each step is painted; fadeOut
        /// below mirrors it.
        /// </summary>
        private void fadeIn() {
            for (double x = 0; x <= 1; x += 0.1) {
                Thread.Sleep(10);
                Opacity = x;
                Application.DoEvents();
            }
        }

        private void fadeOut() {
            for (double x = 1; x >= 0; x -= 0.1) {
                Thread.Sleep(10);
                Opacity = x;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// close makes FormClosing really close instead of hiding.
        /// </summary>
        private void closeNow() {
            close = true;
            Close();
        }

        /// <summary>
        /// Writes only in debug mode, to debug_downloader_&lt;logname&gt; in the program folder:
        /// one UTF-8 line with a time stamp and the file name. Write errors go to debug output.
        /// </summary>
        private void debugLog(string logname, string text) {
            if (debugMode) {
                try {
                    logname = Path.Combine(appDir, "debug_downloader_" + logname);
                    File.AppendAllText(logname, DateTime.Now.ToString("dd\\.MM\\.yyyy HH\\:mm\\:ss") + " " + text + " (" + Path.GetFileName(argFilename) + ")" + Environment.NewLine, Encoding.UTF8);
                }
                catch (Exception ex) {
                    Debug.WriteLine("Error saving log file: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Escaped dots and colons are literal, so the separators stay the same in every culture.
        /// </summary>
        private string GetDate() {
            return DateTime.Now.ToString("dd\\.MM\\.yyyy HH\\:mm\\:ss");
        }
    }
}
