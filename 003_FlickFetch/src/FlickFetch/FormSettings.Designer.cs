namespace FlickFetch
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormSettings : Form, IMessageFilter
    {
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("General");
            TreeNode treeNode2 = new TreeNode("Filenames");
            TreeNode treeNode3 = new TreeNode("Colors");
            TreeNode treeNode4 = new TreeNode("Icons and name");
            TreeNode treeNode5 = new TreeNode("Main window");
            TreeNode treeNode6 = new TreeNode("Queue");
            TreeNode treeNode7 = new TreeNode("Downloader");
            TreeNode treeNode8 = new TreeNode("Scheduler");
            TreeNode treeNode9 = new TreeNode("Program list");
            TreeNode treeNode10 = new TreeNode("Episode list");
            TreeNode treeNode11 = new TreeNode("Info window");
            TreeNode treeNode12 = new TreeNode("Updates");
            TreeNode treeNode13 = new TreeNode("Date format");
            TreeNode treeNode14 = new TreeNode("Database");
            TreeNode treeNode15 = new TreeNode("Language");
            TreeNode treeNode16 = new TreeNode("Hotkeys");
            TreeNode treeNode17 = new TreeNode("Template");
            TreeNode treeNode18 = new TreeNode("Tweaks");
            TreeNode treeNode19 = new TreeNode("Common settings     ", new TreeNode[] { treeNode1, treeNode2, treeNode3, treeNode4, treeNode5, treeNode6, treeNode7, treeNode8, treeNode9, treeNode10, treeNode11, treeNode12, treeNode13, treeNode14, treeNode15, treeNode16, treeNode17, treeNode18 });
            TreeNode treeNode20 = new TreeNode("Filename");
            TreeNode treeNode21 = new TreeNode("Parameters");
            TreeNode treeNode22 = new TreeNode("Quality");
            TreeNode treeNode23 = new TreeNode("Batch");
            TreeNode treeNode24 = new TreeNode("Subtitles");
            TreeNode treeNode25 = new TreeNode("Areena TV     ", new TreeNode[] { treeNode20, treeNode21, treeNode22, treeNode23, treeNode24 });
            TreeNode treeNode26 = new TreeNode("Filename");
            TreeNode treeNode27 = new TreeNode("Parameters");
            TreeNode treeNode28 = new TreeNode("Batch");
            TreeNode treeNode29 = new TreeNode("Channels");
            TreeNode treeNode30 = new TreeNode("Areena TV Live     ", new TreeNode[] { treeNode26, treeNode27, treeNode28, treeNode29 });
            TreeNode treeNode31 = new TreeNode("Filename");
            TreeNode treeNode32 = new TreeNode("Parameters");
            TreeNode treeNode33 = new TreeNode("Batch");
            TreeNode treeNode34 = new TreeNode("ID3 tag");
            TreeNode treeNode35 = new TreeNode("Areena Radio     ", new TreeNode[] { treeNode31, treeNode32, treeNode33, treeNode34 });
            TreeNode treeNode36 = new TreeNode("Filename");
            TreeNode treeNode37 = new TreeNode("Parameters");
            TreeNode treeNode38 = new TreeNode("Batch");
            TreeNode treeNode39 = new TreeNode("ID3 tag");
            TreeNode treeNode40 = new TreeNode("Channels");
            TreeNode treeNode41 = new TreeNode("Areena Radio Live     ", new TreeNode[] { treeNode36, treeNode37, treeNode38, treeNode39, treeNode40 });
            TreeNode treeNode42 = new TreeNode("Filename");
            TreeNode treeNode43 = new TreeNode("Parameters");
            TreeNode treeNode44 = new TreeNode("Batch");
            TreeNode treeNode45 = new TreeNode("Elävä Arkisto TV       ", new TreeNode[] { treeNode42, treeNode43, treeNode44 });
            TreeNode treeNode46 = new TreeNode("Filename");
            TreeNode treeNode47 = new TreeNode("Parameters");
            TreeNode treeNode48 = new TreeNode("Batch");
            TreeNode treeNode49 = new TreeNode("ID3 tag");
            TreeNode treeNode50 = new TreeNode("Elävä Arkisto Radio         ", new TreeNode[] { treeNode46, treeNode47, treeNode48, treeNode49 });
            TreeNode treeNode51 = new TreeNode("Filename");
            TreeNode treeNode52 = new TreeNode("Parameters");
            TreeNode treeNode53 = new TreeNode("Quality");
            TreeNode treeNode54 = new TreeNode("Batch");
            TreeNode treeNode55 = new TreeNode("Ruutu     ", new TreeNode[] { treeNode51, treeNode52, treeNode53, treeNode54 });
            TreeNode treeNode56 = new TreeNode("Filename");
            TreeNode treeNode57 = new TreeNode("Parameters");
            TreeNode treeNode58 = new TreeNode("Batch");
            TreeNode treeNode59 = new TreeNode("ID3");
            TreeNode treeNode60 = new TreeNode("Supla     ", new TreeNode[] { treeNode56, treeNode57, treeNode58, treeNode59 });
            ListViewGroup listViewGroup1 = new ListViewGroup("Program list", HorizontalAlignment.Left);
            ListViewGroup listViewGroup2 = new ListViewGroup("Episode list", HorizontalAlignment.Left);
            ListViewGroup listViewGroup3 = new ListViewGroup("Main window", HorizontalAlignment.Left);
            ListViewItem listViewItem1 = new ListViewItem(new string[] { "New episodes found", "Red", "Normal" }, -1);
            ListViewItem listViewItem2 = new ListViewItem(new string[] { "Disabled episodes", "#999999", "Normal" }, -1);
            ListViewItem listViewItem3 = new ListViewItem(new string[] { "Selected / not downloaded", "#000000", "Normal" }, -1);
            ListViewItem listViewItem4 = new ListViewItem(new string[] { "Selected / downloaded", "#000000", "Normal" }, -1);
            ListViewItem listViewItem5 = new ListViewItem(new string[] { "Unselected / not downloaded", "#000000", "Normal" }, -1);
            ListViewItem listViewItem6 = new ListViewItem(new string[] { "Unselected / downloaded", "#0000FF", "Normal" }, -1);
            ListViewItem listViewItem7 = new ListViewItem(new string[] { "Added to list", "#555555", "Italic" }, -1);
            ListViewItem listViewItem8 = new ListViewItem(new string[] { "Program name", "Black", "Bold" }, -1);
            ListViewItem listViewItem9 = new ListViewItem(new string[] { "Normal text", "Black", "Normal" }, -1);
            ListViewItem listViewItem10 = new ListViewItem(new string[] { "Subtitles", "#555555", "Normal" }, -1);
            ListViewItem listViewItem11 = new ListViewItem(new string[] { "Error message", "Red", "Normal" }, -1);
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            btnVariables = new System.Windows.Forms.Button();
            contextMenu1 = new System.Windows.Forms.ContextMenu();
            menuItemNamePath = new System.Windows.Forms.MenuItem();
            menuItemNameOnly = new System.Windows.Forms.MenuItem();
            menuItemFolder = new System.Windows.Forms.MenuItem();
            menuItemSeriesName = new System.Windows.Forms.MenuItem();
            menuItemSeriesNameOnly = new System.Windows.Forms.MenuItem();
            menuItemSeriesFolder = new System.Windows.Forms.MenuItem();
            menuItemLink = new System.Windows.Forms.MenuItem();
            menuItemSub = new System.Windows.Forms.MenuItem();
            menuItemDownload = new System.Windows.Forms.MenuItem();
            menuItemId3 = new System.Windows.Forms.MenuItem();
            menuItemQuality = new System.Windows.Forms.MenuItem();
            menuItemSchedulerName = new System.Windows.Forms.MenuItem();
            menuItemProgram = new System.Windows.Forms.MenuItem();
            menuItemDate = new System.Windows.Forms.MenuItem();
            menuItemCurrentDate = new System.Windows.Forms.MenuItem();
            menuItemSeason = new System.Windows.Forms.MenuItem();
            menuItemEpisode = new System.Windows.Forms.MenuItem();
            menuItemTitle = new System.Windows.Forms.MenuItem();
            menuItemTopic = new System.Windows.Forms.MenuItem();
            menuItemChannel = new System.Windows.Forms.MenuItem();
            menuItemDesc = new System.Windows.Forms.MenuItem();
            menuItemSeriesDesc = new System.Windows.Forms.MenuItem();
            menuItemYear = new System.Windows.Forms.MenuItem();
            menuItemMonth = new System.Windows.Forms.MenuItem();
            menuItemDay = new System.Windows.Forms.MenuItem();
            menuItemHour = new System.Windows.Forms.MenuItem();
            menuItemMin = new System.Windows.Forms.MenuItem();
            menuItemSec = new System.Windows.Forms.MenuItem();
            menuItemAge = new System.Windows.Forms.MenuItem();
            menuItemId = new System.Windows.Forms.MenuItem();
            menuItemSeriesId = new System.Windows.Forms.MenuItem();
            menuItemMediaType = new System.Windows.Forms.MenuItem();
            menuItemType = new System.Windows.Forms.MenuItem();
            menuItemDuration = new System.Windows.Forms.MenuItem();
            menuItemDurationMin = new System.Windows.Forms.MenuItem();
            menuItemVideoIndex = new System.Windows.Forms.MenuItem();
            menuItemAudioIndex = new System.Windows.Forms.MenuItem();
            panelRight = new System.Windows.Forms.Panel();
            panelLeft = new System.Windows.Forms.Panel();
            visualStylesTreeView1 = new VisualStylesTreeView();
            txtAreenaRadioLiveChannels = new System.Windows.Forms.TabControl();
            General = new System.Windows.Forms.TabPage();
            panelCommonGeneral = new System.Windows.Forms.Panel();
            groupAdditionalFiles = new System.Windows.Forms.GroupBox();
            labelAdditionalFiles = new System.Windows.Forms.Label();
            checkSaveSeriesPicture = new System.Windows.Forms.CheckBox();
            checkSaveDesc = new System.Windows.Forms.CheckBox();
            checkSaveAddress = new System.Windows.Forms.CheckBox();
            checkSavePicture = new System.Windows.Forms.CheckBox();
            checkSaveSeriesDesc = new System.Windows.Forms.CheckBox();
            checkSaveSeriesAddress = new System.Windows.Forms.CheckBox();
            groupDownloadFolder = new System.Windows.Forms.GroupBox();
            labelFolder = new System.Windows.Forms.Label();
            btnSelectFolder = new System.Windows.Forms.Button();
            txtFolder = new System.Windows.Forms.TextBox();
            groupOptions = new System.Windows.Forms.GroupBox();
            checkStartMinimized = new System.Windows.Forms.CheckBox();
            checkMultiple = new System.Windows.Forms.CheckBox();
            checkDRM = new System.Windows.Forms.CheckBox();
            checkMinimizeToTray = new System.Windows.Forms.CheckBox();
            checkTrayIcon = new System.Windows.Forms.CheckBox();
            checkBalloon = new System.Windows.Forms.CheckBox();
            Filenames = new System.Windows.Forms.TabPage();
            panelCommonFilenames = new System.Windows.Forms.Panel();
            groupFilenames = new System.Windows.Forms.GroupBox();
            btnRemoveReplace = new System.Windows.Forms.Button();
            labelVariableLimit = new System.Windows.Forms.Label();
            btnModifyReplace = new System.Windows.Forms.Button();
            numericVariableLimit = new System.Windows.Forms.NumericUpDown();
            btnAddReplace = new System.Windows.Forms.Button();
            checkVariableLimit = new System.Windows.Forms.CheckBox();
            lstReplace = new VisualStylesListView();
            clmFrom = new System.Windows.Forms.ColumnHeader();
            clmTo = new System.Windows.Forms.ColumnHeader();
            checkReplaceColon = new System.Windows.Forms.CheckBox();
            checkReplaceSpecialChars = new System.Windows.Forms.CheckBox();
            checkReplaceSpacesDots = new System.Windows.Forms.CheckBox();
            checkReplaceSpacesUnder = new System.Windows.Forms.CheckBox();
            Colors = new System.Windows.Forms.TabPage();
            panelCommonColors = new System.Windows.Forms.Panel();
            groupColors = new System.Windows.Forms.GroupBox();
            btnChangeStyle = new System.Windows.Forms.Button();
            btnRestoreDefault = new System.Windows.Forms.Button();
            btnChangeColor = new System.Windows.Forms.Button();
            lstColors = new VisualStylesListView();
            clmTarget = new System.Windows.Forms.ColumnHeader();
            clmColor = new System.Windows.Forms.ColumnHeader();
            clmStyle = new System.Windows.Forms.ColumnHeader();
            Icons = new System.Windows.Forms.TabPage();
            panelCommonIconsAndName = new System.Windows.Forms.Panel();
            groupIconsAndName = new System.Windows.Forms.GroupBox();
            linkGetNotifyIcon = new System.Windows.Forms.LinkLabel();
            linkGetAppIcon = new System.Windows.Forms.LinkLabel();
            txtUseCustomAppName = new System.Windows.Forms.TextBox();
            checkUseCustomAppName = new System.Windows.Forms.CheckBox();
            txtUseCustomNotifyIcon = new System.Windows.Forms.TextBox();
            btnSelectNotifyIcon = new System.Windows.Forms.Button();
            txtUseCustomAppIcon = new System.Windows.Forms.TextBox();
            btnSelectAppIcon = new System.Windows.Forms.Button();
            checkUseCustomAppIcon = new System.Windows.Forms.CheckBox();
            checkUseCustomNotifyIcon = new System.Windows.Forms.CheckBox();
            MainWindow = new System.Windows.Forms.TabPage();
            panelCommonMainWindow = new System.Windows.Forms.Panel();
            groupShowShutDown = new System.Windows.Forms.GroupBox();
            radioCloseFF = new System.Windows.Forms.RadioButton();
            radioNone = new System.Windows.Forms.RadioButton();
            radioLogOff = new System.Windows.Forms.RadioButton();
            radioSleep = new System.Windows.Forms.RadioButton();
            radioHibernate = new System.Windows.Forms.RadioButton();
            radioShutDown = new System.Windows.Forms.RadioButton();
            groupMainWindow = new System.Windows.Forms.GroupBox();
            checkPopMinimizedOnly = new System.Windows.Forms.CheckBox();
            checkPopMainWindow = new System.Windows.Forms.CheckBox();
            checkDescLimit = new System.Windows.Forms.CheckBox();
            labelDescLimit = new System.Windows.Forms.Label();
            numericDescLimit = new System.Windows.Forms.NumericUpDown();
            checkShowLinks = new System.Windows.Forms.CheckBox();
            checkMonitorClipToggle = new System.Windows.Forms.CheckBox();
            checkMonitorClip = new System.Windows.Forms.CheckBox();
            checkKeepOnTop = new System.Windows.Forms.CheckBox();
            checkRememberSize = new System.Windows.Forms.CheckBox();
            checkRememberWindow = new System.Windows.Forms.CheckBox();
            Queue = new System.Windows.Forms.TabPage();
            panelCommonQueue = new System.Windows.Forms.Panel();
            groupQueue = new System.Windows.Forms.GroupBox();
            checkUseProgressBar = new System.Windows.Forms.CheckBox();
            checkAutoSizeColumns = new System.Windows.Forms.CheckBox();
            txtQFile = new System.Windows.Forms.TextBox();
            labelQFile = new System.Windows.Forms.Label();
            txtQFolder = new System.Windows.Forms.TextBox();
            btnSelectQFolder = new System.Windows.Forms.Button();
            labelQFolder = new System.Windows.Forms.Label();
            checkTerminate = new System.Windows.Forms.CheckBox();
            checkRememberColumns = new System.Windows.Forms.CheckBox();
            checkAutoSave = new System.Windows.Forms.CheckBox();
            checkClearDownloaded = new System.Windows.Forms.CheckBox();
            Downloader = new System.Windows.Forms.TabPage();
            panelCommonDownloader = new System.Windows.Forms.Panel();
            groupPercentOk = new System.Windows.Forms.GroupBox();
            labelPercentOk = new System.Windows.Forms.Label();
            numericPercentOk = new System.Windows.Forms.NumericUpDown();
            groupDownloaderRetry = new System.Windows.Forms.GroupBox();
            labelTimeoutSeconds = new System.Windows.Forms.Label();
            numericTimeout = new System.Windows.Forms.NumericUpDown();
            labelTimeout = new System.Windows.Forms.Label();
            numericRetries = new System.Windows.Forms.NumericUpDown();
            labelRetries = new System.Windows.Forms.Label();
            groupDownloader = new System.Windows.Forms.GroupBox();
            checkRestartErrors = new System.Windows.Forms.CheckBox();
            checkLog = new System.Windows.Forms.CheckBox();
            checkLiveRecordMinimized = new System.Windows.Forms.CheckBox();
            checkDownloaderHidden = new System.Windows.Forms.CheckBox();
            checkOverwrite = new System.Windows.Forms.CheckBox();
            checkKeepOnTopDownloader = new System.Windows.Forms.CheckBox();
            checkRememberWindowDownloader = new System.Windows.Forms.CheckBox();
            checkShowConsole = new System.Windows.Forms.CheckBox();
            checkDownloaderMinimized = new System.Windows.Forms.CheckBox();
            checkLeaveOpen = new System.Windows.Forms.CheckBox();
            groupDownloaderIconSize = new System.Windows.Forms.GroupBox();
            radioIcon24 = new System.Windows.Forms.RadioButton();
            radioIcon16 = new System.Windows.Forms.RadioButton();
            radioIcon32 = new System.Windows.Forms.RadioButton();
            Scheduler = new System.Windows.Forms.TabPage();
            panelCommonScheduler = new System.Windows.Forms.Panel();
            groupScheduler = new System.Windows.Forms.GroupBox();
            txtSFile = new System.Windows.Forms.TextBox();
            labelSFile = new System.Windows.Forms.Label();
            txtSFolder = new System.Windows.Forms.TextBox();
            btnSelectSFolder = new System.Windows.Forms.Button();
            labelSFolder = new System.Windows.Forms.Label();
            checkRememberSizeScheduler = new System.Windows.Forms.CheckBox();
            checkRememberWindowScheduler = new System.Windows.Forms.CheckBox();
            checkKeepOnTopScheduler = new System.Windows.Forms.CheckBox();
            ProgramList = new System.Windows.Forms.TabPage();
            panelCommonProgramList = new System.Windows.Forms.Panel();
            groupSkip = new System.Windows.Forms.GroupBox();
            checkUlkomailla = new System.Windows.Forms.CheckBox();
            groupTimer = new System.Windows.Forms.GroupBox();
            labelTimerMinutes = new System.Windows.Forms.Label();
            labelTimer = new System.Windows.Forms.Label();
            numericTimer = new System.Windows.Forms.NumericUpDown();
            groupProgramList = new System.Windows.Forms.GroupBox();
            txtPLFilterFile = new System.Windows.Forms.TextBox();
            labelPLFilterFile = new System.Windows.Forms.Label();
            txtPLFilterFolder = new System.Windows.Forms.TextBox();
            btnSelectPLFilterFolder = new System.Windows.Forms.Button();
            labelPLFilterFolder = new System.Windows.Forms.Label();
            checkProgramListAutoSizeColumns = new System.Windows.Forms.CheckBox();
            checkProgramListRememberColumns = new System.Windows.Forms.CheckBox();
            checkGetAreenaNames = new System.Windows.Forms.CheckBox();
            txtPLFile = new System.Windows.Forms.TextBox();
            labelPLFile = new System.Windows.Forms.Label();
            txtPLFolder = new System.Windows.Forms.TextBox();
            btnSelectPLFolder = new System.Windows.Forms.Button();
            labelPLFolder = new System.Windows.Forms.Label();
            checkRememberSizeProgramList = new System.Windows.Forms.CheckBox();
            checkRememberWindowProgramList = new System.Windows.Forms.CheckBox();
            checkKeepOnTopProgramList = new System.Windows.Forms.CheckBox();
            EpisodeList = new System.Windows.Forms.TabPage();
            panelCommonEpisodeList = new System.Windows.Forms.Panel();
            groupEpisodeList = new System.Windows.Forms.GroupBox();
            checkEpisodeListRememberColumns = new System.Windows.Forms.CheckBox();
            checkRememberSizeEpisodeList = new System.Windows.Forms.CheckBox();
            checkRememberWindowEpisodeList = new System.Windows.Forms.CheckBox();
            checkKeepOnTopEpisodeList = new System.Windows.Forms.CheckBox();
            InfoWindow = new System.Windows.Forms.TabPage();
            panelCommonInfoWindow = new System.Windows.Forms.Panel();
            groupInfoWindow = new System.Windows.Forms.GroupBox();
            checkRememberSizeInfoWindow = new System.Windows.Forms.CheckBox();
            checkRememberWindowInfoWindow = new System.Windows.Forms.CheckBox();
            Updates = new System.Windows.Forms.TabPage();
            panelCommonUpdates = new System.Windows.Forms.Panel();
            groupUpdates = new System.Windows.Forms.GroupBox();
            checkShowNews = new System.Windows.Forms.CheckBox();
            checkDownloaderUpdates = new System.Windows.Forms.CheckBox();
            linkCheck = new System.Windows.Forms.LinkLabel();
            checkMissingDownloaders = new System.Windows.Forms.CheckBox();
            checkUpdates = new System.Windows.Forms.CheckBox();
            checkMissing = new System.Windows.Forms.CheckBox();
            Date = new System.Windows.Forms.TabPage();
            panelCommonDate = new System.Windows.Forms.Panel();
            groupVideoDateTime = new System.Windows.Forms.GroupBox();
            checkUseCustomVideoDateString = new System.Windows.Forms.CheckBox();
            txtCustomVideoDateString = new System.Windows.Forms.TextBox();
            labelCustomVideoDateString = new System.Windows.Forms.Label();
            labelDefaultVideoDateString = new System.Windows.Forms.Label();
            txtDefaultVideoDateString = new System.Windows.Forms.TextBox();
            groupCurrentDateTime = new System.Windows.Forms.GroupBox();
            checkUseCustomCurrentDateString = new System.Windows.Forms.CheckBox();
            txtCustomCurrentDateString = new System.Windows.Forms.TextBox();
            labelCustomCurrentDateString = new System.Windows.Forms.Label();
            labelDefaultCurrentDateString = new System.Windows.Forms.Label();
            txtDefaultCurrentDateString = new System.Windows.Forms.TextBox();
            Database1 = new System.Windows.Forms.TabPage();
            panelCommonDatabase = new System.Windows.Forms.Panel();
            groupDatabase = new System.Windows.Forms.GroupBox();
            checkDatabaseRememberColumns = new System.Windows.Forms.CheckBox();
            checkRememberSizeDatabase = new System.Windows.Forms.CheckBox();
            checkRememberWindowDatabase = new System.Windows.Forms.CheckBox();
            txtDBFile = new System.Windows.Forms.TextBox();
            labelDBFile = new System.Windows.Forms.Label();
            txtDBFolder = new System.Windows.Forms.TextBox();
            btnSelectDBFolder = new System.Windows.Forms.Button();
            labelDBFolder = new System.Windows.Forms.Label();
            linkViewDatabase = new System.Windows.Forms.LinkLabel();
            checkKeepDatabase = new System.Windows.Forms.CheckBox();
            linkClearDatabase = new System.Windows.Forms.LinkLabel();
            groupVideoExistList = new System.Windows.Forms.GroupBox();
            radioDatabaseAskList = new System.Windows.Forms.RadioButton();
            radioDatabaseSkipList = new System.Windows.Forms.RadioButton();
            radioDatabaseAgainList = new System.Windows.Forms.RadioButton();
            groupVideoExist = new System.Windows.Forms.GroupBox();
            radioDatabaseAsk = new System.Windows.Forms.RadioButton();
            radioDatabaseSkip = new System.Windows.Forms.RadioButton();
            radioDatabaseAgain = new System.Windows.Forms.RadioButton();
            Language = new System.Windows.Forms.TabPage();
            panelCommonLanguage = new System.Windows.Forms.Panel();
            labelHotkeyChangeWarningn = new System.Windows.Forms.Label();
            groupLanguage = new System.Windows.Forms.GroupBox();
            comboLanguage = new System.Windows.Forms.ComboBox();
            labelLanguage = new System.Windows.Forms.Label();
            Hotkeys = new System.Windows.Forms.TabPage();
            panelCommonHotkeys = new System.Windows.Forms.Panel();
            groupHotkeys = new System.Windows.Forms.GroupBox();
            checkGlobalKeyWarning = new System.Windows.Forms.CheckBox();
            lstHotkeys = new VisualStylesListView();
            clmAction = new System.Windows.Forms.ColumnHeader();
            clmHotkey = new System.Windows.Forms.ColumnHeader();
            clmGlobal = new System.Windows.Forms.ColumnHeader();
            clmActivate = new System.Windows.Forms.ColumnHeader();
            clmNotification = new System.Windows.Forms.ColumnHeader();
            btnEditHotkey = new System.Windows.Forms.Button();
            btnRemoveHotkey = new System.Windows.Forms.Button();
            btnAddHotkey = new System.Windows.Forms.Button();
            Genres = new System.Windows.Forms.TabPage();
            panelCommonGenres = new System.Windows.Forms.Panel();
            groupBox5 = new System.Windows.Forms.GroupBox();
            txtGenreType = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label8 = new System.Windows.Forms.Label();
            txtGenreDestination = new System.Windows.Forms.TextBox();
            txtGenreSource = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            groupGenres = new System.Windows.Forms.GroupBox();
            lstGenre = new VisualStylesListViewEx();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            btnEditGenre = new System.Windows.Forms.Button();
            btnRemoveGenre = new System.Windows.Forms.Button();
            btnAddGenre = new System.Windows.Forms.Button();
            Template = new System.Windows.Forms.TabPage();
            panelCommonTemplate = new System.Windows.Forms.Panel();
            groupTemplateSeasons = new System.Windows.Forms.GroupBox();
            labelOutputSeasons = new System.Windows.Forms.Label();
            txtOutputSeasons = new System.Windows.Forms.TextBox();
            txtInputSeasons = new System.Windows.Forms.TextBox();
            labelInputSeasons = new System.Windows.Forms.Label();
            groupTemplateEpisodes = new System.Windows.Forms.GroupBox();
            labelOutputEpisodes = new System.Windows.Forms.Label();
            txtOutputEpisodes = new System.Windows.Forms.TextBox();
            txtInputEpisodes = new System.Windows.Forms.TextBox();
            labelInputEpisodes = new System.Windows.Forms.Label();
            groupTemplateSeries = new System.Windows.Forms.GroupBox();
            labelOutputSeries = new System.Windows.Forms.Label();
            txtOutputSeries = new System.Windows.Forms.TextBox();
            txtInputSeries = new System.Windows.Forms.TextBox();
            labelInputSeries = new System.Windows.Forms.Label();
            groupTemplateMovies = new System.Windows.Forms.GroupBox();
            labelOutputMovies = new System.Windows.Forms.Label();
            txtOutputMovies = new System.Windows.Forms.TextBox();
            txtInputMovies = new System.Windows.Forms.TextBox();
            labelInputMovies = new System.Windows.Forms.Label();
            Tweaks = new System.Windows.Forms.TabPage();
            panelCommonTweaks = new System.Windows.Forms.Panel();
            groupIdle = new System.Windows.Forms.GroupBox();
            checkDisableDisplayIdle = new System.Windows.Forms.CheckBox();
            checkDisableSystemIdle = new System.Windows.Forms.CheckBox();
            groupKeepDiskAlive = new System.Windows.Forms.GroupBox();
            labelSaveEveryMinutes = new System.Windows.Forms.Label();
            labelSaveEvery = new System.Windows.Forms.Label();
            numericSaveEvery = new System.Windows.Forms.NumericUpDown();
            txtKeepAliveFiles = new System.Windows.Forms.TextBox();
            labelKeepAliveFiles = new System.Windows.Forms.Label();
            AreenaTVFilename = new System.Windows.Forms.TabPage();
            panelAreenaTVFilename = new System.Windows.Forms.Panel();
            groupBox6 = new System.Windows.Forms.GroupBox();
            checkBox2 = new System.Windows.Forms.CheckBox();
            textBox2 = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            textBox1 = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            groupAreenaSeriesFilename = new System.Windows.Forms.GroupBox();
            checkAreenaUseCustomSeriesFilename = new System.Windows.Forms.CheckBox();
            txtAreenaCustomSeriesFilename = new System.Windows.Forms.TextBox();
            labelAreenaCustomSeriesFilename = new System.Windows.Forms.Label();
            groupAreenaFilename = new System.Windows.Forms.GroupBox();
            btnAreenaTvFilenameTest = new System.Windows.Forms.Button();
            checkAreenaReplaceAvaraLuonto = new System.Windows.Forms.CheckBox();
            checkAreenaPadEpisode = new System.Windows.Forms.CheckBox();
            checkAreenaUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtAreenaCustomFilename = new System.Windows.Forms.TextBox();
            labelAreenaCustomFilename = new System.Windows.Forms.Label();
            labelAreenaDefaultFilename = new System.Windows.Forms.Label();
            txtAreenaDefaultFilename = new System.Windows.Forms.TextBox();
            AreenaTVParameters = new System.Windows.Forms.TabPage();
            panelAreenaTVParameters = new System.Windows.Forms.Panel();
            groupBox13 = new System.Windows.Forms.GroupBox();
            txtAreenaFFmpegSubtitles = new System.Windows.Forms.TextBox();
            checkAreenaFFmpegUseCustom = new System.Windows.Forms.CheckBox();
            labelAreenaFFmpegSubtitles = new System.Windows.Forms.Label();
            txtAreenaFFmpegCustom = new System.Windows.Forms.TextBox();
            labelAreenaFFmpegCustomParameters = new System.Windows.Forms.Label();
            labelAreenaFFmpegDefaultParameters = new System.Windows.Forms.Label();
            txtAreenaFFmpegDefault = new System.Windows.Forms.TextBox();
            groupBox7 = new System.Windows.Forms.GroupBox();
            checkAreenaHdsdumpUseCustom = new System.Windows.Forms.CheckBox();
            txtAreenaHdsdumpCustom = new System.Windows.Forms.TextBox();
            labelAreenaHdsdumpCustomParameters = new System.Windows.Forms.Label();
            labelAreenaHdsdumpDefaultParameters = new System.Windows.Forms.Label();
            txtAreenaHdsdumpDefault = new System.Windows.Forms.TextBox();
            AreenaTVQuality = new System.Windows.Forms.TabPage();
            panelAreenaTVQuality = new System.Windows.Forms.Panel();
            groupAreenaTVQualityFFmpeg = new System.Windows.Forms.GroupBox();
            btnAreenaQualityMax = new System.Windows.Forms.Button();
            btnAreenaQualityRestore = new System.Windows.Forms.Button();
            numericAreenaQualityBitrate576 = new System.Windows.Forms.NumericUpDown();
            radioAreenaQualityResolution576 = new System.Windows.Forms.RadioButton();
            label7 = new System.Windows.Forms.Label();
            numericAreenaQualityResolutionCustom = new System.Windows.Forms.NumericUpDown();
            numericAreenaQualityBitrateCustom = new System.Windows.Forms.NumericUpDown();
            numericAreenaQualityBitrate1080 = new System.Windows.Forms.NumericUpDown();
            numericAreenaQualityBitrate720 = new System.Windows.Forms.NumericUpDown();
            numericAreenaQualityBitrate480 = new System.Windows.Forms.NumericUpDown();
            numericAreenaQualityBitrate360 = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            radioAreenaQualityResolutionCustom = new System.Windows.Forms.RadioButton();
            labelAreenaResolution = new System.Windows.Forms.Label();
            radioAreenaQualityResolution1080 = new System.Windows.Forms.RadioButton();
            radioAreenaQualityResolution720 = new System.Windows.Forms.RadioButton();
            radioAreenaQualityResolution480 = new System.Windows.Forms.RadioButton();
            radioAreenaQualityResolution360 = new System.Windows.Forms.RadioButton();
            labelAreenaBitrate = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            groupAreenaTVQualityHDSDump = new System.Windows.Forms.GroupBox();
            labelAreenaTVQualityHDSDumpParameters = new System.Windows.Forms.Label();
            txtAreenaTVQualityHDSDumpParameters = new System.Windows.Forms.TextBox();
            radioAreenaTVQualityHDSDumpMedium = new System.Windows.Forms.RadioButton();
            radioAreenaTVQualityHDSDumpLow = new System.Windows.Forms.RadioButton();
            radioAreenaTVQualityHDSDumpHigh = new System.Windows.Forms.RadioButton();
            AreenaTVBatch = new System.Windows.Forms.TabPage();
            panelAreenaTVBatch = new System.Windows.Forms.Panel();
            groupAreenaBatch = new System.Windows.Forms.GroupBox();
            btnAreenaBatchRestore = new System.Windows.Forms.Button();
            checkAreenaBatch = new System.Windows.Forms.CheckBox();
            txtAreenaBatch = new System.Windows.Forms.TextBox();
            AreenaTVSubtitles = new System.Windows.Forms.TabPage();
            panelAreenaTVSubtitles = new System.Windows.Forms.Panel();
            groupSubtitles = new System.Windows.Forms.GroupBox();
            checkAddSubtitlesToVideo = new System.Windows.Forms.CheckBox();
            checkSubtitlesDash = new System.Windows.Forms.CheckBox();
            labelSubEncoding = new System.Windows.Forms.Label();
            comboSubEncoding = new System.Windows.Forms.ComboBox();
            checkSubtitlesAddExt = new System.Windows.Forms.CheckBox();
            labelSelectSub = new System.Windows.Forms.Label();
            btnDown = new System.Windows.Forms.Button();
            btnUp = new System.Windows.Forms.Button();
            lstSub = new VisualStylesListView();
            clmExt = new System.Windows.Forms.ColumnHeader();
            clmDesc = new System.Windows.Forms.ColumnHeader();
            checkSubtitles = new System.Windows.Forms.CheckBox();
            checkAllSubtitles = new System.Windows.Forms.CheckBox();
            AreenaTVLiveFilename = new System.Windows.Forms.TabPage();
            panelAreenaTVLiveFilename = new System.Windows.Forms.Panel();
            groupAreenaTVLiveFilename = new System.Windows.Forms.GroupBox();
            checkAreenaTVLiveUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtAreenaTVLiveCustomFilename = new System.Windows.Forms.TextBox();
            labelAreenaTVLiveCustomFilename = new System.Windows.Forms.Label();
            labelAreenaTVLiveDefaultFilename = new System.Windows.Forms.Label();
            txtAreenaTVLiveDefaultFilename = new System.Windows.Forms.TextBox();
            AreenaTVLiveParameters = new System.Windows.Forms.TabPage();
            panelAreenaTVLiveParameters = new System.Windows.Forms.Panel();
            groupBox11 = new System.Windows.Forms.GroupBox();
            checkAreenaTVLiveFFmpegUseCustom = new System.Windows.Forms.CheckBox();
            txtAreenaTVLiveFFmpegCustom = new System.Windows.Forms.TextBox();
            labelAreenaTVLiveFFmpegCustomParameters = new System.Windows.Forms.Label();
            labelAreenaTVLiveFFmpegDefaultParameters = new System.Windows.Forms.Label();
            txtAreenaTVLiveFFmpegDefault = new System.Windows.Forms.TextBox();
            groupBox15 = new System.Windows.Forms.GroupBox();
            checkAreenaTVLiveHdsdumpUseCustom = new System.Windows.Forms.CheckBox();
            txtAreenaTVLiveHdsdumpCustom = new System.Windows.Forms.TextBox();
            labelAreenaTVLiveHdsdumpCustomParameters = new System.Windows.Forms.Label();
            labelAreenaTVLiveHdsdumpDefaultParameters = new System.Windows.Forms.Label();
            txtAreenaTVLiveHdsdumpDefault = new System.Windows.Forms.TextBox();
            AreenaTVLiveBatch = new System.Windows.Forms.TabPage();
            panelAreenaTVLiveBatch = new System.Windows.Forms.Panel();
            groupAreenaTVLiveBatch = new System.Windows.Forms.GroupBox();
            btnAreenaTVLiveBatchRestore = new System.Windows.Forms.Button();
            checkAreenaTVLiveBatch = new System.Windows.Forms.CheckBox();
            txtAreenaTVLiveBatch = new System.Windows.Forms.TextBox();
            AreenaTVLiveChannels = new System.Windows.Forms.TabPage();
            panelAreenaTVLiveChannels = new System.Windows.Forms.Panel();
            groupAreenaTVLiveChannels = new System.Windows.Forms.GroupBox();
            labelCustomAddress3 = new System.Windows.Forms.Label();
            labelDefaultAddress3 = new System.Windows.Forms.Label();
            labelCustomAddress2 = new System.Windows.Forms.Label();
            labelDefaultAddress2 = new System.Windows.Forms.Label();
            labelCustomAddress1 = new System.Windows.Forms.Label();
            labelDefaultAddress1 = new System.Windows.Forms.Label();
            checkAreenaTVLiveChannelsUseCustom = new System.Windows.Forms.CheckBox();
            txtAreenaTVLiveChannelsTeemaFemDefault = new System.Windows.Forms.TextBox();
            txtAreenaTVLiveChannelsTV2Default = new System.Windows.Forms.TextBox();
            txtAreenaTVLiveChannelsTV1Default = new System.Windows.Forms.TextBox();
            txtAreenaTVLiveChannelsTeemaFem = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            txtAreenaTVLiveChannelsTV2 = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            txtAreenaTVLiveChannelsTV1 = new System.Windows.Forms.TextBox();
            AreenaRadioFilename = new System.Windows.Forms.TabPage();
            panelAreenaRadioFilename = new System.Windows.Forms.Panel();
            groupAreenaRadioFilename = new System.Windows.Forms.GroupBox();
            btnAreenaRadioFilenameTest = new System.Windows.Forms.Button();
            checkAreenaRadioUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtAreenaRadioCustomFilename = new System.Windows.Forms.TextBox();
            labelAreenaRadioCustomFilename = new System.Windows.Forms.Label();
            labelAreenaRadioDefaultFilename = new System.Windows.Forms.Label();
            txtAreenaRadioDefaultFilename = new System.Windows.Forms.TextBox();
            AreenaRadioParameters = new System.Windows.Forms.TabPage();
            panelAreenaRadioParameters = new System.Windows.Forms.Panel();
            groupBox16 = new System.Windows.Forms.GroupBox();
            checkAreenaRadioFFmpegUseCustom = new System.Windows.Forms.CheckBox();
            txtAreenaRadioFFmpegCustom = new System.Windows.Forms.TextBox();
            labelAreenaRadioFFmpegCustomParameters = new System.Windows.Forms.Label();
            labelAreenaRadioFFmpegDefaultParameters = new System.Windows.Forms.Label();
            txtAreenaRadioFFmpegDefault = new System.Windows.Forms.TextBox();
            AreenaRadioBatch = new System.Windows.Forms.TabPage();
            panelAreenaRadioBatch = new System.Windows.Forms.Panel();
            groupAreenaRadioBatch = new System.Windows.Forms.GroupBox();
            btnAreenaRadioBatchRestore = new System.Windows.Forms.Button();
            checkAreenaRadioBatch = new System.Windows.Forms.CheckBox();
            txtAreenaRadioBatch = new System.Windows.Forms.TextBox();
            AreenaRadioID3 = new System.Windows.Forms.TabPage();
            panelAreenaRadioID3 = new System.Windows.Forms.Panel();
            groupAreenaRadioId = new System.Windows.Forms.GroupBox();
            checkAreenaRadioIdSaveDesc = new System.Windows.Forms.CheckBox();
            btnAreenaRadioIdRestore = new System.Windows.Forms.Button();
            txtAreenaRadioIdGenre = new System.Windows.Forms.TextBox();
            labelAreenaRadioIdGenre = new System.Windows.Forms.Label();
            checkAreenaRadioSavePicture = new System.Windows.Forms.CheckBox();
            txtAreenaRadioIdComment = new System.Windows.Forms.TextBox();
            labelAreenaRadioIdComment = new System.Windows.Forms.Label();
            checkAreenaRadioIdSaveIdPicture = new System.Windows.Forms.CheckBox();
            labelAreenaRadioIdYear = new System.Windows.Forms.Label();
            txtAreenaRadioIdYear = new System.Windows.Forms.TextBox();
            labelAreenaRadioIdAlbum = new System.Windows.Forms.Label();
            txtAreenaRadioIdAlbum = new System.Windows.Forms.TextBox();
            txtAreenaRadioIdTitle = new System.Windows.Forms.TextBox();
            labelAreenaRadioIdTitle = new System.Windows.Forms.Label();
            labelAreenaRadioIdArtist = new System.Windows.Forms.Label();
            txtAreenaRadioIdArtist = new System.Windows.Forms.TextBox();
            AreenaRadioLiveFilename = new System.Windows.Forms.TabPage();
            panelAreenaRadioLiveFilename = new System.Windows.Forms.Panel();
            groupAreenaRadioLiveFilename = new System.Windows.Forms.GroupBox();
            checkAreenaRadioLiveUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtAreenaRadioLiveCustomFilename = new System.Windows.Forms.TextBox();
            labelAreenaRadioLiveCustomFilename = new System.Windows.Forms.Label();
            labelAreenaRadioLiveDefaultFilename = new System.Windows.Forms.Label();
            txtAreenaRadioLiveDefaultFilename = new System.Windows.Forms.TextBox();
            AreenaRadioLiveParameters = new System.Windows.Forms.TabPage();
            panelAreenaRadioLiveParameters = new System.Windows.Forms.Panel();
            groupBox14 = new System.Windows.Forms.GroupBox();
            checkAreenaRadioLiveFFmpegUseCustom = new System.Windows.Forms.CheckBox();
            txtAreenaRadioLiveFFmpegCustom = new System.Windows.Forms.TextBox();
            labelAreenaRadioLiveFFmpegCustomParameters = new System.Windows.Forms.Label();
            labelAreenaRadioLiveFFmpegDefaultParameters = new System.Windows.Forms.Label();
            txtAreenaRadioLiveFFmpegDefault = new System.Windows.Forms.TextBox();
            AreenaRadioLiveBatch = new System.Windows.Forms.TabPage();
            panelAreenaRadioLiveBatch = new System.Windows.Forms.Panel();
            groupAreenaRadioLiveBatch = new System.Windows.Forms.GroupBox();
            btnAreenaRadioLiveBatchRestore = new System.Windows.Forms.Button();
            checkAreenaRadioLiveBatch = new System.Windows.Forms.CheckBox();
            txtAreenaRadioLiveBatch = new System.Windows.Forms.TextBox();
            AreenaRadioLiveID3 = new System.Windows.Forms.TabPage();
            panelAreenaRadioLiveID3 = new System.Windows.Forms.Panel();
            groupAreenaRadioLiveId = new System.Windows.Forms.GroupBox();
            btnAreenaRadioLiveIdRestore = new System.Windows.Forms.Button();
            txtAreenaRadioLiveIdGenre = new System.Windows.Forms.TextBox();
            labelAreenaRadioLiveIdGenre = new System.Windows.Forms.Label();
            txtAreenaRadioLiveIdComment = new System.Windows.Forms.TextBox();
            labelAreenaRadioLiveIdComment = new System.Windows.Forms.Label();
            labelAreenaRadioLiveIdYear = new System.Windows.Forms.Label();
            txtAreenaRadioLiveIdYear = new System.Windows.Forms.TextBox();
            labelAreenaRadioLiveIdAlbum = new System.Windows.Forms.Label();
            txtAreenaRadioLiveIdAlbum = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveIdTitle = new System.Windows.Forms.TextBox();
            labelAreenaRadioLiveIdTitle = new System.Windows.Forms.Label();
            labelAreenaRadioLiveIdArtist = new System.Windows.Forms.Label();
            txtAreenaRadioLiveIdArtist = new System.Windows.Forms.TextBox();
            AreenaRadioLiveChannels = new System.Windows.Forms.TabPage();
            panelAreenaRadioLiveChannels = new System.Windows.Forms.Panel();
            groupAreenaRadioLiveChannels = new System.Windows.Forms.GroupBox();
            labelCustomAddress10 = new System.Windows.Forms.Label();
            labelDefaultAddress10 = new System.Windows.Forms.Label();
            labelCustomAddress9 = new System.Windows.Forms.Label();
            labelDefaultAddress9 = new System.Windows.Forms.Label();
            labelCustomAddress8 = new System.Windows.Forms.Label();
            labelDefaultAddress8 = new System.Windows.Forms.Label();
            labelCustomAddress7 = new System.Windows.Forms.Label();
            labelDefaultAddress7 = new System.Windows.Forms.Label();
            labelCustomAddress6 = new System.Windows.Forms.Label();
            labelDefaultAddress6 = new System.Windows.Forms.Label();
            labelCustomAddress5 = new System.Windows.Forms.Label();
            labelDefaultAddress5 = new System.Windows.Forms.Label();
            labelCustomAddress4 = new System.Windows.Forms.Label();
            labelDefaultAddress4 = new System.Windows.Forms.Label();
            checkAreenaRadioLiveChannelsUseCustom = new System.Windows.Forms.CheckBox();
            txtAreenaRadioLiveChannelsVegaDefault = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveChannelsKlassinenDefault = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveChannelsX3MDefault = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveChannelsPuheDefault = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveChannelsYleXDefault = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveChannelsRadioSuomiDefault = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveChannelsRadio1Default = new System.Windows.Forms.TextBox();
            txtAreenaRadioLiveChannelsVega = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            txtAreenaRadioLiveChannelsKlassinen = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            txtAreenaRadioLiveChannelsX3M = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            txtAreenaRadioLiveChannelsPuhe = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            txtAreenaRadioLiveChannelsYleX = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            txtAreenaRadioLiveChannelsRadioSuomi = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            txtAreenaRadioLiveChannelsRadio1 = new System.Windows.Forms.TextBox();
            ElavaArkistoTVFilename = new System.Windows.Forms.TabPage();
            panelElavaArkistoFilename = new System.Windows.Forms.Panel();
            groupElavaArkistoFiles = new System.Windows.Forms.GroupBox();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            labelElavaArkistoArticleFilename = new System.Windows.Forms.Label();
            labelElavaArkistoShortcutFilename = new System.Windows.Forms.Label();
            txtElavaArkistoArticleFilename = new System.Windows.Forms.TextBox();
            txtElavaArkistoShortcutFilename = new System.Windows.Forms.TextBox();
            checkElavaArkistoArticle = new System.Windows.Forms.CheckBox();
            checkElavaArkistoShortcut = new System.Windows.Forms.CheckBox();
            groupElavaFilename = new System.Windows.Forms.GroupBox();
            btnElavaArkistoTvFilenameTest = new System.Windows.Forms.Button();
            checkElavaUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtElavaCustomFilename = new System.Windows.Forms.TextBox();
            labelElavaCustomFilename = new System.Windows.Forms.Label();
            labelElavaDefaultFilename = new System.Windows.Forms.Label();
            txtElavaDefaultFilename = new System.Windows.Forms.TextBox();
            ElavaArkistoTVParameters = new System.Windows.Forms.TabPage();
            panelElavaArkistoParameters = new System.Windows.Forms.Panel();
            groupBox12 = new System.Windows.Forms.GroupBox();
            checkElavaHdsdumpUseCustom = new System.Windows.Forms.CheckBox();
            txtElavaHdsdumpCustom = new System.Windows.Forms.TextBox();
            labelElavaHdsdumpCustomParameters = new System.Windows.Forms.Label();
            labelElavaHdsdumpDefaultParameters = new System.Windows.Forms.Label();
            txtElavaHdsdumpDefault = new System.Windows.Forms.TextBox();
            ElavaArkistoTVBatch = new System.Windows.Forms.TabPage();
            panelElavaArkistoBatch = new System.Windows.Forms.Panel();
            groupElavaBatch = new System.Windows.Forms.GroupBox();
            btnElavaBatchRestore = new System.Windows.Forms.Button();
            checkElavaBatch = new System.Windows.Forms.CheckBox();
            txtElavaBatch = new System.Windows.Forms.TextBox();
            ElavaArkistoRadioFilename = new System.Windows.Forms.TabPage();
            panelElavaArkistoRadioFilename = new System.Windows.Forms.Panel();
            groupElavaArkistoRadioFiles = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            labelElavaArkistoRadioArticleFilename = new System.Windows.Forms.Label();
            labelElavaArkistoRadioShortcutFilename = new System.Windows.Forms.Label();
            txtElavaArkistoRadioArticleFilename = new System.Windows.Forms.TextBox();
            txtElavaArkistoRadioShortcutFilename = new System.Windows.Forms.TextBox();
            checkElavaArkistoRadioArticle = new System.Windows.Forms.CheckBox();
            checkElavaArkistoRadioShortcut = new System.Windows.Forms.CheckBox();
            groupElavaArkistoRadioFilename = new System.Windows.Forms.GroupBox();
            btnElavaArkistoRadioFilenameTest = new System.Windows.Forms.Button();
            checkElavaArkistoRadioUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtElavaArkistoRadioCustomFilename = new System.Windows.Forms.TextBox();
            labelElavaArkistoRadioCustomFilename = new System.Windows.Forms.Label();
            labelElavaArkistoRadioDefaultFilename = new System.Windows.Forms.Label();
            txtElavaArkistoRadioDefaultFilename = new System.Windows.Forms.TextBox();
            ElavaArkistoRadioParameters = new System.Windows.Forms.TabPage();
            panelElavaArkistoRadioParameters = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            checkElavaArkistoRadioRtmpdumpUseCustom = new System.Windows.Forms.CheckBox();
            txtElavaArkistoRadioRtmpdumpCustom = new System.Windows.Forms.TextBox();
            labelElavaArkistoRadioRtmpdumpCustomParameters = new System.Windows.Forms.Label();
            labelElavaArkistoRadioRtmpdumpDefaultParameters = new System.Windows.Forms.Label();
            txtElavaArkistoRadioRtmpdumpDefault = new System.Windows.Forms.TextBox();
            ElavaArkistoRadioBatch = new System.Windows.Forms.TabPage();
            panelElavaArkistoRadioBatch = new System.Windows.Forms.Panel();
            groupElavaArkistoRadioBatch = new System.Windows.Forms.GroupBox();
            btnElavaArkistoRadioBatchRestore = new System.Windows.Forms.Button();
            checkElavaArkistoRadioBatch = new System.Windows.Forms.CheckBox();
            txtElavaArkistoRadioBatch = new System.Windows.Forms.TextBox();
            ElavaArkistoRadioID3 = new System.Windows.Forms.TabPage();
            panelElavaArkistoRadioID3 = new System.Windows.Forms.Panel();
            groupElavaArkistoRadioId = new System.Windows.Forms.GroupBox();
            checkElavaArkistoRadioSaveDesc = new System.Windows.Forms.CheckBox();
            btnElavaArkistoRadioIdRestore = new System.Windows.Forms.Button();
            txtElavaArkistoRadioIdGenre = new System.Windows.Forms.TextBox();
            labelElavaArkistoRadioIdGenre = new System.Windows.Forms.Label();
            checkElavaArkistoRadioSavePicture = new System.Windows.Forms.CheckBox();
            txtElavaArkistoRadioIdComment = new System.Windows.Forms.TextBox();
            labelElavaArkistoRadioIdComment = new System.Windows.Forms.Label();
            checkElavaArkistoRadioSaveIdPicture = new System.Windows.Forms.CheckBox();
            labelElavaArkistoRadioIdYear = new System.Windows.Forms.Label();
            txtElavaArkistoRadioIdYear = new System.Windows.Forms.TextBox();
            labelElavaArkistoRadioIdAlbum = new System.Windows.Forms.Label();
            txtElavaArkistoRadioIdAlbum = new System.Windows.Forms.TextBox();
            txtElavaArkistoRadioIdTitle = new System.Windows.Forms.TextBox();
            labelElavaArkistoRadioIdTitle = new System.Windows.Forms.Label();
            labelElavaArkistoRadioIdArtist = new System.Windows.Forms.Label();
            txtElavaArkistoRadioIdArtist = new System.Windows.Forms.TextBox();
            RuutuFilename = new System.Windows.Forms.TabPage();
            panelRuutuFilename = new System.Windows.Forms.Panel();
            groupRuutuSeriesFilename = new System.Windows.Forms.GroupBox();
            checkRuutuUseCustomSeriesFilename = new System.Windows.Forms.CheckBox();
            txtRuutuCustomSeriesFilename = new System.Windows.Forms.TextBox();
            labelRuutuCustomSeriesFilename = new System.Windows.Forms.Label();
            groupRuutuFilename = new System.Windows.Forms.GroupBox();
            btnRuutuFilenameTest = new System.Windows.Forms.Button();
            checkRuutuPadEpisode = new System.Windows.Forms.CheckBox();
            checkRuutuUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtRuutuCustomFilename = new System.Windows.Forms.TextBox();
            labelRuutuCustomFilename = new System.Windows.Forms.Label();
            labelRuutuDefaultFilename = new System.Windows.Forms.Label();
            txtRuutuDefaultFilename = new System.Windows.Forms.TextBox();
            RuutuParameters = new System.Windows.Forms.TabPage();
            panelRuutuParameters = new System.Windows.Forms.Panel();
            groupBox3 = new System.Windows.Forms.GroupBox();
            checkRuutuFfmpegUseCustom = new System.Windows.Forms.CheckBox();
            txtRuutuFfmpegCustom = new System.Windows.Forms.TextBox();
            labelRuutuFfmpegCustomParameters = new System.Windows.Forms.Label();
            labelRuutuFfmpegDefaultParameters = new System.Windows.Forms.Label();
            txtRuutuFfmpegDefault = new System.Windows.Forms.TextBox();
            RuutuQuality = new System.Windows.Forms.TabPage();
            panelRuutuQuality = new System.Windows.Forms.Panel();
            groupRuutuQualityFFmpeg = new System.Windows.Forms.GroupBox();
            radioRuutuQualityResolution1080 = new System.Windows.Forms.RadioButton();
            radioRuutuQualityResolution576 = new System.Windows.Forms.RadioButton();
            numericRuutuQualityResolutionCustom = new System.Windows.Forms.NumericUpDown();
            labelRuutuResolution = new System.Windows.Forms.Label();
            radioRuutuQualityResolutionCustom = new System.Windows.Forms.RadioButton();
            radioRuutuQualityResolution720 = new System.Windows.Forms.RadioButton();
            radioRuutuQualityResolution480 = new System.Windows.Forms.RadioButton();
            radioRuutuQualityResolution360 = new System.Windows.Forms.RadioButton();
            label16 = new System.Windows.Forms.Label();
            RuutuBatch = new System.Windows.Forms.TabPage();
            panelRuutuBatch = new System.Windows.Forms.Panel();
            groupRuutuBatch = new System.Windows.Forms.GroupBox();
            btnRuutuBatchRestore = new System.Windows.Forms.Button();
            checkRuutuBatch = new System.Windows.Forms.CheckBox();
            txtRuutuBatch = new System.Windows.Forms.TextBox();
            SuplaFilename = new System.Windows.Forms.TabPage();
            panelSuplaFilename = new System.Windows.Forms.Panel();
            groupSuplaFilename = new System.Windows.Forms.GroupBox();
            btnSuplaFilenameTest = new System.Windows.Forms.Button();
            checkSuplaPadEpisode = new System.Windows.Forms.CheckBox();
            checkSuplaUseCustomFilename = new System.Windows.Forms.CheckBox();
            txtSuplaCustomFilename = new System.Windows.Forms.TextBox();
            labelSuplaCustomFilename = new System.Windows.Forms.Label();
            labelSuplaDefaultFilename = new System.Windows.Forms.Label();
            txtSuplaDefaultFilename = new System.Windows.Forms.TextBox();
            SuplaParameters = new System.Windows.Forms.TabPage();
            panelSuplaParameters = new System.Windows.Forms.Panel();
            groupBox4 = new System.Windows.Forms.GroupBox();
            checkSuplaFfmpegUseCustom = new System.Windows.Forms.CheckBox();
            txtSuplaFfmpegCustom = new System.Windows.Forms.TextBox();
            labelSuplaFfmpegCustomParameters = new System.Windows.Forms.Label();
            labelSuplaFfmpegDefaultParameters = new System.Windows.Forms.Label();
            txtSuplaFfmpegDefault = new System.Windows.Forms.TextBox();
            SuplaBatch = new System.Windows.Forms.TabPage();
            panelSuplaBatch = new System.Windows.Forms.Panel();
            groupSuplaBatch = new System.Windows.Forms.GroupBox();
            btnSuplaBatchRestore = new System.Windows.Forms.Button();
            checkSuplaBatch = new System.Windows.Forms.CheckBox();
            txtSuplaBatch = new System.Windows.Forms.TextBox();
            SuplaID3 = new System.Windows.Forms.TabPage();
            panelSuplaID3 = new System.Windows.Forms.Panel();
            groupSuplaId = new System.Windows.Forms.GroupBox();
            checkSuplaIdSaveDesc = new System.Windows.Forms.CheckBox();
            btnSuplaIdRestore = new System.Windows.Forms.Button();
            txtSuplaIdGenre = new System.Windows.Forms.TextBox();
            labelSuplaIdGenre = new System.Windows.Forms.Label();
            checkSuplaIdSavePicture = new System.Windows.Forms.CheckBox();
            txtSuplaIdComment = new System.Windows.Forms.TextBox();
            labelSuplaIdComment = new System.Windows.Forms.Label();
            checkSuplaIdSaveIdPicture = new System.Windows.Forms.CheckBox();
            labelSuplaIdYear = new System.Windows.Forms.Label();
            txtSuplaIdYear = new System.Windows.Forms.TextBox();
            labelSuplaIdAlbum = new System.Windows.Forms.Label();
            txtSuplaIdAlbum = new System.Windows.Forms.TextBox();
            txtSuplaIdTitle = new System.Windows.Forms.TextBox();
            labelSuplaIdTitle = new System.Windows.Forms.Label();
            labelSuplaIdArtist = new System.Windows.Forms.Label();
            txtSuplaIdArtist = new System.Windows.Forms.TextBox();
            btnSaveAs = new System.Windows.Forms.Button();
            btnLoad = new System.Windows.Forms.Button();
            btnShortcut = new System.Windows.Forms.Button();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            contextMenu2 = new System.Windows.Forms.ContextMenu();
            menuItemNormal = new System.Windows.Forms.MenuItem();
            menuItemBold = new System.Windows.Forms.MenuItem();
            menuItemItalic = new System.Windows.Forms.MenuItem();
            panelLeft.SuspendLayout();
            txtAreenaRadioLiveChannels.SuspendLayout();
            General.SuspendLayout();
            panelCommonGeneral.SuspendLayout();
            groupAdditionalFiles.SuspendLayout();
            groupDownloadFolder.SuspendLayout();
            groupOptions.SuspendLayout();
            Filenames.SuspendLayout();
            panelCommonFilenames.SuspendLayout();
            groupFilenames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericVariableLimit).BeginInit();
            Colors.SuspendLayout();
            panelCommonColors.SuspendLayout();
            groupColors.SuspendLayout();
            Icons.SuspendLayout();
            panelCommonIconsAndName.SuspendLayout();
            groupIconsAndName.SuspendLayout();
            MainWindow.SuspendLayout();
            panelCommonMainWindow.SuspendLayout();
            groupShowShutDown.SuspendLayout();
            groupMainWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericDescLimit).BeginInit();
            Queue.SuspendLayout();
            panelCommonQueue.SuspendLayout();
            groupQueue.SuspendLayout();
            Downloader.SuspendLayout();
            panelCommonDownloader.SuspendLayout();
            groupPercentOk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericPercentOk).BeginInit();
            groupDownloaderRetry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericRetries).BeginInit();
            groupDownloader.SuspendLayout();
            groupDownloaderIconSize.SuspendLayout();
            Scheduler.SuspendLayout();
            panelCommonScheduler.SuspendLayout();
            groupScheduler.SuspendLayout();
            ProgramList.SuspendLayout();
            panelCommonProgramList.SuspendLayout();
            groupSkip.SuspendLayout();
            groupTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericTimer).BeginInit();
            groupProgramList.SuspendLayout();
            EpisodeList.SuspendLayout();
            panelCommonEpisodeList.SuspendLayout();
            groupEpisodeList.SuspendLayout();
            InfoWindow.SuspendLayout();
            panelCommonInfoWindow.SuspendLayout();
            groupInfoWindow.SuspendLayout();
            Updates.SuspendLayout();
            panelCommonUpdates.SuspendLayout();
            groupUpdates.SuspendLayout();
            Date.SuspendLayout();
            panelCommonDate.SuspendLayout();
            groupVideoDateTime.SuspendLayout();
            groupCurrentDateTime.SuspendLayout();
            Database1.SuspendLayout();
            panelCommonDatabase.SuspendLayout();
            groupDatabase.SuspendLayout();
            groupVideoExistList.SuspendLayout();
            groupVideoExist.SuspendLayout();
            Language.SuspendLayout();
            panelCommonLanguage.SuspendLayout();
            groupLanguage.SuspendLayout();
            Hotkeys.SuspendLayout();
            panelCommonHotkeys.SuspendLayout();
            groupHotkeys.SuspendLayout();
            Genres.SuspendLayout();
            panelCommonGenres.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox1.SuspendLayout();
            groupGenres.SuspendLayout();
            Template.SuspendLayout();
            panelCommonTemplate.SuspendLayout();
            groupTemplateSeasons.SuspendLayout();
            groupTemplateEpisodes.SuspendLayout();
            groupTemplateSeries.SuspendLayout();
            groupTemplateMovies.SuspendLayout();
            Tweaks.SuspendLayout();
            panelCommonTweaks.SuspendLayout();
            groupIdle.SuspendLayout();
            groupKeepDiskAlive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericSaveEvery).BeginInit();
            AreenaTVFilename.SuspendLayout();
            panelAreenaTVFilename.SuspendLayout();
            groupBox6.SuspendLayout();
            groupAreenaSeriesFilename.SuspendLayout();
            groupAreenaFilename.SuspendLayout();
            AreenaTVParameters.SuspendLayout();
            panelAreenaTVParameters.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox7.SuspendLayout();
            AreenaTVQuality.SuspendLayout();
            panelAreenaTVQuality.SuspendLayout();
            groupAreenaTVQualityFFmpeg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericAreenaQualityBitrate576).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericAreenaQualityResolutionCustom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericAreenaQualityBitrateCustom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericAreenaQualityBitrate1080).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericAreenaQualityBitrate720).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericAreenaQualityBitrate480).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericAreenaQualityBitrate360).BeginInit();
            groupAreenaTVQualityHDSDump.SuspendLayout();
            AreenaTVBatch.SuspendLayout();
            panelAreenaTVBatch.SuspendLayout();
            groupAreenaBatch.SuspendLayout();
            AreenaTVSubtitles.SuspendLayout();
            panelAreenaTVSubtitles.SuspendLayout();
            groupSubtitles.SuspendLayout();
            AreenaTVLiveFilename.SuspendLayout();
            panelAreenaTVLiveFilename.SuspendLayout();
            groupAreenaTVLiveFilename.SuspendLayout();
            AreenaTVLiveParameters.SuspendLayout();
            panelAreenaTVLiveParameters.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox15.SuspendLayout();
            AreenaTVLiveBatch.SuspendLayout();
            panelAreenaTVLiveBatch.SuspendLayout();
            groupAreenaTVLiveBatch.SuspendLayout();
            AreenaTVLiveChannels.SuspendLayout();
            panelAreenaTVLiveChannels.SuspendLayout();
            groupAreenaTVLiveChannels.SuspendLayout();
            AreenaRadioFilename.SuspendLayout();
            panelAreenaRadioFilename.SuspendLayout();
            groupAreenaRadioFilename.SuspendLayout();
            AreenaRadioParameters.SuspendLayout();
            panelAreenaRadioParameters.SuspendLayout();
            groupBox16.SuspendLayout();
            AreenaRadioBatch.SuspendLayout();
            panelAreenaRadioBatch.SuspendLayout();
            groupAreenaRadioBatch.SuspendLayout();
            AreenaRadioID3.SuspendLayout();
            panelAreenaRadioID3.SuspendLayout();
            groupAreenaRadioId.SuspendLayout();
            AreenaRadioLiveFilename.SuspendLayout();
            panelAreenaRadioLiveFilename.SuspendLayout();
            groupAreenaRadioLiveFilename.SuspendLayout();
            AreenaRadioLiveParameters.SuspendLayout();
            panelAreenaRadioLiveParameters.SuspendLayout();
            groupBox14.SuspendLayout();
            AreenaRadioLiveBatch.SuspendLayout();
            panelAreenaRadioLiveBatch.SuspendLayout();
            groupAreenaRadioLiveBatch.SuspendLayout();
            AreenaRadioLiveID3.SuspendLayout();
            panelAreenaRadioLiveID3.SuspendLayout();
            groupAreenaRadioLiveId.SuspendLayout();
            AreenaRadioLiveChannels.SuspendLayout();
            panelAreenaRadioLiveChannels.SuspendLayout();
            groupAreenaRadioLiveChannels.SuspendLayout();
            ElavaArkistoTVFilename.SuspendLayout();
            panelElavaArkistoFilename.SuspendLayout();
            groupElavaArkistoFiles.SuspendLayout();
            groupElavaFilename.SuspendLayout();
            ElavaArkistoTVParameters.SuspendLayout();
            panelElavaArkistoParameters.SuspendLayout();
            groupBox12.SuspendLayout();
            ElavaArkistoTVBatch.SuspendLayout();
            panelElavaArkistoBatch.SuspendLayout();
            groupElavaBatch.SuspendLayout();
            ElavaArkistoRadioFilename.SuspendLayout();
            panelElavaArkistoRadioFilename.SuspendLayout();
            groupElavaArkistoRadioFiles.SuspendLayout();
            groupElavaArkistoRadioFilename.SuspendLayout();
            ElavaArkistoRadioParameters.SuspendLayout();
            panelElavaArkistoRadioParameters.SuspendLayout();
            groupBox2.SuspendLayout();
            ElavaArkistoRadioBatch.SuspendLayout();
            panelElavaArkistoRadioBatch.SuspendLayout();
            groupElavaArkistoRadioBatch.SuspendLayout();
            ElavaArkistoRadioID3.SuspendLayout();
            panelElavaArkistoRadioID3.SuspendLayout();
            groupElavaArkistoRadioId.SuspendLayout();
            RuutuFilename.SuspendLayout();
            panelRuutuFilename.SuspendLayout();
            groupRuutuSeriesFilename.SuspendLayout();
            groupRuutuFilename.SuspendLayout();
            RuutuParameters.SuspendLayout();
            panelRuutuParameters.SuspendLayout();
            groupBox3.SuspendLayout();
            RuutuQuality.SuspendLayout();
            panelRuutuQuality.SuspendLayout();
            groupRuutuQualityFFmpeg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericRuutuQualityResolutionCustom).BeginInit();
            RuutuBatch.SuspendLayout();
            panelRuutuBatch.SuspendLayout();
            groupRuutuBatch.SuspendLayout();
            SuplaFilename.SuspendLayout();
            panelSuplaFilename.SuspendLayout();
            groupSuplaFilename.SuspendLayout();
            SuplaParameters.SuspendLayout();
            panelSuplaParameters.SuspendLayout();
            groupBox4.SuspendLayout();
            SuplaBatch.SuspendLayout();
            panelSuplaBatch.SuspendLayout();
            groupSuplaBatch.SuspendLayout();
            SuplaID3.SuspendLayout();
            panelSuplaID3.SuspendLayout();
            groupSuplaId.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(731, 455);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btnOk.Location = new Point(650, 455);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnVariables
            // 
            btnVariables.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            btnVariables.Location = new Point(12, 455);
            btnVariables.Name = "btnVariables";
            btnVariables.Size = new Size(185, 23);
            btnVariables.TabIndex = 5;
            btnVariables.Text = "Copy variable to clipboard...";
            btnVariables.UseVisualStyleBackColor = true;
            btnVariables.Click += new System.EventHandler(btnVariables_Click);
            // 
            // contextMenu1
            // 
            contextMenu1.MenuItems.AddRange(new MenuItem[] { menuItemNamePath, menuItemNameOnly, menuItemFolder, menuItemSeriesName, menuItemSeriesNameOnly, menuItemSeriesFolder, menuItemLink, menuItemSub, menuItemDownload, menuItemId3, menuItemQuality, menuItemSchedulerName, menuItemProgram, menuItemDate, menuItemCurrentDate, menuItemSeason, menuItemEpisode, menuItemTitle, menuItemTopic, menuItemChannel, menuItemDesc, menuItemSeriesDesc, menuItemYear, menuItemMonth, menuItemDay, menuItemHour, menuItemMin, menuItemSec, menuItemAge, menuItemId, menuItemSeriesId, menuItemMediaType, menuItemType, menuItemDuration, menuItemDurationMin, menuItemVideoIndex, menuItemAudioIndex });
            // 
            // menuItemNamePath
            // 
            menuItemNamePath.Index = 0;
            menuItemNamePath.Text = "%name% - Filename with path (file name of the video, with path, without extension)";
            menuItemNamePath.Click += new System.EventHandler(menuItemNamePath_Click);
            // 
            // menuItemNameOnly
            // 
            menuItemNameOnly.Index = 1;
            menuItemNameOnly.Text = "%nameonly% - Filename only (file name of the video, without path, without extension)";
            menuItemNameOnly.Click += new System.EventHandler(menuItemNameOnly_Click);
            // 
            // menuItemFolder
            // 
            menuItemFolder.Index = 2;
            menuItemFolder.Text = "%folder%";
            menuItemFolder.Click += new System.EventHandler(menuItemFolder_Click);
            // 
            // menuItemSeriesName
            // 
            menuItemSeriesName.Index = 3;
            menuItemSeriesName.Text = "%seriesname%";
            menuItemSeriesName.Click += new System.EventHandler(menuItemSeriesName_Click);
            // 
            // menuItemSeriesNameOnly
            // 
            menuItemSeriesNameOnly.Index = 4;
            menuItemSeriesNameOnly.Text = "%seriesnameonly%";
            menuItemSeriesNameOnly.Click += new System.EventHandler(menuItemSeriesNameOnly_Click);
            // 
            // menuItemSeriesFolder
            // 
            menuItemSeriesFolder.Index = 5;
            menuItemSeriesFolder.Text = "%seriesfolder%";
            menuItemSeriesFolder.Click += new System.EventHandler(menuItemSeriesFolder_Click);
            // 
            // menuItemLink
            // 
            menuItemLink.Index = 6;
            menuItemLink.Text = "%link% - Video address (link you pasted to address field)";
            menuItemLink.Click += new System.EventHandler(menuItemLink_Click);
            // 
            // menuItemSub
            // 
            menuItemSub.Index = 7;
            menuItemSub.Text = "%sub% - Subtitle text";
            menuItemSub.Click += new System.EventHandler(menuItemSub_Click);
            // 
            // menuItemDownload
            // 
            menuItemDownload.Index = 8;
            menuItemDownload.Text = "%download% - Download video";
            menuItemDownload.Click += new System.EventHandler(menuItemDownload_Click);
            // 
            // menuItemId3
            // 
            menuItemId3.Index = 9;
            menuItemId3.Text = "%id3% - Add ID3 tags to file, if converted to mp3";
            menuItemId3.Click += new System.EventHandler(menuItemId3_Click);
            // 
            // menuItemQuality
            // 
            menuItemQuality.Index = 10;
            menuItemQuality.Text = "%quality% - Video quality selection";
            menuItemQuality.Click += new System.EventHandler(menuItemQuality_Click);
            // 
            // menuItemSchedulerName
            // 
            menuItemSchedulerName.Index = 11;
            menuItemSchedulerName.Text = "%schedulername% - Name field from scheduler";
            menuItemSchedulerName.Click += new System.EventHandler(menuItemSchedulerName_Click);
            // 
            // menuItemProgram
            // 
            menuItemProgram.Index = 12;
            menuItemProgram.Text = "%program% - Program name";
            menuItemProgram.Click += new System.EventHandler(menuItemProgram_Click);
            // 
            // menuItemDate
            // 
            menuItemDate.Index = 13;
            menuItemDate.Text = "%date% - Video date and/or time";
            menuItemDate.Click += new System.EventHandler(menuItemDate_Click);
            // 
            // menuItemCurrentDate
            // 
            menuItemCurrentDate.Index = 14;
            menuItemCurrentDate.Text = "%currentdate% - Current date and/or time";
            menuItemCurrentDate.Click += new System.EventHandler(menuItemCurrentDate_Click);
            // 
            // menuItemSeason
            // 
            menuItemSeason.Index = 15;
            menuItemSeason.Text = "%season% - Season";
            menuItemSeason.Click += new System.EventHandler(menuItemSeason_Click);
            // 
            // menuItemEpisode
            // 
            menuItemEpisode.Index = 16;
            menuItemEpisode.Text = "%episode% - Episode";
            menuItemEpisode.Click += new System.EventHandler(menuItemEpisode_Click);
            // 
            // menuItemTitle
            // 
            menuItemTitle.Index = 17;
            menuItemTitle.Text = "%title% - Title";
            menuItemTitle.Click += new System.EventHandler(menuItemTitle_Click);
            // 
            // menuItemTopic
            // 
            menuItemTopic.Index = 18;
            menuItemTopic.Text = "%topic% - Site topic";
            menuItemTopic.Click += new System.EventHandler(menuItemTopic_Click);
            // 
            // menuItemChannel
            // 
            menuItemChannel.Index = 19;
            menuItemChannel.Text = "%channel% - TV Channel";
            menuItemChannel.Click += new System.EventHandler(menuItemChannel_Click);
            // 
            // menuItemDesc
            // 
            menuItemDesc.Index = 20;
            menuItemDesc.Text = "%desc% - Description";
            menuItemDesc.Click += new System.EventHandler(menuItemDesc_Click);
            // 
            // menuItemSeriesDesc
            // 
            menuItemSeriesDesc.Index = 21;
            menuItemSeriesDesc.Text = "%seriesdesc%";
            menuItemSeriesDesc.Click += new System.EventHandler(menuItemSeriesDesc_Click);
            // 
            // menuItemYear
            // 
            menuItemYear.Index = 22;
            menuItemYear.Text = "%year% - Vuosi";
            menuItemYear.Click += new System.EventHandler(menuItemYear_Click);
            // 
            // menuItemMonth
            // 
            menuItemMonth.Index = 23;
            menuItemMonth.Text = "%month% - Kuukausi (01-12)";
            menuItemMonth.Click += new System.EventHandler(menuItemMonth_Click);
            // 
            // menuItemDay
            // 
            menuItemDay.Index = 24;
            menuItemDay.Text = "%day% - P\u00e4iv\u00e4 (01-31)";
            menuItemDay.Click += new System.EventHandler(menuItemDay_Click);
            // 
            // menuItemHour
            // 
            menuItemHour.Index = 25;
            menuItemHour.Text = "%hour% - Tunti (00-23)";
            menuItemHour.Click += new System.EventHandler(menuItemHour_Click);
            // 
            // menuItemMin
            // 
            menuItemMin.Index = 26;
            menuItemMin.Text = "%min% - Minuutti (00-59)";
            menuItemMin.Click += new System.EventHandler(menuItemMin_Click);
            // 
            // menuItemSec
            // 
            menuItemSec.Index = 27;
            menuItemSec.Text = "%sec% - Sekunti (00-59)";
            menuItemSec.Click += new System.EventHandler(menuItemSec_Click);
            // 
            // menuItemAge
            // 
            menuItemAge.Index = 28;
            menuItemAge.Text = "%age% - Age restriction";
            menuItemAge.Click += new System.EventHandler(menuItemAge_Click);
            // 
            // menuItemId
            // 
            menuItemId.Index = 29;
            menuItemId.Text = "%id%";
            menuItemId.Click += new System.EventHandler(menuItemId_Click);
            // 
            // menuItemSeriesId
            // 
            menuItemSeriesId.Index = 30;
            menuItemSeriesId.Text = "%seriesid%";
            menuItemSeriesId.Click += new System.EventHandler(menuItemSeriesId_Click);
            // 
            // menuItemMediaType
            // 
            menuItemMediaType.Index = 31;
            menuItemMediaType.Text = "%mediatype%";
            menuItemMediaType.Click += new System.EventHandler(menuItemMediaType_Click);
            // 
            // menuItemType
            // 
            menuItemType.Index = 32;
            menuItemType.Text = "%type%";
            menuItemType.Click += new System.EventHandler(menuItemType_Click);
            // 
            // menuItemDuration
            // 
            menuItemDuration.Index = 33;
            menuItemDuration.Text = "%duration%";
            menuItemDuration.Click += new System.EventHandler(menuItemDuration_Click);
            // 
            // menuItemDurationMin
            // 
            menuItemDurationMin.Index = 34;
            menuItemDurationMin.Text = "%durationmin%";
            menuItemDurationMin.Click += new System.EventHandler(menuItemDurationMin_Click);
            // 
            // menuItemVideoIndex
            // 
            menuItemVideoIndex.Index = 35;
            menuItemVideoIndex.Text = "%videoindex%";
            menuItemVideoIndex.Click += new System.EventHandler(menuItemVideoIndex_Click);
            // 
            // menuItemAudioIndex
            // 
            menuItemAudioIndex.Index = 36;
            menuItemAudioIndex.Text = "%audioindex%";
            menuItemAudioIndex.Click += new System.EventHandler(menuItemAudioIndex_Click);
            // 
            // panelRight
            // 
            panelRight.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            panelRight.AutoScroll = true;
            panelRight.BackColor = System.Drawing.SystemColors.Window;
            panelRight.BorderStyle = BorderStyle.FixedSingle;
            panelRight.Location = new Point(189, 12);
            panelRight.Name = "panelRight";
            panelRight.Size = new Size(616, 429);
            panelRight.TabIndex = 12;
            // 
            // panelLeft
            // 
            panelLeft.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            panelLeft.BackColor = System.Drawing.SystemColors.Window;
            panelLeft.BorderStyle = BorderStyle.FixedSingle;
            panelLeft.Controls.Add(visualStylesTreeView1);
            panelLeft.Location = new Point(12, 12);
            panelLeft.Name = "panelLeft";
            panelLeft.Size = new Size(165, 429);
            panelLeft.TabIndex = 13;
            // 
            // visualStylesTreeView1
            // 
            visualStylesTreeView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            visualStylesTreeView1.BorderStyle = BorderStyle.None;
            visualStylesTreeView1.ForeColor = System.Drawing.SystemColors.ControlText;
            visualStylesTreeView1.FullRowSelect = true;
            visualStylesTreeView1.HideSelection = false;
            visualStylesTreeView1.Indent = 19;
            visualStylesTreeView1.Location = new Point(10, 1);
            visualStylesTreeView1.Margin = new Padding(10);
            visualStylesTreeView1.Name = "visualStylesTreeView1";
            treeNode1.Name = "NodeCommonGeneral";
            treeNode1.Text = "General";
            treeNode2.Name = "NodeCommonFilenames";
            treeNode2.Text = "Filenames";
            treeNode3.Name = "NodeCommonColors";
            treeNode3.Text = "Colors";
            treeNode4.Name = "NodeCommonIconsAndName";
            treeNode4.Text = "Icons and name";
            treeNode5.Name = "NodeCommonMainWindow";
            treeNode5.Text = "Main window";
            treeNode6.Name = "NodeCommonQueue";
            treeNode6.Text = "Queue";
            treeNode7.Name = "NodeCommonDownloader";
            treeNode7.Text = "Downloader";
            treeNode8.Name = "NodeCommonScheduler";
            treeNode8.Text = "Scheduler";
            treeNode9.Name = "NodeCommonProgramList";
            treeNode9.Text = "Program list";
            treeNode10.Name = "NodeCommonEpisodeList";
            treeNode10.Text = "Episode list";
            treeNode11.Name = "NodeCommonInfoWindow";
            treeNode11.Text = "Info window";
            treeNode12.Name = "NodeCommonUpdates";
            treeNode12.Text = "Updates";
            treeNode13.Name = "NodeCommonDate";
            treeNode13.Text = "Date format";
            treeNode14.Name = "NodeCommonDatabase";
            treeNode14.Text = "Database";
            treeNode15.Name = "NodeCommonLanguage";
            treeNode15.Text = "Language";
            treeNode16.Name = "NodeCommonHotkeys";
            treeNode16.Text = "Hotkeys";
            treeNode17.Name = "NodeCommonTemplate";
            treeNode17.Text = "Template";
            treeNode18.Name = "NodeCommonTweaks";
            treeNode18.Text = "Tweaks";
            treeNode19.Name = "NodeCommon";
            treeNode19.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode19.Text = "Common settings     ";
            treeNode20.Name = "NodeAreenaTVFilename";
            treeNode20.Text = "Filename";
            treeNode21.Name = "NodeAreenaTVParameters";
            treeNode21.Text = "Parameters";
            treeNode22.Name = "NodeAreenaTVQuality";
            treeNode22.Text = "Quality";
            treeNode23.Name = "NodeAreenaTVBatch";
            treeNode23.Text = "Batch";
            treeNode24.Name = "NodeAreenaTVSubtitles";
            treeNode24.Text = "Subtitles";
            treeNode25.Name = "NodeAreenaTV";
            treeNode25.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode25.Text = "Areena TV     ";
            treeNode26.Name = "NodeAreenaTVLiveFilename";
            treeNode26.Text = "Filename";
            treeNode27.Name = "NodeAreenaTVLiveParameters";
            treeNode27.Text = "Parameters";
            treeNode28.Name = "NodeAreenaTVLiveBatch";
            treeNode28.Text = "Batch";
            treeNode29.Name = "NodeAreenaTVLiveChannels";
            treeNode29.Text = "Channels";
            treeNode30.Name = "NodeAreenaTVLive";
            treeNode30.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode30.Text = "Areena TV Live     ";
            treeNode31.Name = "NodeAreenaRadioFilename";
            treeNode31.Text = "Filename";
            treeNode32.Name = "NodeAreenaRadioParameters";
            treeNode32.Text = "Parameters";
            treeNode33.Name = "NodeAreenaRadioBatch";
            treeNode33.Text = "Batch";
            treeNode34.Name = "NodeAreenaRadioID3";
            treeNode34.Text = "ID3 tag";
            treeNode35.Name = "NodeAreenaRadio";
            treeNode35.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode35.Text = "Areena Radio     ";
            treeNode36.Name = "NodeAreenaRadioLiveFilename";
            treeNode36.Text = "Filename";
            treeNode37.Name = "NodeAreenaRadioLiveParameters";
            treeNode37.Text = "Parameters";
            treeNode38.Name = "NodeAreenaRadioLiveBatch";
            treeNode38.Text = "Batch";
            treeNode39.Name = "NodeAreenaRadioLiveID3";
            treeNode39.Text = "ID3 tag";
            treeNode40.Name = "NodeAreenaRadioLiveChannels";
            treeNode40.Text = "Channels";
            treeNode41.Name = "NodeAreenaRadioLive";
            treeNode41.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode41.Text = "Areena Radio Live     ";
            treeNode42.Name = "NodeElavaArkistoFilename";
            treeNode42.Text = "Filename";
            treeNode43.Name = "NodeElavaArkistoParameters";
            treeNode43.Text = "Parameters";
            treeNode44.Name = "NodeElavaArkistoBatch";
            treeNode44.Text = "Batch";
            treeNode45.Name = "NodeElavaArkisto";
            treeNode45.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode45.Text = "Elävä Arkisto TV       ";
            treeNode46.Name = "NodeElavaArkistoRadioFilename";
            treeNode46.Text = "Filename";
            treeNode47.Name = "NodeElavaArkistoRadioParameters";
            treeNode47.Text = "Parameters";
            treeNode48.Name = "NodeElavaArkistoRadioBatch";
            treeNode48.Text = "Batch";
            treeNode49.Name = "NodeElavaArkistoRadioID3";
            treeNode49.Text = "ID3 tag";
            treeNode50.Name = "NodeElavaArkistoRadio";
            treeNode50.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            treeNode50.Text = "Elävä Arkisto Radio         ";
            treeNode51.Name = "NodeRuutuFilename";
            treeNode51.Text = "Filename";
            treeNode52.Name = "NodeRuutuParameters";
            treeNode52.Text = "Parameters";
            treeNode53.Name = "NodeRuutuQuality";
            treeNode53.Text = "Quality";
            treeNode54.Name = "NodeRuutuBatch";
            treeNode54.Text = "Batch";
            treeNode55.Name = "NodeRuutu";
            treeNode55.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode55.Text = "Ruutu     ";
            treeNode56.Name = "NodeSuplaFilename";
            treeNode56.Text = "Filename";
            treeNode57.Name = "NodeSuplaParameters";
            treeNode57.Text = "Parameters";
            treeNode58.Name = "NodeSuplaBatch";
            treeNode58.Text = "Batch";
            treeNode59.Name = "NodeSuplaID3";
            treeNode59.Text = "ID3";
            treeNode60.Name = "NodeSupla";
            treeNode60.NodeFont = new Font("Segoe UI", 9F, FontStyle.Bold);
            treeNode60.Text = "Supla     ";
            visualStylesTreeView1.Nodes.AddRange(new TreeNode[] { treeNode19, treeNode25, treeNode30, treeNode35, treeNode41, treeNode45, treeNode50, treeNode55, treeNode60 });
            visualStylesTreeView1.ShowRootLines = false;
            visualStylesTreeView1.Size = new Size(153, 423);
            visualStylesTreeView1.TabIndex = 0;
            visualStylesTreeView1.AfterSelect += new TreeViewEventHandler(visualStylesTreeView1_AfterSelect);
            // 
            // txtAreenaRadioLiveChannels
            // 
            txtAreenaRadioLiveChannels.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            txtAreenaRadioLiveChannels.Controls.Add(General);
            txtAreenaRadioLiveChannels.Controls.Add(Filenames);
            txtAreenaRadioLiveChannels.Controls.Add(Colors);
            txtAreenaRadioLiveChannels.Controls.Add(Icons);
            txtAreenaRadioLiveChannels.Controls.Add(MainWindow);
            txtAreenaRadioLiveChannels.Controls.Add(Queue);
            txtAreenaRadioLiveChannels.Controls.Add(Downloader);
            txtAreenaRadioLiveChannels.Controls.Add(Scheduler);
            txtAreenaRadioLiveChannels.Controls.Add(ProgramList);
            txtAreenaRadioLiveChannels.Controls.Add(EpisodeList);
            txtAreenaRadioLiveChannels.Controls.Add(InfoWindow);
            txtAreenaRadioLiveChannels.Controls.Add(Updates);
            txtAreenaRadioLiveChannels.Controls.Add(Date);
            txtAreenaRadioLiveChannels.Controls.Add(Database1);
            txtAreenaRadioLiveChannels.Controls.Add(Language);
            txtAreenaRadioLiveChannels.Controls.Add(Hotkeys);
            txtAreenaRadioLiveChannels.Controls.Add(Genres);
            txtAreenaRadioLiveChannels.Controls.Add(Template);
            txtAreenaRadioLiveChannels.Controls.Add(Tweaks);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVFilename);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVParameters);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVQuality);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVBatch);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVSubtitles);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVLiveFilename);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVLiveParameters);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVLiveBatch);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaTVLiveChannels);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioFilename);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioParameters);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioBatch);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioID3);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioLiveFilename);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioLiveParameters);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioLiveBatch);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioLiveID3);
            txtAreenaRadioLiveChannels.Controls.Add(AreenaRadioLiveChannels);
            txtAreenaRadioLiveChannels.Controls.Add(ElavaArkistoTVFilename);
            txtAreenaRadioLiveChannels.Controls.Add(ElavaArkistoTVParameters);
            txtAreenaRadioLiveChannels.Controls.Add(ElavaArkistoTVBatch);
            txtAreenaRadioLiveChannels.Controls.Add(ElavaArkistoRadioFilename);
            txtAreenaRadioLiveChannels.Controls.Add(ElavaArkistoRadioParameters);
            txtAreenaRadioLiveChannels.Controls.Add(ElavaArkistoRadioBatch);
            txtAreenaRadioLiveChannels.Controls.Add(ElavaArkistoRadioID3);
            txtAreenaRadioLiveChannels.Controls.Add(RuutuFilename);
            txtAreenaRadioLiveChannels.Controls.Add(RuutuParameters);
            txtAreenaRadioLiveChannels.Controls.Add(RuutuQuality);
            txtAreenaRadioLiveChannels.Controls.Add(RuutuBatch);
            txtAreenaRadioLiveChannels.Controls.Add(SuplaFilename);
            txtAreenaRadioLiveChannels.Controls.Add(SuplaParameters);
            txtAreenaRadioLiveChannels.Controls.Add(SuplaBatch);
            txtAreenaRadioLiveChannels.Controls.Add(SuplaID3);
            txtAreenaRadioLiveChannels.ItemSize = new Size(48, 18);
            txtAreenaRadioLiveChannels.Location = new Point(193, -2);
            txtAreenaRadioLiveChannels.Name = "txtAreenaRadioLiveChannels";
            txtAreenaRadioLiveChannels.SelectedIndex = 0;
            txtAreenaRadioLiveChannels.Size = new Size(608, 439);
            txtAreenaRadioLiveChannels.TabIndex = 14;
            // 
            // General
            // 
            General.Controls.Add(panelCommonGeneral);
            General.Location = new Point(4, 22);
            General.Name = "General";
            General.Padding = new Padding(3);
            General.Size = new Size(600, 413);
            General.TabIndex = 0;
            General.Text = "General";
            General.UseVisualStyleBackColor = true;
            // 
            // panelCommonGeneral
            // 
            panelCommonGeneral.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            panelCommonGeneral.Controls.Add(groupAdditionalFiles);
            panelCommonGeneral.Controls.Add(groupDownloadFolder);
            panelCommonGeneral.Controls.Add(groupOptions);
            panelCommonGeneral.Location = new Point(0, 0);
            panelCommonGeneral.Name = "panelCommonGeneral";
            panelCommonGeneral.Size = new Size(600, 413);
            panelCommonGeneral.TabIndex = 1;
            // 
            // groupAdditionalFiles
            // 
            groupAdditionalFiles.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            groupAdditionalFiles.Controls.Add(labelAdditionalFiles);
            groupAdditionalFiles.Controls.Add(checkSaveSeriesPicture);
            groupAdditionalFiles.Controls.Add(checkSaveDesc);
            groupAdditionalFiles.Controls.Add(checkSaveAddress);
            groupAdditionalFiles.Controls.Add(checkSavePicture);
            groupAdditionalFiles.Controls.Add(checkSaveSeriesDesc);
            groupAdditionalFiles.Controls.Add(checkSaveSeriesAddress);
            groupAdditionalFiles.Location = new Point(4, 278);
            groupAdditionalFiles.Name = "groupAdditionalFiles";
            groupAdditionalFiles.Size = new Size(593, 132);
            groupAdditionalFiles.TabIndex = 33;
            groupAdditionalFiles.TabStop = false;
            groupAdditionalFiles.Text = "Additional files";
            // 
            // labelAdditionalFiles
            // 
            labelAdditionalFiles.AutoSize = true;
            labelAdditionalFiles.Location = new Point(11, 109);
            labelAdditionalFiles.Name = "labelAdditionalFiles";
            labelAdditionalFiles.Size = new Size(367, 13);
            labelAdditionalFiles.TabIndex = 45;
            labelAdditionalFiles.Text = "These settings for radio programs can be found in settings page for ID3 tags.";
            // 
            // checkSaveSeriesPicture
            // 
            checkSaveSeriesPicture.AutoSize = true;
            checkSaveSeriesPicture.Location = new Point(323, 28);
            checkSaveSeriesPicture.Name = "checkSaveSeriesPicture";
            checkSaveSeriesPicture.Size = new Size(144, 17);
            checkSaveSeriesPicture.TabIndex = 44;
            checkSaveSeriesPicture.Text = "Save series picture to file";
            checkSaveSeriesPicture.UseVisualStyleBackColor = true;
            // 
            // checkSaveDesc
            // 
            checkSaveDesc.AutoSize = true;
            checkSaveDesc.Location = new Point(14, 51);
            checkSaveDesc.Name = "checkSaveDesc";
            checkSaveDesc.Size = new Size(153, 17);
            checkSaveDesc.TabIndex = 29;
            checkSaveDesc.Text = "Save description to text file";
            checkSaveDesc.UseVisualStyleBackColor = true;
            checkSaveDesc.CheckedChanged += new System.EventHandler(checkSaveDesc_CheckedChanged);
            // 
            // checkSaveAddress
            // 
            checkSaveAddress.AutoSize = true;
            checkSaveAddress.Location = new Point(34, 74);
            checkSaveAddress.Name = "checkSaveAddress";
            checkSaveAddress.Size = new Size(101, 17);
            checkSaveAddress.TabIndex = 43;
            checkSaveAddress.Text = "Include address";
            checkSaveAddress.UseVisualStyleBackColor = true;
            // 
            // checkSavePicture
            // 
            checkSavePicture.AutoSize = true;
            checkSavePicture.Location = new Point(14, 28);
            checkSavePicture.Name = "checkSavePicture";
            checkSavePicture.Size = new Size(114, 17);
            checkSavePicture.TabIndex = 39;
            checkSavePicture.Text = "Save picture to file";
            checkSavePicture.UseVisualStyleBackColor = true;
            // 
            // checkSaveSeriesDesc
            // 
            checkSaveSeriesDesc.AutoSize = true;
            checkSaveSeriesDesc.Location = new Point(323, 51);
            checkSaveSeriesDesc.Name = "checkSaveSeriesDesc";
            checkSaveSeriesDesc.Size = new Size(183, 17);
            checkSaveSeriesDesc.TabIndex = 41;
            checkSaveSeriesDesc.Text = "Save series description to text file";
            checkSaveSeriesDesc.UseVisualStyleBackColor = true;
            checkSaveSeriesDesc.CheckedChanged += new System.EventHandler(checkSaveSeriesDesc_CheckedChanged);
            // 
            // checkSaveSeriesAddress
            // 
            checkSaveSeriesAddress.AutoSize = true;
            checkSaveSeriesAddress.Location = new Point(343, 74);
            checkSaveSeriesAddress.Name = "checkSaveSeriesAddress";
            checkSaveSeriesAddress.Size = new Size(131, 17);
            checkSaveSeriesAddress.TabIndex = 42;
            checkSaveSeriesAddress.Text = "Include series address";
            checkSaveSeriesAddress.UseVisualStyleBackColor = true;
            // 
            // groupDownloadFolder
            // 
            groupDownloadFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            groupDownloadFolder.Controls.Add(labelFolder);
            groupDownloadFolder.Controls.Add(btnSelectFolder);
            groupDownloadFolder.Controls.Add(txtFolder);
            groupDownloadFolder.Location = new Point(3, 3);
            groupDownloadFolder.Name = "groupDownloadFolder";
            groupDownloadFolder.Size = new Size(594, 67);
            groupDownloadFolder.TabIndex = 32;
            groupDownloadFolder.TabStop = false;
            groupDownloadFolder.Text = "Folder";
            // 
            // labelFolder
            // 
            labelFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            labelFolder.AutoSize = true;
            labelFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            labelFolder.Location = new Point(12, 29);
            labelFolder.Name = "labelFolder";
            labelFolder.Size = new Size(87, 13);
            labelFolder.TabIndex = 21;
            labelFolder.Text = "Download folder:";
            // 
            // btnSelectFolder
            // 
            btnSelectFolder.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnSelectFolder.Location = new Point(488, 24);
            btnSelectFolder.Name = "btnSelectFolder";
            btnSelectFolder.Size = new Size(90, 23);
            btnSelectFolder.TabIndex = 1;
            btnSelectFolder.Text = "Select folder...";
            btnSelectFolder.UseVisualStyleBackColor = true;
            btnSelectFolder.Click += new System.EventHandler(btnSelectFolder_Click);
            // 
            // txtFolder
            // 
            txtFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            txtFolder.Location = new Point(117, 26);
            txtFolder.Name = "txtFolder";
            txtFolder.Size = new Size(365, 20);
            txtFolder.TabIndex = 0;
            // 
            // groupOptions
            // 
            groupOptions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            groupOptions.Controls.Add(checkStartMinimized);
            groupOptions.Controls.Add(checkMultiple);
            groupOptions.Controls.Add(checkDRM);
            groupOptions.Controls.Add(checkMinimizeToTray);
            groupOptions.Controls.Add(checkTrayIcon);
            groupOptions.Controls.Add(checkBalloon);
            groupOptions.Location = new Point(3, 76);
            groupOptions.Name = "groupOptions";
            groupOptions.Size = new Size(594, 196);
            groupOptions.TabIndex = 31;
            groupOptions.TabStop = false;
            groupOptions.Text = "General";
            // 
            // checkStartMinimized
            // 
            checkStartMinimized.AutoSize = true;
            checkStartMinimized.Location = new Point(15, 51);
            checkStartMinimized.Name = "checkStartMinimized";
            checkStartMinimized.Size = new Size(137, 17);
            checkStartMinimized.TabIndex = 40;
            checkStartMinimized.Text = "Start program minimized";
            checkStartMinimized.UseVisualStyleBackColor = true;
            // 
            // checkMultiple
            // 
            checkMultiple.AutoSize = true;
            checkMultiple.Location = new Point(15, 28);
            checkMultiple.Name = "checkMultiple";
            checkMultiple.Size = new Size(229, 17);
            checkMultiple.TabIndex = 26;
            checkMultiple.Text = "Allow multiple instances to run at same time";
            checkMultiple.UseVisualStyleBackColor = true;
            checkMultiple.CheckedChanged += new System.EventHandler(checkMultiple_CheckedChanged);
            // 
            // checkDRM
            // 
            checkDRM.AutoSize = true;
            checkDRM.Location = new Point(15, 163);
            checkDRM.Name = "checkDRM";
            checkDRM.Size = new Size(152, 17);
            checkDRM.TabIndex = 24;
            checkDRM.Text = "Don't show DRM warnings";
            checkDRM.UseVisualStyleBackColor = true;
            // 
            // checkMinimizeToTray
            // 
            checkMinimizeToTray.AutoSize = true;
            checkMinimizeToTray.Location = new Point(35, 107);
            checkMinimizeToTray.Name = "checkMinimizeToTray";
            checkMinimizeToTray.Size = new Size(98, 17);
            checkMinimizeToTray.TabIndex = 9;
            checkMinimizeToTray.Text = "Minimize to tray";
            checkMinimizeToTray.UseVisualStyleBackColor = true;
            // 
            // checkTrayIcon
            // 
            checkTrayIcon.AutoSize = true;
            checkTrayIcon.Location = new Point(15, 84);
            checkTrayIcon.Name = "checkTrayIcon";
            checkTrayIcon.Size = new Size(96, 17);
            checkTrayIcon.TabIndex = 8;
            checkTrayIcon.Text = "Show tray icon";
            checkTrayIcon.UseVisualStyleBackColor = true;
            checkTrayIcon.CheckedChanged += new System.EventHandler(checkTrayIcon_CheckedChanged);
            // 
            // checkBalloon
            // 
            checkBalloon.AutoSize = true;
            checkBalloon.Location = new Point(35, 130);
            checkBalloon.Name = "checkBalloon";
            checkBalloon.Size = new Size(248, 17);
            checkBalloon.TabIndex = 10;
            checkBalloon.Text = "Show balloon in tray when starting to download";
            checkBalloon.UseVisualStyleBackColor = true;
            // 
            // Filenames
            // 
            Filenames.Controls.Add(panelCommonFilenames);
            Filenames.Location = new Point(4, 22);
            Filenames.Name = "Filenames";
            Filenames.Padding = new Padding(3);
            Filenames.Size = new Size(600, 413);
            Filenames.TabIndex = 44;
            Filenames.Text = "Filenames";
            Filenames.UseVisualStyleBackColor = true;
            // 
            // panelCommonFilenames
            // 
            panelCommonFilenames.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            panelCommonFilenames.Controls.Add(groupFilenames);
            panelCommonFilenames.Location = new Point(0, 0);
            panelCommonFilenames.Name = "panelCommonFilenames";
            panelCommonFilenames.Size = new Size(600, 413);
            panelCommonFilenames.TabIndex = 2;
            // 
            // groupFilenames
            // 
            groupFilenames.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            groupFilenames.Controls.Add(btnRemoveReplace);
            groupFilenames.Controls.Add(labelVariableLimit);
            groupFilenames.Controls.Add(btnModifyReplace);
            groupFilenames.Controls.Add(numericVariableLimit);
            groupFilenames.Controls.Add(btnAddReplace);
            groupFilenames.Controls.Add(checkVariableLimit);
            groupFilenames.Controls.Add(lstReplace);
            groupFilenames.Controls.Add(checkReplaceColon);
            groupFilenames.Controls.Add(checkReplaceSpecialChars);
            groupFilenames.Controls.Add(checkReplaceSpacesDots);
            groupFilenames.Controls.Add(checkReplaceSpacesUnder);
            groupFilenames.Location = new Point(3, 3);
            groupFilenames.Name = "groupFilenames";
            groupFilenames.Size = new Size(594, 407);
            groupFilenames.TabIndex = 31;
            groupFilenames.TabStop = false;
            groupFilenames.Text = "Filenames";
            // 
            // btnRemoveReplace
            // 
            btnRemoveReplace.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnRemoveReplace.Enabled = false;
            btnRemoveReplace.Location = new Point(468, 86);
            btnRemoveReplace.Name = "btnRemoveReplace";
            btnRemoveReplace.Size = new Size(110, 23);
            btnRemoveReplace.TabIndex = 3;
            btnRemoveReplace.Text = "Remove";
            btnRemoveReplace.UseVisualStyleBackColor = true;
            btnRemoveReplace.Click += new System.EventHandler(btnRemoveReplace_Click);
            // 
            // labelVariableLimit
            // 
            labelVariableLimit.AutoSize = true;
            labelVariableLimit.Location = new Point(238, 378);
            labelVariableLimit.Name = "labelVariableLimit";
            labelVariableLimit.Size = new Size(57, 13);
            labelVariableLimit.TabIndex = 35;
            labelVariableLimit.Text = "characters";
            // 
            // btnModifyReplace
            // 
            btnModifyReplace.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnModifyReplace.Enabled = false;
            btnModifyReplace.Location = new Point(468, 57);
            btnModifyReplace.Name = "btnModifyReplace";
            btnModifyReplace.Size = new Size(110, 23);
            btnModifyReplace.TabIndex = 2;
            btnModifyReplace.Text = "Modify";
            btnModifyReplace.UseVisualStyleBackColor = true;
            btnModifyReplace.Click += new System.EventHandler(btnModifyReplace_Click);
            // 
            // numericVariableLimit
            // 
            numericVariableLimit.Location = new Point(186, 376);
            numericVariableLimit.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            numericVariableLimit.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numericVariableLimit.Name = "numericVariableLimit";
            numericVariableLimit.Size = new Size(46, 20);
            numericVariableLimit.TabIndex = 34;
            numericVariableLimit.TextAlign = HorizontalAlignment.Center;
            numericVariableLimit.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // btnAddReplace
            // 
            btnAddReplace.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnAddReplace.Location = new Point(468, 28);
            btnAddReplace.Name = "btnAddReplace";
            btnAddReplace.Size = new Size(110, 23);
            btnAddReplace.TabIndex = 1;
            btnAddReplace.Text = "Add";
            btnAddReplace.UseVisualStyleBackColor = true;
            btnAddReplace.Click += new System.EventHandler(btnAddReplace_Click);
            // 
            // checkVariableLimit
            // 
            checkVariableLimit.AutoSize = true;
            checkVariableLimit.Location = new Point(15, 377);
            checkVariableLimit.Name = "checkVariableLimit";
            checkVariableLimit.Size = new Size(134, 17);
            checkVariableLimit.TabIndex = 33;
            checkVariableLimit.Text = "Limit variable length to:";
            checkVariableLimit.UseVisualStyleBackColor = true;
            checkVariableLimit.CheckedChanged += new System.EventHandler(checkVariableLimit_CheckedChanged);
            // 
            // lstReplace
            // 
            lstReplace.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            lstReplace.Columns.AddRange(new ColumnHeader[] { clmFrom, clmTo });
            lstReplace.DisableSelection = false;
            lstReplace.FullRowSelect = true;
            lstReplace.HideSelection = false;
            lstReplace.Location = new Point(15, 29);
            lstReplace.MultiSelect = false;
            lstReplace.Name = "lstReplace";
            lstReplace.Size = new Size(438, 214);
            lstReplace.Sorting = SortOrder.Ascending;
            lstReplace.TabIndex = 0;
            lstReplace.UseCompatibleStateImageBehavior = false;
            lstReplace.View = View.Details;
            lstReplace.SelectedIndexChanged += new System.EventHandler(lstReplace_SelectedIndexChanged);
            // 
            // clmFrom
            // 
            clmFrom.Text = "Find what";
            clmFrom.Width = 206;
            // 
            // clmTo
            // 
            clmTo.Text = "Replace with";
            clmTo.Width = 205;
            // 
            // checkReplaceColon
            // 
            checkReplaceColon.AutoSize = true;
            checkReplaceColon.Location = new Point(15, 288);
            checkReplaceColon.Name = "checkReplaceColon";
            checkReplaceColon.Size = new Size(280, 17);
            checkReplaceColon.TabIndex = 32;
            checkReplaceColon.Text = "Replace colon with combination of space and hyphen";
            checkReplaceColon.UseVisualStyleBackColor = true;
            // 
            // checkReplaceSpecialChars
            // 
            checkReplaceSpecialChars.AutoSize = true;
            checkReplaceSpecialChars.Location = new Point(15, 265);
            checkReplaceSpecialChars.Name = "checkReplaceSpecialChars";
            checkReplaceSpecialChars.Size = new Size(413, 17);
            checkReplaceSpecialChars.TabIndex = 31;
            checkReplaceSpecialChars.Text = "Replace special characters with hyphen (if not set, just remove special characters)";
            checkReplaceSpecialChars.UseVisualStyleBackColor = true;
            // 
            // checkReplaceSpacesDots
            // 
            checkReplaceSpacesDots.AutoSize = true;
            checkReplaceSpacesDots.Location = new Point(15, 344);
            checkReplaceSpacesDots.Name = "checkReplaceSpacesDots";
            checkReplaceSpacesDots.Size = new Size(209, 17);
            checkReplaceSpacesDots.TabIndex = 30;
            checkReplaceSpacesDots.Text = "Replace spaces in file names with dots";
            checkReplaceSpacesDots.UseVisualStyleBackColor = true;
            checkReplaceSpacesDots.CheckedChanged += new System.EventHandler(checkReplaceSpacesDots_CheckedChanged);
            // 
            // checkReplaceSpacesUnder
            // 
            checkReplaceSpacesUnder.AutoSize = true;
            checkReplaceSpacesUnder.Location = new Point(15, 321);
            checkReplaceSpacesUnder.Name = "checkReplaceSpacesUnder";
            checkReplaceSpacesUnder.Size = new Size(247, 17);
            checkReplaceSpacesUnder.TabIndex = 29;
            checkReplaceSpacesUnder.Text = "Replace spaces in file names with underscores";
            checkReplaceSpacesUnder.UseVisualStyleBackColor = true;
            checkReplaceSpacesUnder.CheckedChanged += new System.EventHandler(checkReplaceSpacesUnder_CheckedChanged);
            // 
            // Colors
            // 
            Colors.Controls.Add(panelCommonColors);
            Colors.Location = new Point(4, 22);
            Colors.Name = "Colors";
            Colors.Padding = new Padding(3);
            Colors.Size = new Size(600, 413);
            Colors.TabIndex = 38;
            Colors.Text = "Colors";
            Colors.UseVisualStyleBackColor = true;
            // 
            // panelCommonColors
            // 
            panelCommonColors.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            panelCommonColors.Controls.Add(groupColors);
            panelCommonColors.Location = new Point(0, 0);
            panelCommonColors.Name = "panelCommonColors";
            panelCommonColors.Size = new Size(600, 413);
            panelCommonColors.TabIndex = 4;
            // 
            // groupColors
            // 
            groupColors.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            groupColors.Controls.Add(btnChangeStyle);
            groupColors.Controls.Add(btnRestoreDefault);
            groupColors.Controls.Add(btnChangeColor);
            groupColors.Controls.Add(lstColors);
            groupColors.Location = new Point(3, 3);
            groupColors.Name = "groupColors";
            groupColors.Size = new Size(594, 404);
            groupColors.TabIndex = 35;
            groupColors.TabStop = false;
            groupColors.Text = "Colors";
            // 
            // btnChangeStyle
            // 
            btnChangeStyle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnChangeStyle.Location = new Point(468, 57);
            btnChangeStyle.Name = "btnChangeStyle";
            btnChangeStyle.Size = new Size(110, 23);
            btnChangeStyle.TabIndex = 3;
            btnChangeStyle.Text = "Change style";
            btnChangeStyle.UseVisualStyleBackColor = true;
            btnChangeStyle.Click += new System.EventHandler(btnChangeStyle_Click);
            // 
            // btnRestoreDefault
            // 
            btnRestoreDefault.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnRestoreDefault.Location = new Point(468, 97);
            btnRestoreDefault.Name = "btnRestoreDefault";
            btnRestoreDefault.Size = new Size(110, 23);
            btnRestoreDefault.TabIndex = 2;
            btnRestoreDefault.Text = "Restore default";
            btnRestoreDefault.UseVisualStyleBackColor = true;
            btnRestoreDefault.Click += new System.EventHandler(btnRestoreDefault_Click);
            // 
            // btnChangeColor
            // 
            btnChangeColor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnChangeColor.Location = new Point(468, 28);
            btnChangeColor.Name = "btnChangeColor";
            btnChangeColor.Size = new Size(110, 23);
            btnChangeColor.TabIndex = 1;
            btnChangeColor.Text = "Change color";
            btnChangeColor.UseVisualStyleBackColor = true;
            btnChangeColor.Click += new System.EventHandler(btnChange_Click);
            // 
            // lstColors
            // 
            lstColors.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            lstColors.Columns.AddRange(new ColumnHeader[] { clmTarget, clmColor, clmStyle });
            lstColors.DisableSelection = false;
            lstColors.FullRowSelect = true;
            listViewGroup1.Header = "Program list";
            listViewGroup1.Name = "grpProgramList";
            listViewGroup2.Header = "Episode list";
            listViewGroup2.Name = "grpEpisodeList";
            listViewGroup3.Header = "Main window";
            listViewGroup3.Name = "grpMainWindow";
            lstColors.Groups.AddRange(new ListViewGroup[] { listViewGroup1, listViewGroup2, listViewGroup3 });
            lstColors.HideSelection = false;
            listViewItem1.Group = listViewGroup1;
            listViewItem1.Tag = "plNewEpisodesFound";
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.Group = listViewGroup1;
            listViewItem2.Tag = "plDisabledEpisodes";
            listViewItem2.UseItemStyleForSubItems = false;
            listViewItem3.Group = listViewGroup2;
            listViewItem3.Tag = "elSelectedNotDownloaded";
            listViewItem3.UseItemStyleForSubItems = false;
            listViewItem4.Group = listViewGroup2;
            listViewItem4.Tag = "elSelectedDownloaded";
            listViewItem4.UseItemStyleForSubItems = false;
            listViewItem5.Group = listViewGroup2;
            listViewItem5.Tag = "elUnselectedNotDownloaded";
            listViewItem5.UseItemStyleForSubItems = false;
            listViewItem6.Group = listViewGroup2;
            listViewItem6.Tag = "elUnselectedDownloaded";
            listViewItem6.UseItemStyleForSubItems = false;
            listViewItem7.Group = listViewGroup3;
            listViewItem7.Tag = "mwAddedToList";
            listViewItem7.UseItemStyleForSubItems = false;
            listViewItem8.Group = listViewGroup3;
            listViewItem8.Tag = "mwName";
            listViewItem8.UseItemStyleForSubItems = false;
            listViewItem9.Group = listViewGroup3;
            listViewItem9.Tag = "mwNormal";
            listViewItem9.UseItemStyleForSubItems = false;
            listViewItem10.Group = listViewGroup3;
            listViewItem10.Tag = "mwSubtitles";
            listViewItem10.UseItemStyleForSubItems = false;
            listViewItem11.Group = listViewGroup3;
            listViewItem11.Tag = "mwError";
            listViewItem11.UseItemStyleForSubItems = false;
            lstColors.Items.AddRange(new ListViewItem[] { listViewItem1, listViewItem2, listViewItem3, listViewItem4, listViewItem5, listViewItem6, listViewItem7, listViewItem8, listViewItem9, listViewItem10, listViewItem11 });
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
            InitializeComponentPart8();
        }
    }
}
