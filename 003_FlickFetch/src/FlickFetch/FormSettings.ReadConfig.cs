/*
 * Copies every stored option into the controls of the settings form, so the form opens showing the
 * saved configuration. It opens the settings store, then reads one key per control through
 * settings.GetSetting: the key name alone for text, or with a type word ("bool", "int" or
 * "string") and a literal for checkboxes, radio buttons and numeric boxes. Some values are stored
 * in packed text and are unpacked here: find-and-replace pairs, genre definitions and a multi-line
 * file list. Other values come from outside the store: default channel texts come from fields, and
 * the multiple-instance option comes from whether a marker file exists. The settingsLoaded flag
 * brackets the whole load, so other code can tell a half-filled form from a finished one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

using FlickFetch.Properties;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {
        /// <summary>
        /// Fills the settings form's controls in one pass and returns nothing. Any exception raised
        /// outside the final try block, such as a numeric value outside a NumericUpDown's Minimum
        /// and Maximum or a missing list item, stops the load at that point and leaves
        /// settingsLoaded false.
        /// </summary>
        private void readConfig()
        {
            // Cleared before any control is touched and set again only on the last line, so
            // anything that reads settingsLoaded while the assignments below run sees the load as
            // unfinished.
            settingsLoaded = false;
            // OpenSettings is called once before all of the reads, so every GetSetting call below
            // comes after it.
            settings.OpenSettings();
            // For a ComboBox, setting Text either selects a matching entry or shows the text as
            // typed. The literal "English" is the fallback language passed to GetSetting.
            comboLanguage.Text = settings.GetSetting("Language", "string", "English");
            // The one-argument form of GetSetting has no type word or literal, and its result is
            // used as a string; later code calls Split and Replace on it.
            txtFolder.Text = settings.GetSetting("VideoFolder");
            // With the "bool" type word, the result is assigned straight to Checked, so whatever
            // GetSetting returns for that type must convert to bool.
            checkStartMinimized.Checked = settings.GetSetting("StartMinimized", "bool", "false");
            checkTrayIcon.Checked = settings.GetSetting("TrayIcon", "bool", "false");
            checkBalloon.Checked = settings.GetSetting("Balloon", "bool", "false");
            checkDRM.Checked = settings.GetSetting("DontShowDRMWarning", "bool", "false");
            // The literals differ from key to key ("true" here, "false" above), so changing one
            // changes what that single option shows when its key has no stored value.
            checkMonitorClip.Checked = settings.GetSetting("MonitorClipboard", "bool", "true");
            checkMonitorClipToggle.Checked = settings.GetSetting("MonitorClipboardToggle", "bool", "true");
            checkPopMainWindow.Checked = settings.GetSetting("MonitorClipboardActivateMainWindow", "bool", "false");
            checkPopMinimizedOnly.Checked = settings.GetSetting("MonitorClipboardActivateOnlyWhenMinimized", "bool", "false");
            checkRememberWindow.Checked = settings.GetSetting("RememberWindow", "bool", "false");
            checkRememberSize.Checked = settings.GetSetting("RememberSize", "bool", "true");
            checkKeepOnTop.Checked = settings.GetSetting("KeepOnTop", "bool", "false");
            checkShowLinks.Checked = settings.GetSetting("ShowLinks", "bool", "true");
            checkDescLimit.Checked = settings.GetSetting("UseDescLimit", "bool", "true");
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the number is outside
            // the control's Minimum and Maximum. Both the stored value and the "400" literal must
            // fit the range set on numericDescLimit.
            numericDescLimit.Value = settings.GetSetting("DescLimit", "int", "400");

            // The Replace setting packs every find-and-replace pair into one string. Each pair
            // ends with the closing TO marker, so splitting on it gives one piece per pair plus a
            // trailing empty piece. An empty setting gives a single empty piece and adds no rows.
            foreach (string s in settings.GetSetting("Replace").Split(new string[] {"</:REPLACE_TO:>"}, StringSplitOptions.None))
            {
                // Removing the opening FROM marker leaves "from</:REPLACE_FROM:><:REPLACE_TO:>to",
                // and the combined closing-FROM and opening-TO marker splits that into the two
                // halves. The closing tag "</:REPLACE_FROM:>" does not contain "<:REPLACE_FROM:>"
                // because of the slash, so the Replace call leaves it intact. Example:
                // "<:REPLACE_FROM:>a</:REPLACE_FROM:><:REPLACE_TO:>b" becomes ["a", "b"].
                string[] p = s.Replace("<:REPLACE_FROM:>", "").Split(new string[] {"</:REPLACE_FROM:><:REPLACE_TO:>"}, StringSplitOptions.None);
                // Only well-formed pieces pass this check. The trailing empty piece splits to one
                // element and is skipped, and a pair whose text contains the marker splits into
                // more than two elements and is skipped as well.
                if (p.Count() == 2)
                {
                    // The first column holds the text to find and the second holds its
                    // replacement. Rows are added to whatever lstReplace already holds, because
                    // the list is not cleared beforehand.
                    ListViewItem lvi = new ListViewItem(p[0]);
                    lvi.SubItems.Add(p[1]);
                    lstReplace.Items.Add(lvi);
                }
            }

            checkSaveDesc.Checked = settings.GetSetting("SaveDesc", "bool", "true");
            checkSaveSeriesDesc.Checked = settings.GetSetting("SaveSeriesDesc", "bool", "true");
            checkSaveAddress.Checked = settings.GetSetting("SaveAddress", "bool", "false");
            checkSaveSeriesAddress.Checked = settings.GetSetting("SaveSeriesAddress", "bool", "false");
            checkSavePicture.Checked = settings.GetSetting("SavePicture", "bool", "true");
            checkSaveSeriesPicture.Checked = settings.GetSetting("SaveSeriesPicture", "bool", "true");
            checkReplaceSpacesUnder.Checked = settings.GetSetting("ReplaceSpaces", "bool", "false");
            checkReplaceSpacesDots.Checked = settings.GetSetting("ReplaceSpacesDots", "bool", "false");
            checkReplaceColon.Checked = settings.GetSetting("ReplaceColon", "bool", "true");
            checkReplaceSpecialChars.Checked = settings.GetSetting("ReplaceSpecialChars", "bool", "true");
            checkVariableLimit.Checked = settings.GetSetting("UseVariableLimit", "bool", "true");
            // The value is subject to the same Minimum and Maximum rule as the other numeric
            // boxes, with "100" as the literal for when the key is absent.
            numericVariableLimit.Value = settings.GetSetting("VariableLimit", "int", "100");
            checkRememberWindowDatabase.Checked = settings.GetSetting("DatabaseRememberWindow", "bool", "false");
            checkRememberSizeDatabase.Checked = settings.GetSetting("DatabaseRememberSize", "bool", "true");
            checkDatabaseRememberColumns.Checked = settings.GetSetting("DatabaseRememberColumns", "bool", "true");
            checkKeepDatabase.Checked = settings.GetSetting("KeepDatabase", "bool", "true");
            // These two radio groups each store one bool per button. If the buttons share a
            // container and AutoCheck is on, setting Checked to true unchecks their siblings, and
            // setting it to false does not check any sibling. In that case the last button
            // assigned true wins, so the order of these lines matters when stored values conflict.
            radioDatabaseAgain.Checked = settings.GetSetting("DatabaseAgain", "bool", "false");
            radioDatabaseSkip.Checked = settings.GetSetting("DatabaseSkip", "bool", "false");
            radioDatabaseAsk.Checked = settings.GetSetting("DatabaseAsk", "bool", "true");
            radioDatabaseAgainList.Checked = settings.GetSetting("DatabaseAgainList", "bool", "false");
            radioDatabaseSkipList.Checked = settings.GetSetting("DatabaseSkipList", "bool", "false");
            radioDatabaseAskList.Checked = settings.GetSetting("DatabaseAskList", "bool", "true");
            txtDBFolder.Text = settings.GetSetting("DatabaseFolder");
            txtDBFile.Text = settings.GetSetting("DatabaseFile");

            // Each row of lstColors is identified by its Tag string, not by its position. A row
            // whose Tag matches none of the names below keeps its designer text, and a row with a
            // matched Tag must have at least three subitems because indexes 1 and 2 are written.
            foreach (ListViewItem lvi in lstColors.Items)
            {
                // The Tag names are compared exactly and case-sensitively through ToString.
                if (lvi.Tag.ToString() == "plNewEpisodesFound")
                {
                    // Column 1 receives the colour text as stored, either a named colour or a
                    // "#RRGGBB" string; no parsing or validation happens here.
                    lvi.SubItems[1].Text = settings.GetSetting("ColorProgramListNewEpisodesFound", "string", "Red");
                    // Column 2 receives the stored style name after it passes through readStyle,
                    // so the text shown in the list is readStyle's result rather than the raw
                    // setting.
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleProgramListNewEpisodesFound", "string", "Normal"));
                }
                if (lvi.Tag.ToString() == "plDisabledEpisodes")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorProgramListDisabledEpisodes", "string", "#999999");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleProgramListDisabledEpisodes", "string", "Normal"));
                }
                if (lvi.Tag.ToString() == "elSelectedNotDownloaded")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorEpisodeListSelectedNotDownloaded", "string", "#417BBD");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleEpisodeListSelectedNotDownloaded", "string", "Normal"));
                }
                if (lvi.Tag.ToString() == "elSelectedDownloaded")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorEpisodeListSelectedDownloaded", "string", "#9BB8D8");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleEpisodeListSelectedDownloaded", "string", "Normal"));
                }
                if (lvi.Tag.ToString() == "elUnselectedNotDownloaded")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorEpisodeListUnselectedNotDownloaded", "string", "Black");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleEpisodeListUnselectedNotDownloaded", "string", "Normal"));
                }
                if (lvi.Tag.ToString() == "elUnselectedDownloaded")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorEpisodeListUnselectedDownloaded", "string", "#A0A0A0");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleEpisodeListUnselectedDownloaded", "string", "Normal"));
                }
                // The main-window rows default to different styles, "Italic" here and "Bold" for
                // the name row, while every other row defaults to "Normal".
                if (lvi.Tag.ToString() == "mwAddedToList")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorMainWindowAddedToList", "string", "Gray");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleMainWindowAddedToList", "string", "Italic"));
                }
                if (lvi.Tag.ToString() == "mwName")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorMainWindowName", "string", "Black");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleMainWindowName", "string", "Bold"));
                }
                if (lvi.Tag.ToString() == "mwNormal")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorMainWindowNormal", "string", "Black");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleMainWindowNormal", "string", "Normal"));
                }
                if (lvi.Tag.ToString() == "mwSubtitles")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorMainWindowSubtitles", "string", "Gray");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleMainWindowSubtitles", "string", "Normal"));
                }
                if (lvi.Tag.ToString() == "mwError")
                {
                    lvi.SubItems[1].Text = settings.GetSetting("ColorMainWindowError", "string", "Red");
                    lvi.SubItems[2].Text = readStyle(settings.GetSetting("StyleMainWindowError", "string", "Normal"));
                }
            }

            // The custom icon and name settings are read as a checkbox plus a separate text box.
            // The path or name text loads even when its checkbox is off.
            checkUseCustomAppIcon.Checked = settings.GetSetting("UseCustomAppIcon", "bool", "false");
            checkUseCustomNotifyIcon.Checked = settings.GetSetting("UseCustomNotifyIcon", "bool", "false");
            checkUseCustomAppName.Checked = settings.GetSetting("UseCustomAppName", "bool", "false");
            txtUseCustomAppIcon.Text = settings.GetSetting("CustomAppIcon");
            txtUseCustomNotifyIcon.Text = settings.GetSetting("CustomNotifyIcon");
            txtUseCustomAppName.Text = settings.GetSetting("CustomAppName");

            checkClearDownloaded.Checked = settings.GetSetting("ClearDownloaded", "bool", "true");
            checkTerminate.Checked = settings.GetSetting("Terminate", "bool", "false");
            checkRememberColumns.Checked = settings.GetSetting("RememberColumns", "bool", "false");
            checkAutoSizeColumns.Checked = settings.GetSetting("AutoSizeColumns", "bool", "true");
            checkAutoSave.Checked = settings.GetSetting("AutoSave", "bool", "true");
            checkUseProgressBar.Checked = settings.GetSetting("UseProgressBar", "bool", "true");
            // These six buttons choose the action after the queue finishes, again one stored bool
            // per button. The same last-true-wins rule applies if they share a container with
            // AutoCheck on.
            radioNone.Checked = settings.GetSetting("ShowNone", "bool", "true");
            radioShutDown.Checked = settings.GetSetting("ShowShutDown", "bool", "false");
            radioHibernate.Checked = settings.GetSetting("ShowHibernate", "bool", "false");
            radioSleep.Checked = settings.GetSetting("ShowSleep", "bool", "false");
            radioLogOff.Checked = settings.GetSetting("ShowLogOff", "bool", "false");
            radioCloseFF.Checked = settings.GetSetting("ShowCloseFlickFetch", "bool", "false");
            txtQFolder.Text = settings.GetSetting("QueueSaveFolder");
            txtQFile.Text = settings.GetSetting("QueueSaveFile");

            checkRememberWindowDownloader.Checked = settings.GetSetting("RememberWindowDownloader", "bool", "false");
            checkLeaveOpen.Checked = settings.GetSetting("LeaveOpen", "bool", "false");
            checkShowConsole.Checked = settings.GetSetting("ShowConsole", "bool", "false");
            checkKeepOnTopDownloader.Checked = settings.GetSetting("DownloaderKeepOnTop", "bool", "false");
            checkOverwrite.Checked = settings.GetSetting("Overwrite", "bool", "false");
            checkDownloaderMinimized.Checked = settings.GetSetting("DownloaderMinimized", "bool", "false");
            checkDownloaderHidden.Checked = settings.GetSetting("DownloaderHidden", "bool", "true");
            checkLiveRecordMinimized.Checked = settings.GetSetting("LiveRecordMinimized", "bool", "true");
            checkLog.Checked = settings.GetSetting("Log", "bool", "false");
            checkRestartErrors.Checked = settings.GetSetting("RestartOnFFmpegErrors", "bool", "true");
            // Retries and Timeout both go into NumericUpDown controls, so their stored values must
            // fall inside each control's configured range.
            numericRetries.Value = settings.GetSetting("Retries", "int", "5");
            numericTimeout.Value = settings.GetSetting("Timeout", "int", "45");
            // The three icon-size buttons follow the same one-bool-per-button pattern, with Icon24
            // as the only one whose literal is "true".
            radioIcon32.Checked = settings.GetSetting("Icon32", "bool", "false");
            radioIcon24.Checked = settings.GetSetting("Icon24", "bool", "true");
            radioIcon16.Checked = settings.GetSetting("Icon16", "bool", "false");
            // The percentage is stored as an integer in tenths. The cast to decimal makes the
            // division keep the fraction: "980" gives 98.0 and a stored 985 gives 98.5, where
            // integer division would give 98.
            numericPercentOk.Value = (decimal)settings.GetSetting("PercentOkInt", "int", "980") / 10;

            checkRememberWindowScheduler.Checked = settings.GetSetting("SchedulerRememberWindow", "bool", "false");
            checkRememberSizeScheduler.Checked = settings.GetSetting("SchedulerRememberSize", "bool", "true");
            checkKeepOnTopScheduler.Checked = settings.GetSetting("SchedulerKeepOnTop", "bool", "false");
            txtSFolder.Text = settings.GetSetting("SchedulerFolder");
            txtSFile.Text = settings.GetSetting("SchedulerFile");

            checkRememberWindowProgramList.Checked = settings.GetSetting("ProgramListRememberWindow", "bool", "false");
            checkRememberSizeProgramList.Checked = settings.GetSetting("ProgramListRememberSize", "bool", "true");
            checkProgramListRememberColumns.Checked = settings.GetSetting("ProgramListRememberColumns", "bool", "true");
            checkProgramListAutoSizeColumns.Checked = settings.GetSetting("ProgramListAutoSizeColumns", "bool", "true");
            checkKeepOnTopProgramList.Checked = settings.GetSetting("ProgramListKeepOnTop", "bool", "false");
            checkGetAreenaNames.Checked = settings.GetSetting("GetAreenaNames", "bool", "true");
            txtPLFolder.Text = settings.GetSetting("ProgramListFolder");
            txtPLFile.Text = settings.GetSetting("ProgramListFile");
            txtPLFilterFolder.Text = settings.GetSetting("ProgramListFilterFolder");
            txtPLFilterFile.Text = settings.GetSetting("ProgramListFilterFile");

            // ManualTimer uses "15" as its literal and is written to numericTimer under the same
            // range rule as the other numeric boxes.
            numericTimer.Value = settings.GetSetting("ManualTimer", "int", "15");
            checkUlkomailla.Checked = settings.GetSetting("SkipKatsottavissaUlkomailla", "bool", "false");

            checkRememberWindowEpisodeList.Checked = settings.GetSetting("EpisodeListRememberWindow", "bool", "false");
            checkRememberSizeEpisodeList.Checked = settings.GetSetting("EpisodeListRememberSize", "bool", "true");
            checkKeepOnTopEpisodeList.Checked = settings.GetSetting("EpisodeListKeepOnTop", "bool", "true");
            checkEpisodeListRememberColumns.Checked = settings.GetSetting("EpisodeListRememberColumns", "bool", "true");

            checkRememberWindowInfoWindow.Checked = settings.GetSetting("InfoWindowRememberWindow", "bool", "false");
            checkRememberSizeInfoWindow.Checked = settings.GetSetting("InfoWindowRememberSize", "bool", "true");

            checkUpdates.Checked = settings.GetSetting("CheckUpdates", "bool", "true");
            checkDownloaderUpdates.Checked = settings.GetSetting("UpdateDownloaders", "bool", "true");
            checkMissing.Checked = settings.GetSetting("CheckMissing", "bool", "true");
            checkMissingDownloaders.Checked = settings.GetSetting("CheckMissingDownloaders", "bool", "true");
            checkShowNews.Checked = settings.GetSetting("ShowNews", "bool", "true");
            checkUseCustomVideoDateString.Checked = settings.GetSetting("UseCustomVideoDate", "bool", "false");
            txtCustomVideoDateString.Text = settings.GetSetting("CustomVideoDate");
            checkUseCustomCurrentDateString.Checked = settings.GetSetting("UseCustomCurrentDate", "bool", "false");
            txtCustomCurrentDateString.Text = settings.GetSetting("CustomCurrentDate");
            checkGlobalKeyWarning.Checked = settings.GetSetting("HotkeyWarning", "bool", "true");

            // readHotkeys runs here, in the middle of the load, so it runs while settingsLoaded is
            // still false.
            readHotkeys();

            // The Genres setting holds every genre definition in one string, in the form
            // name|lines|x|y with "##GENRE##" between entries.
            string genreList = settings.GetSetting("Genres");

            // value1 is the separator between genre entries. value2 first marks a line break
            // inside a genre's second field, and the same variable is reused further down for
            // another marker.
            string value1 = @"##GENRE##";
            string value2 = @";";

            // An empty Genres string yields one empty entry, which fails the four-part check
            // below, so no rows are added.
            string[] tt = genreList.Split(new string[] {value1}, StringSplitOptions.None);

            // Unlike lstReplace, the genre list is emptied first, so loading the form again
            // replaces its rows instead of appending to them.
            lstGenre.Items.Clear();

            foreach (string s in tt)
            {
                // Each genre entry must split on '|' into exactly four parts. An entry with a
                // stray '|' inside a field gives five or more parts and is skipped without any
                // message.
                List<string> ss = s.Split('|').ToList();
                if (ss.Count == 4)
                {
                    ListViewItem lvi = new ListViewItem(ss[0]);
                    // The first part becomes the visible name. The other three are joined back
                    // with '|' into the Tag, with ';' in the second part turned into line breaks.
                    // Example: "Drama|a;b|1|2" gives an item "Drama" whose Tag is "a", a new line,
                    // then "b|1|2".
                    lvi.Tag = ss[1].Replace(value2, Environment.NewLine) + "|" + ss[2] + "|" + ss[3];

                    lstGenre.Items.Add(lvi);
                }
            }

            // The template sources fall back to fixed XML file names, while the destination keys
            // use the one-argument form with no literal.
            txtInputMovies.Text = settings.GetSetting("TemplateSourceMovies", "string", "template_movies.xml");
            txtOutputMovies.Text = settings.GetSetting("TemplateDestinationMovies");
            txtInputSeries.Text = settings.GetSetting("TemplateSourceSeries", "string", "template_series.xml");
            txtOutputSeries.Text = settings.GetSetting("TemplateDestinationSeries");
            txtInputSeasons.Text = settings.GetSetting("TemplateSourceSeasons", "string", "template_seasons.xml");
            txtOutputSeasons.Text = settings.GetSetting("TemplateDestinationSeasons");
            txtInputEpisodes.Text = settings.GetSetting("TemplateSourceEpisodes", "string", "template_episodes.xml");
            txtOutputEpisodes.Text = settings.GetSetting("TemplateDestinationEpisodes");

            // value2 is reassigned here, so from this point it marks line breaks in the keep-alive
            // file list and no longer in genre definitions.
            value2 = @"#LF#";
            string keepAliveFiles = settings.GetSetting("KeepAliveFiles");


            // The stored list keeps one file per "#LF#" segment, and each segment becomes one line
            // of the text box. Example: "a.txt#LF#b.txt" shows as two lines.
            txtKeepAliveFiles.Text = keepAliveFiles.Replace(value2, Environment.NewLine);

            // The literal is "0", so numericSaveEvery must allow zero as its Minimum for the
            // literal to load without an exception.
            numericSaveEvery.Value = settings.GetSetting("KeepAliveTime", "int", "0");
            checkDisableSystemIdle.Checked = settings.GetSetting("DisableSystemIdle", "bool", "false");
            checkDisableDisplayIdle.Checked = settings.GetSetting("DisableDisplayIdle", "bool", "false");

            txtAreenaCustomFilename.Text = settings.GetSetting("AreenaCustomName");
            checkAreenaUseCustomFilename.Checked = settings.GetSetting("AreenaUseCustomName", "bool", "false");
            checkAreenaPadEpisode.Checked = settings.GetSetting("AreenaPadEpisode", "bool", "true");

            txtAreenaCustomSeriesFilename.Text = settings.GetSetting("AreenaCustomSeriesName");
            checkAreenaUseCustomSeriesFilename.Checked = settings.GetSetting("AreenaUseCustomSeriesName", "bool", "false");

            txtAreenaFFmpegCustom.Text = settings.GetSetting("AreenaFFmpegCustom");
            checkAreenaFFmpegUseCustom.Checked = settings.GetSetting("AreenaFFmpegUseCustom", "bool", "false");
            // The subtitle argument literal contains the %subtitlefile% placeholder in escaped
            // quotes, and the text is shown exactly as stored.
            txtAreenaFFmpegSubtitles.Text = settings.GetSetting("AreenaFFmpegSubtitles", "string", "-i \"%subtitlefile%\"");

            txtAreenaHdsdumpCustom.Text = settings.GetSetting("AreenaHDSDumpCustom");
            checkAreenaHdsdumpUseCustom.Checked = settings.GetSetting("AreenaHDSDumpUseCustom", "bool", "false");
            // The three HDS quality buttons follow the same one-bool-per-button pattern, with
            // "Highest" as the only one whose literal is "true".
            radioAreenaTVQualityHDSDumpHigh.Checked = settings.GetSetting("AreenaTVQualityHDSDumpHighest", "bool", "true");
            radioAreenaTVQualityHDSDumpMedium.Checked = settings.GetSetting("AreenaTVQualityHDSDumpMedium", "bool", "false");
            radioAreenaTVQualityHDSDumpLow.Checked = settings.GetSetting("AreenaTVQualityHDSDumpLowest", "bool", "false");

            // The custom resolution and bitrate literals of 9999 must be within the Maximum of
            // their NumericUpDown controls, or the assignment throws.
            numericAreenaQualityResolutionCustom.Value = settings.GetSetting("AreenaQualityResolutionCustom", "int", "9999");
            numericAreenaQualityBitrateCustom.Value = settings.GetSetting("AreenaQualityBitrateCustom", "int", "9999");
            numericAreenaQualityBitrate1080.Value = settings.GetSetting("AreenaQualityBitrate1080", "int", "5000");
            numericAreenaQualityBitrate720.Value = settings.GetSetting("AreenaQualityBitrate720", "int", "3000");
            numericAreenaQualityBitrate576.Value = settings.GetSetting("AreenaQualityBitrate576", "int", "2000");
            numericAreenaQualityBitrate480.Value = settings.GetSetting("AreenaQualityBitrate480", "int", "1000");
            numericAreenaQualityBitrate360.Value = settings.GetSetting("AreenaQualityBitrate360", "int", "1000");
            // The six resolution buttons each store their own bool, and "1080" is the only one
            // whose literal is "true". The same last-true-wins rule applies when several are
            // stored true and the buttons share a container with AutoCheck on.
            radioAreenaQualityResolutionCustom.Checked = settings.GetSetting("AreenaQualityResolutionCustomChecked", "bool", "false");
            radioAreenaQualityResolution1080.Checked = settings.GetSetting("AreenaQualityResolution1080Checked", "bool", "true");
            radioAreenaQualityResolution720.Checked = settings.GetSetting("AreenaQualityResolution720Checked", "bool", "false");
            radioAreenaQualityResolution576.Checked = settings.GetSetting("AreenaQualityResolution576Checked", "bool", "false");
            radioAreenaQualityResolution480.Checked = settings.GetSetting("AreenaQualityResolution480Checked", "bool", "false");
            radioAreenaQualityResolution360.Checked = settings.GetSetting("AreenaQualityResolution360Checked", "bool", "false");

            // The batch literal here is the form's defaultBatchAreena field rather than an inline
            // string. The other batch boxes use their own default* fields in the same way.
            txtAreenaBatch.Text = settings.GetSetting("AreenaBatch", "string", defaultBatchAreena);
            checkAreenaBatch.Checked = settings.GetSetting("UseAreenaBatch", "bool", "false");

            checkAllSubtitles.Checked = settings.GetSetting("AllSubtitles", "bool", "false");
            checkSubtitles.Checked = settings.GetSetting("Subtitles", "bool", "true");
            checkSubtitlesAddExt.Checked = settings.GetSetting("SubtitlesAddExtension", "bool", "false");
            checkAddSubtitlesToVideo.Checked = settings.GetSetting("SubtitlesAddInsideVideo", "bool", "false");

            // lstSub is indexed directly, so it must already contain at least six items. These
            // lines overwrite only the items' text, taking the extension names from settings.
            lstSub.Items[0].Text = settings.GetSetting("Sub1", "string", ".fin");
            lstSub.Items[1].Text = settings.GetSetting("Sub2", "string", ".fih");
            lstSub.Items[2].Text = settings.GetSetting("Sub3", "string", ".swe");
            lstSub.Items[3].Text = settings.GetSetting("Sub4", "string", ".swh");
            lstSub.Items[4].Text = settings.GetSetting("Sub5", "string", ".sme");
            lstSub.Items[5].Text = settings.GetSetting("Sub6", "string", ".en");
            // The checked state of the six subtitle items is stored apart from their text, under
            // matching Sub1Use to Sub6Use keys. Only the first two items have "true" as their
            // literal.
            lstSub.Items[0].Checked = settings.GetSetting("Sub1Use", "bool", "true");
            lstSub.Items[1].Checked = settings.GetSetting("Sub2Use", "bool", "true");
            lstSub.Items[2].Checked = settings.GetSetting("Sub3Use", "bool", "false");
            lstSub.Items[3].Checked = settings.GetSetting("Sub4Use", "bool", "false");
            lstSub.Items[4].Checked = settings.GetSetting("Sub5Use", "bool", "false");
            lstSub.Items[5].Checked = settings.GetSetting("Sub6Use", "bool", "false");
            comboSubEncoding.Text = settings.GetSetting("AreenaSubEncoding", "string", "UTF-8 with BOM");
            checkSubtitlesDash.Checked = settings.GetSetting("SubtitlesReplaceDash", "bool", "false");

            txtAreenaTVLiveCustomFilename.Text = settings.GetSetting("AreenaTVLiveCustomName");
            checkAreenaTVLiveUseCustomFilename.Checked = settings.GetSetting("AreenaTVLiveUseCustomName", "bool", "false");
            txtAreenaTVLiveHdsdumpCustom.Text = settings.GetSetting("AreenaTVLiveHDSDumpCustom");
            checkAreenaTVLiveHdsdumpUseCustom.Checked = settings.GetSetting("AreenaTVLiveHDSDumpUseCustom", "bool", "false");
            txtAreenaTVLiveFFmpegCustom.Text = settings.GetSetting("AreenaTVLiveFFmpegCustom");
            checkAreenaTVLiveFFmpegUseCustom.Checked = settings.GetSetting("AreenaTVLiveFFmpegUseCustom", "bool", "false");

            txtAreenaTVLiveBatch.Text = settings.GetSetting("AreenaTVLiveBatch", "string", defaultBatchAreenaTVLive);
            checkAreenaTVLiveBatch.Checked = settings.GetSetting("UseAreenaTVLiveBatch", "bool", "false");

            // The three *Default text boxes are filled from the form's default fields on every
            // load, whatever is stored. Only the custom boxes below read saved values, with an
            // empty literal.
            txtAreenaTVLiveChannelsTV1Default.Text = defaultAreenaTVLiveChannelsTV1;
            txtAreenaTVLiveChannelsTV2Default.Text = defaultAreenaTVLiveChannelsTV2;
            txtAreenaTVLiveChannelsTeemaFemDefault.Text = defaultAreenaTVLiveChannelsTeemaFem;
            txtAreenaTVLiveChannelsTV1.Text = settings.GetSetting("AreenaTVLiveChannelsTV1", "string", "");
            txtAreenaTVLiveChannelsTV2.Text = settings.GetSetting("AreenaTVLiveChannelsTV2", "string", "");
            txtAreenaTVLiveChannelsTeemaFem.Text = settings.GetSetting("AreenaTVLiveChannelsTeemaFem", "string", "");
            // Whether the custom channel text is used is a separate stored bool. The custom text
            // loads even when this box is unchecked.
            checkAreenaTVLiveChannelsUseCustom.Checked = settings.GetSetting("AreenaTVLiveChannelsUseCustom", "bool", "false");

            txtAreenaRadioCustomFilename.Text = settings.GetSetting("AreenaRadioCustomName");
            checkAreenaRadioUseCustomFilename.Checked = settings.GetSetting("AreenaRadioUseCustomName", "bool", "false");
            txtAreenaRadioFFmpegCustom.Text = settings.GetSetting("AreenaRadioFFmpegCustom");
            checkAreenaRadioFFmpegUseCustom.Checked = settings.GetSetting("AreenaRadioFFmpegUseCustom", "bool", "false");

            txtAreenaRadioBatch.Text = settings.GetSetting("AreenaRadioBatch", "string", defaultBatchAreenaRadio);
            checkAreenaRadioBatch.Checked = settings.GetSetting("UseAreenaRadioBatch", "bool", "true");

            txtAreenaRadioIdArtist.Text = settings.GetSetting("AreenaRadioIdArtist", "string", "%program%");
            txtAreenaRadioIdAlbum.Text = settings.GetSetting("AreenaRadioIdAlbum", "string", "");
            txtAreenaRadioIdTitle.Text = settings.GetSetting("AreenaRadioIdTitle", "string", "<%title% - >%date%");
            txtAreenaRadioIdYear.Text = settings.GetSetting("AreenaRadioIdYear", "string", "%date%");
            txtAreenaRadioIdComment.Text = settings.GetSetting("AreenaRadioIdComment", "string", "%desc%");
            txtAreenaRadioIdGenre.Text = settings.GetSetting("AreenaRadioIdGenre", "string", "%channel%");
            checkAreenaRadioIdSaveIdPicture.Checked = settings.GetSetting("AreenaRadioSaveIdPicture", "bool", "true");
            checkAreenaRadioSavePicture.Checked = settings.GetSetting("AreenaRadioSavePicture", "bool", "false");
            checkAreenaRadioIdSaveDesc.Checked = settings.GetSetting("AreenaRadioSaveDesc", "bool", "false");

            txtAreenaRadioLiveCustomFilename.Text = settings.GetSetting("AreenaRadioLiveCustomName");
            checkAreenaRadioLiveUseCustomFilename.Checked = settings.GetSetting("AreenaRadioLiveUseCustomName", "bool", "false");
            txtAreenaRadioLiveFFmpegCustom.Text = settings.GetSetting("AreenaRadioLiveFFmpegCustom");
            checkAreenaRadioLiveFFmpegUseCustom.Checked = settings.GetSetting("AreenaRadioLiveFFmpegUseCustom", "bool", "false");

            txtAreenaRadioLiveBatch.Text = settings.GetSetting("AreenaRadioLiveBatch", "string", defaultBatchAreenaRadioLive);
            checkAreenaRadioLiveBatch.Checked = settings.GetSetting("UseAreenaRadioLiveBatch", "bool", "true");

            txtAreenaRadioLiveIdArtist.Text = settings.GetSetting("AreenaRadioLiveIdArtist", "string", "%schedulername%");
            txtAreenaRadioLiveIdAlbum.Text = settings.GetSetting("AreenaRadioLiveIdAlbum", "string", "");
            txtAreenaRadioLiveIdTitle.Text = settings.GetSetting("AreenaRadioLiveIdTitle", "string", "");
            txtAreenaRadioLiveIdYear.Text = settings.GetSetting("AreenaRadioLiveIdYear", "string", "%currentdate%");
            txtAreenaRadioLiveIdComment.Text = settings.GetSetting("AreenaRadioLiveIdComment", "string", "");
            txtAreenaRadioLiveIdGenre.Text = settings.GetSetting("AreenaRadioLiveIdGenre", "string", "%channel%");

            // The radio-channel default boxes follow the same rule as the TV ones: they come from
            // fields on every load and are never read from settings.
            txtAreenaRadioLiveChannelsRadio1Default.Text = defaultAreenaRadioLiveChannelsRadio1;
            txtAreenaRadioLiveChannelsRadioSuomiDefault.Text = defaultAreenaRadioLiveChannelsRadioSuomi;
            txtAreenaRadioLiveChannelsYleXDefault.Text = defaultAreenaRadioLiveChannelsYleX;
            txtAreenaRadioLiveChannelsPuheDefault.Text = defaultAreenaRadioLiveChannelsPuhe;
            txtAreenaRadioLiveChannelsX3MDefault.Text = defaultAreenaRadioLiveChannelsX3M;
            txtAreenaRadioLiveChannelsKlassinenDefault.Text = defaultAreenaRadioLiveChannelsKlassinen;
            txtAreenaRadioLiveChannelsVegaDefault.Text = defaultAreenaRadioLiveChannelsVega;

            // Each custom radio channel box reads its own key, with an empty string as its
            // literal.
            txtAreenaRadioLiveChannelsRadio1.Text = settings.GetSetting("AreenaRadioLiveChannelsRadio1", "string", "");
            txtAreenaRadioLiveChannelsRadioSuomi.Text = settings.GetSetting("AreenaRadioLiveChannelsRadioSuomi", "string", "");
            txtAreenaRadioLiveChannelsYleX.Text = settings.GetSetting("AreenaRadioLiveChannelsYleX", "string", "");
            txtAreenaRadioLiveChannelsPuhe.Text = settings.GetSetting("AreenaRadioLiveChannelsPuhe", "string", "");
            txtAreenaRadioLiveChannelsX3M.Text = settings.GetSetting("AreenaRadioLiveChannelsX3M", "string", "");
            txtAreenaRadioLiveChannelsKlassinen.Text = settings.GetSetting("AreenaRadioLiveChannelsKlassinen", "string", "");
            txtAreenaRadioLiveChannelsVega.Text = settings.GetSetting("AreenaRadioLiveChannelsVega", "string", "");
            checkAreenaRadioLiveChannelsUseCustom.Checked = settings.GetSetting("AreenaRadioLiveChannelsUseCustom", "bool", "false");

            txtElavaCustomFilename.Text = settings.GetSetting("ElavaArkistoCustomName");
            checkElavaUseCustomFilename.Checked = settings.GetSetting("ElavaArkistoUseCustomName", "bool", "false");
            checkElavaArkistoShortcut.Checked = settings.GetSetting("ElavaArkistoShortcut", "bool", "true");
            checkElavaArkistoArticle.Checked = settings.GetSetting("ElavaArkistoArticle", "bool", "true");
            // The shortcut and article file-name suffixes have literals that are appended text,
            // not full names.
            txtElavaArkistoShortcutFilename.Text = settings.GetSetting("ElavaArkistoShortcutFilename", "string", "_linkki");
            txtElavaArkistoArticleFilename.Text = settings.GetSetting("ElavaArkistoArticleFilename", "string", "_artikkeli");

            txtElavaHdsdumpCustom.Text = settings.GetSetting("ElavaArkistoHDSDumpCustom");
            checkElavaHdsdumpUseCustom.Checked = settings.GetSetting("ElavaArkistoHDSDumpUseCustom", "bool", "false");

            txtElavaBatch.Text = settings.GetSetting("ElavaArkistoBatch", "string", defaultBatchElavaArkisto);
            checkElavaBatch.Checked = settings.GetSetting("UseElavaArkistoBatch", "bool", "false");

            txtElavaArkistoRadioCustomFilename.Text = settings.GetSetting("ElavaArkistoRadioCustomName");
            checkElavaArkistoRadioUseCustomFilename.Checked = settings.GetSetting("ElavaArkistoRadioUseCustomName", "bool", "false");
            checkElavaArkistoRadioShortcut.Checked = settings.GetSetting("ElavaArkistoRadioShortcut", "bool", "true");
            checkElavaArkistoRadioArticle.Checked = settings.GetSetting("ElavaArkistoRadioArticle", "bool", "true");
            txtElavaArkistoRadioShortcutFilename.Text = settings.GetSetting("ElavaArkistoRadioShortcutFilename", "string", "_linkki");
            txtElavaArkistoRadioArticleFilename.Text = settings.GetSetting("ElavaArkistoRadioArticleFilename", "string", "_artikkeli");
            txtElavaArkistoRadioRtmpdumpCustom.Text = settings.GetSetting("ElavaArkistoRadioRTMPDumpCustom");
            checkElavaArkistoRadioRtmpdumpUseCustom.Checked = settings.GetSetting("ElavaArkistoRadioRTMPDumpUseCustom", "bool", "false");

            // This batch box uses defaultBatchAreenaRadio as its literal, the same default field
            // as the Areena radio batch box.
            txtElavaArkistoRadioBatch.Text = settings.GetSetting("ElavaArkistoRadioBatch", "string", defaultBatchAreenaRadio);
            checkElavaArkistoRadioBatch.Checked = settings.GetSetting("UseElavaArkistoRadioBatch", "bool", "true");

            txtElavaArkistoRadioIdArtist.Text = settings.GetSetting("ElavaArkistoRadioIdArtist", "string", "%program%");
            txtElavaArkistoRadioIdAlbum.Text = settings.GetSetting("ElavaArkistoRadioIdAlbum", "string", "");
            txtElavaArkistoRadioIdTitle.Text = settings.GetSetting("ElavaArkistoRadioIdTitle", "string", "<%title% - >%date%");
            txtElavaArkistoRadioIdYear.Text = settings.GetSetting("ElavaArkistoRadioIdYear", "string", "%date%");
            txtElavaArkistoRadioIdComment.Text = settings.GetSetting("ElavaArkistoRadioIdComment", "string", "%desc%");
            txtElavaArkistoRadioIdGenre.Text = settings.GetSetting("ElavaArkistoRadioIdGenre", "string", "");
            checkElavaArkistoRadioSaveIdPicture.Checked = settings.GetSetting("ElavaArkistoRadioSaveIdPicture", "bool", "true");
            checkElavaArkistoRadioSavePicture.Checked = settings.GetSetting("ElavaArkistoRadioSavePicture", "bool", "false");
            checkElavaArkistoRadioSaveDesc.Checked = settings.GetSetting("ElavaArkistoRadioSaveDesc", "bool", "false");

            txtRuutuCustomFilename.Text = settings.GetSetting("RuutuCustomName");
            checkRuutuUseCustomFilename.Checked = settings.GetSetting("RuutuUseCustomName", "bool", "false");
            checkRuutuPadEpisode.Checked = settings.GetSetting("RuutuPadEpisode", "bool", "true");

            txtRuutuCustomSeriesFilename.Text = settings.GetSetting("RuutuCustomSeriesName");
            checkRuutuUseCustomSeriesFilename.Checked = settings.GetSetting("RuutuUseCustomSeriesName", "bool", "false");

            txtRuutuFfmpegCustom.Text = settings.GetSetting("RuutuFFmpegCustom");
            checkRuutuFfmpegUseCustom.Checked = settings.GetSetting("RuutuFFmpegUseCustom", "bool", "false");

            txtRuutuBatch.Text = settings.GetSetting("RuutuBatch", "string", defaultBatchRuutu);
            checkRuutuBatch.Checked = settings.GetSetting("UseRuutuBatch", "bool", "false");

            // Ruuto's custom resolution uses the same 9999 literal and range rule as the Areena
            // one, and its six resolution buttons follow the same one-bool-per-button pattern.
            numericRuutuQualityResolutionCustom.Value = settings.GetSetting("RuutuQualityResolutionCustom", "int", "9999");
            radioRuutuQualityResolutionCustom.Checked = settings.GetSetting("RuutuQualityResolutionCustomChecked", "bool", "false");
            radioRuutuQualityResolution1080.Checked = settings.GetSetting("RuutuQualityResolution1080Checked", "bool", "true");
            radioRuutuQualityResolution720.Checked = settings.GetSetting("RuutuQualityResolution720Checked", "bool", "false");
            radioRuutuQualityResolution576.Checked = settings.GetSetting("RuutuQualityResolution576Checked", "bool", "false");
            radioRuutuQualityResolution480.Checked = settings.GetSetting("RuutuQualityResolution480Checked", "bool", "false");
            radioRuutuQualityResolution360.Checked = settings.GetSetting("RuutuQualityResolution360Checked", "bool", "false");

            txtSuplaCustomFilename.Text = settings.GetSetting("SuplaCustomName");
            checkSuplaUseCustomFilename.Checked = settings.GetSetting("SuplaUseCustomName", "bool", "false");
            checkSuplaPadEpisode.Checked = settings.GetSetting("SuplaPadEpisode", "bool", "true");

            txtSuplaFfmpegCustom.Text = settings.GetSetting("SuplaFFmpegCustom");
            checkSuplaFfmpegUseCustom.Checked = settings.GetSetting("SuplaFFmpegUseCustom", "bool", "false");

            // The Supla batch box reads from the form's defaultBatchSupla field, and its checkbox
            // has "true" as its literal, unlike most of the video batch options.
            txtSuplaBatch.Text = settings.GetSetting("SuplaBatch", "string", defaultBatchSupla);
            checkSuplaBatch.Checked = settings.GetSetting("UseSuplaBatch", "bool", "true");

            txtSuplaIdArtist.Text = settings.GetSetting("SuplaIdArtist", "string", "%program%");
            txtSuplaIdAlbum.Text = settings.GetSetting("SuplaIdAlbum", "string", "");
            txtSuplaIdTitle.Text = settings.GetSetting("SuplaIdTitle", "string", "<%title% - >%date%");
            txtSuplaIdYear.Text = settings.GetSetting("SuplaIdYear", "string", "%date%");
            txtSuplaIdComment.Text = settings.GetSetting("SuplaIdComment", "string", "%desc%");
            txtSuplaIdGenre.Text = settings.GetSetting("SuplaIdGenre", "string", "%channel%");
            checkSuplaIdSaveIdPicture.Checked = settings.GetSetting("SuplaSaveIdPicture", "bool", "true");
            checkSuplaIdSavePicture.Checked = settings.GetSetting("SuplaSavePicture", "bool", "false");
            checkSuplaIdSaveDesc.Checked = settings.GetSetting("SuplaSaveDesc", "bool", "false");

            // The multiple-instance option is not read from the settings store. It is derived from
            // whether a file named ".allowMultipleInstances" exists in appDir.
            string checkFile = Path.Combine(appDir, ".allowMultipleInstances");
            try
            {
                // The checkbox simply mirrors the file's presence: present gives checked, and
                // absent gives unchecked.
                if (File.Exists(checkFile))
                {
                    checkMultiple.Checked = true;
                }
                else
                {
                    checkMultiple.Checked = false;
                }
            }
            catch (Exception e)
            {
                // A failure here is logged with its message and stack trace, and the load carries
                // on. checkMultiple then keeps whatever state it had, and settingsLoaded is still
                // set below.
                Log.AddError(e.Message, e.StackTrace);
            }

            // This is reached only when every step above has either succeeded or been caught by
            // the try block just before, so a true value means the controls are fully filled.
            settingsLoaded = true;
        }
    }
}
