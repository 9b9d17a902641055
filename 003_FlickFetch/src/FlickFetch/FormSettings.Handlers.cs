/*
 * Handles the events of the settings window. Load moves each page panel from the designer's tab
 * pages into panelRight, and the tree's AfterSelect then keeps exactly one page visible through
 * curPage. Check boxes and lists re-run enable-state helpers, and the replace, subtitle and colour
 * lists are edited in place. OK writes the settings with saveConfig and makes formMain reread
 * them. Save as and Load point settings.CfgFile at another file only for that one call and
 * remember that file in cfgFileInUse for the shortcut button. The form also acts as a message
 * filter that sends mouse wheel messages to the control under the pointer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {
        #region Form events

        /// <summary>
        /// The pages are built on the tab pages of the designer's TabControl. They are moved into
        /// the right panel and hidden, and the tree then shows the page that was open last time.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            // Only Controls[0] of each tab page is moved, so a page's content must sit in a single
            // container; it starts hidden so that only the selected page shows.
            foreach (TabPage page in txtAreenaRadioLiveChannels.TabPages)
            {
                Control panel = page.Controls[0];
                panel.Visible = false;
                panelRight.Controls.Add(panel);
            }
            // The TabControl remains only as the source of the pages; hiding it leaves panelRight
            // as the only view.
            txtAreenaRadioLiveChannels.Visible = false;
            centerForm();
            visualStylesTreeView1.ExpandAll();
            // Setting SelectedNode raises AfterSelect, which shows the page. The stored page must
            // name an existing node: a stored value P selects the node named "NodeP", searched
            // through the whole tree.
            visualStylesTreeView1.SelectedNode = visualStylesTreeView1.Nodes.Find("Node" + formMain.LastSettingsPage, true)[0];
        }

        /// <summary>
        /// A node name is "Node" plus the page. A source node has no page of its own, so its first
        /// child is selected instead.
        /// </summary>
        private void visualStylesTreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Assigning the child raises AfterSelect again, and that call does the page switch;
            // the return keeps the parent from being treated as a page.
            if (e.Node.Nodes.Count > 0)
            {
                visualStylesTreeView1.SelectedNode = e.Node.Nodes[0];
                return;
            }
            // curPage is null only before the first page has been shown.
            if (curPage != null)
                hidePage(curPage);
            // Strips the "Node" prefix: node "NodeX" gives page "X". That is the key hidePage and
            // showPage use and the value FormClosing stores in formMain.
            curPage = e.Node.Name.Substring("Node".Length);
            showPage(curPage);
        }

        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stored on every close, whether by OK or Cancel, so the next window opens on the same
            // page.
            formMain.LastSettingsPage = curPage;
            // Unregisters the filter, so PreFilterMessage stops seeing the application's messages
            // once this window is gone.
            Application.RemoveMessageFilter(this);
        }

        private void FormSettings_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Without the help file nothing opens, but the event is still cancelled below.
            if (File.Exists(Path.Combine(appDir, "FlickFetch.chm")))
            {
                string topic = "asetukset.htm";
                Help.ShowHelp(this, Path.Combine(appDir, "FlickFetch.chm"), HelpNavigator.Topic, topic);
            }
            // Cancelling keeps the form from entering its default help-cursor mode after the
            // title-bar help button is clicked.
            e.Cancel = true;
        }

        /// <summary>
        /// Runs for each message the UI thread's message loop dispatches while the filter is
        /// registered. Returning true swallows the message; false lets it go on as usual.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x20A)
            {
                //WM_MOUSEWHEEL, find the control at screen position m.LParam
                IntPtr hWnd = WindowFromPoint(new Point((short)(m.LParam.ToInt64() & 0xFFFF), (short)((m.LParam.ToInt64() >> 16) & 0xFFFF)));
                // LParam packs the screen point, with x in the low 16 bits and y in the next 16.
                // The short casts keep negative coordinates on monitors left of or above the
                // primary one: LParam 0x00C8FFF6 gives x -10 and y 200. Forwarding happens only
                // when the window under the pointer is a different window that belongs to a
                // WinForms control of this process.
                if (hWnd != IntPtr.Zero && hWnd != m.HWnd && Control.FromHandle(hWnd) != null)
                {
                    // SendMessage delivers straight to the target's window procedure, not through
                    // the message loop, so the forwarded message does not come back through this
                    // filter.
                    SendMessage(hWnd, m.Msg, m.WParam, m.LParam);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves the settings, and the main window then reads them again.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The order matters: ReadConfig reads the file that saveConfig has just written, so
            // swapping the two would apply the old values.
            saveConfig();
            formMain.ReadConfig();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, so edits made in the window are dropped; only the last open page
            // is kept, by FormClosing.
            Close();
        }

        #endregion

        #region Enable states

        /// <summary>
        /// Each change handler only re-runs the matching helper, so enable states always follow the
        /// current control values; btnLoad_Click calls most of the same helpers after reading a
        /// file.
        /// </summary>
        private void checkTrayIcon_CheckedChanged(object sender, EventArgs e) => checkTrayIconState();
        private void checkSubtitles_CheckedChanged(object sender, EventArgs e) => checkSubtitlesState();
        private void checkMissing_CheckedChanged(object sender, EventArgs e) => checkMissingState();
        private void checkUpdates_CheckedChanged(object sender, EventArgs e) => checkUpdateState();
        private void lstColors_SelectedIndexChanged(object sender, EventArgs e) => checkColorButtons();
        /// <summary>
        /// The custom app icon, notify icon and name boxes share one helper that updates all three
        /// together.
        /// </summary>
        private void checkUseCustomAppIcon_CheckedChanged(object sender, EventArgs e) => checkIconsAndName();
        private void checkUseCustomNotifyIcon_CheckedChanged(object sender, EventArgs e) => checkIconsAndName();
        private void checkUseCustomAppName_CheckedChanged(object sender, EventArgs e) => checkIconsAndName();
        private void checkVariableLimit_CheckedChanged(object sender, EventArgs e) => checkVariableLength();
        private void checkLimitDesc_CheckedChanged(object sender, EventArgs e) => checkDescLength();
        private void checkSaveDesc_CheckedChanged(object sender, EventArgs e) => checkSeries();
        private void checkSaveSeriesDesc_CheckedChanged(object sender, EventArgs e) => checkSeries();
        private void checkPopMainWindow_CheckedChanged(object sender, EventArgs e) => checkPop();
        private void lstReplace_SelectedIndexChanged(object sender, EventArgs e) => checkSelectedReplace();
        private void comboSubEncoding_SelectedIndexChanged(object sender, EventArgs e) => checkEncoding();
        private void lstSub_SelectedIndexChanged(object sender, EventArgs e) => lstSubCheck();

        /// <summary>
        /// The hotkey list shows the action names in the selected language, so it is read again
        /// from the settings after the settings have been loaded (the warning in
        /// labelHotkeyChangeWarningn tells that unsaved hotkey changes are lost).
        /// </summary>
        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // setLang runs on every change. readHotkeys waits for settingsLoaded, so a change
            // raised while the settings are still being read does not rebuild the hotkey list.
            setLang();
            if (settingsLoaded)
                readHotkeys();
        }

        /// <summary>
        /// The downloader window is either hidden or minimized, never both.
        /// </summary>
        private void checkDownloaderHidden_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other box raises its own handler, which then finds that box unchecked
            // and does nothing, so the pair cannot loop.
            if (checkDownloaderHidden.Checked)
                checkDownloaderMinimized.Checked = false;
        }

        private void checkDownloaderMinimized_CheckedChanged(object sender, EventArgs e)
        {
            if (checkDownloaderMinimized.Checked)
                checkDownloaderHidden.Checked = false;
        }

        /// <summary>
        /// Spaces are replaced with either dots or underscores, never both, by the same mutual
        /// exclusion as the downloader pair.
        /// </summary>
        private void checkReplaceSpacesDots_CheckedChanged(object sender, EventArgs e)
        {
            if (checkReplaceSpacesDots.Checked)
                checkReplaceSpacesUnder.Checked = false;
        }

        private void checkReplaceSpacesUnder_CheckedChanged(object sender, EventArgs e)
        {
            if (checkReplaceSpacesUnder.Checked)
                checkReplaceSpacesDots.Checked = false;
        }

        /// <summary>
        /// Nothing to update here: saveConfig creates or deletes the .allowMultipleInstances file
        /// beside the program, so Cancel leaves it as it was.
        /// </summary>
        private void checkMultiple_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The radio buttons set the value of the %quality% variable.
        /// </summary>
        private void radioAreenaTVQualityHDSDumpHigh_CheckedChanged(object sender, EventArgs e)
        {
            // Both the newly checked and the unchecked button raise CheckedChanged, but only the
            // checked one passes the test, so the text is written once per switch.
            if (radioAreenaTVQualityHDSDumpHigh.Checked)
                txtAreenaTVQualityHDSDumpParameters.Text = "--quality high";
        }

        private void radioAreenaTVQualityHDSDumpMedium_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAreenaTVQualityHDSDumpMedium.Checked)
                txtAreenaTVQualityHDSDumpParameters.Text = "--quality medium";
        }

        private void radioAreenaTVQualityHDSDumpLow_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAreenaTVQualityHDSDumpLow.Checked)
                txtAreenaTVQualityHDSDumpParameters.Text = "--quality low";
        }

        #endregion

        #region Lists

        private void EditGenre()
        {
            // Editing needs exactly one selected genre row; with none or several selected it does
            // nothing.
            if (lstGenre.SelectedItems.Count == 1)
                lstGenre.SelectedItems[0].BeginEdit();
        }

        private void btnAddReplace_Click(object sender, EventArgs e)
        {
            // Empty start values make the dialog open blank.
            string from = "", to = "";
            // A row is added only when the dialog returns OK with a non-empty find text.
            if (replaceDialog(ref from, ref to))
            {
                ListViewItem lvi = new ListViewItem(from);
                lvi.SubItems.Add(to);
                lstReplace.Items.Add(lvi);
                // Selecting the new row makes it the row that the modify and remove buttons act
                // on.
                lvi.Selected = true;
            }
            // Called whether or not a row was added, so the button states match the selection
            // either way.
            checkSelectedReplace();
        }

        private void btnModifyReplace_Click(object sender, EventArgs e)
        {
            if (lstReplace.SelectedItems.Count > 0)
            {
                // With several rows selected, only the first is edited.
                ListViewItem lvi = lstReplace.SelectedItems[0];
                string from = lvi.Text, to = lvi.SubItems[1].Text;
                if (replaceDialog(ref from, ref to))
                {
                    lvi.Text = from;
                    lvi.SubItems[1].Text = to;
                    // Sorted again because the edited texts may move the row to another place.
                    lstReplace.Sort();
                }
            }
            checkSelectedReplace();
        }

        private void btnRemoveReplace_Click(object sender, EventArgs e)
        {
            // Removes only the first selected row.
            if (lstReplace.SelectedItems.Count > 0)
                lstReplace.SelectedItems[0].Remove();
            checkSelectedReplace();
        }

        /// <summary>
        /// Asks for the text to find and its replacement. An empty find text is not accepted,
        /// because a replace of an empty string cannot be done.
        /// </summary>
        private bool replaceDialog(ref string from, ref string to)
        {
            // Built in code on each call. Its texts come from the group box, the column headers
            // and this window's own OK and Cancel buttons, so it follows the chosen language.
            Form frm = new Form { Text = groupFilenames.Text, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 110) };
            TextBox txtFrom = new TextBox { Text = from, Location = new Point(110, 12), Width = 238 };
            TextBox txtTo = new TextBox { Text = to, Location = new Point(110, 38), Width = 238 };
            Button ok = new Button { Text = btnOk.Text, DialogResult = DialogResult.OK, Location = new Point(192, 75) };
            Button cancel = new Button { Text = btnCancel.Text, DialogResult = DialogResult.Cancel, Location = new Point(273, 75) };
            frm.Controls.AddRange(new Control[] { new Label { Text = clmFrom.Text + ":", Location = new Point(12, 15), AutoSize = true }, txtFrom,
                new Label { Text = clmTo.Text + ":", Location = new Point(12, 41), AutoSize = true }, txtTo, ok, cancel });
            // Enter acts as OK and Esc as Cancel.
            frm.AcceptButton = ok;
            frm.CancelButton = cancel;
            // OK with an empty find text counts as a cancel.
            bool result = frm.ShowDialog(this) == DialogResult.OK && txtFrom.Text != "";
            // from and to are written back even on cancel. Callers use them only when the result
            // is true, as both buttons here do.
            from = txtFrom.Text;
            to = txtTo.Text;
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
            return result;
        }

        /// <summary>
        /// Moves the selected subtitle row one step; the order sets the Sub1 to Sub6 priority.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e) => moveSub(-1);
        private void btnDown_Click(object sender, EventArgs e) => moveSub(1);

        /// <summary>
        /// step is -1 for up or 1 for down. Moving the row at index 0 up gives -1, and moving the
        /// last row down gives Items.Count; both are rejected, so the ends stay put.
        /// </summary>
        private void moveSub(int step)
        {
            if (lstSub.SelectedItems.Count > 0)
            {
                ListViewItem item = lstSub.SelectedItems[0];
                int index = item.Index + step;
                if (index >= 0 && index < lstSub.Items.Count)
                {
                    // Removing and re-inserting the same item moves it along with its sub items;
                    // selecting it again keeps the buttons pointed at the moved row.
                    lstSub.Items.Remove(item);
                    lstSub.Items.Insert(index, item);
                    item.Selected = true;
                }
            }
            // Runs on every click so the up and down buttons reflect the row's new position.
            lstSubCheck();
        }

        #endregion

        #region Colors

        private void btnChange_Click(object sender, EventArgs e)
        {
            // Works only with exactly one colour row selected.
            if (lstColors.SelectedItems.Count == 1)
            {
                ListViewItem item = lstColors.SelectedItems[0];
                // Column 1 holds HTML colour text, a name such as Red or a value such as #417BBD.
                // FromHtml reads it, and ToHtml writes a name for known colours and #RRGGBB
                // otherwise.
                colorDialog1.Color = ColorTranslator.FromHtml(item.SubItems[1].Text);
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    item.SubItems[1].Text = ColorTranslator.ToHtml(colorDialog1.Color);
                    // setColors runs only when the user accepts a colour; Cancel leaves the row as
                    // it was.
                    setColors();
                }
            }
        }

        /// <summary>
        /// The defaults are the ones readConfig uses when a colour has no stored value.
        /// </summary>
        private void btnRestoreDefault_Click(object sender, EventArgs e)
        {
            // Each entry is tag|colour|style, and the row's Tag picks the entry. A row tagged
            // mwName gets Black in column 1 and the displayed form of Bold in column 2.
            string[] defaults = { "plNewEpisodesFound|Red|Normal", "plDisabledEpisodes|#999999|Normal", "elSelectedNotDownloaded|#417BBD|Normal",
                "elSelectedDownloaded|#9BB8D8|Normal", "elUnselectedNotDownloaded|Black|Normal", "elUnselectedDownloaded|#A0A0A0|Normal",
                "mwAddedToList|Gray|Italic", "mwName|Black|Bold", "mwNormal|Black|Normal", "mwSubtitles|Gray|Normal", "mwError|Red|Normal" };
            if (lstColors.SelectedItems.Count == 1)
            {
                ListViewItem item = lstColors.SelectedItems[0];
                foreach (string d in defaults)
                {
                    string[] p = d.Split('|');
                    // A row whose Tag matches no entry is left unchanged, but setColors still
                    // runs.
                    if (item.Tag.ToString() == p[0])
                    {
                        item.SubItems[1].Text = p[1];
                        item.SubItems[2].Text = readStyle(p[2]);
                    }
                }
                setColors();
            }
        }

        /// <summary>
        /// Opens the style menu with the style of the selected row checked.
        /// </summary>
        private void btnChangeStyle_Click(object sender, EventArgs e)
        {
            if (lstColors.SelectedItems.Count == 1)
            {
                // saveStyle maps the displayed text in column 2 to the key compared here; a value
                // that matches none of the three leaves all items unticked.
                string style = saveStyle(lstColors.SelectedItems[0].SubItems[2].Text);
                menuItemNormal.Checked = style == "Normal";
                menuItemBold.Checked = style == "Bold";
                menuItemItalic.Checked = style == "Italic";
                // Opens the menu at the button's lower-left corner, just below it.
                contextMenu2.Show(btnChangeStyle, new Point(0, btnChangeStyle.Height));
            }
        }

        private void menuItemNormal_Click(object sender, EventArgs e) => setStyle("Normal");
        private void menuItemBold_Click(object sender, EventArgs e) => setStyle("Bold");
        private void menuItemItalic_Click(object sender, EventArgs e) => setStyle("Italic");

        private void setStyle(string style)
        {
            if (lstColors.SelectedItems.Count == 1)
            {
                // readStyle turns the key into the text shown in the list, the same conversion
                // btnRestoreDefault_Click uses.
                lstColors.SelectedItems[0].SubItems[2].Text = readStyle(style);
                setColors();
            }
        }

        #endregion

        #region Variables menu

        private void btnVariables_Click(object sender, EventArgs e)
        {
            // Shown below the button in the same way as the style menu.
            contextMenu1.Show(btnVariables, new Point(0, btnVariables.Height));
        }

        /// <summary>
        /// Each item only puts one variable on the clipboard for the user to paste into a template
        /// box; no text box is changed.
        /// </summary>
        private void menuItemNamePath_Click(object sender, EventArgs e) => Clipboard.SetText("%name%");
        private void menuItemNameOnly_Click(object sender, EventArgs e) => Clipboard.SetText("%nameonly%");
        private void menuItemFolder_Click(object sender, EventArgs e) => Clipboard.SetText("%folder%");
        private void menuItemSeriesName_Click(object sender, EventArgs e) => Clipboard.SetText("%seriesname%");
        private void menuItemSeriesNameOnly_Click(object sender, EventArgs e) => Clipboard.SetText("%seriesnameonly%");
        private void menuItemSeriesFolder_Click(object sender, EventArgs e) => Clipboard.SetText("%seriesfolder%");
        private void menuItemLink_Click(object sender, EventArgs e) => Clipboard.SetText("%link%");
        private void menuItemSub_Click(object sender, EventArgs e) => Clipboard.SetText("%subtitles%");
        private void menuItemDownload_Click(object sender, EventArgs e) => Clipboard.SetText("%download%");
        private void menuItemId3_Click(object sender, EventArgs e) => Clipboard.SetText("%id3%");
        private void menuItemQuality_Click(object sender, EventArgs e) => Clipboard.SetText("%quality%");
        private void menuItemSchedulerName_Click(object sender, EventArgs e) => Clipboard.SetText("%schedulername%");
        private void menuItemProgram_Click(object sender, EventArgs e) => Clipboard.SetText("%program%");
        private void menuItemDate_Click(object sender, EventArgs e) => Clipboard.SetText("%date%");
        private void menuItemCurrentDate_Click(object sender, EventArgs e) => Clipboard.SetText("%currentdate%");
        private void menuItemSeason_Click(object sender, EventArgs e) => Clipboard.SetText("%season%");
        private void menuItemEpisode_Click(object sender, EventArgs e) => Clipboard.SetText("%episode%");
        private void menuItemTitle_Click(object sender, EventArgs e) => Clipboard.SetText("%title%");
        private void menuItemTopic_Click(object sender, EventArgs e) => Clipboard.SetText("%topic%");
        private void menuItemChannel_Click(object sender, EventArgs e) => Clipboard.SetText("%channel%");
        private void menuItemDesc_Click(object sender, EventArgs e) => Clipboard.SetText("%desc%");
        private void menuItemSeriesDesc_Click(object sender, EventArgs e) => Clipboard.SetText("%seriesdesc%");
        private void menuItemYear_Click(object sender, EventArgs e) => Clipboard.SetText("%year%");
        private void menuItemMonth_Click(object sender, EventArgs e) => Clipboard.SetText("%month%");
        private void menuItemDay_Click(object sender, EventArgs e) => Clipboard.SetText("%day%");
        private void menuItemHour_Click(object sender, EventArgs e) => Clipboard.SetText("%hour%");
        private void menuItemMin_Click(object sender, EventArgs e) => Clipboard.SetText("%min%");
        private void menuItemSec_Click(object sender, EventArgs e) => Clipboard.SetText("%sec%");
        private void menuItemAge_Click(object sender, EventArgs e) => Clipboard.SetText("%age%");
        private void menuItemId_Click(object sender, EventArgs e) => Clipboard.SetText("%id%");
        private void menuItemSeriesId_Click(object sender, EventArgs e) => Clipboard.SetText("%seriesid%");
        private void menuItemMediaType_Click(object sender, EventArgs e) => Clipboard.SetText("%mediatype%");
        private void menuItemType_Click(object sender, EventArgs e) => Clipboard.SetText("%type%");
        private void menuItemDuration_Click(object sender, EventArgs e) => Clipboard.SetText("%duration%");
        private void menuItemDurationMin_Click(object sender, EventArgs e) => Clipboard.SetText("%durationmin%");
        private void menuItemVideoIndex_Click(object sender, EventArgs e) => Clipboard.SetText("%videoindex%");
        private void menuItemAudioIndex_Click(object sender, EventArgs e) => Clipboard.SetText("%audioindex%");

        #endregion

        #region Files and folders

        private void selectFolder(TextBox txt, string en, string fi)
        {
            // Starts at the current folder only when it exists; otherwise the dialog picks its own
            // starting point.
            FolderBrowserDialog folderBrowse = new FolderBrowserDialog();
            if (Directory.Exists(txt.Text))
                folderBrowse.SelectedPath = txt.Text;
            folderBrowse.Description = s(en, fi);
            folderBrowse.ShowNewFolderButton = true;
            // The dialog result is not checked: the box changes whenever SelectedPath is
            // non-empty, so a cancel after a preset path writes that same path back.
            folderBrowse.ShowDialog();
            if (folderBrowse.SelectedPath != "")
                txt.Text = folderBrowse.SelectedPath;
        }

        private void btnSelectFolder_Click(object sender, EventArgs e) => selectFolder(txtFolder, "\nSelect folder for downloaded files", "\nValitse kansio ladatuille tiedostoille");
        private void btnSelectDBFolder_Click(object sender, EventArgs e) => selectFolder(txtDBFolder, "\nSelect folder for database", "\nValitse kansio tietokannalle");
        private void btnSelectQFolder_Click(object sender, EventArgs e) => selectFolder(txtQFolder, "\nSelect folder for saved queue", "\nValitse kansio tallennetulle jonolle");
        private void btnSelectSFolder_Click(object sender, EventArgs e) => selectFolder(txtSFolder, "\nSelect folder for scheduler", "\nValitse kansio ajastimelle");
        private void btnSelectPLFolder_Click(object sender, EventArgs e) => selectFolder(txtPLFolder, "\nSelect folder for program list", "\nValitse kansio ohjelmalistalle");
        private void btnSelectPLFilterFolder_Click(object sender, EventArgs e) => selectFolder(txtPLFilterFolder, "\nSelect folder for program list filters", "\nValitse kansio ohjelmalistan suodattimille");

        private void selectIcon(TextBox txt)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = s("Icon files|*.ico|All files|*.*", "Kuvaketiedostot|*.ico|Kaikki tiedostot|*.*");
            // Only OK replaces the path; the All files filter lets any file be chosen.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                txt.Text = openFileDialog.FileName;
        }

        private void btnSelectAppIcon_Click(object sender, EventArgs e) => selectIcon(txtUseCustomAppIcon);
        private void btnSelectNotifyIcon_Click(object sender, EventArgs e) => selectIcon(txtUseCustomNotifyIcon);

        /// <summary>
        /// The built-in icons (ff and ff16) are on the server, to be downloaded and modified.
        /// </summary>
        private void linkGetAppIcon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => Process.Start(Server.GetAddressEtc() + "ff.ico");
        /// <summary>
        /// The address is handed to the shell, which opens it with the program registered for it.
        /// </summary>
        private void linkGetNotifyIcon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => Process.Start(Server.GetAddressEtc() + "ff16.ico");

        /// <summary>
        /// The database is the file the main window uses with these values: the folder or the
        /// program folder, and the file or database.txt.
        /// </summary>
        private void setDatabase()
        {
            // A blank or whitespace-only box falls back to its default, and a non-blank one is
            // used as typed. For example, a blank folder with file "db.txt" gives appDir\db.txt.
            database = Path.Combine(txtDBFolder.Text.Trim().Length > 0 ? txtDBFolder.Text : appDir, txtDBFile.Text.Trim().Length > 0 ? txtDBFile.Text : "database.txt");
        }

        private void linkViewDatabase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Recomputed on each click, so unsaved edits to the folder and file boxes are used.
            setDatabase();
            // The database window gets the language chosen in this window, even before it is
            // saved, together with the settings file in use.
            FormDatabase window = new FormDatabase()
            {
                Database = database,
                SetLang = comboLanguage.Text,
                CfgFile = cfgFileInUse
            };
            // Shown modeless, so this window stays usable while it is open.
            window.Show();
        }

        private void linkClearDatabase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            setDatabase();
            // Clearing writes an empty file at the path rather than deleting it. A failure is
            // logged and nothing is shown to the user.
            if (MessageBox.Show(s("Really clear database?", "Haluatko varmasti tyhjentää tietokannan?"), s("Clear database", "Tyhjennä tietokanta"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    File.WriteAllText(database, "");
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Starts the updater as the main window does: the language, and " downloaders" when the
        /// downloaders are updated too.
        /// </summary>
        private void linkCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string updater = Path.Combine(appDir, "update.exe");
            // Without update.exe beside the program, the link does nothing.
            if (File.Exists(updater))
            {
                ProcessStartInfo proc = new ProcessStartInfo();
                proc.FileName = updater;
                // The arguments become "en" or "fi", or for example "fi downloaders" when the
                // unsaved downloader-updates box is checked.
                proc.Arguments = s("en", "fi");
                if (checkDownloaderUpdates.Checked) { proc.Arguments = proc.Arguments + " downloaders"; }
                Process.Start(proc);
            }
        }

        /// <summary>
        /// Writes the values of the window to another settings file. The window goes on with its
        /// own file; the other file is the one a shortcut is made for.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = s("Settings files|*.cfg|All files|*.*", "Asetustiedostot|*.cfg|Kaikki tiedostot|*.*");
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // saveConfig writes to settings.CfgFile, so that property points at the chosen
                // file only for this one call and is then restored.
                string current = settings.CfgFile;
                settings.CfgFile = saveFileDialog.FileName;
                saveConfig();
                settings.CfgFile = current;
                // Remembered so the shortcut button targets the file just saved.
                cfgFileInUse = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Reads another settings file into the window; OK then saves the values to the window's
        /// own file.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = s("Settings files|*.cfg|All files|*.*", "Asetustiedostot|*.cfg|Kaikki tiedostot|*.*");
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The same temporary swap as in Save as, around readConfig instead of saveConfig.
                string current = settings.CfgFile;
                settings.CfgFile = openFileDialog.FileName;
                // readConfig adds the replace rows to the list, so the old rows go first.
                lstReplace.Items.Clear();
                readConfig();
                settings.CfgFile = current;
                cfgFileInUse = openFileDialog.FileName;
                // Once the controls hold the loaded values, the language texts, colours, enable
                // states and hotkey column widths are applied again so the window matches them.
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
            }
        }

        /// <summary>
        /// Makes a Windows shortcut (.lnk) that starts the program with the settings file last
        /// saved or loaded here (else the one in use). The shortcut is made by the Windows shell;
        /// where there is none, the error is shown.
        /// </summary>
        private void btnShortcut_Click(object sender, EventArgs e)
        {
            // cfgFileInUse stays null until Save as or Load has run in this window.
            string cfgFile = cfgFileInUse ?? settings.CfgFile;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = s("Shortcuts|*.lnk", "Pikakuvakkeet|*.lnk");
            // For the settings file C:\x\work.cfg, the suggested name is "FlickFetch - work.lnk".
            saveFileDialog.FileName = "FlickFetch - " + Path.GetFileNameWithoutExtension(cfgFile) + ".lnk";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // WScript.Shell is the Windows Script Host COM object, reached through late
                    // binding with dynamic. GetTypeFromProgID returns null when it is not
                    // registered, and CreateInstance then throws into the catch below.
                    dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
                    dynamic shortcut = shell.CreateShortcut(saveFileDialog.FileName);
                    shortcut.TargetPath = Application.ExecutablePath;
                    // The path is quoted so that a settings path with spaces stays one argument
                    // after --cfg.
                    shortcut.Arguments = "--cfg \"" + cfgFile + "\"";
                    shortcut.WorkingDirectory = appDir;
                    shortcut.Save();
                }
                catch (Exception ex)
                {
                    // The error is both logged and shown, with the exception's own message
                    // appended.
                    Log.AddError(ex.Message, ex.StackTrace);
                    MessageBox.Show(s("Could not create shortcut: ", "Pikakuvakkeen luonti epäonnistui: ") + ex.Message, btnShortcut.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Restore defaults

        /// <summary>
        /// Each restore button copies a built-in default batch text into its box; nothing is stored
        /// until OK.
        /// </summary>
        private void btnAreenaBatchRestore_Click(object sender, EventArgs e) => txtAreenaBatch.Text = defaultBatchAreena;
        private void btnAreenaTVLiveBatchRestore_Click(object sender, EventArgs e) => txtAreenaTVLiveBatch.Text = defaultBatchAreenaTVLive;
        private void btnAreenaRadioBatchRestore_Click(object sender, EventArgs e) => txtAreenaRadioBatch.Text = defaultBatchAreenaRadio;
        private void btnAreenaRadioLiveBatchRestore_Click(object sender, EventArgs e) => txtAreenaRadioLiveBatch.Text = defaultBatchAreenaRadioLive;
        private void btnElavaBatchRestore_Click(object sender, EventArgs e) => txtElavaBatch.Text = defaultBatchElavaArkisto;
        private void btnElavaArkistoRadioBatchRestore_Click(object sender, EventArgs e) => txtElavaArkistoRadioBatch.Text = defaultBatchElavaArkistoRadio;
        private void btnRuutuBatchRestore_Click(object sender, EventArgs e) => txtRuutuBatch.Text = defaultBatchRuutu;
        private void BtnSuplaBatchRestore_Click(object sender, EventArgs e) => txtSuplaBatch.Text = defaultBatchSupla;

        /// <summary>
        /// The ID3 defaults are the ones readConfig uses: artist, album, title, year, comment
        /// and genre.
        /// </summary>
        private void restoreId(TextBox[] boxes, params string[] values)
        {
            // boxes and values pair up by position, so values needs at least as many entries as
            // boxes; every caller here passes six of each.
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = values[i];
        }

        private void btnAreenaRadioIdRestore_Click(object sender, EventArgs e) => restoreId(new[] { txtAreenaRadioIdArtist, txtAreenaRadioIdAlbum, txtAreenaRadioIdTitle, txtAreenaRadioIdYear, txtAreenaRadioIdComment, txtAreenaRadioIdGenre },
            "%program%", "", "<%title% - >%date%", "%date%", "%desc%", "%channel%");
        /// <summary>
        /// The live radio set differs from the others: the scheduler name as artist, the current
        /// date as year, and a blank title and comment.
        /// </summary>
        private void btnAreenaRadioLiveIdRestore_Click(object sender, EventArgs e) => restoreId(new[] { txtAreenaRadioLiveIdArtist, txtAreenaRadioLiveIdAlbum, txtAreenaRadioLiveIdTitle, txtAreenaRadioLiveIdYear, txtAreenaRadioLiveIdComment, txtAreenaRadioLiveIdGenre },
            "%schedulername%", "", "", "%currentdate%", "", "%channel%");
        /// <summary>
        /// This set has an empty genre where the other recorded sources use %channel%.
        /// </summary>
        private void btnElavaArkistoRadioIdRestore_Click(object sender, EventArgs e) => restoreId(new[] { txtElavaArkistoRadioIdArtist, txtElavaArkistoRadioIdAlbum, txtElavaArkistoRadioIdTitle, txtElavaArkistoRadioIdYear, txtElavaArkistoRadioIdComment, txtElavaArkistoRadioIdGenre },
            "%program%", "", "<%title% - >%date%", "%date%", "%desc%", "");
        private void BtnSuplaIdRestore_Click(object sender, EventArgs e) => restoreId(new[] { txtSuplaIdArtist, txtSuplaIdAlbum, txtSuplaIdTitle, txtSuplaIdYear, txtSuplaIdComment, txtSuplaIdGenre },
            "%program%", "", "<%title% - >%date%", "%date%", "%desc%", "%channel%");

        /// <summary>
        /// Maximum quality is the highest resolution with the highest bitrates the boxes allow.
        /// </summary>
        private void btnAreenaQualityMax_Click(object sender, EventArgs e)
        {
            // Each bitrate box is set to its own Maximum, so the result follows the designer
            // limits rather than fixed numbers.
            radioAreenaQualityResolution1080.Checked = true;
            numericAreenaQualityBitrate1080.Value = numericAreenaQualityBitrate1080.Maximum;
            numericAreenaQualityBitrate720.Value = numericAreenaQualityBitrate720.Maximum;
            numericAreenaQualityBitrate576.Value = numericAreenaQualityBitrate576.Maximum;
            numericAreenaQualityBitrate480.Value = numericAreenaQualityBitrate480.Maximum;
            numericAreenaQualityBitrate360.Value = numericAreenaQualityBitrate360.Maximum;
        }

        private void btnAreenaQualityRestore_Click(object sender, EventArgs e)
        {
            // The fixed defaults are 5000 for 1080, 3000 for 720, 2000 for 576, and 1000 for both
            // 480 and 360. Each must lie within its box's Minimum and Maximum, or setting Value
            // throws.
            radioAreenaQualityResolution1080.Checked = true;
            numericAreenaQualityBitrate1080.Value = 5000;
            numericAreenaQualityBitrate720.Value = 3000;
            numericAreenaQualityBitrate576.Value = 2000;
            numericAreenaQualityBitrate480.Value = 1000;
            numericAreenaQualityBitrate360.Value = 1000;
        }

        #endregion

        #region Filename test

        /// <summary>
        /// Shows the file name that the template in use (the custom one when it is chosen, else
        /// the default) gives for a sample programme.
        /// </summary>
        private void filenameTest(CheckBox checkCustom, TextBox txtCustom, TextBox txtDefault)
        {
            // The check box decides which template is tested, even when the custom box is empty;
            // unchecked tests the default template.
            string template = checkCustom.Checked ? txtCustom.Text : txtDefault.Text;
            // The sample values are fixed except CurrentDate, which is the current time, so only
            // that part of the result changes between runs.
            Dictionary<string, string> info = new Dictionary<string, string>
            {
                { "Program", "Ohjelma" }, { "Title", "Jakson nimi" }, { "Season", "01" }, { "Episode", "02" },
                { "Date", "2024-03-15" }, { "Year", "2024" }, { "Month", "03" }, { "Day", "15" }, { "Hour", "20" }, { "Min", "00" }, { "Sec", "00" },
                { "CurrentDate", DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") }, { "Channel", "Yle TV1" }, { "Topic", "Aihe" },
                { "Desc", "Kuvaus" }, { "SeriesDesc", "Sarjan kuvaus" }, { "Age", "7" }, { "Id", "1-1234567" }, { "SeriesId", "1-7654321" },
                { "Type", "Sarja" }, { "MediaType", "VideoObject" }, { "Duration", "1800" }, { "DurationMin", "30" }
            };
            // The result is only shown; no file is created or renamed.
            MessageBox.Show(Tags.ProcessString(template, info), s("Filename", "Tiedostonimi"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each source passes its own check box and its custom and default template boxes to the
        /// shared test.
        /// </summary>
        private void btnAreenaTvFilenameTest_Click(object sender, EventArgs e) => filenameTest(checkAreenaUseCustomFilename, txtAreenaCustomFilename, txtAreenaDefaultFilename);
        private void btnAreenaRadioFilenameTest_Click(object sender, EventArgs e) => filenameTest(checkAreenaRadioUseCustomFilename, txtAreenaRadioCustomFilename, txtAreenaRadioDefaultFilename);
        private void btnElavaArkistoTvFilenameTest_Click(object sender, EventArgs e) => filenameTest(checkElavaUseCustomFilename, txtElavaCustomFilename, txtElavaDefaultFilename);
        private void btnElavaArkistoRadioFilenameTest_Click(object sender, EventArgs e) => filenameTest(checkElavaArkistoRadioUseCustomFilename, txtElavaArkistoRadioCustomFilename, txtElavaArkistoRadioDefaultFilename);
        private void btnRuutuFilenameTest_Click(object sender, EventArgs e) => filenameTest(checkRuutuUseCustomFilename, txtRuutuCustomFilename, txtRuutuDefaultFilename);
        private void BtnSuplaFilenameTest_Click(object sender, EventArgs e) => filenameTest(checkSuplaUseCustomFilename, txtSuplaCustomFilename, txtSuplaDefaultFilename);

        #endregion
    }
}
