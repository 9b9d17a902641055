/*
 * Runs the steps that follow a download and turns the child processes' console output into
 * progress. A batch script is split into lines and stepped by timerBatch, with batchReady as the
 * handshake: run_Exited, startId3, downloadEnded or a skipped line raises it, and the next tick
 * advances batchProgress and hands the line to startDownload, startId3 or cmd.exe. Output arrives
 * on reader threads and addLineAsync moves it to the UI thread, where addLine parses it into
 * dPercent, currentTime and totalTime for updateProgress to render each timerProgress tick.
 * reportAll and timerReport_Tick throttle status messages to the main window, and WndProc takes
 * that window's commands.
 */
using Microsoft.WindowsAPICodePack.Taskbar;
using FlickFetch;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Downloader {
    public partial class FormDownloader {

        /// <summary>
        /// The batch is a polled step machine. batchReady is cleared before anything runs, so later
        /// ticks cannot start a slow step twice, and only the code that finishes a step raises it
        /// again. Because startBatch leaves batchProgress at -1, the first tick that sees the flag
        /// moves to index 0.
        /// </summary>
        private void timerBatch_Tick(object sender, EventArgs e) {
            if (batchReady) {
                batchReady = false;
                batchProgress++;
                continueBatch();
            }
        }

        /// <summary>
        /// Picks the batch script for argService. Each recognised service reads its own settings
        /// key and passes its built-in script as the fallback. It runs only after the subtitle
        /// phase, from DownloadSubtitlesOrStartMainDownload.
        /// </summary>
        private void startBatch() {
            // Default batch
            if (argService == "Areena") {
                batch = settings.LoadSetting("AreenaBatch", "string", defaultBatchAreena);
            }
            else if (argService == "AreenaLive") {
                batch = settings.LoadSetting("AreenaTVLiveBatch", "string", defaultBatchAreenaTVLive);
            }
            else if (argService == "AreenaRadioLive") {
                batch = settings.LoadSetting("AreenaRadioLiveBatch", "string", defaultBatchAreenaRadioLive);
            }
            else if (argService == "AreenaRadio") {
                batch = settings.LoadSetting("AreenaRadioBatch", "string", defaultBatchAreenaRadio);
            }
            else if (argService == "ElavaArkisto") {
                batch = settings.LoadSetting("ElavaArkistoBatch", "string", defaultBatchElava);
            }
            else if (argService == "ElavaArkistoRadio") {
                batch = settings.LoadSetting("ElavaArkistoRadioBatch", "string", defaultBatchElavaArkistoRadio);
            }
            else if (argService == "Ruutu") {
                batch = settings.LoadSetting("RuutuBatch", "string", defaultBatchRuutu);
            }
            else if (argService == "TV5") {
                batch = settings.LoadSetting("TV5Batch", "string", defaultBatchTV5);
            }
            else if (argService == "Supla") {
                batch = settings.LoadSetting("SuplaBatch", "string", defaultBatchSupla);
            }

            // StringSplitOptions.None keeps blank lines as entries, so the line numbers shown in
            // the log match the script, and continueBatch skips the blanks. For example, the
            // script "%download%\r\n%id3%" becomes two steps.
            batchLines = batch.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            // Starting at -1 with the flag raised means the very next timer tick increments the
            // index to 0 and runs the first line.
            batchProgress = -1;
            batchReady = true;
        }

        /// <summary>
        /// Runs the line at batchProgress, or finishes the batch once the index passes the last
        /// line. Every branch has to end with batchReady raised, either at once or when what it
        /// started completes, or the batch stops advancing.
        /// </summary>
        private void continueBatch() {
            if (batchProgress < batchLines.Count()) {
                // Only the presence of the marker is checked. Any line containing %download%
                // starts the main download, and the rest of that line's text is not run.
                if (batchLines[batchProgress].IndexOf("%download%") != -1) {
                    // The log shows the download's own command, argExe plus argArg, and not the
                    // text of the batch line.
                    addLine(s("<Batch line #", "<Komentojonon rivi #") + (batchProgress + 1) + "> " + argExe + " " + argArg + Environment.NewLine);
                    startDownload();
                }
                else if (batchLines[batchProgress].IndexOf("%id3%") != -1) {
                    startId3();
                }
                else if (batchLines[batchProgress].Trim() != "" && batchLines[batchProgress].IndexOf("%deletebatch%") == -1) {
                    runLine(batchLines[batchProgress]);
                }
                else {
                    // Blank lines and lines containing %deletebatch% land here and are not
                    // executed. They only raise the flag, so the next tick moves straight on to
                    // the following line.
                    batchReady = true;
                }
            }
            else {
                btnClose.Enabled = true;
                // The picture stays on disk during the batch so that an %id3% step can embed it,
                // because downloadEnded does not delete it in batch mode. Here it is removed when
                // setSavePic is off.
                string getFileJpg = argFilename + ".jpg";
                try {
                    if (!setSavePic && File.Exists(getFileJpg)) {
                        File.Delete(getFileJpg);
                    }
                }
                catch { }
                // Stopping the timer ends the polling. Clearing reportType drops any staged
                // progress snapshot, so timerReport_Tick cannot send an older progress message
                // after the final Ready.
                timerBatch.Stop();
                reportType = null;
                reportAll("progress", argAddress, Path.GetFileName(argFilename), "Ready", reportTimeElapsed, null, reportSizeDownloaded, null, true);
                // After a closeforce command the main window is not sent ready.
                if (!closeForce) {
                    reportAll("ready", null, null, null, null, null, null, null, true);
                }
                labelProgress.Text = s("File downloaded successfully and batch finished.", "Tiedosto ladattu onnistuneesti ja komentojono suoritettu.");
                addLine("");
                addLine(s("File downloaded successfully and batch finished.", "Tiedosto ladattu onnistuneesti ja komentojono suoritettu."));
                this.Text = s("Ready", "Valmis");
                // Closes when the user asked to close on completion, or when the window runs
                // hidden.
                if (checkClose.Checked) {
                    closeNow();
                }
                if (hided) {
                    closeNow();
                }
            }
        }

        /// <summary>
        /// Runs one batch line through cmd.exe. runInProgress stays true until run_Exited. addLine
        /// checks it so that the conversion output of these commands does not move the download's
        /// progress figures; the output still reaches the console and the log.
        /// </summary>
        private void runLine(string cmd) {
            runInProgress = true;
            reportAll("progress", argAddress, Path.GetFileName(argFilename), "Preparing...", reportTimeElapsed, null, reportSizeDownloaded, null, true);
            // Placeholders expand to the output path without extension, its file name and its
            // folder, plus the same three for the series file. Null values expand to nothing.
            cmd = expandBatchLine(cmd, new Dictionary<string, string> {
                { "%name%", argFilename },
                { "%nameonly%", Path.GetFileName(argFilename) },
                { "%folder%", Path.GetDirectoryName(argFilename) },
                { "%seriesname%", argSeriesFile },
                { "%seriesfolder%", Path.GetDirectoryName(argSeriesFile) },
                { "%seriesnameonly%", Path.GetFileName(argSeriesFile) }
            });
            this.Text = s("Running batch...", "Ajetaan komentojonoa...");
            labelProgress.Text = s("Executing line ", "Suoritetaan riviä ") + (batchProgress + 1) + ":  " + cmd;
            // A blank separator goes before the header of every batch line except the first.
            if (batchProgress > 0) {
                addLine("");
            }
            addLine(s("<Batch line #", "<Komentojonon rivi #") + (batchProgress + 1) + "> " + cmd);
            addLine("");

            // Output and error are redirected and read asynchronously, with no window, so the
            // command's text appears in the form's console.
            ProcessStartInfo ps = new ProcessStartInfo();
            ps.UseShellExecute = false;
            ps.RedirectStandardOutput = true;
            ps.RedirectStandardInput = true;
            ps.RedirectStandardError = true;
            ps.CreateNoWindow = true;
            ps.FileName = "cmd.exe";
            // The whole line is passed to cmd.exe /c inside one more pair of quotes. Redirection,
            // pipes and built-ins such as the del in the default scripts therefore work as they do
            // in a console.
            ps.Arguments = "/c \"" + cmd + "\"";
            // The command is kept in run, separate from process, so the download and the batch
            // command are tracked independently.
            run = Process.Start(ps);

            // EnableRaisingEvents is required for Exited to fire, and run_Exited is what lets the
            // batch advance.
            run.EnableRaisingEvents = true;
            run.OutputDataReceived += (sender, e) => addLineAsync(e.Data);
            run.ErrorDataReceived += (sender, e) => addLineAsync(e.Data);
            run.Exited += new EventHandler(run_Exited);
            run.BeginOutputReadLine();
            run.BeginErrorReadLine();
        }

        /// <summary>
        /// Scans the line once, left to right, copying characters and replacing any known
        /// placeholder found at a '%'. The quoted flag flips on every double quote copied from the
        /// line. Quotes inside substituted values never flip it, because the scan jumps past the
        /// key after inserting its value. Unknown %…% tokens are copied unchanged, which leaves
        /// them for cmd.exe to expand. Example: with %name% = C:\a&amp;b, del %name%.ts becomes del
        /// C:\a^&amp;b.ts, while del "%name%.ts" becomes del "C:\a&amp;b.ts".
        /// </summary>
        private static string expandBatchLine(string cmd, Dictionary<string, string> values) {
            // Values outside double quotes get cmd.exe special characters escaped
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            int i = 0;
            while (i < cmd.Length) {
                char c = cmd[i];
                if (c == '%') {
                    // The comparison is ordinal at position i, and the length test makes sure the
                    // whole key fits in the remaining text. The first matching key in dictionary
                    // order wins. For the keys runLine passes this is unambiguous, since none of
                    // them is a prefix of another.
                    string key = values.Keys.FirstOrDefault(k => cmd.Length - i >= k.Length && string.CompareOrdinal(cmd, i, k, 0, k.Length) == 0);
                    if (key != null) {
                        string value = values[key] ?? "";
                        // $0 is the whole match, so each of & | < > ^ ( ) gets a caret in front,
                        // which cmd.exe reads as a literal character. Inside quotes cmd.exe
                        // already takes these literally, so the value goes in unchanged.
                        sb.Append(quoted ? value : Regex.Replace(value, @"[&|<>^()]", "^$0"));
                        i += key.Length;
                        continue;
                    }
                }
                if (c == '"') {
                    quoted = !quoted;
                }
                sb.Append(c);
                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Raised off the UI thread. It only flips the two flags that timerBatch_Tick polls and
        /// touches no controls.
        /// </summary>
        private void run_Exited(object sender, EventArgs e) {
            runInProgress = false;
            batchReady = true;
        }

        /// <summary>
        /// Writes tags into &lt;name&gt;.mp3 with TagLib, synchronously on the UI thread. Tag
        /// fields whose argument is null keep what the file already has. If the mp3 is missing, the
        /// step does nothing. Any exception is printed to the console and the batch still
        /// continues, because the flags are raised after the catch.
        /// </summary>
        private void startId3() {
            runInProgress = true;
            labelProgress.Text = s("Saving ID3 tags...", "Tallennetaan ID3-tageja...");
            addLine("");
            addLine(s("Saving ID3 tags...", "Tallennetaan ID3-tageja..."));
            try {
                string fName = argFilename + ".mp3";
                string fPicture = argFilename + ".jpg";
                if (File.Exists(fName)) {
                    TagLib.File file = TagLib.File.Create(fName);
                    if (id3Artist != null) {
                        // Clearing before assigning replaces the whole performer list with the
                        // single given artist. Genres below is handled the same way.
                        file.Tag.Performers = null;
                        file.Tag.Performers = new[] { id3Artist };
                    }
                    if (id3Album != null) {
                        file.Tag.Album = id3Album;
                    }
                    if (id3Title != null) {
                        file.Tag.Title = id3Title;
                    }
                    if (id3Comment != null) {
                        file.Tag.Comment = id3Comment;
                    }
                    if (id3Genre != null) {
                        file.Tag.Genres = null;
                        file.Tag.Genres = new[] { id3Genre };
                    }
                    // Only the first four characters count, and the result must lie in 1000..9999.
                    // "2019-05-03" gives 2019, "987" is too short, and "12ab" fails to parse,
                    // leaving the year unchanged.
                    if (id3Year != null && id3Year.Length > 3) {
                        uint id3YearInt = 0;
                        if (uint.TryParse(id3Year.Substring(0, 4), out id3YearInt)) {
                            if (id3YearInt > 999 && id3YearInt < 10000) {
                                file.Tag.Year = id3YearInt;
                            }
                        }
                    }
                    // The picture saved beside the file is embedded only when setSaveIdPic is on,
                    // and it replaces any pictures already in the tag.
                    if (File.Exists(fPicture)) {
                        if (setSaveIdPic) {
                            file.Tag.Pictures = new TagLib.IPicture[] {
                            new TagLib.Picture(fPicture)
                        };
                        }
                    }
                    // Nothing reaches the disk until Save. Exceptions from Create or Save land in
                    // the catch below.
                    file.Save();
                }
            }
            catch (Exception ex) {
                addLine("\r\n\r\n" + ex.Message + "\r\n\r\n" + ex.StackTrace + "\r\n\r\n");
            }
            runInProgress = false;
            batchReady = true;
        }

        /// <summary>
        /// Application-wide message filter, registered in the constructor, that sees messages
        /// before they are dispatched. For message id 0x20A, the point packed in LParam (x in the
        /// low 16 bits, y in the high 16) is looked up with WindowFromPoint. Casting each half to
        /// short keeps coordinates left of or above the origin negative. If a different window of
        /// this application lies under that point, the message is re-sent there and returning true
        /// swallows the original.
        /// </summary>
        public bool PreFilterMessage(ref Message m) {
            if (m.Msg == 0x20A) {
                IntPtr hControlUnderMouse = WindowFromPoint(new System.Drawing.Point(unchecked((short)(m.LParam.ToInt64() & 0xFFFF)), unchecked((short)((m.LParam.ToInt64() >> 16) & 0xFFFF))));
                if (hControlUnderMouse != IntPtr.Zero && hControlUnderMouse != m.HWnd && Control.FromHandle(hControlUnderMouse) != null) {
                    SendMessage(hControlUnderMouse, m.Msg, m.WParam, m.LParam);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a line while controlling where the console ends up scrolled. The thumb position
        /// is read before AppendText, which can move the view. Without autoscroll, that saved
        /// position is put back. With autoscroll, the target is the top of the last page: the range
        /// maximum minus the number of whole lines that fit. Example: a 170 px client height, a 17
        /// px scrollbar allowance and a 13 px font give 11 lines, so a maximum of 200 yields
        /// position 189.
        /// </summary>
        private void AppendTextToTextBox(TextBox textbox, string text, bool autoscroll) {
            // Get scroll position
            int nPos = GetScrollPos((IntPtr)textbox.Handle, SB_VERT);
            // Each text is placed after a new line, so each call adds one line and the box begins
            // with an empty line.
            textbox.AppendText(Environment.NewLine + text);
            if (autoscroll) {
                GetScrollRange((IntPtr)textbox.Handle, SB_VERT, out _, out int y);
                int visibleLines = (textbox.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight) / textbox.Font.Height;
                nPos = y - visibleLines;
            }
            // SetScrollPos only moves the thumb. The posted WM_VSCROLL scrolls the content:
            // SB_THUMBPOSITION sits in the low word and the position in the high word, via 0x10000
            // * nPos.
            SetScrollPos((IntPtr)textbox.Handle, SB_VERT, nPos, true);
            PostMessageA((IntPtr)textbox.Handle, WM_VSCROLL, SB_THUMBPOSITION + 0x10000 * nPos, 0);
        }

        /// <summary>
        /// Sends a status message to the main window now, or stages it. With reportNow false, all
        /// eight values are stored in the report fields and timerReport_Tick sends the latest set
        /// once per tick; intermediate snapshots are simply overwritten. This lets updateProgress
        /// call it every tick without flooding the main window. With reportNow true, SendMsg sends
        /// at once and the staged fields are left alone.
        /// </summary>
        private void reportAll(string reportType1, string reportAddress1, string reportFilename1, string reportProgress1, string reportTimeElapsed1, string reportTimeLeft1, string reportSizeDownloaded1, string reportSizeTotal1, bool reportNow) {
            if (!reportNow) {
                reportType = reportType1;
                reportAddress = reportAddress1;
                reportFilename = reportFilename1;
                reportProgress = reportProgress1;
                reportTimeElapsed = reportTimeElapsed1;
                reportTimeLeft = reportTimeLeft1;
                reportSizeDownloaded = reportSizeDownloaded1;
                reportSizeTotal = reportSizeTotal1;
            }
            if (reportNow) {
                SendMsg(reportType1, reportAddress1, reportFilename1, reportProgress1, reportTimeElapsed1, reportTimeLeft1, reportSizeDownloaded1, reportSizeTotal1);
                reportType1 = null;
            }
        }

        /// <summary>
        /// Sends the staged snapshot, if any, and clears reportType so the same snapshot is not
        /// sent again; null reportType means nothing is pending. Code that sends a final state
        /// clears reportType first, so a stale staged progress cannot follow it.
        /// </summary>
        private void timerReport_Tick(object sender, EventArgs e) {
            if (reportType != null) {
                SendMsg(reportType, reportAddress, reportFilename, reportProgress, reportTimeElapsed, reportTimeLeft, reportSizeDownloaded, reportSizeTotal);
                reportType = null;
            }
        }

        /// <summary>
        /// Bridge from the process output events, which fire on reader threads, to the UI thread. A
        /// null line marks the end of a stream and is dropped. Invoke blocks the reader until
        /// addLine has run, so lines are handled in order. Exceptions are swallowed, including
        /// those Invoke raises once the window handle is gone.
        /// </summary>
        private void addLineAsync(string line) {
            try {
                if (line != null) {
                    Action action = () => {
                        addLine(line);
                    };
                    this.Invoke(action);
                }
            }
            catch { }
        }

        /// <summary>
        /// Single entry point for every console line, whether it comes from the download, a
        /// subtitle fetch or a batch command. In order, it checks for fatal ffmpeg messages,
        /// records activity, picks up the total duration, hands progress lines to the matching
        /// parser, detects completion, appends to the log file and finally shows the line. The
        /// ffmpeg and live-segment parsers are skipped while runInProgress is set.
        /// </summary>
        private void addLine(string line) {
            // Restart on certain ffmpeg errors
            if (setRestartOnFFmpegErrors) {
                bool restart = false;
                // Any listed substring is enough. Killing the download makes its Exited handler
                // run downloadEnded, which finds percent below 100 and restarts while retries
                // remain. errorHappened later selects the failure text that mentions an error.
                foreach (string err in ffmpegErrors) {
                    if (line.Contains(err)) {
                        restart = true;
                    }
                }
                if (restart) {
                    textAbortError = s("Reason: FFmpeg download error", "Syy: FFmpegin latausvirhe");
                    errorHappened = true;
                    timerProgress.Stop();
                    try {
                        if (process != null && !process.HasExited) {
                            process.Kill();
                        }
                    }
                    catch { }
                }
            }

            // The first line after a start or restart fixes timeStarted, the base for elapsed time
            // and time left in updateProgress. Every line refreshes lastactivity, so the timeout
            // counts seconds of silence.
            if (!started) {
                timeStarted = DateTime.Now;
            }
            started = true;
            lastactivity = DateTime.Now;

            // Check if download failed (live)
            if (line.Contains("(Request status: ReceiveFailure)")) {
                // A live recording with this error is not counted as successful by downloadEnded,
                // even if percent reached 100.
                liveRecordError = true;
            }

            // Example: "Duration: 00:42:13.52, start: 0.000000, bitrate: 1200 kb/s" gives group 2
            // = "00:42:13", because the lazy group stops at the first dot, and totalTime becomes
            // 42 min 13 s. A failed parse sets totalTime to zero. In scheduler mode totalTime is
            // not taken from output.
            if (line.Contains("Duration") && line.Contains("start") && line.Contains("bitrate") && !argScheduler) { // get duration
                Regex myRegex1 = new Regex(@"(Duration: )(.*?)(\..*?)");
                duration = myRegex1.Match(line).Groups[2].Value.Trim();
                TimeSpan.TryParse(duration, out totalTime);
            }
            // Takes the seconds after the word duration and accepts a decimal comma. "INFO:
            // duration 1234,5" becomes "1234.5", truncated to 1234 s, so totalTime is 20 min 34 s.
            if (line.Contains("INFO:") && line.Contains("duration") && !argScheduler) { // get duration
                Regex myRegex1 = new Regex(@"(duration)(.*?)(\z)");
                string durTemp = myRegex1.Match(line).Groups[2].Value.Trim().Replace(",", ".");
                duration = ((int)Convert.ToDouble(durTemp, CultureInfo.InvariantCulture)).ToString();
                totalTime = TimeSpan.FromSeconds(Convert.ToInt32(duration));
            }
            // Segment lines from the live recorder, parsed for their Record length field.
            if (line.Contains("Segment") && line.Contains("downloaded, size:") && line.Contains("bytes. Total file size:") && !runInProgress) { // yle live
                yleliveUpdateProgress(line);
            }
            // ffmpeg progress lines, e.g. "frame= 250 fps= 25 size= 2048kB time=00:00:10.00
            // bitrate=1677.7kbits/s". Such a line also contains size, time and bitrate, so the
            // radio parser below runs on it too and computes the same position.
            if (line.Contains("frame") && line.Contains("fps") && line.Contains("time") && !runInProgress) { // ffmpeg
                ffmpegUpdateProgress(line);
            }
            if (line.Contains("size") && line.Contains("time") && line.Contains("bitrate") && !runInProgress) { // ffmpeg radio
                ffmpegUpdateProgressRadio(line);
            }
            // ffmpeg's closing statistics line marks the end. It counts as complete only when
            // progress, rounded to one decimal, has reached setPercentOk (98.0 by default). A
            // stream that stops at, say, 60% stays unfinished and is retried.
            if (line.Contains("video:") && line.Contains("audio:") && line.Contains("subtitle:") && line.Contains("other streams:") && line.Contains("global headers:") && !runInProgress && Math.Round(dPercent, 1) >= setPercentOk) {
                updateProgressTo100(); // set progressbar to 100% when download is done
            }
            if (line.Contains("Downloading") && line.Contains("fragments") && line.Contains("Current timestamp")) { // HDS
                hdsdumpUpdateProgress(line);
            }
            if (line.Contains("kB") && line.Contains("/") && line.Contains("sec")) { // rtmpdump
                rtmpdumpUpdateProgress(line);
            }
            // Completion messages from the other tools. At or above the threshold the download
            // counts as done. "Download complete" also counts when no progress was ever parsed,
            // i.e. dPercent truncates to 0 (as 0.7 does). At 45%, "Download complete" leaves the
            // download unfinished.
            if (line.Contains("Download complete") || line.Contains("Download may be incomplete")) {
                if (Math.Round(dPercent, 1) >= setPercentOk) {
                    updateProgressTo100();
                }
                else {
                    if (line.Contains("Download complete") && (int)dPercent == 0) {
                        updateProgressTo100();
                    }
                }
            }
            try {
                // Write log file
                if (setLog) {
                    File.AppendAllText(argFilename + ".log", line.TrimStart() + Environment.NewLine);
                }
            }
            catch { }

            // The line is shown with leading spaces trimmed, the same as in the log.
            txtConsole.SuspendLayout();
            AppendTextToTextBoxAsync(line.TrimStart());
            txtConsole.ResumeLayout();
        }

        /// <summary>
        /// Marks the download finished: percent "100" is the value downloadEnded tests for success.
        /// Setting fileSizeUpdateCount above 10 makes the next updateProgress refresh the estimated
        /// size at once. The method does nothing during the subtitle phase, so a finished subtitle
        /// transfer is not taken for the main download.
        /// </summary>
        private void updateProgressTo100() {
            if (downloadingSubtitles) {
                return;
            }
            percent = "100";
            this.Text = percent + "% - " + argTopic;
            progressBar1.Value = progressBar1.Maximum;
            if (isWin7OrHigher()) {
                try { taskbar.SetProgressValue(100, 100); } catch { }
            }
            labelPercent.Text = textProgress + percent + "%";
            labelTimeLeft.Text = textTimeLeft + "00:00:00";
            fileSizeUpdateCount = 11;
        }

        /// <summary>
        /// Runs on every timerProgress tick (500 ms) and renders the state the parsers left. It
        /// checks the timeout, then updates file size and estimated total, elapsed time and time
        /// left, the labels, window title, taskbar and bar, and in scheduler mode stops at
        /// argEndTime. It does nothing during the subtitle phase.
        /// </summary>
        private void updateProgress() {
            if (downloadingSubtitles) {
                return;
            }
            // activityCount counts ticks since the last parsed progress line; a parser raising
            // activity restarts it.
            if (activity) {
                activity = false;
                activityCount = 0;
            }

            activityCount++;
            double activitytime = 0;

            // A timeout of 0 disables the check. Example: with 45 s, 46 s without any output line
            // kills the download, and downloadEnded then retries with the timeout as the reason.
            if (setTimeout > 0) {
                activitytime = DateTime.Now.Subtract(lastactivity).TotalSeconds;
                if (activitytime > setTimeout) {
                    textAbortError = s("Reason: timeout", "Syy: aikakatkaisu");
                    timeoutHappened = true;
                    timerProgress.Stop();
                    try {
                        if (process != null && !process.HasExited) {
                            process.Kill();
                        }
                    }
                    catch { }
                }
            }

            // The partial output file is measured only once it exists.
            string getFile = argFilename + argExt;
            if (File.Exists(getFile)) {
                fileSizeUpdateCount++;
                FileInfo Info = new FileInfo(getFile);
                double size = Info.Length;
                double totalsize = size * 100 / Convert.ToInt32(percent);
                double sizeDouble = Math.Round(((double)Info.Length) / 1024 / 1024, 2, MidpointRounding.AwayFromZero);
                // Estimated total = current size * 100 / dPercent, so 52,428,800 bytes at 25%
                // gives 200.00 MB.
                double sizeTotalDouble = Math.Round(((double)(size * 100 / dPercent)) / 1024 / 1024, 2, MidpointRounding.AwayFromZero);
                string downSize = "0,0 MB", totalSize = "----";
                // ToString uses the current culture, so the decimal separator follows the system
                // setting.
                downSize = sizeDouble.ToString("0.00");
                totalSize = sizeTotalDouble.ToString("0.00");
                if (started) {
                    labelSize.Text = textDownloaded + downSize + textMb;
                    reportSizeDownloaded = downSize + textMb;
                }
                // The estimate is refreshed every eleventh tick, and only from 2% on, because
                // small percentages make it swing widely.
                if (fileSizeUpdateCount > 10) {
                    fileSizeUpdateCount = 0;
                    if (dPercent >= 2) {
                        labelSizeTotal.Text = textEstimatedSize + sizeTotalDouble.ToString("0") + textMb;
                        reportSizeTotal = sizeTotalDouble.ToString("0") + textMb;
                    }
                }
            }
            timeUpdateCount++;
            TimeSpan ts = DateTime.Now - timeStarted;
            int timesec = (int)ts.TotalSeconds;

            // In scheduler mode, progress is wall-clock time measured against totalTime: 600 s
            // into an 1800 s recording gives 33. Only dPercent is capped at 100.
            if (argScheduler) {
                percent = Convert.ToString((int)(timesec * 100 / totalTime.TotalSeconds)); // Percent running
                dPercent = timesec * 100 / totalTime.TotalSeconds;
                if (dPercent > 100) {
                    dPercent = 100;
                }
            }

            // Time left = elapsed / fraction done − elapsed, so 120 s at 25% gives 480 − 120 = 360
            // s. At 0% the result is not finite and TimeSpan.FromSeconds throws. The catch then
            // leaves the MinValue placeholder, which is never displayed because the percentage
            // test below fails.
            double difftime = (timesec / (double)((double)dPercent / 100) - timesec);
            TimeSpan tsTimeElapsed = TimeSpan.FromSeconds(timesec);
            TimeSpan tsTimeLeft = TimeSpan.MinValue;
            // Recomputed every eleventh tick, about every 5.5 s.
            if (timeUpdateCount > 10) {
                timeUpdateCount = 0;
                try {
                    tsTimeLeft = TimeSpan.FromSeconds(difftime);
                }
                catch { }
                string sTimeLeft = "----:----:----";
                // Shown from 2%, or from 0.1% in scheduler mode, where the percentage comes from
                // the clock.
                if (dPercent >= 2 || (argScheduler && dPercent > 0.1)) {
                    sTimeLeft = tsTimeLeft.ToString(@"hh\:mm\:ss");
                    reportTimeLeft = tsTimeLeft.ToString(@"hh\:mm\:ss");
                }
                labelTimeLeft.Text = textTimeLeft + sTimeLeft;
            }
            // currentTime is the position the parsers last read. The total is appended only when
            // it is known.
            if (totalTime != TimeSpan.Zero) {
                labelTimestamp.Text = textTimestamp + currentTime.ToString(@"hh\:mm\:ss") + " / " + totalTime.ToString(@"hh\:mm\:ss");
            }
            else {
                labelTimestamp.Text = textTimestamp + currentTime.ToString(@"hh\:mm\:ss");
            }

            labelTimeElapsed.Text = textTimeElapsed + tsTimeElapsed.ToString(@"hh\:mm\:ss");
            reportTimeElapsed = tsTimeElapsed.ToString(@"hh\:mm\:ss");
            labelPercent.Text = textProgress + dPercent.ToString("0.0") + "%";
            reportProgress = dPercent.ToString("0.0") + "%";

            // An unscheduled live recording has no total, so its title never shows a percentage.
            if (isLive && !argScheduler) {
                this.Text = argTopic;
            }
            else {
                if (totalTime != TimeSpan.Zero) {
                    this.Text = percent + "% - " + argTopic;
                }
                else {
                    this.Text = argTopic;
                }
            }
            // Staged rather than sent; timerReport_Tick forwards it.
            reportAll("progress", argAddress, Path.GetFileName(argFilename), reportProgress, reportTimeElapsed, reportTimeLeft, reportSizeDownloaded, reportSizeTotal, false);

            if (isWin7OrHigher()) {
                try {
                    if (!isLive || argScheduler) {
                        // The taskbar and the bar use a 0..10000 scale so that hundredths of a
                        // percent show: 37.25% becomes 3725. Unscheduled live recordings leave
                        // both untouched.
                        taskbar.SetProgressValue((int)(dPercent * 100), 10000);
                    }
                }
                catch { }
            }

            try {
                // Any exception from setting the bar is swallowed.
                progressBar1.Maximum = 10000;
                if (!isLive || argScheduler) {
                    progressBar1.Value = (int)(dPercent * 100);
                }
            }
            catch { }

            // Scheduler, time to stop record
            TimeSpan subtrTime = TimeSpan.Zero;
            // Once argEndTime has passed, the recording is stopped, only once thanks to killed.
            // stopped lets downloadEnded count a live recording as successful, and killing the
            // process is what triggers that. btnClose stays disabled until the ending code enables
            // it.
            if (argScheduler) {
                DateTime CurTime = DateTime.Now;
                subtrTime = argEndTime.Subtract(CurTime);
                if (subtrTime.TotalSeconds <= 0 && !killed) {
                    stopped = true;
                    killed = true;
                    timerProgress.Stop();
                    labelPercent.Text = textProgress + "100%";
                    labelTimeLeft.Text = textTimeLeft + "00:00:00";
                    progressBar1.Maximum = 100;
                    progressBar1.Value = 100;
                    try {
                        taskbar.SetProgressValue(100, 100);
                    }
                    catch { }
                    if (setLang == "Suomi") {
                        btnClose.Text = "Sulje";
                    }
                    else {
                        btnClose.Text = "Close";
                    }
                    btnClose.Enabled = false;
                    process.Kill();
                }
            }
        }

        /// <summary>
        /// Reads the recorded length after "Record length: " (15 characters) up to the end of the
        /// line; "00:05:30" sets currentTime to 5 min 30 s. From that it derives percent, a
        /// truncated integer as text, and dPercent, capped at 100, against totalTime. The Stop
        /// caption is what btnClose_Click switches on.
        /// </summary>
        private void yleliveUpdateProgress(string line) {
            labelProgress.Text = textDownloading;
            if (isLive) {
                btnClose.Text = s("Stop", "Pysäytä");
            }
            activity = true;
            lastactivity = DateTime.Now;
            int x = line.IndexOf("Record length: ") + 15;
            string rec = line.Substring(x).Trim();
            TimeSpan.TryParse(rec, out currentTime);
            percent = Convert.ToString((int)(currentTime.TotalSeconds * 100 / totalTime.TotalSeconds));
            dPercent = currentTime.TotalSeconds * 100 / totalTime.TotalSeconds;
            if (dPercent > 100) {
                dPercent = 100;
            }
            timeStampCurrent = rec;
        }

        /// <summary>
        /// Locates each field by the fixed length of its key. The timestamp is the eight characters
        /// after time=, so "00:10:00.00" reads as 00:10:00, which against a 40 min totalTime gives
        /// 25. percent is the truncated integer as text and is not capped; dPercent is capped at
        /// 100.
        /// </summary>
        private void ffmpegUpdateProgress(string line) {
            labelProgress.Text = textDownloading;
            if (isLive) {
                btnClose.Text = s("Stop", "Pysäytä");
            }
            activity = true;
            lastactivity = DateTime.Now;
            int x = line.IndexOf("frame=") + 6;
            int y = line.IndexOf(" fps=", x);
            string frame = line.Substring(x, y - x).Trim();
            int x2 = line.IndexOf("size=") + 5;
            int y2 = line.IndexOf(" time=", x2);
            string size = line.Substring(x2, y2 - x2).Trim();
            int x3 = line.IndexOf("time=") + 5;
            string timestamp = line.Substring(x3, 8).Trim();
            int x4 = line.IndexOf("bitrate=") + 8;
            int y4 = line.IndexOf("s/s", x4);
            string bitrate = line.Substring(x4, y4 - x4 + 3).Trim();
            TimeSpan.TryParse(timestamp, out currentTime);
            percent = Convert.ToString((int)(currentTime.TotalSeconds * 100 / totalTime.TotalSeconds));
            dPercent = currentTime.TotalSeconds * 100 / totalTime.TotalSeconds;
            if (dPercent > 100) {
                dPercent = 100;
            }
            timeStampCurrent = timestamp;
        }

        /// <summary>
        /// Reads output the same way as the video parser but without frame and fps fields, such as
        /// audio conversions. It returns early during the subtitle phase, because subtitle fetches
        /// run the same program and may print such lines.
        /// </summary>
        private void ffmpegUpdateProgressRadio(string line) {
            if (downloadingSubtitles) {
                return;
            }
            labelProgress.Text = textDownloading;
            if (isLive) {
                btnClose.Text = s("Stop", "Pysäytä");
            }
            activity = true;
            lastactivity = DateTime.Now;
            int x2 = line.IndexOf("size=") + 5;
            int y2 = line.IndexOf(" time=", x2);
            string size = line.Substring(x2, y2 - x2).Trim();
            int x3 = line.IndexOf("time=") + 5;
            string timestamp = line.Substring(x3, 8).Trim();
            int x4 = line.IndexOf("bitrate=") + 8;
            int y4 = line.IndexOf("s/s", x4);
            string bitrate = line.Substring(x4, y4 - x4 + 3).Trim();
            TimeSpan.TryParse(timestamp, out currentTime);
            percent = Convert.ToString((int)(currentTime.TotalSeconds * 100 / totalTime.TotalSeconds));
            dPercent = currentTime.TotalSeconds * 100 / totalTime.TotalSeconds;
            if (dPercent > 100) {
                dPercent = 100;
            }
            timeStampCurrent = timestamp;
        }

        /// <summary>
        /// Progress here comes from fragment counts, not time. "Downloading 12/340 fragments" gives
        /// percent "3" by integer division and dPercent 3.53. currentTime is read from the eight
        /// characters after "Current timestamp: ". In scheduler mode the percentages are left to
        /// the clock-based computation in updateProgress.
        /// </summary>
        private void hdsdumpUpdateProgress(string line) {
            labelProgress.Text = textDownloading;
            if (isLive) {
                btnClose.Text = s("Stop", "Pysäytä");
            }
            activity = true;
            int x = line.IndexOf("Downloading ") + 12;
            int y = line.IndexOf("/", x);
            string fragnro = line.Substring(x, y - x).Trim();
            int x2 = line.IndexOf("/") + 1;
            int y2 = line.IndexOf(" fragments", x2);
            string fragtotal = line.Substring(x2, y2 - x2).Trim();
            int x3 = line.IndexOf("Current timestamp: ") + 19;
            string timestamp = line.Substring(x3, 8).Trim();
            TimeSpan.TryParse(timestamp, out currentTime);
            int fragnrotemp = Convert.ToInt32(fragnro);
            int fragtototemp = Convert.ToInt32(fragtotal);
            if (!argScheduler) {
                percent = Convert.ToString(fragnrotemp * 100 / fragtototemp);
                dPercent = fragnrotemp * 100d / fragtototemp;
                if (dPercent > 100) {
                    dPercent = 100;
                }
                timeStampCurrent = timestamp;
            }
        }

        /// <summary>
        /// Expects "&lt;kB&gt; / &lt;seconds&gt; sec". The number between " / " and " sec" is the
        /// time downloaded so far, with a decimal comma allowed: "56,78" becomes 56.78 s.
        /// Percentages are set only when totalTime is known, since they are that time divided by
        /// it.
        /// </summary>
        private void rtmpdumpUpdateProgress(string line) {
            labelProgress.Text = textDownloading;
            activity = true;
            int x = 0;
            int y = line.IndexOf(" / ", x);
            string rtmpkb = line.Substring(x, y - x).Trim();
            int x2 = line.IndexOf(" / ") + 3;
            int y2 = line.IndexOf(" sec", x2);
            string rtmpkbtotal = line.Substring(x2, y2 - x2).Trim().Replace(",", ".");
            currentTime = TimeSpan.FromSeconds(Convert.ToDouble(rtmpkbtotal, CultureInfo.InvariantCulture));
            if (totalTime != TimeSpan.Zero) {
                percent = Convert.ToString((int)(currentTime.TotalSeconds * 100 / totalTime.TotalSeconds));
                dPercent = currentTime.TotalSeconds * 100 / totalTime.TotalSeconds;
                if (dPercent > 100) {
                    dPercent = 100;
                }
                timeStampCurrent = rtmpkbtotal;
            }
        }

        /// <summary>
        /// Messages with id 0x4A carry a COPYDATASTRUCT in LParam, and its lpData text is a command
        /// from the main window. bringtofront and min show the window, normal or minimized, at
        /// opacity 0 during the change and 1 after. The remaining commands set flags that
        /// FormClosing reads: mainClosed or close let it really close instead of hiding,
        /// closeFromMain skips the abort question, and closeForce turns failure reports into Queued
        /// without ready. Every message still goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if (m.Msg == 0x4A) {
                MessageHelper.COPYDATASTRUCT mystr = new MessageHelper.COPYDATASTRUCT();
                Type mytype = mystr.GetType();
                mystr = (MessageHelper.COPYDATASTRUCT)m.GetLParam(mytype);
                string comment = mystr.lpData.ToString();
                if (comment == "bringtofront") {
                    Opacity = 0;
                    ShowInTaskbar = true;
                    WindowState = FormWindowState.Normal;
                    Show();
                    Activate();
                    this.BringToFront();
                    Opacity = 1;
                    hided = false;
                }
                if (comment == "min") {
                    mainClosed = true;
                    Opacity = 0;
                    ShowInTaskbar = true;
                    WindowState = FormWindowState.Minimized;
                    Show();
                    Opacity = 1;
                    hided = false;
                }
                if (comment == "ready") {
                    close = true;
                }
                if (comment == "close") {
                    closeFromMain = true;
                    closeNow();
                }
                if (comment == "closeforce") {
                    closeFromMain = true;
                    closeForce = true;
                    closeNow();
                }
            }
            base.WndProc(ref m);
        }
    }



}
