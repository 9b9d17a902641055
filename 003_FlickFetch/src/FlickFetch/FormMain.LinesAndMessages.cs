/*
 * Drives the main window's output text box, status bar, tray balloons and downloader messages, and
 * starts downloads from the address box. The Async wrappers run the matching UI method through
 * Invoke, so they can be called from other threads, and every line of text gets its English or
 * Finnish form from setLang through s. CheckFiles compares the program version and local files
 * against lists fetched from the server, then reports through the text box, a link and a dialog.
 * WndProc reads pipe-separated WM_COPYDATA messages from downloader processes and updates the list
 * rows whose Tag holds the queue id. getAreenaLive and DownloadButton build the command lines or
 * worker threads that produce those downloads.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        #region Write to textarea

        /// <summary>
        /// Runs clearLines through Invoke, which waits until the UI thread has emptied the box.
        /// </summary>
        private void clearLinesAsync()
        {
            Action action = () => clearLines();
            Invoke(action);
        }

        private void clearLines()
        {
            txtInfo.Text = "";
        }

        /// <summary>
        /// The one-string overloads pass the same text as both the English and the Finnish form, so
        /// it shows unchanged in either language.
        /// </summary>
        public void AddLineAsync(string line)
        {
            AddLineAsync(line, line, false);
        }

        public void AddLineAsync(string line, Font font, Color color)
        {
            AddLineAsync(line, line, false, font, color);
        }

        public void AddLineAsync(string line, bool noLineBreak)
        {
            AddLineAsync(line, line, noLineBreak);
        }

        public void AddLineAsync(string lineEn, string lineFi)
        {
            AddLineAsync(lineEn, lineFi, false);
        }

        /// <summary>
        /// Font and color are read inside the lambda, so they are the box's selection values when
        /// the UI thread runs it. After an earlier AddLine these are normalFont and normalColor,
        /// unless other code has changed them.
        /// </summary>
        public void AddLineAsync(string lineEn, string lineFi, bool noLineBreak)
        {
            Action action = () => AddLine(lineEn, lineFi, noLineBreak, txtInfo.SelectionFont, txtInfo.SelectionColor);
            // Invoke blocks the caller until AddLine has finished, so despite the name these calls
            // wait, and lines from one thread keep their order.
            Invoke(action);
        }

        public void AddLineAsync(string lineEn, string lineFi, Font font, Color color)
        {
            Action action = () => AddLine(lineEn, lineFi, false, font, color);
            Invoke(action);
        }

        public void AddLineAsync(string lineEn, string lineFi, bool noLineBreak, Font font, Color color)
        {
            Action action = () => AddLine(lineEn, lineFi, noLineBreak, font, color);
            Invoke(action);
        }

        public void AddLine(string line)
        {
            AddLine(line, line);
        }

        public void AddLine(string line, bool noLineBreak)
        {
            AddLine(line, line, noLineBreak, txtInfo.SelectionFont, txtInfo.SelectionColor);
        }

        public void AddLine(string lineEn, string lineFi, bool noLineBreak)
        {
            AddLine(lineEn, lineFi, noLineBreak, txtInfo.SelectionFont, txtInfo.SelectionColor);
        }

        public void AddLine(string lineEn, string lineFi)
        {
            AddLine(lineEn, lineFi, false, txtInfo.SelectionFont, txtInfo.SelectionColor);
        }

        public void AddLine(string lineEn, string lineFi, Font font, Color color)
        {
            AddLine(lineEn, lineFi, false, font, color);
        }

        /// <summary>
        /// Every AddLine and AddLineAsync overload ends here. The break is put in front of the new
        /// text rather than after it, so the box never ends with a trailing newline: "a" followed
        /// by AddLine("b") gives "a", a newline, then "b".
        /// </summary>
        public void AddLine(string lineEn, string lineFi, bool noLineBreak, Font font, Color color)
        {
            string lineBreak;

            // No break is added when the box is empty, so the first line starts at the top. None
            // is added when noLineBreak is set either, so the text continues the current last
            // line.
            if (txtInfo.TextLength == 0 | noLineBreak == true)
            {
                lineBreak = "";
            }
            else
            {
                lineBreak = Environment.NewLine;
            }

            // Moving the caret to the end makes the font and color set below apply to the appended
            // text, not to text the user may have selected.
            txtInfo.SelectionStart = txtInfo.Text.Length;
            txtInfo.SelectionFont = font;
            txtInfo.SelectionColor = color;

            if (setLang == "Suomi")
            {
                txtInfo.AppendText(lineBreak + lineFi);
            }
            else
            {
                txtInfo.AppendText(lineBreak + lineEn);
            }

            // Restoring the normal style means later overloads that read SelectionFont and
            // SelectionColor get normalFont and normalColor, not this line's style.
            txtInfo.SelectionFont = normalFont;
            txtInfo.SelectionColor = normalColor;
            // DoEvents lets the box repaint before the method returns, and ScrollToBottom then
            // keeps the newest line in view.
            Application.DoEvents();
            ScrollToBottom(this.txtInfo);
        }

        public void AddEmptyLineAsync()
        {
            Action action = () => AddEmptyLine();
            Invoke(action);
        }

        /// <summary>
        /// Writes an empty line only when the box already has text, so blank separators never
        /// appear at the top. AddLine("") adds just the line break.
        /// </summary>
        public void AddEmptyLine()
        {
            if (txtInfo.TextLength > 0)
            {
                AddLine("");
            }
        }

        public void RemoveLastLineAsync()
        {
            Action action = () => RemoveLastLine();
            Invoke(action);
        }

        /// <summary>
        /// Deletes from the last "\n" to the end, which removes the final line together with the
        /// break before it. When there is no "\n", or it sits at index 0 or 1, the whole box is
        /// cleared instead.
        /// </summary>
        public void RemoveLastLine()
        {
            int last = txtInfo.Text.LastIndexOf("\n");

            if (last > 1)
            {
                txtInfo.SelectionStart = last;
                txtInfo.SelectionLength = txtInfo.TextLength - last;
                txtInfo.SelectedText = "";
                ScrollToBottom(this.txtInfo);
            }
            else
            {
                txtInfo.Clear();
            }
        }

        private void createBalloonAsync(string title, string text)
        {
            Action action = () => createBalloon(title, text);
            Invoke(action);
        }

        /// <summary>
        /// Shows the tray balloon only when balloons and the tray icon are both enabled and another
        /// application has the foreground. The tip is shown with a 4000 ms timeout.
        /// </summary>
        private void createBalloon(string title, string text)
        {
            if (setBalloon == true && setTrayIcon == true && ApplicationIsActivated() == false)
            {
                notifyIcon1.BalloonTipIcon = ToolTipIcon.None;
                notifyIcon1.BalloonTipTitle = title;
                notifyIcon1.BalloonTipText = text;
                notifyIcon1.ShowBalloonTip(4000);
            }
        }

        /// <summary>
        /// Uses GetWindowThreadProcessId to find the process that owns the foreground window and
        /// compares it with this process's id.
        /// </summary>
        public static bool ApplicationIsActivated()
        {
            var activatedHandle = GetForegroundWindow();

            if (activatedHandle == IntPtr.Zero)
            {
                return false; // No window is currently activated
            }

            int checkProcId = Process.GetCurrentProcess().Id;
            int activeProcId;
            GetWindowThreadProcessId(activatedHandle, out activeProcId);

            return activeProcId == checkProcId;
        }

        /// <summary>
        /// Returns the Finnish text when setLang is exactly "Suomi" and the English text for any
        /// other value, null included.
        /// </summary>
        private string s(string en, string fi)
        {
            if (setLang == "Suomi")
            {
                return fi;
            }
            else
            {
                return en;
            }
        }

        public void SetStatusAsync(string status)
        {
            Action action = () => SetStatus(status);
            Invoke(action);
        }

        /// <summary>
        /// countAddress grows on every call, so the connection number counts SetStatus calls: the
        /// third call shows "Connection #3".
        /// </summary>
        public void SetStatus(string status)
        {
            countAddress++;
            statusTime.Text = GetTimestamp();
            statusConnection.Text = s("Connection #", "Yhteys #") + countAddress;
            statusAddress.Text = status;
        }

        private string GetTimestamp()
        {
            // The colons are escaped so they stay literal instead of becoming the culture's time
            // separator. HH gives a 24-hour clock, for example 09:05:07.
            return DateTime.Now.ToString(@"HH\:mm\:ss");
        }

        /// <summary>
        /// Fetches the online version, two hash lists and the news text. It then promotes a staged
        /// updater, checks each listed local file against its hash, and finally shows either the
        /// update link or the missing-files dialog. Any exception that is not caught inside ends
        /// the whole check and is only logged.
        /// </summary>
        public void CheckFiles()
        {
            try
            {
                string pastebin = null;
                // The fallback address is fetched before anything else, so it is at hand if the
                // main server fails below.
                pastebin = Server.GetPastebinAddress();
                string verFlickfetch = getVer(Path.Combine(appDir, "flickfetch.exe"));
                bool newVer = false;
                bool fileMissing = false;
                bool downloaderMissing = false;
                bool fileReplace = false;
                bool downloaderReplace = false;
                Dictionary<string, string> fileStatus = new Dictionary<string, string>();

                Dictionary<string, string> md5FlickFetch;
                Dictionary<string, string> md5Downloaders;

                using (CustomWebClient wc = new CustomWebClient())
                {
                    string verOnline = "";
                    string md5flickfetch = "";
                    string md5downloaders = "";
                    string news = "";

                    bool isValid;
                    // All four downloads share one try block, so a failure in any of them marks
                    // the whole set invalid and switches to the fallback below. Values fetched
                    // before the failure are kept.
                    try
                    {
                        wc.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                        verOnline = wc.DownloadString(Server.GetAddressNfo() + "ffver");
                        wc.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                        md5flickfetch = wc.DownloadString(Server.GetAddressNfo() + "md5_ff");
                        wc.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                        md5downloaders = wc.DownloadString(Server.GetAddressNfo() + "md5_dl");
                        wc.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                        news = wc.DownloadString(Server.GetAddressNfo() + "ffnews");
                        isValid = true;
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                        isValid = false;
                    }

                    // The fallback fetches one paste text and reads both the news and a
                    // replacement server address from it. The address is used only if it contains
                    // "http". The version and hash strings stay as they were.
                    if (!isValid)
                    {
                        wc.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                        string pasteCode = wc.DownloadString(pastebin);
                        news = Server.ParsePastebin(pasteCode, "ffnews");
                        string server = Server.ParsePastebin(pasteCode, "ffserver");
                        if (server.Contains("http"))
                        {
                            Server.SetAddress(server);
                        }
                    }

                    // Each list line is expected as "name|hash"; getHashList turns the lines into
                    // a dictionary keyed by file name.
                    md5FlickFetch = getHashList(md5flickfetch);
                    md5Downloaders = getHashList(md5downloaders);

                    // Versions are compared as integers after the dots are removed: local "1.2.3"
                    // becomes 123 and online "1.2.4" becomes 124, which counts as newer. Both
                    // strings must reduce to digits only. A null or empty value makes the
                    // conversion throw, and the outer catch then ends the check.
                    if (Convert.ToInt32(verFlickfetch.Replace(".", "")) < Convert.ToInt32(verOnline.Replace(".", "")))
                    {
                        newVer = true;
                    }

                    // News is shown only when the setting is on and some text arrived; ShowNews
                    // writes it to the box with its own fonts.
                    if (setShowNews == true)
                    {
                        if (news != "")
                        {
                            ShowNews(news);
                        }
                    }
                }

                // A staged "_update.exe" replaces "update.exe" only when its MD5 matches the list
                // entry for "update.exe"; otherwise the staged file is deleted. If that entry is
                // missing from the list, the lookup throws and is logged, and the staged file
                // stays in place.
                string updateFile = "_update.exe";
                string updateRename = "update.exe";

                if (File.Exists(Path.Combine(appDir, updateFile)))
                {
                    try
                    {
                        string check = getHashFromFile(Path.Combine(appDir, updateFile));
                        string value = md5FlickFetch["update.exe"];

                        if (check == value)
                        {
                            // File.Move throws when the target already exists, so the old
                            // update.exe is deleted first.
                            if (File.Exists(Path.Combine(appDir, updateRename)))
                            {
                                File.Delete(Path.Combine(appDir, updateRename));
                            }
                            File.Move(Path.Combine(appDir, updateFile), Path.Combine(appDir, updateRename));
                        }
                        else
                        {
                            File.Delete(Path.Combine(appDir, updateFile));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                }

                if (setCheckMissing == true)
                {
                    // The hash is computed before the existence test; getHashFromFile returns null
                    // for a missing file, so the first branch still decides. Both loops add to the
                    // same fileStatus dictionary, so a name listed in both hash lists would make
                    // Add throw.
                    foreach (KeyValuePair<string, string> kvp in md5FlickFetch)
                    {
                        string value = getHashFromFile(Path.Combine(appDir, kvp.Key));
                        string check = kvp.Value;

                        if (!File.Exists(Path.Combine(appDir, kvp.Key)))
                        {
                            fileMissing = true;
                            fileStatus.Add(kvp.Key, s("File missing", "Tiedosto puuttuu"));
                        }
                        else if (value != check)
                        {
                            // The comparison is case-sensitive, so hashes in the list must be
                            // uppercase hex, as getHashFromFile produces.
                            fileReplace = true;
                            fileStatus.Add(kvp.Key, s("Does not match to file on server", "Ei täsmää palvelimen tiedostoon"));
                        }
                        else
                        {
                            fileStatus.Add(kvp.Key, s("OK", "OK"));
                        }
                    }

                    // Downloader files are checked only when the main file check also runs,
                    // because this block sits inside it.
                    if (setCheckMissingDownloaders == true)
                    {
                        foreach (KeyValuePair<string, string> kvp in md5Downloaders)
                        {
                            string value = getHashFromFile(Path.Combine(appDir, kvp.Key));
                            string check = kvp.Value;

                            if (!File.Exists(Path.Combine(appDir, kvp.Key)))
                            {
                                downloaderMissing = true;
                                fileStatus.Add(kvp.Key, s("File missing", "Tiedosto puuttuu"));
                            }
                            else if (value != check)
                            {
                                downloaderReplace = true;
                                fileStatus.Add(kvp.Key, s("Does not match to file on server", "Ei täsmää palvelimen tiedostoon"));
                            }
                            else
                            {
                                fileStatus.Add(kvp.Key, s("OK", "OK"));
                            }
                        }
                    }
                }

                // A newer version takes precedence: the update link is shown and the file dialog
                // is skipped, even if files are missing. Invoke makes the change on the UI thread.
                if (newVer == true && setCheckUpdates == true)
                {
                    Action action = () => checkUpdateChecked();
                    Invoke(action);
                }
                else if (Server.GetAddress() != "")
                {
                    // When a server address is known, the modal dialog opens for missing files or
                    // for mismatched ones. Both cases pass the same dictionary, which holds every
                    // checked file, OK ones included.
                    if (fileMissing || downloaderMissing)
                    {
                        FormMissingFiles fmf = new FormMissingFiles(s("en", "fi"), setCheckMissingDownloaders, fileStatus, this);
                        fmf.ShowDialog();
                    }
                    else if (fileReplace || downloaderReplace)
                    {
                        FormMissingFiles fmf = new FormMissingFiles(s("en", "fi"), setCheckMissingDownloaders, fileStatus, this);
                        fmf.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns ProductVersion from the file's version resource, or null when the file does not
        /// exist.
        /// </summary>
        private string getVer(string file)
        {
            if (File.Exists(file))
            {
                return FileVersionInfo.GetVersionInfo(file).ProductVersion;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the MD5 as uppercase hex with no separators: bytes 0A FF become "0A-FF" from
        /// BitConverter and "0AFF" once the dashes are removed. Returns null for a missing file,
        /// and also for a read error after logging it.
        /// </summary>
        private string getHashFromFile(string file)
        {
            try
            {
                if (File.Exists(file))
                {
                    using (var md5 = MD5.Create())
                    {
                        using (var stream = File.OpenRead(file))
                        {
                            return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", String.Empty);
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return null;
            }

        }

        /// <summary>
        /// Splits each line at '|' and keeps the first two fields as key and value; further fields
        /// are ignored. Empty input gives an empty dictionary. A line with no '|', or a repeated
        /// key, throws, and then the result is null instead of a partial dictionary.
        /// </summary>
        private Dictionary<string, string> getHashList(string filecontents)
        {
            Dictionary<string, string> output = new Dictionary<string, string>();

            try
            {
                using (StringReader reader = new StringReader(filecontents))
                {
                    string line;

                    while ((line = reader.ReadLine()) != null)
                    {
                        string key = line.Split('|')[0];
                        string value = line.Split('|')[1];

                        output.Add(key, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return null;
            }

            return output;
        }

        /// <summary>
        /// Checks setCheckUpdates again on the UI thread before making the version link visible.
        /// </summary>
        private void checkUpdateChecked()
        {
            if (setCheckUpdates == true)
            {
                linkVer.Visible = true;
            }
        }

        /// <summary>
        /// Splitting on both CR and LF with empty entries removed drops blank lines. Lines that
        /// start with a digit use the name font, each preceded by an empty line except the first;
        /// other lines use the normal font. For example "1 A\r\nx\r\n2 B" shows "1 A", "x", a blank
        /// line, then "2 B".
        /// </summary>
        private void ShowNews(string str)
        {
            bool firstLine = true;

            foreach (string line in str.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                if (Char.IsDigit(line[0]))
                {
                    if (!firstLine)
                    {
                        AddEmptyLineAsync();
                    }

                    AddLineAsync(line, setNameFont, setNameColor);

                    firstLine = false;
                }
                else
                {
                    AddLineAsync(line, setNormalFont, setNormalColor);
                }
            }
        }

        /// <summary>
        /// SB_BOTTOM is the Win32 scroll code for jumping to the end; ScrollToBottom sends it with
        /// WM_VSCROLL.
        /// </summary>
        const int SB_BOTTOM = 7;

        public static void ScrollToBottom(RichTextBox MyRichTextBox)
        {
            SendMessage(MyRichTextBox.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
        }
        #endregion

        #region WndProc
        /// <summary>
        /// Handles custom window messages before the default processing: WM_SHOWME calls
        /// showWindow, and WM_COPYDATA carries text from downloader processes. WM_DRAWCLIPBOARD is
        /// checked only after base.WndProc has run.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                showWindow();
            }

            if (m.Msg == MessageHelper.WM_COPYDATA)
            {
                try
                {
                    // The lParam points to a COPYDATASTRUCT. GetLParam marshals it into the
                    // managed struct so that lpData can be read as text.
                    MessageHelper.COPYDATASTRUCT mystr = new MessageHelper.COPYDATASTRUCT(); //New structure 
                    Type mytype = mystr.GetType();
                    mystr = (MessageHelper.COPYDATASTRUCT)m.GetLParam(mytype);
                    debugLog("messages", mystr.lpData.ToString());

                    // Each message is a set of '|'-separated fields with the command in field 0.
                    // Field positions are fixed for each command, so a message with too few fields
                    // throws and is only logged.
                    string[] param = mystr.lpData.ToString().Split('|');

                    // For handlechanged, field 4 is the old id and field 3 the new one. Every row
                    // tagged with the old id is retagged, so later progress messages still match
                    // it.
                    if (param[0] == "handlechanged")
                    {
                        string oldhandle = param[4];
                        string newhandle = param[3];

                        debugLog("handle", "Downloader handle changed: " + oldhandle + " -> " + newhandle);

                        foreach (ListViewItem item in lstList.Items)
                        {
                            if (item.Tag != null)
                            {
                                if (item.Tag.ToString() == oldhandle)
                                {
                                    item.Tag = newhandle;
                                    debugLog("handle", "Downloader handle changed: " + oldhandle + " -> " + newhandle + " (change updated to mainwindow)");
                                }
                            }
                        }
                    }

                    // live marks the downloader as active and stores field 4, converted to a
                    // number, in reportTime.
                    if (param[0] == "live")
                    {
                        downloaderActive = true;
                        reportTime = Convert.ToInt64(param[4]);
                    }

                    // ready asks for the next queued download, unless a restart is in progress.
                    if (param[0] == "ready")
                    {
                        if (restarting == false)
                        {
                            downloadNext();
                        }
                    }

                    // Progress fields: 1 is the name matched against column 1, 2 the file, 3 the
                    // queue id matched against the row Tag, 4 the status text, 5 the speed, 6 the
                    // ETA.
                    if (param[0] == "progress")
                    {
                        string filename = param[1];
                        string file = param[2];
                        string qid = param[3];
                        string progress = param[4];
                        string speed = param[5];
                        string eta = param[6];
                        // The status text chooses the localized text, the bar value and the color.
                        // -2 means the row shows no bar, and status words that end a phase fill
                        // the bar to 100, in red for a failure.
                        int progressBar = 0;
                        Color c = Color.Green;

                        if (progress.Contains("%"))
                        {
                            // The percent sign is stripped and the value truncated by the cast:
                            // "45.7%" gives 45.7 and then 45.
                            progressBar = (int)double.Parse(progress.Replace("%", ""));
                            c = Color.Green;
                        }
                        else if (progress == "Ready")
                        {
                            progress = s("Ready", "Valmis");
                            progressBar = 100;
                            c = Color.Green;
                        }
                        else if (progress == "Failed")
                        {
                            progress = s("Failed", "Epäonnistunut");
                            progressBar = 100;
                            c = Color.Red;
                        }
                        else if (progress == "Preparing...")
                        {
                            progress = s("Preparing...", "Valmistellaan...");
                            progressBar = 100;
                            c = Color.Green;
                        }
                        else if (progress == "Connecting...")
                        {
                            progress = s("Connecting...", "Yhdistetään...");
                            progressBar = -2;
                        }
                        else if (progress == "Queued")
                        {
                            progress = s("Queued", "Jonossa");
                            progressBar = -2;
                        }
                        else if (progress.StartsWith("Getting subtitles"))
                        {
                            progress = progress.Replace("Getting subtitles", s("Getting subtitles", "Haetaan tekstityksiä"));
                            progressBar = -2;
                        }
                        else
                        {
                            progressBar = -2;
                        }

                        bool success = false;

                        // The first pass matches rows whose Tag equals the queue id; rows without
                        // a Tag are skipped.
                        foreach (ListViewItem item in lstList.Items)
                        {
                            if (item.Tag == null)
                            {
                                continue;
                            }

                            if (item.Tag.ToString().Length > 0 && item.Tag.ToString() == qid)
                            {
                                // A percentage that arrives after the row already shows Ready or
                                // Preparing does not overwrite that text.
                                if (progress.Contains("%"))
                                {
                                    if (item.SubItems[3].Text == s("Ready", "Valmis"))
                                    {
                                        progress = s("Ready", "Valmis");
                                    }
                                    if (item.SubItems[3].Text == s("Preparing...", "Valmistellaan..."))
                                    {
                                        progress = s("Preparing...", "Valmistellaan...");
                                    }
                                }

                                // With bars enabled, column 3 holds an embedded NewProgressBar. A
                                // value of -2 removes any existing bar; any other value updates
                                // the existing bar or creates a new one with the color, text and
                                // file name.
                                if (setUseProgressBar == true)
                                {
                                    NewProgressBar bar = (NewProgressBar)lstList.GetEmbeddedControl(3, item.Index);

                                    if (progressBar > -2)
                                    {
                                        if (bar != null)
                                        {
                                            if (progressBar > -1)
                                            {
                                                bar.Value = progressBar;
                                            }

                                            bar.ForeColor = c;
                                            bar.ProgressText = progress;
                                            bar.Tag = filename;
                                        }
                                        else
                                        {
                                            NewProgressBar embedBar = new NewProgressBar();
                                            embedBar.ForeColor = c;
                                            embedBar.Value = progressBar;
                                            embedBar.ProgressText = progress;
                                            embedBar.Tag = filename;

                                            lstList.AddEmbeddedControl(embedBar, 3, item.Index);
                                        }
                                    }
                                    else
                                    {
                                        if (bar != null)
                                        {
                                            lstList.RemoveEmbeddedControl(bar);
                                        }
                                    }
                                }

                                item.SubItems[3].Text = progress;
                                item.SubItems[4].Text = speed;
                                item.SubItems[5].Text = eta;
                                success = true;
                                break;
                            }
                        }

                        // The second pass runs only when no Tag matched. It matches by the
                        // displayed name in column 1 and stores the queue id in Tag, so later
                        // messages are caught by the first pass. This pass updates only the texts,
                        // not the bar.
                        if (!success)
                        {
                            foreach (ListViewItem item in lstList.Items)
                            {
                                if (item.SubItems[1].Text == filename)
                                {
                                    if (progress.Contains("%"))
                                    {
                                        if (item.SubItems[3].Text == s("Ready", "Valmis"))
                                        {
                                            progress = s("Ready", "Valmis");
                                        }
                                        if (item.SubItems[3].Text == s("Preparing...", "Valmistellaan..."))
                                        {
                                            progress = s("Preparing...", "Valmistellaan...");
                                        }
                                    }

                                    item.Tag = qid;
                                    item.SubItems[2].Text = file;
                                    item.SubItems[3].Text = progress;
                                    item.SubItems[4].Text = speed;
                                    item.SubItems[5].Text = eta;
                                    success = true;
                                    break;
                                }
                            }
                        }

                        // With auto-clear on, a finished row is found by name, its Tag is sent
                        // back as "ready", and the row is deleted. If sending fails, the error is
                        // logged and the delete still runs.
                        if (progress == s("Ready", "Valmis") && setClearDownloaded == true)
                        {
                            int i = -1;

                            foreach (ListViewItem item in lstList.Items)
                            {
                                if (item.SubItems[1].Text == filename)
                                {
                                    i = item.Index;
                                    break;
                                }
                            }

                            try
                            {
                                sendMsg("ready", lstList.Items[i].Tag.ToString());
                            }
                            catch (Exception ex)
                            {
                                Log.AddError(ex.Message, ex.StackTrace);
                            }

                            deleteFromList(i);
                        }

                        // The topic is refreshed after every progress message.
                        updateTopic();
                    }

                    // Re-sorting runs after every WM_COPYDATA message whose handling threw no
                    // exception, not only after progress messages.
                    reSortList();
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }

            base.WndProc(ref m);
            // After the default processing, text on the clipboard goes to MonitorClipboard unless
            // disableClipboard is set, as it is while the search dialog is open.
            if (m.Msg == WM_DRAWCLIPBOARD)
            {
                IDataObject iData = Clipboard.GetDataObject();

                if (iData.GetDataPresent(DataFormats.Text))
                {
                    string clipboardData = (string)iData.GetData(DataFormats.Text);

                    if (disableClipboard == false)
                    {
                        MonitorClipboard(clipboardData);
                    }
                }
            }

        }
        #endregion

        #region Get Areena Live
        /// <summary>
        /// Builds the command line for recording a live channel and starts it through download.exe.
        /// The actual recorder, ylelive.exe or ffmpeg.exe, and its arguments are passed to
        /// download.exe with --exe and --arg.
        /// </summary>
        private void getAreenaLive(string folder, LiveService liveService, string name, string endTime)
        {
            string args = "";
            string exeFile = null;
            string exeArg = null;
            string ext = null;
            string channelName = "";

            // The channel chooses the stream source, either from a setting or a fixed stream
            // address, and the display name. Any other value leaves both empty.
            if (liveService == LiveService.Yle1)
            {
                args = setAreenaTVLiveChannelsTV1;
                channelName = "Yle TV1";
            }else if (liveService == LiveService.Yle2)
            {
                args = setAreenaTVLiveChannelsTV2;
                channelName = "Yle TV2";
            }
            else if (liveService == LiveService.Teema)
            {
                args = "http://yletv-lh.akamaihd.net/i/yleteemahls_1@103187/master.m3u8";
                channelName = "Yle Teema";
            }
            else if (liveService == LiveService.Fem)
            {
                args = "http://yletv-lh.akamaihd.net/i/ylefemfihls_1@103185/master.m3u8";
                channelName = "Yle Fem";
            }
            else if (liveService == LiveService.TeemaFem)
            {
                args = setAreenaTVLiveChannelsTeemaFem;
                channelName = "Yle Teema Fem";
            }

            getCurrentDate();
            string file = setAreenaTVLiveNameString;

            // When no scheduler name is given, RemoveTag is applied to the %schedulername% tag
            // before the placeholders are filled.
            if (name == null)
            {
                file = RemoveTag(file, "%schedulername%");
            }

            // %channel%, %currentdate% and %schedulername% are filled in first. The result then
            // passes through RemoveReplace, RemoveMarks and CleanFileName, in that order.
            file = CleanFileName(RemoveMarks(RemoveReplace(file.Replace("%channel%", channelName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name))));

            if (folder != null && folder.Length > 0)
            {
                folder = CleanFolder(folder);

                // The leading backslash is dropped because Path.Combine keeps only the rooted
                // path. A file starting with "\" would otherwise make the later Combine with
                // setFolder or appDir lose that base folder.
                if (folder.Substring(0, 1) == "\\")
                {
                    folder = folder.Substring(1);
                }

                file = Path.Combine(folder, file);
            }

            // A folder without ":\" is treated as relative and placed under setFolder, or under
            // appDir when setFolder is empty. A null or empty folder is handled the same way.
            if (folder == null || folder.Contains(":\\") == false)
            {
                if (setFolder.Length > 0)
                {
                    file = Path.Combine(setFolder, file);
                }
                else
                {
                    file = Path.Combine(appDir, file);
                }
            }   

            // The path is cut to 235 characters before any extension is added; the extension comes
            // later in the command line.
            if (file.Length > 235)
            {
                file = file.Substring(0, 235);
            }

            // The target directory is created here, before the recorder starts.
            if (Directory.Exists(Path.GetDirectoryName(file)) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
            }

            // ylelive writes a .ts file named by --in and --out. Otherwise the ffmpeg template
            // gets %link%, %name%, %nameonly% and %folder% filled in, and GetExtension takes the
            // extension from that same template.
            if (setUseYleLiveTV == true)
            {
                ext = ".ts";
                exeFile = Path.Combine(appDir, "ylelive.exe");
                exeArg = "--in \"" + args + "\" --out \"" + file + ext + "\"";
            }
            else
            {
                ext = GetExtension(setAreenaTVLiveFFmpegString);
                exeFile = Path.Combine(appDir, "ffmpeg.exe");

                exeArg = setAreenaTVLiveFFmpegString.Replace("%link%", args).Replace("%name%", file).Replace("%nameonly%", Path.GetFileName(file)).Replace("%folder%", Path.GetDirectoryName(file));
            }

            // The inner argument string is wrapped in quotes, with its own quotes escaped as \",
            // so download.exe receives it as one --arg value.
            exeArg = "--exe \"" + exeFile + "\" --arg \"" + exeArg.Replace("\"", "\\\"") + "\" --filename \"" + file + "\" --ext \"" + ext + "\" --topic \"" + channelName + "\" --service AreenaLive";

            if (setUseAreenaTVLiveBatch == true)
            {
                exeArg = exeArg + " --batchmode";
            }

            // The same endTime value is passed to both --endtime and --audiodurationsec.
            if (endTime != null)
            {
                exeArg = exeArg + " --endtime \"" + endTime + "\"";
                exeArg = exeArg + " --audiodurationsec " + endTime;
            }

            exeArg = exeArg + " --id " + sessionFile;

            if (argCfg != null)
            {
                exeArg = exeArg + " --cfg \"" + argCfg + "\"";
            }

            // exeFile is replaced only now, after its value has gone into --exe, so the process
            // actually started is download.exe.
            exeFile = Path.Combine(appDir, "download.exe");

            StartDownloader(exeFile, exeArg);
        }
        #endregion

        #region Address
        private void txtAddress_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clearing the flag on leave makes the next click after refocusing select the whole
        /// address again.
        /// </summary>
        private void txtAddress_Leave(object sender, EventArgs e)
        {
            addressActive = false;
        }

        /// <summary>
        /// The first mouse-down after focus selects the whole address so it can be typed over.
        /// Later clicks place the caret, because addressActive is now set.
        /// </summary>
        private void txtAddress_MouseDown(object sender, MouseEventArgs e)
        {
            if (addressActive == false)
            {
                txtAddress.SelectAll();
            }
            addressActive = true;
        }
        #endregion

        #region Download

        /// <summary>
        /// Clipboard monitoring is off while the modal search dialog is open. An accepted search
        /// with a result goes into the address box and starts through the Download button; a null
        /// result only prints an error line.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            FormSearch fs = new FormSearch();
            fs.TextTopic = s("Search", "Haku");
            fs.TextName = s("Search programs", "Hae ohjelmia");
            fs.TextCancel = s("Cancel", "Peruuta");
            fs.SetLang = setLang;
            fs.LastSearch = lastSearch;
            fs.LastExcluded = lastExcluded;
            fs.SearchString = txtAddress.Text;
            disableClipboard = true;
            fs.ShowDialog();
            disableClipboard = false;

            if (fs.Result == DialogResult.OK)
            {
                if (fs.Search != null)
                {
                    lastSearch = fs.LastSearch;
                    lastExcluded = fs.LastExcluded;
                    txtAddress.Text = fs.Search;
                    btnDownload.PerformClick();
                }
                else
                {
                    AddLineAsync(s("Episodes not found.", "Jaksoja ei löydy."), setErrorFont, setErrorColor);
                }
            }

            fs.Dispose();
        }

        /// <summary>
        /// If the dialog is cancelled, FileName stays empty and File.Exists is false, so nothing
        /// happens. A chosen file goes through the list mode of DownloadButton.
        /// </summary>
        private void btnLoadList_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = s("Text files|*.txt|All files|*.*", "Tekstitiedostot|*.txt|Kaikki tiedostot|*.*");
            openFileDialog.ShowDialog();
            var file = openFileDialog.FileName;

            if (File.Exists(file))
            {
                txtAddress.Text = file;
                btnDownload.PerformClick();
            }
        }

        /// <summary>
        /// Puts the clipboard text in the address box and starts it through the Download button.
        /// </summary>
        private void btnPasteDownload_Click(object sender, EventArgs e)
        {
            txtAddress.Text = Clipboard.GetText();
            btnDownload.PerformClick();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            DownloadButton();
        }

        /// <summary>
        /// The button both starts and stops. A caption equal to the localized "Download" starts a
        /// download; any other caption aborts the running download thread. The comparison goes
        /// through s, so the caption must match the current language.
        /// </summary>
        private void DownloadButton()
        {
            string folder;

            if (btnDownload.Text == s("Download", "Lataa"))
            {
                // The address variants are rewritten to one form before any check, and the
                // replacements run in this order. Fragments such as "#autoplay", "#/play" and
                // "=true" are removed.
                txtAddress.Text = txtAddress.Text.Replace("/ruutu.fi/video/f/", "/www.ruutu.fi/video/");
                txtAddress.Text = txtAddress.Text.Replace("ohjelmaopas.yle.fi", "areena.yle.fi");
                txtAddress.Text = txtAddress.Text.Replace("arenan.yle.fi/1-", "areena.yle.fi/1-");
                txtAddress.Text = txtAddress.Text.Replace("arenan.yle.fi/26-", "areena.yle.fi/26-");
                txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/tv/", "areena.yle.fi/1-");
                txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/radio/", "areena.yle.fi/1-");
                txtAddress.Text = txtAddress.Text.Replace("areena.yle.fi/audio/", "areena.yle.fi/");
                txtAddress.Text = txtAddress.Text.Replace("areena.yle.fi/video/", "areena.yle.fi/");
                txtAddress.Text = txtAddress.Text.Replace("#autoplay", "");
                txtAddress.Text = txtAddress.Text.Replace("#/play", "");
                txtAddress.Text = txtAddress.Text.Replace("=true", "");

                // When "#media" is present, everything from the first '#' onward is dropped.
                if (txtAddress.Text.Contains("#media"))
                {
                    txtAddress.Text = txtAddress.Text.Split('#')[0];
                }

                if (txtAddress.Text.Contains("www.facebook.com/"))
                {
                    string str = txtAddress.Text.Replace("%252F", "/");
                    str = "https://" + Regex.Match(str, @"(areena.yle.fi.*?)(%253)").Groups[1].Value;
                    txtAddress.Text = str.Replace("areena.yle.fi/audio/", "areena.yle.fi/").Replace("areena.yle.fi/video/", "areena.yle.fi/");
                }

                try
                {
                    // An existing file, given directly or relative to appDir, is read as a list of
                    // addresses. Trimmed lines longer than five characters are kept and shown in a
                    // non-modal FormProgramListNames.
                    if (File.Exists(txtAddress.Text) || File.Exists(Path.Combine(appDir, txtAddress.Text)))
                    {
                        listModeFile = txtAddress.Text;
                        List<string> newlist = new List<string>();

                        foreach (string list in File.ReadAllLines(listModeFile).ToList())
                        {
                            if (list.Trim().Length > 5)
                            {
                                newlist.Add(list.Trim());
                            }
                        }

                        FormProgramListNames flpn = new FormProgramListNames(this)
                        {
                            Ids = newlist,
                            SetLang = setLang
                        };
                        flpn.Show();
                    }
                    else if (txtAddress.Text.Length > 5)
                    {
                        // Addresses longer than five characters start a download.
                        // DownloadStarted(true) runs first, and each cancel path below calls
                        // DownloadCompleted before returning.
                        DownloadStarted(true);

                        folder = null;

                        // The recent folder is preselected and the chosen folder is saved as the
                        // new recent one. Cancel ends the whole download.
                        if (menuDownloadSelectFolderForAll.Checked == true)
                        {
                            FolderBrowserDialog fbd = new FolderBrowserDialog();
                            fbd.Description = s("\nSelect download folder", "\nValitse latauskansio");
                            fbd.ShowNewFolderButton = true;
                            string recentFolder = settings.LoadSetting("RecentDownloadFolder");
                            if (Directory.Exists(recentFolder)) { fbd.SelectedPath = recentFolder; }
                            DialogResult dr = fbd.ShowDialog();
                            if (fbd.SelectedPath != "")
                            {
                                folder = fbd.SelectedPath;
                                settings.SaveSetting("RecentDownloadFolder", folder);
                            }
                            fbd.Dispose();

                            if (dr == DialogResult.Cancel)
                            {
                                DownloadCompleted();
                                return;
                            }
                        }

                        // The quality dialog opens only for areena or arenan addresses. OK
                        // replaces the address with the chosen id; any other result cancels the
                        // download.
                        if (menuDownloadSelectQualityForAll.Checked == true)
                        {
                            if (txtAddress.Text.Contains("areena.yle.fi/") || txtAddress.Text.Contains("arenan.yle.fi/"))
                            {
                                FormQuality fq = new FormQuality();
                                fq.Address = txtAddress.Text;
                                fq.SetLang = setLang;
                                fq.ShowDialog();
                                if (fq.Result == DialogResult.OK)
                                {
                                    txtAddress.Text = fq.Id;
                                }
                                else
                                {
                                    fq.Dispose();
                                    DownloadCompleted();
                                    return;
                                }

                                fq.Dispose();
                            }
                        }

                        DownloadCompleted();
                        // queue is 1 when the queue bypass menu item is checked, and 0 otherwise;
                        // the choice is made before DownloadVideo starts.
                        if (menuBypassQueue.Checked == true)
                        {
                            queue = 1;
                        }
                        else
                        {
                            queue = 0;
                        }
                        // The worker is a background thread, so it does not keep the process alive
                        // once the window closes. It is kept in download so the stop branch can
                        // abort it.
                        download = new Thread(() => DownloadVideo(txtAddress.Text, null, folder, false, false));
                        download.IsBackground = true;
                        download.Start();
                    }
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                    AddEmptyLineAsync();
                    AddLineAsync(s("An unknown error occurred:", "Tuntematon virhe:"), setErrorFont, setErrorColor);
                    AddLineAsync(ex.Message + "\r\n" + ex.StackTrace, setErrorFont, setErrorColor);
                    AddEmptyLineAsync();
                    AddLineAsync(s("You can send a bug report by clicking the link in the right upper corner.", "Voit halutessasi lähettää bugiraportin ikkunan oikeasta yläkulmasta löytyvällä linkillä."));
                }
            }
            else
            {
                download.Abort();
                DownloadCompleted();
                setTopic(null);
            }
        }

        #region Quick Download
        /// <summary>
        /// Before the quick download menu opens, its items are enabled by a case-insensitive match
        /// on the address. Program list, all episodes, info and folder need areena, arenan or
        /// ruutu; the quality choices need areena or arenan. Info is switched off again for ruutu
        /// program or series pages.
        /// </summary>
        private void btnQuickDownload_Click(object sender, EventArgs e)
        {
            if (txtAddress.Text.ToLower().Contains("areena") || txtAddress.Text.ToLower().Contains("arenan") || txtAddress.Text.ToLower().Contains("ruutu"))
            {
                menuAddToProgramList.Enabled = true;
                menuShowAllEpisodes.Enabled = true;
                menuViewInfo.Enabled = true;
                menuDownloadSelectFolder.Enabled = true;
            }
            else
            {
                menuAddToProgramList.Enabled = false;
                menuShowAllEpisodes.Enabled = false;
                menuViewInfo.Enabled = false;
                menuDownloadSelectFolder.Enabled = false;
            }

            if (txtAddress.Text.ToLower().Contains("areena") || txtAddress.Text.ToLower().Contains("arenan"))
            {
                menuDownloadSelectQuality.Enabled = true;
                menuDownloadSelectQualityAndFolder.Enabled = true;
            }
            else
            {
                menuDownloadSelectQuality.Enabled = false;
                menuDownloadSelectQualityAndFolder.Enabled = false;
            }

            if (txtAddress.Text.ToLower().Contains("ruutu.fi/ohjelmat") || txtAddress.Text.ToLower().Contains("ruutu.fi/series"))
            {
                menuViewInfo.Enabled = false;
            }

            contextQuickDownload.Show(btnQuickDownload, new Point(btnQuickDownload.Width, 0));
        }
        #endregion

        #region Quick Database
        /// <summary>
        /// Database items are enabled for addresses containing ruutu.fi/ or yle.fi/. Check, mark
        /// and unmark are switched off again for ruutu program or series pages, while modify stays
        /// on.
        /// </summary>
        private void btnQuickDatabase_Click(object sender, EventArgs e)
        {
            if (txtAddress.Text.ToLower().Contains("ruutu.fi/") || txtAddress.Text.ToLower().Contains("yle.fi/"))
            {
                menuDownloadCheck.Enabled = true;
                menuDownloadMark.Enabled = true;
                menuDownloadUnmark.Enabled = true;
                menuDownloadModify.Enabled = true;
            }
            else
            {
                menuDownloadCheck.Enabled = false;
                menuDownloadMark.Enabled = false;
                menuDownloadUnmark.Enabled = false;
                menuDownloadModify.Enabled = false;
            }

            if (txtAddress.Text.ToLower().Contains("ruutu.fi/ohjelmat") || txtAddress.Text.ToLower().Contains("ruutu.fi/series"))
            {
                menuDownloadCheck.Enabled = false;
                menuDownloadMark.Enabled = false;
                menuDownloadUnmark.Enabled = false;
            }

            contextQuickDatabase.Show(btnQuickDatabase, new Point(btnQuickDatabase.Width, 0));
        }
        #endregion
        #endregion
    }
}
