/*
 * Sets up the main download window at startup: it holds the default name templates, command-line
 * argument templates, batch scripts and live stream addresses, and builds, labels and lays out the
 * form. The constructor runs in a fixed order. It parses the arguments, picks the settings file
 * (showing a first-start dialog if that file is missing), adds separator lines, reads the config,
 * removes stale batch files and applies a language. The language step, lang, sets every visible
 * text and then re-positions controls whose width depends on that text. The helpers at the end
 * remove one placeholder, with its separator or its whole optional group, from a name or tag
 * template.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Diagnostics;
using Microsoft.Win32;
using System.Threading;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Net.Http;

namespace FlickFetch 
{
	public partial class FormMain : Form, System.Windows.Forms.IMessageFilter
	{
		#region (Properties)

		public string LastSettingsPage
		{
			get { return lastSettingsPage; }
			set { lastSettingsPage = value; }
		}

		public string ArgCfg
		{
			get { return argCfg; }
			set { argCfg = value; }
		}

		public string ArgCloseAction
		{
			get { return argCloseAction; }
			set { argCloseAction = value; }
		}

		public bool ArgClose
		{
			get { return argClose; }
			set { argClose = value; }
		}

		public bool ArgCloseIfNoErrors
		{
			get { return argCloseIfNoErrors; }
			set { argCloseIfNoErrors = value; }
		}

		public bool ArgTimer
		{
			get { return argTimer; }
			set { argTimer = value; }
		}

		public bool AutoCheck
		{
			get { return autoCheck; }
			set { autoCheck = value; }
		}

		public bool NameFetchCompleted
		{
			get { return nameFetchCompleted; }
			set { nameFetchCompleted = value; }
		}

		/// <summary>
		/// Horizontal centre of the window in screen coordinates, e.g. Left 100 and Width 600 give
		/// 400.
		/// </summary>
		public int GetX
		{
			get { return this.Left + this.Width / 2; }
		}

		/// <summary>
		/// Vertical centre of the window, computed the same way from Top and Height.
		/// </summary>
		public int GetY
		{
			get { return this.Top + this.Height / 2; }
		}

		public string SetLang
		{
			get { return setLang; }
		}

		#endregion

		#region (Local variables)

		private bool sendState = true;
		private KeyboardHook hook = new KeyboardHook();
		private List<List<string>> hotkeyList = new List<List<string>>();
		/// <summary>
		/// Dots and colons are escaped so they stay literal under any culture. Day, month and hour
		/// have no leading zeros, the year has four digits and the clock is 24-hour.
		/// </summary>
		readonly string DATETIME_FORMAT = "d\\.M\\.yyyy H\\:mm\\:ss";
		public string beta = "";
		private Settings settings = new Settings();
		private Dictionary<string, string> setReplaces = new Dictionary<string, string>();
		private List<string> listModeLines = new List<string>();
		private List<string> subsSaved = new List<string>();
		private List<string> inputBatchErrors = new List<string>();
		private List<string> setKeepAliveFiles = new List<string>();
        private List<List<string>> schedulerPreset = new List<List<string>>();
		/// <summary>
		/// Every location the form derives from the executable is resolved once, when the field is
		/// initialised.
		/// </summary>
		private string appPath = Application.ExecutablePath;
		private string appDir = Path.GetDirectoryName(Application.ExecutablePath);
		private string appFile = Path.GetFileNameWithoutExtension(Path.GetDirectoryName(Application.ExecutablePath));
		private string handleOld = "0";
		private string handleCur = "0";
		private bool starting = true;
		private int setSimDown = 1;
		private bool setDatabaseAskArg = true;
        Dictionary<int, int> areenaQuality = new Dictionary<int, int>();

		private int argX = -9999;
		private int argY = -9999;

		/// <summary>
		/// Name templates use %name% placeholders that are filled in elsewhere. Text inside
		/// &lt;...&gt; is an optional group: RemoveTag drops the whole group when its placeholder
		/// is removed, and RemoveMarks then strips the leftover &lt; &gt; | marks.
		/// </summary>
		private string defaultAreenaTVNameString = "%program% - %date% - Kausi %season% - Jakso %episode% - %title%";
		/// <summary>
		/// Argument templates for the external tools. %link% and %name% are replaced per download.
		/// The quoted user-agent strings are passed to the tool as they are.
		/// </summary>
		private string defaultAreenaTVFFmpegString = "-analyzeduration 6000M -probesize 6000M -y -user_agent \"Mozilla/5.0 (Linux; Android 4.0.4; Galaxy Nexus Build/IMM76B) AppleWebKit/535.19 (KHTML, like Gecko) Chrome/18.0.1025.133 Mobile Safari/535.19\" -i \"%link%\" %subtitles% -map p:%videoindex%:v -map p:%audioindex%:a? -c copy \"%name%.mkv\"";
		private string defaultAreenaTVHDSDumpString = "--manifest \"%link%\" --outfile \"%name%.flv\" %quality% --useragent \"Mozilla/5.0 (Windows NT 6.1; WOW64; rv:33.0) Gecko/20100101 Firefox/33.0\"";
		private string defaultAreenaTVLiveNameString = "<%schedulername% - >%channel% - %currentdate%";
		private string defaultAreenaTVLiveFFmpegString = "-y -i \"%link%\" -c copy \"%name%.ts\"";
		private string defaultAreenaRadioLiveNameString = "<%schedulername% - >%channel% - %currentdate%";
		private string defaultAreenaRadioLiveFFmpegString = "-y -i \"%link%\" -c copy \"%name%.ts\"";
		private string defaultAreenaRadioNameString = "%program% - %date% - %title%";
		private string defaultAreenaRadioFFmpegString = "-y -i \"%link%\" -c copy \"%name%.mp3\"";
		private string defaultElavaArkistoTVNameString = @"%topic%\%program% - %date% - %title%";
		private string defaultElavaArkistoTVHDSDumpString = "--manifest \"%link%\" --outfile \"%name%.flv\" --useragent \"Mozilla/5.0 (Windows NT 6.1; WOW64; rv:33.0) Gecko/20100101 Firefox/33.0\"";
		private string defaultElavaArkistoRadioNameString = @"%topic%\%program% - %date% - %title%";
		private string defaultElavaArkistoRadioRtmpdumpString = "%link% -o \"%name%.flv\"";
		private string defaultRuutuNameString = "%program% - %date% - Kausi %season% - Jakso %episode% - %title%";
		private string defaultRuutuFfmpegString = "-y -i \"%link%\" -c copy \"%name%.mkv\"";
        private string defaultSuplaNameString = "%program% - %date% - %title%";
        private string defaultSuplaFfmpegString = "-y -i \"%link%\" -c copy \"%name%.mp3\"";

		/// <summary>
		/// Each default batch script is a sequence of lines joined with CRLF. %download% stands for
		/// the download command, ffmpeg then remuxes or converts the intermediate file, %id3% marks
		/// where tagging goes, and del removes the intermediate file.
		/// </summary>
		private string defaultBatchAreenaTV = "%download%\r\nffmpeg -y -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.flv\"";
		private string defaultBatchAreenaRadio = "%download%\r\nffmpeg -y -i \"%name%.flv\" -acodec copy \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.flv\"";
		private string defaultBatchAreenaTVLive = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.ts\"";
		private string defaultBatchAreenaRadioLive = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vn \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.ts\"";
		private string defaultBatchElavaArkistoTV = "%download%\r\nffmpeg -y -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.flv\"";
		private string defaultBatchElavaArkistoRadio = "%download%\r\nffmpeg -y -i \"%name%.flv\" -acodec copy \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.flv\"";
		private string defaultBatchRuutu = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.ts\"";
        /// <summary>
        /// Has no conversion step: only the download and the tag step.
        /// </summary>
        private string defaultBatchSupla = "%download%\r\n%id3%";

		/// <summary>
		/// Default HLS playlist addresses (.m3u8) for the live channels. They are used as given.
		/// </summary>
		private string defaultAreenaTVLiveChannelsTV1 = "https://yletv.akamaized.net/hls/live/622365/yletv1fin/index.m3u8";
		private string defaultAreenaTVLiveChannelsTV2 = "https://yletv.akamaized.net/hls/live/622366/yletv2fin/index.m3u8";
		private string defaultAreenaTVLiveChannelsTeemaFem = "https://yletv.akamaized.net/hls/live/622367/yletvteemafemfin/index.m3u8";
        private string defaultAreenaRadioLiveChannelsRadio1 = "https://yleradiolive.akamaized.net/hls/live/2027672/in-YleRadio1/master.m3u8";
        private string defaultAreenaRadioLiveChannelsRadioSuomi = "https://yleradiolive.akamaized.net/hls/live/2027675/in-YleRS/master.m3u8";
        private string defaultAreenaRadioLiveChannelsYleX = "https://yleradiolive.akamaized.net/hls/live/2027674/in-YleX/master.m3u8";
        private string defaultAreenaRadioLiveChannelsPuhe = "https://yleradiolive.akamaized.net/hls/live/2027677/in-YlePuhe/master.m3u8";
        private string defaultAreenaRadioLiveChannelsX3M = "https://yleradiolive.akamaized.net/hls/live/2027678/in-YleX3M/master.m3u8";
        private string defaultAreenaRadioLiveChannelsKlassinen = "https://yleradiolive.akamaized.net/hls/live/2027676/in-YleKlassinen/master.m3u8";
        private string defaultAreenaRadioLiveChannelsVega = "https://yleradiolive.akamaized.net/hls/live/2027679/in-YleVega/master.m3u8";

		private string lastSettingsPage = "CommonGeneral";
		private bool nameFetchCompleted = true;
		#endregion

		#region (Form)

		/// <summary>
		/// The steps run in this order because later ones read state set by earlier ones.
		/// parseArguments must run before setTopic, before the settings path is chosen and before
		/// makeLines, since all three read argument fields.
		/// </summary>
		public FormMain(string[] args)
		{
			InitializeComponent();
			// Registers this form in the shared Tags holder so other classes can reach it.
			Tags.Main = this;
			menuRecordNow.Visible = false;
			menuSeparator11.Visible = false;
			linkBug.Visible = false;
			menuCheckUpdates.Visible = false;
			// Adds this form to the application's message filter chain, so
			// IMessageFilter.PreFilterMessage sees messages before they are dispatched.
			Application.AddMessageFilter(this);
			// A GUID with its dashes removed gives 32 hex characters, so each running instance
			// gets its own session file name.
			sessionFile = "_session_" + Guid.NewGuid().ToString().Replace("-", "") + ".tmp";
			notifyIcon1.ContextMenu = contextTray;
			template = Path.Combine(appDir, "template.xml");
            // Sets the working directory to the executable's folder so that relative paths resolve
            // there.
            Environment.CurrentDirectory = appDir;
            if (isWin7OrHigher())
            {
                fontname = "Segoe UI";
            }
            else
            {
                fontname = "Microsoft Sans Serif";
            }
			setErrorFont = new System.Drawing.Font(new System.Drawing.FontFamily(fontname), 8f, System.Drawing.FontStyle.Regular);
			setErrorColor = System.Drawing.Color.FromArgb(210, 0, 0);
			boldFont = new System.Drawing.Font(new System.Drawing.FontFamily(fontname), 8f, System.Drawing.FontStyle.Bold);
			normalFont = new System.Drawing.Font(new System.Drawing.FontFamily(fontname), 8f, System.Drawing.FontStyle.Regular);
			normalColor = System.Drawing.SystemColors.ControlText;
			// Reading Handle forces the window handle to be created. The clipboard-viewer
			// registration below also needs that handle.
			idHandle = this.Handle.ToString();
			labelName.Text = "FlickFetch v" + Application.ProductVersion + beta;
			// A file named .debug next to the executable switches debug mode on.
			if (File.Exists(Path.Combine(appDir, ".debug")))
			{
				debugMode = true;
				labelName.Text = labelName.Text + " (debug)";
			}
			linkVer.Visible = false;
			hook.KeyPressed += hook_KeyPressed;
			currentVerFF = getVer(Path.Combine(appDir, "flickfetch.exe"));
			// Joins the clipboard viewer chain and keeps the next viewer's handle. The current
			// clipboard text is stored as the starting value to compare against.
			clipboardViewerNext = SetClipboardViewer(this.Handle);
			clipOld = Clipboard.GetText();

			parseArguments(args);
			setTopic(null);
			// A config path given on the command line replaces the default settings.cfg in the
			// application folder.
			if (argCfg != null)
			{
				settings.CfgFile = argCfg;
			}

			string sett = Path.Combine(appDir, "settings.cfg");
			if (argCfg != null)
			{
				sett = argCfg;
			}
			// With no settings file, the first-start dialog decides what happens. Cancel sets
			// closeProgram and closes the form, and all of the remaining setup is then skipped.
			if (!File.Exists(sett))
			{
				FormFirstStart firstStart = new FormFirstStart(this);
				firstStart.ShowDialog();
				System.Windows.Forms.DialogResult resu = firstStart.DialogResult;
				firstStart.Dispose();
				if (resu == System.Windows.Forms.DialogResult.Cancel)
				{
					closeProgram = true;
					Close();
				}

			}
			if (!closeProgram)
			{
				makeLines();
				ReadConfig();	//Read settings
				cleanOldBatch();
				txtAddress.Focus();
				txtAddress.Select();
				CultureInfo ci = System.Globalization.CultureInfo.InstalledUICulture;
				// A language is chosen only when none is saved. Finnish is used if the installed
				// UI culture is "fi", otherwise English. When a saved value exists, nothing here
				// calls lang.
				if (settings.LoadSetting("Language") == "" && ci.TwoLetterISOLanguageName == "fi")
				{
					setLangFi();
				}
				else if (settings.LoadSetting("Language") == "" && ci.TwoLetterISOLanguageName != "fi")
				{
					setLangEn();
				}
				if (argHideall)
				{
					hideAll();
				}
			}
			// The status bar fields start empty, even when setup was skipped.
			statusTime.Text = statusConnection.Text = statusAddress.Text = "";
		}

		/// <summary>
		/// Scales a pixel value by the form's AutoScaleDimensions height, using 96 as the base.
		/// Heights of 120, 144 and 192 give factors 1.25, 1.5 and 2, and any other height gives 1.
		/// For example, at 120, scale(51) = (int)63.75 = 63.
		/// </summary>
		private int scale(int i)
		{
			int h = (int)this.AutoScaleDimensions.Height;
			double sca = 1;
			if (h == 120)
			{
				sca = 1.25;
			}
			else if (h == 144)
			{
				sca = 1.5;
			}
			else if (h == 192)
			{
				sca = 2;
			}
			return (int)(i * sca);
		}

        /// <summary>
        /// True for Windows NT 6.1 (Windows 7) or later. Either a major version above 6 or version
        /// 6 with minor 1 or more qualifies.
        /// </summary>
        private bool isWin7OrHigher()
        {
            var os = Environment.OSVersion;

            if (os.Platform == PlatformID.Win32NT && (os.Version.Major > 6 || (os.Version.Major == 6 && os.Version.Minor >= 1)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// Builds the window title and the tray tooltip as "&lt;app name&gt; &lt;topic&gt;", or
		/// just the app name when topic is null. A title given on the command line (argTopic) takes
		/// precedence. A custom app name is used only when its flag is on and the name is not
		/// empty.
		/// </summary>
		private void setTopic(string topic)
		{
			currentTopic = topic;
            try
            {
                if (argTopic == null)
                {
                    string appn = "FlickFetch";
                    if (setUseCustomAppName)
                    {
                        if (setCustomAppName != "")
                        {
                            appn = setCustomAppName;
                        }
                    }
                    if (topic != null)
                    {
                        this.Text = appn + " " + topic;
                        notifyIcon1.Text = appn + " " + topic;
                    }
                    else
                    {
                        this.Text = appn;
                        notifyIcon1.Text = appn;
                    }
                }
                else
                {
                    if (topic != null)
                    {
                        this.Text = argTopic + " " + topic;
                        notifyIcon1.Text = argTopic + " " + topic;
                    }
                    else
                    {
                        this.Text = argTopic;
                        notifyIcon1.Text = argTopic;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                this.Text = "FlickFetch" + topic;
            }
		}

		/// <summary>
		/// Deletes temp*.bat files in the application folder whose last write time is more than one
		/// day old. Subfolders are not searched. The first exception ends the whole loop, so any
		/// remaining old files stay until the next start.
		/// </summary>
		private void cleanOldBatch()
		{
            try
            {
                foreach (var file in Directory.GetFiles(appDir, "temp*.bat", SearchOption.TopDirectoryOnly))
                {
                    DateTime wt = File.GetLastWriteTime(file);
                    if (DateTime.Now.Subtract(wt).TotalDays > 1)
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
		}

		/// <summary>
		/// Used when started with the hide-all argument: it hides the input and action controls.
		/// The list container is then moved up and enlarged to fixed pixel values, which are not
		/// passed through scale.
		/// </summary>
		private void hideAll()
		{
			btnDownload.Visible = false;
            btnProgramList.Visible = false;
			btnSearch.Visible = false;
			btnPasteDownload.Visible = false;
			btnSettings.Visible = false;
			txtAddress.Visible = false;
			labelAddress.Visible = false;
			linkAreena.Visible = false;
			linkBug.Visible = false;
			linkElava.Visible = false;
			linkRuutu.Visible = false;
			checkMonitorClip.Visible = false;
			btnQuickProgramList.Visible = false;
			btnQuickSettings.Visible = false;
            checkShutDown.Visible = false;
            splitContainer1.Top = 78;
            splitContainer1.Height = 503;
            checkRunQueue.Visible = false;
            btnListActions.Visible = false;
            numericSimDown.Visible = false;
            labelSimDown.Visible = false;
            btnQuickScheduler.Visible = false;
            btnScheduler.Visible = false;
            btnQuickDownload.Visible = false;
		}

        /// <summary>
        /// Saves the choice before lang runs, so the language persists for the next start.
        /// </summary>
        private void setLangFi()
        {
            setLang = "Suomi";
            settings.SaveSetting("Language", setLang); //Save setting
            lang();
        }

        private void setLangEn()
        {
            setLang = "English";
            settings.SaveSetting("Language", setLang);
            lang();
        }

		/// <summary>
		/// Sets every visible text in the chosen language. It can run more than once, so besides
		/// labelling, it also moves controls whose position depends on the new text width.
		/// </summary>
		private void lang()
		{
			//Language
			#region (Texts)
			linkVer.Text = s("New version available!", "Uusi versio saatavilla!");
			labelAddress.Text = s("Address:", "Osoite:");
			linkBug.Text = s("Report bug", "Ilmoita bugi");
			btnDownload.Text = s("Download", "Lataa");
			btnPasteDownload.Text = s("Paste & Download", "Liitä ja lataa");
			btnDatabase.Text = s("Database", "Tietokanta");
			btnSettings.Text = s("Settings", "Asetukset");
			btnSearch.Text = s("Search", "Hae");
			btnProgramList.Text = s("Program list", "Ohjelmalista");
			checkMonitorClip.Text = s("Monitor clipboard", "Tarkkaile leikepöytää");
			// Centres the checkbox horizontally after its text, and so its width, has changed.
			checkMonitorClip.Left = this.ClientRectangle.Width / 2 - checkMonitorClip.Width / 2;
			menuProgramListGetAll.Text = s("Check && download new episodes", "Tarkista && lataa uudet jaksot");
			// The interval value is built into the menu text. If setManualTime changes, lang has
			// to run again to update it.
			menuProgramListStartTimer.Text = s("Check new episodes automatically every " + setManualTime.ToString() + " minutes", "Tarkista uudet jaksot automaattisesti " + setManualTime.ToString() + " minuutin välein");
			menuProgramListStopTimer.Text = s("Stop automatic check", "Pysäytä automaattinen tarkistus");
			menuLoadList.Text = s("Load list from text file...", "Lataa lista tekstitiedostosta...");
			menuShowStatusbar.Text = s("Show statusbar", "Näytä tilapalkki");
			menuShowLog.Text = s("Show log", "Näytä loki");
			menuLanguage.Text = s("Language", "Kieli");
			menuDownloaderMinimized.Text = s("Start downloader windows minimized", "Käynnistä latausikkunat pienennettyinä");
			menuDownloaderHidden.Text = s("Start downloader windows hidden", "Käynnistä latausikkunat piilotettuina");
			menuLiveRecordMinimized.Text = s("Start live record windows minimized", "Käynnistä nauhoitusikkunat pienennettyinä");
			menuLeaveOpen.Text = s("Leave downloader windows open (if not hidden)", "Jätä latausikkunat auki (jos ei piilotettu)");
			menuOverwrite.Text = s("Overwrite existing files", "Tallenna olemassaolevien tiedostojen päälle");
			menuCheckUpdates.Text = s("Check updates...", "Tarkista päivitykset...");
			menuDatabase.Text = s("Database", "Tietokanta");
			menuFileExist.Text = s("If file exist in database", "Jos tiedosto löytyy tietokannasta");
			menuFileExistAgain.Text = s("Download again", "Lataa uudelleen");
			menuFileExistSkip.Text = s("Skip", "Ohita");
			menuFileExistAsk.Text = s("Ask", "Kysy");
			menuFileExistList.Text = s("If file exist in database (while running list)", "Jos tiedosto löytyy tietokannasta (kun ajetaan listaa)");
			menuFileExistListAgain.Text = s("Download again", "Lataa uudelleen");
			menuFileExistListSkip.Text = s("Skip", "Ohita");
			menuFileExistListAsk.Text = s("Ask", "Kysy");
			menuTerminate.Text = s("Terminate downloads when closing main window", "Lopeta lataukset kun pääikkuna suljetaan");
			menuClearDownloaded.Text = s("Clear successful downloads from the queue", "Tyhjennä onnistuneet lataukset jonosta");
			menuOpenDownloadFolder.Text = s("Open download folder", "Avaa latauskansio");
			menuAutoSave.Text = s("Save queue automatically", "Tallenna jono automaattisesti");
			btnScheduler.Text = s("Scheduler", "Ajastin");
			menuDontDownload.Text = s("Download additional files only (.txt, .srt, .jpg, .xml), not actual video/audio", "Lataa vain oheistiedostot (.txt, .srt, .jpg, .xml), ei videota/audiota");
			labelDontDownload.Text = s("Only additional files (.txt, .srt, .jpg, .xml) will be downloaded!", "Vain oheistiedostot (.txt, .srt, .jpg, .xml) ladataan!");
			menuBackup.Text = s("Backup...", "Varmuuskopioi...");
			clmAddress.Text = s("Address", "Osoite");
			clmName.Text = s("Name", "Nimi");
			clmProgress.Text = s("Status", "Tila");
			clmSize.Text = s("Size", "Koko");
			clmTime.Text = s("Time", "Aika");
			clmFolder.Text = s("Folder", "Kansio");
			checkRunQueue.Text = s("Run queue", "Aja jono");
			btnListActions.Text = s("List actions", "Listan toiminnot");
			menuViewInfo.Text = s("View info", "Näytä tiedot");
			menuShowAllEpisodes.Text = s("Show all episodes", "Näytä kaikki jaksot");
            menuAddToProgramList.Text = s("Add to program list", "Lisää ohjelmalistaan");
            menuDownloadSelectQuality.Text = s("Download (select quality)", "Lataa (valitse laatu)");
			menuDownloadSelectFolder.Text = s("Download (select folder)", "Lataa (valitse kansio)");
			menuDownloadSelectQualityAndFolder.Text = s("Download (select quality and folder)", "Lataa (valitse laatu ja kansio)");
			menuAddToQueue.Text = s("Add downloads to queue", "Lisää lataukset jonoon");
            menuBypassQueue.Text = s("Bypass queue and download immediately", "Ohita jono ja lataa heti");
			menuDownloadSelectQualityForAll.Text = s("Select quality for all downloads", "Valitse laatu kaikille latauksille");
			menuDownloadSelectFolderForAll.Text = s("Select folder for all downloads", "Valitse kansio kaikille latauksille");
			menuDownloadMark.Text = s("Mark episode as downloaded", "Merkitse jakso ladatuksi");
			menuDownloadUnmark.Text = s("Mark episode as not downloaded", "Merkitse jakso lataamattomaksi");
			menuDownloadCheck.Text = s("Check if episode already downloaded", "Tarkista onko jakso jo ladattu");
			menuDownloadModify.Text = s("Modify downloaded episodes", "Muokkaa ladattuja jaksoja");
			menuListActionsClearCompleted.Text = s("Clear completed", "Tyhjennä valmiit");
			menuListActionsClearAll.Text = s("Clear list", "Tyhjennä lista");
			menuListActionsAddAll.Text = s("Add all to queue", "Lisää kaikki jonoon");
			menuListActionsRemoveAll.Text = s("Remove all from queue", "Poista kaikki jonosta");
			menuListActionsAddFailed.Text = s("Add failed to queue", "Lisää epäonnistuneet jonoon");
			menuListActionsSave.Text = s("Save queue...", "Tallenna jono...");
			menuListActionsLoad.Text = s("Load queue...", "Lataa jono...");
			menuListStart.Text = s("Start", "Käynnistä");
			menuListStop.Text = s("Stop", "Pysäytä");
			menuListRestart.Text = s("Restart", "Käynnistä uudelleen");
			menuListRemove.Text = s("Remove", "Poista");
            menuListAddQueue.Text = s("Add to queue", "Lisää jonoon");
			menuListRemoveQueue.Text = s("Remove from queue", "Poista jonosta");
			menuListShow.Text = s("Show download window", "Näytä latausikkuna");
			menuListViewInfo.Text = s("View info", "Näytä tiedot");
			menuItemTrayShow.Text = s("Show FlickFetch", "Näytä FlickFetch");
			menuItemTrayExit.Text = s("Exit", "Sulje");
			menuItemTrayGet.Text = s("Check && download new episodes", "Tarkista && lataa uudet jaksot");
			menuItemClear.Text = s("Clear", "Tyhjennä");
			labelSimDown.Text = s("downloads at a time", "latausta kerrallaan");
			menuRecordNow.Text = s("Record...", "Nauhoita...");
            // Without a close-action argument, the first enabled option wins, in the order shut
            // down, hibernate, sleep, log off, close program. If none is enabled the checkbox is
            // hidden.
            if (argCloseAction == null)
            {
                if (setShowShutDown)
                {
                    checkShutDown.Text = s("Shut down PC when queue completed", "Sammuta PC kun jono on valmis");
                    checkShutDown.Visible = true;
                }
                else if (setShowHibernate)
                {
                    checkShutDown.Text = s("Hibernate PC when queue completed", "Laita PC horrostilaan kun jono on valmis");
                    checkShutDown.Visible = true;
                }
                else if (setShowSleep)
                {
                    checkShutDown.Text = s("Sleep PC when queue completed", "Laita PC lepotilaan kun jono on valmis");
                    checkShutDown.Visible = true;
                }
                else if (setShowLogOff)
                {
                    checkShutDown.Text = s("Log off when queue completed", "Kirjaudu ulos kun jono on valmis");
                    checkShutDown.Visible = true;
                }
                else if (setShowCloseFF)
                {
                    checkShutDown.Text = s("Close FlickFetch when queue completed", "Sulje FlickFetch kun jono on valmis");
                    checkShutDown.Visible = true;
                }
                else
                {
                    checkShutDown.Visible = false;
                }
            }
            else
            {
                // A close-action argument overrides the saved options: all flags are cleared and
                // only the matching one is set. For any value other than the four listed, all
                // flags stay false and the checkbox keeps its current visibility and text.
                setShowShutDown = setShowHibernate = setShowSleep = setShowLogOff = setShowCloseFF = false;
                if (argCloseAction == "shutdown")
                {
                    checkShutDown.Text = s("Shut down PC when queue completed", "Sammuta PC kun jono on valmis");
                    checkShutDown.Visible = true;
                    setShowShutDown = true;
                }
                else if (argCloseAction == "hibernate")
                {
                    checkShutDown.Text = s("Hibernate PC when queue completed", "Laita PC horrostilaan kun jono on valmis");
                    checkShutDown.Visible = true;
                    setShowHibernate = true;
                }
                else if (argCloseAction == "sleep")
                {
                    checkShutDown.Text = s("Sleep PC when queue completed", "Laita PC lepotilaan kun jono on valmis");
                    checkShutDown.Visible = true;
                    setShowSleep = true;
                }
                else if (argCloseAction == "logoff")
                {
                    checkShutDown.Text = s("Log off when queue completed", "Kirjaudu ulos kun jono on valmis");
                    checkShutDown.Visible = true;
                    setShowLogOff = true;
                }
            }
			// These positions are chained. Each control is placed relative to another control's
			// edge after its text has changed, so this must run after the text assignments above.
			checkShutDown.Left = btnListActions.Left - checkShutDown.Width - 10;
			numericSimDown.Left = checkRunQueue.Right + 10;
			labelSimDown.Left = numericSimDown.Right + 5;
			// Copies the current number of simultaneous downloads from the spinner.
			setSimDown = (int)numericSimDown.Value;
			// Column 3 holds the status text. A status that matches either language's wording is
			// rewritten in the current language, and other statuses are left as they are.
			foreach (ListViewItem itemLoop in lstList.Items)
			{
				string stat = itemLoop.SubItems[3].Text;
				if (stat == "Ready" || stat == "Valmis")
				{
					itemLoop.SubItems[3].Text = s("Ready", "Valmis");
				}
				if (stat == "Failed" || stat == "Epäonnistunut")
				{
					itemLoop.SubItems[3].Text = s("Failed", "Epäonnistunut");
				}
				if (stat == "Preparing" || stat == "Valmistellaan...")
				{
					itemLoop.SubItems[3].Text = s("Preparing...", "Valmistellaan...");
				}
				if (stat == "Connecting..." || stat == "Yhdistetään...")
				{
					itemLoop.SubItems[3].Text = s("Connecting...", "Yhdistetään...");
				}
				if (stat == "Queued" || stat == "Jonossa")
				{
					itemLoop.SubItems[3].Text = s("Queued", "Jonossa");
				}
			}
			#endregion
			// Called last, so it runs after all the texts above have been set.
			SendLanguage();
		}

		/// <summary>
		/// Adds the 3D separator lines: one under the top panel, and two near the status strip
		/// unless all controls are hidden. The lower ones sit at the strip's top and 51 scaled
		/// pixels above it, e.g. 63 pixels at a scale height of 120.
		/// </summary>
		private void makeLines()
		{
			line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			if (!argHideall)
			{
				// Named "line1" and "line2" so they can be found by name later.
				line2(statusStrip1.Top - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, "line1");
			}
			if (!argHideall)
			{
				line2(statusStrip1.Top, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, "line2");
			}
		}

		/// <summary>
		/// Draws a separator as a 2-pixel-high label with a Fixed3D border, one pixel wider than
		/// panel1. BringToFront keeps it above other controls in the same position.
		/// </summary>
		private void line(int top, AnchorStyles a)
		{
			Label linelabel = new Label();
			linelabel.Top = top;
			linelabel.Left = 0;
			linelabel.AutoSize = false;
			linelabel.Height = 2;
			linelabel.Width = panel1.Width + 1;
			linelabel.BorderStyle = BorderStyle.Fixed3D;
			linelabel.Anchor = a;
			this.Controls.Add(linelabel);
			linelabel.BringToFront();
		}

		/// <summary>
		/// Same as line, but also sets the label's Name so it can be looked up in Controls.
		/// </summary>
		private void line2(int top, AnchorStyles a, string name)
		{
			Label linelabel = new Label();
			linelabel.Name = name;
			linelabel.Top = top;
			linelabel.Left = 0;
			linelabel.AutoSize = false;
			linelabel.Height = 2;
			linelabel.Width = panel1.Width + 1;
			linelabel.BorderStyle = BorderStyle.Fixed3D;
			linelabel.Anchor = a;
			this.Controls.Add(linelabel);
			linelabel.BringToFront();
		}

		#endregion

		#region (Functions)

		/// <summary>
		/// Removes one placeholder from each of the six tag templates for this source type: artist,
		/// album, title, year, comment and genre.
		/// </summary>
		private void removeRadioTags(string tag)
		{
			areenaRadioIdArtist = RemoveTag(areenaRadioIdArtist, tag);
			areenaRadioIdAlbum = RemoveTag(areenaRadioIdAlbum, tag);
			areenaRadioIdTitle = RemoveTag(areenaRadioIdTitle, tag);
			areenaRadioIdYear = RemoveTag(areenaRadioIdYear, tag);
			areenaRadioIdComment = RemoveTag(areenaRadioIdComment, tag);
			areenaRadioIdGenre = RemoveTag(areenaRadioIdGenre, tag);
		}

		private void removeElavaArkistoRadioTags(string tag)
		{
			elavaArkistoRadioIdArtist = RemoveTag(elavaArkistoRadioIdArtist, tag);
			elavaArkistoRadioIdAlbum = RemoveTag(elavaArkistoRadioIdAlbum, tag);
			elavaArkistoRadioIdTitle = RemoveTag(elavaArkistoRadioIdTitle, tag);
			elavaArkistoRadioIdYear = RemoveTag(elavaArkistoRadioIdYear, tag);
			elavaArkistoRadioIdComment = RemoveTag(elavaArkistoRadioIdComment, tag);
			elavaArkistoRadioIdGenre = RemoveTag(elavaArkistoRadioIdGenre, tag);
		}

		private void removeRadioLiveTags(string tag)
		{
			areenaRadioLiveIdArtist = RemoveTag(areenaRadioLiveIdArtist, tag);
			areenaRadioLiveIdAlbum = RemoveTag(areenaRadioLiveIdAlbum, tag);
			areenaRadioLiveIdTitle = RemoveTag(areenaRadioLiveIdTitle, tag);
			areenaRadioLiveIdYear = RemoveTag(areenaRadioLiveIdYear, tag);
			areenaRadioLiveIdComment = RemoveTag(areenaRadioLiveIdComment, tag);
			areenaRadioLiveIdGenre = RemoveTag(areenaRadioLiveIdGenre, tag);
		}

        private void removeSuplaTags(string tag)
        {
            suplaIdArtist = RemoveTag(suplaIdArtist, tag);
            suplaIdAlbum = RemoveTag(suplaIdAlbum, tag);
            suplaIdTitle = RemoveTag(suplaIdTitle, tag);
            suplaIdYear = RemoveTag(suplaIdYear, tag);
            suplaIdComment = RemoveTag(suplaIdComment, tag);
            suplaIdGenre = RemoveTag(suplaIdGenre, tag);
        }

		/// <summary>
		/// Cuts text to at most limit characters and trims the cut result, so it can end up shorter
		/// than limit. A limit of 0 or less, or null text, is returned unchanged.
		/// </summary>
		string limitLen(string text, int limit)
		{
			if (limit > 0 && text != null)
			{
				if (text.Length > limit)
				{
					text = text.Substring(0, limit).Trim();
				}
			}
			return text;
		}

		/// <summary>
		/// Like limitLen, but when cut it appends "..." and removes newline sequences. The result
		/// can therefore be up to three characters longer than limit, minus what trimming removed.
		/// Text that is not cut keeps its newlines.
		/// </summary>
		string limitDescLen(string text, int limit)
		{
            try
            {
                if (text != null)
                {
                    if (limit > 0)
                    {
                        if (text.Length > limit)
                        {
                            text = text.Substring(0, limit).Trim() + "...";
                            text = text.Replace(Environment.NewLine, "");
                        }
                    }
                }
                return text;
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return text;
            }
		}

		/// <summary>
		/// First counts the non-overlapping matches of tag, then removes the first remaining match
		/// that many times. Example: in "%program% - %date% - %title%" with tag "%date%", index is
		/// 12 and len is 17. The previous % is at 8, so a is 9, and Remove(9, 9) leaves "%program%
		/// - %title%". The separator before the placeholder goes with it.
		/// </summary>
		string RemoveTag(string str, string tag)
		{
			try
			{
				int c = 0;
				int cc = 0;
				while ((cc = str.IndexOf(tag, cc, StringComparison.InvariantCulture)) != -1)
				{
					cc += tag.Length;
					++c;
				}

				for (int i = 0; i < c; i++)
				{
					if (str.IndexOf(tag) != -1)
					{
						int index = str.IndexOf(tag);
						int len = index + tag.Length - 1;

						// If a % sits at or before index, the cut starts right after the % before
						// the tag. Otherwise it starts at the string's beginning.
						int a = index;
						if (str.LastIndexOf("%", index) > 0)
						{
							a = str.LastIndexOf("%", index - 1) + 1;
						}
						else
						{
							a = 0;
						}

						// oldpos and oldposOuter are the nearest % and < before the tag. If a < is
						// closer than any % and a > follows the tag, the tag is inside an optional
						// <...> group.
						int oldpos = 0;
						if (index > 0)
						{
							oldpos = str.LastIndexOf("%", index - 1);
						}
						int oldposOuter = 0;
						if (index > 0)
						{
							oldposOuter = str.LastIndexOf("<", index - 1);
						}
						int nextposOuter = str.IndexOf(">", len);
						// Removing a whole group example: in "<%schedulername% - >%channel% -
						// %currentdate%" with tag "%schedulername%", the < is at 0, no % precedes
						// it and > is at 19. Remove(0, 20) leaves "%channel% - %currentdate%".
						if (oldposOuter > oldpos && nextposOuter > len)
						{
							//outer tag
							int nextpos2 = str.IndexOf("|", len);
							// If a | appears after the tag but before the closing >, only the part
							// from < through that | is removed. The rest of the group and its >
							// stay, for RemoveMarks to clean up.
							if (nextpos2 < nextposOuter && nextpos2 > 0)
							{
								str = str.Remove(oldposOuter, nextpos2 + 1 - oldposOuter);
							}
							else
							{
								str = str.Remove(oldposOuter, nextposOuter + 1 - oldposOuter);
							}
						}
						else
						{
							str = str.Remove(a, len + 1 - a);
						}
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
		/// Strips every &lt;, &gt; and | character. It runs after the placeholder removals so the
		/// remaining optional group text appears without its markers. Null input is logged and
		/// returned.
		/// </summary>
		string RemoveMarks(string str)
		{
			try
			{
				return str.Replace("<", "").Replace(">", "").Replace("|", "");
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
				return str;
			}
		}

		#endregion
	}
}
