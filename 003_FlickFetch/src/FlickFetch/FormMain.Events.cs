/*
 * Event handlers for the main window. Menu items and buttons take the address in txtAddress,
 * rewrite it, and then either open another form or start the normal download path by clicking
 * btnDownload in code. The database mark, unmark and check actions wrap their work in
 * DownloadStartedAsync and DownloadCompletedAsync and report results through AddLineAsync. Modal
 * dialogs hold disableClipboard true while they are open. Load and Shown restore the saved layout
 * and sort order and act on the command-line flags. FormClosing saves these back, and timers track
 * the window handle, startup checks, drag scrolling and downloader activity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{
	public partial class FormMain: Form, IMessageFilter // message filter, used for disabling the clipboard monitoring when required
	{
		#region // EVENTS

		void menuViewInfo_Click(object sender, EventArgs e)
		// View Info
		{
			// The handler acts only when the box holds an http or https link. For any other text
			// the click does nothing.
			if (txtAddress.Text.Contains("http://") | txtAddress.Text.Contains("https://")) // is http:// in the address box?
			{
				// change old arenan.yle.fi to areena.yle.fi:
				txtAddress.Text = txtAddress.Text.Replace("ohjelmaopas.yle.fi","areena.yle.fi");
				// The rewrites change the box text itself, in order. The user sees the normalised
				// address, and that is the address the info form receives.
				txtAddress.Text = txtAddress.Text.Replace("arenan.yle.fi/1-","areena.yle.fi/1-");
				txtAddress.Text = txtAddress.Text.Replace("arenan.yle.fi/26-","areena.yle.fi/26-");
				// correct links with new areena-v3.yle.fi or areena-v3.yle.fi/tv or areena-v3.yle.fi/radio
				txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/tv/","areena.yle.fi/1-");
				txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/radio/","areena.yle.fi/1-");
				// remove other unneeded things from the information page address
				txtAddress.Text = txtAddress.Text.Replace("#autoplay","");
				txtAddress.Text = txtAddress.Text.Replace("#/play","");
				txtAddress.Text = txtAddress.Text.Replace("=true","");
				// When '#media' is present, everything from the first '#' is dropped. For example,
				// 'page#media=abc' becomes 'page'.
				if (txtAddress.Text.Contains("#media")) {txtAddress.Text = txtAddress.Text.Split('#')[0];}// newer new release lists links like this
				
				// open a new information window:
				new FormViewInfo{
					// The info form opens modeless with the current language, config, database and
					// quality settings, so the main window stays usable.
					Address = txtAddress.Text,
					SetLang = setLang,
					CfgFile = argCfg,
					Database = database,
					SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution,
					AreenaQuality = areenaQuality,
					AreenaQualitySelected = areenaQualitySelected
				}.Show();
			}
		}
		
		void menuShowAllEpisodes_Click(object sender, EventArgs e)
		// Show all episodes / Download all episodes
		{
			if (txtAddress.Text.Contains("http://") | txtAddress.Text.Contains("https://")) // is http:// in the address box?
			{
				// Each site branch reduces the address to its main program page. If that page is
				// not a cover page, the box is emptied, and the download click below then runs on
				// an empty address.
				if (txtAddress.Text.Contains("yle.fi")) // YLE website
				{
					// change the more correct links to the ones this button resolves to main areena.yle.fi page (but has to be a cover page):
					txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/tv/","areena.yle.fi/1-");
					txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/radio/","areena.yle.fi/1-");
					txtAddress.Text = Areena.GetMainAddress(txtAddress.Text);
					if (!Areena.IsCoverPage(txtAddress.Text)) {txtAddress.Text = "";}
				}
				else if (txtAddress.Text.Contains("ruutu.fi")) // Ruutu website
				{
					txtAddress.Text = Ruutu.GetMainAddress(txtAddress.Text);
					if (!Ruutu.IsCoverPage(txtAddress.Text)) {txtAddress.Text = "";}
				}
				// The download goes through the button's own handler, so listing and downloading
				// follow the same path as a manual click. Addresses matching neither site are
				// passed on as typed.
				btnDownload.PerformClick();
			}
		}
		void menuAddToProgramList_Click(object sender, EventArgs e)
		// Add episodes to program list
		{
			if (txtAddress.Text.Contains("http://") | txtAddress.Text.Contains("https://")) // is http:// in the address box?
			{
				// AddToProgramList gets the raw address with none of the rewrites used by the
				// other menu items.
				AddToProgramList(txtAddress.Text);
			}
		}
		void menuDownloadSelectQuality_Click(object sender, EventArgs e)
		// Download, select quality
		{
			// The "for all" quality option is forced on so the download handler asks for quality.
			// PerformClick runs the click handler before the next line, which restores the user's
			// own choice.
			bool oldQuality = menuDownloadSelectQualityForAll.Checked;
			menuDownloadSelectQualityForAll.Checked = true;
			btnDownload.PerformClick();
			menuDownloadSelectQualityForAll.Checked = oldQuality;
		}
		void menuDownloadSelectFolder_Click(object sender, EventArgs e)
		// Download, select folder
		{
			// This uses the same save, force and restore pattern as the quality menu, applied to
			// the folder option.
			bool oldFolder = menuDownloadSelectFolderForAll.Checked;
			menuDownloadSelectFolderForAll.Checked = true;
			btnDownload.PerformClick();
			menuDownloadSelectFolderForAll.Checked = oldFolder;
		}
		void menuDownloadSelectQualityAndFolder_Click(object sender, EventArgs e)
		// Download, select quality and folder
		{
			// Both options are saved before either one changes, so each is restored to its own
			// earlier value.
			bool oldQuality = menuDownloadSelectQualityForAll.Checked;
			bool oldFolder = menuDownloadSelectFolderForAll.Checked;
			menuDownloadSelectQualityForAll.Checked = true;
			menuDownloadSelectFolderForAll.Checked = true;
			btnDownload.PerformClick();
			menuDownloadSelectQualityForAll.Checked = oldQuality;
			menuDownloadSelectFolderForAll.Checked = oldFolder;
		}
		void menuDownloadMark_Click(object sender, EventArgs e)
		// Mark link(s) as downloaded button
		{
			// An empty box does nothing. Every path inside the branch opens with
			// DownloadStartedAsync(false) and closes with DownloadCompletedAsync.
			if (txtAddress.Text.Length > 0)
			{
				DownloadStartedAsync(false);
				// A new Database object is built from the database field on every click.
				Database db = new(database);
				// A null name means the address is not recognised. The action reports an error and
				// makes no change.
				string name = db.GetName(txtAddress.Text);
				if (name != null)
				{
					// Add returning false means the entry already existed, and that case gets its
					// own message.
					if (db.Add(txtAddress.Text, name)){
						AddEmptyLineAsync();
						AddLineAsync(s("Episode marked as downloaded", "Jakso merkitty ladatuksi"), setAddedToListFont, setAddedToListColor);
						AddLineAsync(name, setNameFont, setNameColor);
						AddLineAsync(txtAddress.Text);
					}
					else{
						AddEmptyLineAsync();
						AddLineAsync(s("Episode already marked as downloaded", "Jakso merkitty jo aiemmin ladatuksi"), setAddedToListFont, setAddedToListColor);
						AddLineAsync(name, setNameFont, setNameColor);
						AddLineAsync(txtAddress.Text);
					}
				}
				else {
					AddEmptyLineAsync();
					// This overload of AddLineAsync takes the English and Finnish texts directly,
					// instead of a text already chosen by s().
					AddLineAsync("Can't find episode info. Check the address.", "Jakson tietoja ei löydy. Tarkista osoite.", setErrorFont, setErrorColor);
					AddLineAsync(txtAddress.Text);
				}
				DownloadCompletedAsync();
			}
		}
		void menuDownloadUnmark_Click(object sender, EventArgs e)
		// Mark link(s) as not downloaded button
		{
			if (txtAddress.Text.Length > 0)
			{
				DownloadStartedAsync(false);
				Database db = new(database);
				string name = db.GetName(txtAddress.Text);
				if (name != null)
				{
					// The result of Remove selects which branch writes the report lines.
					if (db.Remove(txtAddress.Text, name)){
						AddEmptyLineAsync();
						AddLineAsync(s("Episode marked as not downloaded", "Jakso merkitty lataamattomaksi"), setAddedToListFont, setAddedToListColor);
						AddLineAsync(name, setNameFont, setNameColor);
						AddLineAsync(txtAddress.Text);
					}
					else{
						AddEmptyLineAsync();
						AddLineAsync(s("Episode marked as not downloaded", "Jakso merkitty lataamattomaksi"), setAddedToListFont, setAddedToListColor);
						AddLineAsync(name, setNameFont, setNameColor);
						AddLineAsync(txtAddress.Text);
					}
				}
				else {
					AddEmptyLineAsync();
					AddLineAsync("Can't find episode info. Check the address.", "Jakson tietoja ei löydy. Tarkista osoite.", setErrorFont, setErrorColor);
					AddLineAsync(txtAddress.Text);
				}
				DownloadCompletedAsync();
			}
		}

		void menuDownloadCheck_Click(object sender, EventArgs e)
		// Check marking for link button
		{
			if (txtAddress.Text.Length > 0)
			{
				DownloadStartedAsync(false);
				Database db = new(database);
				string name = db.GetName(txtAddress.Text);
				if (name != null)
				{
					// Check returning true means the address is recorded as downloaded.
					if (db.Check(txtAddress.Text, name)){
						AddEmptyLineAsync();
						AddLineAsync(s("Episode already downloaded", "Jakso on aiemmin ladattu"), setAddedToListFont, setAddedToListColor);
						AddLineAsync(name, setNameFont, setNameColor);
						AddLineAsync(txtAddress.Text);
					}
					else{
						AddEmptyLineAsync();
						AddLineAsync(s("Episode not downloaded", "Jaksoa ei ole ladattu"), setAddedToListFont, setAddedToListColor);
						AddLineAsync(name, setNameFont, setNameColor);
						AddLineAsync(txtAddress.Text);
					}
				}
				else {
					AddEmptyLineAsync();
					AddLineAsync("Can't find episode info. Check the address.", "Jakson tietoja ei löydy. Tarkista osoite.", setErrorFont, setErrorColor);
					AddLineAsync(txtAddress.Text);
				}
				DownloadCompletedAsync();
			}
		}
		void menuDownloadModify_Click(object sender, EventArgs e)
		// Modify downloaded marking... all the episodes button
		{
			if (txtAddress.Text.Length > 0)
			{
				// downloadModify runs on a background thread stored in the download field, the
				// same thread FormClosing aborts. IsBackground means the process can exit without
				// waiting for it.
				download = new Thread(() => downloadModify(txtAddress.Text));
				download.IsBackground = true;
				download.Start();
			}
		}
		/// <summary>
		/// Resolves the address to a dictionary of episode ids, choosing the lookup by the site or
		/// search prefix. It then opens FormSelectEpisodes with SelectDatabase set, so the user can
		/// change the downloaded marks.
		/// </summary>
		private void downloadModify(string address)
		// download a single episode or get all the episodes for modifying DB as a thread
		{
			if (address.Length > 0)
			{
				DownloadStartedAsync(false);
				Dictionary<string, string> ids = null;
				// The tests are case-insensitive and run in order. A search prefix such as
				// "areena:" reaches its branch only if the address does not also contain "yle.fi".
				if (address.ToLower().Contains("yle.fi")) // areena.yle.fi
				{
					// The greedy regex captures the last '?q=' with its text as a suffix, or an
					// empty string when there is none. For example, "page?q=news" gives "?q=news".
					string searches = Regex.Match(address, @"(.*)(\?q=.+)").Groups[2].Value;
					address = Areena.GetMainAddress(address);
					ids = Areena.GetIds(address);
					if(ids != null && ids.Count > 0)
					{
						// The keys are copied to a list first, because the dictionary changes
						// inside the loop. Each key is replaced by itself plus the suffix and
						// keeps its value. With an empty suffix the keys stay the same.
						foreach (string s2 in new List<string>(ids.Keys))
						{
							string s1 = ids[s2];
							ids.Remove(s2);
							ids.Add(s2 + searches, s1);
						}
					}
				}
				else if (address.ToLower().Contains("areena:") || // areena.yle.fi update
					address.ToLower().Contains("areenatv:") || // areena.yle.fi update
					address.ToLower().Contains("areenaradio:") || // areena.yle.fi update
					address.ToLower().Contains("areenaswe:") || // areena.yle.fi update in Swedish
					address.ToLower().Contains("areenatvswe:") || // areena.yle.fi update in Swedish
					address.ToLower().Contains("areenaradioswe:")) // areena.yle.fi update in Swedish
				{
					string searches = Regex.Match(address, @"(.*)(\?q=.+)").Groups[2].Value;
					// Everything from the first '?q=' is removed before the search runs, so
					// "areena:news?q=x" is searched as "areena:news". The suffix is then added
					// back to every key that is returned.
					ids = Areena.AreenaSearch(Regex.Replace(address, @"(\?q=)(.+)", ""));
					if(ids != null && ids.Count > 0)
					{
						foreach (string s2 in new List<string>(ids.Keys))
						{
							string s1 = ids[s2];
							ids.Remove(s2);
							ids.Add(s2 + searches, s1);
						}
					}
				}
				else if (address.ToLower().Contains("ruutu:")) // Ruutu search
				{
					// The search text has the '?q=' part removed, as in the Areena search branch,
					// and the suffix is later added to each returned key.
					string searches = Regex.Match(address, @"(.*)(\?q=.+)").Groups[2].Value;
					string search = Regex.Replace(address, @"(\?q=)(.+)", "");
					ids = Ruutu.GetSearch(search);
					if(ids != null && ids.Count > 0)
					{
						foreach (string s2 in new List<string>(ids.Keys))
						{
							string s1 = ids[s2];
							ids.Remove(s2);
							ids.Add(s2 + searches, s1);
						}
					}
				}
				else if (address.ToLower().Contains("ruutu.fi/")) // ruutu.fi
				{
					// Ruutu page addresses are reduced to their main address first, so all
					// episodes of the program are listed.
					string searches = Regex.Match(address, @"(.*)(\?q=.+)").Groups[2].Value;
					address = Ruutu.GetMainAddress(address);
					ids = Ruutu.GetAllEpisodes(address);
					if(ids != null && ids.Count > 0)
					{
						foreach (string s2 in new List<string>(ids.Keys))
						{
							string s1 = ids[s2];
							ids.Remove(s2);
							ids.Add(s2 + searches, s1);
						}
					}
				}
				// The busy bracket ends before the dialog opens. If no branch matched or nothing
				// was found, no dialog appears.
				DownloadCompletedAsync();
				if(ids != null && ids.Count > 0)
				{
					new FormSelectEpisodes{
						SetLang = setLang,
						Ids = ids,
						CfgFile = argCfg,
						Database = database,
						SelectDatabase = true,
						SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution,
						AreenaQuality = areenaQuality,
						AreenaQualitySelected = areenaQualitySelected
					}.ShowDialog();
				}
			}
		}
		private void btnProgramList_Click(object sender, EventArgs e)
		// opens program list:
		{
			// Unlike the form opened by programListHidden, this one also receives the preset list
			// and the quality settings.
			FormProgramList formProgramList = new(this)
			{
				SetLang = setLang,
				CfgFile = argCfg,
				Database = database,
				Programlist = programlist,
				Presetlist = programlistFilter,
				SetGetAreenaNames = setGetAreenaNames,
				SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution,
				AreenaQuality = areenaQuality,
				AreenaQualitySelected = areenaQualitySelected
			};
			// disableClipboard stays true only while the modal dialog is open. The form is
			// disposed afterwards, because a form shown with ShowDialog is not disposed when it
			// closes.
			disableClipboard = true;
			formProgramList.ShowDialog();
			disableClipboard = false;
			formProgramList.Dispose();
		}
		/// <summary>
		/// Opens the program list modeless. Auto is set when the app was started with the check-new
		/// argument or by the startup check timer.
		/// </summary>
		private void programListHidden() // hidden form
		{
			FormProgramList formProgramList = new(this);
			if (argCheckNew || autoCheck) {formProgramList.Auto = true;}
			formProgramList.SetLang = setLang;
			formProgramList.CfgFile = argCfg;
			formProgramList.Database = database;
			formProgramList.Programlist = programlist;
			formProgramList.SetGetAreenaNames = setGetAreenaNames;
			formProgramList.Show();
			// Without the timer argument, autoCheck is cleared after one run, so later openings
			// are not automatic.
			if (argTimer == false) {autoCheck = false;}
		}
		void btnQuickProgramList_Click(object sender, EventArgs e)
		// Quick settings program list button:
		{
			// The menu pops up at the button's right edge, level with its top.
			contextQuickProgramList.Show(btnQuickProgramList, new Point(btnQuickProgramList.Width, 0));
		}
		private void btnScheduler_Click(object sender, EventArgs e)
		// opens scheduler:
		{
			FormScheduler formScheduler = new(this);
			formScheduler.SetLang = setLang;
			formScheduler.CfgFile = argCfg;
			formScheduler.Scheduler = scheduler;
			formScheduler.SchedulerActive = setSchedulerActive;
			disableClipboard = true;
			formScheduler.ShowDialog();
			disableClipboard = false;
			// The scheduler's active state is read back after the dialog and saved at once. The
			// timer is stopped and restarted only when the scheduler is active, so a running timer
			// begins a fresh interval.
			setSchedulerActive = formScheduler.SchedulerActive;
			settings.SaveSetting("SchedulerActive", setSchedulerActive.ToString());
			timerScheduler.Stop();
			if(setSchedulerActive){timerScheduler.Start();}
			formScheduler.Dispose();
		}
		void btnQuickScheduler_Click(object sender, EventArgs e)
		// Quick settings scheduler button:
		{
			contextQuickScheduler.Show(btnQuickScheduler, new Point(btnQuickScheduler.Width, 0));
		}
		private void btnSettings_Click(object sender, EventArgs e)
		// opens settings:
		{
			FormSettings formSettings = new(this);
			disableClipboard = true;
			formSettings.ShowDialog();
			disableClipboard = false;
			formSettings.Dispose();
		}
		void btnQuickSettings_Click(object sender, EventArgs e)
		// Quick settings settings button:
		{
			contextQuickSettings.Show(btnQuickSettings, new Point(btnQuickSettings.Width, 0));
		}
		void checkRunQueue_CheckedChanged(object sender, EventArgs e)
		// run queue:
		{
			// Turning the queue on starts the next download, unless the app was launched with
			// arguments. The setting is saved on every change, including when it is switched off.
			runQueue = checkRunQueue.Checked;
			if(checkRunQueue.Checked && !arguments) {downloadNext();}
			settings.SaveSetting("RunQueue", checkRunQueue.Checked.ToString());
		}
		void checkMonitorClip_CheckedChanged(object sender, EventArgs e)
		// monitor clipboard:
		{
			// The current clipboard text is stored as the old value. Text already on the clipboard
			// is then not taken as a new address once monitoring starts.
			clipOld= Clipboard.GetText();// stop getting from localhost 
			setMonitorClip = checkMonitorClip.Checked;
			settings.SaveSetting("MonitorClipboard", checkMonitorClip.Checked.ToString());
		}
		private void numericSimDown_ValueChanged(object sender, EventArgs e)
		// simultaneous downloads number
		{
			// NumericUpDown.Value is a decimal, so it is cast to int before it is stored and
			// saved.
			setSimDown = (int)numericSimDown.Value;
			settings.SaveSetting("SimDownloads", setSimDown.ToString());
		}
		void pictureHelp_Click(object sender, EventArgs e)
		// help:
		{
			// Help opens only when the help file sits in the application folder. Otherwise the
			// click does nothing.
			if (File.Exists(Path.Combine(appDir,"FlickFetch.chm"))) // help file exist
			{
				string helpTop = "yleista.htm";
				Help.ShowHelp(this, Path.Combine(appDir,"FlickFetch.chm"), HelpNavigator.Topic, helpTop);
			}
		}
		void linkRuutu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.ruutu.fi");
		}
		void linkAreena_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://areena.yle.fi/tv");
		}
		void linkElava_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://yle.fi/aihe/elava-arkisto");
		}
		void LinkSupla_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.supla.fi");
		}
		void linkVer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		// start updater link
		{
			// The updater receives the language code, "en" or "fi", plus " downloaders" when
			// setUpdateDownloaders is set, for example "fi downloaders". Nothing starts if
			// update.exe is missing.
			string updater = Path.Combine(appDir,"update.exe");
			if(File.Exists(updater))
			{
				ProcessStartInfo proc = new();
				proc.FileName = updater;
				proc.Arguments = s("en","fi");
				if(setUpdateDownloaders) {proc.Arguments = proc.Arguments + " downloaders";}
				Process.Start(proc);
			}
		}
		void linkBug_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		// report bug, suggest a new feature, evaluate the program
		{
			// The bug report form starts with the current address and info text filled in.
			new FormReportBug{
				SetLang = setLang,
				CfgFile = settings.CfgFile,
				Urlbox = txtAddress.Text,
				Infobox = txtInfo.Text
			}.Show();
		}
		void FormMain_Load(object sender, EventArgs e)
		// form load event:
		{
			// columnsLoaded is set before columnsLoad. Width changes made while the columns load
			// therefore already trigger resizeColumns in lstList_ColumnWidthChanged.
			columnsLoaded = true;
			if(setRememberColumns){columnsLoad();}
			// The autosaved list is loaded only when the app was not started with arguments.
			if(setAutoSave && !arguments) {listLoad(autosave);}

			// restore sorting order and displayed sort arrow
			string sortOrderString = settings.LoadSetting("ListSortOrder", "string", "None");
			sortColumn = settings.LoadSetting("ListSortColumn", "int", "0");
			SortOrder sortOrder;
			// Any stored text other than "Ascending" or "Descending", including the default
			// "None", leaves the list unsorted.
			if(sortOrderString == "Ascending")
			{
				sortOrder = SortOrder.Ascending;
			}
			else if(sortOrderString == "Descending")
			{
				sortOrder = SortOrder.Descending;
			}
			else
			{
				sortOrder = SortOrder.None;
			}
			lstList.Sorting = sortOrder;
			lstList.SetSortIcon(sortColumn, sortOrder);
			lstList.Sort();
			// A comparer is installed only when a sort order was saved, and it uses the saved
			// column.
			if(sortOrderString != "None") { lstList.ListViewItemSorter = new ListViewItemComparer(sortColumn, lstList.Sorting);}
			if (!arguments) {downloadNext();} // start from the beginning of the list

			// restore size:
			try
			{
				// The saved size is applied first. Then the command-line width and height each
				// override it when they are positive. Any exception is logged, and loading
				// continues.
				if(setRememberSize)
				{
					Width = setWinWidth;
					Height = setWinHeight;
					splitContainer1.SplitterDistance = setWinSplit;
				}
				if(argWidth > 0) {Width = argWidth;}
				if(argHeight > 0) {Height = argHeight;}
			} catch (Exception err) {Log.AddError(err.Message, err.StackTrace);}

			// restore location:
			try
			{
				// -9999 marks an unset coordinate. The saved position is used only when
				// remembering is on, no window argument was given, and both coordinates are set.
				if(setRememberWindow && !argWindow && setWinX > -9999 && setWinY > -9999)
				{
					Left = setWinX;
					Top = setWinY;
				}
				else
				{
					Screen s = Screen.FromPoint(Cursor.Position);
					// Otherwise the window is centred on the working area of the screen under the
					// cursor. For a working area 1920 wide starting at 0 and a Width of 800: Left
					// = 0 + 960 - 400 = 560.
					Left = s.WorkingArea.Left + ((s.WorkingArea.Size.Width)/2) - (Width/2);
					Top  = s.WorkingArea.Top + ((s.WorkingArea.Size.Height)/2) - (Height/2) - 1;
					// Command-line X and Y replace the centred position unless the center argument
					// is given. Each coordinate is applied only when it is set.
					if(!argCenter)
					{
						if(argX > -9999) {Left = argX;}
						if(argY > -9999) {Top = argY;}
					}
				}
			} catch (Exception err) {Log.AddError(err.Message, err.StackTrace);}
			
			// hide statusbar
			if(menuShowStatusbar.Checked) {ShowStatusbar();} else {HideStatusbar();}
		}
		void FormMain_Shown(object sender, EventArgs e)
		// after the window has fully shown to the user:
		{
			// starting is cleared first, before any of the startup actions below run.
			starting = false;

			// A log form is created and shown on every start.
			new FormLog{
				SetLang = setLang,
				CfgFile = argCfg
			}.Show();

			if(setStartMinimized || argMinimize) {WindowState = FormWindowState.Minimized;}
			// The window becomes fully opaque only here, after it may have been minimized.
			Opacity = 1;// didn't get good results with SetNotVisibleAtFirst
			// Only one of these three branches runs. The timer argument wins over check-new, and
			// check-new wins over an address argument.
			if(argTimer)
			{
				checkRunQueue.Checked = true;
				menuProgramListStartTimer.PerformClick();
			}
			else if(argCheckNew && arguments) // check new episodes without showing anything
			{
				// Check-new mode locks the interface: the address box becomes read-only, with its
				// back colour reset to the normal window colour, most controls are disabled, and
				// programListHidden runs the check.
				checkRunQueue.Checked = true;
				txtAddress.ReadOnly = true;
				txtAddress.BackColor = SystemColors.Window;
				btnDownload.Enabled = false;
				btnPasteDownload.Enabled = false;
				btnSettings.Enabled = false;
				btnProgramList.Enabled = false;
				checkMonitorClip.Enabled = false;
				btnQuickProgramList.Enabled = false;
				btnQuickSettings.Enabled = false;
				checkRunQueue.Enabled = false;
				btnListActions.Enabled = false;
				btnSearch.Enabled = false;
				btnQuickDownload.Enabled = false;
				btnDatabase.Enabled = false;
				btnQuickDatabase.Enabled = false;
				programListHidden();
			}
			else if(arguments && argAddress != null) {txtAddress.Text = argAddress; btnDownload.PerformClick();} // regular open url parameters
			if (argCloseAction != null) {checkShutDown.Checked = true;}
			if(!argTimer && argStartTimer) {menuProgramListStartTimer.PerformClick();}
			if(setStartLogAutomatically) {menuShowLog.PerformClick(); SendSizeAndLocation();}
			Activate(); // bring the main window to focus if for some reason the new showed window steals the focus
			// The file check runs on a new thread when any check option is on or when
			// "_update.exe" exists in the application folder. That thread is not marked as
			// background.
			if (setCheckUpdates || setCheckMissing || setShowNews || File.Exists(Path.Combine(appDir, "_update.exe")))
			{
				new Thread(() => CheckFiles()).Start();
			}
		}
		void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		// form about to close:
		{
			// check downloads:
			bool shutDown = true;
			// The user is asked only while downloads are running. Answering No sets e.Cancel, and
			// nothing is saved.
			if(numOfDownloads() > 0)
			{
				if(MessageBox.Show(s("All downloads are not yet finished.\r\nAre you sure you still want to close FlickFetch?",
				                     "Kaikki lataukset eivät ole vielä valmiit.\r\nOletko varma että haluat silti sulkea FlickFetchin?"),
				                   "FlickFetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{shutDown = false;}
			}
			if(shutDown)
			{
				// The log is closed and settings are opened before anything is changed.
				// WriteSettings at the end stores everything with SetSetting in between.
				KillLog(); // close LogWindow if there is a log running
				settings.OpenSettings();
				// The session file that timerHandle_Tick writes with the window handle is deleted.
				// A failure here is only logged.
				try // remove session file:
				{
					if(File.Exists(Path.Combine(appDir, sessionFile)))
					{File.Delete(Path.Combine(appDir, sessionFile));}
				} catch (Exception err) {Log.AddError(err.Message, err.StackTrace);}

				// save location:
				if(!argWindow)
				{
					// Position and size are saved only when the window is in Normal state, so
					// minimized or maximized bounds are never stored. The window argument skips
					// saving entirely.
					if(setRememberWindow && WindowState == FormWindowState.Normal)
					{
						settings.SetSetting("WinX", Left.ToString());
						settings.SetSetting("WinY", Top.ToString());
					}
					if(setRememberSize && WindowState == FormWindowState.Normal) // only size and split:
					{
						settings.SetSetting("WinWidth", Width.ToString());
						settings.SetSetting("WinHeight", Height.ToString());
						settings.SetSetting("WinSplit", splitContainer1.SplitterDistance.ToString());
					}
				}
				
				// This window leaves the clipboard viewer chain. The next viewer's handle is
				// passed so the rest of the chain stays linked.
				ChangeClipboardChain(Handle, clipboardViewerNext);
				// Any exception from aborting the worker, such as when no worker was ever created,
				// is logged and closing continues.
				try {download.Abort();} catch (Exception err) {Log.AddError(err.Message, err.StackTrace);}
				foreach (ListViewItem item in lstList.Items)
				{
					try // close flickdownload:
					{
						// Rows that are not queued, empty or ready count as running. Each one is
						// sent "closeforce" or "min" by its Tag, depending on setTerminate.
						if(item.SubItems[(int)ListCol.state].Text != s("Queued", "Jonossa") &&
						   item.SubItems[(int)ListCol.state].Text != "" &&
						   item.SubItems[(int)ListCol.state].Text != s("Ready", "Valmis"))
						{
							if(setTerminate)
							{sendMsg("closeforce", item.Tag.ToString());}
							else
							{sendMsg("min", item.Tag.ToString());}
						}
					} catch (Exception err) {Log.AddError(err.Message, err.StackTrace);}
				}
				// The list and columns are saved only for a normal start, which matches
				// FormMain_Load loading them only without arguments.
				if(setAutoSave && !arguments){listSave(autosave);}// autosave:
				if(setRememberColumns && !arguments){columnsSave();}// save column sizes and order:
				
				// save list sort order
				settings.SetSetting("ListSortOrder", lstList.Sorting.ToString());
				settings.SetSetting("ListSortColumn", sortColumn.ToString());
				
				// write settings to file
				settings.WriteSettings();
			} else {e.Cancel = true;}
		}
		void FormMain_Resize(object sender, EventArgs e)
		// resize of the main window
		{
			// The columns are resized first. The log window then follows the new bounds when it is
			// shown.
			resizeColumns();
			// resize the log window if it's open:
			if(menuShowLog.Checked){SendSizeAndLocation();}
		}
		void FormMain_Move(object sender, EventArgs e)
		// move location of the main window
		{
			// move the log window if it's open:
			if(menuShowLog.Checked){SendSizeAndLocation();}
		}
		void txtAddress_KeyDown(object sender, KeyEventArgs e)
		{
			// Pressing Enter in the address box works the same as clicking the download button.
			if (e.KeyCode == Keys.Return) {btnDownload.PerformClick();}
		}
		void txtInfo_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			Process.Start(e.LinkText);
		}
		void txtInfo_MouseUp(object sender, MouseEventArgs e)
		// context menu for info textbox
		{
			if(e.Button == MouseButtons.Right)
			{
				// The menu is shown relative to this form, so the cursor's screen position is
				// converted to form client coordinates.
				contextInfo.Show(this, PointToClient(Cursor.Position));
			}
		}
		void menuItemClear_Click(object sender, EventArgs e)
		{
			txtInfo.Clear();
		}
		void timerHandle_Tick(object sender, EventArgs e) // save handle value and set new if it changes (allows stopping program start if session is found
		{
			// The handle is compared as a string. When it changes, the clipboard viewer
			// registration moves from the old handle to the new one. disableClipboard is held true
			// during the swap and then set back to its earlier value.
			handleCur = Handle.ToString();
			if(handleOld != handleCur)
			{
				debugLog("handle", "Mainwindow handle changed: " + handleOld + " -> " + handleCur);
				bool oldSetting = disableClipboard;
				disableClipboard = true;
				// recreate clipboard chain to the new window
				ChangeClipboardChain((IntPtr)Convert.ToInt32(handleOld),clipboardViewerNext);
				handleOld = handleCur;
				clipboardViewerNext = SetClipboardViewer((IntPtr)Convert.ToInt32(handleCur));
				disableClipboard = oldSetting;
				
				try
				{
					// The new handle is written to the session file. If writing fails, the timer
					// stops so the error appears only once, a message is shown, and the
					// application exits.
					File.WriteAllText(Path.Combine(appDir, sessionFile), handleCur);
				} catch (Exception err)
				{
					Log.AddError(err.Message, err.StackTrace);
					timerHandle.Stop();
					MessageBox.Show(s("FlickFetch needs full write access to it's installation folder.",
					                  "FlickFetch tarvitsee täydet kirjoitusoikeudet asennuskansioonsa."),
					                s("FlickFetch folder is write protected",
					                  "FlickFetchin kansio on kirjoitussuojattu"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					Application.Exit();
				}
			}
		}
		void timerCheckNew_Tick(object sender, EventArgs e)
		// check for new episodes automatically at startup
		{
			// The timer stops itself, so the automatic startup check runs only once per start.
			timerCheckNew.Stop();
			autoCheck = true;
			programListHidden();
		}
		void timerDragDrop_Tick(object sender, EventArgs e)
		// scroll view when dragging items:
		{
			// The first and last selected rows are kept in view. This needs at least one selected
			// item.
			lstList.EnsureVisible(lstList.SelectedItems[0].Index);
			lstList.EnsureVisible(lstList.SelectedItems[lstList.SelectedItems.Count-1].Index);
		}
		void timerReport_Tick(object sender, EventArgs e)
		// report activity, used to notice if a downloader has missing ticks and need to alert user about it
		{
			// Times are compared as numbers in yyyyMMddHHmmssfff form. For example, now ending
			// 00900 and reportTime ending 00300 differ by 600, which is more than 500, so
			// downloaderActive becomes false.
			if(Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff")) - 500 > reportTime)
			{
				downloaderActive = false;
			}
			else
			{
				downloaderActive = true;
			}
		}
		#region // list view handling:

		// drag and drop list items:
		void lstList_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Dragging turns sorting off, so the manual order stays in place. DoDragDrop blocks
			// until the drop ends, so the autosave afterwards saves the final order.
			timerDragDrop.Start();
			sortColumn = 0;
			lstList.Sorting = SortOrder.None;
			lstList.SetSortIcon(0, SortOrder.None);
			dragFrom = (ListViewItem)e.Item;
			lstList.DoDragDrop(e.Item, DragDropEffects.All);
			if(setAutoSave && !arguments) {listSave(autosave);}
		}
		void lstList_DragEnter(object sender, DragEventArgs e)
		// visual cue for where the drop can be placed:
		{
			// A drop over the list always shows the Move effect.
			e.Effect = DragDropEffects.Move;
		}
		void lstList_DragOver(object sender, DragEventArgs e)
		// while items are dragged around the control:
		{
			// do nothing if no changes are needed to row placement
			Point p = lstList.PointToClient(new Point(e.X, e.Y));
			// The cursor is converted to list coordinates. When no row is under it, nothing moves.
			ListViewItem lvi = lstList.GetItemAt(p.X, p.Y);
			if(lvi != null)
			{
				int fromBegin = lstList.SelectedItems[0].Index ;
				int fromEnd = lstList.SelectedItems[lstList.SelectedItems.Count-1].Index;
				int to = lvi.Index ;
				int from = dragFrom.Index ;
				// Moving up keeps the dragged row's place within the selected block. For rows 3 to
				// 5 dragged from row 4 over row 1: toHomeOffset = 1 and toOffset = 0, so the block
				// moves to start at row 0.
				if(to < from)
				{
					int toHomeOffset = from - fromBegin;	// where would the items need to end up in begin
					int toOffset = to - toHomeOffset;	// place where the item needs to end up
					if(toOffset >= 0) {moveUp(toOffset);}
				}
				// For rows 3 to 5 dragged from row 4 over row 7: toHomeOffset = 1 and toOffset =
				// 8. moveDown runs only if row 8 exists.
				if(to > from)
				{
					int toHomeOffset = fromEnd - from;	// where would the items need to end up in end
					int toOffset = to + toHomeOffset;	// place where the item needs to end up
					if(toOffset < lstList.Items.Count) {moveDown(toOffset);}
				}
			}
		}
		void lstList_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		// resize visible columns after user resizes one:
		{
			// Changes to the target column, and any changes before the columns are loaded, do not
			// trigger a resize.
			if(e.ColumnIndex != (int)ListCol.target && columnsLoaded) {resizeColumns();}
		}
		void lstList_ColumnClick(object sender, ColumnClickEventArgs e)
		// user wants to sort list otherwise or disable sorting altogether
		{
			// Clicking a new column sorts it ascending, and clicking the same column toggles the
			// direction. Column 0 only clears sorting and keeps the current row order.
			if(e.Column > 0) {
				lstList.BeginUpdate();
				if (e.Column != sortColumn) {
					sortColumn = e.Column;
					lstList.Sorting = SortOrder.Ascending;
					lstList.SetSortIcon(e.Column, SortOrder.Ascending);
				} else {
					if (lstList.Sorting == SortOrder.Ascending) {
						lstList.Sorting = SortOrder.Descending;
						lstList.SetSortIcon(e.Column, SortOrder.Descending);
					} else {                        
						lstList.Sorting = SortOrder.Ascending;
						lstList.SetSortIcon(e.Column, SortOrder.Ascending);
					}
				}
				lstList.Sort();
				// The comparer is replaced for the chosen column. The row numbers and progress
				// bars are rebuilt after the rows move, all inside BeginUpdate and EndUpdate.
				lstList.ListViewItemSorter = new ListViewItemComparer(e.Column, lstList.Sorting);
				reCountList();
				recreateProgressBars();
				lstList.EndUpdate();
			} else if(e.Column == 0) {
				sortColumn = 0;
				lstList.Sorting = SortOrder.None;
				lstList.SetSortIcon(0, SortOrder.None);
			}
		}
		#endregion
		#region // main splitter:
		void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		// resize columns:
		{
			labelName.Focus();
			resizeColumns();// dynamic column size
		}
		#endregion
		#endregion
	}
}
