/*
 * Copies the current state of the settings form's controls into the shared `settings` store as
 * strings, then makes one final `WriteSettings` call. After that it creates or deletes a marker
 * file in the application folder, depending on one checkbox. Check boxes and radio buttons become
 * "True"/"False" text. Numeric boxes become their decimal text. List views are flattened into
 * delimited strings: replacement pairs, colors, hotkeys, genres and subtitle languages.
 * `OpenSettings` must come first and `WriteSettings` last. The hotkey section also relies on the
 * `oldHotkeyCount` field to remove keys that the current list no longer covers.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace FlickFetch
{
	public partial class FormSettings : System.Windows.Forms.Form, IMessageFilter
	{
		#region Private Methods
		/// <summary>
		/// Reads controls directly, so it has to run on the thread that owns the form, as WinForms
		/// requires. Only the hotkey block and the marker-file block catch exceptions. A throw
		/// anywhere else, for example a color row with a null Tag or a subtitle list shorter than
		/// six rows, leaves the method before `WriteSettings` is reached.
		/// </summary>
		void saveConfig()
		{
			// Paired with the `WriteSettings` call near the end. All the `SetSetting` calls in
			// between are made against the store opened here, and none of them is followed by its
			// own write.
			settings.OpenSettings();

			// The language is stored as the combo box's visible text, not its index. Whatever
			// reads it back has to match the text itself.
			settings.SetSetting("Language", this.comboLanguage.Text);
			settings.SetSetting("VideoFolder", this.txtFolder.Text);
			// `bool.ToString()` produces "True" or "False". That is the form every flag in this
			// method is saved in, so the reader must parse those exact words.
			settings.SetSetting("StartMinimized", this.checkStartMinimized.Checked.ToString());
			settings.SetSetting("TrayIcon", this.checkTrayIcon.Checked.ToString());
			settings.SetSetting("MinimizeToTray", this.checkMinimizeToTray.Checked.ToString());
			settings.SetSetting("Balloon", this.checkBalloon.Checked.ToString());
			settings.SetSetting("ShowLinks", this.checkShowLinks.Checked.ToString());
			settings.SetSetting("DontShowDRMWarning", this.checkDRM.Checked.ToString());
			settings.SetSetting("MonitorClipboard", this.checkMonitorClip.Checked.ToString());
			settings.SetSetting("MonitorClipboardToggle", this.checkMonitorClipToggle.Checked.ToString());
			settings.SetSetting("MonitorClipboardActivateMainWindow", this.checkPopMainWindow.Checked.ToString());
			settings.SetSetting("MonitorClipboardActivateOnlyWhenMinimized", this.checkPopMinimizedOnly.Checked.ToString());
			settings.SetSetting("RememberWindow", this.checkRememberWindow.Checked.ToString());
			settings.SetSetting("RememberSize", this.checkRememberSize.Checked.ToString());
			settings.SetSetting("KeepOnTop", this.checkKeepOnTop.Checked.ToString());
			settings.SetSetting("UseDescLimit", this.checkDescLimit.Checked.ToString());
			// `NumericUpDown.Value` is a decimal. Its `ToString()` follows the current culture, so
			// a fractional value may be written with either a comma or a dot as the separator.
			settings.SetSetting("DescLimit", this.numericDescLimit.Value.ToString());

			//	<:REPLACE_FROM:>string</:REPLACE_FROM:>
			//	<:REPLACE_TO:>string</:REPLACE_TO:>

			string rstr = "";
			// Each row becomes one FROM/TO tag pair, and the pairs are joined with nothing between
			// them. For rows ("a","b") and ("c","d") the value is
			// `<:REPLACE_FROM:>a</:REPLACE_FROM:><:REPLACE_TO:>b</:REPLACE_TO:><:REPLACE_FROM:>c</:REPLACE_FROM:><:REPLACE_TO:>d</:REPLACE_TO:>`.
			// An empty list stores "".
			foreach (ListViewItem item in this.lstReplace.Items)
			{
				// `SubItems[0]` is the row's own text and `SubItems[1]` is its first extra column.
				// Every row therefore needs at least two columns, or the indexer throws and the
				// save stops here. The texts are inserted unchanged, so only the marker tags
				// separate one pair from the next.
				rstr += "<:REPLACE_FROM:>" + item.SubItems[0].Text + "</:REPLACE_FROM:>" +
						"<:REPLACE_TO:>" + item.SubItems[1].Text + "</:REPLACE_TO:>";
			}
			settings.SetSetting("Replace", rstr);

			// Paired flags follow, each written separately. Each plain key stands next to a
			// "Series" key taken from a different checkbox.
			settings.SetSetting("SaveDesc", this.checkSaveDesc.Checked.ToString());
			settings.SetSetting("SaveSeriesDesc", this.checkSaveSeriesDesc.Checked.ToString());
			settings.SetSetting("SaveAddress", this.checkSaveAddress.Checked.ToString());
			settings.SetSetting("SaveSeriesAddress", this.checkSaveSeriesAddress.Checked.ToString());
			settings.SetSetting("SavePicture", this.checkSavePicture.Checked.ToString());
			settings.SetSetting("SaveSeriesPicture", this.checkSaveSeriesPicture.Checked.ToString());
			// The four character-replacement options are independent checkboxes, so any
			// combination of them can be stored as True.
			settings.SetSetting("ReplaceSpaces", this.checkReplaceSpacesUnder.Checked.ToString());
			settings.SetSetting("ReplaceSpacesDots", this.checkReplaceSpacesDots.Checked.ToString());
			settings.SetSetting("ReplaceColon", this.checkReplaceColon.Checked.ToString());
			settings.SetSetting("ReplaceSpecialChars", this.checkReplaceSpecialChars.Checked.ToString());

			// The enable flag and the numeric limit are kept as two keys. The limit is saved even
			// when the flag is False, so it survives the option being switched off.
			settings.SetSetting("UseVariableLimit", this.checkVariableLimit.Checked.ToString());
			settings.SetSetting("VariableLimit", this.numericVariableLimit.Value.ToString());

			// These three window-memory options share a "Database" prefix in their key names, even
			// though the control names put "Database" at the end.
			settings.SetSetting("DatabaseRememberWindow", this.checkRememberWindowDatabase.Checked.ToString());
			settings.SetSetting("DatabaseRememberSize", this.checkRememberSizeDatabase.Checked.ToString());
			settings.SetSetting("DatabaseRememberColumns", this.checkDatabaseRememberColumns.Checked.ToString());

			settings.SetSetting("KeepDatabase", this.checkKeepDatabase.Checked.ToString());
			// Each radio button of a choice is saved as its own flag rather than as one value
			// naming the selected option. A reader has to find the key that is True.
			settings.SetSetting("DatabaseAgain", this.radioDatabaseAgain.Checked.ToString());
			settings.SetSetting("DatabaseSkip", this.radioDatabaseSkip.Checked.ToString());
			settings.SetSetting("DatabaseAsk", this.radioDatabaseAsk.Checked.ToString());
			settings.SetSetting("DatabaseAgainList", this.radioDatabaseAgainList.Checked.ToString());
			settings.SetSetting("DatabaseSkipList", this.radioDatabaseSkipList.Checked.ToString());
			settings.SetSetting("DatabaseAskList", this.radioDatabaseAskList.Checked.ToString());
			// Folder and file are stored as two separate text keys. They are not combined into a
			// path here.
			settings.SetSetting("DatabaseFolder", this.txtDBFolder.Text);
			settings.SetSetting("DatabaseFile", this.txtDBFile.Text);

			// Each row's Tag selects which pair of keys its values go to. Column 1 (the color
			// text) is stored as displayed, while column 2 passes through `saveStyle` first. A row
			// whose Tag matches none of the names below is ignored. A row with a null Tag throws
			// at `ToString()` and ends the save before anything is written.
			foreach (ListViewItem item in this.lstColors.Items)
			{
				// These are independent `if` statements, not an `else if` chain. Because the names
				// differ, each row still matches at most one branch. If two rows share a Tag, both
				// write the same keys and the later row's calls run last.
				if (item.Tag.ToString() == "plNewEpisodesFound")
				{
					settings.SetSetting("ColorProgramListNewEpisodesFound", item.SubItems[1].Text);
					settings.SetSetting("StyleProgramListNewEpisodesFound", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "plDisabledEpisodes")
				{
					settings.SetSetting("ColorProgramListDisabledEpisodes", item.SubItems[1].Text);
					settings.SetSetting("StyleProgramListDisabledEpisodes", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "elSelectedNotDownloaded")
				{
					settings.SetSetting("ColorEpisodeListSelectedNotDownloaded", item.SubItems[1].Text);
					settings.SetSetting("StyleEpisodeListSelectedNotDownloaded", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "elSelectedDownloaded")
				{
					settings.SetSetting("ColorEpisodeListSelectedDownloaded", item.SubItems[1].Text);
					settings.SetSetting("StyleEpisodeListSelectedDownloaded", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "elUnselectedNotDownloaded")
				{
					settings.SetSetting("ColorEpisodeListUnselectedNotDownloaded", item.SubItems[1].Text);
					settings.SetSetting("StyleEpisodeListUnselectedNotDownloaded", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "elUnselectedDownloaded")
				{
					settings.SetSetting("ColorEpisodeListUnselectedDownloaded", item.SubItems[1].Text);
					settings.SetSetting("StyleEpisodeListUnselectedDownloaded", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "mwAddedToList")
				{
					settings.SetSetting("ColorMainWindowAddedToList", item.SubItems[1].Text);
					settings.SetSetting("StyleMainWindowAddedToList", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "mwName")
				{
					settings.SetSetting("ColorMainWindowName", item.SubItems[1].Text);
					settings.SetSetting("StyleMainWindowName", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "mwNormal")
				{
					settings.SetSetting("ColorMainWindowNormal", item.SubItems[1].Text);
					settings.SetSetting("StyleMainWindowNormal", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "mwSubtitles")
				{
					settings.SetSetting("ColorMainWindowSubtitles", item.SubItems[1].Text);
					settings.SetSetting("StyleMainWindowSubtitles", saveStyle(item.SubItems[2].Text));
				}
				if (item.Tag.ToString() == "mwError")
				{
					settings.SetSetting("ColorMainWindowError", item.SubItems[1].Text);
					settings.SetSetting("StyleMainWindowError", saveStyle(item.SubItems[2].Text));
				}
			}

			// Each custom icon and name is stored as an enable flag plus its text. The text is
			// kept even when its flag is off.
			settings.SetSetting("UseCustomAppIcon", this.checkUseCustomAppIcon.Checked.ToString());
			settings.SetSetting("UseCustomNotifyIcon", this.checkUseCustomNotifyIcon.Checked.ToString());
			settings.SetSetting("UseCustomAppName", this.checkUseCustomAppName.Checked.ToString());
			settings.SetSetting("CustomAppIcon", this.txtUseCustomAppIcon.Text);
			settings.SetSetting("CustomNotifyIcon", this.txtUseCustomNotifyIcon.Text);
			settings.SetSetting("CustomAppName", this.txtUseCustomAppName.Text);

			// These main-window behavior flags are saved as plain "True"/"False" values, like the
			// other checkboxes.
			settings.SetSetting("ClearDownloaded", this.checkClearDownloaded.Checked.ToString());
			settings.SetSetting("Terminate", this.checkTerminate.Checked.ToString());
			settings.SetSetting("RememberColumns", this.checkRememberColumns.Checked.ToString());
			settings.SetSetting("AutoSizeColumns", this.checkAutoSizeColumns.Checked.ToString());
			settings.SetSetting("AutoSave", this.checkAutoSave.Checked.ToString());

			settings.SetSetting("UseProgressBar", this.checkUseProgressBar.Checked.ToString());

			// Six radio buttons are saved as six flags. Normally one of them is True, and that key
			// tells the reader which option was chosen.
			settings.SetSetting("ShowNone", this.radioNone.Checked.ToString());
			settings.SetSetting("ShowShutDown", this.radioShutDown.Checked.ToString());
			settings.SetSetting("ShowHibernate", this.radioHibernate.Checked.ToString());
			settings.SetSetting("ShowSleep", this.radioSleep.Checked.ToString());
			settings.SetSetting("ShowLogOff", this.radioLogOff.Checked.ToString());
			settings.SetSetting("ShowCloseFlickFetch", this.radioCloseFF.Checked.ToString());

			// The queue location is split into folder and file keys, the same pattern used for the
			// database, scheduler and program list.
			settings.SetSetting("QueueSaveFolder", this.txtQFolder.Text);
			settings.SetSetting("QueueSaveFile", this.txtQFile.Text);
			settings.SetSetting("RememberWindowDownloader", this.checkRememberWindowDownloader.Checked.ToString());

			settings.SetSetting("LeaveOpen", this.checkLeaveOpen.Checked.ToString());
			settings.SetSetting("ShowConsole", this.checkShowConsole.Checked.ToString());

			// The downloader window options get their own keys. They are separate from the main
			// window's `KeepOnTop` and minimized settings.
			settings.SetSetting("DownloaderKeepOnTop", this.checkKeepOnTopDownloader.Checked.ToString());
			settings.SetSetting("Overwrite", this.checkOverwrite.Checked.ToString());
			settings.SetSetting("DownloaderMinimized", this.checkDownloaderMinimized.Checked.ToString());
			settings.SetSetting("DownloaderHidden", this.checkDownloaderHidden.Checked.ToString());

			settings.SetSetting("LiveRecordMinimized", this.checkLiveRecordMinimized.Checked.ToString());
			settings.SetSetting("Log", this.checkLog.Checked.ToString());

			// The retry flag and retry count are written together. The count is kept even when
			// restarting is disabled.
			settings.SetSetting("RestartOnFFmpegErrors", this.checkRestartErrors.Checked.ToString());
			settings.SetSetting("Retries", this.numericRetries.Value.ToString());

			settings.SetSetting("Timeout", this.numericTimeout.Value.ToString());

			// Icon size is saved as three separate flags, one per radio button.
			settings.SetSetting("Icon32", this.radioIcon32.Checked.ToString());
			settings.SetSetting("Icon24", this.radioIcon24.Checked.ToString());
			settings.SetSetting("Icon16", this.radioIcon16.Checked.ToString());

			// Derives a separator-free integer string from the percentage. A whole value such as
			// "95" has ",0" appended and becomes "950". "95.5" or "95,5" becomes "955". So the
			// result is the value times ten only while the box shows at most one decimal. A value
			// such as 95.25 would give "9525".
			string percentIntStr = this.numericPercentOk.Value.ToString();
			if (!percentIntStr.Contains(",") && !percentIntStr.Contains("."))
			{
				percentIntStr += ",0";
			}
			// Both separators are removed, so the result is the same whichever separator the
			// culture produced in the text above.
			percentIntStr = percentIntStr.Replace(".", "").Replace(",", "");
			// `PercentOk` keeps the culture-formatted original, while `PercentOkInt` holds the
			// derived integer string. Both are written so a reader can use either form.
			settings.SetSetting("PercentOk", this.numericPercentOk.Value.ToString());
			settings.SetSetting("PercentOkInt", percentIntStr);

			// The scheduler window options and its file location are saved the same way as the
			// other secondary windows.
			settings.SetSetting("SchedulerRememberWindow", this.checkRememberWindowScheduler.Checked.ToString());
			settings.SetSetting("SchedulerRememberSize", this.checkRememberSizeScheduler.Checked.ToString());
			settings.SetSetting("SchedulerKeepOnTop", this.checkKeepOnTopScheduler.Checked.ToString());
			settings.SetSetting("SchedulerFolder", this.txtSFolder.Text);
			settings.SetSetting("SchedulerFile", this.txtSFile.Text);

			// The program-list block covers window memory, column handling, and two folder/file
			// pairs: one for the list and one for its filter.
			settings.SetSetting("ProgramListRememberWindow", this.checkRememberWindowProgramList.Checked.ToString());
			settings.SetSetting("ProgramListRememberSize", this.checkRememberSizeProgramList.Checked.ToString());
			settings.SetSetting("ProgramListRememberColumns", this.checkProgramListRememberColumns.Checked.ToString());
			settings.SetSetting("ProgramListAutoSizeColumns", this.checkProgramListAutoSizeColumns.Checked.ToString());
			settings.SetSetting("ProgramListKeepOnTop", this.checkKeepOnTopProgramList.Checked.ToString());
			settings.SetSetting("GetAreenaNames", this.checkGetAreenaNames.Checked.ToString());
			settings.SetSetting("ProgramListFolder", this.txtPLFolder.Text);
			settings.SetSetting("ProgramListFile", this.txtPLFile.Text);
			settings.SetSetting("ProgramListFilterFolder", this.txtPLFilterFolder.Text);
			settings.SetSetting("ProgramListFilterFile", this.txtPLFilterFile.Text);

			// The timer value is a culture-formatted decimal, like the other numeric boxes.
			settings.SetSetting("ManualTimer", this.numericTimer.Value.ToString());
			settings.SetSetting("SkipKatsottavissaUlkomailla", this.checkUlkomailla.Checked.ToString());

			// The episode-list and info-window blocks only store window-memory and on-top flags,
			// and the info window has no column or on-top key.
			settings.SetSetting("EpisodeListRememberWindow", this.checkRememberWindowEpisodeList.Checked.ToString());
			settings.SetSetting("EpisodeListRememberSize", this.checkRememberSizeEpisodeList.Checked.ToString());
			settings.SetSetting("EpisodeListKeepOnTop", this.checkKeepOnTopEpisodeList.Checked.ToString());
			settings.SetSetting("EpisodeListRememberColumns", this.checkEpisodeListRememberColumns.Checked.ToString());

			settings.SetSetting("InfoWindowRememberWindow", this.checkRememberWindowInfoWindow.Checked.ToString());
			settings.SetSetting("InfoWindowRememberSize", this.checkRememberSizeInfoWindow.Checked.ToString());

			// The update and missing-file checks are separate flags for the application and for
			// the downloaders.
			settings.SetSetting("CheckUpdates", this.checkUpdates.Checked.ToString());
			settings.SetSetting("UpdateDownloaders", this.checkDownloaderUpdates.Checked.ToString());
			settings.SetSetting("CheckMissing", this.checkMissing.Checked.ToString());
			settings.SetSetting("CheckMissingDownloaders", this.checkMissingDownloaders.Checked.ToString());
			settings.SetSetting("ShowNews", this.checkShowNews.Checked.ToString());

			// The custom date formats are stored as raw text next to their enable flags. The text
			// is not validated here.
			settings.SetSetting("UseCustomVideoDate", this.checkUseCustomVideoDateString.Checked.ToString());
			settings.SetSetting("CustomVideoDate", this.txtCustomVideoDateString.Text);
			settings.SetSetting("UseCustomCurrentDate", this.checkUseCustomCurrentDateString.Checked.ToString());
			settings.SetSetting("CustomCurrentDate", this.txtCustomCurrentDateString.Text);

			settings.SetSetting("HotkeyWarning", this.checkGlobalKeyWarning.Checked.ToString());

			// Any exception in the hotkey section is logged and swallowed. Hotkeys after the
			// failing one, and the erasure of stale keys, are then skipped, but the rest of the
			// save goes on.
			try
			{
				int hotkeyCount = this.lstHotkeys.Items.Count;
				// The count is written before the entries, so the stored count always matches the
				// number of `Hotkey`N keys written below when no exception occurs.
				settings.SetSetting("HotkeyCount", hotkeyCount.ToString());
				for (int i = 0; i < hotkeyCount; i++)
				{
					// `isHotkey` is true only for the first sub-item. That first one is the row's
					// own text, which is why it is turned into an action through
					// `HotkeyActions.GetAction`.
					bool isHotkey = true;
					string hotkeyStr = "";
					// For a row whose texts are "A", "B", "C", the stored value is
					// `GetAction("A")` followed by "|B|C". A row with only its own text stores
					// just the mapped action.
					foreach (ListViewItem.ListViewSubItem item in this.lstHotkeys.Items[i].SubItems)
					{
						if (isHotkey)
						{
							hotkeyStr = HotkeyActions.GetAction(item.Text);
						}
						else
						{
							hotkeyStr += "|" + item.Text;
						}
						isHotkey = false;
					}
					// Keys run from `Hotkey0` to `Hotkey`(count−1), in list order, so reordering
					// the list renumbers the keys.
					settings.SetSetting("Hotkey" + i.ToString(), hotkeyStr);
				}
				// `oldHotkeyCount` is the number of hotkeys that existed before this save. If it
				// was 5 and the list now has 3, `Hotkey3` and `Hotkey4` are erased so no leftover
				// entries remain past the new count.
				if (this.oldHotkeyCount > hotkeyCount)
				{
					for (int i = hotkeyCount; i < this.oldHotkeyCount; i++)
					{
						settings.EraseSetting("Hotkey" + i.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}

			// Genres are flattened into "name|a;b|x|y" records joined by "##GENRE##". A row named
			// "Drama" whose Tag is "a⏎b|x|y" produces exactly that record. A second valid row is
			// appended after a "##GENRE##" separator.
			string GENRE_SPLIT = "##GENRE##";
			string LIST_SPLIT = ";";
			string genreSTR = "";
			foreach (ListViewItem item in this.lstGenre.Items)
			{
				// Rows with a null or empty Tag, or a Tag without "|", are skipped instead of
				// being stored with missing fields.
				if (item.Tag != null && item.Tag.ToString() != "" && item.Tag.ToString().Contains("|"))
				{
					// "##GENRE##" is stripped from both the Tag and the name, so an entry cannot
					// contain the text that separates records.
					string value = item.Tag.ToString().Replace(GENRE_SPLIT, "");
					string name = item.Text.Replace(GENRE_SPLIT, "");

					List<string> tarr = value.Split('|').ToList();
					// Only Tags that split into exactly three fields are kept. A Tag with an extra
					// "|" gives four or more fields and is dropped.
					if (tarr.Count == 3)
					{
						// The separator goes only between records, so the result has none at its
						// start or end. An empty list stores "".
						if (genreSTR != "")
							genreSTR += GENRE_SPLIT;

						// Line breaks inside the first field become ";". That keeps each record on
						// one line and lets the "|" split work when the value is read back.
						genreSTR +=
							name +
							"|" +
							tarr[0].Replace(System.Environment.NewLine, LIST_SPLIT) +
							"|" +
							tarr[1] +
							"|" +
							tarr[2];
					}
				}
			}

			settings.SetSetting("Genres", genreSTR);

			// Source and destination template texts are stored as they are, in pairs, for movies,
			// series, seasons and episodes.
			settings.SetSetting("TemplateSourceMovies", this.txtInputMovies.Text);
			settings.SetSetting("TemplateDestinationMovies", this.txtOutputMovies.Text);
			settings.SetSetting("TemplateSourceSeries", this.txtInputSeries.Text);
			settings.SetSetting("TemplateDestinationSeries", this.txtOutputSeries.Text);
			settings.SetSetting("TemplateSourceSeasons", this.txtInputSeasons.Text);
			settings.SetSetting("TemplateDestinationSeasons", this.txtOutputSeasons.Text);
			settings.SetSetting("TemplateSourceEpisodes", this.txtInputEpisodes.Text);
			settings.SetSetting("TemplateDestinationEpisodes", this.txtOutputEpisodes.Text);

			// The multi-line file list is stored as a single line, with each line break replaced
			// by "#LF#". A reader has to swap "#LF#" back to restore the lines.
			settings.SetSetting("KeepAliveFiles", this.txtKeepAliveFiles.Text.Replace(Environment.NewLine, "#LF#"));
			settings.SetSetting("KeepAliveTime", this.numericSaveEvery.Value.ToString());

			// The two idle-prevention options are independent flags.
			settings.SetSetting("DisableSystemIdle", this.checkDisableSystemIdle.Checked.ToString());
			settings.SetSetting("DisableDisplayIdle", this.checkDisableDisplayIdle.Checked.ToString());

			// Each source block below follows the same pattern: a default text, a custom text and
			// a "UseCustom" flag. Both texts are saved whichever one is active.
			settings.SetSetting("AreenaDefaultName", this.txtAreenaDefaultFilename.Text);
			settings.SetSetting("AreenaCustomName", this.txtAreenaCustomFilename.Text);
			settings.SetSetting("AreenaUseCustomName", this.checkAreenaUseCustomFilename.Checked.ToString());
			settings.SetSetting("AreenaPadEpisode", this.checkAreenaPadEpisode.Checked.ToString());

			settings.SetSetting("AreenaCustomSeriesName", this.txtAreenaCustomSeriesFilename.Text);
			settings.SetSetting("AreenaUseCustomSeriesName", this.checkAreenaUseCustomSeriesFilename.Checked.ToString());

			// The command-line texts are handled the same way as the filenames: default and custom
			// are kept side by side, and a flag picks between them.
			settings.SetSetting("AreenaFFmpegDefault", this.txtAreenaFFmpegDefault.Text);
			settings.SetSetting("AreenaFFmpegCustom", this.txtAreenaFFmpegCustom.Text);
			settings.SetSetting("AreenaFFmpegUseCustom", this.checkAreenaFFmpegUseCustom.Checked.ToString());
			settings.SetSetting("AreenaFFmpegSubtitles", this.txtAreenaFFmpegSubtitles.Text);

			settings.SetSetting("AreenaHDSDumpDefault", this.txtAreenaHdsdumpDefault.Text);
			settings.SetSetting("AreenaHDSDumpCustom", this.txtAreenaHdsdumpCustom.Text);
			settings.SetSetting("AreenaHDSDumpUseCustom", this.checkAreenaHdsdumpUseCustom.Checked.ToString());

			// Three quality radio buttons, saved as three flags, plus a free-text parameter field.
			settings.SetSetting("AreenaTVQualityHDSDumpHighest", this.radioAreenaTVQualityHDSDumpHigh.Checked.ToString());
			settings.SetSetting("AreenaTVQualityHDSDumpMedium", this.radioAreenaTVQualityHDSDumpMedium.Checked.ToString());
			settings.SetSetting("AreenaTVQualityHDSDumpLowest", this.radioAreenaTVQualityHDSDumpLow.Checked.ToString());
			settings.SetSetting("AreenaTVQualityHDSDumpParameters", this.txtAreenaTVQualityHDSDumpParameters.Text);

			// The bitrate for each resolution is saved even when that resolution is not selected.
			// The six "…Checked" flags that follow record which resolution radio button is chosen.
			settings.SetSetting("AreenaQualityResolutionCustom", this.numericAreenaQualityResolutionCustom.Value.ToString());
			settings.SetSetting("AreenaQualityBitrateCustom", this.numericAreenaQualityBitrateCustom.Value.ToString());
			settings.SetSetting("AreenaQualityBitrate1080", this.numericAreenaQualityBitrate1080.Value.ToString());
			settings.SetSetting("AreenaQualityBitrate720", this.numericAreenaQualityBitrate720.Value.ToString());
			settings.SetSetting("AreenaQualityBitrate576", this.numericAreenaQualityBitrate576.Value.ToString());
			settings.SetSetting("AreenaQualityBitrate480", this.numericAreenaQualityBitrate480.Value.ToString());
			settings.SetSetting("AreenaQualityBitrate360", this.numericAreenaQualityBitrate360.Value.ToString());
			settings.SetSetting("AreenaQualityResolutionCustomChecked", this.radioAreenaQualityResolutionCustom.Checked.ToString());
			settings.SetSetting("AreenaQualityResolution1080Checked", this.radioAreenaQualityResolution1080.Checked.ToString());
			settings.SetSetting("AreenaQualityResolution720Checked", this.radioAreenaQualityResolution720.Checked.ToString());
			settings.SetSetting("AreenaQualityResolution576Checked", this.radioAreenaQualityResolution576.Checked.ToString());
			settings.SetSetting("AreenaQualityResolution480Checked", this.radioAreenaQualityResolution480.Checked.ToString());
			settings.SetSetting("AreenaQualityResolution360Checked", this.radioAreenaQualityResolution360.Checked.ToString());

			// The batch text and its enable flag are stored together, the same shape used by every
			// batch option further down.
			settings.SetSetting("AreenaBatch", this.txtAreenaBatch.Text);
			settings.SetSetting("UseAreenaBatch", this.checkAreenaBatch.Checked.ToString());

			settings.SetSetting("AllSubtitles", this.checkAllSubtitles.Checked.ToString());
			settings.SetSetting("Subtitles", this.checkSubtitles.Checked.ToString());
			settings.SetSetting("SubtitlesAddExtension", this.checkSubtitlesAddExt.Checked.ToString());
			settings.SetSetting("SubtitlesAddInsideVideo", this.checkAddSubtitlesToVideo.Checked.ToString());
			// Reads fixed indices 0–5, so `lstSub` must have at least six rows. These lines are
			// outside any try block, so a shorter list throws and the method exits before
			// `WriteSettings`.
			settings.SetSetting("Sub1", this.lstSub.Items[0].Text);
			settings.SetSetting("Sub2", this.lstSub.Items[1].Text);
			settings.SetSetting("Sub3", this.lstSub.Items[2].Text);
			settings.SetSetting("Sub4", this.lstSub.Items[3].Text);
			settings.SetSetting("Sub5", this.lstSub.Items[4].Text);
			settings.SetSetting("Sub6", this.lstSub.Items[5].Text);
			// Each row's check state is stored under a separate "Use" key, indexed the same way as
			// the text keys above.
			settings.SetSetting("Sub1Use", this.lstSub.Items[0].Checked.ToString());
			settings.SetSetting("Sub2Use", this.lstSub.Items[1].Checked.ToString());
			settings.SetSetting("Sub3Use", this.lstSub.Items[2].Checked.ToString());
			settings.SetSetting("Sub4Use", this.lstSub.Items[3].Checked.ToString());
			settings.SetSetting("Sub5Use", this.lstSub.Items[4].Checked.ToString());
			settings.SetSetting("Sub6Use", this.lstSub.Items[5].Checked.ToString());
			// The encoding is stored as the combo box's visible text.
			settings.SetSetting("AreenaSubEncoding", this.comboSubEncoding.Text);
			settings.SetSetting("SubtitlesReplaceDash", this.checkSubtitlesDash.Checked.ToString());

			settings.SetSetting("AreenaTVLiveDefaultName", this.txtAreenaTVLiveDefaultFilename.Text);
			settings.SetSetting("AreenaTVLiveCustomName", this.txtAreenaTVLiveCustomFilename.Text);
			settings.SetSetting("AreenaTVLiveUseCustomName", this.checkAreenaTVLiveUseCustomFilename.Checked.ToString());

			settings.SetSetting("AreenaTVLiveHDSDumpDefault", this.txtAreenaTVLiveHdsdumpDefault.Text);
			settings.SetSetting("AreenaTVLiveHDSDumpCustom", this.txtAreenaTVLiveHdsdumpCustom.Text);
			settings.SetSetting("AreenaTVLiveHDSDumpUseCustom", this.checkAreenaTVLiveHdsdumpUseCustom.Checked.ToString());

			settings.SetSetting("AreenaTVLiveFFmpegDefault", this.txtAreenaTVLiveFFmpegDefault.Text);
			settings.SetSetting("AreenaTVLiveFFmpegCustom", this.txtAreenaTVLiveFFmpegCustom.Text);
			settings.SetSetting("AreenaTVLiveFFmpegUseCustom", this.checkAreenaTVLiveFFmpegUseCustom.Checked.ToString());

			settings.SetSetting("AreenaTVLiveBatch", this.txtAreenaTVLiveBatch.Text);
			settings.SetSetting("UseAreenaTVLiveBatch", this.checkAreenaTVLiveBatch.Checked.ToString());

			// Custom channel texts are saved together with one flag that switches them all on or
			// off.
			settings.SetSetting("AreenaTVLiveChannelsTV1", this.txtAreenaTVLiveChannelsTV1.Text);
			settings.SetSetting("AreenaTVLiveChannelsTV2", this.txtAreenaTVLiveChannelsTV2.Text);
			settings.SetSetting("AreenaTVLiveChannelsTeemaFem", this.txtAreenaTVLiveChannelsTeemaFem.Text);
			settings.SetSetting("AreenaTVLiveChannelsUseCustom", this.checkAreenaTVLiveChannelsUseCustom.Checked.ToString());

			settings.SetSetting("AreenaRadioDefaultName", this.txtAreenaRadioDefaultFilename.Text);
			settings.SetSetting("AreenaRadioCustomName", this.txtAreenaRadioCustomFilename.Text);
			settings.SetSetting("AreenaRadioUseCustomName", this.checkAreenaRadioUseCustomFilename.Checked.ToString());

			settings.SetSetting("AreenaRadioFFmpegDefault", this.txtAreenaRadioFFmpegDefault.Text);
			settings.SetSetting("AreenaRadioFFmpegCustom", this.txtAreenaRadioFFmpegCustom.Text);
			settings.SetSetting("AreenaRadioFFmpegUseCustom", this.checkAreenaRadioFFmpegUseCustom.Checked.ToString());

			settings.SetSetting("AreenaRadioBatch", this.txtAreenaRadioBatch.Text);
			settings.SetSetting("UseAreenaRadioBatch", this.checkAreenaRadioBatch.Checked.ToString());

			// The six tag-field texts are stored as entered. The three flags after them control
			// picture and description saving for this block.
			settings.SetSetting("AreenaRadioIdArtist", this.txtAreenaRadioIdArtist.Text);
			settings.SetSetting("AreenaRadioIdAlbum", this.txtAreenaRadioIdAlbum.Text);
			settings.SetSetting("AreenaRadioIdTitle", this.txtAreenaRadioIdTitle.Text);
			settings.SetSetting("AreenaRadioIdYear", this.txtAreenaRadioIdYear.Text);
			settings.SetSetting("AreenaRadioIdComment", this.txtAreenaRadioIdComment.Text);
			settings.SetSetting("AreenaRadioIdGenre", this.txtAreenaRadioIdGenre.Text);
			settings.SetSetting("AreenaRadioSaveIdPicture", this.checkAreenaRadioIdSaveIdPicture.Checked.ToString());
			settings.SetSetting("AreenaRadioSavePicture", this.checkAreenaRadioSavePicture.Checked.ToString());
			settings.SetSetting("AreenaRadioSaveDesc", this.checkAreenaRadioIdSaveDesc.Checked.ToString());

			settings.SetSetting("AreenaRadioLiveDefaultName", this.txtAreenaRadioLiveDefaultFilename.Text);
			settings.SetSetting("AreenaRadioLiveCustomName", this.txtAreenaRadioLiveCustomFilename.Text);
			settings.SetSetting("AreenaRadioLiveUseCustomName", this.checkAreenaRadioLiveUseCustomFilename.Checked.ToString());

			settings.SetSetting("AreenaRadioLiveFFmpegDefault", this.txtAreenaRadioLiveFFmpegDefault.Text);
			settings.SetSetting("AreenaRadioLiveFFmpegCustom", this.txtAreenaRadioLiveFFmpegCustom.Text);
			settings.SetSetting("AreenaRadioLiveFFmpegUseCustom", this.checkAreenaRadioLiveFFmpegUseCustom.Checked.ToString());

			settings.SetSetting("AreenaRadioLiveBatch", this.txtAreenaRadioLiveBatch.Text);
			settings.SetSetting("UseAreenaRadioLiveBatch", this.checkAreenaRadioLiveBatch.Checked.ToString());

			// This live block stores the same six tag-field texts as the one above, but has no
			// picture or description flags.
			settings.SetSetting("AreenaRadioLiveIdArtist", this.txtAreenaRadioLiveIdArtist.Text);
			settings.SetSetting("AreenaRadioLiveIdAlbum", this.txtAreenaRadioLiveIdAlbum.Text);
			settings.SetSetting("AreenaRadioLiveIdTitle", this.txtAreenaRadioLiveIdTitle.Text);
			settings.SetSetting("AreenaRadioLiveIdYear", this.txtAreenaRadioLiveIdYear.Text);
			settings.SetSetting("AreenaRadioLiveIdComment", this.txtAreenaRadioLiveIdComment.Text);
			settings.SetSetting("AreenaRadioLiveIdGenre", this.txtAreenaRadioLiveIdGenre.Text);

			// Seven channel texts share a single "UseCustom" flag, the same arrangement as the TV
			// channel block.
			settings.SetSetting("AreenaRadioLiveChannelsRadio1", this.txtAreenaRadioLiveChannelsRadio1.Text);
			settings.SetSetting("AreenaRadioLiveChannelsRadioSuomi", this.txtAreenaRadioLiveChannelsRadioSuomi.Text);
			settings.SetSetting("AreenaRadioLiveChannelsYleX", this.txtAreenaRadioLiveChannelsYleX.Text);
			settings.SetSetting("AreenaRadioLiveChannelsPuhe", this.txtAreenaRadioLiveChannelsPuhe.Text);
			settings.SetSetting("AreenaRadioLiveChannelsX3M", this.txtAreenaRadioLiveChannelsX3M.Text);
			settings.SetSetting("AreenaRadioLiveChannelsKlassinen", this.txtAreenaRadioLiveChannelsKlassinen.Text);
			settings.SetSetting("AreenaRadioLiveChannelsVega", this.txtAreenaRadioLiveChannelsVega.Text);
			settings.SetSetting("AreenaRadioLiveChannelsUseCustom", this.checkAreenaRadioLiveChannelsUseCustom.Checked.ToString());

			// Besides the filename settings, this block saves two flags and, separately, a
			// filename text for each of them.
			settings.SetSetting("ElavaArkistoDefaultName", this.txtElavaDefaultFilename.Text);
			settings.SetSetting("ElavaArkistoCustomName", this.txtElavaCustomFilename.Text);
			settings.SetSetting("ElavaArkistoUseCustomName", this.checkElavaUseCustomFilename.Checked.ToString());
			settings.SetSetting("ElavaArkistoShortcut", this.checkElavaArkistoShortcut.Checked.ToString());
			settings.SetSetting("ElavaArkistoArticle", this.checkElavaArkistoArticle.Checked.ToString());

			settings.SetSetting("ElavaArkistoShortcutFilename", this.txtElavaArkistoShortcutFilename.Text);
			settings.SetSetting("ElavaArkistoArticleFilename", this.txtElavaArkistoArticleFilename.Text);

			settings.SetSetting("ElavaArkistoHDSDumpDefault", this.txtElavaHdsdumpDefault.Text);
			settings.SetSetting("ElavaArkistoHDSDumpCustom", this.txtElavaHdsdumpCustom.Text);
			settings.SetSetting("ElavaArkistoHDSDumpUseCustom", this.checkElavaHdsdumpUseCustom.Checked.ToString());
			settings.SetSetting("ElavaArkistoBatch", this.txtElavaBatch.Text);
			settings.SetSetting("UseElavaArkistoBatch", this.checkElavaBatch.Checked.ToString());

			settings.SetSetting("ElavaArkistoRadioDefaultName", this.txtElavaArkistoRadioDefaultFilename.Text);
			settings.SetSetting("ElavaArkistoRadioCustomName", this.txtElavaArkistoRadioCustomFilename.Text);
			settings.SetSetting("ElavaArkistoRadioUseCustomName", this.checkElavaArkistoRadioUseCustomFilename.Checked.ToString());
			settings.SetSetting("ElavaArkistoRadioShortcut", this.checkElavaArkistoRadioShortcut.Checked.ToString());
			settings.SetSetting("ElavaArkistoRadioArticle", this.checkElavaArkistoRadioArticle.Checked.ToString());

			settings.SetSetting("ElavaArkistoRadioShortcutFilename", this.txtElavaArkistoRadioShortcutFilename.Text);
			settings.SetSetting("ElavaArkistoRadioArticleFilename", this.txtElavaArkistoRadioArticleFilename.Text);

			// This block uses the RTMPDump key names in place of the HDSDump ones used by the
			// similar block above.
			settings.SetSetting("ElavaArkistoRadioRTMPDumpDefault", this.txtElavaArkistoRadioRtmpdumpDefault.Text);
			settings.SetSetting("ElavaArkistoRadioRTMPDumpCustom", this.txtElavaArkistoRadioRtmpdumpCustom.Text);
			settings.SetSetting("ElavaArkistoRadioRTMPDumpUseCustom", this.checkElavaArkistoRadioRtmpdumpUseCustom.Checked.ToString());
			settings.SetSetting("ElavaArkistoRadioBatch", this.txtElavaArkistoRadioBatch.Text);
			settings.SetSetting("UseElavaArkistoRadioBatch", this.checkElavaArkistoRadioBatch.Checked.ToString());

			settings.SetSetting("ElavaArkistoRadioIdArtist", this.txtElavaArkistoRadioIdArtist.Text);
			settings.SetSetting("ElavaArkistoRadioIdAlbum", this.txtElavaArkistoRadioIdAlbum.Text);
			settings.SetSetting("ElavaArkistoRadioIdTitle", this.txtElavaArkistoRadioIdTitle.Text);
			settings.SetSetting("ElavaArkistoRadioIdYear", this.txtElavaArkistoRadioIdYear.Text);
			settings.SetSetting("ElavaArkistoRadioIdComment", this.txtElavaArkistoRadioIdComment.Text);
			settings.SetSetting("ElavaArkistoRadioIdGenre", this.txtElavaArkistoRadioIdGenre.Text);
			settings.SetSetting("ElavaArkistoRadioSaveIdPicture", this.checkElavaArkistoRadioSaveIdPicture.Checked.ToString());
			settings.SetSetting("ElavaArkistoRadioSavePicture", this.checkElavaArkistoRadioSavePicture.Checked.ToString());
			settings.SetSetting("ElavaArkistoRadioSaveDesc", this.checkElavaArkistoRadioSaveDesc.Checked.ToString());

			settings.SetSetting("RuutuDefaultName", this.txtRuutuDefaultFilename.Text);
			settings.SetSetting("RuutuCustomName", this.txtRuutuCustomFilename.Text);
			settings.SetSetting("RuutuUseCustomName", this.checkRuutuUseCustomFilename.Checked.ToString());
			settings.SetSetting("RuutuPadEpisode", this.checkRuutuPadEpisode.Checked.ToString());

			settings.SetSetting("RuutuCustomSeriesName", this.txtRuutuCustomSeriesFilename.Text);
			settings.SetSetting("RuutuUseCustomSeriesName", this.checkRuutuUseCustomSeriesFilename.Checked.ToString());

			settings.SetSetting("RuutuFFmpegDefault", this.txtRuutuFfmpegDefault.Text);
			settings.SetSetting("RuutuFFmpegCustom", this.txtRuutuFfmpegCustom.Text);
			settings.SetSetting("RuutuFFmpegUseCustom", this.checkRuutuFfmpegUseCustom.Checked.ToString());

			settings.SetSetting("RuutuBatch", this.txtRuutuBatch.Text);
			settings.SetSetting("UseRuutuBatch", this.checkRuutuBatch.Checked.ToString());

			// Only one resolution value is kept for the custom option here. Unlike the block with
			// bitrates, no per-resolution numbers are saved.
			settings.SetSetting("RuutuQualityResolutionCustom", this.numericRuutuQualityResolutionCustom.Value.ToString());
			settings.SetSetting("RuutuQualityResolutionCustomChecked", this.radioRuutuQualityResolutionCustom.Checked.ToString());
			settings.SetSetting("RuutuQualityResolution1080Checked", this.radioRuutuQualityResolution1080.Checked.ToString());
			settings.SetSetting("RuutuQualityResolution720Checked", this.radioRuutuQualityResolution720.Checked.ToString());
			settings.SetSetting("RuutuQualityResolution576Checked", this.radioRuutuQualityResolution576.Checked.ToString());
			settings.SetSetting("RuutuQualityResolution480Checked", this.radioRuutuQualityResolution480.Checked.ToString());
			settings.SetSetting("RuutuQualityResolution360Checked", this.radioRuutuQualityResolution360.Checked.ToString());

			// The last block repeats the same pattern: filename, command line, batch, six tag
			// fields and three save flags.
			settings.SetSetting("SuplaDefaultName", this.txtSuplaDefaultFilename.Text);
			settings.SetSetting("SuplaCustomName", this.txtSuplaCustomFilename.Text);
			settings.SetSetting("SuplaUseCustomName", this.checkSuplaUseCustomFilename.Checked.ToString());
			settings.SetSetting("SuplaPadEpisode", this.checkSuplaPadEpisode.Checked.ToString());

			settings.SetSetting("SuplaFFmpegDefault", this.txtSuplaFfmpegDefault.Text);
			settings.SetSetting("SuplaFFmpegCustom", this.txtSuplaFfmpegCustom.Text);
			settings.SetSetting("SuplaFFmpegUseCustom", this.checkSuplaFfmpegUseCustom.Checked.ToString());

			settings.SetSetting("SuplaBatch", this.txtSuplaBatch.Text);
			settings.SetSetting("UseSuplaBatch", this.checkSuplaBatch.Checked.ToString());

			settings.SetSetting("SuplaIdArtist", this.txtSuplaIdArtist.Text);
			settings.SetSetting("SuplaIdAlbum", this.txtSuplaIdAlbum.Text);
			settings.SetSetting("SuplaIdTitle", this.txtSuplaIdTitle.Text);
			settings.SetSetting("SuplaIdYear", this.txtSuplaIdYear.Text);
			settings.SetSetting("SuplaIdComment", this.txtSuplaIdComment.Text);
			settings.SetSetting("SuplaIdGenre", this.txtSuplaIdGenre.Text);
			settings.SetSetting("SuplaSaveIdPicture", this.checkSuplaIdSaveIdPicture.Checked.ToString());
			settings.SetSetting("SuplaSavePicture", this.checkSuplaIdSavePicture.Checked.ToString());
			settings.SetSetting("SuplaSaveDesc", this.checkSuplaIdSaveDesc.Checked.ToString());

			// When the downloader window is not being remembered, its stored position is set to
			// fixed coordinates of 10,10, so a position saved earlier is not reused.
			if (!this.checkRememberWindowDownloader.Checked)
			{
				settings.SetSetting("WinXDownloader", "10");
				settings.SetSetting("WinYDownloader", "10");
			}

			// The single write of everything set above. The marker-file work comes after it, so a
			// file error there cannot affect the settings already written.
			settings.WriteSettings();

			// The marker file's existence is the whole setting; its contents are never written. It
			// sits in `appDir`, not in the settings store.
			string appNoMultipleInstancesFilePath = Path.Combine(appDir, ".allowMultipleInstances");
			if (this.checkMultiple.Checked)
			{
				try
				{
					// The existence check matters because `File.Create` truncates an existing
					// file. `Dispose` closes the new handle at once, so the file is not left open.
					if (!File.Exists(appNoMultipleInstancesFilePath))
					{
						File.Create(appNoMultipleInstancesFilePath).Dispose();
					}
				}
				catch (Exception ex)
				{
					// A failure is only logged. In that case the checkbox may be on while no
					// marker file exists.
					Log.AddError(ex.Message, ex.StackTrace);
				}
			}
			else
			{
				try
				{
					// Deletes the marker when the checkbox is off. The existence check means
					// nothing is attempted when there is no file to remove.
					if (File.Exists(appNoMultipleInstancesFilePath))
					{
						File.Delete(appNoMultipleInstancesFilePath);
					}
				}
				catch (Exception ex)
				{
					// As with creation, an error is logged and not rethrown, so the marker file
					// may remain even though the checkbox is off.
					Log.AddError(ex.Message, ex.StackTrace);
				}
			}
		}
		#endregion
	}
}
