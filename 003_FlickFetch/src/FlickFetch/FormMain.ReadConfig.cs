/*
 * Reads every user setting from the settings store into the form's fields and controls, passing a
 * default that applies when a key is absent. ReadConfig works in a fixed order: open the store,
 * read text colors and fonts, read behavior flags, resolve data file paths, build tool command
 * strings and quality tables, then push the results onto the UI. Each data file path follows one
 * rule: a blank or failing folder becomes appDir, and a blank file name becomes a built-in name.
 * Timers, the thread execution state and control visibility change as side effects. LoadSchedule,
 * checkMenu, resizeColumns, readHotkeys and recreateProgressBars run only after all fields are
 * set.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;
using FlickFetch.Properties;
using Newtonsoft.Json;

namespace FlickFetch
{
    public partial class FormMain
    {
        /// <summary>
        /// Fills fields in one pass and returns nothing. setReplaces and areenaQuality are cleared
        /// and timerKeepAliveFile is stopped before they are refilled, so a second run replaces
        /// earlier values instead of adding to them. Exceptions from folder and path handling are
        /// logged and absorbed. Other failures are not caught here, such as a color string that
        /// ColorTranslator.FromHtml cannot parse.
        /// </summary>
        public void ReadConfig()
        {
        
            // A config path in argCfg replaces settings.CfgFile. It has to be set before
            // OpenSettings so that the store opened is the one argCfg names.
            if (argCfg != null)
            {
                settings.CfgFile = argCfg;
            }
            
            // Every LoadSetting and GetSetting call below reads from the store opened here, so
            // this call must come first.
            settings.OpenSettings();
            
            // This read and the color and style keys below use LoadSetting. The rest of the method
            // uses GetSetting, always with the key first and, where given, a type name and a
            // default written as a string.
            setStartLogAutomatically = settings.LoadSetting("LogStartAutomatically", "bool", "false");
            
            
            // ColorTranslator.FromHtml accepts names such as Black or Red and hex forms such as
            // #FF0000. The third argument is the fallback used when the key is missing.
            setNameColor = ColorTranslator.FromHtml(settings.LoadSetting("ColorMainWindowName", "string", "Black"));
            setNameStyle = settings.LoadSetting("StyleMainWindowName", "string", "Bold");
            
            // Only the exact, case-sensitive values Normal, Bold and Italic create a font, each at
            // size 8 in the family named by fontname. Any other value, such as bold in lower case,
            // leaves setNameFont as it was before this call. The same three-way choice repeats for
            // the four other kinds of text below.
            if (setNameStyle == "Normal")
            {
                setNameFont = new Font(new FontFamily(fontname), 8, FontStyle.Regular);
            }
            else if (setNameStyle == "Bold")
            {
                setNameFont = new Font(new FontFamily(fontname), 8, FontStyle.Bold);
            }
            else if (setNameStyle == "Italic")
            {
                setNameFont = new Font(new FontFamily(fontname), 8, FontStyle.Italic);
            }
            
            // Same color-and-style pairing as the name text, but the default style here is Normal,
            // so a missing key gives a regular font.
            setNormalColor = ColorTranslator.FromHtml(settings.LoadSetting("ColorMainWindowNormal", "string", "Black"));
            setNormalStyle = settings.LoadSetting("StyleMainWindowNormal", "string", "Normal");
            
            if (setNormalStyle == "Normal")
            {
                setNormalFont = new Font(new FontFamily(fontname), 8, FontStyle.Regular);
            }
            else if (setNormalStyle == "Bold")
            {
                setNormalFont = new Font(new FontFamily(fontname), 8, FontStyle.Bold);
            }
            else if (setNormalStyle == "Italic")
            {
                setNormalFont = new Font(new FontFamily(fontname), 8, FontStyle.Italic);
            }
            
            // Error text defaults to Red with a regular font.
            setErrorColor = ColorTranslator.FromHtml(settings.LoadSetting("ColorMainWindowError", "string", "Red"));
            setErrorStyle = settings.LoadSetting("StyleMainWindowError", "string", "Normal");
            
            if (setErrorStyle == "Normal")
            {
                setErrorFont = new Font(new FontFamily(fontname), 8, FontStyle.Regular);
            }
            else if (setErrorStyle == "Bold")
            {
                setErrorFont = new Font(new FontFamily(fontname), 8, FontStyle.Bold);
            }
            else if (setErrorStyle == "Italic")
            {
                setErrorFont = new Font(new FontFamily(fontname), 8, FontStyle.Italic);
            }
            
            // Entries added to the list default to Gray and Italic, so a missing style key takes
            // the italic branch.
            setAddedToListColor = ColorTranslator.FromHtml(settings.LoadSetting("ColorMainWindowAddedToList", "string", "Gray"));
            setAddedToListStyle = settings.LoadSetting("StyleMainWindowAddedToList", "string", "Italic");
            
            if (setAddedToListStyle == "Normal")
            {
                setAddedToListFont = new Font(new FontFamily(fontname), 8, FontStyle.Regular);
            }
            else if (setAddedToListStyle == "Bold")
            {
                setAddedToListFont = new Font(new FontFamily(fontname), 8, FontStyle.Bold);
            }
            else if (setAddedToListStyle == "Italic")
            {
                setAddedToListFont = new Font(new FontFamily(fontname), 8, FontStyle.Italic);
            }
            
            // Subtitle text defaults to Gray and Normal. The style string lives in
            // setSubtitlesStyle, while the color and font go to setSubtitleColor and
            // setSubtitleFont.
            setSubtitleColor = ColorTranslator.FromHtml(settings.LoadSetting("ColorMainWindowSubtitles", "string", "Gray"));
            setSubtitlesStyle = settings.LoadSetting("StyleMainWindowSubtitles", "string", "Normal");
            
            if (setSubtitlesStyle == "Normal")
            {
                setSubtitleFont = new Font(new FontFamily(fontname), 8, FontStyle.Regular);
            }
            else if (setSubtitlesStyle == "Bold")
            {
                setSubtitleFont = new Font(new FontFamily(fontname), 8, FontStyle.Bold);
            }
            else if (setSubtitlesStyle == "Italic")
            {
                setSubtitleFont = new Font(new FontFamily(fontname), 8, FontStyle.Italic);
            }
            
            // Language and VideoFolder are read without a type or default. setLang is only
            // compared with Suomi and English near the end of the method.
            setLang = settings.GetSetting("Language");
            setFolder = settings.GetSetting("VideoFolder");
            // The key name and the field it fills do not always match. For example,
            // DontShowDRMWarning fills setDRM, and MonitorClipboardActivateMainWindow fills
            // setPopMainWindow.
            setMonitorClip = settings.GetSetting("MonitorClipboard", "bool", "true");
            setClearClip = settings.GetSetting("ClearClipboard", "bool", "true");
            setMonitorClipToggle = settings.GetSetting("MonitorClipboardToggle", "bool", "true");
            setPopMainWindow = settings.GetSetting("MonitorClipboardActivateMainWindow", "bool", "false");
            setPopMainWindowOnlyWhenMinimized = settings.GetSetting("MonitorClipboardActivateOnlyWhenMinimized", "bool", "false");
            setStartMinimized = settings.GetSetting("StartMinimized", "bool", "false");
            setTrayIcon = settings.GetSetting("TrayIcon", "bool", "false");
            setMinimizeToTray = settings.GetSetting("MinimizeToTray", "bool", "false");
            setBalloon = settings.GetSetting("Balloon", "bool", "false");
            setRememberWindow = settings.GetSetting("RememberWindow", "bool", "false");
            setRememberSize = settings.GetSetting("RememberSize", "bool", "true");
            setShowLinks = settings.GetSetting("ShowLinks", "bool", "true");
            setDRM = settings.GetSetting("DontShowDRMWarning", "bool", "false");
            
            // These two menu items take the stored flags directly as their Checked state and are
            // not backed by a field here.
            menuDownloadSelectQualityForAll.Checked = settings.GetSetting("SelectQualityForEachDownload", "bool", "false");
            menuDownloadSelectFolderForAll.Checked = settings.GetSetting("SelectFolderForEachDownload", "bool", "false");
            
            // A disabled description limit is stored as 0 rather than as a separate flag. Readers
            // of setDescLimit therefore see 0 when UseDescLimit is false, and otherwise the
            // DescLimit value, which defaults to 400.
            if (settings.GetSetting("UseDescLimit", "bool", "true"))
            {
                setDescLimit = settings.GetSetting("DescLimit", "int", "400");
            }
            else {
                setDescLimit = 0;
            }
            
            
            // The status bar menu check follows the stored flag, and it is shown when the key is
            // missing.
            if (settings.GetSetting("ShowStatusbar", "bool", "True"))
            {
                menuShowStatusbar.Checked = true;
            }
            else {
                menuShowStatusbar.Checked = false;
            }
            
            // Opacity 0 hides the form without changing its window state. It applies only while
            // starting is true, so rereading settings later does not blank a window that is
            // already open.
            if (setStartMinimized && starting)
            {
                this.Opacity = 0;
            }
            
            // Cleared first so that a repeated call does not meet keys left from an earlier run.
            setReplaces.Clear();
            // The Replace setting packs all pairs into one string. Splitting on the closing
            // REPLACE_TO tag gives one piece per pair plus an empty trailing piece. Each piece
            // then loses its opening REPLACE_FROM tag and is split on the middle tag pair.
            // Example: "<:REPLACE_FROM:>a</:REPLACE_FROM:><:REPLACE_TO:>b</:REPLACE_TO:>" gives
            // the pieces "<:REPLACE_FROM:>a</:REPLACE_FROM:><:REPLACE_TO:>b" and "", and the first
            // piece becomes ["a", "b"].
            string[] replaceEntries = settings.GetSetting("Replace").Split(new string[] { "</:REPLACE_TO:>" }, StringSplitOptions.None);
            
            foreach (string tmp3 in replaceEntries)
            {
                string[] replace = tmp3.Replace("<:REPLACE_FROM:>", "").Split(new string[] { "</:REPLACE_FROM:><:REPLACE_TO:>" }, StringSplitOptions.None);
                
                // Only pieces that split into exactly two parts are kept, so the empty trailing
                // piece and malformed pieces are dropped. When the same source text appears twice,
                // the first pair wins and later ones are ignored.
                if (replace.Count() == 2 && !setReplaces.ContainsKey(replace[0]))
                {
                    setReplaces.Add(replace[0], replace[1]);
                }
            }
            
            //FilenameOptions
            setSaveSeriesDesc = settings.GetSetting("SaveSeriesDesc", "bool", "true");
            setSaveAddress = settings.GetSetting("SaveAddress", "bool", "false");
            setSaveSeriesAddress = settings.GetSetting("SaveSeriesAddress", "bool", "false");
            setSaveDesc = settings.GetSetting("SaveDesc", "bool", "true");
            setSavePicture = settings.GetSetting("SavePicture", "bool", "true");
            setSaveSeriesPicture = settings.GetSetting("SaveSeriesPicture", "bool", "true");
            // ReplaceSpaces and ReplaceSpacesDots are separate flags, both off by default. This
            // method reads each one on its own and does nothing to keep them from both being on.
            setReplaceSpacesUnder = settings.GetSetting("ReplaceSpaces", "bool", "false");
            setReplaceSpacesDots = settings.GetSetting("ReplaceSpacesDots", "bool", "false");
            setReplaceColon = settings.GetSetting("ReplaceColon", "bool", "true");
            setReplaceSpecialChars = settings.GetSetting("ReplaceSpecialChars", "bool", "true");
            // Unlike the description limit, the variable limit keeps its number (default 100) even
            // when setUseVariableLimit is false, and a separate flag records whether it is in use.
            setUseVariableLimit = settings.GetSetting("UseVariableLimit", "bool", "true");
            setVariableLimit = settings.GetSetting("VariableLimit", "int", "100");
            
            
            //Database
            setKeepDatabase = settings.GetSetting("KeepDatabase", "bool", "true");
            // Again, Skip and Ask come in two sets, the second with a List suffix. By default only
            // the two Ask flags are true. Each flag is read independently, and nothing here makes
            // them exclusive.
            setDatabaseAgain = settings.GetSetting("DatabaseAgain", "bool", "false");
            setDatabaseSkip = settings.GetSetting("DatabaseSkip", "bool", "false");
            setDatabaseAsk = settings.GetSetting("DatabaseAsk", "bool", "true");
            setDatabaseAgainList = settings.GetSetting("DatabaseAgainList", "bool", "false");
            setDatabaseSkipList = settings.GetSetting("DatabaseSkipList", "bool", "false");
            setDatabaseAskList = settings.GetSetting("DatabaseAskList", "bool", "true");
            
            // DatabaseFolder and DatabaseFile are combined into the single path held in database.
            string software = settings.GetSetting("DatabaseFolder");
            string database_file = settings.GetSetting("DatabaseFile");
            
            // Folder rule shared by the database, queue, scheduler, program list and filter paths.
            // A blank or whitespace-only folder becomes appDir, and a missing folder is created.
            // Any exception is logged and replaced by appDir, whether it comes from Trim on a null
            // value or from CreateDirectory.
            try {
                if (software.Trim().Length > 0) {
                    if (!Directory.Exists(software)) {
                        Directory.CreateDirectory(software);
                    }
                } else {
                    software = appDir;
                }
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                software = appDir;
            }
            
            try {
                // File rule: a blank name becomes database.txt. If Trim or Path.Combine throws,
                // for example on a null name or characters Path.Combine rejects, the error is
                // logged and the default name is joined to the folder instead. Example: an empty
                // folder and an empty file give appDir combined with database.txt.
                if (database_file.Trim().Length == 0) {
                    database_file = "database.txt";
                }
                database = Path.Combine(software,database_file);
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                database = Path.Combine(software, "database.txt");
            }
            
            //Advanced
            setUseCustomAppIcon = settings.GetSetting("UseCustomAppIcon", "bool", "false");
            setUseCustomNotifyIcon = settings.GetSetting("UseCustomNotifyIcon", "bool", "false");
            setUseCustomAppName = settings.GetSetting("UseCustomAppName", "bool", "false");
            // Custom icon paths and the custom name are read even when their Use flags are false.
            // Near the end, an icon is applied only if its flag is set and its file exists.
            setCustomAppIcon = settings.GetSetting("CustomAppIcon");
            setCustomNotifyIcon = settings.GetSetting("CustomNotifyIcon");
            setCustomAppName = settings.GetSetting("CustomAppName");
            
            // Same folder and file rules as the database path, with autosave.lst as the default
            // file name; the result is stored in autosave.
            string queuefolder = settings.GetSetting("QueueSaveFolder");
            string queuefile = settings.GetSetting("QueueSaveFile");
            
            try {
                if (queuefolder.Trim().Length > 0) {
                    if (!Directory.Exists(queuefolder)) {
                        Directory.CreateDirectory(queuefolder);
                    }
                } else {
                    queuefolder = appDir;
                }
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                queuefolder = appDir;
            }
            
            try {
                if (queuefile.Trim().Length == 0) {
                    queuefile = "autosave.lst";
                }
                autosave = Path.Combine(queuefolder,queuefile);
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                autosave = Path.Combine(queuefolder,"autosave.lst");
            }
            
            setTerminate = settings.GetSetting("Terminate", "bool", "false");
            setClearDownloaded = settings.GetSetting("ClearDownloaded", "bool", "true");
            setRememberColumns = settings.GetSetting("RememberColumns", "bool", "false");
            setAutoSizeColumns = settings.GetSetting("AutoSizeColumns", "bool", "true");
            setAutoSave = settings.GetSetting("AutoSave", "bool", "true");
            setShowShutDown = settings.GetSetting("ShowShutDown", "bool", "false");
            setShowHibernate = settings.GetSetting("ShowHibernate", "bool", "false");
            setShowSleep = settings.GetSetting("ShowSleep", "bool", "false");
            setShowLogOff = settings.GetSetting("ShowLogOff", "bool", "false");
            setShowCloseFF = settings.GetSetting("ShowCloseFlickFetch", "bool", "false");
            setUseProgressBar = settings.GetSetting("UseProgressBar", "bool", "true");
            setLeaveOpen = settings.GetSetting("LeaveOpen", "bool", "false");
            setDownloaderMinimized = settings.GetSetting("DownloaderMinimized", "bool", "false");
            setDownloaderHidden = settings.GetSetting("DownloaderHidden", "bool", "true");
            setLiveRecordMinimized = settings.GetSetting("LiveRecordMinimized", "bool", "false");
            setOverwrite = settings.GetSetting("Overwrite", "bool", "false");
            
            // PerformClick raises the menu item's Click event, so the click handler of
            // menuAddToQueue or menuBypassQueue runs here, not just a change of check mark.
            // Exactly one of the two is clicked on every call.
            if (settings.GetSetting("AddToQueue", "bool", "true"))
            {
                menuAddToQueue.PerformClick();
            }
            else {
                menuBypassQueue.PerformClick();
            }
            
            // Chained assignment: the stored flag sets checkRunQueue.Checked, and the same value
            // is then stored in runQueue.
            runQueue = checkRunQueue.Checked = settings.GetSetting("RunQueue", "bool", "true");
            
            // Scheduler file path, with default name scheduler.cfg. LoadSchedule near the end runs
            // only after scheduler has been set here.
            string schedfolder = settings.GetSetting("SchedulerFolder");
            string schedfile = settings.GetSetting("SchedulerFile");
            
            try {
                if (schedfolder.Trim().Length > 0) {
                    if (!Directory.Exists(schedfolder)) {
                        Directory.CreateDirectory(schedfolder);
                    }
                } else {
                    schedfolder = appDir;
                }
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                schedfolder = appDir;
            }
            
            try {
                if (schedfile.Trim().Length == 0) {
                    schedfile = "scheduler.cfg";
                }
                scheduler = Path.Combine(schedfolder,schedfile);
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                scheduler = Path.Combine(schedfolder,"scheduler.cfg");
            }
            
            // Program list path under the same rules, with default name programs.cfg.
            string proggfolder = settings.GetSetting("ProgramListFolder");
            string proggfile = settings.GetSetting("ProgramListFile");
            
            try {
                if (proggfolder.Trim().Length > 0) {
                    if (!Directory.Exists(proggfolder)) {
                        Directory.CreateDirectory(proggfolder);
                    }
                } else {
                    proggfolder = appDir;
                }
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                proggfolder = appDir;
            }
            
            try {
                if (proggfile.Trim().Length == 0) {
                    proggfile = "programs.cfg";
                }
                programlist = Path.Combine(proggfolder,proggfile);
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                programlist = Path.Combine(proggfolder,"programs.cfg");
            }
            
            // Filter file path under the same rules, with default name filters.cfg.
            string filtfolder = settings.GetSetting("ProgramListFilterFolder");
            string filtfile = settings.GetSetting("ProgramListFilterFile");
            
            try {
                if (filtfolder.Trim().Length > 0) {
                    if (!Directory.Exists(filtfolder)) {
                        Directory.CreateDirectory(filtfolder);
                    }
                } else {
                    filtfolder = appDir;
                }
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                filtfolder = appDir;
            }
            
            try {
                if (filtfile.Trim().Length == 0) {
                    filtfile = "filters.cfg";
                }
                programlistFilter = Path.Combine(filtfolder,filtfile);
            } catch (Exception ex) {
                Log.AddError(ex.Message, ex.StackTrace);
                programlistFilter = Path.Combine(filtfolder,"filters.cfg");
            }
            
            //Other
            setManualTime = settings.GetSetting("ManualTimer", "int", "15");
            // A positive argTime replaces the stored minutes. Zero or a negative value keeps the
            // setting.
            if (argTime > 0)
            {
                setManualTime = argTime;
            }
            // Converts minutes to milliseconds: the default 15 gives 15 * 1000 * 60 = 900000. The
            // product is an int, so values above 35791 minutes wrap past int.MaxValue.
            timerCheckNew.Interval = setManualTime * 1000 * 60; //min
            setSkipUlkomailla = settings.GetSetting("SkipKatsottavissaUlkomailla", "bool", "false");
            setGetAreenaNames = settings.GetSetting("GetAreenaNames", "bool", "true");
            
            // The two branches differ only in defaults. With an empty beta, CheckUpdates and
            // CheckMissing default to true; otherwise they default to false. A stored value wins
            // in both branches.
            if (beta == "")
            {
                setUpdateDownloaders = settings.GetSetting("UpdateDownloaders", "bool", "true");
                setCheckUpdates = settings.GetSetting("CheckUpdates", "bool", "true");
                setCheckMissing = settings.GetSetting("CheckMissing", "bool", "true");
                setCheckMissingDownloaders = settings.GetSetting("CheckMissingDownloaders", "bool", "true");
                setShowNews = settings.GetSetting("ShowNews", "bool", "true");
            }
            else {
                setUpdateDownloaders = settings.GetSetting("UpdateDownloaders", "bool", "true");
                setCheckUpdates = settings.GetSetting("CheckUpdates", "bool", "false");
                setCheckMissing = settings.GetSetting("CheckMissing", "bool", "false");
                setCheckMissingDownloaders = settings.GetSetting("CheckMissingDownloaders", "bool", "true");
                setShowNews = settings.GetSetting("ShowNews", "bool", "true");
            }
            setUseCustomVideoDate = settings.GetSetting("UseCustomVideoDate", "bool", "false");
            setCustomVideoDate = settings.GetSetting("CustomVideoDate");
            setUseCustomCurrentDate = settings.GetSetting("UseCustomCurrentDate", "bool", "false");
            setCustomCurrentDate = settings.GetSetting("CustomCurrentDate");
            
            // Template sources default to named xml files, while their destinations have no
            // default.
            setTemplateSourceMovies = settings.GetSetting("TemplateSourceMovies", "string", "template_movies.xml");
            setTemplateDestinationMovies = settings.GetSetting("TemplateDestinationMovies");
            setTemplateSourceSeries = settings.GetSetting("TemplateSourceSeries", "string", "template_series.xml");
            setTemplateDestinationSeries = settings.GetSetting("TemplateDestinationSeries");
            setTemplateSourceSeasons = settings.GetSetting("TemplateSourceSeasons", "string", "template_seasons.xml");
            setTemplateDestinationSeasons = settings.GetSetting("TemplateDestinationSeasons");
            setTemplateSourceEpisodes = settings.GetSetting("TemplateSourceEpisodes", "string", "template_episodes.xml");
            setTemplateDestinationEpisodes = settings.GetSetting("TemplateDestinationEpisodes");
            
            string keepAlive = settings.GetSetting("KeepAliveFiles");
            
            // KeepAliveFiles holds paths joined by the marker #LF#. RemoveEmptyEntries drops gaps,
            // so "a.txt#LF##LF#b.txt" gives [a.txt, b.txt] and an empty setting gives an empty
            // list.
            setKeepAliveFiles = keepAlive.Split(new string[]{"#LF#"}, StringSplitOptions.RemoveEmptyEntries).ToList();
            
            setKeepAliveTime = settings.GetSetting("KeepAliveTime", "int", "0");
            
            // Stopped on every call, so a zero time or an empty list leaves the timer off, and a
            // new interval takes effect from a fresh start.
            timerKeepAliveFile.Stop();
            
            if (setKeepAliveTime > 0 && setKeepAliveFiles.Count > 0)
            {
                // Converts minutes to milliseconds: 5 gives 300000. The tick handler is then
                // called once directly, with null sender and arguments, so the first run does not
                // wait a full interval.
                timerKeepAliveFile.Interval = (setKeepAliveTime * 60 * 1000);
                timerKeepAliveFile.Start();
                TimerKeepAliveFile_Tick(null,null);
            }
            
            setDisplayRequired = settings.GetSetting("DisableDisplayIdle", "bool", "false");
            setSystemRequired = settings.GetSetting("DisableSystemIdle", "bool", "false");
            
            // SetThreadExecutionState is the Windows API call. With ES_CONTINUOUS the requested
            // flags stay in force until the next call, and ES_CONTINUOUS alone clears earlier
            // display and system requests. The four branches cover every combination of the two
            // settings.
            if (setDisplayRequired && setSystemRequired)
            {
                SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_DISPLAY_REQUIRED | EXECUTION_STATE.ES_SYSTEM_REQUIRED);
            }
            else if (setDisplayRequired)
            {
                SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_DISPLAY_REQUIRED);
            }
            else if (setSystemRequired)
            {
                SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_SYSTEM_REQUIRED);
            }
            else {
                SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS);
            }
            
            // A custom name template is used only when its flag is true; otherwise the default
            // constant is used. The same choice repeats for many name and command strings below.
            if (settings.GetSetting("AreenaUseCustomName", "bool", "false"))
            {
                setAreenaTVNameString = settings.GetSetting("AreenaCustomName");
            }
            else {
                setAreenaTVNameString = defaultAreenaTVNameString;
            }
            // Episode padding is on by default.
            setAreenaPadEpisode = settings.GetSetting("AreenaPadEpisode", "bool", "true");
            setAreenaTVSeriesStringUseCustom = settings.GetSetting("AreenaUseCustomSeriesName", "bool", "false");
            
            // When the custom series flag is off, setAreenaTVSeriesString keeps whatever it held
            // before this call.
            if (setAreenaTVSeriesStringUseCustom)
            {
                setAreenaTVSeriesString = settings.GetSetting("AreenaCustomSeriesName");
            }
            
            // An empty series string turns the custom flag back off. After this,
            // setAreenaTVSeriesStringUseCustom can only be true together with a non-empty string.
            if (setAreenaTVSeriesString == "")
            {
                setAreenaTVSeriesStringUseCustom = false;
            }
            
            // The FFmpeg command is the custom string only when its flag is set. The subtitle
            // fragment below is read in either case.
            if (settings.GetSetting("AreenaFFmpegUseCustom", "bool", "false"))
            {
                setAreenaTVFFmpegString = settings.GetSetting("AreenaFFmpegCustom");
            }
            else {
                setAreenaTVFFmpegString = defaultAreenaTVFFmpegString;
            }
            // Subtitle input fragment, with the default -i "%subtitlefile%".
            setAreenaTVFFmpegSubtitles = settings.GetSetting("AreenaFFmpegSubtitles", "string", "-i \"%subtitlefile%\"");
            
            // The HDS dump string is chosen first so that the %quality% substitution below applies
            // to whichever string is in use.
            if (settings.GetSetting("AreenaHDSDumpUseCustom", "bool", "false"))
            {
                setAreenaHDSDumpString = settings.GetSetting("AreenaHDSDumpCustom");
            }
            else {
                setAreenaHDSDumpString = defaultAreenaTVHDSDumpString;
            }
            
            // Replaces the %quality% token with the quality parameters, default --quality high.
            // After this line the stored command no longer contains the token.
            string tmp_hds_dump_quality = settings.GetSetting("AreenaTVQualityHDSDumpParameters", "string", "--quality high");
            setAreenaHDSDumpString = setAreenaHDSDumpString.Replace("%quality%",tmp_hds_dump_quality);
            
            // The custom resolution and bitrate both default to 9999.
            setAreenaTVQualityResolutionCustom = settings.GetSetting("AreenaQualityResolutionCustom", "int", "9999");
            setAreenaTVQualityBitrateCustom = settings.GetSetting("AreenaQualityBitrateCustom", "int", "9999");
            setAreenaTVQualityBitrate1080 = settings.GetSetting("AreenaQualityBitrate1080", "int", "5000");
            setAreenaTVQualityBitrate720 = settings.GetSetting("AreenaQualityBitrate720", "int", "3000");
            setAreenaTVQualityBitrate576 = settings.GetSetting("AreenaQualityBitrate576", "int", "2000");
            setAreenaTVQualityBitrate480 = settings.GetSetting("AreenaQualityBitrate480", "int", "1000");
            setAreenaTVQualityBitrate360 = settings.GetSetting("AreenaQualityBitrate360", "int", "1000");
            
            setAreenaTVQualityResolutionCustomChecked = settings.GetSetting("AreenaQualityResolutionCustomChecked", "bool", "false");
            setAreenaTVQualityResolution1080Checked = settings.GetSetting("AreenaQualityResolution1080Checked", "bool", "true");
            setAreenaTVQualityResolution720Checked = settings.GetSetting("AreenaQualityResolution720Checked", "bool", "false");
            setAreenaTVQualityResolution576Checked = settings.GetSetting("AreenaQualityResolution576Checked", "bool", "false");
            setAreenaTVQualityResolution480Checked = settings.GetSetting("AreenaQualityResolution480Checked", "bool", "false");
            setAreenaTVQualityResolution360Checked = settings.GetSetting("AreenaQualityResolution360Checked", "bool", "false");
            
            // Resolution maps to bitrate. The custom resolution is added first as a key, so if it
            // equals 1080, 720, 576, 480 or 360, the custom bitrate is kept for that number.
            areenaQuality.Clear();
            // With defaults the table holds six entries: 9999 to 9999, then 1080 to 5000, 720 to
            // 3000, 576 to 2000, 480 to 1000 and 360 to 1000. With a custom 720 at 2500, 720 maps
            // to 2500 and the table has five entries. The Clear above keeps the first Add from
            // meeting a key left from an earlier call.
            areenaQuality.Add(setAreenaTVQualityResolutionCustom,setAreenaTVQualityBitrateCustom);
            if (!areenaQuality.ContainsKey(1080)) areenaQuality.Add(1080,setAreenaTVQualityBitrate1080);
            if (!areenaQuality.ContainsKey(720)) areenaQuality.Add(720,setAreenaTVQualityBitrate720);
            if (!areenaQuality.ContainsKey(576)) areenaQuality.Add(576,setAreenaTVQualityBitrate576);
            if (!areenaQuality.ContainsKey(480)) areenaQuality.Add(480,setAreenaTVQualityBitrate480);
            if (!areenaQuality.ContainsKey(360)) areenaQuality.Add(360,setAreenaTVQualityBitrate360);
            
            // The first checked flag wins, in the order custom, 1080, 720, 576, 480, 360. With
            // defaults, 1080 is selected. If no flag is set, areenaQualitySelected keeps its
            // earlier value.
            if (setAreenaTVQualityResolutionCustomChecked)
            {
                areenaQualitySelected = setAreenaTVQualityResolutionCustom;
            }
            else if (setAreenaTVQualityResolution1080Checked)
            {
                areenaQualitySelected = 1080;
            }
            else if (setAreenaTVQualityResolution720Checked)
            {
                areenaQualitySelected = 720;
            }
            else if (setAreenaTVQualityResolution576Checked)
            {
                areenaQualitySelected = 576;
            }
            else if (setAreenaTVQualityResolution480Checked)
            {
                areenaQualitySelected = 480;
            }
            else if (setAreenaTVQualityResolution360Checked)
            {
                areenaQualitySelected = 360;
            }
            
            // Batch strings default to their constants, and batch use is off by default for this
            // source.
            setAreenaBatch = settings.GetSetting("AreenaBatch", "string", defaultBatchAreenaTV);
            setUseAreenaTVBatch = settings.GetSetting("UseAreenaBatch", "bool", "false");
            
            //Text Files
            //Subs
            setSubtitles = settings.GetSetting("Subtitles", "bool", "true");
            setSubtitlesAddExt = settings.GetSetting("SubtitlesAddExtension", "bool", "false");
            setAddSubtitlesToVideo = settings.GetSetting("SubtitlesAddInsideVideo", "bool", "false");
            setAllSubtitles = settings.GetSetting("AllSubtitles", "bool", "false");
            // Six subtitle suffix slots, each with its own Use flag. By default only Sub1 and Sub2
            // are enabled.
            setSub1 = settings.GetSetting("Sub1", "string", ".fin");
            setSub2 = settings.GetSetting("Sub2", "string", ".fih");
            setSub3 = settings.GetSetting("Sub3", "string", ".swe");
            setSub4 = settings.GetSetting("Sub4", "string", ".swh");
            setSub5 = settings.GetSetting("Sub5", "string", ".sme");
            setSub6 = settings.GetSetting("Sub6", "string", ".en");
            setSub1Use = settings.GetSetting("Sub1Use", "bool", "true");
            setSub2Use = settings.GetSetting("Sub2Use", "bool", "true");
            setSub3Use = settings.GetSetting("Sub3Use", "bool", "false");
            setSub4Use = settings.GetSetting("Sub4Use", "bool", "false");
            setSub5Use = settings.GetSetting("Sub5Use", "bool", "false");
            setSub6Use = settings.GetSetting("Sub6Use", "bool", "false");
            setSubtitlesDash = settings.GetSetting("SubtitlesReplaceDash", "bool", "false");
            
            // Maps the stored label to an encoding value. Plain "UTF-8" is treated the same as
            // "UTF-8 with BOM", and any label not listed gives SubEncoding.None.
            string tmp_areena_sub = settings.GetSetting("AreenaSubEncoding", "string", "UTF-8 with BOM");
            
            if (tmp_areena_sub == "UTF-8 with BOM" || tmp_areena_sub == "UTF-8")
            {
                areenaSubEncoding = SubEncoding.UTF8_BOM;
            }
            else if (tmp_areena_sub == "UTF-8 without BOM") {
                areenaSubEncoding = SubEncoding.UTF8_NOBOM;
            }
            else if (tmp_areena_sub == "Windows-1252") {
                areenaSubEncoding = SubEncoding.Windows_1252;
            }
            else {
                areenaSubEncoding = SubEncoding.None;
            }
            
            // Live TV name and FFmpeg strings follow the same custom-or-default choice as the
            // on-demand ones.
            if (settings.GetSetting("AreenaTVLiveUseCustomName", "bool", "false"))
            {
                setAreenaTVLiveNameString = settings.GetSetting("AreenaTVLiveCustomName");
            }
            else {
                setAreenaTVLiveNameString = defaultAreenaTVLiveNameString;
            }
            
            if (settings.GetSetting("AreenaTVLiveFFmpegUseCustom", "bool", "false"))
            {
                setAreenaTVLiveFFmpegString = settings.GetSetting("AreenaTVLiveFFmpegCustom");
            }
            else {
                setAreenaTVLiveFFmpegString = defaultAreenaTVLiveFFmpegString;
            }
            
            setAreenaTVLiveBatch = settings.GetSetting("AreenaTVLiveBatch", "string", defaultBatchAreenaTVLive);
            setUseAreenaTVLiveBatch = settings.GetSetting("UseAreenaTVLiveBatch", "bool", "false");
            
            // Custom live channel values are read with an empty default. The checks below put back
            // the default for any empty value, so a partly filled custom set keeps defaults for
            // its blanks.
            if (settings.GetSetting("AreenaTVLiveChannelsUseCustom", "bool", "false"))
            {
                setAreenaTVLiveChannelsTV1 = settings.GetSetting("AreenaTVLiveChannelsTV1", "string", "");
                setAreenaTVLiveChannelsTV2 = settings.GetSetting("AreenaTVLiveChannelsTV2", "string", "");
                setAreenaTVLiveChannelsTeemaFem = settings.GetSetting("AreenaTVLiveChannelsTeemaFem", "string", "");
            }
            else {
                setAreenaTVLiveChannelsTV1 = defaultAreenaTVLiveChannelsTV1;
                setAreenaTVLiveChannelsTV2 = defaultAreenaTVLiveChannelsTV2;
                setAreenaTVLiveChannelsTeemaFem = defaultAreenaTVLiveChannelsTeemaFem;
            }
            
            if (setAreenaTVLiveChannelsTV1 == "")
            {
                setAreenaTVLiveChannelsTV1 = defaultAreenaTVLiveChannelsTV1;
            }
            if (setAreenaTVLiveChannelsTV2 == "")
            {
                setAreenaTVLiveChannelsTV2 = defaultAreenaTVLiveChannelsTV2;
            }
            if (setAreenaTVLiveChannelsTeemaFem == "")
            {
                setAreenaTVLiveChannelsTeemaFem = defaultAreenaTVLiveChannelsTeemaFem;
            }
            
            if (settings.GetSetting("AreenaRadioLiveUseCustomName", "bool", "false"))
            {
                setAreenaRadioLiveNameString = settings.GetSetting("AreenaRadioLiveCustomName");
            }
            else {
                setAreenaRadioLiveNameString = defaultAreenaRadioLiveNameString;
            }
            
            if (settings.GetSetting("AreenaRadioLiveFFmpegUseCustom", "bool", "false"))
            {
                setAreenaRadioLiveFFmpegString = settings.GetSetting("AreenaRadioLiveFFmpegCustom");
            }
            else {
                setAreenaRadioLiveFFmpegString = defaultAreenaRadioLiveFFmpegString;
            }
            
            setAreenaRadioLiveBatch = settings.GetSetting("AreenaRadioLiveBatch", "string", defaultBatchAreenaRadioLive);
            setUseAreenaRadioLiveBatch = settings.GetSetting("UseAreenaRadioLiveBatch", "bool", "true");
            // Tag fields are templates with percent tokens such as %schedulername% and %channel%.
            // Those with an empty default stay blank unless set.
            setAreenaRadioLiveIdArtist = settings.GetSetting("AreenaRadioLiveIdArtist", "string", "%schedulername%");
            setAreenaRadioLiveIdAlbum = settings.GetSetting("AreenaRadioLiveIdAlbum", "string", "");
            setAreenaRadioLiveIdTitle = settings.GetSetting("AreenaRadioLiveIdTitle", "string", "");
            setAreenaRadioLiveIdYear = settings.GetSetting("AreenaRadioLiveIdYear", "string", "%currentdate%");
            setAreenaRadioLiveIdComment = settings.GetSetting("AreenaRadioLiveIdComment", "string", "");
            setAreenaRadioLiveIdGenre = settings.GetSetting("AreenaRadioLiveIdGenre", "string", "%channel%");
            
            // Same custom-or-default handling as the TV channels, here for seven radio channels,
            // each with its own empty-value fallback below.
            if (settings.GetSetting("AreenaRadioLiveChannelsUseCustom", "bool", "false"))
            {
                setAreenaRadioLiveChannelsRadio1 = settings.GetSetting("AreenaRadioLiveChannelsRadio1", "string", "");
                setAreenaRadioLiveChannelsRadioSuomi = settings.GetSetting("AreenaRadioLiveChannelsRadioSuomi", "string", "");
                setAreenaRadioLiveChannelsYleX = settings.GetSetting("AreenaRadioLiveChannelsYleX", "string", "");
                setAreenaRadioLiveChannelsPuhe = settings.GetSetting("AreenaRadioLiveChannelsPuhe", "string", "");
                setAreenaRadioLiveChannelsX3M = settings.GetSetting("AreenaRadioLiveChannelsX3M", "string", "");
                setAreenaRadioLiveChannelsKlassinen = settings.GetSetting("AreenaRadioLiveChannelsKlassinen", "string", "");
                setAreenaRadioLiveChannelsVega = settings.GetSetting("AreenaRadioLiveChannelsVega", "string", "");
            }
            else {
                setAreenaRadioLiveChannelsRadio1 = defaultAreenaRadioLiveChannelsRadio1;
                setAreenaRadioLiveChannelsRadioSuomi = defaultAreenaRadioLiveChannelsRadioSuomi;
                setAreenaRadioLiveChannelsYleX = defaultAreenaRadioLiveChannelsYleX;
                setAreenaRadioLiveChannelsPuhe = defaultAreenaRadioLiveChannelsPuhe;
                setAreenaRadioLiveChannelsX3M = defaultAreenaRadioLiveChannelsX3M;
                setAreenaRadioLiveChannelsKlassinen = defaultAreenaRadioLiveChannelsKlassinen;
                setAreenaRadioLiveChannelsVega = defaultAreenaRadioLiveChannelsVega;
            }
            
            if (setAreenaRadioLiveChannelsRadio1 == "")
            {
                setAreenaRadioLiveChannelsRadio1 = defaultAreenaRadioLiveChannelsRadio1;
            }
            if (setAreenaRadioLiveChannelsRadioSuomi == "")
            {
                setAreenaRadioLiveChannelsRadioSuomi = defaultAreenaRadioLiveChannelsRadioSuomi;
            }
            if (setAreenaRadioLiveChannelsYleX == "")
            {
                setAreenaRadioLiveChannelsYleX = defaultAreenaRadioLiveChannelsYleX;
            }
            if (setAreenaRadioLiveChannelsPuhe == "")
            {
                setAreenaRadioLiveChannelsPuhe = defaultAreenaRadioLiveChannelsPuhe;
            }
            if (setAreenaRadioLiveChannelsX3M == "")
            {
                setAreenaRadioLiveChannelsX3M = defaultAreenaRadioLiveChannelsX3M;
            }
            if (setAreenaRadioLiveChannelsKlassinen == "")
            {
                setAreenaRadioLiveChannelsKlassinen = defaultAreenaRadioLiveChannelsKlassinen;
            }
            if (setAreenaRadioLiveChannelsVega == "")
            {
                setAreenaRadioLiveChannelsVega = defaultAreenaRadioLiveChannelsVega;
            }
            
            //Radio
            if (settings.GetSetting("AreenaRadioUseCustomName", "bool", "false"))
            {
                // Radio naming and FFmpeg strings use the same flag-driven choice. The batch is on
                // by default here.
                setAreenaRadioNameString = settings.GetSetting("AreenaRadioCustomName");
            }
            else {
                setAreenaRadioNameString = defaultAreenaRadioNameString;
            }
            
            if (settings.GetSetting("AreenaRadioFFmpegUseCustom", "bool", "false"))
            {
                setAreenaRadioFFmpegString = settings.GetSetting("AreenaRadioFFmpegCustom");
            }
            else {
                setAreenaRadioFFmpegString = defaultAreenaRadioFFmpegString;
            }
            
            setAreenaRadioBatch = settings.GetSetting("AreenaRadioBatch", "string", defaultBatchAreenaRadio);
            setUseAreenaRadioBatch = settings.GetSetting("UseAreenaRadioBatch", "bool", "true");
            setSaveAreenaRadioIdPic = settings.GetSetting("AreenaRadioSaveIdPicture", "bool", "true");
            setSaveAreenaRadioPic = settings.GetSetting("AreenaRadioSavePicture", "bool", "false");
            setSaveAreenaRadioDesc = settings.GetSetting("AreenaRadioSaveDesc", "bool", "false");
            setAreenaRadioIdArtist = settings.GetSetting("AreenaRadioIdArtist", "string", "%program%");
            setAreenaRadioIdAlbum = settings.GetSetting("AreenaRadioIdAlbum", "string", "");
            setAreenaRadioIdTitle = settings.GetSetting("AreenaRadioIdTitle", "string", "<%title% - >%date%");
            setAreenaRadioIdYear = settings.GetSetting("AreenaRadioIdYear", "string", "%date%");
            setAreenaRadioIdComment = settings.GetSetting("AreenaRadioIdComment", "string", "%desc%");
            setAreenaRadioIdGenre = settings.GetSetting("AreenaRadioIdGenre", "string", "%channel%");
            
            //ElavaArkisto
            if (settings.GetSetting("ElavaArkistoUseCustomName", "bool", "false"))
            {
                setElavaArkistoTVNameString = settings.GetSetting("ElavaArkistoCustomName");
            }
            else {
                setElavaArkistoTVNameString = defaultElavaArkistoTVNameString;
            }
            
            if (settings.GetSetting("ElavaArkistoHDSDumpUseCustom", "bool", "false"))
            {
                // Removes the double quotes around %link% in a custom command, so -i "%link%"
                // becomes -i %link%. The default string is used unchanged.
                setElavaArkistoTVHDSDumpString = settings.GetSetting("ElavaArkistoHDSDumpCustom").Replace("\"%link%\"","%link%");
            }
            else {
                setElavaArkistoTVHDSDumpString = defaultElavaArkistoTVHDSDumpString;
            }
            
            setElavaBatch = settings.GetSetting("ElavaArkistoBatch", "string", defaultBatchElavaArkistoTV);
            setUseElavaArkistoTVBatch = settings.GetSetting("UseElavaArkistoBatch", "bool", "false");
            
            
            
            if (settings.GetSetting("ElavaArkistoRadioUseCustomName", "bool", "false"))
            {
                setElavaArkistoRadioNameString = settings.GetSetting("ElavaArkistoRadioCustomName");
            }
            else {
                setElavaArkistoRadioNameString = defaultElavaArkistoRadioNameString;
            }
            
            if (settings.GetSetting("ElavaArkistoRadioRTMPDumpUseCustom", "bool", "false"))
            {
                // Same quote removal around %link%, applied to the custom radio RTMP dump command.
                setElavaArkistoRadioRTMPDumpString = settings.GetSetting("ElavaArkistoRadioRTMPDumpCustom").Replace("\"%link%\"","%link%");
            }
            else {
                setElavaArkistoRadioRTMPDumpString = defaultElavaArkistoRadioRtmpdumpString;
            }
             
            setElavaArkistoRadioBatch = settings.GetSetting("ElavaArkistoRadioBatch", "string", defaultBatchElavaArkistoRadio);
            setUseElavaArkistoRadioBatch = settings.GetSetting("UseElavaArkistoRadioBatch", "bool", "true");
            setSaveElavaArkistoRadioIdPic = settings.GetSetting("ElavaArkistoRadioSaveIdPicture", "bool", "true");
            setSaveElavaArkistoRadioPic = settings.GetSetting("ElavaArkistoRadioSavePicture", "bool", "false");
            setSaveElavaArkistoRadioDesc = settings.GetSetting("ElavaArkistoRadioSaveDesc", "bool", "false");
            setElavaArkistoRadioIdArtist = settings.GetSetting("ElavaArkistoRadioIdArtist", "string", "%program%");
            setElavaArkistoRadioIdAlbum = settings.GetSetting("ElavaArkistoRadioIdAlbum", "string", "");
            setElavaArkistoRadioIdTitle = settings.GetSetting("ElavaArkistoRadioIdTitle", "string", "<%title% - >%date%");
            setElavaArkistoRadioIdYear = settings.GetSetting("ElavaArkistoRadioIdYear", "string", "%date%");
            setElavaArkistoRadioIdComment = settings.GetSetting("ElavaArkistoRadioIdComment", "string", "%desc%");
            setElavaArkistoRadioIdGenre = settings.GetSetting("ElavaArkistoRadioIdGenre", "string", "");
            
            //Ruutu
            setRuutuPadEpisode = settings.GetSetting("RuutuPadEpisode", "bool", "true");
            
            if (settings.GetSetting("RuutuUseCustomName", "bool", "false"))
            {
                setRuutuNameString = settings.GetSetting("RuutuCustomName");
            }
            else {
                setRuutuNameString = defaultRuutuNameString;
            }
            
            // First read with a %program% default, then read again without a default when the
            // custom flag is set, and an empty result clears the flag. With the flag off,
            // setRuutuSeriesString still holds the stored value or %program%.
            setRuutuSeriesString = settings.GetSetting("RuutuCustomSeriesName", "string", "%program%");
            setRuutuSeriesStringUseCustom = settings.GetSetting("RuutuUseCustomSeriesName", "bool", "false");
            
            if (setRuutuSeriesStringUseCustom)
            {
                setRuutuSeriesString = settings.GetSetting("RuutuCustomSeriesName");
            }
            
            if (setRuutuSeriesString == "")
            {
                setRuutuSeriesStringUseCustom = false;
            }
            
            if (settings.GetSetting("RuutuFFmpegUseCustom", "bool", "false"))
            {
                setRuutuFFmpegString = settings.GetSetting("RuutuFFmpegCustom");
            }
            else {
                setRuutuFFmpegString = defaultRuutuFfmpegString;
            }
            
            setRuutuBatch = settings.GetSetting("RuutuBatch", "string", defaultBatchRuutu);
            setUseRuutuBatch = settings.GetSetting("UseRuutuBatch", "bool", "false");
            
            // These flags are read inline rather than kept in fields. 1080Checked defaults to
            // true, so with no keys stored the maximum is 1080. If every stored flag is false,
            // setRuutuQualityMaxResolution keeps its earlier value.
            if (settings.GetSetting("RuutuQualityResolutionCustomChecked", "bool", "false"))
            {
                setRuutuQualityMaxResolution = settings.GetSetting("RuutuQualityResolutionCustom", "int", "9999");
            }
            else if (settings.GetSetting("RuutuQualityResolution1080Checked", "bool", "true"))
            {
                setRuutuQualityMaxResolution = 1080;
            }
            else if (settings.GetSetting("RuutuQualityResolution720Checked", "bool", "false"))
            {
                setRuutuQualityMaxResolution = 720;
            }
            else if (settings.GetSetting("RuutuQualityResolution576Checked", "bool", "false"))
            {
                setRuutuQualityMaxResolution = 576;
            }
            else if (settings.GetSetting("RuutuQualityResolution480Checked", "bool", "false"))
            {
                setRuutuQualityMaxResolution = 480;
            }
            else if (settings.GetSetting("RuutuQualityResolution360Checked", "bool", "false"))
            {
                setRuutuQualityMaxResolution = 360;
            }
            
            //Supla
            setSuplaPadEpisode = settings.GetSetting("SuplaPadEpisode", "bool", "true");
            
            // Naming and FFmpeg strings for this source use the same custom-or-default pattern.
            if (settings.GetSetting("SuplaUseCustomName", "bool", "false"))
            {
                setSuplaNameString = settings.GetSetting("SuplaCustomName");
            }
            else {
                setSuplaNameString = defaultSuplaNameString;
            }

            if (settings.GetSetting("SuplaFFmpegUseCustom", "bool", "false"))
            {
                setSuplaFFmpegString = settings.GetSetting("SuplaFFmpegCustom");
            }
            else {
                setSuplaFFmpegString = defaultSuplaFfmpegString;
            }

            setSuplaBatch = settings.GetSetting("SuplaBatch", "string", defaultBatchSupla);
            setUseSuplaBatch = settings.GetSetting("UseSuplaBatch", "bool", "false");
            // Only the ID picture is saved by default; the picture and description flags default
            // to off.
            setSaveSuplaIdPic = settings.GetSetting("SuplaSaveIdPicture", "bool", "true");
            setSaveSuplaPic = settings.GetSetting("SuplaSavePicture", "bool", "false");
            setSaveSuplaDesc = settings.GetSetting("SuplaSaveDesc", "bool", "false");

            setSuplaIdArtist = settings.GetSetting("SuplaIdArtist", "string", "%program%");
            setSuplaIdAlbum = settings.GetSetting("SuplaIdAlbum", "string", "");
            setSuplaIdTitle = settings.GetSetting("SuplaIdTitle", "string", "<%title% - >%date%");
            setSuplaIdYear = settings.GetSetting("SuplaIdYear", "string", "%date%");
            setSuplaIdComment = settings.GetSetting("SuplaIdComment", "string", "%desc%");
            setSuplaIdGenre = settings.GetSetting("SuplaIdGenre", "string", "%channel%");
            
            // Without a stored position, X and Y are -9999. The split defaults to 150 and the size
            // to 800 by 685.
            setWinX = settings.GetSetting("WinX", "int", "-9999");
            setWinY = settings.GetSetting("WinY", "int", "-9999");
            setWinSplit = settings.GetSetting("WinSplit", "int", "150");
            setWinWidth = settings.GetSetting("WinWidth", "int", "800");
            setWinHeight = settings.GetSetting("WinHeight", "int", "685");
            
            //UI
            checkMonitorClip.Checked = setMonitorClip;
            setSchedulerActive = settings.GetSetting("SchedulerActive", "bool", "true");
            
            // The toggle setting only controls whether the checkbox is shown. Its Checked state
            // was already set from setMonitorClip.
            if (setMonitorClipToggle)
            {
                checkMonitorClip.Visible = true;
            }
            else {
                checkMonitorClip.Visible = false;
            }
            
            
            // One flag shows or hides all three link labels together.
            if (setShowLinks)
            {
                linkRuutu.Visible = true;
                linkAreena.Visible = true;
                linkElava.Visible = true;
            }
            else {
                linkRuutu.Visible = false;
                linkAreena.Visible = false;
                linkElava.Visible = false;
            }
            
            // When arguments is true, autosave is switched off and the queue controls are forced
            // on, overriding the values read above. The menu items get Checked set directly rather
            // than through PerformClick.
            if (arguments)
            {
                setAutoSave = false;
                menuAddToQueue.Checked = true;
                menuBypassQueue.Checked = false;
                checkRunQueue.Checked = true;
            }
            
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored count lies
            // outside the control's Minimum and Maximum.
            numericSimDown.Value = settings.GetSetting("SimDownloads", "int", "1");
            
            // Stores the clipboard text present now in clipOld. Clipboard.GetText needs an STA
            // thread and returns an empty string when the clipboard holds no text.
            clipOld = Clipboard.GetText();
            
            // argTray forces the tray icon on even when the TrayIcon setting is off.
            if (setTrayIcon || argTray)
            {
                notifyIcon1.Visible = true;
            }
            else {
                notifyIcon1.Visible = false;
            }
            
            // linkVer is only ever hidden here, never made visible, so turning update checks back
            // on and rereading leaves it hidden.
            if (!setCheckUpdates)
            {
                linkVer.Visible = false;
            }
            
            
            // The custom file is used only when its flag is set and the file exists; otherwise the
            // built-in resource is used. ExtractAssociatedIcon returns the icon Windows associates
            // with the file.
            if (setUseCustomAppIcon && File.Exists(setCustomAppIcon))
            {
                Icon = Icon.ExtractAssociatedIcon (setCustomAppIcon);
            }
            else {
                Icon = FlickFetch.Properties.Resources.ff;
            }
            
            if (setUseCustomNotifyIcon && File.Exists(setCustomNotifyIcon))
            {
                notifyIcon1.Icon = Icon.ExtractAssociatedIcon (setCustomNotifyIcon);
            }
            else {
                notifyIcon1.Icon = FlickFetch.Properties.Resources.ff16;
            }
            
            // Called with currentTopic after the fields above are filled.
            setTopic(currentTopic);
            
            // Only the exact labels Suomi and English switch the UI text. Any other setLang value
            // leaves the current language as it is.
            if (setLang == "Suomi")
            {
                setLangFi();
            }
            else if (setLang == "English")
            {
                setLangEn();
            }
            
            // These four calls run after every field above is set, so they see the new file paths,
            // flags and language.
            LoadSchedule();
            
            checkMenu();
            
            resizeColumns();
            
            readHotkeys();
            
            // When progress bars are off, any bar embedded in column 3 of a list row is removed. A
            // failure on one row is logged, and the loop moves on to the next row.
            if (!setUseProgressBar)
            {
                foreach (ListViewItem item in lstList.Items)
                {
                    try
                    {
                        NewProgressBar foo = (NewProgressBar)lstList.GetEmbeddedControl(3, item.Index);
                        if (foo != null)
                            lstList.RemoveEmbeddedControl(foo);
                    }
                    catch (Exception ex) {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                }
            }
            
            // Runs in every case, after any removals above.
            recreateProgressBars();
        }
    }
}
