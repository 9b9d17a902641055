using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        #region Queue

        /// <summary>
        /// Starts the first "Queued" row while the queue runs, fewer than setSimDown rows are
        /// running and no address is still being looked up (the download thread), so one lookup
        /// runs at a time and the timer starts the rest. With nothing queued or running, the end
        /// of the queue closes the program (--close, or --closeifnoerrors when nothing failed) or
        /// runs the Shut down box's action once. The end is not acted on while the window starts.
        /// </summary>
        private void downloadNext()
        {
            int running = numOfDownloads();
            bool queued = false;
            bool failed = false;
            foreach (ListViewItem item in lstList.Items)
            {
                string state = item.SubItems[3].Text;
                if (state == s("Queued", "Jonossa")) { queued = true; }
                if (state == s("Failed", "Epäonnistunut")) { failed = true; }
            }

            if (queued && runQueue && running < setSimDown && (download == null || !download.IsAlive))
            {
                foreach (ListViewItem item in lstList.Items)
                {
                    if (item.SubItems[3].Text == s("Queued", "Jonossa"))
                    {
                        removeProgress(item.Index);
                        item.SubItems[3].Text = s("Searching...", "Etsitään...");
                        string address = item.SubItems[1].Text;
                        string folder = item.SubItems[6].Text;
                        download = new Thread(() => DownloadVideo(address, folder, null, true, true));
                        download.IsBackground = true;
                        download.Start();
                        break;
                    }
                }
            }
            else if (!queued && running == 0 && !starting)
            {
                if (argClose || argCloseIfNoErrors && !failed && inputBatchErrors.Count == 0)
                {
                    Close();
                }
                else if (checkShutDown.Checked && !shutDownShown)
                {
                    ShutDownAlert();
                }
            }
            updateTopic();
        }

        private void timerDownloadNext_Tick(object sender, EventArgs e)
        {
            // The timer only starts queued rows while the queue runs; the end of the queue is acted
            // on by the calls made when a download ends.
            foreach (ListViewItem item in lstList.Items)
            {
                if (runQueue && item.SubItems[3].Text == s("Queued", "Jonossa"))
                {
                    downloadNext();
                    break;
                }
            }
        }

        /// <summary>
        /// Rows still running: every state other than queued, not queued (""), ready or failed.
        /// </summary>
        private int numOfDownloads()
        {
            int count = 0;
            foreach (ListViewItem item in lstList.Items)
            {
                string state = item.SubItems[3].Text;
                if (state != s("Queued", "Jonossa") && state != "" && state != s("Ready", "Valmis") && state != s("Failed", "Epäonnistunut"))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The title shows the finished rows of all rows, e.g. "FlickFetch (2/5)".
        /// </summary>
        private void updateTopic()
        {
            int ready = 0;
            foreach (ListViewItem item in lstList.Items)
            {
                if (item.SubItems[3].Text == s("Ready", "Valmis")) { ready++; }
            }
            if (lstList.Items.Count > 0)
            {
                setTopic("(" + ready + "/" + lstList.Items.Count + ")");
            }
            else
            {
                setTopic(null);
            }
        }

        /// <summary>
        /// The Download button turns into Abort while an address is looked up. While the folder or
        /// quality dialog of the button is open (dialog), the button is disabled and no animation
        /// runs.
        /// </summary>
        private void DownloadStarted(bool dialog)
        {
            btnDownload.Text = s("Abort", "Keskeytä");
            btnDownload.Enabled = !dialog;
            btnPasteDownload.Enabled = false;
            if (!dialog) { animationStart(); }
        }

        private void DownloadStartedAsync(bool dialog)
        {
            Action action = () => DownloadStarted(dialog);
            Invoke(action);
        }

        private void DownloadCompleted()
        {
            btnDownload.Text = s("Download", "Lataa");
            btnDownload.Enabled = true;
            btnPasteDownload.Enabled = true;
            animationStop();
        }

        private void DownloadCompletedAsync()
        {
            Action action = () => DownloadCompleted();
            Invoke(action);
        }

        /// <summary>
        /// The end-of-queue action of the Shut down box or of --shutdown, --hibernate, --sleep and
        /// --logoff. Shut down leaves the system's own 60-second warning; on Mono shutdown.exe is
        /// not the system's tool and SetSuspendState does nothing.
        /// </summary>
        public void ShutDownAlert()
        {
            shutDownShown = true;
            if (setShowCloseFF)
            {
                Close();
                return;
            }
            AddEmptyLine();
            AddLine("Queue completed: " + checkShutDown.Text, "Jono valmis: " + checkShutDown.Text, setErrorFont, setErrorColor);
            try
            {
                if (setShowShutDown)
                {
                    Process.Start("shutdown.exe", "/s /t 60");
                }
                else if (setShowHibernate)
                {
                    Application.SetSuspendState(PowerState.Hibernate, false, false);
                }
                else if (setShowSleep)
                {
                    Application.SetSuspendState(PowerState.Suspend, false, false);
                }
                else if (setShowLogOff)
                {
                    Process.Start("shutdown.exe", "/l");
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        #endregion Queue

        #region Database

        /// <summary>
        /// True when the address should be downloaded. An address in the database follows the
        /// rule of --exist when started with arguments, else the list rules (isList) or the single
        /// download rules: download again, skip, or ask.
        /// </summary>
        private bool CheckAndDownload(string fileName, string address, bool isList)
        {
            if (!CheckDb(address))
            {
                return true;
            }
            bool again;
            bool ask;
            if (arguments)
            {
                again = setDatabaseAgainArg;
                ask = setDatabaseAskArg;
            }
            else if (isList)
            {
                again = setDatabaseAgainList;
                ask = setDatabaseAskList;
            }
            else
            {
                again = setDatabaseAgain;
                ask = setDatabaseAsk;
            }
            if (!again && ask)
            {
                // The question is shown on the window's thread; DownloadVideo runs on its own.
                DialogResult answer = DialogResult.No;
                Action action = () => answer = MessageBox.Show(this, s("Episode already downloaded:", "Jakso on jo ladattu:") + "\r\n" + fileName + "\r\n\r\n" + s("Download again?", "Ladataanko uudelleen?"), "FlickFetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                Invoke(action);
                again = answer == DialogResult.Yes;
            }
            if (!again)
            {
                AddEmptyLineAsync();
                AddLineAsync(s("Episode already downloaded, skipped.", "Jakso on jo ladattu, ohitettu."), setErrorFont, setErrorColor);
                AddLineAsync(fileName, setNameFont, setNameColor);
            }
            return again;
        }

        private void SaveDb(string address, string name)
        {
            try
            {
                new Database(database).Add(address, name);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        private bool CheckDb(string address)
        {
            try
            {
                return new Database(database).Check(address, address);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return false;
            }
        }

        #endregion Database

        #region Files

        /// <summary>
        /// path has no extension yet. Unless Overwrite is on, a name already used by a file with
        /// any extension gets " (1)", " (2)"... until it is free.
        /// </summary>
        private string FileExist(string path)
        {
            string free = path;
            int i = 0;
            while (!setOverwrite && (File.Exists(free) || Directory.GetFiles(Path.GetDirectoryName(free), Path.GetFileName(free) + ".*").Length > 0))
            {
                i++;
                free = path + " (" + i + ")";
            }
            return free;
        }

        /// <summary>
        /// Fills the templates of the TemplateSource settings (relative to the program folder) for
        /// a movie or document, or for a series, its season and the episode, and writes each where
        /// its TemplateDestination says (a template of its own, e.g. "%folder%\%nameonly%.nfo");
        /// an empty destination writes nothing. Besides the programme's tags, %name%, %nameonly%,
        /// %folder%, %seriesname%, %seriesnameonly% and %seriesfolder% are known.
        /// </summary>
        private void ProcessXml(Dictionary<string, string> info, string name, string series)
        {
            Dictionary<string, string> xmlInfo = new Dictionary<string, string>(info);
            xmlInfo["Name"] = name;
            xmlInfo["NameOnly"] = Path.GetFileName(name);
            xmlInfo["Folder"] = Path.GetDirectoryName(name);
            xmlInfo["SeriesName"] = series;
            xmlInfo["SeriesNameOnly"] = Path.GetFileName(series);
            xmlInfo["SeriesFolder"] = Path.GetDirectoryName(series);
            if (info["IsMovieOrDocument"] == "true")
            {
                saveXml(setTemplateSourceMovies, setTemplateDestinationMovies, xmlInfo);
            }
            else if (info["IsSerie"] == "true")
            {
                saveXml(setTemplateSourceSeries, setTemplateDestinationSeries, xmlInfo);
                saveXml(setTemplateSourceSeasons, setTemplateDestinationSeasons, xmlInfo);
                saveXml(setTemplateSourceEpisodes, setTemplateDestinationEpisodes, xmlInfo);
            }
        }

        private void saveXml(string source, string destination, Dictionary<string, string> info)
        {
            if (string.IsNullOrEmpty(destination))
            {
                return;
            }
            try
            {
                string xml = File.ReadAllText(Path.Combine(appDir, source));
                foreach (KeyValuePair<string, string> pair in info)
                {
                    xml = xml.Replace("%" + pair.Key.ToLower() + "%", SecurityElement.Escape(pair.Value ?? ""));
                }
                xml = Regex.Replace(xml, "%[a-z0-9]+%", "");
                string file = Path.Combine(Path.GetDirectoryName(info["Name"]), ProcessTags(destination, info));
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, xml, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        private void savePicture(string url, string name)
        {
            if (setSavePicture) { saveFile(url, name + ".jpg"); }
        }

        /// <summary>
        /// The picture is also saved for the ID3 tag: download.exe reads it beside the file and
        /// removes it afterwards unless it is to be kept.
        /// </summary>
        private void saveRadioPicture(string url, string name)
        {
            if (service == Service.AreenaRadio && (setSaveAreenaRadioPic || setSaveAreenaRadioIdPic) ||
                service == Service.ElavaArkistoRadio && (setSaveElavaArkistoRadioPic || setSaveElavaArkistoRadioIdPic) ||
                service == Service.SuplaRadio && (setSaveSuplaPic || setSaveSuplaIdPic))
            {
                saveFile(url, name + ".jpg");
            }
        }

        private void saveSeriesPicture(string url, string name)
        {
            if (setSaveSeriesPicture) { saveFile(url, name + ".jpg"); }
        }

        private void saveDescription(string text, string name, string address)
        {
            if (setSaveDesc) { saveText(text, name + ".txt", setSaveAddress ? address : null); }
        }

        private void saveRadioDescription(string text, string name, string address)
        {
            if (service == Service.AreenaRadio && setSaveAreenaRadioDesc ||
                service == Service.ElavaArkistoRadio && setSaveElavaArkistoRadioDesc ||
                service == Service.SuplaRadio && setSaveSuplaDesc)
            {
                saveText(text, name + ".txt", setSaveAddress ? address : null);
            }
        }

        private void saveSeriesDescription(string text, string name, string address)
        {
            if (setSaveSeriesDesc) { saveText(text, name + ".txt", setSaveSeriesAddress ? address : null); }
        }

        /// <summary>
        /// The address, when given, follows the text after an empty line.
        /// </summary>
        private void saveText(string text, string file, string address)
        {
            try
            {
                if (address != null) { text = text + Environment.NewLine + Environment.NewLine + address; }
                File.WriteAllText(file, text, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        private void saveFile(string url, string file)
        {
            try
            {
                Log.Write(url);
                using (CustomWebClient client = new CustomWebClient())
                {
                    client.DownloadFile(url, file);
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Saves a subtitle file as name + lang (when addExt) + ".srt" in the encoding chosen in the
        /// settings, long dashes made plain when asked.
        /// </summary>
        private void SaveSub(string url, string name, string lang, bool addExt)
        {
            try
            {
                Log.Write(url);
                string text;
                using (CustomWebClient client = new CustomWebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    text = client.DownloadString(url);
                }
                if (setSubtitlesDash) { text = text.Replace("\u2013", "-").Replace("\u2014", "-"); }
                Encoding encoding = new UTF8Encoding(areenaSubEncoding != SubEncoding.UTF8_NOBOM);
                if (areenaSubEncoding == SubEncoding.Windows_1252) { encoding = Encoding.GetEncoding(1252); }
                File.WriteAllText(name + (addExt ? lang : "") + ".srt", text, encoding);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                // Mono's WebClient turns an abort of this thread (Remove or Abort while the
                // subtitles are fetched) into a WebException; the abort goes on, so the row's
                // download is not started.
                if ((Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) != 0)
                {
                    Thread.CurrentThread.Abort();
                }
            }
        }

        /// <summary>
        /// The line shown under a started download, e.g. "Subtitles: .fin, .swe".
        /// </summary>
        private string ListSavedSubs(bool isList)
        {
            return s("Subtitles: ", "Tekstitykset: ") + string.Join(", ", subsSaved);
        }

        #endregion Files

        #region Address

        /// <summary>
        /// A copied address of a supported service is put in the address box (WM_DRAWCLIPBOARD),
        /// and the window is brought up when the settings ask for it.
        /// </summary>
        private void MonitorClipboard(string text)
        {
            if (setMonitorClip && text != clipOld)
            {
                clipOld = text;
                if (text.Contains("yle.fi/") || text.Contains("ruutu.fi/") || text.Contains("supla.fi/"))
                {
                    txtAddress.Text = text.Trim();
                    if (setPopMainWindow && (!setPopMainWindowOnlyWhenMinimized || WindowState == FormWindowState.Minimized))
                    {
                        showWindow();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the address as DownloadVideo completed it (with http:// and without the query).
        /// </summary>
        private void AddHttp(string address)
        {
            txtAddress.Text = address;
        }

        /// <summary>
        /// Ruutu videos shown on a page of some other site: their addresses and names, for the
        /// episode picker. An unreadable page gives an empty result.
        /// </summary>
        private Dictionary<string, string> GetUnknownRuutuVideo(string address)
        {
            Dictionary<string, string> ids = new Dictionary<string, string>();
            try
            {
                foreach (Match match in Regex.Matches(RuutuUtils.GetSourceCode(address), @"ruutu\.fi/video/(\d+)"))
                {
                    string video = "https://www.ruutu.fi/video/" + match.Groups[1].Value;
                    if (!ids.ContainsKey(video)) { ids.Add(video, Ruutu.GetName(video)); }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
            return ids;
        }

        #endregion Address
    }
}
