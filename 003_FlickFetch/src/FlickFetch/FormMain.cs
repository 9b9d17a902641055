/*
 * Declares the main window of a Windows Forms application as a partial class that also implements
 * IMessageFilter, so once it is registered with Application.AddMessageFilter it can inspect
 * messages before they are dispatched. Its Win32 imports cover window z-order, hit-testing at a
 * screen point, raw message sending, finding the foreground window and its owning process, the
 * clipboard viewer chain, and the thread execution state that controls power management. Most of
 * the class is state: references to controls, timers and menus, fonts and colors for display, and
 * a long run of string, bool and int fields. A short InitDownload overload forwards to its
 * eight-argument counterpart with a null string and false appended.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FlickFetch
{
	public partial class FormMain : Form, IMessageFilter
	{
		/// <summary>
		/// Moves, resizes and reorders a top-level window. hWndInsertAfter is declared as int, so
		/// the HWND_TOPMOST and HWND_NOTOPMOST sentinels below can be passed directly, and uFlags
		/// takes SWP_ values such as SWP_NOACTIVATE. A failure comes back as false rather than an
		/// exception, and SetLastError is not requested, so no error code is kept for it.
		/// </summary>
		[DllImport("user32.dll")]
		protected static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		/// <summary>
		/// Returns the handle of the window that contains the given screen point, or IntPtr.Zero
		/// when no window is there. System.Drawing.Point is two sequential ints, which matches the
		/// POINT structure the function takes by value.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern IntPtr WindowFromPoint(Point pt);

		/// <summary>
		/// Sends a message synchronously and returns only after the target window procedure has
		/// handled it. wp and lp are IntPtr, so pointer-sized values pass intact in both 32- and
		/// 64-bit processes. Sent with WM_VSCROLL and SB_PAGEBOTTOM it scrolls a control to its
		/// end, and with WM_DRAWCLIPBOARD it passes a clipboard notification to the next viewer.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

		/// <summary>
		/// Returns the window the user is working in, or IntPtr.Zero while activation is changing.
		/// ExactSpelling stops the marshaller from probing for A or W suffixed entry points, which
		/// does no harm here because the function has no character-set variants.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = true)]
		private static extern IntPtr GetForegroundWindow();

		/// <summary>
		/// Returns the id of the thread that created the window and writes the owning process id to
		/// processId. Together with GetForegroundWindow this tells which process owns the active
		/// window, and a zero return means the handle was not valid.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

		/// <summary>
		/// Adds the window to the clipboard viewer chain and returns the next window in the chain,
		/// or IntPtr.Zero when it is the first viewer. That handle has to be kept, because each
		/// viewer must pass WM_DRAWCLIPBOARD and chain-change messages on to it and must name it
		/// again when it leaves the chain.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

		/// <summary>
		/// Removes hWndRemove from the viewer chain and links hWndNewNext in its place. It must
		/// receive the same next handle that SetClipboardViewer returned, or windows further along
		/// the chain stop getting clipboard notifications.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Auto)]
		public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

		/// <summary>
		/// Tells Windows whether the system or the display must stay awake for the calling thread,
		/// using EXECUTION_STATE flags, and returns the previous state, or zero on failure. Without
		/// the continuous flag a call only resets the idle timer once, so keeping the machine awake
		/// over time needs that flag or repeated calls.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);

		/// <summary>
		/// SetWindowPos sentinel for hWndInsertAfter: -1 puts the window above every non-topmost
		/// window and keeps it there even after it loses activation.
		/// </summary>
		private const int HWND_TOPMOST = -1;

		/// <summary>
		/// The -2 sentinel moves the window above all non-topmost windows but removes its topmost
		/// status; it has no effect on a window that is already non-topmost.
		/// </summary>
		private const int HWND_NOTOPMOST = -2;

		/// <summary>
		/// SetWindowPos flag 0x0010 repositions or reorders the window without activating it, so
		/// focus stays with the window the user is using.
		/// </summary>
		private const int SWP_NOACTIVATE = 16;

		private int countAddress;

		/// <summary>
		/// Message 0x0115 asks a control with a vertical scroll bar to scroll, with the scroll
		/// request in the low word of wParam.
		/// </summary>
		private const int WM_VSCROLL = 277;

		/// <summary>
		/// Passed as the WM_VSCROLL wParam, 7 scrolls to the bottom of the content, for example to
		/// keep the newest line of a text box in view.
		/// </summary>
		private const int SB_PAGEBOTTOM = 7;

		/// <summary>
		/// Message 0x0308 goes to the first window of the clipboard viewer chain whenever the
		/// clipboard contents change. A window that receives it must forward it with SendMessage to
		/// the next viewer, or every viewer after it misses the change.
		/// </summary>
		private const int WM_DRAWCLIPBOARD = 776;

		/// <summary>
		/// Holds a window handle; for a viewer, the value from SetClipboardViewer is the one that
		/// WM_DRAWCLIPBOARD forwarding and ChangeClipboardChain both need, so any handle kept for
		/// that purpose must stay in step with those calls.
		/// </summary>
		private IntPtr clipboardViewerNext;

		/// <summary>
		/// A single Thread reference, so at most one thread object can be reached through it at a
		/// time. WinForms controls may only be touched on the thread that created them, so code
		/// running on another thread needs Invoke or BeginInvoke to update the UI.
		/// </summary>
		private Thread download;

		private int statusHeight;

		/// <summary>
		/// An IContainer collects components that are not controls, so that disposing the container
		/// disposes all of them at once.
		/// </summary>
		private IContainer components;

		private Button btnDownload;

		private TextBox txtAddress;

		private Label labelAddress;

		private Panel panel1;

		private Label labelName;

		private Button btnSettings;

		private PictureBox pictureHelp;

		private CheckBox checkMonitorClip;

		private NotifyIcon notifyIcon1;

		private LinkLabel linkRuutu;

		private LinkLabel linkAreena;

		private Button btnPasteDownload;

		private LinkLabel linkVer;

		private Button btnProgramList;

		/// <summary>
		/// Written with its full namespace because System.Threading and System.Windows.Forms are
		/// both imported and each defines a Timer class, so the bare name would be ambiguous and
		/// would not compile. This Timer raises Tick on the UI thread, so its handlers can use
		/// controls directly.
		/// </summary>
		private System.Windows.Forms.Timer timerCheckNew;

		private LinkLabel linkElava;

		private LinkLabel linkBug;

		private RichTextBox txtInfo;

		private TextBox textBox2;

		private Button btnSearch;

		/// <summary>
		/// ContextMenu and MenuItem are the older Win32-backed menu classes, not ContextMenuStrip
		/// and ToolStripMenuItem, so they appear through a control's ContextMenu property or
		/// through ContextMenu.Show.
		/// </summary>
		private ContextMenu contextQuickSettings;

		private MenuItem menuDownloaderMinimized;

		private MenuItem menuOverwrite;

		private MenuItem menuLeaveOpen;

		private MenuItem menuLanguage;

		private MenuItem menuLangFi;

		private MenuItem menuLangEn;

		private MenuItem menuItem10;

		private MenuItem menuCheckUpdates;

		private Button btnQuickSettings;

		private MenuItem menuFileExist;

		private MenuItem menuFileExistAgain;

		private MenuItem menuFileExistSkip;

		private MenuItem menuFileExistAsk;

		private MenuItem menuFileExistList;

		private MenuItem menuFileExistListAgain;

		private MenuItem menuFileExistListSkip;

		private MenuItem menuFileExistListAsk;

		private MenuItem menuItem13;

		private MenuItem menuDatabase;

		private MenuItem menuItem2;

		private VisualStylesListViewEx lstList;

		private ColumnHeader clmAddress;

		private ColumnHeader clmName;

		private ColumnHeader clmProgress;

		private ColumnHeader clmNumber;

		private System.Windows.Forms.Timer timerReport;

		private ContextMenu contextList;

		private MenuItem menuListStart;

		private MenuItem menuListStop;

		private MenuItem menuListRemove;

		private MenuItem menuListRestart;

		private MenuItem menuListShow;

		private CheckBox checkRunQueue;

		private MenuItem menuListAddQueue;

		private MenuItem menuListRemoveQueue;

		private Button btnListActions;

		private ContextMenu contextListActions;

		private MenuItem menuListActionsClearCompleted;

		private MenuItem menuListActionsClearAll;

		private MenuItem menuItem5;

		private MenuItem menuListActionsAddAll;

		private MenuItem menuListActionsRemoveAll;

		private MenuItem menuListActionsAddFailed;

		private ColumnHeader clmTime;

		private ColumnHeader clmSize;

		private MenuItem menuDownloaderHidden;

		private MenuItem menuItem6;

		private MenuItem menuTerminate;

		private MenuItem menuListViewInfo;

		private System.Windows.Forms.Timer timerAnimation;

		private PictureBox pictureBox2;

		private Button btnQuickProgramList;

		private ContextMenu contextQuickProgramList;

		private MenuItem menuProgramListGetAll;

		private MenuItem menuClearDownloaded;

		private MenuItem menuItem1;

		private MenuItem menuAutoSave;

		private MenuItem menuItem3;

		private SplitContainer splitContainer1;

		private CheckBox checkShutDown;

		private ContextMenu contextTray;

		private MenuItem menuItemTrayShow;

		private MenuItem menuItemTrayExit;

		private System.Windows.Forms.Timer timerHandle;

		private MenuItem menuItemTrayGet;

		private MenuItem menuItem4;

		private ColumnHeader clmFolder;

		/// <summary>
		/// NumericUpDown.Value is a decimal kept between Minimum and Maximum, so storing it in an
		/// int needs an explicit conversion.
		/// </summary>
		private NumericUpDown numericSimDown;

		private System.Windows.Forms.Timer timerDownloadNext;

		private Label labelSimDown;

		private Button btnQuickScheduler;

		private ContextMenu contextQuickScheduler;

		private MenuItem menuYleTv1;

		private MenuItem menuYleTv2;

		private MenuItem menuYleTeema;

		private MenuItem menuYleFem;

		private MenuItem menuOpenDownloadFolder;

		private MenuItem menuItem8;

		private MenuItem menuItem9;

		private MenuItem menuListActionsSave;

		private MenuItem menuListActionsLoad;

		private Button btnScheduler;

		private System.Windows.Forms.Timer timerScheduler;

		private MenuItem menuLiveRecordMinimized;

		private MenuItem menuYleRadio1;

		private MenuItem menuYleRadioSuomi;

		private MenuItem menuYleX;

		private MenuItem menuYlePuhe;

		private MenuItem menuYleX3M;

		private MenuItem menuYleKlassinen;

		private MenuItem menuYleRadioVega;

		private MenuItem menuItem11;

		private ContextMenu contextInfo;

		private MenuItem menuItemClear;

		private System.Windows.Forms.Timer timerProgressAreena;

		private System.Windows.Forms.Timer timerDragDrop;

		private MenuItem menuItem12;

		private MenuItem menuProgramListStartTimer;

		private MenuItem menuProgramListStopTimer;

		private MenuItem menuYleTeemaFem;

		private Button btnQuickDownload;

		private ContextMenu contextQuickDownload;

		private MenuItem menuViewInfo;

		private MenuItem menuShowAllEpisodes;

		private MenuItem menuAddToProgramList;

		private MenuItem menuItem14;

		private MenuItem menuDownloadSelectQuality;

		private MenuItem menuItem16;

		private MenuItem menuShowLog;

		private MenuItem menuItem15;

		private MenuItem menuDontDownload;

		private Label labelDontDownload;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel statusConnection;

		private ToolStripStatusLabel statusAddress;

		private MenuItem menuShowStatusbar;

		private ToolStripStatusLabel statusTime;

		private Button btnDatabase;

		private Button btnQuickDatabase;

		private ContextMenu contextQuickDatabase;

		private MenuItem menuDownloadModify;

		private MenuItem menuDownloadCheck;

		private MenuItem menuDownloadMark;

		private MenuItem menuDownloadUnmark;

		private MenuItem menuDownloadSelectFolder;

		private MenuItem menuDownloadSelectQualityForAll;

		private MenuItem menuDownloadSelectFolderForAll;

		private MenuItem menuDownloadSelectQualityAndFolder;

		private MenuItem menuAddToQueue;

		private MenuItem menuBypassQueue;

		private MenuItem menuItem17;

		private MenuItem menuLoadList;

		private MenuItem menuItem7;

		private MenuItem menuItem18;

		private System.Windows.Forms.Timer timerKeepAliveFile;

		private MenuItem menuItem20;

		private MenuItem menuBackup;

		private LinkLabel linkSupla;

		private MenuItem menuRecordNow;

		private MenuItem menuSeparator11;

		private Font setNormalFont;

		private Font setNameFont;

		private Font setErrorFont;

		private Font setAddedToListFont;

		private Font setSubtitleFont;

		private Font boldFont;

		private Font normalFont;

		private Color setNormalColor;

		private Color setNameColor;

		private Color setErrorColor;

		private Color setAddedToListColor;

		private Color setSubtitleColor;

		private Color normalColor;

		private ListViewItem dragFrom;

		private int setKeepAliveTime;

		/// <summary>
		/// Nested types of FormMain are named with the class prefix; inside the class the short
		/// name would resolve to the same type.
		/// </summary>
		private FormMain.SubEncoding areenaSubEncoding;

		private FormMain.Service service;

		private string[] videoDb;

		private string template;

		private string idHandle;

		private string currentVerFF;

		private string sessionFile;

		private string database;

		private string programlist;

		private string programlistFilter;

		private string scheduler;

		private string fontname;

		private string currentTopic;

		private string listModeFile;

		private string clipOld;

		private string autosave;

		private string areenaRadioIdArtist;

		private string areenaRadioIdAlbum;

		private string areenaRadioIdTitle;

		private string areenaRadioIdYear;

		private string areenaRadioIdComment;

		private string areenaRadioIdGenre;

		private string areenaRadioLiveIdArtist;

		private string areenaRadioLiveIdAlbum;

		private string areenaRadioLiveIdTitle;

		private string areenaRadioLiveIdYear;

		private string areenaRadioLiveIdComment;

		private string areenaRadioLiveIdGenre;

		private string elavaArkistoRadioIdArtist;

		private string elavaArkistoRadioIdAlbum;

		private string elavaArkistoRadioIdTitle;

		private string elavaArkistoRadioIdYear;

		private string elavaArkistoRadioIdComment;

		private string elavaArkistoRadioIdGenre;

		private string suplaIdArtist;

		private string suplaIdAlbum;

		private string suplaIdTitle;

		private string suplaIdYear;

		private string suplaIdComment;

		private string suplaIdGenre;

		private string dateCurrentString;

		private string dateVideoString;

		private string currentDate;

		private string videoDate;

		private string lastSearch;

		private string lastExcluded;

		private bool addressActive;

		private bool cancelled;

		private bool columnsLoaded;

		private bool shutDownShown;

		private bool closeProgram;

		private bool disableClipboard;

		private bool restarting;

		private bool arguments;

		private bool manualTimer;

		private bool downloaderActive;

		private bool debugMode;

		private int queue;

		private bool runQueue;

		private bool dontDownload;

		private long reportTime;

		private int sortColumn;

		private int animation;

		private int simDown;

		private bool setUseYleLiveTV;

		private bool setUseYleLiveRadio;

		private string setNormalStyle;

		private string setNameStyle;

		private string setErrorStyle;

		private string setAddedToListStyle;

		private string setSubtitlesStyle;

		private string setCustomAppIcon;

		private string setCustomNotifyIcon;

		private string setCustomAppName;

		private string setLang;

		private string setFolder;

		private string setCustomVideoDate;

		private string setCustomCurrentDate;

		private string setAreenaTVNameString;

		private string setAreenaRadioNameString;

		private string setAreenaTVLiveNameString;

		private string setAreenaRadioLiveNameString;

		private string setElavaArkistoTVNameString;

		private string setElavaArkistoRadioNameString;

		private string setRuutuNameString;

		private string setSuplaNameString;

		private string setAreenaTVSeriesString;

		private string setRuutuSeriesString;

		private bool setAreenaTVSeriesStringUseCustom;

		private bool setRuutuSeriesStringUseCustom;

		private string setRuutuBatch;

		private string setSuplaBatch;

		private string setAreenaBatch;

		private string setAreenaTVLiveBatch;

		private string setAreenaRadioLiveBatch;

		private string setAreenaRadioBatch;

		private string setElavaBatch;

		private string setElavaArkistoRadioBatch;

		private string setAreenaTVLiveChannelsTV1;

		private string setAreenaTVLiveChannelsTV2;

		private string setAreenaTVLiveChannelsTeemaFem;

		private string setAreenaRadioLiveChannelsRadio1;

		private string setAreenaRadioLiveChannelsRadioSuomi;

		private string setAreenaRadioLiveChannelsYleX;

		private string setAreenaRadioLiveChannelsPuhe;

		private string setAreenaRadioLiveChannelsX3M;

		private string setAreenaRadioLiveChannelsKlassinen;

		private string setAreenaRadioLiveChannelsVega;

		private string setSub1;

		private string setSub2;

		private string setSub3;

		private string setSub4;

		private string setSub5;

		private string setSub6;

		private string setAreenaTVFFmpegString;

		private string setAreenaHDSDumpString;

		private string setAreenaRadioFFmpegString;

		private string setAreenaTVLiveFFmpegString;

		private string setAreenaRadioLiveFFmpegString;

		private string setElavaArkistoTVHDSDumpString;

		private string setElavaArkistoRadioRTMPDumpString;

		private string setRuutuFFmpegString;

		private string setSuplaFFmpegString;

		private string setAreenaTVFFmpegSubtitles;

		private string setAreenaRadioIdArtist;

		private string setAreenaRadioIdAlbum;

		private string setAreenaRadioIdTitle;

		private string setAreenaRadioIdYear;

		private string setAreenaRadioIdComment;

		private string setAreenaRadioIdGenre;

		private string setAreenaRadioLiveIdArtist;

		private string setAreenaRadioLiveIdAlbum;

		private string setAreenaRadioLiveIdTitle;

		private string setAreenaRadioLiveIdYear;

		private string setAreenaRadioLiveIdComment;

		private string setAreenaRadioLiveIdGenre;

		private string setElavaArkistoRadioIdArtist;

		private string setElavaArkistoRadioIdAlbum;

		private string setElavaArkistoRadioIdTitle;

		private string setElavaArkistoRadioIdYear;

		private string setElavaArkistoRadioIdComment;

		private string setElavaArkistoRadioIdGenre;

		private string setSuplaIdArtist;

		private string setSuplaIdAlbum;

		private string setSuplaIdTitle;

		private string setSuplaIdYear;

		private string setSuplaIdComment;

		private string setSuplaIdGenre;

		private bool setAutoSave;

		private bool setUseVariableLimit;

		private bool setAutoSizeColumns;

		private bool setSchedulerActive;

		private bool setUseProgressBar;

		private bool setStartLogAutomatically;

		private bool setSubtitles;

		private bool setSubtitlesAddExt;

		private bool setAddSubtitlesToVideo;

		private bool setAllSubtitles;

		private bool setSubtitlesDash;

		private bool setUseCustomCurrentDate;

		private bool setUseCustomVideoDate;

		private bool setReplaceSpacesUnder;

		private bool setReplaceSpacesDots;

		private bool setReplaceColon;

		private bool setReplaceSpecialChars;

		private bool setShowNews;

		private bool setCheckUpdates;

		private bool setMonitorClip;

		private bool setClearClip;

		private bool setMonitorClipToggle;

		private bool setStartMinimized;

		private bool setDownloaderMinimized;

		private bool setDownloaderHidden;

		private bool setLiveRecordMinimized;

		private bool setTerminate;

		private bool setLeaveOpen;

		private bool setTrayIcon;

		private bool setMinimizeToTray;

		private bool setBalloon;

		private bool setAreenaPadEpisode;

		private bool setRuutuPadEpisode;

		private bool setSuplaPadEpisode;

		private bool setOverwrite;

		private bool setClearDownloaded;

		private bool setRememberColumns;

		private bool setShowShutDown;

		private bool setShowHibernate;

		private bool setShowSleep;

		private bool setShowLogOff;

		private bool setShowCloseFF;

		private bool setDisplayRequired;

		private bool setSystemRequired;

		private bool setRememberWindow;

		private bool setRememberSize;

		private bool setShowLinks;

		private bool setSaveDesc;

		private bool setSaveSeriesDesc;

		private bool setSaveAddress;

		private bool setSaveSeriesAddress;

		private bool setSavePicture;

		private bool setSaveSeriesPicture;

		private bool setSaveAreenaRadioDesc;

		private bool setSaveAreenaRadioPic;

		private bool setSaveAreenaRadioIdPic;

		private bool setSaveElavaArkistoRadioDesc;

		private bool setSaveElavaArkistoRadioPic;

		private bool setSaveElavaArkistoRadioIdPic;

		private bool setSaveSuplaDesc;

		private bool setSaveSuplaPic;

		private bool setSaveSuplaIdPic;

		private bool setUpdateDownloaders;

		private bool setCheckMissing;

		private bool setCheckMissingDownloaders;

		private bool setUseAreenaTVBatch;

		private bool setUseAreenaRadioBatch;

		private bool setUseAreenaTVLiveBatch;

		private bool setUseAreenaRadioLiveBatch;

		private bool setUseElavaArkistoTVBatch;

		private bool setUseElavaArkistoRadioBatch;

		private bool setUseRuutuBatch;

		private bool setUseSuplaBatch;

		private bool setSub1Use;

		private bool setSub2Use;

		private bool setSub3Use;

		private bool setSub4Use;

		private bool setSub5Use;

		private bool setSub6Use;

		private bool setKeepDatabase;

		private bool setDatabaseAgain;

		private bool setDatabaseSkip;

		private bool setDatabaseAsk;

		private bool setDatabaseAgainList;

		private bool setDatabaseSkipList;

		private bool setDatabaseAskList;

		private bool setDRM;

		private bool setUseCustomAppIcon;

		private bool setUseCustomNotifyIcon;

		private bool setUseCustomAppName;

		private bool setDatabaseAgainArg;

		private bool setSkipUlkomailla;

		private bool setGetAreenaNames;

		private bool setHotkeyWarning;

		private bool setPopMainWindow;

		private bool setPopMainWindowOnlyWhenMinimized;

		private int setWinX;

		private int setWinY;

		private int setWinWidth;

		private int setWinHeight;

		private int setWinSplit;

		private int setManualTime;

		private int setVariableLimit;

		private int setDescLimit;

		private int setAreenaTVQualityResolutionCustom;

		private int setAreenaTVQualityBitrateCustom;

		private int setAreenaTVQualityBitrate1080;

		private int setAreenaTVQualityBitrate720;

		private int setAreenaTVQualityBitrate576;

		private int setAreenaTVQualityBitrate480;

		private int setAreenaTVQualityBitrate360;

		private bool setAreenaTVQualityResolutionCustomChecked;

		private bool setAreenaTVQualityResolution1080Checked;

		private bool setAreenaTVQualityResolution720Checked;

		private bool setAreenaTVQualityResolution576Checked;

		private bool setAreenaTVQualityResolution480Checked;

		private bool setAreenaTVQualityResolution360Checked;

		private string setTemplateSourceMovies;

		private string setTemplateDestinationMovies;

		private string setTemplateSourceSeries;

		private string setTemplateDestinationSeries;

		private string setTemplateSourceSeasons;

		private string setTemplateDestinationSeasons;

		private string setTemplateSourceEpisodes;

		private string setTemplateDestinationEpisodes;

		private int setRuutuQualityMaxResolution;

		private int areenaQualitySelected;

		private string argAddress;

		private string argPath;

		private string argTopic;

		private bool argMinimize;

		private bool argTray;

		private bool argCheckNew;

		private bool argCenter;

		private bool argWindow;

		private bool argHideall;

		private bool argStartTimer;

		private int argWidth;

		private int argHeight;

		private int argTime;

		private string argCfg;

		private string argCloseAction;

		private bool argClose;

		private bool argCloseIfNoErrors;

		private bool argTimer;

		private bool autoCheck;

		/// <summary>
		/// Shorter overload for callers that do not need the last two parameters. It passes its six
		/// arguments through unchanged and supplies null for the string parameter and false for the
		/// bool, so the eight-parameter overload alone decides what happens in those cases.
		/// </summary>
		private void InitDownload(FormMain.DL dl, string address, string folder, string folder2, bool isList, bool force) {
			// Casting null to string makes overload resolution treat it as a string argument, so
			// this picks the overload whose seventh parameter takes a string even if another
			// overload accepts a different reference type there.
			this.InitDownload(dl, address, folder, folder2, isList, force, (string) null, false);
		}
	}
}
