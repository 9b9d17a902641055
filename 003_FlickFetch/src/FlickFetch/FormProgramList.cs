/*
 * Shows the followed series in a ListView where the user can add, edit, disable, filter and sort
 * them, and checks each entry for episodes that are not yet in the download database. Entries are
 * read from and written back to a pipe-separated program list file. Filter presets and the episode
 * database are separate files, and the caller sets all of these paths through properties before
 * the form loads. A check handles one row at a time: checkList starts a worker thread for the row
 * at checkItem, the thread returns through Invoke to continueList or checkFailed, and
 * checkNextItem then either moves to the next row or ends the run. Each row keeps its new episodes
 * as a dictionary in its Tag, which checkGetButton counts and btnGet_Click passes to
 * FormMain.LoadBatch. In auto and check-then-get modes the form starts the check on its own and,
 * when the check ends, either downloads, closes or hands control back to FormMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Also implements IMessageFilter, so PreFilterMessage sees every queued message of the
    /// application thread, not only those sent to this form. The constructor registers the filter.
    /// </summary>
    public class FormProgramList : Form, IMessageFilter
    {
        /// <summary>
        /// Positions in ListViewItem.SubItems. Sub-item 0 is the item text, so COLUMN_NAME also
        /// reads and writes ListViewItem.Text. The other values follow the order in which
        /// addProgram, modifyProgram and loadPrograms add cells.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")] private static int COLUMN_NAME = 0;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")] private static int COLUMN_ADDRESS = 1;
        /// <summary>
        /// The New-episodes cell only holds text for the current session, such as "Checking..." or
        /// "3 / 12". savePrograms skips it, so loadPrograms has to insert an empty cell here to
        /// keep the later indexes lined up.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")] private static int COLUMN_NEW = 2;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")] private static int COLUMN_FOLDER = 3;
        /// <summary>
        /// The three date columns hold text in the GetDate format. SetFilter parses them back with
        /// the same pattern, so any other text there counts as never set.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")] private static int COLUMN_LAST_CHECKED = 4;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")] private static int COLUMN_LAST_MODIFIED = 5;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")] private static int COLUMN_LAST_ADDED_EPISODES = 6;
        private readonly FormMain formMain;
        /// <summary>
        /// Worker thread of the current check step or of a preview. Both use this one field. The
        /// stop, OK, Cancel and preview-cancel paths abort whatever thread it holds.
        /// </summary>
        private Thread checkThread;
        /// <summary>
        /// normalFont and newColor are used only for the lines written to FormMain's log in auto
        /// mode, not for the list rows.
        /// </summary>
        private Font normalFont;
        /// <summary>
        /// Built in Load from lstPrograms.Font, using the style text read from the settings.
        /// setFontNew and setFontDisabled stay null when that text is not Normal, Bold or Italic.
        /// </summary>
        private Font setFontNew;
        private Font setFontNormal;
        private Font setFontDisabled;
        private Color normalColor;
        private Color newColor;
        /// <summary>
        /// Read in Load with ColorTranslator.FromHtml. setColorDisabled also works as a marker:
        /// checkList passes over any row whose name cell has this colour.
        /// </summary>
        private Color setColorNew;
        private Color setColorDisabled;
        private string fontname;
        private string setStyleNew;
        private string setStyleDisabled;
        /// <summary>
        /// Localised prefix of labelEpisodes. checkGetButton appends "selected/total", giving for
        /// example "Episodes to download: 3/5".
        /// </summary>
        private string textSelected;

        /// <summary>
        /// Text of the previewed row's New-episodes cell, saved before "Loading..." replaces it.
        /// preview, previewCheck and previewContinue put it back when the preview is cancelled,
        /// fails or finishes.
        /// </summary>
        private string oldValue;
        /// <summary>
        /// While true during a check run, continueList appends every new episode to the database
        /// file instead of offering it for download. checkNextItem clears it at the end of the run
        /// and the stop branch of btnCheck_Click clears it on stop, so mark mode lasts for one run.
        /// </summary>
        private bool markAsDownloaded;
        /// <summary>
        /// Set by the stop branch of btnCheck_Click, by OK and by Cancel, and cleared by check.
        /// Once it is true, checkList does nothing, so no further step starts.
        /// </summary>
        private bool cancelled;
        /// <summary>
        /// True from disableAll until enableAll. checkGetButton uses it to keep Get off, MouseUp
        /// uses it to hold back the context menu and ColumnClick uses it to ignore sorting while a
        /// check or preview runs.
        /// </summary>
        private bool running;
        /// <summary>
        /// Set by MouseDown when the clicked row was already the only selected row, and read by
        /// MouseUp. This makes a second click on a selected row clear the selection instead of
        /// keeping it.
        /// </summary>
        private bool alreadySelected;
        /// <summary>
        /// Public so other code can read or change them. Load fills them from the settings and
        /// saveWindow writes them back.
        /// </summary>
        public bool setRememberSize, setRememberWindow, setRememberColumns, setAutoSizeColumns;
        /// <summary>
        /// Column index of the last header click. It is kept even after the sort order cycles back
        /// to None, and saveWindow stores it.
        /// </summary>
        private int setSortColumn;
        private SortOrder setSortOrder;
        /// <summary>
        /// -9999 is the default in Load and means the value was never saved. Size and position are
        /// restored only when both values of a pair are above it.
        /// </summary>
        public int setWinX, setWinY, setWinWidth, setWinHeight;

        /// <summary>
        /// These quality values are only passed on to FormSelectEpisodes in previewContinue. They
        /// do not affect checking.
        /// </summary>
        private int setRuutuQualityMaxResolution;

        private int setAreenaQuality;
        private Dictionary<int, int> areenaQuality;
        private int areenaQualitySelected;
        private string setAreenaQualityMatch;

        private bool setGetAreenaNames;

        /// <summary>
        /// Index of the row under check. checkList, continueList, checkFailed and
        /// timerProgress_Tick share it. The worker threads get their address as a parameter, and
        /// every write to a row happens on the UI thread.
        /// </summary>
        private int checkItem;
        /// <summary>
        /// Running number of rows written to FormMain's log in auto mode. The shown code only
        /// increments it.
        /// </summary>
        private int checkLine;
        /// <summary>
        /// True while a worker for the current row is fetching. timerProgress_Tick keeps writing
        /// the checking text into that row during this time. The worker clears the flag just before
        /// its Invoke, and checkFailed and enableAll clear it too.
        /// </summary>
        private bool checkingAreena;
        private bool checkingRuutu;
        /// <summary>
        /// Set by previewCheck so that timerProgress_Tick writes the loading text into the row at
        /// prevIndex. The tick handler tests the two check flags before these two.
        /// </summary>
        private bool previewAreena;
        private bool previewRuutu;
        /// <summary>
        /// Localised texts that checkList and preview store, so the timer tick and checkFailed can
        /// write the same words without calling s again.
        /// </summary>
        private string checking;
        private string unknown;
        private string skipped;
        private string loading;

        /// <summary>
        /// New episodes collected over a whole check run. The key is the episode address plus its
        /// quality suffix, and the value is "folder|title" or just the title. checkNextItem merges
        /// each row into it and keeps the first value for a key.
        /// </summary>
        private Dictionary<string, string> finalList = new Dictionary<string, string>();
        /// <summary>
        /// New episodes of the current row only. continueList fills it, its count drives the row's
        /// text, colours and log line, and checkNextItem empties it after merging.
        /// </summary>
        private Dictionary<string, string> tempList = new Dictionary<string, string>();
        /// <summary>
        /// Lines of the database file, read once at the start of each check. checkDb searches this
        /// copy, so lines that mark mode appends to the file during a run are not seen until the
        /// next check.
        /// </summary>
        private List<string> videoDb = new List<string>();

        private string setLang;
        /// <summary>
        /// s returns the Finnish text only when this is "Suomi". Any other value, null included,
        /// gives English. The same value is passed to the child dialogs.
        /// </summary>
        public string SetLang
        {
            get
            {
                return setLang;
            }
            set
            {
                setLang = value;
            }
        }
        /// <summary>
        /// The write-only properties below hold values the caller sets before the form is shown.
        /// Only previewContinue uses them, to pass them on to FormSelectEpisodes.
        /// </summary>
        public int SetRuutuQualityMaxResolution
        {
            set { setRuutuQualityMaxResolution = value; }
        }
        public int SetAreenaQuality
        {
            set { setAreenaQuality = value; }
        }
        public Dictionary<int, int> AreenaQuality
        {
            set { areenaQuality = value; }
        }
        public int AreenaQualitySelected
        {
            set { areenaQualitySelected = value; }
        }
        public string SetAreenaQualityMatch
        {
            set { setAreenaQualityMatch = value; }
        }
        public bool SetGetAreenaNames
        {
            get
            {
                return setGetAreenaNames;
            }
            set
            {
                setGetAreenaNames = value;
            }
        }

        /// <summary>
        /// Exchange fields for FormAddProgram, which gets this form in its constructor. addProgram
        /// and modifyProgram clear them before showing the dialog and read them after it closes.
        /// </summary>
        private string program;
        private string address;
        private string folder;
        /// <summary>
        /// When true, Load starts a check at once or closes FormMain if the list is empty, and
        /// skips the window, column and filter restore. The check then reports to FormMain's log.
        /// </summary>
        private bool auto;
        /// <summary>
        /// Check-then-get mode. Shown starts a check, and at the end checkNextItem presses Get when
        /// episodes were found, or OK otherwise.
        /// </summary>
        private bool checkGet;
        public string Program
        {
            get
            {
                return program;
            }
            set
            {
                program = value;
            }
        }
        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }
        public string Folder
        {
            get
            {
                return folder;
            }
            set
            {
                folder = value;
            }
        }
        public bool Auto
        {
            get
            {
                return auto;
            }
            set
            {
                auto = value;
            }
        }
        public bool CheckGet
        {
            get
            {
                return checkGet;
            }
            set
            {
                checkGet = value;
            }
        }

        /// <summary>
        /// Paths set by the caller before the form loads. cfgFile is handed to Settings and to the
        /// child dialogs. database is the downloaded-episode list. programlist and presetlist are
        /// the two pipe-separated list files.
        /// </summary>
        private string cfgFile;
        private string database;
        private string programlist;
        private string presetlist;

        /// <summary>
        /// When not null, Shown opens the add dialog already filled with this address.
        /// </summary>
        private string addAddress;

        /// <summary>
        /// Settings store for this form. Load points it at cfgFile before reading any value.
        /// </summary>
        private Settings settings = new Settings();

        /// <summary>
        /// Folder of the running executable. The help handler looks for the help file here.
        /// </summary>
        private string appDir = Path.GetDirectoryName(Application.ExecutablePath);

        public string CfgFile
        {
            set
            {
                cfgFile = value;
            }
        }
        public string Database
        {
            set
            {
                database = value;
            }
        }
        public string Programlist
        {
            set
            {
                programlist = value;
            }
        }

        public string Presetlist
        {
            set
            {
                presetlist = value;
            }
        }

        public string AddAddress
        {
            set
            {
                addAddress = value;
            }
        }

        /// <summary>
        /// These two native calls are used only by PreFilterMessage. The first finds the window
        /// under a screen point, the second passes the wheel message on to it.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr WindowFromPoint(Point pt);
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// formMain must not be null: AutoCheck is read at the end, and the check later reports to
        /// this form. The message filter is registered right after the controls are created, so
        /// wheel forwarding works from the start.
        /// </summary>
        public FormProgramList(FormMain temp)
        {
            InitializeComponent();
            Application.AddMessageFilter(this);
            formMain = temp;
            // Windows 7 or later, which is NT version 6.1 and up, gets the first font family for
            // the log font. Older systems get the second one.
            if (isWin7OrHigher())
            {
                fontname = "Segoe UI";
            }
            else
            {
                fontname = "Microsoft Sans Serif";
            }
            // Initialize the normal and new fonts.
            normalFont = new Font(new FontFamily(fontname), 8F, FontStyle.Regular);
            normalColor = SystemColors.ControlText;
            newColor = Color.Red;
            // line at top
            addLines();
            // Start minimized on auto mode.
            if (formMain.AutoCheck)
                this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Picks the Finnish text only when the language setting is exactly "Suomi". Every
        /// localised string in this form goes through this method.
        /// </summary>
        private string s(string en, string fi)
        {
            if (setLang == "Suomi")
                return fi;
            else
                return en;
        }
        /// <summary>
        /// Turns a 96-DPI pixel value into one for the DPI in AutoScaleDimensions. It only knows
        /// 120, 144 and 192. For example scale(51) gives 63 at 120 DPI (51 × 1.25, cut off), 76 at
        /// 144 DPI and 102 at 192 DPI. Any other DPI keeps factor 1.
        /// </summary>
        private int scale(int i)
        { // scale for different resolutions
            int dpi = (int)this.AutoScaleDimensions.Height;
            double factor = 1;
            if (dpi == 120)
                factor = 1.25;
            else if (dpi == 144)
                factor = 1.5;
            else if (dpi == 192)
                factor = 2;
            return (int)(i * factor);
        }
        /// <summary>
        /// Adds two separator lines: one under the header panel that stays at the top, and one 51
        /// scaled pixels above the client bottom that moves with the bottom edge when the window is
        /// resized.
        /// </summary>
        private void addLines()
        {
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            line(ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }
        /// <summary>
        /// Draws a separator as an empty Label 2 pixels high with a sunken 3D border, one pixel
        /// wider than panel1. BringToFront keeps it on top of the panel and the list.
        /// </summary>
        private void line(int top, AnchorStyles a)
        {
            Label line = new Label();
            line.Top = top;
            line.Left = 0;
            line.AutoSize = false;
            line.Height = 2;
            line.Width = panel1.Width + 1;
            line.BorderStyle = BorderStyle.Fixed3D;
            line.Anchor = a;
            Controls.Add(line);
            line.BringToFront();
        }
        /// <summary>
        /// True for NT-family systems with version 6.1 or higher. For example 6.0 gives false,
        /// while 6.1 and 10.0 give true.
        /// </summary>
        private bool isWin7OrHigher()
        {
            OperatingSystem osInfo = Environment.OSVersion;
            return osInfo.Platform == PlatformID.Win32NT && (osInfo.Version.Major > 6 || (osInfo.Version.Major == 6 && osInfo.Version.Minor >= 1));
        }
        private void resizeColumns()
        {
        }

        private void checkPLGetAreenaNames_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Order matters here: settings first, then fonts and colours (loadPrograms needs them to
        /// paint starred rows), then the texts, then the program list, and only then the window,
        /// column and filter state. In auto mode the last part is replaced by starting the check.
        /// </summary>
        private void FormProgramList_Load(object sender, EventArgs e)
        {
            
            // Settings
            settings.CfgFile = cfgFile;
            setRememberWindow = settings.LoadSetting("ProgramListRememberWindow", "bool", "false");
            setRememberSize = settings.LoadSetting("ProgramListRememberSize", "bool", "true");
            setRememberColumns = settings.LoadSetting("ProgramListRememberColumns", "bool", "true");
            setAutoSizeColumns = settings.LoadSetting("ProgramListAutoSizeColumns", "bool", "true");
            // A missing value falls back to -9999, the marker for "never saved" that the size and
            // position checks below test for.
            setWinX = settings.LoadSetting("ProgramListWinX", "int", "-9999");
            setWinY = settings.LoadSetting("ProgramListWinY", "int", "-9999");
            setWinWidth = settings.LoadSetting("ProgramListWinWidth", "int", "-9999");
            setWinHeight = settings.LoadSetting("ProgramListWinHeight", "int", "-9999");
            setSortColumn = settings.LoadSetting("ProgramListSortColumn", "int", "0");
            string sortOrder = settings.LoadSetting("ProgramListSortOrder", "string", "None");
            checkRememberFilter.Checked = settings.LoadSetting("ProgramListRememberFilter", "bool", "false");
            checkAutoScroll.Checked = settings.LoadSetting("ProgramListAutoScroll", "bool", "true");
            // FromHtml accepts both colour names such as "Red" and hex text such as "#999999",
            // which are the two kinds of default used here.
            setColorNew = ColorTranslator.FromHtml(settings.LoadSetting("ColorProgramListNewEpisodesFound", "string", "Red"));
            setStyleNew = settings.LoadSetting("StyleProgramListNewEpisodesFound", "string", "Normal");
            // Regular style of the list font. EnableItem, menuItemEnable, previewContinue and
            // continueList use it to return a row to its normal look.
            setFontNormal = new Font(lstPrograms.Font, FontStyle.Regular);
            if (setStyleNew == "Normal")
                setFontNew = new Font(lstPrograms.Font, FontStyle.Regular);
            else if (setStyleNew == "Bold")
                setFontNew = new Font(lstPrograms.Font, FontStyle.Bold);
            else if (setStyleNew == "Italic")
                setFontNew = new Font(lstPrograms.Font, FontStyle.Italic);
            setColorDisabled = ColorTranslator.FromHtml(settings.LoadSetting("ColorProgramListDisabledEpisodes", "string", "#999999"));
            setStyleDisabled = settings.LoadSetting("StyleProgramListDisabledEpisodes", "string", "Normal");
            setFontNormal = new Font(lstPrograms.Font, FontStyle.Regular);
            if (setStyleDisabled == "Normal")
                setFontDisabled = new Font(lstPrograms.Font, FontStyle.Regular);
            else if (setStyleDisabled == "Bold")
                setFontDisabled = new Font(lstPrograms.Font, FontStyle.Bold);
            else if (setStyleDisabled == "Italic")
                setFontDisabled = new Font(lstPrograms.Font, FontStyle.Italic);
            // Language
            Text = s("Program list", "Ohjelmalista");
            labelName.Text = s("Programs", "Ohjelmat");
            labelFilter.Text = s("Filter:", "Suodatin:");
            checkRememberFilter.Text = s("Remember filter", "Muista suodatin");
            checkAutoScroll.Text = s("Scroll automatically", "Vieritä automaattisesti");
            columnName.Text = s("Name", "Nimi");
            columnAddress.Text = s("Address", "Osoite");
            columnNew.Text = s("New episodes", "Uusia jaksoja");
            columnFolder.Text = s("Folder", "Kansio");
            columnChecked.Text = s("Last checked", "Viimeksi tarkistettu");
            columnModified.Text = s("Last modified", "Viimeksi muokattu");
            columnFound.Text = s("Last found", "Viimeksi löydetty");
            btnAddProgram.Text = s("Add program", "Lisää ohjelma");
            btnModifyProgram.Text = menuItemModify.Text = s("Modify", "Muokkaa");
            btnDeleteProgram.Text = menuItemDelete.Text = s("Remove", "Poista");
            btnAddPreset.Text = s("Add filter", "Lisää suodatin");
            btnModifyPreset.Text = menuItemModify.Text = s("Modify", "Muokkaa");
            btnDeletePreset.Text = menuItemDelete.Text = s("Remove", "Poista");
            btnCheck.Text = s("Check new episodes", "Tarkista uudet jaksot");
            btnGet.Text = s("Download new episodes", "Lataa uudet jaksot");
            btnCancel.Text = s("Cancel", "Peruuta");
            btnPreview.Text = menuItemModifyEpisodes.Text = s("Modify downloaded episodes", "Muokkaa ladattuja jaksoja");
            
            textSelected = s("Episodes to download: ", "Ladattavat jaksot: ");
            menuItemMark.Text = s("Mark all selected series as downloaded", "Merkitse kaikki valitut sarjat ladatuiksi");
            menuItemDisable.Text = s("Disable all selected series temporarily", "Poista väliaikaisesti käytöstä kaikki valitut sarjat");
            menuItemEnable.Text = s("Enable all selected series", "Ota valitut sarjat käyttöön");
            //Load programs and set the window position
            loadPrograms();
            if (lstPrograms.Items.Count == 0)
            {
                btnCheck.Enabled = false;
            }
            
            // Placeholder text until checkGetButton writes the real counts on the next selection
            // change or check.
            labelEpisodes.Text = textSelected + "0/0";
            if (!auto)
            {
                // SIZE
                try
                {
                    // Set previous window size.
                    if (setRememberSize)
                    {
                        // The window size is only restored when both width and height were saved
                        // before. The form's MinimumSize still limits what can be set.
                        if (setWinHeight > -9999 && setWinWidth > -9999)
                        {
                            this.Width = setWinWidth;
                            this.Height = setWinHeight;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
                // POSITION
                try
                {
                    // Set previous window position.
                    if (setRememberWindow && setWinX > -9999 && setWinY > -9999)
                    {
                        this.Left = setWinX;
                        this.Top = setWinY;
                    }
                    else
                    {
                        // For example, with a working area at left 0 and width 1920 and a form 760
                        // wide, Left = 0 + 960 − 380 = 580. Top is worked out the same way from
                        // the heights.
                        var scr = Screen.FromPoint(Cursor.Position);
                        this.Left = scr.WorkingArea.Left + (scr.WorkingArea.Size.Width / 2) - (this.Width / 2);
                        this.Top = scr.WorkingArea.Top + (scr.WorkingArea.Size.Height / 2) - (this.Height / 2);
                    }
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
                // COLUMNS 
                try
                {
                    if (setRememberColumns)
                    {
                        // Turns the saved text back into the enum. Text that matches none of the
                        // three leaves setSortOrder at its default, which is None.
                        if (sortOrder == "None")
                            setSortOrder = SortOrder.None;
                        else if (sortOrder == "Ascending")
                            setSortOrder = SortOrder.Ascending;
                        else if (sortOrder == "Descending")
                            setSortOrder = SortOrder.Descending;
                        // Column widths and display order are restored before sorting, so the sort
                        // icon is drawn on the restored column.
                        columnsLoad();
                        lstPrograms.Sorting = setSortOrder;
                        ListViewExtensions.SetSortIcon(lstPrograms, setSortColumn, setSortOrder);
                        // The list is only sorted when an order was saved. The comparer is then
                        // set for the saved column, as ColumnClick does.
                        if (lstPrograms.Sorting != SortOrder.None)
                        {
                            lstPrograms.Sort();
                            lstPrograms.ListViewItemSorter = new ListViewItemComparer(setSortColumn, lstPrograms.Sorting);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
                resizeColumns();
                // Presets must be in the combo before the saved name is set, or the name has no
                // matching entry to select.
                LoadPresets();
                if (checkRememberFilter.Checked)
                    comboPreset.Text = settings.LoadSetting("ProgramListActiveFilter");
            }
            else
            {
                // Auto mode starts the check through the button, so it takes the same path as a
                // user click. With no programs there is nothing to check, and FormMain is closed
                // instead.
                if (lstPrograms.Items.Count > 0)
                {
                    btnCheck.PerformClick();
                }
                else
                {
                    formMain.Close();
                }
            } // if auto
        }
        /// <summary>
        /// Writes values through settings.SetSetting only. btnOk_Click_1 calls it between
        /// settings.OpenSettings and settings.WriteSettings. Any error is logged, and the values
        /// already set stay.
        /// </summary>
        private void saveWindow()
        {
            try
            {
                settings.SetSetting("ProgramListRememberFilter", checkRememberFilter.Checked.ToString());
                settings.SetSetting("ProgramListAutoScroll", checkAutoScroll.Checked.ToString());
                // The active filter name is stored only while "remember filter" is checked, which
                // matches the condition Load uses to restore it.
                if (checkRememberFilter.Checked)
                    settings.SetSetting("ProgramListActiveFilter", comboPreset.Text);
                if (setRememberSize)
                {
                    settings.SetSetting("ProgramListWinWidth", this.Width.ToString());
                    settings.SetSetting("ProgramListWinHeight", this.Height.ToString());
                }
                if (setRememberWindow)
                {
                    settings.SetSetting("ProgramListWinX", this.Left.ToString());
                    settings.SetSetting("ProgramListWinY", this.Top.ToString());
                }
                if (setRememberColumns)
                {
                    settings.SetSetting("ProgramListSortColumn", setSortColumn.ToString());
                    // Sorting.ToString() gives "None", "Ascending" or "Descending", the exact
                    // texts Load turns back into a SortOrder.
                    settings.SetSetting("ProgramListSortOrder", lstPrograms.Sorting.ToString());
                    columnsSave();
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Stores the width and display position of each of the seven columns. The key names must
        /// match those in columnsLoad.
        /// </summary>
        private void columnsSave()
        {
            settings.SetSetting("ProgramListColumnName", columnName.Width.ToString());
            settings.SetSetting("ProgramListColumnAddress", columnAddress.Width.ToString());
            settings.SetSetting("ProgramListColumnNew", columnNew.Width.ToString());
            settings.SetSetting("ProgramListColumnFolder", columnFolder.Width.ToString());
            settings.SetSetting("ProgramListColumnChecked", columnChecked.Width.ToString());
            settings.SetSetting("ProgramListColumnModified", columnModified.Width.ToString());
            settings.SetSetting("ProgramListColumnFound", columnFound.Width.ToString());

            settings.SetSetting("ProgramListColumnNameIndex", columnName.DisplayIndex.ToString());
            settings.SetSetting("ProgramListColumnAddressIndex", columnAddress.DisplayIndex.ToString());
            settings.SetSetting("ProgramListColumnNewIndex", columnNew.DisplayIndex.ToString());
            settings.SetSetting("ProgramListColumnFolderIndex", columnFolder.DisplayIndex.ToString());
            settings.SetSetting("ProgramListColumnCheckedIndex", columnChecked.DisplayIndex.ToString());
            settings.SetSetting("ProgramListColumnModifiedIndex", columnModified.DisplayIndex.ToString());
            settings.SetSetting("ProgramListColumnFoundIndex", columnFound.DisplayIndex.ToString());
        }
        /// <summary>
        /// Restores the widths and display order. The user can drag columns to new positions
        /// because AllowColumnReorder is on. The defaults keep the designed order 0 to 6.
        /// </summary>
        private void columnsLoad()
        {
            columnName.Width = settings.LoadSetting("ProgramListColumnName", "int", "200");
            columnAddress.Width = settings.LoadSetting("ProgramListColumnAddress", "int", "200");
            columnNew.Width = settings.LoadSetting("ProgramListColumnNew", "int", "100");
            columnFolder.Width = settings.LoadSetting("ProgramListColumnFolder", "int", "100");
            columnChecked.Width = settings.LoadSetting("ProgramListColumnChecked", "int", "130");
            columnModified.Width = settings.LoadSetting("ProgramListColumnModified", "int", "130");
            columnFound.Width = settings.LoadSetting("ProgramListColumnFound", "int", "130");

            columnName.DisplayIndex = settings.LoadSetting("ProgramListColumnNameIndex", "int", "0");
            columnAddress.DisplayIndex = settings.LoadSetting("ProgramListColumnAddressIndex", "int", "1");
            columnNew.DisplayIndex = settings.LoadSetting("ProgramListColumnNewIndex", "int", "2");
            columnFolder.DisplayIndex = settings.LoadSetting("ProgramListColumnFolderIndex", "int", "3");
            columnChecked.DisplayIndex = settings.LoadSetting("ProgramListColumnCheckedIndex", "int", "4");
            columnModified.DisplayIndex = settings.LoadSetting("ProgramListColumnModifiedIndex", "int", "5");
            columnFound.DisplayIndex = settings.LoadSetting("ProgramListColumnFoundIndex", "int", "6");
            resizeColumns();
        }

        private void FormProgramList_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        
        private void btnAddProgram_Click(object sender, EventArgs e)
        {
            addProgram();
        }
        /// <summary>
        /// Same as adding with an empty address field. Used by the Add button, while Shown passes
        /// addAddress to the overload instead.
        /// </summary>
        private void addProgram()
        {
            addProgram("");
        }

        /// <summary>
        /// The separators are escaped so the current culture cannot replace them. The result is
        /// always day.month.year and 24-hour time, and SetFilter reads it back with TryParseExact.
        /// </summary>
        private string GetDate()
        {
            return DateTime.Now.ToString(@"dd\.MM\.yyyy HH\:mm\:ss");
        }

        /// <summary>
        /// Opens FormAddProgram in add mode. FormAddProgram gets this form so it can use
        /// ProgramExist and the public Program, Address and Folder properties.
        /// </summary>
        private void addProgram(string address)
        {
            FormAddProgram addProgram = new FormAddProgram(this);
            addProgram.Program = "";
            addProgram.Address = address;
            addProgram.Folder = "";
            addProgram.EditMode = false;
            addProgram.SetLang = SetLang;
            addProgram.CfgFile = cfgFile;
            // These are cleared before the dialog opens, so values left from an earlier dialog
            // cannot produce a row when this dialog is cancelled.
            Address = Folder = "";
            Program = "";
            addProgram.ShowDialog();
            addProgram.Dispose();
            // A row is added only when both the name and the address came back non-empty. The
            // folder may stay empty.
            if (Program != "" && Address != "")
            {
                lstPrograms.BeginUpdate();
                // The cells follow the column order: name, address, empty New, folder, empty Last
                // checked, Last modified set to now, empty Last found. The empty dictionary in Tag
                // is needed because checkGetButton casts every row's Tag.
                ListViewItem item = new ListViewItem(this.Program);
                item.SubItems.Add(Address);
                item.SubItems.Add("");
                item.SubItems.Add(Folder);
                item.SubItems.Add("");
                item.SubItems.Add(GetDate());
                item.SubItems.Add("");
                item.Tag = new Dictionary<string, string>();
                lstPrograms.Items.Add(item);
                lstPrograms.EndUpdate();
                // Selects the new row, found by its name and address, and clears the selection on
                // every other row.
                foreach (ListViewItem x in lstPrograms.Items)
                {
                    if (x.Text == this.Program && x.SubItems[COLUMN_ADDRESS].Text == Address)
                        x.Selected = true;
                    else 
                        x.Selected = false;
                }
            }
            // Check can start again once the list has a row. Load and deleteProgram turn it off
            // when the list is empty.
            if (lstPrograms.Items.Count > 0)
                btnCheck.Enabled = true;
            checkGetButton();
            resizeColumns();
        }

        /// <summary>
        /// Uses the first selected row. checkModifyDeletePreview enables this button only when
        /// exactly one row is selected.
        /// </summary>
        private void btnModifyProgram_Click(object sender, EventArgs e)
        {
            modifyProgram(lstPrograms.SelectedItems[0].Index);
        }

        /// <summary>
        /// The row index comes from the menu item's Tag, which lstPrograms_MouseUp sets on a right
        /// click.
        /// </summary>
        private void menuItemModify_Click(object sender, EventArgs e)
        {
            MenuItem temp = (MenuItem)sender;
            modifyProgram((int)temp.Tag);
        }

        /// <summary>
        /// Edits the row at index in FormAddProgram's edit mode. The edited row is removed and a
        /// new one is added at the end of the list.
        /// </summary>
        private void modifyProgram(int index)
        {
            FormAddProgram addProgram = new FormAddProgram(this);
            this.Program = lstPrograms.Items[index].Text;
            Address = lstPrograms.Items[index].SubItems[COLUMN_ADDRESS].Text;
            Folder = lstPrograms.Items[index].SubItems[COLUMN_FOLDER].Text;
            addProgram.Program = this.Program;
            addProgram.Address = Address;
            addProgram.Folder = Folder;
            addProgram.EditMode = true;
            addProgram.SetLang = SetLang;
            addProgram.CfgFile = cfgFile;
            // Program and Address are cleared, but Folder is not. A dialog that does not write
            // both back leaves the row unchanged.
            this.Program = Address = "";
            addProgram.ShowDialog();
            addProgram.Dispose();
            if (Program != "" && Address != "")
            {
                lstPrograms.BeginUpdate();
                // The new row takes the current Last modified date and an empty Tag. Last checked,
                // Last found and the New cell are cleared, so the next check treats the program as
                // fresh.
                lstPrograms.Items[index].Remove();
                ListViewItem item = new ListViewItem(this.Program);
                item.SubItems.Add(Address);
                item.SubItems.Add("");
                item.SubItems.Add(Folder);
                item.SubItems.Add("");
                item.SubItems.Add(GetDate());
                item.SubItems.Add("");
                item.Tag = new Dictionary<string, string>();
                lstPrograms.Items.Add(item);
                lstPrograms.EndUpdate();
                foreach (ListViewItem x in lstPrograms.Items)
                {
                    if (x.Text == this.Program && x.SubItems[COLUMN_ADDRESS].Text == Address)
                        x.Selected = true;
                    else
                        x.Selected = false;
                }
            }
            checkGetButton();
            resizeColumns();
        }

        /// <summary>
        /// Returns true when any row has the same name or the same address. In edit mode the
        /// selected row, which is the one being edited, is left out. For example, renaming the
        /// selected row to its own name gives false, but an address used by another row gives true.
        /// </summary>
        public bool ProgramExist(string prog, string addr, bool edit)
        {
            foreach (ListViewItem x in lstPrograms.Items)
            {
                if (x.Text == prog)
                {
                    if (edit && !x.Selected)
                        return true;
                    else if (!edit)
                        return true;
                }
                if (x.SubItems[COLUMN_ADDRESS].Text == addr)
                {
                    if (edit && !x.Selected)
                        return true;
                    else if (!edit)
                        return true;
                }
            }
            return false;
        }
 
        /// <summary>
        /// Rebuilds the list from the program list file. Each line is name|address|folder|last
        /// checked|last modified|last found, and the last four fields are optional. A missing file
        /// or an error is logged, and the rows read up to that point stay in the list.
        /// </summary>
        private void loadPrograms()
        {
            try
            {
                lstPrograms.Items.Clear();
                using (StreamReader sr = File.OpenText(programlist))
                {
                    lstPrograms.BeginUpdate();
                    while (sr.Peek() >= 0)
                    {
                        // For example, "News|areena:news?q=2|News" has three fields: Folder gets
                        // "News", and the three dates are empty.
                        List<string> columns = sr.ReadLine().Split(new char[] { '|' }).ToList();

                        // The address field is required. A line without '|' fails when columns[1]
                        // is read, and the catch stops the loading at that line.
                        ListViewItem item = new ListViewItem(columns[0]);
                        item.SubItems.Add(columns[1]);
                        // The empty New cell is inserted here, so file fields 2 to 5 land in
                        // sub-items 3 to 6.
                        item.SubItems.Add("");
                        if (columns.Count() > 2)
                            item.SubItems.Add(columns[2]);
                        else
                            item.SubItems.Add("");
                        if (columns.Count() > 3)
                            item.SubItems.Add(columns[3]);
                        else
                            item.SubItems.Add("");
                        if (columns.Count() > 4)
                            item.SubItems.Add(columns[4]);
                        else
                            item.SubItems.Add("");
                        if (columns.Count() > 5)
                            item.SubItems.Add(columns[5]);
                        else
                            item.SubItems.Add("");
                        item.Tag = new Dictionary<string, string>();
                        // A leading '*' in the name marks a program the user disabled. Such rows
                        // get the disabled colour and font on every cell. An empty name fails at
                        // Substring and ends the loading through the catch.
                        if (item.Text.Substring(0, 1) == "*")
                        {
                            item.UseItemStyleForSubItems = false;
                            item.SubItems[COLUMN_NAME].ForeColor = setColorDisabled;
                            item.SubItems[COLUMN_ADDRESS].ForeColor = setColorDisabled;
                            item.SubItems[COLUMN_NEW].ForeColor = setColorDisabled;
                            item.SubItems[COLUMN_FOLDER].ForeColor = setColorDisabled;
                            item.SubItems[COLUMN_LAST_CHECKED].ForeColor = setColorDisabled;
                            item.SubItems[COLUMN_LAST_MODIFIED].ForeColor = setColorDisabled;
                            item.SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = setColorDisabled;
                            item.SubItems[COLUMN_NAME].Font = setFontDisabled;
                            item.SubItems[COLUMN_ADDRESS].Font = setFontDisabled;
                            item.SubItems[COLUMN_NEW].Font = setFontDisabled;
                            item.SubItems[COLUMN_FOLDER].Font = setFontDisabled;
                            item.SubItems[COLUMN_LAST_CHECKED].Font = setFontDisabled;
                            item.SubItems[COLUMN_LAST_MODIFIED].Font = setFontDisabled;
                            item.SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontDisabled;
                        }
                        lstPrograms.Items.Add(item);
                    }
                    lstPrograms.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Writes every row in the same field order that loadPrograms reads, leaving out the New
        /// cell. The file is overwritten each time, and an empty list gives an empty file.
        /// </summary>
        private void savePrograms()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(programlist))
                {
                    if (lstPrograms.Items.Count > 0)
                    {
                        foreach (ListViewItem each in lstPrograms.Items)
                        {
                            string line = each.SubItems[COLUMN_NAME].Text + "|" + each.SubItems[COLUMN_ADDRESS].Text + "|" + each.SubItems[COLUMN_FOLDER].Text + "|" + each.SubItems[COLUMN_LAST_CHECKED].Text + "|" + each.SubItems[COLUMN_LAST_MODIFIED].Text + "|" + each.SubItems[COLUMN_LAST_ADDED_EPISODES].Text;
                            sw.WriteLine(line);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills the filter combo with the first field of each preset line. The entry at position 0
        /// is an empty text that stands for "no filter".
        /// </summary>
        private void LoadPresets()
        {
            try
            {
                comboPreset.Items.Clear();
                comboPreset.Items.Add("");
                string presets = presetlist;
                if (File.Exists(presets))
                {
                    using (StreamReader sr = File.OpenText(presets))
                    {
                        while (sr.Peek() >= 0)
                        {
                            List<string> preset = sr.ReadLine().Split(new char[] { '|' }).ToList();
                            comboPreset.Items.Add(preset[0]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }
        /// <summary>
        /// Rewrites the preset file without every line whose name equals the current combo text, so
        /// two presets with the same name are both removed.
        /// </summary>
        private void DeletePreset()
        {
            try
            {
                List<string> presets = System.IO.File.ReadAllLines(presetlist).ToList();
                List<string> newPresets = new List<string>();
                foreach (string preset in presets)
                {
                    List<string> presetL = preset.Split(new char[] { '|' }).ToList();
                    if (presetL[0] != comboPreset.Text)
                        newPresets.Add(preset);
                }
                System.IO.File.WriteAllLines(presetlist, newPresets);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the first selected row. The button is enabled only when exactly one row is
        /// selected.
        /// </summary>
        private void btnDeleteProgram_Click(object sender, EventArgs e)
        {
            deleteProgram(lstPrograms.SelectedItems[0].Index);
        }

        /// <summary>
        /// Disables each selected row. It adds one '*' to the name unless one is already there,
        /// empties the row's Tag and New cell, and paints every cell in the disabled style.
        /// </summary>
        private void menuItemDisable_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem x in lstPrograms.SelectedItems)
            {
                if (x.Text.Substring(0, 1) != "*")
                    x.Text = "*" + x.Text;
                // Emptying Tag takes the row's found episodes out of the Get list and out of the
                // counts that checkGetButton works out at the end.
                x.Tag = new Dictionary<string, string>();
                x.SubItems[COLUMN_NEW].Text = "";

                x.UseItemStyleForSubItems = false;
                x.SubItems[COLUMN_NAME].ForeColor = setColorDisabled;
                x.SubItems[COLUMN_ADDRESS].ForeColor = setColorDisabled;
                x.SubItems[COLUMN_NEW].ForeColor = setColorDisabled;
                x.SubItems[COLUMN_FOLDER].ForeColor = setColorDisabled;
                x.SubItems[COLUMN_LAST_CHECKED].ForeColor = setColorDisabled;
                x.SubItems[COLUMN_LAST_MODIFIED].ForeColor = setColorDisabled;
                x.SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = setColorDisabled;
                x.SubItems[COLUMN_NAME].Font = setFontDisabled;
                x.SubItems[COLUMN_ADDRESS].Font = setFontDisabled;
                x.SubItems[COLUMN_NEW].Font = setFontDisabled;
                x.SubItems[COLUMN_FOLDER].Font = setFontDisabled;
                x.SubItems[COLUMN_LAST_CHECKED].Font = setFontDisabled;
                x.SubItems[COLUMN_LAST_MODIFIED].Font = setFontDisabled; 
                x.SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontDisabled;
            }
            checkGetButton();
        }

        /// <summary>
        /// Takes away a leading '*' from each selected row, empties its found episodes and returns
        /// every cell to the normal colour and font.
        /// </summary>
        private void menuItemEnable_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem x in lstPrograms.SelectedItems)
            {
                // Only one star is removed. The row is restyled even if it had no star, which also
                // removes a colour set by the filter.
                if (x.Text.Substring(0, 1) == "*")
                    x.Text = x.Text.Substring(1);
                x.Tag = new Dictionary<string, string>();
                x.SubItems[COLUMN_NEW].Text = "";

                x.UseItemStyleForSubItems = false;
                x.SubItems[COLUMN_NAME].ForeColor = SystemColors.WindowText;
                x.SubItems[COLUMN_ADDRESS].ForeColor = SystemColors.WindowText;
                x.SubItems[COLUMN_NEW].ForeColor = SystemColors.WindowText;
                x.SubItems[COLUMN_FOLDER].ForeColor = SystemColors.WindowText;
                x.SubItems[COLUMN_LAST_CHECKED].ForeColor = SystemColors.WindowText;
                x.SubItems[COLUMN_LAST_MODIFIED].ForeColor = SystemColors.WindowText;
                x.SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = SystemColors.WindowText;
                x.SubItems[COLUMN_NAME].Font = setFontNormal;
                x.SubItems[COLUMN_ADDRESS].Font = setFontNormal;
                x.SubItems[COLUMN_NEW].Font = setFontNormal;
                x.SubItems[COLUMN_FOLDER].Font = setFontNormal;
                x.SubItems[COLUMN_LAST_CHECKED].Font = setFontNormal;
                x.SubItems[COLUMN_LAST_MODIFIED].Font = setFontNormal;
                x.SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontNormal;
            }
            checkGetButton();
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            MenuItem temp = (MenuItem)sender;
            deleteProgram((int)temp.Tag);
        }

        /// <summary>
        /// Removes the row at index after a Yes answer. Afterwards the row that moved into the same
        /// position is selected, or the new last row when the removed one was last. For example,
        /// removing index 2 of 3 rows selects index 1.
        /// </summary>
        private void deleteProgram(int index)
        {
            DialogResult confirm = MessageBox.Show(s("Delete selected program?", "Poistetaanko valittu ohjelma?"), s("Delete program", "Poista ohjelma"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (confirm == DialogResult.Yes)
            {
                // Nothing is removed unless some row is selected. Both callers pass the index of a
                // selected or right-clicked row.
                if (lstPrograms.SelectedItems.Count > 0)
                {
                    checkGetButton();
                    int temp = lstPrograms.Items[index].Index;
                    lstPrograms.Items[temp].Remove();
                    if (lstPrograms.Items.Count > temp)
                        lstPrograms.Items[temp].Selected = true;
                    else if (lstPrograms.Items.Count > 0)
                        lstPrograms.Items[lstPrograms.Items.Count - 1].Selected = true;
                    if (lstPrograms.Items.Count == 0)
                        btnCheck.Enabled = false;
                }
                resizeColumns();
            }
        }
        
        /// <summary>
        /// Keeps the edit buttons and the Get button in line with the selection. checkGetButton
        /// also updates the "selected/total" label.
        /// </summary>
        private void lstPrograms_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkModifyDeletePreview();
            checkGetButton();
        }
        
        /// <summary>
        /// Modify, Delete and Preview only work on a single row, so they are enabled for exactly
        /// one selected row and disabled for none or several.
        /// </summary>
        private void checkModifyDeletePreview()
        {
            if (lstPrograms.SelectedItems.Count == 1)
            {
                btnModifyProgram.Enabled = true;
                btnDeleteProgram.Enabled = true;
                btnPreview.Enabled = true;
            }
            else if (lstPrograms.SelectedItems.Count > 1)
            {
                btnModifyProgram.Enabled = false;
                btnDeleteProgram.Enabled = false;
                btnPreview.Enabled = false;
            }
            else
            {
                btnModifyProgram.Enabled = false;
                btnDeleteProgram.Enabled = false;
                btnPreview.Enabled = false;
            }
        }
        
        /// <summary>
        /// A double click acts like the preview button, which works on the first selected row.
        /// </summary>
        private void lstPrograms_DoubleClick(object sender, EventArgs e)
        {
            btnPreview.PerformClick();
        }

        /// <summary>
        /// Opens the program list topic of the help file next to the executable. If the file does
        /// not exist, nothing happens.
        /// </summary>
        private void FormProgramList_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (File.Exists(Path.Combine(appDir, "FlickFetch.chm")))
            {
                string topic = "ohjelmalista.htm";
                Help.ShowHelp(this, Path.Combine(appDir, "FlickFetch.chm"), HelpNavigator.Topic, topic); 
            }
            // Cancelling the event stops the form from switching to the help cursor after the help
            // button is clicked.
            e.Cancel = true;
        }

        /// <summary>
        /// Previews the first selected row. While a preview runs, the same button cancels it,
        /// because preview uses the button text as its state.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            preview(lstPrograms.SelectedItems[0].Index);
        }

        private void menuItemModifyEpisodes_Click(object sender, EventArgs e)
        {
            MenuItem temp = (MenuItem)sender;
            preview((int)temp.Tag);
        }

        /// <summary>
        /// After confirmation, starts an ordinary check in mark mode. In that mode continueList
        /// writes every new episode to the database instead of listing it.
        /// </summary>
        private void menuItemMark_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;
            if (setLang == "Suomi")
                dialogResult = MessageBox.Show("Merkitäänkö kaikkien valittujen sarjojen uudet jaksot ladatuiksi?", "Varmista", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            else
                dialogResult = MessageBox.Show("Mark new episodes of all selected series as downloaded?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // The flag must be set before the click, because checkList and continueList read
                // it during the run that the click starts.
                markAsDownloaded = true;
                btnCheck.PerformClick();
            }
        }

        /// <summary>
        /// Row of the running preview. timerProgress_Tick and the cancel branch of preview use it.
        /// </summary>
        private int prevIndex;

        /// <summary>
        /// Starts or cancels the episode preview for a row. When the button shows its normal text,
        /// a supported address starts a worker. When it shows the cancel text, the worker is
        /// stopped and the row is put back.
        /// </summary>
        private void preview(int index)
        {
            string addressField;
            // The button text works as the mode switch: disableAll leaves it changed to the cancel
            // text, and enableAll sets it back.
            if (btnPreview.Text == s("Modify downloaded episodes", "Muokkaa ladattuja jaksoja"))
            {
                prevIndex = index;
                addressField = lstPrograms.Items[index].SubItems[COLUMN_ADDRESS].Text;
                // Only web addresses of the two services and the search prefixes are previewed.
                // For any other address the click does nothing.
                if (addressField.Contains("yle.fi")
                    || addressField.Contains("ruutu.fi")
                    || addressField.Contains("ruutu:") || addressField.Contains("areena:") || addressField.Contains("areenatv:") || addressField.Contains("areenaradio:")
                    || addressField.Contains("areenaswe:") || addressField.Contains("areenatvswe:") || addressField.Contains("areenaradioswe:"))
                {
                    disableAll();
                    timerProgress.Start();
                    btnPreview.Text = s("Cancel modify", "Peruuta muokkaus");
                    btnPreview.Enabled = true;
                    btnPreview.Focus();
                    // Keeps the cell text so that cancel, failure and the final step can all put
                    // it back.
                    oldValue = lstPrograms.Items[index].SubItems[COLUMN_NEW].Text;
                    lstPrograms.Items[index].SubItems[COLUMN_NEW].Text = loading = s("Loading...", "Ladataan...");
                    // DoEvents lets the list repaint "Loading..." before the worker starts
                    // fetching.
                    Application.DoEvents();
                    checkThread = new Thread(() => previewCheck(index, addressField))
                    {
                        IsBackground = true
                    };
                    checkThread.Start();
                }

            }
            else
            {
                timerProgress.Stop();
                // Cancel path: the worker is aborted. Its ThreadAbortException branch skips UI
                // changes, so restoring the UI here is the only clean-up.
                checkThread.Abort();
                enableAll();
                lstPrograms.Items[prevIndex].SubItems[COLUMN_NEW].Text = oldValue;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It fetches the full episode list for the address, without
        /// checking the database, and adds the address's "?q=" suffix to each key before handing
        /// the result to the UI thread.
        /// </summary>
        private void previewCheck(int index, string addressField)
        {
            try
            {
                Dictionary<string, string> episodes;
                if (addressField.Contains("yle.fi"))
                {
                    previewAreena = true;
                    // Groups[2] is the text from "?q=" to the end. For "areena:news?q=2" it is
                    // "?q=2". Without "?q=" the match fails and the value is "", so the keys stay
                    // as they are.
                    string quality = Regex.Match(addressField, "(.*)(\\?q=.+)").Groups[2].Value;
                    episodes = Areena.GetIds(addressField);
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
                else if (addressField.Contains("areena:") || addressField.Contains("areenatv:") || addressField.Contains("areenaradio:")
                        || addressField.Contains("areenaswe:") || addressField.Contains("areenatvswe:") || addressField.Contains("areenaradioswe:"))
                {
                    previewAreena = true;
                    string quality = Regex.Match(addressField, "(.*)(\\?q=.+)").Groups[2].Value;
                    // Search addresses are passed on without their quality suffix: the Replace
                    // removes everything from "?q=" to the end.
                    episodes = Areena.AreenaSearch(Regex.Replace(addressField, @"(\?q=)(.+)", ""));
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
                else if (addressField.Contains("ruutu:"))
                {
                    previewRuutu = true;
                    string quality = Regex.Match(addressField, "(.*)(\\?q=.+)").Groups[2].Value;
                    addressField = Regex.Replace(addressField, @"(\?q=)(.+)", "");
                    episodes = Ruutu.GetSearch(addressField);
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
                else
                {
                    // Any remaining address is treated as a Ruutu web page, since preview only
                    // starts a worker for the address forms it tested.
                    previewRuutu = true;
                    string quality = Regex.Match(addressField, "(.*)(\\?q=.+)").Groups[2].Value;
                    episodes = Ruutu.GetAllEpisodes(addressField);
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
                // previewContinueAsync then uses Invoke to run the dialog on the UI thread. This
                // worker waits until that dialog is closed.
                timerProgress.Stop();
                previewContinueAsync(index, episodes);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                // An abort comes from the cancel path of preview, which has already restored the
                // UI. Any other error restores the controls and the cell here, on the UI thread.
                if (!(ex is ThreadAbortException))
                {
                    Action action = () =>
                    {
                        timerProgress.Stop();
                        enableAll();
                        lstPrograms.Items[index].SubItems[COLUMN_NEW].Text = oldValue;
                    };
                    Invoke(action);
                }
            }
        }

        /// <summary>
        /// Moves the result to the UI thread. Invoke waits until previewContinue returns, and that
        /// includes the whole modal dialog.
        /// </summary>
        private void previewContinueAsync(int index, Dictionary<string, string> ids)
        {
            Action action = () => this.previewContinue(index, ids);
            Invoke(action);
        }
        /// <summary>
        /// Shows FormSelectEpisodes with the fetched episodes so the user can change which ones are
        /// marked as downloaded in the database.
        /// </summary>
        private void previewContinue(int index, Dictionary<string, string> ids)
        {
            enableAll();
            lstPrograms.Items[index].SubItems[COLUMN_NEW].Text = oldValue;
            FormSelectEpisodes selecteps = new FormSelectEpisodes();
            selecteps.SetLang = setLang;
            selecteps.Ids = ids;
            selecteps.CfgFile = cfgFile;
            selecteps.Database = database;
            // Passes the database path and the quality settings on, so the dialog can read and
            // write the downloaded-episode list.
            selecteps.SelectDatabase = true;
            selecteps.SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution;
            selecteps.SetAreenaQuality = setAreenaQuality;
            selecteps.SetAreenaQualityMatch = setAreenaQualityMatch;
            selecteps.AreenaQuality = areenaQuality;
            selecteps.AreenaQualitySelected = areenaQualitySelected;
            selecteps.ShowDialog();
            // After OK the row's pending episodes are dropped and its look is reset, because the
            // database may have changed. The next check builds them again.
            if (selecteps.Result == DialogResult.OK)
            {
                lstPrograms.Items[index].SubItems[COLUMN_NEW].Text = "";
                lstPrograms.Items[index].Tag = new Dictionary<string, string>();
                lstPrograms.Items[index].SubItems[COLUMN_NAME].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[index].SubItems[COLUMN_ADDRESS].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[index].SubItems[COLUMN_NEW].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[index].SubItems[COLUMN_FOLDER].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[index].SubItems[COLUMN_LAST_CHECKED].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[index].SubItems[COLUMN_LAST_MODIFIED].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[index].SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[index].SubItems[COLUMN_NAME].Font = setFontNormal;
                lstPrograms.Items[index].SubItems[COLUMN_ADDRESS].Font = setFontNormal;
                lstPrograms.Items[index].SubItems[COLUMN_NEW].Font = setFontNormal;
                lstPrograms.Items[index].SubItems[COLUMN_FOLDER].Font = setFontNormal;
                lstPrograms.Items[index].SubItems[COLUMN_LAST_CHECKED].Font = setFontNormal;
                lstPrograms.Items[index].SubItems[COLUMN_LAST_MODIFIED].Font = setFontNormal;
                lstPrograms.Items[index].SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontNormal;
            }
            selecteps.Dispose();
            checkGetButton();
        }

        /// <summary>
        /// The Check button also works as Stop. When no run is active it starts check. Otherwise it
        /// aborts the worker and cleans up the rows.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (!running)
                check();
            else
            {
                timerProgress.Stop();
                cancelled = true;
                markAsDownloaded = false;
                try
                {
                    // Before any worker was started the field is null and the call throws. The
                    // catch logs that and the stop goes on.
                    checkThread.Abort();
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
                foreach (ListViewItem item in lstPrograms.Items)
                {
                    // Only rows left with transient text are cleared: the checking or marking
                    // text, or text containing "% (". Rows that already have results keep their
                    // counts.
                    if (item.SubItems[COLUMN_NEW].Text.Contains(s("Checking...", "Tarkistetaan...")) || item.SubItems[COLUMN_NEW].Text.Contains(s("Marking...", "Merkitään...")) || item.SubItems[COLUMN_NEW].Text.Contains("% ("))
                    {
                        item.SubItems[COLUMN_NEW].Text = "";
                        item.SubItems[COLUMN_NAME].ForeColor = SystemColors.WindowText;
                        item.SubItems[COLUMN_ADDRESS].ForeColor = SystemColors.WindowText;
                        item.SubItems[COLUMN_NEW].ForeColor = SystemColors.WindowText;
                        item.SubItems[COLUMN_FOLDER].ForeColor = SystemColors.WindowText;
                        item.SubItems[COLUMN_LAST_CHECKED].ForeColor = SystemColors.WindowText;
                        item.SubItems[COLUMN_LAST_MODIFIED].ForeColor = SystemColors.WindowText;
                        item.SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = SystemColors.WindowText;
                    }
                }
                enableAll();
                timerProgress.Stop();
                checkGet = false;
                btnCheck.Text = s("Check new episodes", "Tarkista uudet jaksot");
            }
        }

        /// <summary>
        /// OK: stops any worker and sets cancelled so no further step starts. Then it saves the
        /// programs and the window state and closes. OpenSettings must come before the SetSetting
        /// calls in saveWindow, and WriteSettings after them.
        /// </summary>
        private void btnOk_Click_1(object sender, EventArgs e)
        {
            try
            {
                checkThread.Abort();
            }
            catch { }
            cancelled = true;
            settings.OpenSettings();
            savePrograms();
            saveWindow();
            settings.WriteSettings();
            this.Close();
        }

        /// <summary>
        /// Cancel: stops any worker and closes without saving the program list or the window
        /// settings.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                checkThread.Abort();
            }
            catch { }
            cancelled = true;
            this.Close();
        }

        /// <summary>
        /// Modify and Delete only apply to a named preset. The filter is applied again on every
        /// change, and the empty entry restores every row that has no star.
        /// </summary>
        private void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboPreset.Text != "")
            {
                btnModifyPreset.Enabled = btnDeletePreset.Enabled = true;
            }
            else
            {
                btnModifyPreset.Enabled = btnDeletePreset.Enabled = false;
            }
            SetFilter();
        }

        private void lstPrograms_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Left button: finishes the "click again to deselect" toggle started in MouseDown. Right
        /// button: opens the context menu for the row under the pointer, but not during a run.
        /// </summary>
        private void lstPrograms_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (alreadySelected)
                    {
                        // On empty space GetItemAt returns null, and the exception that follows is
                        // logged by the catch.
                        lstPrograms.GetItemAt(e.X, e.Y).Selected = false;
                        alreadySelected = false;
                    }

                }
                else if (e.Button == MouseButtons.Right && !running)
                {
                    // The row index is stored in the Tag of the three menu items, because their
                    // click handlers do not know which row was clicked. A right click on empty
                    // space fails here, and no menu is shown.
                    ListViewItem item = lstPrograms.GetItemAt(e.X, e.Y);
                    menuItemModify.Tag = menuItemDelete.Tag = menuItemModifyEpisodes.Tag = item.Index;
                    contextMenuEpisodes.Show(lstPrograms, e.Location);
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// When exactly one row is selected and it is the one under the pointer, that row is
        /// deselected and the toggle is noted for MouseUp. A click on empty space throws, and the
        /// empty catch ignores it.
        /// </summary>
        private void lstPrograms_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (lstPrograms.SelectedItems.Count == 1)
                    {
                        ListViewItem item = lstPrograms.GetItemAt(e.X, e.Y);
                        if (item.Selected)
                        {
                            alreadySelected = true;
                            item.Selected = false;
                        }
                        else
                            alreadySelected = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ctrl+A selects every row.
        /// </summary>
        private void lstPrograms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                foreach (ListViewItem item in lstPrograms.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Runs once the window is visible. In check-then-get mode it starts the check, or closes
        /// when the list is empty. Otherwise a given addAddress opens the add dialog.
        /// </summary>
        private void FormProgramList_Shown(object sender, EventArgs e)
        {
            if (checkGet)
            {
                if (lstPrograms.Items.Count > 0)
                {
                    btnCheck.PerformClick();
                }
                else
                {
                    Close();
                }
            }
            else if (addAddress != null)
            {
                // DoEvents handles pending messages, such as painting the window that was just
                // shown, and the short pause follows, before the modal add dialog takes over.
                Application.DoEvents();
                Thread.Sleep(400);
                addProgram(addAddress);
            }
        }

        private void FormProgramList_Resize(object sender, EventArgs e)
        {
            resizeColumns();
        }

        private void lstPrograms_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
        }

        /// <summary>
        /// Sorting is ignored during a run. A new column sorts ascending. Clicking the same column
        /// again goes through Ascending, Descending, None and back to Ascending, for example three
        /// clicks on Name give Descending, then None, then Ascending.
        /// </summary>
        private void lstPrograms_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!running)
            {
                lstPrograms.BeginUpdate();
                if (e.Column != setSortColumn)
                {
                    // Sort a new column and reverse the sort order for subsequent clicks.
                    setSortColumn = e.Column;
                    lstPrograms.Sorting = SortOrder.Ascending;
                    lstPrograms.SetSortIcon(e.Column, SortOrder.Ascending);
                }
                else
                {
                    // Sort in the next order.
                    if (lstPrograms.Sorting == SortOrder.Ascending)
                    {
                        lstPrograms.Sorting = SortOrder.Descending;
                        lstPrograms.SetSortIcon(e.Column, SortOrder.Descending);
                    }
                    else if (lstPrograms.Sorting == SortOrder.Descending)
                    {
                        // With None the items keep their present order. The comparer is not
                        // replaced, because only the branch below sets it.
                        lstPrograms.Sorting = SortOrder.None;
                        lstPrograms.SetSortIcon(e.Column, SortOrder.None);
                    }
                    else if (lstPrograms.Sorting == SortOrder.None)
                    {
                        lstPrograms.Sorting = SortOrder.Ascending;
                        lstPrograms.SetSortIcon(e.Column, SortOrder.Ascending);
                    }
                }
                // Call the sort method to manually sort.
                if (lstPrograms.Sorting != SortOrder.None)
                {
                    lstPrograms.Sort();
                    // Set the ListViewItemSorter property to a new ListViewItemComparer
                    // object. Setting this property immediately sorts the
                    // ListView using the ListViewItemComparer object.
                    lstPrograms.ListViewItemSorter = new ListViewItemComparer(e.Column, lstPrograms.Sorting);
                }
                lstPrograms.EndUpdate();
            }
        }

        /// <summary>
        /// Opens the preset editor. After OK the combo is reloaded and the new preset is selected,
        /// which applies it through SelectedIndexChanged.
        /// </summary>
        private void btnAddPreset_Click(object sender, EventArgs e)
        {
            FormAddPreset presetForm = new FormAddPreset();
            presetForm.SetLang = setLang;
            presetForm.PresetFile = presetlist;
            presetForm.ShowDialog();
            if (presetForm.Result == DialogResult.OK)
            {
                LoadPresets();
                comboPreset.Text = presetForm.Preset;
            }
            presetForm.Dispose();
        }

        /// <summary>
        /// Edits the preset named in the combo. After OK the list is reloaded and the possibly
        /// renamed preset is selected and applied.
        /// </summary>
        private void btnModifyPreset_Click(object sender, EventArgs e)
        {
            FormAddPreset presetForm = new FormAddPreset();
            presetForm.SetLang = setLang;
            presetForm.PresetFile = presetlist;
            presetForm.EditMode = true;
            presetForm.Preset = comboPreset.Text;
            presetForm.ShowDialog();
            if (presetForm.Result == DialogResult.OK)
            {
                LoadPresets();
                comboPreset.Text = presetForm.Preset;
            }
            presetForm.Dispose();
        }

        /// <summary>
        /// After confirmation, removes the preset from the file and reloads the combo, whose
        /// selection then falls back to no entry.
        /// </summary>
        private void btnDeletePreset_Click(object sender, EventArgs e)
        {
            DialogResult confirm = MessageBox.Show(s("Delete selected filter?", "Poistetaanko valittu suodatin?"), s("Delete filter", "Poista suodatin"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (confirm == DialogResult.Yes)
            {
                DeletePreset();
                LoadPresets();
            }
        }

        /// <summary>
        /// Greys out rows by age according to the preset named in the combo. Three pairs of rules
        /// use the last checked, last found and last modified dates. A row that matches any rule is
        /// disabled, and every other row is enabled.
        /// </summary>
        private void SetFilter()
        {
            bool video = false;
            bool atleast = false;
            int videoD = 0; // video days
            int atleastD = 0; // video at least days
            bool found = false;
            bool foundatleast = false;
            int foundD = 0; // found days
            int foundatleastD = 0; // found at least days
            bool modified = false;
            bool modifiedatleast = false;
            int modifiedD = 0; // modified days
            int modifiedatleastD = 0; // modified at least days
            try {
                // The settings come from the line whose first field equals the combo text. If no
                // line matches, the name is empty or reading fails, every flag stays false and all
                // rows without a star come back.
                List<string> presets = File.ReadAllLines(presetlist).ToList();
                foreach (string preset in presets)
                {
                    List<string> presetL = preset.Split(new char[] { '|' }).ToList();
                    if (presetL[0] == comboPreset.Text)
                    {
                        // A preset line has thirteen fields: the name, then for each of the three
                        // dates an "over X days" flag with X, and an "at least Y days" flag with
                        // Y. Convert.ToBoolean accepts "True" and "False".
                        video = Convert.ToBoolean(presetL[1]);
                        videoD = Convert.ToInt32(presetL[2]);
                        atleast = Convert.ToBoolean(presetL[3]);
                        atleastD = Convert.ToInt32(presetL[4]);
                        found = Convert.ToBoolean(presetL[5]);
                        foundD = Convert.ToInt32(presetL[6]);
                        foundatleast = Convert.ToBoolean(presetL[7]);
                        foundatleastD = Convert.ToInt32(presetL[8]);
                        modified = Convert.ToBoolean(presetL[9]);
                        modifiedD = Convert.ToInt32(presetL[10]);
                        modifiedatleast = Convert.ToBoolean(presetL[11]);
                        modifiedatleastD = Convert.ToInt32(presetL[12]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
            // For each row, both spans of a pair come from the same date. An empty or malformed
            // date leaves MinValue, which makes the age very large.
            foreach (ListViewItem item in lstPrograms.Items)
            {
                bool enable = true;
                DateTime currentTime = DateTime.Now;
                DateTime lastChecked = DateTime.MinValue;
                // TryParseExact reads the GetDate format and leaves MinValue when the text fails, for
                // example an empty date on a never-checked row. The age is then huge, so "over X
                // days" tests hold and "less than Y days" tests do not.
                DateTime.TryParseExact(item.SubItems[COLUMN_LAST_CHECKED].Text, @"dd\.MM\.yyyy HH\:mm\:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out lastChecked);
                DateTime lastFound = DateTime.MinValue;
                DateTime.TryParseExact(item.SubItems[COLUMN_LAST_ADDED_EPISODES].Text, @"dd\.MM\.yyyy HH\:mm\:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out lastFound);
                DateTime lastModified = DateTime.MinValue;
                DateTime.TryParseExact(item.SubItems[COLUMN_LAST_MODIFIED].Text, @"dd\.MM\.yyyy HH\:mm\:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out lastModified);
                TimeSpan videoLastSpan = currentTime - lastChecked;
                TimeSpan videoLatSpan = currentTime - lastChecked;
                TimeSpan foundLastSpan = currentTime - lastFound;
                TimeSpan foundLatSpan = currentTime - lastFound;
                TimeSpan modifiedLastSpan = currentTime - lastModified;
                TimeSpan modifiedLatSpan = currentTime - lastModified;

                // With both flags on, a row is disabled only when its age is above X and below Y.
                // For example, X = 7 and Y = 30 disable a row last checked 10 days ago but keep
                // one last checked 40 days ago.
                if (video && atleast) // Videos last checked over X days ago and Videos last checked at least Y days ago
                {
                    if (videoLastSpan.TotalDays > videoD && videoLatSpan.TotalDays < atleastD)
                    {
                        enable = false;
                    }
                }
                else if (video && videoLastSpan.TotalDays > videoD) // Videos last checked over X days ago
                {
                    enable = false;
                }
                else if (atleast && videoLatSpan.TotalDays < atleastD) // Videos last checked at least Y days ago
                {
                    enable = false;
                }
                // Same rules as above, applied to the date when new episodes were last found.
                if (found && foundatleast) // New episodes last found over X days ago and New episodes last found at least Y days ago
                {
                    if (foundLastSpan.TotalDays > foundD && foundLatSpan.TotalDays < foundatleastD)
                    {
                        enable = false;
                    }
                }
                else if (found && foundLastSpan.TotalDays > foundD) // New episodes last found over X days ago
                {
                    enable = false;
                }
                else if (foundatleast && foundLatSpan.TotalDays < foundatleastD) // New episodes last found at least Y days ago
                {
                    enable = false;
                }
                // Same rules again, applied to the date the entry was last changed in the add or
                // modify dialog.
                if (modified && modifiedatleast) // Modified last over X days ago and Modified last at least Y days ago
                {
                    if (modifiedLastSpan.TotalDays > modifiedD && modifiedLatSpan.TotalDays < modifiedatleastD)
                    {
                        enable = false;
                    }
                }
                else if (modified && modifiedLastSpan.TotalDays > modifiedD) // Modified last over X days ago
                {
                    enable = false;
                }
                else if (modifiedatleast && modifiedLatSpan.TotalDays < modifiedatleastD) // Modified last at least Y days ago
                {
                    enable = false;
                }
                if (!enable)
                {
                    DisableItem(item);
                }
                else
                {
                    EnableItem(item);
                }

            }
        }
        /// <summary>
        /// Paints every cell of a filtered-out row in the disabled colour and font and clears its
        /// New cell. Because the name cell now has setColorDisabled, checkList passes over the row.
        /// </summary>
        private void DisableItem(ListViewItem item)
        {
            item.UseItemStyleForSubItems = false;
            item.SubItems[COLUMN_NAME].ForeColor = setColorDisabled;
            item.SubItems[COLUMN_ADDRESS].ForeColor = setColorDisabled;
            item.SubItems[COLUMN_NEW].ForeColor = setColorDisabled;
            item.SubItems[COLUMN_FOLDER].ForeColor = setColorDisabled;
            item.SubItems[COLUMN_LAST_CHECKED].ForeColor = setColorDisabled;
            item.SubItems[COLUMN_LAST_MODIFIED].ForeColor = setColorDisabled;
            item.SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = setColorDisabled;
            item.SubItems[COLUMN_NAME].Font = setFontDisabled;
            item.SubItems[COLUMN_ADDRESS].Font = setFontDisabled;
            item.SubItems[COLUMN_NEW].Font = setFontDisabled;
            item.SubItems[COLUMN_FOLDER].Font = setFontDisabled;
            item.SubItems[COLUMN_LAST_CHECKED].Font = setFontDisabled;
            item.SubItems[COLUMN_LAST_MODIFIED].Font = setFontDisabled;
            item.SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontDisabled;
            // Tag is left as it is, so checkGetButton still counts any episodes the row already
            // found.
            item.SubItems[COLUMN_NEW].Text = "";
        }
        /// <summary>
        /// Returns a row to normal colours and fonts and clears its New cell. Rows with a '*' name
        /// are left alone, so they keep the disabled look that the user set.
        /// </summary>
        private void EnableItem(ListViewItem item)
        {
            item.UseItemStyleForSubItems = false;
            if (item.SubItems[COLUMN_NAME].Text.Substring(0, 1) != "*")
            {
                item.SubItems[COLUMN_NAME].ForeColor = SystemColors.WindowText;
                item.SubItems[COLUMN_ADDRESS].ForeColor = SystemColors.WindowText;
                item.SubItems[COLUMN_NEW].ForeColor = SystemColors.WindowText;
                item.SubItems[COLUMN_FOLDER].ForeColor = SystemColors.WindowText;
                item.SubItems[COLUMN_LAST_CHECKED].ForeColor = SystemColors.WindowText;
                item.SubItems[COLUMN_LAST_MODIFIED].ForeColor = SystemColors.WindowText;
                item.SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = SystemColors.WindowText;
                item.SubItems[COLUMN_NAME].Font = setFontNormal;
                item.SubItems[COLUMN_ADDRESS].Font = setFontNormal;
                item.SubItems[COLUMN_NEW].Font = setFontNormal;
                item.SubItems[COLUMN_FOLDER].Font = setFontNormal;
                item.SubItems[COLUMN_LAST_CHECKED].Font = setFontNormal;
                item.SubItems[COLUMN_LAST_MODIFIED].Font = setFontNormal;
                item.SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontNormal;
                item.SubItems[COLUMN_NEW].Text = "";
            }
        }


        /// <summary>
        /// Disposes the designer components container, which holds timerProgress, before the base
        /// class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgramList));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnModifyProgram = new System.Windows.Forms.Button();
            this.btnDeleteProgram = new System.Windows.Forms.Button();
            this.btnAddProgram = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelEpisodes = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.contextMenuEpisodes = new System.Windows.Forms.ContextMenu();
            this.menuItemModifyEpisodes = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemModify = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemDisable = new System.Windows.Forms.MenuItem();
            this.menuItemEnable = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemMark = new System.Windows.Forms.MenuItem();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.comboPreset = new System.Windows.Forms.ComboBox();
            this.btnAddPreset = new System.Windows.Forms.Button();
            this.btnModifyPreset = new System.Windows.Forms.Button();
            this.btnDeletePreset = new System.Windows.Forms.Button();
            this.labelFilter = new System.Windows.Forms.Label();
            this.checkRememberFilter = new System.Windows.Forms.CheckBox();
            this.lstPrograms = new FlickFetch.VisualStylesListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnAddress = new System.Windows.Forms.ColumnHeader();
            this.columnNew = new System.Windows.Forms.ColumnHeader();
            this.columnFolder = new System.Windows.Forms.ColumnHeader();
            this.columnChecked = new System.Windows.Forms.ColumnHeader();
            this.columnModified = new System.Windows.Forms.ColumnHeader();
            this.columnFound = new System.Windows.Forms.ColumnHeader();
            this.btnOk = new System.Windows.Forms.Button();
            this.checkAutoScroll = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(643, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnModifyProgram
            // 
            this.btnModifyProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnModifyProgram.Enabled = false;
            this.btnModifyProgram.Location = new System.Drawing.Point(129, 361);
            this.btnModifyProgram.Name = "btnModifyProgram";
            this.btnModifyProgram.Size = new System.Drawing.Size(82, 23);
            this.btnModifyProgram.TabIndex = 7;
            this.btnModifyProgram.Text = "Modify";
            this.btnModifyProgram.UseVisualStyleBackColor = true;
            this.btnModifyProgram.Click += new System.EventHandler(this.btnModifyProgram_Click);
            // 
            // btnDeleteProgram
            // 
            this.btnDeleteProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteProgram.Enabled = false;
            this.btnDeleteProgram.Location = new System.Drawing.Point(217, 361);
            this.btnDeleteProgram.Name = "btnDeleteProgram";
            this.btnDeleteProgram.Size = new System.Drawing.Size(82, 23);
            this.btnDeleteProgram.TabIndex = 8;
            this.btnDeleteProgram.Text = "Delete";
            this.btnDeleteProgram.UseVisualStyleBackColor = true;
            this.btnDeleteProgram.Click += new System.EventHandler(this.btnDeleteProgram_Click);
            // 
            // btnAddProgram
            // 
            this.btnAddProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddProgram.Location = new System.Drawing.Point(23, 361);
            this.btnAddProgram.Name = "btnAddProgram";
            this.btnAddProgram.Size = new System.Drawing.Size(100, 23);
            this.btnAddProgram.TabIndex = 6;
            this.btnAddProgram.Text = "Add program";
            this.btnAddProgram.UseVisualStyleBackColor = true;
            this.btnAddProgram.Click += new System.EventHandler(this.btnAddProgram_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelEpisodes);
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 51);
            this.panel1.TabIndex = 10;
            // 
            // labelEpisodes
            // 
            this.labelEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEpisodes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEpisodes.Location = new System.Drawing.Point(488, 18);
            this.labelEpisodes.Name = "labelEpisodes";
            this.labelEpisodes.Size = new System.Drawing.Size(230, 15);
            this.labelEpisodes.TabIndex = 2;
            this.labelEpisodes.Text = "Selected: 5/5";
            this.labelEpisodes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelEpisodes.UseMnemonic = false;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(21, 18);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(74, 15);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Program list";
            this.labelName.UseMnemonic = false;
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCheck.Location = new System.Drawing.Point(23, 421);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(135, 23);
            this.btnCheck.TabIndex = 10;
            this.btnCheck.Text = "Check new episodes";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnGet
            // 
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGet.Enabled = false;
            this.btnGet.Location = new System.Drawing.Point(164, 421);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(135, 23);
            this.btnGet.TabIndex = 11;
            this.btnGet.Text = "Get new episodes";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Enabled = false;
            this.btnPreview.Location = new System.Drawing.Point(538, 361);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(180, 23);
            this.btnPreview.TabIndex = 9;
            this.btnPreview.Text = "Modify downloaded episodes";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // contextMenuEpisodes
            // 
            this.contextMenuEpisodes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemModifyEpisodes,
            this.menuItem4,
            this.menuItemModify,
            this.menuItemDelete,
            this.menuItem2,
            this.menuItemDisable,
            this.menuItemEnable,
            this.menuItem1,
            this.menuItemMark});
            // 
            // menuItemModifyEpisodes
            // 
            this.menuItemModifyEpisodes.Index = 0;
            this.menuItemModifyEpisodes.Text = "Modify downloaded episodes";
            this.menuItemModifyEpisodes.Click += new System.EventHandler(this.menuItemModifyEpisodes_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "-";
            // 
            // menuItemModify
            // 
            this.menuItemModify.Index = 2;
            this.menuItemModify.Text = "Modify";
            this.menuItemModify.Click += new System.EventHandler(this.menuItemModify_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Index = 3;
            this.menuItemDelete.Text = "Delete";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 4;
            this.menuItem2.Text = "-";
            // 
            // menuItemDisable
            // 
            this.menuItemDisable.Index = 5;
            this.menuItemDisable.Text = "Disable all selected items temporarily";
            this.menuItemDisable.Click += new System.EventHandler(this.menuItemDisable_Click);
            // 
            // menuItemEnable
            // 
            this.menuItemEnable.Index = 6;
            this.menuItemEnable.Text = "Enable all selected items";
            this.menuItemEnable.Click += new System.EventHandler(this.menuItemEnable_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 7;
            this.menuItem1.Text = "-";
            // 
            // menuItemMark
            // 
            this.menuItemMark.Index = 8;
            this.menuItemMark.Text = "Mark as downloaded";
            this.menuItemMark.Click += new System.EventHandler(this.menuItemMark_Click);
            // 
            // timerProgress
            // 
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // comboPreset
            // 
            this.comboPreset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreset.FormattingEnabled = true;
            this.comboPreset.Location = new System.Drawing.Point(76, 72);
            this.comboPreset.Name = "comboPreset";
            this.comboPreset.Size = new System.Drawing.Size(216, 21);
            this.comboPreset.TabIndex = 0;
            this.comboPreset.SelectedIndexChanged += new System.EventHandler(this.comboPreset_SelectedIndexChanged);
            // 
            // btnAddPreset
            // 
            this.btnAddPreset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddPreset.Location = new System.Drawing.Point(313, 71);
            this.btnAddPreset.Name = "btnAddPreset";
            this.btnAddPreset.Size = new System.Drawing.Size(100, 23);
            this.btnAddPreset.TabIndex = 1;
            this.btnAddPreset.Text = "Add filter";
            this.btnAddPreset.UseVisualStyleBackColor = true;
            this.btnAddPreset.Click += new System.EventHandler(this.btnAddPreset_Click);
            // 
            // btnModifyPreset
            // 
            this.btnModifyPreset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyPreset.Enabled = false;
            this.btnModifyPreset.Location = new System.Drawing.Point(419, 71);
            this.btnModifyPreset.Name = "btnModifyPreset";
            this.btnModifyPreset.Size = new System.Drawing.Size(82, 23);
            this.btnModifyPreset.TabIndex = 2;
            this.btnModifyPreset.Text = "Modify";
            this.btnModifyPreset.UseVisualStyleBackColor = true;
            this.btnModifyPreset.Click += new System.EventHandler(this.btnModifyPreset_Click);
            // 
            // btnDeletePreset
            // 
            this.btnDeletePreset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeletePreset.Enabled = false;
            this.btnDeletePreset.Location = new System.Drawing.Point(507, 71);
            this.btnDeletePreset.Name = "btnDeletePreset";
            this.btnDeletePreset.Size = new System.Drawing.Size(82, 23);
            this.btnDeletePreset.TabIndex = 3;
            this.btnDeletePreset.Text = "Delete";
            this.btnDeletePreset.UseVisualStyleBackColor = true;
            this.btnDeletePreset.Click += new System.EventHandler(this.btnDeletePreset_Click);
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(21, 76);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(32, 13);
            this.labelFilter.TabIndex = 15;
            this.labelFilter.Text = "Filter:";
            // 
            // checkRememberFilter
            // 
            this.checkRememberFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkRememberFilter.Location = new System.Drawing.Point(607, 74);
            this.checkRememberFilter.Name = "checkRememberFilter";
            this.checkRememberFilter.Size = new System.Drawing.Size(111, 17);
            this.checkRememberFilter.TabIndex = 4;
            this.checkRememberFilter.Text = "Remember filter";
            this.checkRememberFilter.UseVisualStyleBackColor = true;
            // 
            // lstPrograms
            // 
            this.lstPrograms.AllowColumnReorder = true;
            this.lstPrograms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPrograms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnAddress,
            this.columnNew,
            this.columnFolder,
            this.columnChecked,
            this.columnModified,
            this.columnFound});
            this.lstPrograms.DisableSelection = false;
            this.lstPrograms.FullRowSelect = true;
            this.lstPrograms.Location = new System.Drawing.Point(23, 107);
            this.lstPrograms.Name = "lstPrograms";
            this.lstPrograms.Size = new System.Drawing.Size(695, 242);
            this.lstPrograms.TabIndex = 5;
            this.lstPrograms.UseCompatibleStateImageBehavior = false;
            this.lstPrograms.View = System.Windows.Forms.View.Details;
            this.lstPrograms.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstPrograms_ColumnClick);
            this.lstPrograms.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lstPrograms_ColumnWidthChanging);
            this.lstPrograms.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstPrograms_ItemSelectionChanged);
            this.lstPrograms.SelectedIndexChanged += new System.EventHandler(this.lstPrograms_SelectedIndexChanged);
            this.lstPrograms.DoubleClick += new System.EventHandler(this.lstPrograms_DoubleClick);
            this.lstPrograms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstPrograms_KeyDown);
            this.lstPrograms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstPrograms_MouseDown);
            this.lstPrograms.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstPrograms_MouseUp);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 160;
            // 
            // columnAddress
            // 
            this.columnAddress.Text = "Address";
            this.columnAddress.Width = 225;
            // 
            // columnNew
            // 
            this.columnNew.Tag = "";
            this.columnNew.Text = "New episodes";
            this.columnNew.Width = 100;
            // 
            // columnFolder
            // 
            this.columnFolder.Text = "Folder";
            this.columnFolder.Width = 100;
            // 
            // columnChecked
            // 
            this.columnChecked.Tag = "Date";
            this.columnChecked.Text = "Checked";
            this.columnChecked.Width = 130;
            // 
            // columnModified
            // 
            this.columnModified.Tag = "Date";
            this.columnModified.Text = "Modified";
            this.columnModified.Width = 130;
            // 
            // columnFound
            // 
            this.columnFound.Tag = "Date";
            this.columnFound.Text = "New episodes found";
            this.columnFound.Width = 130;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(562, 421);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click_1);
            // 
            // checkAutoScroll
            // 
            this.checkAutoScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkAutoScroll.AutoSize = true;
            this.checkAutoScroll.Location = new System.Drawing.Point(318, 365);
            this.checkAutoScroll.Name = "checkAutoScroll";
            this.checkAutoScroll.Size = new System.Drawing.Size(116, 17);
            this.checkAutoScroll.TabIndex = 17;
            this.checkAutoScroll.Text = "Scroll automatically";
            this.checkAutoScroll.UseVisualStyleBackColor = true;
            // 
            // FormProgramList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(744, 457);
            this.Controls.Add(this.checkAutoScroll);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.checkRememberFilter);
            this.Controls.Add(this.labelFilter);
            this.Controls.Add(this.btnDeletePreset);
            this.Controls.Add(this.btnModifyPreset);
            this.Controls.Add(this.btnAddPreset);
            this.Controls.Add(this.comboPreset);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnModifyProgram);
            this.Controls.Add(this.btnDeleteProgram);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddProgram);
            this.Controls.Add(this.lstPrograms);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(760, 496);
            this.Name = "FormProgramList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Programs";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormProgramList_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgramList_FormClosing);
            this.Load += new System.EventHandler(this.FormProgramList_Load);
            this.Shown += new System.EventHandler(this.FormProgramList_Shown);
            this.Resize += new System.EventHandler(this.FormProgramList_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Container for non-visual designer components, here timerProgress. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The custom list view adds DisableSelection, which disableAll turns on during a run, and
        /// accepts the SetSortIcon extension used for the header arrows.
        /// </summary>
        private VisualStylesListView lstPrograms;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnAddress;
        private System.Windows.Forms.Button btnModifyProgram;
        private System.Windows.Forms.Button btnDeleteProgram;
        private System.Windows.Forms.Button btnAddProgram;
        private System.Windows.Forms.ColumnHeader columnNew;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Label labelEpisodes;
        private System.Windows.Forms.ColumnHeader columnFolder;
        private System.Windows.Forms.ContextMenu contextMenuEpisodes;
        private System.Windows.Forms.MenuItem menuItemModify;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItemModifyEpisodes;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemMark;
        private System.Windows.Forms.MenuItem menuItemDisable;
        private System.Windows.Forms.MenuItem menuItemEnable;
        private System.Windows.Forms.MenuItem menuItem1;
        /// <summary>
        /// Ticks while a check or preview runs. Each tick writes the checking or loading text back
        /// into the active row.
        /// </summary>
        private System.Windows.Forms.Timer timerProgress;
        private System.Windows.Forms.ColumnHeader columnChecked;
        private System.Windows.Forms.ColumnHeader columnModified;
        private System.Windows.Forms.ColumnHeader columnFound;
        private System.Windows.Forms.ComboBox comboPreset;
        private System.Windows.Forms.Button btnAddPreset;
        private System.Windows.Forms.Button btnModifyPreset;
        private System.Windows.Forms.Button btnDeletePreset;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.CheckBox checkRememberFilter;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox checkAutoScroll;

        /// <summary>
        /// Starts a check run. It locks the UI, turns Check into Stop, resets the run state, loads
        /// the database copy and then checks the first row. The rest of the run is driven by the
        /// worker callbacks.
        /// </summary>
        private void check()
        {
            timerProgress.Start();
            disableAll();
            btnCheck.Text = s("Stop check", "Pysäytä tarkistus");
            btnCheck.Enabled = true;
            btnCheck.Focus();
            checkItem = 0;
            cancelled = false;
            // Both episode lists and the database copy are emptied, so results from an earlier run
            // do not carry over.
            finalList.Clear();
            tempList.Clear();
            videoDb.Clear();
            // Without a database file videoDb stays empty, and checkDb then treats every episode
            // as new.
            if (File.Exists(database))
            {
                videoDb = File.ReadAllLines(database).ToList();
            }
            // Auto mode writes a header with the number of rows to FormMain's log, in both
            // languages.
            if (auto)
            {
                formMain.AddEmptyLine();
                formMain.AddLineAsync("Checking new episodes... (" + lstPrograms.Items.Count.ToString() + " series)", "Tarkistetaan uusia jaksoja... (" + lstPrograms.Items.Count.ToString() + " sarjaa)");
                formMain.AddEmptyLine();
            }
            checkList();
        }
        /// <summary>
        /// Handles the row at checkItem. It either starts a worker for that row, which later comes
        /// back through continueList or checkFailed, or calls checkNextItem directly. A row handled
        /// without a worker goes straight on, so n such rows in a row nest n pairs of calls.
        /// </summary>
        private void checkList()
        {
            if (!cancelled)
            {
                // With no selection every row is checked. With a selection, only the selected rows
                // are.
                if (lstPrograms.SelectedItems.Count == 0 || (lstPrograms.SelectedItems.Count > 0 && lstPrograms.Items[checkItem].Selected))
                {
                    // The row's ForeColor is the name cell's colour, so rows greyed by
                    // DisableItem, by a '*' on load or by menuItemDisable are passed over without
                    // any text.
                    if (lstPrograms.Items[checkItem].ForeColor != setColorDisabled)
                    {
                        if (markAsDownloaded)
                            checking = s("Marking...", "Merkitään...");
                        else
                            checking = s("Checking...", "Tarkistetaan...");
                        unknown = s("Unknown", "Tuntematon");
                        skipped = s("Skipped", "Ohitettu");
                        // Shows the checking or marking text. DoEvents then paints it before the
                        // worker starts.
                        lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Text = checking;
                        if (checkAutoScroll.Checked)
                            lstPrograms.Items[checkItem].EnsureVisible();
                        Application.DoEvents();
                        bool skip = false;
                        // This star test still catches a starred row whose colours were reset, for
                        // example by previewContinue, and skips it.
                        if (lstPrograms.Items[checkItem].Text.Substring(0, 1) == "*" || lstPrograms.Items[checkItem].ForeColor == setColorDisabled)
                        {
                            skip = true;
                        }
                        else if (lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.Contains("yle.fi"))
                        {
                            // A web address of the Areena service goes to getList_Areena. This
                            // test is case-sensitive, while the search prefix tests below compare
                            // in lower case.
                            checkingAreena = true;
                            string link = lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text;
                            checkThread = new Thread(() => getList_Areena(link))
                            {
                                IsBackground = true
                            };
                            checkThread.Start();
                        }
                        else if (lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.Contains(".ruutu.fi"))
                        {
                            // A web address of the Ruutu service goes to getList_Ruutu. The dot
                            // before the domain is required in this test.
                            checkingRuutu = true;
                            string link = lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text;
                            checkThread = new Thread(() => getList_Ruutu(link))
                            {
                                IsBackground = true
                            };
                            checkThread.Start();
                        }
                        else if (lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.ToLower().Contains("areena:") || lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.ToLower().Contains("areenatv:") || lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.ToLower().Contains("areenaradio:")
                            || lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.ToLower().Contains("areenaswe:") || lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.ToLower().Contains("areenatvswe:") || lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.ToLower().Contains("areenaradioswe:"))
                        {
                            // Areena search prefixes in any letter case go to the search worker.
                            checkingAreena = true;
                            string link = lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text;
                            checkThread = new Thread(() => getList_Areena_rss(link))
                            {
                                IsBackground = true
                            };
                            checkThread.Start();
                        }
                        else if (lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text.ToLower().Contains("ruutu:"))
                        {
                            // The Ruutu search prefix in any letter case goes to its search
                            // worker.
                            checkingRuutu = true;
                            string link = lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text;
                            checkThread = new Thread(() => getList_Ruutu_rss(link))
                            {
                                IsBackground = true
                            };
                            checkThread.Start();
                        }
                        else
                        {
                            // An address of no known form is marked Unknown, and the run goes on
                            // at once.
                            lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Text = unknown;
                            checkNextItem();
                        }
                        // Skipped rows get their New text cleared only after the branches above.
                        // For a skipped row none of those branches has run.
                        if (skip)
                        {
                            lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Text = "";
                            checkNextItem();
                        }
                    }
                    else
                    {
                        checkNextItem();
                    }
                }
                else
                {
                    checkNextItem();
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. The "?q=" quality suffix of the stored address is appended to
        /// each episode key and to the returned address, so the quality choice follows each
        /// download. If a lookup throws, the error is logged, the row shows "Unknown" and the
        /// check moves on to the next row.
        /// </summary>
        private void getList_Areena(string address)
        {
            try
            {
                // GetMainAddress turns the stored address into the address that is looked up.
                // mainAddress plus the quality suffix is written back into the row's address cell
                // by continueList.
                string mainAddress = Areena.GetMainAddress(address);
                Dictionary<string, string> episodes = Areena.GetIds(mainAddress);
                // For "…?q=2" the suffix is "?q=2". Adding it to every key lets the chosen quality
                // go with each download.
                string quality = Regex.Match(address, "(.*)(\\?q=.+)").Groups[2].Value;
                if (episodes.Count > 0)
                {
                    // The loop runs over a copy of the keys, because entries are removed and added
                    // inside it. Changing the dictionary while running over its own Keys would
                    // throw.
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
                
                // The flag is cleared before Invoke, so the timer stops writing the checking text
                // over the result.
                checkingAreena = false;
                // Invoke waits for continueList, which calls checkNextItem and may start the next
                // row's worker. This thread ends only after that.
                Action action = () => this.continueList(episodes, mainAddress + quality);
                Invoke(action);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                // An abort comes from Stop, OK or Cancel, which already cleaned up the UI. Any
                // other error goes to checkFailed on the UI thread, which marks the row and moves
                // on.
                if (!(ex is ThreadAbortException))
                    Invoke(new Action(checkFailed));
            }
        }

        /// <summary>
        /// Search version for Areena: the suffix is removed for the search and then added to each
        /// key. The row keeps its original address, suffix included.
        /// </summary>
        private void getList_Areena_rss(string address)
        {
            try
            {
                string areenaRssAddress = Regex.Replace(address, @"(\?q=)(.+)", "");
                Dictionary<string, string> episodes = Areena.AreenaSearch(areenaRssAddress);
                string quality = Regex.Match(address, "(.*)(\\?q=.+)").Groups[2].Value;
                // A null result is passed on as it is. continueList turns it into an empty
                // dictionary.
                if (episodes != null && episodes.Count > 0)
                {
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
            
                checkingAreena = false;
                Action action = () => this.continueList(episodes, address);
                Invoke(action);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                if (!(ex is ThreadAbortException))
                    Invoke(new Action(checkFailed));
            }
        }

        /// <summary>
        /// Web version for Ruutu. The row's address cell becomes mainAddress without the quality
        /// suffix, while the episode keys still carry the suffix.
        /// </summary>
        private void getList_Ruutu(string address)
        {
            try
            {
                string mainAddress = Ruutu.GetMainAddress(address);
                Dictionary<string, string> episodes = Ruutu.GetAllEpisodes(mainAddress);
                string quality = Regex.Match(address, "(.*)(\\?q=.+)").Groups[2].Value;
                if (episodes != null && episodes.Count > 0)
                {
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
                
                checkingRuutu = false;
                Action action = () => this.continueList(episodes, mainAddress);
                Invoke(action);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                if (!(ex is ThreadAbortException))
                    Invoke(new Action(checkFailed));
            }
        }

        /// <summary>
        /// Search version for Ruutu: same steps as the Areena search worker, and the row keeps the
        /// address it had.
        /// </summary>
        private void getList_Ruutu_rss(string address)
        {
            try
            {
                string ruutuRssAddress = Regex.Replace(address, @"(\?q=)(.+)", "");
                
                Dictionary<string, string> episodes = Ruutu.GetSearch(ruutuRssAddress);
                string quality = Regex.Match(address, "(.*)(\\?q=.+)").Groups[2].Value;
                if (episodes.Count > 0)
                {
                    foreach (string key in new List<string>(episodes.Keys))
                    {
                        string value = episodes[key];
                        episodes.Remove(key);
                        episodes.Add(key + quality, value);
                    }
                }
                
                checkingRuutu = false;
                Action action = () => this.continueList(episodes, address);
                Invoke(action);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                if (!(ex is ThreadAbortException))
                    Invoke(new Action(checkFailed));
            }
        }

        /// <summary>
        /// Runs on the UI thread after a failed lookup. The row shows "Unknown" and the check
        /// moves on.
        /// </summary>
        private void checkFailed()
        {
            checkingAreena = false;
            checkingRuutu = false;
            lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Text = unknown;
            checkNextItem();
        }

        /// <summary>
        /// Keeps writing the progress text into the active row while a worker fetches. It writes
        /// the checking text while a check worker for checkItem runs; otherwise, once a preview has
        /// set its flag, the loading text into prevIndex.
        /// </summary>
        private void timerProgress_Tick(object sender, EventArgs e)
        {
            if (checkingAreena)
                lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Text = checking;
            else if (checkingRuutu)
                lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Text = checking;
            else if (previewAreena)
                lstPrograms.Items[prevIndex].SubItems[COLUMN_NEW].Text = loading;
            else if (previewRuutu)
                lstPrograms.Items[prevIndex].SubItems[COLUMN_NEW].Text = loading;
        }

        /// <summary>
        /// Runs on the UI thread with one row's results. It writes back the resolved address, keeps
        /// the episodes not found by checkDb, either records them in mark mode or stores them in
        /// the row's Tag, updates the counts, dates and colours, and moves on.
        /// </summary>
        private void continueList(Dictionary<string, string> episodes, string address)
        {
            if (episodes == null)
                episodes = new Dictionary<string, string>();
            // The stored address may change here: web rows get the resolved main address, and
            // savePrograms later writes it to the file.
            lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Text = address;
            Dictionary<string, string> tempList2 = new Dictionary<string, string>();
            foreach (var el in episodes)
            {                
                string episodeAddress = el.Key;
                // For Ruutu episodes, the database lookup uses the title when it contains both
                // "Kausi" and "Jakso": the text up to and including "Jakso" and its number. For
                // example, "Show Kausi 2 Jakso 5 Pilot" is looked up as "Show Kausi 2 Jakso 5", so
                // a differently addressed copy of the same episode still counts as downloaded.
                if (episodeAddress.Contains("ruutu.fi"))
                {
                    // Group similar titles
                    if (el.Value.Split(new char[] { '|' })[0].Contains("Kausi") && el.Value.Split(new char[] { '|' })[0].Contains("Jakso"))
                    {
                        var date = new Regex(@"^.*?Kausi \d+.*?Jakso \d+", RegexOptions.IgnoreCase);
                        var dateMatch = date.Match(el.Value.Split(new char[] { '|' })[0]);
                        if (dateMatch.Value != null && dateMatch.Value != "")
                            episodeAddress = dateMatch.Value;
                    }
                    
                }
                // checkDb false means the episode is new. In mark mode it is written to the
                // database. Otherwise it is added to both this row's list and the run's list.
                if (!checkDb(episodeAddress))
                {
                    //Mark episodes as downloaded (don't add to gettable episodes)
                    if (markAsDownloaded)
                    {
                        try
                        {
                            // The database line is "address | title | date", with the quality
                            // suffix and all line breaks removed. The title is the value's text
                            // before the first '|'. checkDb's Areena test relies on the space that
                            // follows the address.
                            string tempAddress = el.Key;
                            string tempDesc = el.Value;
                            tempAddress = Regex.Replace(tempAddress, @"(\?q=)(.+)", "");
                            tempDesc = tempDesc.Replace(Environment.NewLine, "");
                            tempDesc = Regex.Replace(tempDesc, @"\r\n?|\n", "");
                            System.IO.File.AppendAllText(database, tempAddress + " | " + tempDesc.Split(new char[] { '|' })[0] + " | " + GetDate() + Environment.NewLine);
                        }
                        catch (Exception ex)
                        {
                            Log.AddError(ex.Message, ex.StackTrace);
                        }
                        // Marked episodes skip the lists, so after a mark run the row shows 0 new
                        // episodes.
                        continue;
                    }
                    // The value becomes "folder|title", or just the title when the row has no
                    // folder. The value keeps the folder together with the episode when
                    // btnGet_Click passes it to LoadBatch.
                    string tempFolder = el.Value.Split(new char[] { '|' })[0];
                    string folder = lstPrograms.Items[checkItem].SubItems[COLUMN_FOLDER].Text;
                    if (folder != "")
                    {
                        tempFolder = folder + "|" + tempFolder;
                    }
                    tempList2.Add(el.Key, tempFolder);
                    tempList.Add(el.Key, tempFolder);
                }
                
            }
            // The row's own list is stored in reverse order. The run's tempList keeps the order of
            // the source.
            tempList2 = tempList2.Reverse().ToDictionary(x => x.Key, x => x.Value);
            lstPrograms.Items[checkItem].Tag = tempList2;
            // In auto mode each checked row adds a numbered line with its name and its number of
            // new episodes to FormMain's log. Rows with new episodes are written in newColor.
            if (auto)
            {
                checkLine++;
                formMain.AddLineAsync("");
                formMain.AddLineAsync(checkLine.ToString() + ". " + lstPrograms.Items[checkItem].Text, true);
                if (tempList.Count == 0)
                    formMain.AddLineAsync(" (no new episodes)", " (ei uusia jaksoja)", true);
                else if (tempList.Count == 1)
                    formMain.AddLineAsync(" (1 new episode)", " (1 uusi jakso)", true, normalFont, newColor);
                else
                    formMain.AddLineAsync(" (" + tempList.Count.ToString() + " new episodes)", " (" + tempList.Count.ToString() + " uutta jaksoa)", true, normalFont, newColor);
            }
            // For example, 3 new episodes out of 12 listed gives "3 / 12". In mark mode the first
            // number is 0.
            lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Text = tempList.Count.ToString() + " / " + episodes.Count.ToString();
            // Last checked is always updated. Last found is updated only when something new was
            // found, and SetFilter reads both.
            lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_CHECKED].Text = GetDate();
            if (tempList.Count > 0)
            {
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_ADDED_EPISODES].Text = GetDate();
            }
            lstPrograms.Items[checkItem].UseItemStyleForSubItems = false;
            // Rows with new episodes get the "new" colour and font on every cell. Other rows go
            // back to normal, which also removes the leftover checking colour.
            if (tempList.Count > 0)
            {
                lstPrograms.Items[checkItem].SubItems[COLUMN_NAME].ForeColor = setColorNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].ForeColor = setColorNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].ForeColor = setColorNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_FOLDER].ForeColor = setColorNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_CHECKED].ForeColor = setColorNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_MODIFIED].ForeColor = setColorNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = setColorNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_NAME].Font = setFontNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Font = setFontNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Font = setFontNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_FOLDER].Font = setFontNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_CHECKED].Font = setFontNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_MODIFIED].Font = setFontNew;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontNew;
            }
            else
            {
                lstPrograms.Items[checkItem].SubItems[COLUMN_NAME].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[checkItem].SubItems[COLUMN_FOLDER].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_CHECKED].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_MODIFIED].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_ADDED_EPISODES].ForeColor = SystemColors.WindowText;
                lstPrograms.Items[checkItem].SubItems[COLUMN_NAME].Font = setFontNormal;
                lstPrograms.Items[checkItem].SubItems[COLUMN_ADDRESS].Font = setFontNormal;
                lstPrograms.Items[checkItem].SubItems[COLUMN_NEW].Font = setFontNormal;
                lstPrograms.Items[checkItem].SubItems[COLUMN_FOLDER].Font = setFontNormal;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_CHECKED].Font = setFontNormal;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_MODIFIED].Font = setFontNormal;
                lstPrograms.Items[checkItem].SubItems[COLUMN_LAST_ADDED_EPISODES].Font = setFontNormal;
            }
            checkNextItem();
            return;
        }

        /// <summary>
        /// Merges the finished row into finalList, keeping the first entry of any key. Then it
        /// either checks the next index or ends the run. At the end it restores the UI and, in auto
        /// or check-then-get mode, decides what happens next.
        /// </summary>
        private void checkNextItem()
        {
            checkGetButton();
            foreach (var el in tempList)
            {
                if (!finalList.ContainsKey(el.Key))
                {
                    finalList.Add(el.Key, el.Value);
                }
            }

            tempList.Clear();

            // The run ends after the last index. markAsDownloaded is reset here and when the run is
            // stopped, so mark mode lasts for one run.
            if (checkItem + 1 < lstPrograms.Items.Count)
            {
                // Every index is visited. checkList itself decides whether a row is actually
                // checked.
                checkItem++;
                checkList();
            }
            else
            {
                // End of run: the UI is unlocked and Stop is turned back into Check.
                markAsDownloaded = false;
                timerProgress.Stop();
                enableAll();
                btnCheck.Text = s("Check new episodes", "Tarkista uudet jaksot");
                // enableAll re-enables the edit buttons, so they are turned off again when no row
                // is selected.
                if (lstPrograms.SelectedItems.Count == 0)
                {
                    btnModifyProgram.Enabled = false;
                    btnDeleteProgram.Enabled = false;
                    btnPreview.Enabled = false;
                }
                checkGetButton();
                // Auto mode: the result is written to the log, and FormMain's buttons come back
                // unless FormMain is running on its timer.
                if (auto)
                {
                    formMain.AddEmptyLine();
                    formMain.AddLineAsync("Check completed.", "Tarkistus suoritettu.");
                    if (!formMain.ArgTimer)
                        formMain.EnableButtons();
                    // With nothing new, the list and window are saved first. Then the order of
                    // tests chooses: restart FormMain's timer and close, or close FormMain, or the
                    // shutdown alert for a close action, or else just close this form.
                    if (finalList.Count == 0)
                    {
                        savePrograms();
                        saveWindow();
                        if (formMain.ArgTimer)
                        {
                            formMain.StartTimerCheckNew();
                            this.Close();
                        }
                        else if (formMain.ArgClose || formMain.ArgCloseIfNoErrors)
                        {
                            formMain.Close();
                        }
                        else if (formMain.ArgCloseAction != null)
                        {
                            formMain.ShutDownAlert();
                        }
                        else
                            this.Close();

                    }
                    else
                    {
                        // New episodes were found, so the run goes straight on to downloading
                        // through the Get button.
                        btnGet.PerformClick();
                    }
                }
                else if (checkGet)
                {
                    // Check-then-get mode downloads when Get is enabled. Otherwise OK saves and
                    // closes the form.
                    if (btnGet.Enabled)
                        btnGet.PerformClick();
                    else
                        btnOk.PerformClick();
                }
            }
        }

        /// <summary>
        /// Counts the episodes in the Tags of all rows and of the selected rows, enables Get when
        /// the relevant count is above zero and no run is active, and writes the "selected/total"
        /// label. For rows holding 2, 0 and 3 episodes, no selection gives "5/5" and selecting the
        /// third row gives "3/5".
        /// </summary>
        private void checkGetButton()
        {
            int totalEpisodes = 0;
            int totalEpisodesSelected = 0;
            foreach (ListViewItem lvitem in lstPrograms.Items)
            {
                totalEpisodes += ((Dictionary<string, string>)lvitem.Tag).Count;
            }
            foreach (ListViewItem lvitem in lstPrograms.SelectedItems)
            {
                totalEpisodesSelected += ((Dictionary<string, string>)lvitem.Tag).Count;
            }
            if (lstPrograms.SelectedItems.Count == 0)
            {
                if (totalEpisodes > 0 && !running)
                    btnGet.Enabled = true;
                else
                    btnGet.Enabled = false;
                labelEpisodes.Text = textSelected + totalEpisodes.ToString() + "/" + totalEpisodes.ToString();
            }
            if (lstPrograms.SelectedItems.Count > 0)
            {
                if (totalEpisodesSelected > 0 && !running)
                    btnGet.Enabled = true;
                else
                    btnGet.Enabled = false;
                labelEpisodes.Text = textSelected + totalEpisodesSelected.ToString() + "/" + totalEpisodes.ToString();
            }
        }
        /// <summary>
        /// Locks the UI for a check or preview and sets running. The caller re-enables just the one
        /// button that works as Stop or Cancel.
        /// </summary>
        private void disableAll()
        {
            running = true;
            // DisableSelection is a property of the custom list view, so selection changes during
            // a run cannot change which rows checkList visits.
            lstPrograms.DisableSelection = true;
            btnAddProgram.Enabled = false;
            btnModifyProgram.Enabled = false;
            btnDeleteProgram.Enabled = false;
            btnCheck.Enabled = false;
            btnGet.Enabled = false;
            btnPreview.Enabled = false;
            btnAddPreset.Enabled = false;
            btnModifyPreset.Enabled = false;
            btnDeletePreset.Enabled = false;
            comboPreset.Enabled = false;
            checkRememberFilter.Enabled = false;
            btnOk.Enabled = false;
        }
        /// <summary>
        /// Unlocks the UI after a run or preview. It clears the fetch flags and running, and ends
        /// preview mode by restoring the preview button text. The preset buttons only come back
        /// when a preset is chosen.
        /// </summary>
        private void enableAll()
        {
            checkingAreena = false;
            checkingRuutu = false;
            running = false;
            lstPrograms.DisableSelection = false;
            btnAddProgram.Enabled = true;
            btnModifyProgram.Enabled = true;
            btnDeleteProgram.Enabled = true;
            btnCheck.Enabled = true;
            btnGet.Enabled = true;
            btnPreview.Enabled = true;
            btnAddPreset.Enabled = true;
            if (comboPreset.Text != "")
            {
                btnModifyPreset.Enabled = true;
                btnDeletePreset.Enabled = true;
            }
            comboPreset.Enabled = true;
            checkRememberFilter.Enabled = true;
            btnOk.Enabled = true;
            // Narrows Modify, Delete and Preview back to the single-selection rule after the
            // blanket enable above.
            checkModifyDeletePreview();
            btnPreview.Text = s("Modify downloaded episodes", "Muokkaa ladattuja jaksoja");
        }

        /// <summary>
        /// Returns true when the episode address, without its quality suffix, is already in the
        /// database copy. For Areena web addresses it matches the episode id. For every other
        /// address it looks for the address as plain text in a line.
        /// </summary>
        private bool checkDb(string address)
        {
            address = Regex.Replace(address, @"(\?q=)(.+)", "");
            bool isDb = false;
            string areenaid = null;
            string tempaddress = address;
            // Id example: ".../1-4567/" loses the slash, its last segment is "1-4567", and because
            // the segment contains "1-" its first two characters are dropped, giving "4567". A
            // database line then matches if it contains "-4567 ".
            if (address.Contains(".yle.fi/"))
            {
                if (address.Substring(address.Length - 1) == "/")
                {
                    tempaddress = address.Substring(0, address.Length - 1);
                }
                var lastSlash = tempaddress.LastIndexOf("/");
                areenaid = tempaddress.Substring(lastSlash + 1);
                if (areenaid.IndexOf("1-") != -1)
                    areenaid = areenaid.Substring(2);
            }
            // Lines of the file read at check time are searched. Every line is checked, and any
            // match gives true.
            if (File.Exists(database))
            {
                try
                {
                    foreach (string row in videoDb)
                    {
                        if ((!row.Contains(".yle.fi/")) && row.Contains(address))
                        {
                            isDb = true;
                        }
                        else if (row.Contains(".yle.fi/") && areenaid != null && row.Contains("-" + areenaid + " "))
                        {
                            isDb = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
            return isDb;
        }

        /// <summary>
        /// Collects the episodes to download from the Tags of all rows, or of the selected rows
        /// only, keeping the first entry of any key. It passes them to FormMain.LoadBatch, saves
        /// the list and window state, and closes.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> getAddresses = new Dictionary<string, string>();
            if (lstPrograms.SelectedItems.Count == 0)
            {
                foreach (ListViewItem lvitem in lstPrograms.Items)
                {
                    foreach (KeyValuePair<string, string> pair in (Dictionary<string, string>)lvitem.Tag)
                    {
                        if (!getAddresses.ContainsKey(pair.Key))
                            getAddresses.Add(pair.Key, pair.Value);
                    }
                }
            }
            if (lstPrograms.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lvitem in lstPrograms.SelectedItems)
                {
                    foreach (KeyValuePair<string, string> pair in (Dictionary<string, string>)lvitem.Tag)
                    {
                        if (!getAddresses.ContainsKey(pair.Key))
                            getAddresses.Add(pair.Key, pair.Value);
                    }
                }
            }
            // Keys are episode addresses with their quality suffix, and values are "folder|title"
            // or the title, as built by continueList.
            formMain.LoadBatch(null, getAddresses);
            savePrograms();
            saveWindow();
            this.Close();
        }
        /// <summary>
        /// Sends mouse-wheel messages to the control under the pointer instead of the one with
        /// focus. It returns true only when it sent the message on, and every other message carries
        /// on as normal.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x20A)
            {
                //WM_MOUSEWHEEL, find the control at screen position m.LParam
                IntPtr hWnd = WindowFromPoint(new Point((short)(m.LParam.ToInt64() & 0xFFFF), (short)((m.LParam.ToInt64() >> 16) & 0xFFFF)));
                // The screen point comes from LParam, with x in the low 16 bits and y in the high
                // 16 bits. Each is cast to short so positions on monitors left of or above the
                // main one stay negative: 0xFFF00064 gives x = 100 and y = −16. The message is
                // only sent on when the window under the pointer is another control of this
                // application.
                if (hWnd != IntPtr.Zero && hWnd != m.HWnd && Control.FromHandle(hWnd) != null)
                {
                    SendMessage(hWnd, m.Msg, m.WParam, m.LParam);
                    return true;
                }
            }
            return false;
        }
    }
}
