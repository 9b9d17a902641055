/*
 * Holds the settings window's setup and its shared helpers. The constructor loads the
 * configuration, applies the chosen language and colours, and then runs a series of check methods
 * that enable or disable dependent controls from the current checkbox and combo values. The same
 * check methods serve as the single place that keeps those dependencies consistent whenever a
 * value changes. The hotkey part keeps the hotkey list view in step with a modal FormAddHotkey
 * dialog. The two exchange values through the public Action, Hotkey, Global, ActivateWindow,
 * Notification and Edited properties, which are set before the dialog opens and read back after it
 * closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {
        #region Constructor

        /// <summary>
        /// Builds only the designer controls: it registers no message filter, reads no
        /// configuration and sets no control state.
        /// </summary>
        public FormSettings()
        {
            InitializeComponent();
        }

        public FormSettings(FormMain temp)
        {
            InitializeComponent();
            // Registers the form as a message filter for the whole application, so it sees
            // messages before they reach their target controls.
            Application.AddMessageFilter(this);
            formMain = temp;

            // A configuration file named on the command line replaces the default one, and is
            // recorded in cfgFileInUse before readConfig runs.
            if (formMain.ArgCfg != null)
            {
                settings.CfgFile = formMain.ArgCfg;
                cfgFileInUse = formMain.ArgCfg;
            }

            // The order matters: the language, colour and state checks run after readConfig, so
            // they work on the control values as they stand once it has run. resizeHotkeyColumns
            // comes last so it measures the filled hotkey list.
            readConfig();
            setLang();
            setColors();
            checkTrayIconState();
            checkSubtitlesState();
            checkMissingState();
            checkUpdateState();
            checkColorButtons();
            checkIconsAndName();
            checkVariableLength();
            checkDescLength();
            checkEncoding();
            checkSeries();
            checkPop();
            resizeHotkeyColumns();

            btnVariables.Visible = false;
        }

        #endregion

        #region Fields
        Settings settings = new Settings();
        string appDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Default batch templates, one per source type, with lines separated by CRLF. %download%
        /// and %name% are placeholders. The video variants remux the download into .mkv with ffmpeg
        /// stream copy and then delete the intermediate file.
        /// </summary>
        string defaultBatchRuutu = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.ts\"";
        string defaultBatchSupla = "%download%\r\n%id3%";
        string defaultBatchAreena = "%download%\r\nffmpeg -y -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.flv\"";
        string defaultBatchAreenaTVLive = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.ts\"";
        /// <summary>
        /// The radio variants produce an .mp3 and include the %id3% step. The live variants read a
        /// .ts file, and the live radio one re-encodes it with -vn instead of copying the stream.
        /// </summary>
        string defaultBatchAreenaRadio = "%download%\r\nffmpeg -y -i \"%name%.flv\" -acodec copy \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.flv\"";
        string defaultBatchAreenaRadioLive = "%download%\r\nffmpeg -y -i \"%name%.ts\" -vn \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.ts\"";
        string defaultBatchElavaArkisto = "%download%\r\nffmpeg -y -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\ndel \"%name%.flv\"";
        string defaultBatchElavaArkistoRadio = "%download%\r\nffmpeg -y -i \"%name%.flv\" -acodec copy \"%name%.mp3\"\r\n%id3%\r\ndel \"%name%.flv\"";
        /// <summary>
        /// Default live stream playlist addresses, one per TV or radio channel.
        /// </summary>
        string defaultAreenaTVLiveChannelsTV1 = "https://yletv.akamaized.net/hls/live/622365/yletv1fin/index.m3u8";
        string defaultAreenaTVLiveChannelsTV2 = "https://yletv.akamaized.net/hls/live/622366/yletv2fin/index.m3u8";
        string defaultAreenaTVLiveChannelsTeemaFem = "https://yletv.akamaized.net/hls/live/622367/yletvteemafemfin/index.m3u8";
        string defaultAreenaRadioLiveChannelsRadio1 = "https://yleradiolive.akamaized.net/hls/live/2027672/in-YleRadio1/master.m3u8";
        string defaultAreenaRadioLiveChannelsRadioSuomi = "https://yleradiolive.akamaized.net/hls/live/2027675/in-YleRS/master.m3u8";
        string defaultAreenaRadioLiveChannelsYleX = "https://yleradiolive.akamaized.net/hls/live/2027674/in-YleX/master.m3u8";
        string defaultAreenaRadioLiveChannelsPuhe = "https://yleradiolive.akamaized.net/hls/live/2027677/in-YlePuhe/master.m3u8";
        string defaultAreenaRadioLiveChannelsX3M = "https://yleradiolive.akamaized.net/hls/live/2027678/in-YleX3M/master.m3u8";
        string defaultAreenaRadioLiveChannelsKlassinen = "https://yleradiolive.akamaized.net/hls/live/2027676/in-YleKlassinen/master.m3u8";
        string defaultAreenaRadioLiveChannelsVega = "https://yleradiolive.akamaized.net/hls/live/2027679/in-YleVega/master.m3u8";
        /// <summary>
        /// Shown in the hotkey warning label after any add or edit, picked by language through s.
        /// </summary>
        string hotkeyNotSavedEn = "Warning! If you change language now, you will lose all changes made to Hotkey settings.";
        string hotkeyNotSavedFi = "Varoitus! Jos vaihdat kieltä nyt, menetät kaikki muutokset mitä pikanäppäimiin on tehty.";
        #endregion

        #region Methods

        /// <summary>
        /// Returns the Finnish text only when the language combo reads exactly "Suomi". Any other
        /// value, including an empty one, yields the English text.
        /// </summary>
        private string s(string en, string fi)
        {
            if (comboLanguage.Text == "Suomi") return fi;
            else return en;
        }

        /// <summary>
        /// Translates the font-style words stored in the colour list into the current language.
        /// Replace works on substrings, so a style name inside a longer text is translated as well.
        /// </summary>
        private string langStyle(string text)
        {
            if (comboLanguage.Text == "Suomi")
            {
                return text.Replace("Bold", "Lihavoitu")
                    .Replace("Normal", "Normaali")
                    .Replace("Italic", "Kursivoitu");
            }
            else
            {
                return text.Replace("Lihavoitu", "Bold")
                    .Replace("Normaali", "Normal")
                    .Replace("Kursivoitu", "Italic");
            }
        }

        /// <summary>
        /// Resets the window state first so that Width and Height are the normal-window size. For
        /// example, a 1920x1040 working area at 0,0 and a 600x400 form give Left 660 and Top 320.
        /// </summary>
        private void centerForm()
        {
            var screen = Screen.FromControl(this);
            WindowState = FormWindowState.Normal;
            Left = screen.WorkingArea.Left + (screen.WorkingArea.Width / 2 - this.Width / 2);
            Top = screen.WorkingArea.Top + (screen.WorkingArea.Height / 2 - this.Height / 2);
        }

        private void setLang()
        {
            // A language value that matches neither name leaves all texts unchanged.
            if (comboLanguage.Text == "English") setLangEn();
            else if (comboLanguage.Text == "Suomi") setLangFi();
        }

        private void setColors()
        {
            // Column 1 holds an HTML colour string and column 2 a style name in either language.
            // Both columns are tinted from column 1's text.
            foreach (ListViewItem item in lstColors.Items)
            {
                item.SubItems[1].ForeColor = System.Drawing.ColorTranslator.FromHtml(item.SubItems[1].Text);

                item.SubItems[2].ForeColor = System.Drawing.ColorTranslator.FromHtml(item.SubItems[1].Text);
                if (item.SubItems[2].Text == "Normal" || item.SubItems[2].Text == "Normaali")
                {
                    // Each new font is based on column 1's font, so column 2 copies column 1's
                    // face and size. A style word that matches none of the three names leaves both
                    // fonts untouched.
                    item.SubItems[1].Font = new Font(item.SubItems[1].Font, FontStyle.Regular);
                    item.SubItems[2].Font = new Font(item.SubItems[1].Font, FontStyle.Regular);
                }
                if (item.SubItems[2].Text == "Bold" || item.SubItems[2].Text == "Lihavoitu")
                {
                    item.SubItems[1].Font = new Font(item.SubItems[1].Font, FontStyle.Bold);
                    item.SubItems[2].Font = new Font(item.SubItems[1].Font, FontStyle.Bold);
                }
                if (item.SubItems[2].Text == "Italic" || item.SubItems[2].Text == "Kursivoitu")
                {
                    item.SubItems[1].Font = new Font(item.SubItems[1].Font, FontStyle.Italic);
                    item.SubItems[2].Font = new Font(item.SubItems[1].Font, FontStyle.Italic);
                }
            }
        }

        private void hidePage(string page)
        {
            // Looks up the panel by its name "panel" plus page, searching all nested controls. If
            // no control has that name, indexing [0] throws.
            Controls.Find("panel" + page, true)[0].Visible = false;
        }

        private void showPage(string page)
        {
            Controls.Find("panel" + page, true)[0].Visible = true;
        }

        /// <summary>
        /// menuItemVideoIndex and menuItemAudioIndex are not set here, so once hideVariables has
        /// run they stay hidden.
        /// </summary>
        private void showVariables()
        {
            menuItemChannel.Visible = true;
            menuItemEpisode.Visible = true;
            menuItemProgram.Visible = true;
            menuItemSeason.Visible = true;
            menuItemTitle.Visible = true;
            menuItemTopic.Visible = true;
            menuItemCurrentDate.Visible = true;
            menuItemDate.Visible = true;
            menuItemDesc.Visible = true;
            menuItemAge.Visible = true;
            menuItemLink.Visible = true;
            menuItemDownload.Visible = true;
            menuItemNameOnly.Visible = true;
            menuItemNamePath.Visible = true;
            menuItemId3.Visible = true;
            menuItemYear.Visible = true;
            menuItemMonth.Visible = true;
            menuItemDay.Visible = true;
            menuItemHour.Visible = true;
            menuItemMin.Visible = true;
            menuItemSec.Visible = true;
            menuItemQuality.Visible = true;
            menuItemSchedulerName.Visible = true;
            menuItemId.Visible = true;
            menuItemSeriesId.Visible = true;
            menuItemMediaType.Visible = true;
            menuItemDuration.Visible = true;
            menuItemDurationMin.Visible = true;
            menuItemType.Visible = true;
            menuItemSeriesDesc.Visible = true;
            menuItemFolder.Visible = true;
            menuItemSeriesName.Visible = true;
            menuItemSeriesNameOnly.Visible = true;
            menuItemSeriesFolder.Visible = true;
        }

        private void hideVariables()
        {
            menuItemChannel.Visible = false;
            menuItemCurrentDate.Visible = false;
            menuItemDate.Visible = false;
            menuItemEpisode.Visible = false;
            menuItemProgram.Visible = false;
            menuItemSeason.Visible = false;
            menuItemTitle.Visible = false;
            menuItemTopic.Visible = false;
            menuItemDesc.Visible = false;
            menuItemAge.Visible = false;
            menuItemLink.Visible = false;
            menuItemVideoIndex.Visible = false;
            menuItemAudioIndex.Visible = false;
            menuItemDownload.Visible = false;
            menuItemNameOnly.Visible = false;
            menuItemNamePath.Visible = false;
            menuItemId3.Visible = false;
            menuItemYear.Visible = false;
            menuItemMonth.Visible = false;
            menuItemDay.Visible = false;
            menuItemHour.Visible = false;
            menuItemMin.Visible = false;
            menuItemSec.Visible = false;
            menuItemQuality.Visible = false;
            menuItemSchedulerName.Visible = false;
            menuItemId.Visible = false;
            menuItemSeriesId.Visible = false;
            menuItemMediaType.Visible = false;
            menuItemDuration.Visible = false;
            menuItemDurationMin.Visible = false;
            menuItemType.Visible = false;
            menuItemSeriesDesc.Visible = false;
            menuItemFolder.Visible = false;
            menuItemSeriesName.Visible = false;
            menuItemSeriesNameOnly.Visible = false;
            menuItemSeriesFolder.Visible = false;
        }

        private void lstSubCheck()
        {
            // Keeps the up and down buttons valid for the selected subtitle row. Index 0 is
            // treated as the top row and index 5 as the bottom one.
            if (lstSub.SelectedItems.Count > 0)
            {
                if (lstSub.SelectedItems[0].Index == 0)
                {
                    // Focus moves to the other button before this one is disabled, so keyboard
                    // focus does not stay on a disabled control.
                    if (btnUp.Focused)
                        btnDown.Focus();
                    btnUp.Enabled = false;
                    btnDown.Enabled = true;
                }
                else if (lstSub.SelectedItems[0].Index == 5)
                {
                    if (btnDown.Focused)
                        btnUp.Focus();
                    btnUp.Enabled = true;
                    btnDown.Enabled = false;
                }
                else
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
            }
            else
            {
                // With nothing selected, neither move button can act.
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
        }

        private void checkTrayIconState()
        {
            // The balloon option is enabled only while the tray icon is checked.
            if (checkTrayIcon.Checked == true)
            {
                checkMinimizeToTray.Enabled = false;
                checkBalloon.Enabled = true;
            }
            else
            {
                checkMinimizeToTray.Enabled = false;
                checkBalloon.Enabled = false;
            }
        }

        private void checkSubtitlesState()
        {
            // Enables or disables the whole subtitle group, including both move buttons, together
            // with the subtitles checkbox. lstSubCheck then narrows the move buttons by selection.
            if (checkSubtitles.Checked == true)
            {
                labelSelectSub.Enabled = true;
                lstSub.Enabled = true;
                btnUp.Enabled = true;
                btnDown.Enabled = true;
                checkSubtitlesAddExt.Enabled = true;
                checkAddSubtitlesToVideo.Enabled = true;
            }
            else
            {
                labelSelectSub.Enabled = false;
                lstSub.Enabled = false;
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                checkSubtitlesAddExt.Enabled = false;
                checkAddSubtitlesToVideo.Enabled = false;
            }
        }

        private void checkMissingState()
        {
            if (checkMissing.Checked == true)
            {
                checkMissingDownloaders.Enabled = true;
            }
            else
            {
                checkMissingDownloaders.Enabled = false;
            }
        }

        private void checkUpdateState()
        {
            if (checkUpdates.Checked == true)
            {
                checkDownloaderUpdates.Enabled = true;
            }
            else
            {
                checkDownloaderUpdates.Enabled = false;
            }
        }

        private void checkColorButtons()
        {
            // Colour, style and restore act on one row, so they are enabled only when exactly one
            // row is selected.
            if (lstColors.SelectedItems.Count == 1)
            {
                btnChangeColor.Enabled = true;
                btnChangeStyle.Enabled = true;
                btnRestoreDefault.Enabled = true;
            }
            else
            {
                btnChangeColor.Enabled = false;
                btnChangeStyle.Enabled = false;
                btnRestoreDefault.Enabled = false;
            }
        }

        private void checkIconsAndName()
        {
            // Each custom icon or name checkbox enables its own text box, and for the icons also
            // the browse button.
            if (checkUseCustomAppIcon.Checked == true)
            {
                txtUseCustomAppIcon.Enabled = true;
                btnSelectAppIcon.Enabled = true;
            }
            else
            {
                txtUseCustomAppIcon.Enabled = false;
                btnSelectAppIcon.Enabled = false;
            }

            if (checkUseCustomNotifyIcon.Checked == true)
            {
                txtUseCustomNotifyIcon.Enabled = true;
                btnSelectNotifyIcon.Enabled = true;
            }
            else
            {
                txtUseCustomNotifyIcon.Enabled = false;
                btnSelectNotifyIcon.Enabled = false;
            }

            if (checkUseCustomAppName.Checked == true)
            {
                txtUseCustomAppName.Enabled = true;
            }
            else
            {
                txtUseCustomAppName.Enabled = false;
            }
        }

        /// <summary>
        /// The limit number field is editable only while its limit checkbox is ticked.
        /// checkDescLength follows the same rule for the description limit.
        /// </summary>
        private void checkVariableLength()
        {
            if (checkVariableLimit.Checked == true)
            {
                numericVariableLimit.Enabled = true;
            }
            else
            {
                numericVariableLimit.Enabled = false;
            }
        }

        private void checkDescLength()
        {
            if (checkDescLimit.Checked == true)
            {
                numericDescLimit.Enabled = true;
            }
            else
            {
                numericDescLimit.Enabled = false;
            }
        }

        private void checkSeries()
        {
            // Each address option depends on its matching description option.
            if (checkSaveSeriesDesc.Checked == true)
            {
                checkSaveSeriesAddress.Enabled = true;
            }
            else
            {
                checkSaveSeriesAddress.Enabled = false;
            }

            if (checkSaveDesc.Checked == true)
            {
                checkSaveAddress.Enabled = true;
            }
            else
            {
                checkSaveAddress.Enabled = false;
            }
        }

        private void checkPop()
        {
            // The minimized-only option applies only when popping up the main window is on.
            if (checkPopMainWindow.Checked == true)
            {
                checkPopMinimizedOnly.Enabled = true;
            }
            else
            {
                checkPopMinimizedOnly.Enabled = false;
            }
        }

        private void checkSelectedReplace()
        {
            if (lstReplace.SelectedItems.Count > 0)
            {
                btnModifyReplace.Enabled = true;
                btnRemoveReplace.Enabled = true;
            }
            else
            {
                btnModifyReplace.Enabled = false;
                btnRemoveReplace.Enabled = false;
            }
        }

        private void checkEncoding()
        {
            // The dash option is disabled when the encoding is "-" or "Windows-1252", and enabled
            // for every other value.
            if (comboSubEncoding.Text == "-")
                checkSubtitlesDash.Enabled = false;
            else if (comboSubEncoding.Text == "Windows-1252")
                checkSubtitlesDash.Enabled = false;
            else checkSubtitlesDash.Enabled = true;
        }

        /// <summary>
        /// Values passed to and from FormAddHotkey. The dialog receives this form in its
        /// constructor and writes its results back through these properties.
        /// </summary>
        public string Action { get => action; set => action = value; }
        public string Hotkey { get => hotkey; set => hotkey = value; }
        public bool Global { get => global; set => global = value; }
        public bool ActivateWindow { get => activateWindow; set => activateWindow = value; }
        public bool Notification { get => notification; set => notification = value; }
        public bool Edited { get => edited; set => edited = value; }

        /// <summary>
        /// Compares the displayed key text of every row with key converted by ValueListToKeyList.
        /// In edit mode a match on the selected row, the row being edited, does not count, so a
        /// hotkey does not conflict with itself.
        /// </summary>
        public bool HotkeyExist(string key, bool editMode)
        {
            foreach (ListViewItem item in lstHotkeys.Items)
            {
                if (item.SubItems[1].Text == FlickFetch.Hotkeys.ValueListToKeyList(key))
                {
                    if (editMode == true && item.Selected != true)
                        return true;
                    else if (editMode == false)
                        return true;
                }
            }
            return false;
        }

        private void resizeHotkeyColumns()
        {
            // BeginUpdate and EndUpdate suppress redrawing while the widths change.
            lstHotkeys.BeginUpdate();
            // The action column is set to zero first and then given the remaining space. A width
            // of -1 sizes the hotkey column to its longest item.
            clmAction.Width = 0;
            clmHotkey.Width = -1;
            clmGlobal.Width = clmActivate.Width = clmNotification.Width = 70;
            // The hotkey column is at least 100 wide. For example, a client width of 600 with an
            // auto-size of 80 gives a hotkey column of 100 and an action column of 600 − 100 −
            // 3×70 = 290.
            if (clmHotkey.Width < 100)
                clmHotkey.Width = 100;
            clmAction.Width = lstHotkeys.ClientRectangle.Width - clmHotkey.Width -
                clmGlobal.Width - clmActivate.Width - clmNotification.Width;
            lstHotkeys.EndUpdate();
        }

        private void btnAddHotkey_Click(object sender, EventArgs e)
        {
            addHotkey();
        }

        private void btnEditHotkey_Click(object sender, EventArgs e)
        {
            editHotkey();
        }

        private void btnRemoveHotkey_Click(object sender, EventArgs e)
        {
            if (lstHotkeys.SelectedItems.Count > 0)
            {
                // After removal, the row that followed moves up into the same index and is
                // selected. If the last row was removed, the new last row is selected instead. For
                // example, removing index 2 of 3 selects index 1.
                int index = lstHotkeys.SelectedItems[0].Index;
                lstHotkeys.Items[index].Remove();
                if (lstHotkeys.Items.Count > index)
                {
                    lstHotkeys.Items[index].Selected = true;
                }
                else if (lstHotkeys.Items.Count > 0)
                {
                    lstHotkeys.Items[lstHotkeys.Items.Count - 1].Selected = true;
                }
            }
            resizeHotkeyColumns();
        }

        private void lstHotkeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and remove need a selected row, so they are enabled only while one exists.
            if (lstHotkeys.SelectedItems.Count > 0)
            {
                btnEditHotkey.Enabled = true;
                btnRemoveHotkey.Enabled = true;
            }
            else
            {
                btnEditHotkey.Enabled = false;
                btnRemoveHotkey.Enabled = false;
            }
        }

        private void editHotkey()
        {
            if (lstHotkeys.SelectedItems.Count > 0)
            {
                FormAddHotkey frm = new FormAddHotkey(this);
                Action = lstHotkeys.SelectedItems[0].Text;
                // Row layout: the text is the action, column 1 holds the display key text,
                // converted back to the value form for the dialog, and columns 2 to 4 contain "X"
                // when the flag is set.
                Hotkey = FlickFetch.Hotkeys.KeyListToValueList(lstHotkeys.SelectedItems[0].SubItems[1].Text);
                if (lstHotkeys.SelectedItems[0].SubItems[2].Text == "X")
                    Global = true;
                else Global = false;
                if (lstHotkeys.SelectedItems[0].SubItems[3].Text == "X")
                    ActivateWindow = true;
                else ActivateWindow = false;
                if (lstHotkeys.SelectedItems[0].SubItems[4].Text == "X")
                    Notification = true;
                else Notification = false;
                frm.Action = Action;
                frm.Hotkey = Hotkey;
                frm.Global = Global;
                frm.ActivateWindow = ActivateWindow;
                frm.Notification = Notification;
                frm.EditMode = true;
                frm.SetLang = comboLanguage.Text;
                // ShowDialog blocks until the dialog closes, so the properties read next hold
                // whatever the dialog wrote back.
                frm.ShowDialog();
                frm.Dispose();
                // The row is replaced only when the dialog left a non-empty Action and edited is
                // true. The old row is removed and the new one is appended, so an edited hotkey
                // moves to the end of the list.
                if (Action != "" && edited == true)
                {
                    lstHotkeys.BeginUpdate();
                    lstHotkeys.SelectedItems[0].Remove();
                    ListViewItem item = new ListViewItem(Action);
                    item.SubItems.Add(FlickFetch.Hotkeys.ValueListToKeyList(Hotkey));
                    if (Global == true)
                        item.SubItems.Add("X");
                    else
                        item.SubItems.Add("");
                    if (ActivateWindow == true)
                        item.SubItems.Add("X");
                    else
                        item.SubItems.Add("");
                    if (Notification == true)
                        item.SubItems.Add("X");
                    else
                        item.SubItems.Add("");
                    lstHotkeys.Items.Add(item);
                    lstHotkeys.EndUpdate();
                    // Reselects the row by matching both action and key text. Every row that
                    // matches is selected.
                    foreach (ListViewItem item2 in lstHotkeys.Items)
                    {
                        if (item2.Text == Action && item2.SubItems[1].Text == FlickFetch.Hotkeys.ValueListToKeyList(Hotkey))
                        {
                            item2.Selected = true;
                        }
                    }
                }
                resizeHotkeyColumns();
                // The warning is set whenever a row was selected, whether or not anything changed.
                labelHotkeyChangeWarningn.Text = s(hotkeyNotSavedEn, hotkeyNotSavedFi);
            }
        }

        private void addHotkey()
        {
            FormAddHotkey frm = new FormAddHotkey(this);
            // Clears the shared properties so the dialog opens empty. An Action still empty after
            // the dialog closes leaves the list unchanged.
            Action = Hotkey = "";
            Global = ActivateWindow = Notification = false;
            frm.Action = Action;
            frm.Hotkey = Hotkey;
            frm.Global = Global;
            frm.ActivateWindow = ActivateWindow;
            frm.Notification = Notification;
            frm.EditMode = false;
            frm.SetLang = comboLanguage.Text;
            frm.ShowDialog();
            frm.Dispose();
            if (Action != "")
            {
                // The new row is appended with the same five-column layout that editHotkey and
                // HotkeyExist read.
                lstHotkeys.BeginUpdate();
                ListViewItem item = new ListViewItem(Action);
                item.SubItems.Add(FlickFetch.Hotkeys.ValueListToKeyList(Hotkey));
                if (Global == true)
                    item.SubItems.Add("X");
                else
                    item.SubItems.Add("");
                if (ActivateWindow == true)
                    item.SubItems.Add("X");
                else
                    item.SubItems.Add("");
                if (Notification == true)
                    item.SubItems.Add("X");
                else
                    item.SubItems.Add("");
                lstHotkeys.Items.Add(item);
                lstHotkeys.EndUpdate();
                foreach (ListViewItem item2 in lstHotkeys.Items)
                {
                    if (item2.Text == Action && item2.SubItems[1].Text == FlickFetch.Hotkeys.ValueListToKeyList(Hotkey))
                    {
                        item2.Selected = true;
                    }
                }
            }
            // The columns are resized and the warning is set even when nothing was added.
            resizeHotkeyColumns();
            labelHotkeyChangeWarningn.Text = s(hotkeyNotSavedEn, hotkeyNotSavedFi);
        }
        #endregion
    }
}
