/*
 * Puts English captions on the settings form: the window title, the labels of the navigation tree,
 * the menu of placeholder variables, and the text of every page's groups, checkboxes, radio
 * buttons, buttons, links and list columns. setLangEn only writes Text and Header values and list
 * sub-item text. It reads no setting and changes no checked state, selection or stored value, so
 * it only needs the designer controls to exist before it runs. Controls are reached directly by
 * field, tree nodes by their Name keys, color rows by their Tag strings and subtitle rows by their
 * extension text, so those keys must match the designer's exactly. The style column is not given
 * fixed text here; its current text is handed to langStyle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {

        /// <summary>
        /// Every assignment overwrites whatever caption the control had, so whichever language
        /// routine runs last decides the visible text. Lookups use names, tags and extensions
        /// rather than displayed captions, so they still find their targets after another language
        /// has been applied. The one exception is the style column, which is rebuilt from its
        /// current text.
        /// </summary>
        private void setLangEn()
        {
            // The title names a configuration file: formMain.ArgCfg when it is not null, otherwise
            // settings.cfg joined onto appDir. For example, with ArgCfg null and appDir "C:\FF",
            // Path.Combine gives "Settings - C:\FF\settings.cfg". Path.Combine adds a separator
            // only when appDir lacks one, so a trailing backslash in appDir does not produce a
            // doubled separator.
            if (formMain.ArgCfg != null)
                Text = "Settings - " + formMain.ArgCfg;
            else
                Text = "Settings - " + Path.Combine(appDir, "settings.cfg");
            // Button captions that end in "..." are set here as plain text. What each button does
            // is handled outside this method.
            btnCancel.Text = "Cancel";
            btnSaveAs.Text = "Save settings...";
            btnLoad.Text = "Load settings...";
            btnShortcut.Text = "Create shortcut...";

            // Each node is found by its Name key through TreeNodeCollection's string indexer,
            // which returns null for an unknown key. A renamed or removed node in the designer
            // therefore makes the following .Text access throw NullReferenceException. Child keys
            // are looked up only inside their parent's Nodes collection, not across the whole
            // tree. The run of spaces after each top-level caption is part of the string that is
            // shown. Child captions have no such spaces.
            visualStylesTreeView1.Nodes["NodeCommon"].Text = "Common settings     ";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonGeneral"].Text = "General";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonFilenames"].Text = "Filenames";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonColors"].Text = "Colors";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonIconsAndName"].Text = "Icons and name";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonMainWindow"].Text = "Main window";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonQueue"].Text = "Queue";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonDownloader"].Text = "Downloader";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonScheduler"].Text = "Scheduler";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonProgramList"].Text = "Program list";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonEpisodeList"].Text = "Episode list";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonInfoWindow"].Text = "Episode info";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonUpdates"].Text = "Updates";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonDate"].Text = "Date";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonDatabase"].Text = "Database";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonLanguage"].Text = "Language";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonHotkeys"].Text = "Hotkeys";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonTemplate"].Text = "Templates";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonTweaks"].Text = "Tweaks";
            // Each remaining top-level node gathers one service's pages. Child captions such as
            // "Filename", "Parameters" and "Batch" repeat under several parents, so only the
            // parent node tells them apart. The sets of children differ: Quality appears only
            // under Areena TV and Ruutu, Channels only under the live nodes, and ID3 tags only
            // under the radio-type nodes and Supla.
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Text = "Areena TV     ";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVQuality"].Text = "Quality";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVSubtitles"].Text = "Subtitles";
            // Live nodes have no Quality child. Areena TV Live adds Channels where Areena TV has
            // Quality and Subtitles.
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Text = "Areena TV Live    ";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveChannels"].Text = "Channels";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Text = "Areena Radio     ";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioID3"].Text = "ID3 tags";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Text = "Areena Radio Live    ";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveID3"].Text = "ID3 tags";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveChannels"].Text = "Channels";
            // The Elava Arkisto TV node has no Quality, Subtitles or ID3 child, only Filename,
            // Parameters and Batch.
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Text = "Elava Arkisto TV     ";
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Nodes["NodeElavaArkistoFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Nodes["NodeElavaArkistoParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Nodes["NodeElavaArkistoBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Text = "Elava Arkisto Radio     ";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioID3"].Text = "ID3 tags";
            visualStylesTreeView1.Nodes["NodeRuutu"].Text = "Ruutu     ";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuQuality"].Text = "Quality";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeSupla"].Text = "Supla     ";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaFilename"].Text = "Filename";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaParameters"].Text = "Parameters";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaBatch"].Text = "Batch";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaID3"].Text = "ID3 tags";
            // This button caption refers to the placeholder menu whose entries are labelled just
            // below.
            btnVariables.Text = "Copy variable to clipboard...";


            // Each entry starts with the literal placeholder token, then " - " and a description.
            // Only the description is wording for the reader. The token is the variable name
            // itself and is kept exactly as written in every entry.
            menuItemProgram.Text = "%program% - Program name";
            menuItemDate.Text = "%date% - File date and/or time";
            menuItemSeason.Text = "%season% - Season";
            menuItemEpisode.Text = "%episode% - Episode";
            menuItemTitle.Text = "%title% - Title";
            menuItemTopic.Text = "%topic% - Page topic";
            menuItemChannel.Text = "%channel% - TV channel";
            menuItemCurrentDate.Text = "%currentdate% - Current date and/or time";
            menuItemDesc.Text = "%desc% - Program description";
            menuItemAge.Text = "%age% - Age restriction";
            // The description of %link% says it holds the address the user pasted into the address
            // field. This method only sets that description and does not fill in the value.
            menuItemLink.Text = "%link% - File address (link you pasted to address field)";
            menuItemNamePath.Text = "%name% - Filename with path, without extension";
            menuItemNameOnly.Text = "%nameonly% - Filename without path, without extension";
            menuItemDownload.Text = "%download% - Download file";
            // %subtitles% is described as inserting the subtitle field's contents. The Areena
            // parameters page labels that field with the same token further down.
            menuItemSub.Text = "%subtitles% - Insert contents of subtitle field";
            menuItemId3.Text = "%id3% - Add ID3 tags to downloaded file (only if converted to mp3 format)";
            menuItemYear.Text = "%year% - Year";
            // The ranges in parentheses, such as 01-12 and 00-59, are caption text only. Nothing
            // in this method formats dates or pads numbers.
            menuItemMonth.Text = "%month% - Month (01-12)";
            menuItemDay.Text = "%day% - Day (01-31)";
            menuItemHour.Text = "%hour% - Hour (00-23)";
            menuItemMin.Text = "%min% - Minute (00-59)";
            menuItemSec.Text = "%sec% - Second (00-59)";
            // %quality% is the variable whose value the HDSDump quality page labels further down,
            // so the two captions refer to the same token.
            menuItemQuality.Text = "%quality% - Video quality selection";
            menuItemSchedulerName.Text = "%schedulername% - Name field from scheduler";
            menuItemId.Text = "%id% - Program ID";
            menuItemSeriesId.Text = "%seriesid% - Series ID";
            menuItemMediaType.Text = "%meditype% - Type of media (VideoObject/AudioObject)";
            menuItemDuration.Text = "%duration% - Duration in seconds";
            menuItemDurationMin.Text = "%durationmin% - Duration in minutes";
            menuItemType.Text = "%type% - Type of program (Elokuva, Dokumentti, etc.)";
            menuItemSeriesDesc.Text = "%seriesdesc% - Series description";
            menuItemFolder.Text = "%folder% - Path without filename";
            menuItemSeriesName.Text = "%seriesname% - Series filename with path, without extension";
            menuItemSeriesNameOnly.Text = "%seriesnameonly% - Series filename without path, without extension";
            menuItemSeriesFolder.Text = "%seriesfolder% - Series path without filename";
            menuItemVideoIndex.Text = "%videoindex% - Index of video track";
            menuItemAudioIndex.Text = "%audioindex% - Index of audio track";
            // These three entries are plain style names without a token, unlike the variable
            // entries above.
            menuItemNormal.Text = "Normal";
            menuItemBold.Text = "Bold";
            menuItemItalic.Text = "Italic";


            // Captions for the general page begin here: download folder, general options and
            // additional files.
            groupDownloadFolder.Text = "Folder";
            labelFolder.Text = "Download folder:";
            btnSelectFolder.Text = "Select folder...";
            groupOptions.Text = "General options";
            checkStartMinimized.Text = "Start program minimized";
            checkTrayIcon.Text = "Show tray icon";
            checkMinimizeToTray.Text = "Minimize to tray";
            checkBalloon.Text = "Show balloon in tray when starting to download";
            checkDRM.Text = "Don't show DRM warnings";
            // The caption itself warns that this option is kept per folder and not written to the
            // settings file. This method only sets the wording.
            checkMultiple.Text = "Allow multiple instances to run at the same time (folder specific setting, not saved to settings file!)";
            groupAdditionalFiles.Text = "Additional files";
            checkSaveDesc.Text = "Save episode description to text file";
            checkSaveSeriesDesc.Text = "Save series description to text file";
            checkSaveAddress.Text = "Include episode address";
            checkSaveSeriesAddress.Text = "Include series address";
            checkSavePicture.Text = "Save episode picture to file";
            checkSaveSeriesPicture.Text = "Save series picture to file";
            // This label points the user to the pages named "ID3 tags". That matches the node
            // captions set above, so if those node captions change, this sentence should change
            // with them.
            labelAdditionalFiles.Text = "These settings for radio programs can be found in pages 'ID3 tags'.";
            groupMainWindow.Text = "Main window settings";
            checkShowLinks.Text = "Show web links in main window";
            checkRememberSize.Text = "Remember window size";
            checkRememberWindow.Text = "Remember window position";
            checkKeepOnTop.Text = "Keep window on top of other windows";
            checkMonitorClip.Text = "Monitor clipboard and paste address automatically";
            checkMonitorClipToggle.Text = "Show setting in main window";
            checkPopMainWindow.Text = "Activate main window";
            checkPopMinimizedOnly.Text = "Only when minimized";
            // The numeric control that sits between this checkbox and its "characters" label is
            // not touched here. Only the two surrounding captions are set.
            checkDescLimit.Text = "Limit description length in main window to:";
            labelDescLimit.Text = "characters";
            groupFilenames.Text = "Filenames";
            // Column headers of the find-and-replace list for filenames. Add, Modify and Remove
            // act on that list.
            clmFrom.Text = "Find what";
            clmTo.Text = "Replace with";
            btnAddReplace.Text = "Add";
            btnModifyReplace.Text = "Modify";
            btnRemoveReplace.Text = "Remove";
            // Two separate checkboxes offer underscores and dots as space replacements. This
            // method only labels them and sets neither one.
            checkReplaceSpacesUnder.Text = "Replace spaces in file names with underscores";
            checkReplaceSpacesDots.Text = "Replace spaces in file names with dots";
            checkReplaceColon.Text = "Replace colon with combination of space and hyphen";
            checkReplaceSpecialChars.Text = "Replace special characters with hyphen (if not set, just remove special characters)";
            checkVariableLimit.Text = "Limit variable length to:";
            labelVariableLimit.Text = "characters";

            // Captions for the color page: column headers, buttons, group headers and row names.
            groupColors.Text = "Color settings";
            clmTarget.Text = "Target";
            clmColor.Text = "Color";
            clmStyle.Text = "Style";
            btnChangeColor.Text = "Change color";
            btnChangeStyle.Text = "Change style";
            btnRestoreDefault.Text = "Restore default";
            // Groups are matched by Name, not by header text. The three checks are independent ifs
            // with no else, so every group is tested against all three names. A group that matches
            // none keeps its current header.
            foreach (ListViewGroup group in lstColors.Groups)
            {
                if (group.Name == "grpProgramList")
                    group.Header = "Program list";
                if (group.Name == "grpEpisodeList")
                    group.Header = "Episode list";
                if (group.Name == "grpMainWindow")
                    group.Header = "Main window";
            }
            // Rows are matched by Tag rather than by displayed text, so the match works whatever
            // language is showing. item.Tag.ToString() throws NullReferenceException for a row
            // whose Tag is null, so every row in lstColors needs a Tag. Rows whose Tag matches
            // none of the eleven strings keep their text.
            foreach (ListViewItem item in lstColors.Items)
            {
                if (item.Tag.ToString() == "plNewEpisodesFound")
                    item.Text = "New episodes found";
                if (item.Tag.ToString() == "plDisabledEpisodes")
                    item.Text = "Disabled series";
                if (item.Tag.ToString() == "elSelectedNotDownloaded")
                    item.Text = "Selected (not downloaded)";
                if (item.Tag.ToString() == "elSelectedDownloaded")
                    item.Text = "Selected (downloaded)";
                if (item.Tag.ToString() == "elUnselectedNotDownloaded")
                    item.Text = "Unselected (not downloaded)";
                if (item.Tag.ToString() == "elUnselectedDownloaded")
                    item.Text = "Unselected (downloaded)";
                if (item.Tag.ToString() == "mwAddedToList")
                    item.Text = "Added to list";
                if (item.Tag.ToString() == "mwName")
                    item.Text = "Program name";
                // Tag strings and captions need not agree. The row tagged mwNormal is shown as
                // "Description".
                if (item.Tag.ToString() == "mwNormal")
                    item.Text = "Description";
                if (item.Tag.ToString() == "mwSubtitles")
                    item.Text = "Subtitle info";
                if (item.Tag.ToString() == "mwError")
                    item.Text = "Error message";
            }
            // This second pass over the same rows handles the third column (SubItems[2]), which
            // holds a style. Its current text goes through langStyle and is replaced by the value
            // returned, so the result depends on the text already there and not on a fixed string.
            // A row with fewer than three columns makes SubItems[2] throw
            // ArgumentOutOfRangeException.
            foreach (ListViewItem item in lstColors.Items)
            {
                item.SubItems[2].Text = langStyle(item.SubItems[2].Text);
            }

            // Captions for the icons-and-name page. The two link labels offer downloads of the
            // icons for editing.
            groupIconsAndName.Text = "Icons and name";
            checkUseCustomAppIcon.Text = "Use custom application icon";
            // The chained assignment runs right to left. It gives btnSelectNotifyIcon the text
            // first and then btnSelectAppIcon the same value, so both icon buttons share one
            // caption.
            btnSelectAppIcon.Text = btnSelectNotifyIcon.Text = "Select icon...";
            checkUseCustomNotifyIcon.Text = "Use custom notification icon";
            checkUseCustomAppName.Text = "Use custom application name";
            linkGetAppIcon.Text = "Download application icon to modify";
            linkGetNotifyIcon.Text = "Download notification icon to modify";
            // Captions for the queue page: clearing and terminating options, column handling,
            // autosave and progress bars.
            groupQueue.Text = "Queue settings";
            checkClearDownloaded.Text = "Clear succesful downloads from the queue";
            checkTerminate.Text = "Terminate downloads when closing main window";
            checkRememberColumns.Text = "Remember size and order of columns";
            checkAutoSizeColumns.Text = "Resize columns to fit window";
            checkAutoSave.Text = "Save queue automatically";
            checkUseProgressBar.Text = "Show progress bars";
            // The group caption says the selected action runs once the queue has completed. The
            // radio buttons below only receive their names; which one is checked is left
            // unchanged.
            groupShowShutDown.Text = "Show action in main window (executed when queue completed)";
            radioNone.Text = "None";
            radioShutDown.Text = "Shut down";
            radioHibernate.Text = "Hibernate";
            radioSleep.Text = "Sleep";
            radioLogOff.Text = "Log off";
            radioCloseFF.Text = "Close FlickFetch";
            // Queue save folder and file labels, with a folder button. Matching folder, file and
            // button captions recur on the scheduler, program list and database pages.
            labelQFolder.Text = "Queue save folder:";
            labelQFile.Text = "Queue save file:";
            btnSelectQFolder.Text = "Select folder...";
            // Captions for the downloader page: window behaviour, console, overwrite, start state,
            // logging and restarting on FFmpeg errors.
            groupDownloader.Text = "Downloader options";
            checkRememberWindowDownloader.Text = "Remember window position";
            checkKeepOnTopDownloader.Text = "Keep window on top of other windows";
            checkLeaveOpen.Text = "Leave downloader windows open";
            checkShowConsole.Text = "Show console inside downloader window";
            checkOverwrite.Text = "Overwrite existing files";
            checkDownloaderMinimized.Text = "Start downloader windows minimized";
            checkDownloaderHidden.Text = "Start downloader windows hidden";
            checkLiveRecordMinimized.Text = "Start live record windows minimized";
            checkLog.Text = "Save downloader console log";
            checkRestartErrors.Text = "Restart download if errors detected (FFmpeg)";
            // Retry group captions. The retry count and timeout values sit in controls that this
            // method does not touch.
            groupDownloaderRetry.Text = "Retry options";
            labelRetries.Text = "Number of retries if download fails:";
            labelTimeout.Text = "Timeout if download hangs:";
            // The caption tells the user that zero means no timeout. This method only sets that
            // text and does not check the value.
            labelTimeoutSeconds.Text = "seconds      (0 = no timeout)";
            groupDownloaderIconSize.Text = "Downloader taskbar icon size";
            // The pixel sizes 32, 24 and 16 appear only as caption text on the three radio
            // buttons.
            radioIcon32.Text = "Normal (32 pixels)";
            radioIcon24.Text = "Smaller (24 pixels)";
            radioIcon16.Text = "Smallest (16 pixels)";
            groupPercentOk.Text = "When download ends";
            // This label sits in front of a percent threshold control that is not changed here.
            labelPercentOk.Text = "Mark download as ready, if percent is at least:";
            // Captions for the scheduler page, with the same window options as other pages and a
            // folder and file for the scheduler list.
            groupScheduler.Text = "Scheduler options";
            checkRememberSizeScheduler.Text = "Remember window size";
            checkRememberWindowScheduler.Text = "Remember window position";
            checkKeepOnTopScheduler.Text = "Keep window on top of other windows";
            labelSFolder.Text = "Scheduler list folder:";
            btnSelectSFolder.Text = "Select folder...";
            labelSFile.Text = "Scheduler file:";
            // Captions for the program list page, including the list and filter folder and file
            // labels.
            groupProgramList.Text = "Program list options";
            checkRememberSizeProgramList.Text = "Remember window size";
            checkRememberWindowProgramList.Text = "Remember window position";
            checkProgramListRememberColumns.Text = "Remember size and order of columns";
            checkProgramListAutoSizeColumns.Text = "Resize columns to fit window";
            checkKeepOnTopProgramList.Text = "Keep window on top of other windows";
            // The caption warns that fetching episode names from Areena significantly slows the
            // process.
            checkGetAreenaNames.Text = "Get episode names from Areena (slows down significantly)";
            labelPLFolder.Text = "Program list folder:";
            btnSelectPLFolder.Text = "Select folder...";
            labelPLFile.Text = "Program list file:";
            labelPLFilterFolder.Text = "Filter folder:";
            btnSelectPLFilterFolder.Text = "Select folder...";
            labelPLFilterFile.Text = "Filter file:";
            // Automatic check interval captions. The number of minutes is in a separate control.
            groupTimer.Text = "Automatic check settings";
            labelTimer.Text = "Time:";
            labelTimerMinutes.Text = "minutes";
            groupSkip.Text = "Skip and mark episode as downloaded";
            // The parenthesised Finnish phrase is the literal text that the caption says is
            // searched for in filenames, so it stays untranslated inside the English string.
            checkUlkomailla.Text = "If filename contains text: (katsottavissa ulkomailla)";
            // Captions for the episode list page. labelPLFolder, btnSelectPLFolder and labelPLFile
            // are set here again to the same strings they received on the program list lines.
            groupEpisodeList.Text = "Episode list options";
            checkRememberSizeEpisodeList.Text = "Remember window size";
            checkRememberWindowEpisodeList.Text = "Remember window position";
            checkKeepOnTopEpisodeList.Text = "Keep window on top of other windows";
            checkEpisodeListRememberColumns.Text = "Remember size and order of columns";
            labelPLFolder.Text = "Program list folder:";
            btnSelectPLFolder.Text = "Select folder...";
            labelPLFile.Text = "Program list file:";
            // The episode info page has only two window options, size and position.
            groupInfoWindow.Text = "Episode info options";
            checkRememberSizeInfoWindow.Text = "Remember window size";
            checkRememberWindowInfoWindow.Text = "Remember window position";
            // Captions for the updates page. The "Also check" boxes are worded as additions to the
            // checkbox above each of them.
            groupUpdates.Text = "Updates";
            checkUpdates.Text = "Check for program updates";
            checkDownloaderUpdates.Text = "Also check for downloader updates";
            linkCheck.Text = "Check now";
            checkMissing.Text = "Check for missing files";
            checkMissingDownloaders.Text = "Also check for missing downloaders";
            checkShowNews.Text = "Show news on startup";
            // Date page: each of the two groups pairs a default date label and a custom date label
            // with a "Use custom" checkbox. The same default, custom and checkbox pattern repeats
            // on every filename and parameters page below.
            groupVideoDateTime.Text = "File date and time";
            labelDefaultVideoDateString.Text = "Default date:";
            labelCustomVideoDateString.Text = "Custom date:";
            checkUseCustomVideoDateString.Text = "Use custom";
            groupCurrentDateTime.Text = "Current date and time";
            labelDefaultCurrentDateString.Text = "Default date:";
            labelCustomCurrentDateString.Text = "Custom date:";
            checkUseCustomCurrentDateString.Text = "Use custom";
            // Captions for the database page, including links that clear and open the database.
            groupDatabase.Text = "Database";
            checkRememberSizeDatabase.Text = "Remember window size";
            checkRememberWindowDatabase.Text = "Remember window position";
            checkDatabaseRememberColumns.Text = "Remember size and order of columns";
            checkKeepDatabase.Text = "Keep database of downloaded files";
            linkClearDatabase.Text = "Clear database";
            linkViewDatabase.Text = "Open database";
            // The two radio groups carry the same three choices. The first is for a file found in
            // the database in general, the second for one found while running the list, so their
            // captions differ only in the group header.
            groupVideoExist.Text = "If file exist in database";
            radioDatabaseAgain.Text = "Download again";
            radioDatabaseSkip.Text = "Skip";
            radioDatabaseAsk.Text = "Ask";
            groupVideoExistList.Text = "If file exist in database (while running list)";
            radioDatabaseAgainList.Text = "Download again";
            radioDatabaseSkipList.Text = "Skip";
            radioDatabaseAskList.Text = "Ask";
            labelDBFolder.Text = "Database folder:";
            btnSelectDBFolder.Text = "Select folder...";
            labelDBFile.Text = "Database file:";
            // Only the group and label captions are set here. The language selector's items and
            // selection are left as they are.
            groupLanguage.Text = "Language";
            labelLanguage.Text = "Select language:";
            // Captions for the hotkeys page: list buttons and five column headers.
            groupHotkeys.Text = "Hotkeys";
            btnAddHotkey.Text = "Add";
            btnEditHotkey.Text = "Edit";
            btnRemoveHotkey.Text = "Remove";
            clmAction.Text = "Action";
            clmHotkey.Text = "Hotkey";
            clmGlobal.Text = "Global";
            clmActivate.Text = "Activate";
            clmNotification.Text = "Notification";
            // The warning option is described as applying to global hotkeys already used by
            // another application.
            checkGlobalKeyWarning.Text = "Show a warning if global hotkey is used by another application";
            // Captions for the templates page. It has four groups, each with a source and a
            // destination label.
            groupTemplateMovies.Text = "Movies / Documents";
            groupTemplateSeries.Text = "Series";
            groupTemplateSeasons.Text = "Seasons";
            groupTemplateEpisodes.Text = "Episodes";
            // The chained assignments set all four source labels to one caption and all four
            // destination labels to another.
            labelInputEpisodes.Text = labelInputSeasons.Text = labelInputMovies.Text = labelInputSeries.Text = "Source file:";
            labelOutputEpisodes.Text = labelOutputSeasons.Text = labelOutputMovies.Text = labelOutputSeries.Text = "Destination file:";
            // Captions for the tweaks page: files kept alive on disk and the system-idle options.
            groupKeepDiskAlive.Text = "Keep disk alive";
            labelKeepAliveFiles.Text = "Enter one filename with full path per line:";
            labelSaveEvery.Text = "Save every:";
            // The caption states that zero minutes disables the periodic save. The value itself is
            // in a separate control.
            labelSaveEveryMinutes.Text = "minutes      (0 = disable)";
            groupIdle.Text = "Keep system alive";
            checkDisableSystemIdle.Text = "Disable sleep and hibernation";
            checkDisableDisplayIdle.Text = "Disable screen saver";
            // Captions for the Areena TV pages: default and custom filename, series filename,
            // FFmpeg and HDSDump parameter pairs, then quality and subtitles.
            groupAreenaFilename.Text = "Filename";
            labelAreenaDefaultFilename.Text = "Default name:";
            labelAreenaCustomFilename.Text = "Custom name:";
            checkAreenaUseCustomFilename.Text = "Use custom name";
            // The caption gives its own example of the padding rule, 1-9 becoming 01-09, for
            // season and episode numbers below 10.
            checkAreenaPadEpisode.Text = "Add zero before season and episode number, if number is less than 10 (1-9 -> 01-09)";
            checkAreenaReplaceAvaraLuonto.Text = "Replace episode name from Avara luonto -series";
            groupAreenaSeriesFilename.Text = "Series filename";
            labelAreenaCustomSeriesFilename.Text = "Name:";
            checkAreenaUseCustomSeriesFilename.Text = "Use custom name";
            labelAreenaFFmpegDefaultParameters.Text = "Default parameters:";
            labelAreenaFFmpegCustomParameters.Text = "Custom parameters:";
            checkAreenaFFmpegUseCustom.Text = "Use custom parameters";
            // This label names the %subtitles% variable from the placeholder menu. It marks the
            // field whose contents that variable inserts.
            labelAreenaFFmpegSubtitles.Text = "Variable %subtitles%:";
            labelAreenaHdsdumpDefaultParameters.Text = "Default parameters:";
            labelAreenaHdsdumpCustomParameters.Text = "Custom parameters:";
            checkAreenaHdsdumpUseCustom.Text = "Use custom parameters";
            // Quality captions are split by downloader: FFmpeg has resolution and bitrate limits
            // with two buttons, while HDSDump has three radio levels.
            groupAreenaTVQualityFFmpeg.Text = "Video quality (FFmpeg)";
            labelAreenaResolution.Text = "Maximum resolution:";
            labelAreenaBitrate.Text = "Maximum bitrate:";
            btnAreenaQualityMax.Text = "Set maximum quality";
            btnAreenaQualityRestore.Text = "Restore default values";
            groupAreenaTVQualityHDSDump.Text = "Video quality (HDSDump)";
            radioAreenaTVQualityHDSDumpHigh.Text = "Highest quality";
            radioAreenaTVQualityHDSDumpMedium.Text = "Medium quality";
            radioAreenaTVQualityHDSDumpLow.Text = "Lowest quality";
            // This label names the %quality% variable from the placeholder menu, so the value
            // beside it belongs to that variable.
            labelAreenaTVQualityHDSDumpParameters.Text = "Value of %quality% variable:";
            // Captions for the subtitles page. checkSubtitles receives a caption on two
            // consecutive assignments, and the later one is what stays visible.
            groupSubtitles.Text = "Subtitles";
            checkSubtitles.Text = "Download subtitles";
            checkAllSubtitles.Text = "Download all available subtitles";
            checkSubtitles.Text = "Download default subtitles";
            checkSubtitlesAddExt.Text = "Add language extension to default subtitles";
            checkAddSubtitlesToVideo.Text = "Add default subtitles inside video file";
            labelSelectSub.Text = "Select the order of which available subtitles will be used as default (the first one that is found):";
            // clmExt receives two captions in a row, and the second, "Extension", is the one
            // shown.
            clmExt.Text = "Use";
            clmExt.Text = "Extension";
            clmDesc.Text = "Description";
            // Subtitle rows are matched by their first column, the extension, which this method
            // never changes, so the match holds after any earlier language. The description goes
            // into SubItems[1], so each row needs a second column. An extension outside these six
            // keeps its existing description.
            foreach (ListViewItem item in lstSub.Items)
            {
                if (item.Text == ".fin")
                    item.SubItems[1].Text = "Finnish";
                if (item.Text == ".fih")
                    item.SubItems[1].Text = "Finnish for hearing impaired";
                if (item.Text == ".swe")
                    item.SubItems[1].Text = "Swedish";
                if (item.Text == ".swh")
                    item.SubItems[1].Text = "Swedish for hearing impaired";
                if (item.Text == ".sme")
                    item.SubItems[1].Text = "Sami";
                if (item.Text == ".en")
                    item.SubItems[1].Text = "English";
            }
            // Encoding caption. The encoding choice itself is left as it is.
            labelSubEncoding.Text = "Encoding:";
            checkSubtitlesDash.Text = "Replace long dashes with normal dashes";
            // Captions for the Areena TV Live pages: filename, HDSDump and FFmpeg parameter pairs,
            // then channels.
            groupAreenaTVLiveFilename.Text = "Filename";
            labelAreenaTVLiveDefaultFilename.Text = "Default name:";
            labelAreenaTVLiveCustomFilename.Text = "Custom name:";
            checkAreenaTVLiveUseCustomFilename.Text = "Use custom name";
            labelAreenaTVLiveHdsdumpDefaultParameters.Text = "Default parameters:";
            labelAreenaTVLiveHdsdumpCustomParameters.Text = "Custom parameters:";
            checkAreenaTVLiveHdsdumpUseCustom.Text = "Use custom parameters";
            labelAreenaTVLiveFFmpegDefaultParameters.Text = "Default parameters:";
            labelAreenaTVLiveFFmpegCustomParameters.Text = "Custom parameters:";
            checkAreenaTVLiveFFmpegUseCustom.Text = "Use custom parameters";
            groupAreenaTVLiveChannels.Text = "Channels";
            // The chained assignments give all ten channel slots the same default and custom
            // address captions. Slot numbers appear only in the control names.
            labelDefaultAddress1.Text = labelDefaultAddress2.Text = labelDefaultAddress3.Text = labelDefaultAddress4.Text = labelDefaultAddress5.Text = labelDefaultAddress6.Text = labelDefaultAddress7.Text = labelDefaultAddress8.Text = labelDefaultAddress9.Text = labelDefaultAddress10.Text = "Default address:";
            labelCustomAddress1.Text = labelCustomAddress2.Text = labelCustomAddress3.Text = labelCustomAddress4.Text = labelCustomAddress5.Text = labelCustomAddress6.Text = labelCustomAddress7.Text = labelCustomAddress8.Text = labelCustomAddress9.Text = labelCustomAddress10.Text = "Custom address:";
            // The caption says a custom address is used only when it is not empty.
            checkAreenaTVLiveChannelsUseCustom.Text = "Use custom addresses (if not empty)";
            // Captions for the Areena Radio pages: filename, FFmpeg parameters and the ID3 group
            // with five tag fields and picture and description options.
            groupAreenaRadioFilename.Text = "Filename";
            labelAreenaRadioDefaultFilename.Text = "Default name:";
            labelAreenaRadioCustomFilename.Text = "Custom name:";
            checkAreenaRadioUseCustomFilename.Text = "Use custom name";
            labelAreenaRadioFFmpegDefaultParameters.Text = "Default parameters:";
            labelAreenaRadioFFmpegCustomParameters.Text = "Custom parameters:";
            checkAreenaRadioFFmpegUseCustom.Text = "Use custom parameters";
            groupAreenaRadioId.Text = "ID3 tags";
            labelAreenaRadioIdArtist.Text = "Artist:";
            labelAreenaRadioIdAlbum.Text = "Album:";
            labelAreenaRadioIdTitle.Text = "Title:";
            labelAreenaRadioIdYear.Text = "Year:";
            labelAreenaRadioIdComment.Text = "Comment:";
            checkAreenaRadioIdSaveIdPicture.Text = "Save picture to ID3 tag";
            checkAreenaRadioSavePicture.Text = "Save picture to file";
            checkAreenaRadioIdSaveDesc.Text = "Save program description to file";
            btnAreenaRadioIdRestore.Text = "Restore defaults";
            // Captions for the Areena Radio Live pages. The ID3 group here has the five tag fields
            // and a restore button but no picture or description checkboxes. The channel group
            // gets only its header and the use-custom checkbox.
            groupAreenaRadioLiveFilename.Text = "Filename";
            labelAreenaRadioLiveDefaultFilename.Text = "Default name:";
            labelAreenaRadioLiveCustomFilename.Text = "Custom name:";
            checkAreenaRadioLiveUseCustomFilename.Text = "Use custom name";
            labelAreenaRadioLiveFFmpegDefaultParameters.Text = "Default parameters:";
            labelAreenaRadioLiveFFmpegCustomParameters.Text = "Custom parameters:";
            checkAreenaRadioLiveFFmpegUseCustom.Text = "Use custom parameters";
            groupAreenaRadioLiveId.Text = "ID3 tags";
            labelAreenaRadioLiveIdArtist.Text = "Artist:";
            labelAreenaRadioLiveIdAlbum.Text = "Album:";
            labelAreenaRadioLiveIdTitle.Text = "Title:";
            labelAreenaRadioLiveIdYear.Text = "Year:";
            labelAreenaRadioLiveIdComment.Text = "Comment:";
            btnAreenaRadioLiveIdRestore.Text = "Restore defaults";
            groupAreenaRadioLiveChannels.Text = "Channels";
            checkAreenaRadioLiveChannelsUseCustom.Text = "Use custom addresses (if not empty)";
            // Captions for the Elava Arkisto TV pages: filename, additional files and HDSDump
            // parameters.
            groupElavaFilename.Text = "Filename";
            labelElavaDefaultFilename.Text = "Default name:";
            labelElavaCustomFilename.Text = "Custom name:";
            checkElavaUseCustomFilename.Text = "Use custom name";
            groupElavaArkistoFiles.Text = "Additional files";
            checkElavaArkistoShortcut.Text = "Create shortcut to article";
            checkElavaArkistoArticle.Text = "Convert article to text file";
            // One caption serves both filename labels, the one for the shortcut file and the one
            // for the article text file.
            labelElavaArkistoShortcutFilename.Text = labelElavaArkistoArticleFilename.Text = "Filename:";
            labelElavaHdsdumpDefaultParameters.Text = "Default parameters:";
            labelElavaHdsdumpCustomParameters.Text = "Custom parameters:";
            checkElavaHdsdumpUseCustom.Text = "Use custom parameters";
            // The Elava Arkisto Radio pages mirror the TV ones, but their parameter pair is
            // labelled for Rtmpdump and they add an ID3 group.
            groupElavaArkistoRadioFilename.Text = "Filename";
            labelElavaArkistoRadioDefaultFilename.Text = "Default name:";
            labelElavaArkistoRadioCustomFilename.Text = "Custom name:";
            checkElavaArkistoRadioUseCustomFilename.Text = "Use custom name";
            groupElavaArkistoRadioFiles.Text = "Additional files";
            checkElavaArkistoRadioShortcut.Text = "Create shortcut to article";
            checkElavaArkistoRadioArticle.Text = "Convert article to text file";
            labelElavaArkistoRadioShortcutFilename.Text = labelElavaArkistoRadioArticleFilename.Text = "Filename:";
            labelElavaArkistoRadioRtmpdumpDefaultParameters.Text = "Default parameters:";
            labelElavaArkistoRadioRtmpdumpCustomParameters.Text = "Custom parameters:";
            checkElavaArkistoRadioRtmpdumpUseCustom.Text = "Use custom parameters";
            groupElavaArkistoRadioId.Text = "ID3 tags";
            labelElavaArkistoRadioIdArtist.Text = "Artist:";
            labelElavaArkistoRadioIdAlbum.Text = "Album:";
            labelElavaArkistoRadioIdTitle.Text = "Title:";
            labelElavaArkistoRadioIdYear.Text = "Year:";
            labelElavaArkistoRadioIdComment.Text = "Comment:";
            checkElavaArkistoRadioSaveIdPicture.Text = "Save picture to ID3 tag";
            checkElavaArkistoRadioSavePicture.Text = "Save picture to file";
            checkElavaArkistoRadioSaveDesc.Text = "Save program description to file";
            btnElavaArkistoRadioIdRestore.Text = "Restore defaults";
            // Captions for the Ruutu pages. The Ruutu quality group sets only a resolution label
            // and a custom radio caption, not the bitrate captions the Areena quality group has.
            groupRuutuFilename.Text = "Filename";
            labelRuutuDefaultFilename.Text = "Default name:";
            labelRuutuCustomFilename.Text = "Custom name:";
            checkRuutuUseCustomFilename.Text = "Use custom name";
            checkRuutuPadEpisode.Text = "Add zero before season and episode number, if number is less than 10 (1-9 -> 01-09)";
            groupRuutuSeriesFilename.Text = "Series filename";
            labelRuutuCustomSeriesFilename.Text = "Name:";
            checkRuutuUseCustomSeriesFilename.Text = "Use custom name";
            labelRuutuFfmpegDefaultParameters.Text = "Default parameters:";
            labelRuutuFfmpegCustomParameters.Text = "Custom parameters:";
            checkRuutuFfmpegUseCustom.Text = "Use custom parameters";
            groupRuutuQualityFFmpeg.Text = "Video quality (FFmpeg)";
            labelRuutuResolution.Text = "Maximum resolution:";
            radioRuutuQualityResolutionCustom.Text = "Custom:";
            // Captions for the Supla pages: filename, FFmpeg parameters and the ID3 group.
            groupSuplaFilename.Text = "Filename";
            labelSuplaDefaultFilename.Text = "Default name:";
            labelSuplaCustomFilename.Text = "Custom name:";
            checkSuplaUseCustomFilename.Text = "Use custom name";
            checkSuplaPadEpisode.Text = "Add zero before season and episode number, if number is less than 10 (1-9 -> 01-09)";
            labelSuplaFfmpegDefaultParameters.Text = "Default parameters:";
            labelSuplaFfmpegCustomParameters.Text = "Custom parameters:";
            checkSuplaFfmpegUseCustom.Text = "Use custom parameters";
            groupSuplaId.Text = "ID3 tags";
            labelSuplaIdArtist.Text = "Artist:";
            labelSuplaIdAlbum.Text = "Album:";
            labelSuplaIdTitle.Text = "Title:";
            labelSuplaIdYear.Text = "Year:";
            labelSuplaIdComment.Text = "Comment:";
            checkSuplaIdSaveIdPicture.Text = "Save picture to ID3 tag";
            checkSuplaIdSavePicture.Text = "Save picture to file";
            checkSuplaIdSaveDesc.Text = "Save program description to file";
            btnSuplaIdRestore.Text = "Restore defaults";
            // This line and the two after it each use one chained assignment across the same eight
            // services in the same order: Supla, Ruutu, Areena, Areena TV Live, Areena Radio,
            // Areena Radio Live, Elava and Elava Arkisto Radio. This gives every Batch page
            // identical captions.
            groupSuplaBatch.Text = groupRuutuBatch.Text = groupAreenaBatch.Text = groupAreenaTVLiveBatch.Text = groupAreenaRadioBatch.Text = groupAreenaRadioLiveBatch.Text = groupElavaBatch.Text = groupElavaArkistoRadioBatch.Text = "Batch";
            checkSuplaBatch.Text = checkRuutuBatch.Text = checkAreenaBatch.Text = checkAreenaTVLiveBatch.Text = checkAreenaRadioBatch.Text = checkAreenaRadioLiveBatch.Text = checkElavaBatch.Text = checkElavaArkistoRadioBatch.Text = "Use batch";
            btnSuplaBatchRestore.Text = btnRuutuBatchRestore.Text = btnAreenaBatchRestore.Text = btnAreenaTVLiveBatchRestore.Text = btnAreenaRadioBatchRestore.Text = btnAreenaRadioLiveBatchRestore.Text = btnElavaBatchRestore.Text = btnElavaArkistoRadioBatchRestore.Text = "Restore default";
            // The filename editor button is labelled on six pages. None of the live-recording
            // pages appears in this list.
            btnSuplaFilenameTest.Text = btnAreenaTvFilenameTest.Text = btnAreenaRadioFilenameTest.Text = btnRuutuFilenameTest.Text = btnElavaArkistoTvFilenameTest.Text = btnElavaArkistoRadioFilenameTest.Text = "Filename editor...";



        }
    }
}
