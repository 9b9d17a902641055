/*
 * Helper members for the main window, grouped around four jobs: cleaning download names and
 * folders, building the current-date string, opening the episode and program-list dialogs, and
 * managing the queue list's columns and window visibility. CleanFileName and CleanFolder run the
 * same sequence of passes: user replacements, invalid-character replacement, space handling, then
 * a 248-character cut. They read the shared set* option fields, as does getCurrentDate, which
 * writes currentDate. columnsLoad finishes by calling resizeColumns, so the auto-sized name column
 * overrides its saved width. HideMain and ShowMain undo each other, and showWindow depends on
 * ShowMain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        /// <summary>
        /// Strips every segment that starts at a "|" and runs through the next "&gt;". For example,
        /// "Name|x&gt;end" becomes "Nameend". Any exception is logged and the string as processed
        /// so far is returned.
        /// </summary>
        private string RemoveReplace(string str)
        {
            int num = 0;
            int startIndex = 0;
            try
            {
                // Counts the "|" characters first, so the loop below runs once per original bar.
                // startIndex moves one past each hit so the same bar is not found twice.
                while ((startIndex = str.IndexOf("|", startIndex, StringComparison.InvariantCulture)) != -1)
                {
                    startIndex++;
                    num++;
                }
                for (int i = 0; i < num; i++)
                {
                    // Always searches from the start, because each Remove shifts the rest of the
                    // string left.
                    if (str.IndexOf("|") != -1)
                    {
                        int before = str.IndexOf("|");
                        int after = str.IndexOf(">", before);
                        int count = after + 1 - before;
                        str = str.Remove(before, count);
                    }
                }
                return str;
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return str;
            }
        }
        /// <summary>
        /// Turns a title into a usable file name, or returns null for null or empty input.
        /// Backslashes are kept, so a name can still carry subfolder parts.
        /// </summary>
        public string CleanFileName(string fileName)
        {
            if (fileName != null && fileName.Length > 0)
            {
                // User-defined replacements run first, so their output still passes through the
                // colon and invalid-character passes below.
                foreach (KeyValuePair<string, string> keyValuePair in this.setReplaces)
                {
                    fileName = fileName.Replace(keyValuePair.Key, keyValuePair.Value);
                }

                // The order matters: the spaced forms are replaced before the bare colon. "Show:
                // Part" gives "Show - Part", "A : B" gives "A - B", and only a leftover "A:B"
                // falls to "A -B".
                if (setReplaceColon)
                {
                    fileName = fileName.Replace(" : ", " - ");
                    fileName = fileName.Replace(": ", " - ");
                    fileName = fileName.Replace(" :", " - ");
                    fileName = fileName.Replace(":", " -");
                }

                string repl;
                if (setReplaceSpecialChars)
                {
                    repl = "-";
                }
                else
                {
                    repl = "";
                }

                // Every invalid file-name character except '\' is replaced by repl. When
                // setReplaceSpecialChars is off, repl is empty and those characters are simply
                // dropped.
                fileName = Path.GetInvalidFileNameChars()
                    .Except(new[] { '\\' })
                    .ToArray()
                    .Aggregate(fileName, (current, c) => current.Replace(c.ToString(), repl));
                // Underscores take priority. Dots are used only when the underscore option is off.
                if (setReplaceSpacesUnder)
                {
                    fileName = fileName.Replace(" ", "_");
                }
                else if (setReplaceSpacesDots)
                {
                    fileName = fileName.Replace(" ", ".");
                }

                // The cut happens after all replacements, so the returned name never exceeds 248
                // characters even if a replacement made it longer.
                if (fileName.Length > 248)
                {
                    fileName = fileName.Substring(0, 248);
                }

                string fileDir = Path.GetDirectoryName(fileName);
                if (setFolder != "")
                {
                    fileDir = Path.Combine(setFolder, fileDir);
                }
                else
                {
                    fileDir = Path.Combine(this.appDir, fileDir);
                }

                // This runs after the invalid-character pass, so "&amp;" survives that pass and is
                // turned back into "&" here.
                fileName = fileName.Replace("&amp;", "&");

                return fileName;
            }

            return null;
        }
        /// <summary>
        /// Same cleaning as CleanFileName, except that ':' is also kept along with '\'. That lets a
        /// drive prefix such as C: survive in a folder path. There is no colon-rewriting step, and
        /// null or empty input returns null.
        /// </summary>
        public string CleanFolder(string folder)
        {
            if (folder != null && folder.Length > 0)
            {
                foreach (KeyValuePair<string, string> keyValuePair in this.setReplaces)
                {
                    folder = folder.Replace(keyValuePair.Key, keyValuePair.Value);
                }

                string repl;
                if (setReplaceSpecialChars)
                {
                    repl = "-";
                }
                else
                {
                    repl = "";
                }

                folder = Path.GetInvalidFileNameChars()
                    .Except(new[] { '\\' })
                    .Except(new[] { ':' })
                    .ToArray()
                    .Aggregate(folder, (current, c) => current.Replace(c.ToString(), repl));
                if (setReplaceSpacesUnder)
                {
                    folder = folder.Replace(" ", "_");
                }
                else if (setReplaceSpacesDots)
                {
                    folder = folder.Replace(" ", ".");
                }

                if (folder.Length > 248)
                {
                    folder = folder.Substring(0, 248);
                }

                string fileDir = Path.GetDirectoryName(folder) ?? "";
                if (setFolder != "")
                {
                    fileDir = Path.Combine(setFolder, fileDir);
                }
                else
                {
                    fileDir = Path.Combine(this.appDir, fileDir);
                }

                return folder;
            }

            return null;
        }
        /// <summary>
        /// Builds currentDate from a pattern of %year%, %month%, %day%, %hour%, %min% and %sec%
        /// tags. Every part except the year is zero-padded to two digits, so month 3 becomes "03".
        /// Tags missing from a custom pattern are simply not filled, and unknown text is copied as
        /// is.
        /// </summary>
        private void getCurrentDate()
        {
            string replaceYear = DateTime.Now.Year.ToString();
            string replaceMonth = DateTime.Now.Month.ToString().PadLeft(2, '0');
            string replaceDay = DateTime.Now.Day.ToString().PadLeft(2, '0');
            string replaceHour = DateTime.Now.Hour.ToString().PadLeft(2, '0');
            string replaceMin = DateTime.Now.Minute.ToString().PadLeft(2, '0');
            string replaceSec = DateTime.Now.Second.ToString().PadLeft(2, '0');

            if (setUseCustomCurrentDate)
            {
                dateCurrentString = setCustomCurrentDate;
            }
            else
            {
                // The default pattern uses '-' in place of ':' in the time, so the result can be
                // used inside a file name.
                dateCurrentString = "%year%-%month%-%day% %hour%-%min%-%sec%";
            }

            //Replace tags that are given as custom current date
            currentDate = dateCurrentString
                            .Replace("%year%", replaceYear)
                            .Replace("%month%", replaceMonth)
                            .Replace("%day%", replaceDay)
                            .Replace("%hour%", replaceHour)
                            .Replace("%min%", replaceMin)
                            .Replace("%sec%", replaceSec);
        }
        /// <summary>
        /// Copies the current language, database and quality settings into a modal
        /// episode-selection dialog. The dialog is disposed once it closes.
        /// </summary>
        public void SelectEpisodes(Dictionary<string, string> ids, string service)
        {
            FormSelectEpisodes adders = new FormSelectEpisodes();
            adders.CfgFile = this.argCfg;
            adders.SetLang = setLang;
            adders.Ids = ids;
            adders.SelectEpisodes = true;
            adders.Service = service;
            adders.Database = database;
            adders.SetRuutuQualityMaxResolution = this.setRuutuQualityMaxResolution;
            adders.AreenaQuality = this.areenaQuality;
            adders.AreenaQualitySelected = this.areenaQualitySelected;

            adders.ShowDialog();
            adders.Dispose();
        }
        public void AddToProgramList(string address)
        {
            FormProgramList formProglist = new FormProgramList(this);
            formProglist.SetLang = setLang;
            formProglist.CfgFile = argCfg;
            formProglist.Database = database;
            formProglist.Programlist = programlist;
            formProglist.Presetlist = programlistFilter;
            formProglist.AddAddress = address;
            formProglist.SetGetAreenaNames = setGetAreenaNames;

            formProglist.SetRuutuQualityMaxResolution = this.setRuutuQualityMaxResolution;
            formProglist.AreenaQuality = this.areenaQuality;
            formProglist.AreenaQualitySelected = this.areenaQualitySelected;

            // disableClipboard is raised only while the modal program-list dialog is open and is
            // lowered as soon as ShowDialog returns.
            disableClipboard = true;

            formProglist.ShowDialog();

            disableClipboard = false;

            formProglist.Dispose();
        }
        /// <summary>
        /// ShowMain must run first to undo HideMain's zero opacity and tool-window border. The
        /// window is then restored from minimized and brought forward, and the log box is scrolled
        /// to its caret.
        /// </summary>
        private void showWindow()
        {
            this.ShowInTaskbar = true;
            ShowMain();
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.txtInfo.ScrollToCaret();
        }

        /// <summary>
        /// With auto-sizing on, the name column takes whatever client width the other six columns
        /// leave. For example, a 900-pixel client area with the other columns at 40+0+90+130+110+0
        /// gives the name column 530 pixels. A negative remainder is clamped to 0.
        /// </summary>
        private void resizeColumns()
        {
            if (setAutoSizeColumns)
            {
                columnsLoaded = false;

                // A minimized window is skipped, so the name column keeps its last width instead
                // of being sized to a collapsed client area.
                if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)
                {
                    int width = lstList.ClientRectangle.Width - (clmNumber.Width + clmAddress.Width + clmProgress.Width + clmSize.Width + clmTime.Width + clmFolder.Width);
                    if (width < 0)
                    {
                        width = 0;
                    }

                    clmName.Width = width;
                }

                columnsLoaded = true;
            }
        }
        /// <summary>
        /// Writes the next-check message before starting the timer. The date and time are computed
        /// separately, each as now plus setManualTime minutes. The date is shown as day.month.year
        /// and the time in 24-hour form.
        /// </summary>
        public void StartTimerCheckNew()
        {
            this.AddEmptyLine();
            this.AddLine("");
            this.AddLine("Next check on ", "Seuraava tarkistus ", true);
            //Add date
            DateTime ea = DateTime.Now;
            ea = ea.AddMinutes(setManualTime);
            this.AddLine(ea.ToString("d\\.M\\.yyyy"), true);
            this.AddLine(" at ", " klo ", true);
            //Add time
            ea = DateTime.Now;
            ea = ea.AddMinutes(setManualTime);
            this.AddLine(ea.ToString("H\\:mm\\:ss"), true);
            //Start timer
            timerCheckNew.Start();
        }

        /// <summary>
        /// Reverses the locked state used while the queue runs. The address box becomes editable
        /// again with the normal window background.
        /// </summary>
        public void EnableButtons()
        {
            //If queue is done, enable buttons
            this.txtAddress.ReadOnly = false;
            this.txtAddress.BackColor = SystemColors.Window;
            this.btnDownload.Enabled = true;
            this.btnPasteDownload.Enabled = true;
            this.btnSettings.Enabled = true;
            this.btnProgramList.Enabled = true;
            this.checkMonitorClip.Enabled = true;
            this.btnQuickProgramList.Enabled = true;
            this.btnQuickSettings.Enabled = true;
            this.checkRunQueue.Enabled = true;
            this.btnListActions.Enabled = true;
            this.btnSearch.Enabled = true;
            this.btnQuickDownload.Enabled = true;
            this.btnDatabase.Enabled = true;
            this.btnQuickDatabase.Enabled = true;
        }

        /// <summary>
        /// Stores each queue column's width and display position under its own key. columnsLoad
        /// reads the same keys back.
        /// </summary>
        private void columnsSave()
        {
            //Save columns
            settings.SetSetting("QueueColumnNumber", clmNumber.Width.ToString());
            settings.SetSetting("QueueColumnAddress", clmAddress.Width.ToString());
            settings.SetSetting("QueueColumnName", clmName.Width.ToString());
            settings.SetSetting("QueueColumnProgress", clmProgress.Width.ToString());
            settings.SetSetting("QueueColumnTime", clmTime.Width.ToString());
            settings.SetSetting("QueueColumnSize", clmSize.Width.ToString());
            settings.SetSetting("QueueColumnFolder", clmFolder.Width.ToString());

            settings.SetSetting("QueueColumnNumberIndex", this.clmNumber.DisplayIndex.ToString());
            settings.SetSetting("QueueColumnAddressIndex", this.clmAddress.DisplayIndex.ToString());
            settings.SetSetting("QueueColumnNameIndex", this.clmName.DisplayIndex.ToString());
            settings.SetSetting("QueueColumnProgressIndex", this.clmProgress.DisplayIndex.ToString());
            settings.SetSetting("QueueColumnTimeIndex", this.clmTime.DisplayIndex.ToString());
            settings.SetSetting("QueueColumnSizeIndex", this.clmSize.DisplayIndex.ToString());
            settings.SetSetting("QueueColumnFolderIndex", this.clmFolder.DisplayIndex.ToString());
        }

        /// <summary>
        /// When a key is missing, the defaults here apply: the address and folder columns start at
        /// width 0 (hidden), and display positions follow declaration order, 0 to 6.
        /// </summary>
        private void columnsLoad()
        {
            clmNumber.Width = settings.LoadSetting("QueueColumnNumber", "int", "40");
            clmAddress.Width = settings.LoadSetting("QueueColumnAddress", "int", "0");
            clmName.Width = settings.LoadSetting("QueueColumnName", "int", "336");
            clmProgress.Width = settings.LoadSetting("QueueColumnProgress", "int", "90");
            clmTime.Width = settings.LoadSetting("QueueColumnTime", "int", "110");
            clmSize.Width = settings.LoadSetting("QueueColumnSize", "int", "130");

            clmFolder.Width = settings.LoadSetting("QueueColumnFolder", "int", "0");

            clmNumber.DisplayIndex = settings.LoadSetting("QueueColumnNumberIndex", "int", "0");
            clmAddress.DisplayIndex = settings.LoadSetting("QueueColumnAddressIndex", "int", "1");
            clmName.DisplayIndex = settings.LoadSetting("QueueColumnNameIndex", "int", "2");
            clmProgress.DisplayIndex = settings.LoadSetting("QueueColumnProgressIndex", "int", "3");
            clmTime.DisplayIndex = settings.LoadSetting("QueueColumnTimeIndex", "int", "4");
            clmSize.DisplayIndex = settings.LoadSetting("QueueColumnSizeIndex", "int", "5");
            clmFolder.DisplayIndex = settings.LoadSetting("QueueColumnFolderIndex", "int", "6");

            // Runs last so that, with auto-sizing on, the name column fills the remaining width
            // instead of keeping its saved value.
            resizeColumns();
        }

        /// <summary>
        /// Counts the connection as up only if opening a read stream to the site succeeds. The
        /// stream is closed immediately without being read. Any exception is logged and returns
        /// false.
        /// </summary>
        private bool checkConnection()
        {
            try
            {
                using (CustomWebClient x = new CustomWebClient())
                {
                    using (x.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Does nothing unless debugMode is set. Each call appends one timestamped UTF-8 line to a
        /// file in appDir whose name is "debug_mainwindow_" followed by logname. Write failures are
        /// logged, not thrown.
        /// </summary>
        private void debugLog(string logname, string text)
        {
            if (this.debugMode)
            {
                try
                {
                    logname = Path.Combine(this.appDir, "debug_mainwindow_" + logname);
                    File.AppendAllText(logname, DateTime.Now.ToString("dd\\.MM\\.yyyy HH\\:mm\\:ss") + " " + text + Environment.NewLine, Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// Makes the form invisible without closing it: it is removed from the taskbar, made fully
        /// transparent and given a tool-window border. ShowMain reverses each of these settings.
        /// </summary>
        private void HideMain()
        {
            this.ShowInTaskbar = false;
            this.Opacity = 0;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        private void ShowMain()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Opacity = 1;
            this.ShowInTaskbar = true;
        }
    }
}
