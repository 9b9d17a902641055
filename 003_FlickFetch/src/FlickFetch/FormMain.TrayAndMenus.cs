/*
 * Handles the form's list view, tray menu, main menus and status bar in response to user input.
 * Each settings menu item flips or sets a field and saves it through settings.SaveSetting, as
 * "True"/"False" or a language name. menu_Click then calls checkMenu, so checkmarks are rebuilt
 * from those fields rather than taken from the clicked item. The download list keeps its state in
 * subitem text: column 1 holds the address, column 3 the status and column 6 the folder.
 * lstList_MouseUp picks the context-menu entries by matching the status text, and menuList_Click
 * acts on the first selected row, runs downloads on a background thread kept in the download field
 * and calls reSortList after every action. timerDownloadNext is stopped around deletions, stops
 * and restarts, and then started again.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.Xml.XPath;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        /// <summary>
        /// Turning off the default drag cursors and forcing the arrow means a drag over the list
        /// shows a plain pointer instead of the usual move/copy/none drop-effect cursors.
        /// </summary>
        private void lstList_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            //set cursor
            e.UseDefaultCursors = false;
            Cursor.Current = Cursors.Default;
        }

        private void lstList_DragDrop(object sender, DragEventArgs e)
        {
            // The drop handler does no reordering itself; it only stops timerDragDrop.
            timerDragDrop.Stop();
        }

        //Move selected item up
        private void moveUp(int indexTo)
        {
            // BeginUpdate/EndUpdate stop the list from repainting after every RemoveAt/Insert
            // pair, so the move appears as one change. Every selected item is shifted up by the
            // same distance, measured from the first selected item to indexTo, so gaps between
            // selected rows are kept. Example: selected rows 4 and 6 with indexTo 2 give diff 2,
            // so row 4 goes to 2 and row 6 goes to 4. At least one item must be selected, and
            // indexTo must be 0 or more so every new index is valid.
            lstList.BeginUpdate();
            //Move the items
            int diff = lstList.SelectedItems[0].Index - indexTo;
            // Items are handled from top to bottom. Removing a row and reinserting it higher up
            // leaves the indexes of rows below it unchanged, so the next selected item is still at
            // its recorded index.
            foreach (ListViewItem li in lstList.SelectedItems)
            {
                int index = li.Index;
                int newIndex = index - diff;
                lstList.Items.RemoveAt(index);
                lstList.Items.Insert(newIndex, li);
            }
            // Numbering and progress bars are rebuilt only after all items have moved, so they see
            // the final order.
            reCountList();
            recreateProgressBars();

            lstList.EndUpdate();
        }

        //Move selected item down
        private void moveDown(int indexTo)
        {
            // This mirrors moveUp, but the distance is measured from the last selected item down
            // to indexTo. Example: selected rows 3 and 5 with indexTo 7 give diff 2, so row 5 goes
            // to 7 first and then row 3 goes to 5. indexTo must stay within the item count, or
            // Insert gets an index past the end.
            lstList.BeginUpdate();
            //Move the items
            int diff = indexTo - lstList.SelectedItems[lstList.SelectedItems.Count - 1].Index;
            // The loop runs from bottom to top. Moving the lowest selected row first keeps the
            // indexes of the selected rows above it unchanged while they wait their turn.
            for (int i = lstList.SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem li = lstList.SelectedItems[i];
                int index = li.Index;
                int newIndex = index + diff;
                lstList.Items.RemoveAt(index);
                lstList.Items.Insert(newIndex, li);
            }
            reCountList();
            recreateProgressBars();

            lstList.EndUpdate();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void menuItemTrayShow_Click(object sender, EventArgs e)
        {
            showWindow();
        }

        private void menuItemTrayGet_Click(object sender, EventArgs e)
        {
            // The tray "get" entry reuses the program list menu item by clicking it, so both paths
            // run the same Click handler.
            menuProgramListGetAll.PerformClick();
        }

        private void menuItemTrayExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuProgramListStartTimer_Click(object sender, EventArgs e)
        {
            // Starting the timer disables the manual get controls and the start item and enables
            // stop. menuProgramListStopTimer_Click reverses exactly these four states.
            menuProgramListStartTimer.Enabled = false;
            menuProgramListStopTimer.Enabled = true;
            this.btnProgramList.Enabled = false;
            this.menuProgramListGetAll.Enabled = false;
            argTimer = true;
            manualTimer = true;
            // setManualTime is in minutes and the timer interval is in milliseconds. Example: 15
            // minutes gives 15 * 1000 * 60 = 900000 ms. The product is int arithmetic, so values
            // above 35791 minutes overflow.
            timerCheckNew.Interval = setManualTime * 1000 * 60;
            StartTimerCheckNew();
        }

        private void menuProgramListStopTimer_Click(object sender, EventArgs e)
        {
            menuProgramListStartTimer.Enabled = true;
            menuProgramListStopTimer.Enabled = false;
            this.btnProgramList.Enabled = true;
            this.menuProgramListGetAll.Enabled = true;
            // An empty line and a two-language notice are written before the flags are cleared.
            // Besides argTimer and manualTimer, autoCheck is also cleared, and
            // menuProgramListStartTimer_Click never sets autoCheck.
            AddEmptyLine();
            AddLine("Automatic check stopped.", "Automaattinen tarkistus pysäytetty.");
            manualTimer = false;
            argTimer = false;
            autoCheck = false;
            timerCheckNew.Stop();
            // OpenForms is looked up by form name and returns null when no FormProgramList is
            // open, so the close only happens if such a window exists.
            Form form = System.Windows.Forms.Application.OpenForms["FormProgramList"];
            if (form != null)
            {
                form.Close();
            }
        }

        private void menuProgramList_Click(object sender, EventArgs e)
        {
            // The dialog is given references to the shared database and program list objects plus
            // the current quality and language settings. CheckGet is always set to true on this
            // path.
            FormProgramList window = new FormProgramList(this)
            {
                SetLang = setLang,
                CfgFile = argCfg,
                CheckGet = true,
                Database = database,
                Programlist = programlist,
                Presetlist = programlistFilter,
                SetGetAreenaNames = setGetAreenaNames,
                SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution,
                AreenaQuality = areenaQuality,
                AreenaQualitySelected = areenaQualitySelected
            };
            // disableClipboard is true only while the modal dialog is open. ShowDialog blocks
            // until the dialog closes, and the flag is reset afterwards.
            disableClipboard = true;
            window.ShowDialog();
            disableClipboard = false;
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so Dispose is
            // called explicitly here.
            window.Dispose();
        }

        private void menuAddToQueue_Click(object sender, EventArgs e)
        {
            // menuAddToQueue and menuBypassQueue act as a radio pair: each click leaves exactly
            // one checked and saves AddToQueue to match. menuList_Click reads
            // menuBypassQueue.Checked to choose queue = 1 or 0.
            this.menuBypassQueue.Checked = false;
            this.menuAddToQueue.Checked = true;
            settings.SaveSetting("AddToQueue", "True");
        }

        private void menuBypassQueue_Click(object sender, EventArgs e)
        {
            this.menuAddToQueue.Checked = false;
            this.menuBypassQueue.Checked = true;
            settings.SaveSetting("AddToQueue", "False");
        }

        private void menuDownloadSelectQualityForAll_Click(object sender, EventArgs e)
        {
            // The check state is flipped by hand and saved with bool.ToString(), which produces
            // "True" or "False", the same literals the other settings use.
            if(menuDownloadSelectQualityForAll.Checked == true)
            {
                menuDownloadSelectQualityForAll.Checked = false;
            }
            else
            {
                menuDownloadSelectQualityForAll.Checked = true;
            }
            settings.SaveSetting("SelectQualityForEachDownload", menuDownloadSelectQualityForAll.Checked.ToString());
        }

        private void menuDownloadSelectFolderForAll_Click(object sender, EventArgs e)
        {
            // This is the same toggle as the quality item, saved under
            // SelectFolderForEachDownload.
            if (menuDownloadSelectFolderForAll.Checked == true)
            {
                menuDownloadSelectFolderForAll.Checked = false;
            }
            else
            {
                menuDownloadSelectFolderForAll.Checked = true;
            }
            settings.SaveSetting("SelectFolderForEachDownload", menuDownloadSelectFolderForAll.Checked.ToString());
        }

        private void menuYleTv1_Click(object sender, EventArgs e)
        {
            // Each TV channel item calls getAreenaLive with only its LiveService value and null
            // for the other three arguments. The radio items below do the same with
            // getAreenaRadioLive and RadioLiveService.
            getAreenaLive(null, LiveService.Yle1, null, null);
        }
        private void menuYleTv2_Click(object sender, EventArgs e)
        {
            getAreenaLive(null, LiveService.Yle2, null, null);
        }
        private void menuYleTeema_Click(object sender, EventArgs e)
        {
            getAreenaLive(null, LiveService.Teema, null, null);
        }
        private void menuYleFemFin_Click(object sender, EventArgs e)
        {
            getAreenaLive(null, LiveService.Fem, null, null);
        }
        private void menuYleTeemaFem_Click(object sender, EventArgs e)
        {
            getAreenaLive(null, LiveService.TeemaFem, null, null);
        }

        private void menuYleRadio1_Click(object sender, EventArgs e)
        {
            getAreenaRadioLive(null, RadioLiveService.YleRadio1, null, null);
        }
        private void menuYleRadioSuomi_Click(object sender, EventArgs e)
        {
            getAreenaRadioLive(null, RadioLiveService.RadioSuomi, null, null);
        }
        private void menuYleX_Click(object sender, EventArgs e)
        {
            getAreenaRadioLive(null, RadioLiveService.YleX, null, null);
        }
        private void menuYlePuhe_Click(object sender, EventArgs e)
        {
            getAreenaRadioLive(null, RadioLiveService.YlePuhe, null, null);
        }
        private void menuYleX3M_Click(object sender, EventArgs e)
        {
            getAreenaRadioLive(null, RadioLiveService.X3M, null, null);
        }
        private void menuYleKlassinen_Click(object sender, EventArgs e)
        {
            getAreenaRadioLive(null, RadioLiveService.YleKlassinen, null, null);
        }
        private void menuYleRadioVega_Click(object sender, EventArgs e)
        {
            getAreenaRadioLive(null, RadioLiveService.RadioVega, null, null);
        }
        private void menu_Click(object sender, EventArgs e)
        {
            // One handler serves many menu items and branches on the item's Tag string, so sender
            // must be a MenuItem whose Tag is set. Tags that match no case do nothing except the
            // final checkMenu call.
            OpenFileDialog openFileDialog1;

            switch (((MenuItem)sender).Tag.ToString())
            {
                case "LoadList":
                    // The chosen file path is put into the address box and the Download button is
                    // clicked, so the list file goes through the same path as a typed address. If
                    // the dialog is cancelled, no existing file is named and nothing happens.
                    openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Filter = s(
                        "Text files|*.txt|All files|*.*",
                        "Tekstitiedostot|*.txt|Kaikki tiedostot|*.*"
                    );
                    openFileDialog1.ShowDialog();
                    if (File.Exists(openFileDialog1.FileName))
                    {
                        this.txtAddress.Text = openFileDialog1.FileName;
                        this.btnDownload.PerformClick();
                    }
                    break;
                case "ShowStatusbar":
                    // The branch is chosen from the strip's real visibility, not from the menu
                    // checkmark, so the menu, the saved setting and the layout are brought back in
                    // line on every click.
                    if (statusStrip1.Visible == false)
                    {
                        settings.SaveSetting("ShowStatusbar", "True");
                        menuShowStatusbar.Checked = true;
                        ShowStatusbar();
                    }
                    else
                    {
                        settings.SaveSetting("ShowStatusbar", "False");
                        menuShowStatusbar.Checked = false;
                        HideStatusbar();
                    }
                    break;
                case "ShowLog":
                    // The log item toggles on its own checkmark. SendSizeAndLocation is called
                    // only on the opening path, before ShowLog.
                    if (menuShowLog.Checked == false)
                    {
                        menuShowLog.Checked = true;
                        SendSizeAndLocation();
                        ShowLog();
                    }
                    else
                    {
                        menuShowLog.Checked = false;
                        CloseLog();
                    }
                    break;
                case "LangFi":
                    // The language is saved as "Suomi" or "English". checkMenu treats any value
                    // other than "Suomi" as English.
                    settings.SaveSetting("Language", "Suomi");
                    setLang = "Suomi";
                    this.setLangFi();
                    break;
                case "LangEn":
                    settings.SaveSetting("Language", "English");
                    setLang = "English";
                    this.setLangEn();
                    break;
                case "DownloaderMinimized":
                    // DownloaderMinimized and DownloaderHidden exclude each other: turning one on
                    // also turns the other off and saves that, while turning one off leaves the
                    // other as it was.
                    if (setDownloaderMinimized == true)
                    {
                        settings.SaveSetting("DownloaderMinimized", "False");
                        setDownloaderMinimized = false;
                    }
                    else
                    {
                        settings.SaveSetting("DownloaderMinimized", "True");
                        setDownloaderMinimized = true;
                        settings.SaveSetting("DownloaderHidden", "False");
                        setDownloaderHidden = false;
                    }
                    break;
                case "DownloaderHidden":
                    if (setDownloaderHidden == true)
                    {
                        settings.SaveSetting("DownloaderHidden", "False");
                        setDownloaderHidden = false;
                    }
                    else
                    {
                        settings.SaveSetting("DownloaderHidden", "True");
                        setDownloaderHidden = true;
                        settings.SaveSetting("DownloaderMinimized", "False");
                        setDownloaderMinimized = false;
                    }
                    break;
                case "LiveRecordMinimized":
                    // This and the following cases are plain toggles: each flips its field and
                    // saves the new value as "True" or "False" under the same key.
                    if (setLiveRecordMinimized == true)
                    {
                        settings.SaveSetting("LiveRecordMinimized", "False");
                        setLiveRecordMinimized = false;
                    }
                    else
                    {
                        settings.SaveSetting("LiveRecordMinimized", "True");
                        setLiveRecordMinimized = true;
                    }
                    break;
                case "LeaveOpen":
                    if (setLeaveOpen == true)
                    {
                        settings.SaveSetting("LeaveOpen", "False");
                        setLeaveOpen = false;
                    }
                    else
                    {
                        settings.SaveSetting("LeaveOpen", "True");
                        setLeaveOpen = true;
                    }
                    break;
                case "Overwrite":
                    if (setOverwrite == true)
                    {
                        settings.SaveSetting("Overwrite", "False");
                        setOverwrite = false;
                    }
                    else
                    {
                        settings.SaveSetting("Overwrite", "True");
                        setOverwrite = true;
                    }
                    break;
                case "Terminate":
                    if (setTerminate == true)
                    {
                        settings.SaveSetting("Terminate", "False");
                        setTerminate = false;
                    }
                    else
                    {
                        settings.SaveSetting("Terminate", "True");
                        setTerminate = true;
                    }
                    break;
                case "ClearDownloaded":
                    if (setClearDownloaded == true)
                    {
                        settings.SaveSetting("ClearDownloaded", "False");
                        setClearDownloaded = false;
                    }
                    else
                    {
                        settings.SaveSetting("ClearDownloaded", "True");
                        setClearDownloaded = true;
                    }
                    break;
                case "AutoSave":
                    if (setAutoSave == true)
                    {
                        settings.SaveSetting("AutoSave", "False");
                        setAutoSave = false;
                    }
                    else
                    {
                        settings.SaveSetting("AutoSave", "True");
                        setAutoSave = true;
                    }
                    break;
                case "FileExistAgain":
                    // The three "file exists" choices form one group: each case sets one field
                    // true and the other two false, both in memory and in settings. The List cases
                    // below keep a separate group under the *List keys.
                    settings.SaveSetting("DatabaseAgain", "True");
                    settings.SaveSetting("DatabaseSkip", "False");
                    settings.SaveSetting("DatabaseAsk", "False");
                    setDatabaseAgain = true;
                    setDatabaseSkip = false;
                    setDatabaseAsk = false;
                    break;
                case "FileExistSkip":
                    settings.SaveSetting("DatabaseAgain", "False");
                    settings.SaveSetting("DatabaseSkip", "True");
                    settings.SaveSetting("DatabaseAsk", "False");
                    setDatabaseAgain = false;
                    setDatabaseSkip = true;
                    setDatabaseAsk = false;
                    break;
                case "FileExistAsk":
                    settings.SaveSetting("DatabaseAgain", "False");
                    settings.SaveSetting("DatabaseSkip", "False");
                    settings.SaveSetting("DatabaseAsk", "True");
                    setDatabaseAgain = false;
                    setDatabaseSkip = false;
                    setDatabaseAsk = true;
                    break;
                case "FileExistListAgain":
                    settings.SaveSetting("DatabaseAgainList", "True");
                    settings.SaveSetting("DatabaseSkipList", "False");
                    settings.SaveSetting("DatabaseAskList", "False");
                    setDatabaseAgainList = true;
                    setDatabaseSkipList = false;
                    setDatabaseAskList = false;
                    break;
                case "FileExistListSkip":
                    settings.SaveSetting("DatabaseAgainList", "False");
                    settings.SaveSetting("DatabaseSkipList", "True");
                    settings.SaveSetting("DatabaseAskList", "False");
                    setDatabaseAgainList = false;
                    setDatabaseSkipList = true;
                    setDatabaseAskList = false;
                    break;
                case "FileExistListAsk":
                    settings.SaveSetting("DatabaseAgainList", "False");
                    settings.SaveSetting("DatabaseSkipList", "False");
                    settings.SaveSetting("DatabaseAskList", "True");
                    setDatabaseAgainList = false;
                    setDatabaseSkipList = false;
                    setDatabaseAskList = true;
                    break;
                case "CheckUpdates":
                    // The updater is looked for only as update.exe in appDir. If it is missing,
                    // the case exits quietly and only checkMenu runs.
                    string updateFile = Path.Combine(appDir, "update.exe");

                    if (!File.Exists(updateFile))
                        break;

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = updateFile;
                    // The arguments are one of two short codes, with " downloaders" appended when
                    // setUpdateDownloaders is true, as in "fi downloaders".
                    startInfo.Arguments = s("en", "fi");

                    if (setUpdateDownloaders == true)
                    {
                        startInfo.Arguments = startInfo.Arguments + " downloaders";
                    }

                    Process.Start(startInfo);
                    break;
                case "OpenDownloadFolder":

                    // Starting a process with a directory path opens it in the shell's file
                    // browser. If setFolder does not exist, the application directory is opened
                    // instead.
                    if (Directory.Exists(setFolder))
                        Process.Start(setFolder);
                    else
                        Process.Start(appDir);

                    break;
                case "DontDownload":
                    if (menuDontDownload.Checked == true)
                    {
                        // The chained assignment sets the field and the menu checkmark to the same
                        // value in one step, and the label shows the state in the window.
                        dontDownload = menuDontDownload.Checked = false;
                        labelDontDownload.Visible = false;
                    }
                    else
                    {
                        dontDownload = menuDontDownload.Checked = true;
                        labelDontDownload.Visible = true;
                    }
                    break;
                case "Backup":
                    // The backup window is modeless and gets the same program list, scheduler,
                    // database and autosave objects; autosave is passed as its Queue.
                    FormBackup window = new FormBackup()
                    {
                        ProgramlistFilter = programlistFilter,
                        Programlist = programlist,
                        Scheduler = scheduler,
                        Queue = autosave,
                        Database = database,
                        SetLang = setLang,
                        CfgFile = argCfg
                    };
                    window.Show();
                    break;
            }
            // This runs after every case, including unmatched tags, so checkmarks always reflect
            // the fields just changed.
            checkMenu();
        }

        private void checkMenu()
        {
            // The checkmarks are rebuilt only from the setting fields.
            if (setLang == "Suomi")
            {
                menuLangFi.Checked = true;
                menuLangEn.Checked = false;
            }
            else
            {
                menuLangFi.Checked = false;
                menuLangEn.Checked = true;
            }
            if (setLeaveOpen == true)
            {
                menuLeaveOpen.Checked = true;
            }
            else
            {
                menuLeaveOpen.Checked = false;
            }
            if (setDownloaderMinimized == true)
            {
                menuDownloaderMinimized.Checked = true;
            }
            else
            {
                menuDownloaderMinimized.Checked = false;
            }
            if (setDownloaderHidden == true)
            {
                menuDownloaderHidden.Checked = true;
            }
            else
            {
                menuDownloaderHidden.Checked = false;
            }
            if (setLiveRecordMinimized == true)
            {
                menuLiveRecordMinimized.Checked = true;
            }
            else
            {
                menuLiveRecordMinimized.Checked = false;
            }
            if (setOverwrite == true)
            {
                menuOverwrite.Checked = true;
            }
            else
            {
                menuOverwrite.Checked = false;
            }
            if (setTerminate == true)
            {
                menuTerminate.Checked = true;
            }
            else
            {
                menuTerminate.Checked = false;
            }
            if (setClearDownloaded == true)
            {
                menuClearDownloaded.Checked = true;
            }
            else
            {
                menuClearDownloaded.Checked = false;
            }
            if (setAutoSave == true)
            {
                menuAutoSave.Checked = true;
            }
            else
            {
                menuAutoSave.Checked = false;
            }
            // These are separate ifs, not an else chain. If more than one field in a group is
            // true, the last match wins (Ask over Skip over Again). If none is true, that group's
            // checkmarks are left as they were.
            if (setDatabaseAgain == true)
            {
                menuFileExistAgain.Checked = true;
                menuFileExistSkip.Checked = false;
                menuFileExistAsk.Checked = false;
            }
            if (setDatabaseSkip == true)
            {
                menuFileExistAgain.Checked = false;
                menuFileExistSkip.Checked = true;
                menuFileExistAsk.Checked = false;
            }
            if (setDatabaseAsk == true)
            {
                menuFileExistAgain.Checked = false;
                menuFileExistSkip.Checked = false;
                menuFileExistAsk.Checked = true;
            }
            if (setDatabaseAgainList == true)
            {
                menuFileExistListAgain.Checked = true;
                menuFileExistListSkip.Checked = false;
                menuFileExistListAsk.Checked = false;
            }
            if (setDatabaseSkipList == true)
            {
                menuFileExistListAgain.Checked = false;
                menuFileExistListSkip.Checked = true;
                menuFileExistListAsk.Checked = false;
            }
            if (setDatabaseAskList == true)
            {
                menuFileExistListAgain.Checked = false;
                menuFileExistListSkip.Checked = false;
                menuFileExistListAsk.Checked = true;
            }
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
            // Activated can fire without this form holding focus, so SendActivated is sent only
            // when focus is inside the form.
            if (this.ContainsFocus)
            {
                SendActivated();
            }
        }

        private void statusAddress_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the address, number or time panel of the status bar is the same as
            // clicking the log menu item.
            menuShowLog.PerformClick();
        }

        private void statusNo_DoubleClick(object sender, EventArgs e)
        {
            menuShowLog.PerformClick();
        }

        private void statusTime_DoubleClick(object sender, EventArgs e)
        {
            menuShowLog.PerformClick();
        }

        private void ShowStatusbar()
        {
            // The visibility guard makes repeated calls harmless. Without it, a second call would
            // shift the controls up by another strip height.
            if (statusStrip1.Visible == false)
            {
                // The strip height is read when the call is made, and the split container and each
                // bottom control move by exactly that amount. Example: a 22-pixel strip shortens
                // splitContainer1 by 22 and lifts each button by 22. HideStatusbar undoes this as
                // long as the height has not changed in between.
                statusHeight = this.statusStrip1.Height;
                this.statusStrip1.Visible = true;
                this.splitContainer1.Height -= statusHeight;
                this.checkRunQueue.Top -= statusHeight;
                this.numericSimDown.Top -= statusHeight;
                this.labelSimDown.Top -= statusHeight;
                this.checkShutDown.Top -= statusHeight;
                this.btnListActions.Top -= statusHeight;
                this.btnProgramList.Top -= statusHeight;
                this.btnQuickProgramList.Top -= statusHeight;
                this.btnScheduler.Top -= statusHeight;
                this.btnQuickScheduler.Top -= statusHeight;
                this.checkMonitorClip.Top -= statusHeight;
                this.btnSettings.Top -= statusHeight;
                this.btnQuickSettings.Top -= statusHeight;
                this.btnDatabase.Top -= statusHeight;
                this.btnQuickDatabase.Top -= statusHeight;
                // Controls.Find searches child containers too, and [0] requires that controls
                // named line1 and line2 exist, or an IndexOutOfRangeException is thrown. Only
                // line1 is moved; line2 is only shown.
                Label line1 = (Label)Controls.Find("line1", true)[0];
                Label line2 = (Label)Controls.Find("line2", true)[0];
                line1.Top = line1.Top - statusHeight;
                line2.Visible = true;
            }
        }

        private void HideStatusbar()
        {
            // HideStatusbar mirrors ShowStatusbar: it runs only while the strip is visible and
            // moves every control back down by the current strip height.
            if (statusStrip1.Visible == true)
            {
                statusHeight = this.statusStrip1.Height;
                this.statusStrip1.Visible = false;
                this.splitContainer1.Height += statusHeight;
                this.checkRunQueue.Top += statusHeight;
                this.numericSimDown.Top += statusHeight;
                this.labelSimDown.Top += statusHeight;
                this.checkShutDown.Top += statusHeight;
                this.btnListActions.Top += statusHeight;
                this.btnProgramList.Top += statusHeight;
                this.btnQuickProgramList.Top += statusHeight;
                this.btnScheduler.Top += statusHeight;
                this.btnQuickScheduler.Top += statusHeight;
                this.checkMonitorClip.Top += statusHeight;
                this.btnSettings.Top += statusHeight;
                this.btnQuickSettings.Top += statusHeight;
                this.btnDatabase.Top += statusHeight;
                this.btnQuickDatabase.Top += statusHeight;
                Label line1 = (Label)Controls.Find("line1", true)[0];
                Label line2 = (Label)Controls.Find("line2", true)[0];
                line1.Top = line1.Top + statusHeight;
                line2.Visible = false;
            }
        }

        private void btnDatabase_Click(object sender, EventArgs e)
        {
            // The database window is modeless and shares the same database object; it is not
            // disposed here.
            FormDatabase window = new FormDatabase()
            {
                Database = database,
                SetLang = setLang,
                CfgFile = argCfg
            };
            window.Show();
        }

        private void lstList_DoubleClick(object sender, EventArgs e)
        {
            if (this.lstList.SelectedItems.Count > 0)
            {
                // The row's Tag names the target of the "bringtofront" message. A null Tag or a
                // send failure is caught and logged, so a double-click never throws to the UI.
                try
                {
                    sendMsg("bringtofront", this.lstList.SelectedItems[0].Tag.ToString());
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }

        private void lstList_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A is matched exactly, so Ctrl+Shift+A does not select everything.
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                foreach(ListViewItem item in lstList.Items)
                {
                    item.Selected = true;
                }
            }
        }

        private void lstList_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete works with no modifier and with Shift, Ctrl or Alt alone; only the exact
            // Ctrl+Alt combination is excluded. The download timer is paused during deleteSelected
            // and started again even if nothing was selected.
            if(e.KeyCode == Keys.Delete && e.Modifiers != (Keys.Control | Keys.Alt))
            {
                timerDownloadNext.Stop();
                deleteSelected();
                timerDownloadNext.Start();
            }
        }

        private void lstList_MouseUp(object sender, MouseEventArgs e)
        {
            string status;
            if (lstList.SelectedItems.Count > 0)
            {
                // The status comes from column 3 of the first selected row. "noselected" is a
                // marker used only inside this method, for the case where no row is selected.
                status = lstList.SelectedItems[0].SubItems[3].Text;
            }
            else
            {
                status = "noselected";
            }

            bool multiple = false;
            if (lstList.SelectedItems.Count > 1)
            {
                multiple = true;
            }

            // For a single row, each known status text shows its own set of actions. Empty text
            // (never queued) offers Start and Add to queue. Queued offers Start and Remove from
            // queue. Ready offers Restart and Show. Failed offers Restart, Show and Add to queue.
            // Preparing and Connecting offer Stop, Restart and Show. Searching offers only Stop
            // and View info.
            if (multiple == false)
            {
                if (status == "noselected")
                {
                    this.menuListStart.Visible = false;
                    this.menuListStop.Visible = false;
                    this.menuListRestart.Visible = false;
                    this.menuListRemove.Visible = false;
                    this.menuListShow.Visible = false;
                    this.menuListAddQueue.Visible = false;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = false;
                }
                else if (status == "")
                {
                    this.menuListStart.Visible = true;
                    this.menuListStop.Visible = false;
                    this.menuListRestart.Visible = false;
                    this.menuListRemove.Visible = true;
                    this.menuListShow.Visible = false;
                    this.menuListAddQueue.Visible = true;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = true;
                }
                else if (status == s("Queued", "Jonossa"))
                {
                    this.menuListStart.Visible = true;
                    this.menuListStop.Visible = false;
                    this.menuListRestart.Visible = false;
                    this.menuListRemove.Visible = true;
                    this.menuListShow.Visible = false;
                    this.menuListAddQueue.Visible = false;
                    this.menuListRemoveQueue.Visible = true;
                    this.menuListViewInfo.Visible = true;
                }
                else if (status == s("Ready", "Valmis"))
                {
                    this.menuListStart.Visible = false;
                    this.menuListStop.Visible = false;
                    this.menuListRestart.Visible = true;
                    this.menuListRemove.Visible = true;
                    this.menuListShow.Visible = true;
                    this.menuListAddQueue.Visible = false;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = true;
                }
                else if (status == s("Failed", "Epäonnistunut"))
                {
                    this.menuListStart.Visible = false;
                    this.menuListStop.Visible = false;
                    this.menuListRestart.Visible = true;
                    this.menuListRemove.Visible = true;
                    this.menuListShow.Visible = true;
                    this.menuListAddQueue.Visible = true;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = true;
                }
                else if (status == s("Preparing...", "Valmistellaan..."))
                {
                    this.menuListStart.Visible = false;
                    this.menuListStop.Visible = true;
                    this.menuListRestart.Visible = true;
                    this.menuListRemove.Visible = true;
                    this.menuListShow.Visible = true;
                    this.menuListAddQueue.Visible = false;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = true;
                }
                else if (status == s("Connecting...", "Yhdistetään..."))
                {
                    this.menuListStart.Visible = false;
                    this.menuListStop.Visible = true;
                    this.menuListRestart.Visible = true;
                    this.menuListRemove.Visible = true;
                    this.menuListShow.Visible = true;
                    this.menuListAddQueue.Visible = false;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = true;
                }
                else if (status == s("Searching...", "Etsitään..."))
                {
                    this.menuListStart.Visible = false;
                    this.menuListStop.Visible = true;
                    this.menuListRestart.Visible = false;
                    this.menuListRemove.Visible = false;
                    this.menuListShow.Visible = false;
                    this.menuListAddQueue.Visible = false;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = true;
                }
                else
                {
                    // Any status text not matched above falls here and gets the Stop, Restart,
                    // Remove and Show actions.
                    this.menuListStart.Visible = false;
                    this.menuListStop.Visible = true;
                    this.menuListRestart.Visible = true;
                    this.menuListRemove.Visible = true;
                    this.menuListShow.Visible = true;
                    this.menuListAddQueue.Visible = false;
                    this.menuListRemoveQueue.Visible = false;
                    this.menuListViewInfo.Visible = true;
                }
            }
            else
            {
                // With several rows selected, only Remove is offered, because the other actions in
                // menuList_Click act on the first selected row only.
                this.menuListStart.Visible = false;
                this.menuListStop.Visible = false;
                this.menuListRestart.Visible = false;
                this.menuListRemove.Visible = true;
                this.menuListShow.Visible = false;
                this.menuListAddQueue.Visible = false;
                this.menuListRemoveQueue.Visible = false;
                this.menuListViewInfo.Visible = false;
            }

            // The menu items are updated on every mouse-up, but the context menu opens only on a
            // right click with at least one row selected.
            if (e.Button == MouseButtons.Right && status != "noselected")
            {
                contextList.Show(this.lstList, new Point(e.X, e.Y));
            }
        }

        private void menuList_Click(object sender, EventArgs e)
        {
            string address;
            string folder;

            // Every case works on SelectedItems[0]. The address and folder come from columns 1 and
            // 6, and the status text is written to column 3.
            switch (((MenuItem)sender).Tag.ToString())
            {
                case "ListStart":
                    removeProgress(lstList.SelectedItems[0].Index);
                    address = this.lstList.SelectedItems[0].SubItems[1].Text;
                    folder = this.lstList.SelectedItems[0].SubItems[6].Text;
                    this.lstList.SelectedItems[0].SubItems[3].Text = s("Searching...", "Etsitään...");
                    // The queue field is set from the bypass menu before the thread starts.
                    if (menuBypassQueue.Checked == true)
                    {
                        this.queue = 1;
                    }
                    else
                    {
                        this.queue = 0;
                    }
                    // The lambda captures the local address and folder copied from the row, so
                    // later edits to the row do not affect this download. The thread is a
                    // background thread, so it does not keep the process alive after the form
                    // closes. The download field keeps the most recently started thread, and that
                    // is the thread Stop and Restart abort.
                    download = new Thread(() =>
                    {
                        DownloadVideo(address, folder, null, true, true);
                    });
                    download.IsBackground = true;
                    download.Start();
                    break;
                case "ListStop":
                    timerDownloadNext.Stop();
                    try
                    {
                        // Abort can throw, for example when no thread has been started yet or when
                        // the runtime does not support it. The exception is logged, and the row is
                        // still marked Failed and sent "close".
                        this.download.Abort();
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    this.lstList.SelectedItems[0].SubItems[3].Text = s("Failed", "Epäonnistunut");
                    try
                    {
                        sendMsg("close", this.lstList.SelectedItems[0].Tag.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    timerDownloadNext.Start();
                    break;
                case "ListRestart":
                    removeProgress(lstList.SelectedItems[0].Index);
                    timerDownloadNext.Stop();
                    // restarting is set before the old thread is aborted and cleared only after
                    // the replacement thread has been started.
                    restarting = true;
                    try
                    {
                        this.download.Abort();
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    try
                    {
                        sendMsg("close", this.lstList.SelectedItems[0].Tag.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    address = this.lstList.SelectedItems[0].SubItems[1].Text;
                    folder = this.lstList.SelectedItems[0].SubItems[6].Text;
                    this.lstList.SelectedItems[0].SubItems[3].Text = s("Searching...", "Etsitään...");
                    if (menuBypassQueue.Checked == true)
                    {
                        this.queue = 1;
                    }
                    else
                    {
                        this.queue = 0;
                    }
                    download = new Thread(() =>
                    {
                        DownloadVideo(address, folder, null, true, true);
                    });
                    download.IsBackground = true;
                    download.Start();
                    restarting = false;
                    timerDownloadNext.Start();
                    break;
                case "ListRemove":
                    timerDownloadNext.Stop();
                    deleteSelected();
                    timerDownloadNext.Start();
                    break;
                case "ListShow":
                    try
                    {
                        sendMsg("bringtofront", lstList.SelectedItems[0].Tag.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    break;
                case "ListAddQueue":
                    removeProgress(lstList.SelectedItems[0].Index);
                    this.lstList.SelectedItems[0].SubItems[3].Text = s("Queued", "Jonossa");
                    // A newly queued row starts at once through downloadNext only while the
                    // run-queue box is checked; otherwise it waits.
                    if (this.checkRunQueue.Checked == true)
                    {
                        downloadNext();
                    }
                    break;
                case "ListRemoveQueue":
                    removeProgress(lstList.SelectedItems[0].Index);
                    // Clearing the status puts the row back in the never-queued state, so
                    // lstList_MouseUp again offers Start and Add to queue.
                    this.lstList.SelectedItems[0].SubItems[3].Text = "";
                    break;
                case "ListViewInfo":
                    // The info window is modeless and gets the row address together with the
                    // current language, database and quality settings.
                    FormViewInfo window = new FormViewInfo
                    {
                        Address = lstList.SelectedItems[0].SubItems[1].Text,
                        SetLang = setLang,
                        CfgFile = argCfg,
                        Database = database,
                        SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution,
                        AreenaQuality = areenaQuality,
                        AreenaQualitySelected = areenaQualitySelected,
                        SetShowDownloader = true
                    };
                    window.Show();
                    break;
            }
            // The list is re-sorted after every action, because each one can change a row's status
            // text.
            reSortList();
        }

        private void btnListActions_Click(object sender, EventArgs e)
        {
            // Loading a list is disabled while numOfDownloads reports any download, and saving is
            // enabled only when the list has items.
            if (numOfDownloads() > 0)
            {
                this.menuListActionsLoad.Enabled = false;
            }
            else
            {
                this.menuListActionsLoad.Enabled = true;
            }
            if (lstList.Items.Count > 0)
            {
                this.menuListActionsSave.Enabled = true;
            }
            else
            {
                this.menuListActionsSave.Enabled = false;
            }
            // The menu opens at the button's top-right corner, because the point is relative to
            // the button and X equals its width.
            contextListActions.Show(btnListActions, new Point(btnListActions.Width, 0));
        }
    }
}
