/*
 * A dialog that lists recording presets read from a pipe-separated text file, lets the user add,
 * modify and remove them through FormAddSchedule, and writes them back. Each list row has eight
 * columns: name, channel, start, stop, duration, repeat, folder and a clear flag. Repeat days are
 * stored as digits 1 to 7 and shown as day abbreviations in the current language, so they are
 * converted on every load, edit and save. The Load handler needs cfgFile and scheduler set through
 * their properties beforehand. Saving also calls formMain.LoadSchedule, and a message filter sends
 * mouse-wheel messages to the control under the pointer.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Drawing;
using System.ComponentModel;
namespace FlickFetch
	{
	/// <summary>
	/// Implements IMessageFilter so that PreFilterMessage sees messages for the application thread
	/// once the constructor has registered it.
	/// </summary>
	public class FormScheduler : Form, IMessageFilter
		{
		private readonly FormMain formMain;
		/// <summary>
		/// Window settings read in the Load handler, where -9999 stands for no stored value;
		/// saveWindow writes size and position back only when the matching flag is set.
		/// </summary>
		public bool setRememberSize;
		public bool setRememberWindow;
		public int setWinX;
		public int setWinY;
		public int setWinWidth;
		public int setWinHeight;
		string setLang;
		string cfgFile;
		string scheduler;
		bool schedulerActive;
		string textSelected;
		Settings settings = new Settings();
		string appDir = Path.GetDirectoryName(Application.ExecutablePath);
		/// <summary>
		/// The backslashes make the dots and colons literal, so the text uses these separators
		/// whatever the culture. Day and month have no leading zeros, and hours use the 24-hour
		/// clock.
		/// </summary>
		readonly string DATETIME_FORMAT = "d\\.M\\.yyyy H\\:mm\\:ss";
		const int WM_MOUSEWHEEL = 0x020A;

		private IContainer components;
		private ColumnHeader columnFolder;
		private ColumnHeader columnStart;
		private ColumnHeader columnName;
		private Button btnSave;
		private Label labelEpisodes;
		private Panel panel1;
		private Label labelName;
		private Button btnModifySchedule;
		private Button btnDeleteSchedule;
		private Button btnCancel;
		private Button btnAddSchedule;
		private VisualStylesListView lstPrograms;
		private Button btnOk;
		private ColumnHeader columnStop;
		private ColumnHeader columnRepeat;
		private CheckBox checkActive;
		private ColumnHeader columnChannel;
		private ColumnHeader columnDuration;
		private ColumnHeader columnClear;

		/// <summary>
		/// Used by PreFilterMessage to find the window under the mouse pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr WindowFromPoint(Point pt);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

		public string SetLang
			{
			get { return setLang; }
			set { setLang = value; }
			}
		public string CfgFile
			{
			set { cfgFile = value; }
			}
		public string Scheduler
			{
			set { scheduler = value; }
			}
		public bool SchedulerActive
			{
			get { return schedulerActive; }
			set { schedulerActive = value; }
			}


		/// <summary>
		/// Registers the message filter before the separator lines are added; addLines reads panel1
		/// and the client size, so it has to run after InitializeComponent.
		/// </summary>
		public FormScheduler(FormMain temp)
			{
			InitializeComponent();
			Application.AddMessageFilter(this);
			formMain = temp;
			addLines();
			}

		/// <summary>
		/// Returns the Finnish text only when setLang is exactly "Suomi"; any other value, null
		/// included, gives the English text.
		/// </summary>
		string s(string en, string fi)
			{
			if (setLang == "Suomi")
				return fi;
			else
				return en;
			}
		/// <summary>
		/// Maps the form's AutoScaleDimensions height to a scale factor, and any unlisted value
		/// gives 1. For example, scale(51) at 120 gives (int)63.75, which is 63.
		/// </summary>
		int scale(int i)
			{
			int dpi = (int)AutoScaleDimensions.Height;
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
		/// Draws one etched separator under the header panel and one a scaled 51 pixels above the
		/// bottom edge, over the button row. The anchors keep both lines in place on resize.
		/// </summary>
		void addLines()
			{
			line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			line(ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			}
		/// <summary>
		/// A 2-pixel high label with a Fixed3D border serves as a horizontal rule. BringToFront
		/// keeps it drawn above the panel and the list.
		/// </summary>
		void line(int top, AnchorStyles a)
			{
			Label line = new Label();
			line.Top = top;
			line.Left = 0;
			line.AutoSize = false;
			line.Height = 2;
			line.Width = panel1.Width + 1;
			line.BorderStyle = BorderStyle.Fixed3D;
			line.Anchor = a;
			this.Controls.Add(line);
			line.BringToFront();
			}
		/// <summary>
		/// Opens FormAddSchedule with empty fields and with start and stop both set to the current
		/// minute, seconds zeroed. The results are read whatever way the dialog closed, and a row
		/// is added only when the program name is not empty.
		/// </summary>
		private void btnAddSchedule_Click(object sender, EventArgs e)
			{
			FormAddSchedule formAddSchedule = new FormAddSchedule();
			DateTime now = DateTime.Now;
			DateTime dt = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			formAddSchedule.SetLang = setLang;
			formAddSchedule.Program = "";
			formAddSchedule.Start = dt;
			formAddSchedule.Stop = dt;
			formAddSchedule.Repeat = "";
			formAddSchedule.Folder = "";
			formAddSchedule.EditMode = false;
			formAddSchedule.Clear = true;
			formAddSchedule.ShowDialog();
			string chan = formAddSchedule.Channel;
			string prog = formAddSchedule.Program;
			string start = formAddSchedule.Start.ToString(DATETIME_FORMAT);
			string stop = formAddSchedule.Stop.ToString(DATETIME_FORMAT);
			string repeat = formAddSchedule.Repeat;
			string folder = formAddSchedule.Folder;
			string clear = formAddSchedule.Clear.ToString();
            // Formatting and parsing back drops sub-second parts, and Convert.ToInt32 rounds the
            // minutes. For example, 20:00:00 to 21:30:00 gives "90 min".
            TimeSpan duration = DateTime.ParseExact(stop, DATETIME_FORMAT, CultureInfo.InvariantCulture) - DateTime.ParseExact(start, DATETIME_FORMAT, CultureInfo.InvariantCulture);

			if (setLang == "Suomi")
				repeat = repeat.Replace("1", "Ma, ").Replace("2", "Ti, ").Replace("3", "Ke, ").Replace("4", "To, ").Replace("5", "Pe, ").Replace("6", "La, ").Replace("7", "Su, ");
			else
				repeat = repeat.Replace("1", "Mon, ").Replace("2", "Tue, ").Replace("3", "Wed, ").Replace("4", "Thu, ").Replace("5", "Fri, ").Replace("6", "Sat, ").Replace("7", "Sun, ");
			// Removes the trailing ", ". An empty repeat stays empty, meaning the preset is
			// one-off.
			if (repeat.Length > 2)
				repeat = repeat.Substring(0, repeat.Length - 2);
			formAddSchedule.Dispose();
			if (prog != "" && start != "" && stop != "")
				{
				btnSave.Enabled = true;
				lstPrograms.BeginUpdate();
				ListViewItem lvi = new ListViewItem(prog);
				lvi.SubItems.Add(chan);
				lvi.SubItems.Add(start);
				lvi.SubItems.Add(stop);
				lvi.SubItems.Add(Convert.ToInt32(duration.TotalMinutes).ToString() + " min");
				lvi.SubItems.Add(repeat);
				lvi.SubItems.Add(folder);
				lvi.SubItems.Add(clear);
				lvi.Tag = new List<string>();
				lstPrograms.Items.Add(lvi);
				lstPrograms.EndUpdate();
				// The list sorts itself, so the new row is found again by its name. Every row with
				// the same name is selected as well.
				foreach (ListViewItem item in lstPrograms.Items)
					if (item.Text == prog)
						item.Selected = true;
				}
			// Besides fitting the columns, this refreshes the preset count label.
			resizeColumns();
			}
		/// <summary>
		/// Relies on exactly one selected row, because lstPrograms_SelectedIndexChanged enables
		/// this button only then. Columns are read by position, in the same order the add handler
		/// writes them.
		/// </summary>
		private void btnModifySchedule_Click(object sender, EventArgs e)
			{
			FormAddSchedule formAddSchedule = new FormAddSchedule();
			DateTime now = DateTime.Now;
			DateTime dt = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			formAddSchedule.SetLang = setLang;
			formAddSchedule.Program = lstPrograms.SelectedItems[0].Text;
			formAddSchedule.Channel = lstPrograms.SelectedItems[0].SubItems[1].Text;

            formAddSchedule.Start = DateTime.ParseExact(lstPrograms.SelectedItems[0].SubItems[2].Text, DATETIME_FORMAT, CultureInfo.InvariantCulture);
            formAddSchedule.Stop = DateTime.ParseExact(lstPrograms.SelectedItems[0].SubItems[3].Text, DATETIME_FORMAT, CultureInfo.InvariantCulture);

            // Appending ", " gives the last day the same separator as the others, so every name
            // matches. For example, "Mon, Wed" becomes "Mon, Wed, " and then "13".
            string x = lstPrograms.SelectedItems[0].SubItems[5].Text + ", ";
			if (setLang == "Suomi")
				x = (x.Replace("Ma, ", "1").Replace("Ti, ", "2").Replace("Ke, ", "3")
						 .Replace("To, ", "4").Replace("Pe, ", "5").Replace("La, ", "6").Replace("Su, ", "7"));
			else
				x = (x.Replace("Mon, ", "1").Replace("Tue, ", "2").Replace("Wed, ", "3")
						 .Replace("Thu, ", "4").Replace("Fri, ", "5").Replace("Sat, ", "6").Replace("Sun, ", "7"));
			formAddSchedule.Repeat = x;
			formAddSchedule.Folder = lstPrograms.SelectedItems[0].SubItems[6].Text;
			formAddSchedule.EditMode = true;
			formAddSchedule.Clear = Convert.ToBoolean(lstPrograms.SelectedItems[0].SubItems[7].Text);
			formAddSchedule.ShowDialog();
			string chan = formAddSchedule.Channel;
			string prog = formAddSchedule.Program;
			string start = formAddSchedule.Start.ToString(DATETIME_FORMAT);
			string stop = formAddSchedule.Stop.ToString(DATETIME_FORMAT);
			string repeat = formAddSchedule.Repeat;
			string folder = formAddSchedule.Folder;
			string clear = formAddSchedule.Clear.ToString();
            TimeSpan duration = DateTime.ParseExact(stop, DATETIME_FORMAT, CultureInfo.InvariantCulture) - DateTime.ParseExact(start, DATETIME_FORMAT, CultureInfo.InvariantCulture);
            if (setLang == "Suomi")
				repeat = (repeat.Replace("1", "Ma, ").Replace("2", "Ti, ").Replace("3", "Ke, ")
				.Replace("4", "To, ").Replace("5", "Pe, ").Replace("6", "La, ").Replace("7", "Su, "));
			else
				repeat = (repeat.Replace("1", "Mon, ").Replace("2", "Tue, ").Replace("3", "Wed, ")
						 .Replace("4", "Thu, ").Replace("5", "Fri, ").Replace("6", "Sat, ").Replace("7", "Sun, "));
			// Trims the ", " left after the last day name.
			if (repeat.Length > 1)
				repeat = repeat.Substring(0, repeat.Length - 2);
			formAddSchedule.Dispose();
			if (prog != "" && start != "" && stop != "")
				{
				btnSave.Enabled = true;
				lstPrograms.BeginUpdate();
				// The old row is removed and a new one is added instead of being edited in place,
				// so the sorted list puts it back in name order.
				lstPrograms.SelectedItems[0].Remove();
				ListViewItem lvi = new ListViewItem(prog);
				lvi.SubItems.Add(chan);
				lvi.SubItems.Add(start);
				lvi.SubItems.Add(stop);
				lvi.SubItems.Add(Convert.ToInt32(duration.TotalMinutes).ToString() + " min");
				lvi.SubItems.Add(repeat);
				lvi.SubItems.Add(folder);
				lvi.SubItems.Add(clear);
				lvi.Tag = new List<string>();
				lstPrograms.Items.Add(lvi);
				lstPrograms.EndUpdate();
				foreach (ListViewItem item in lstPrograms.Items)
					if (item.Text == prog)
						item.Selected = true;
				}
			resizeColumns();
			}
		/// <summary>
		/// Modify and Remove need a single selected row, because both handlers work on
		/// SelectedItems[0].
		/// </summary>
		private void lstPrograms_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (lstPrograms.SelectedItems.Count == 1)
				{
				btnModifySchedule.Enabled = true;
				btnDeleteSchedule.Enabled = true;
				}
			else
				{
				btnModifySchedule.Enabled = false;
				btnDeleteSchedule.Enabled = false;
				}
			}

		/// <summary>
		/// Rebuilds the list from the scheduler file, one preset per line. Its fields are, in
		/// order: name, channel, start, stop, duration, repeat digits, folder and clear flag.
		/// </summary>
		private void loadPrograms()
			{
			try
				{
				lstPrograms.Items.Clear();
				// If the file is missing, the error is logged and the list stays empty. A malformed
				// line is logged and skipped, and the following lines are still read.
				using (StreamReader sr = File.OpenText(scheduler))
					{
					// The finally block makes sure EndUpdate runs even when reading stops part
					// way.
					lstPrograms.BeginUpdate();
					try
						{
					while (sr.Peek() >= 0)
						{
						try
							{
						// A line with seven fields gets "True" appended as its clear flag. Fewer
						// fields make the indexing throw, and the catch below logs the error and
						// skips that line.
						List<string> settings = sr.ReadLine().Split('|').ToList();
						if (settings.Count < 8)
							settings.Add("True");
						ListViewItem lvi = new ListViewItem(settings[0]);
						string repeat = settings[5];
						if (setLang == "Suomi")
							repeat = (repeat.Replace("1", "Ma, ").Replace("2", "Ti, ").Replace("3", "Ke, ")
										.Replace("4", "To, ").Replace("5", "Pe, ").Replace("6", "La, ").Replace("7", "Su, "));
						else
							repeat = (repeat.Replace("1", "Mon, ").Replace("2", "Tue, ").Replace("3", "Wed, ")
										.Replace("4", "Thu, ").Replace("5", "Fri, ").Replace("6", "Sat, ").Replace("7", "Sun, "));
						if (repeat.Length > 1)
							repeat = repeat.Substring(0, repeat.Length - 2);
						lvi.SubItems.Add(settings[1]);
						lvi.SubItems.Add(settings[2]);
						lvi.SubItems.Add(settings[3]);
						lvi.SubItems.Add(settings[4]);
						lvi.SubItems.Add(repeat);
						lvi.SubItems.Add(settings[6]);
						lvi.SubItems.Add(settings[7]);
                                                
                                                // Rows are kept while the stop time is still ahead,
                                                // while the preset repeats, or while its clear flag
                                                // is False. An expired one-off preset flagged True
                                                // is left out, so it is also gone from the file at
                                                // the next save.
                                                DateTime stop = DateTime.ParseExact(settings[3], DATETIME_FORMAT, CultureInfo.InvariantCulture);
                                                double timeToStart = (stop - DateTime.Now).TotalSeconds;

                                                if (timeToStart > 0 ||
							repeat != "" ||
							!Convert.ToBoolean(settings[7]))
							lstPrograms.Items.Add(lvi);
							}
						catch (Exception ex)
							{
							Log.AddError(ex.Message, ex.StackTrace);
							}
						}
						}
					finally
						{
						lstPrograms.EndUpdate();
						}
					}
				}
			catch (Exception ex)
				{
                                Log.AddError(ex.Message, ex.StackTrace);
				}
			}
		/// <summary>
		/// Overwrites the scheduler file with one line per row in the field order that loadPrograms
		/// reads, so an empty list leaves an empty file. formMain.LoadSchedule runs even when
		/// writing failed.
		/// </summary>
		private void savePrograms()
			{
			try
				{
				using (StreamWriter sw = new StreamWriter(scheduler))
					{
					if (lstPrograms.Items.Count > 0)
						{
						foreach (ListViewItem item in lstPrograms.Items)
							{
							string rep = item.SubItems[5].Text;
							// Adds the separator that the last day name lacks, so the replacements
							// below turn for example "Sat, Sun" into "67".
							if (rep.Length > 1)
								rep += ", ";
							if (setLang == "Suomi")
								rep = rep.Replace("Ma, ", "1").Replace("Ti, ", "2").Replace("Ke, ", "3")
										.Replace("To, ", "4").Replace("Pe, ", "5").Replace("La, ", "6").Replace("Su, ", "7");
							else
								rep = rep.Replace("Mon, ", "1").Replace("Tue, ", "2").Replace("Wed, ", "3")
										.Replace("Thu, ", "4").Replace("Fri, ", "5").Replace("Sat, ", "6").Replace("Sun, ", "7");
							string sche = item.SubItems[0].Text + "|" + item.SubItems[1].Text + "|" + item.SubItems[2].Text + "|" +
														 item.SubItems[3].Text + "|" + item.SubItems[4].Text + "|" + rep + "|" + item.SubItems[6].Text + "|" +
														 item.SubItems[7].Text;
							sw.WriteLine(sche);
							}
						}
					}
				}
			catch (Exception ex)
				{
                                Log.AddError(ex.Message, ex.StackTrace);
				}
			formMain.LoadSchedule();
			}

		/// <summary>
		/// The settings object needs cfgFile before any LoadSetting call. The captions are set
		/// before loadPrograms, and the count label is filled once the rows are loaded.
		/// </summary>
		private void FormScheduler_Load(object sender, EventArgs e)
			{
			settings.CfgFile = this.cfgFile;
			checkActive.Checked = schedulerActive;
			setRememberWindow = settings.LoadSetting("SchedulerRememberWindow", "bool", "false");
			setRememberSize = settings.LoadSetting("SchedulerRememberSize", "bool", "true");
			setWinX = settings.LoadSetting("SchedulerWinX", "int", "-9999");
			setWinY = settings.LoadSetting("SchedulerWinY", "int", "-9999");
			setWinWidth = settings.LoadSetting("SchedulerWinWidth", "int", "-9999");
			setWinHeight = settings.LoadSetting("SchedulerWinHeight", "int", "-9999");
			this.Text = s("Scheduler", "Ajastin");
			labelName.Text = s("Presets", "Ajastukset");
			columnName.Text = s("Name", "Nimi");
			columnChannel.Text = s("Channel", "Kanava");
			columnStart.Text = s("Start time", "Aloitusaika");
			columnStop.Text = s("Stop time", "Lopetusaika");
			columnDuration.Text = s("Duration", "Kesto");
			columnRepeat.Text = s("Repeat", "Toisto");
			columnFolder.Text = s("Folder", "Kansio");
			columnClear.Text = s("Delete after outdated", "Poista kun vanhentunut");
			btnAddSchedule.Text = s("Add", "Lisää");
			btnModifySchedule.Text = s("Modify", "Muokkaa");
			btnDeleteSchedule.Text = s("Remove", "Poista");
			btnCancel.Text = s("Cancel", "Peruuta");
			btnSave.Text = s("Save", "Tallenna");
			checkActive.Text = s("Scheduler active", "Ajastukset käytössä");
			textSelected = s("Presets: ", "Ajastuksia: ");
			loadPrograms();
			labelEpisodes.Text = textSelected + lstPrograms.Items.Count.ToString();

			try
				{
				// The size is applied only when it is remembered and both stored values are real
				// rather than -9999.
				if (setRememberSize && setWinHeight > -9999 && setWinWidth > -9999)
					{
					Width = setWinWidth;
					Height = setWinHeight;
					}
				}
			catch (Exception ex)
				{
                                Log.AddError(ex.Message, ex.StackTrace);
				}
			try
				{
				if (setRememberWindow && setWinX > -9999 && setWinY > -9999)
					{
					Left = setWinX;
					Top = setWinY;
					}
				else
					{
					// Without a remembered position, the dialog is centred in the working area of
					// the screen that holds the mouse cursor.
					Screen myScreen = Screen.FromPoint(Cursor.Position);
					Left = myScreen.WorkingArea.Left + myScreen.WorkingArea.Size.Width / 2 - this.Width / 2;
					Top = myScreen.WorkingArea.Top + myScreen.WorkingArea.Size.Height / 2 - this.Height / 2;
					}
				}
			catch (Exception ex)
				{
                                Log.AddError(ex.Message, ex.StackTrace);
				}
			resizeColumns();
			}
		/// <summary>
		/// Setting a column's width to -1 makes the ListView size it to its content, and each
		/// column then gets a minimum width. The name column takes what is left, at least 100. For
		/// example, a 715-pixel list with the other columns at 500 gives the name column 215. The
		/// clear column keeps the width of 0 set in InitializeComponent, so it stays hidden while
		/// its value is still saved.
		/// </summary>
		private void resizeColumns()
			{
			lstPrograms.BeginUpdate();
			columnChannel.Width = -1;
			if (columnChannel.Width < 80)
				columnChannel.Width = 80;

			columnStart.Width = -1;
			if (columnStart.Width < 120)
				columnStart.Width = 120;

			columnStop.Width = -1;
			if (columnStop.Width < 120)
				columnStop.Width = 120;

			columnDuration.Width = -1;
			if (columnDuration.Width < 60)
				columnDuration.Width = 60;

			columnRepeat.Width = -1;
			if (columnRepeat.Width < 60)
				columnRepeat.Width = 60;

			columnFolder.Width = -1;
			if (columnFolder.Width < 60)
				columnFolder.Width = 60;

			int allWidth = 0;
			allWidth = lstPrograms.ClientRectangle.Width -
						(columnChannel.Width +
						 columnStart.Width +
						 columnStop.Width +
						 columnDuration.Width +
						 columnRepeat.Width +
						 columnFolder.Width);
			if (allWidth < 100)
				allWidth = 100;
			columnName.Width = allWidth;
			lstPrograms.EndUpdate();
			labelEpisodes.Text = textSelected + lstPrograms.Items.Count.ToString();
			}
		/// <summary>
		/// Any error while storing the values is logged, and closing the form goes on.
		/// </summary>
		private void saveWindow()
			{
			try
				{
				if (setRememberSize)
					{
					settings.SetSetting("SchedulerWinWidth", this.Width.ToString());
					settings.SetSetting("SchedulerWinHeight", this.Height.ToString());
					}
				if (setRememberWindow)
					{
					settings.SetSetting("SchedulerWinX", this.Left.ToString());
					settings.SetSetting("SchedulerWinY", this.Top.ToString());
					}
				}
			catch (Exception ex)
				{
                                Log.AddError(ex.Message, ex.StackTrace);
				}
			}


		/// <summary>
		/// The settings are opened before saveWindow changes them and written afterwards, so the
		/// window values are stored each time the form closes.
		/// </summary>
		private void FormScheduler_FormClosing(object sender, FormClosingEventArgs e)
			{
			settings.OpenSettings();
			saveWindow();
			settings.WriteSettings();
			}
		/// <summary>
		/// OK stores the checkbox state in SchedulerActive and saves the list. Cancel only closes,
		/// so edits made since the last Save are dropped and SchedulerActive keeps its old value.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
			{
			schedulerActive = checkActive.Checked;
			savePrograms();
			Close();
			}
		private void btnCancel_Click(object sender, EventArgs e)
			{
			Close();
			}
		/// <summary>
		/// Saves without closing, and the button stays disabled until the next add, modify or
		/// delete.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
			{
			savePrograms();
			btnSave.Enabled = false;
			}

		/// <summary>
		/// After the removal, the row that moved into the same index is selected, or the new last
		/// row if the removed one was last, so Remove can be clicked again.
		/// </summary>
		private void btnDeleteSchedule_Click(object sender, EventArgs e)
			{
			if (lstPrograms.SelectedItems.Count > 0)
				{
				btnSave.Enabled = true;
				int idx = lstPrograms.SelectedItems[0].Index;
				lstPrograms.Items[idx].Remove();
				if (lstPrograms.Items.Count > idx)
					{
					lstPrograms.Items[idx].Selected = true;
					}
				else if (lstPrograms.Items.Count > 0)
					{
					lstPrograms.Items[lstPrograms.Items.Count - 1].Selected = true;
					}
				}
			resizeColumns();
			}
		private void FormScheduler_Resize(object sender, EventArgs e)
			{
			resizeColumns();
			}
		/// <summary>
		/// Opens the help topic only if the help file is in the program folder. Setting Cancel
		/// keeps the form from entering its own help mode.
		/// </summary>
		private void FormScheduler_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
			{
			if (File.Exists(Path.Combine(appDir, "FlickFetch.chm")))
				{
				string helpF = "ajastin.htm";
				Help.ShowHelp(this, Path.Combine(appDir, "FlickFetch.chm"), HelpNavigator.Topic, helpF);
				}
			e.Cancel = true;
			}

		/// <summary>
		/// The lParam of WM_MOUSEWHEEL holds the screen coordinates as two signed 16-bit halves,
		/// which can be negative on monitors to the left of or above the primary one. The message
		/// is sent on only when the window under the pointer differs from the receiver and belongs
		/// to a WinForms control. Returning true then drops the original message.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
			{
			if (m.Msg == WM_MOUSEWHEEL)
				{
				IntPtr target = WindowFromPoint(new Point(unchecked((short)(m.LParam.ToInt64() & 0xFFFF)), unchecked((short)((m.LParam.ToInt64() >> 16) & 0xFFFF))));
				if (target != IntPtr.Zero && target != m.HWnd && Control.FromHandle(target) != null)
					{
					SendMessage(target, m.Msg, m.WParam, m.LParam);
					return true;
					}
				}
			return false;
			}

		protected override void Dispose(bool disposing)
			{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
			}

		/// <summary>
		/// Designer layout. The list sorts its rows by name in ascending order, and the clear
		/// column starts with a width of 0.
		/// </summary>
		private void InitializeComponent()
			{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormScheduler));
			btnSave = new Button();
			labelEpisodes = new Label();
			panel1 = new Panel();
			labelName = new Label();
			btnModifySchedule = new Button();
			btnDeleteSchedule = new Button();
			btnCancel = new Button();
			btnAddSchedule = new Button();
			btnOk = new Button();
			checkActive = new CheckBox();
			lstPrograms = new VisualStylesListView();
			columnName = new ColumnHeader();
			columnChannel = new ColumnHeader();
			columnStart = new ColumnHeader();
			columnStop = new ColumnHeader();
			columnDuration = new ColumnHeader();
			columnRepeat = new ColumnHeader();
			columnFolder = new ColumnHeader();
			columnClear = new ColumnHeader();
			panel1.SuspendLayout();
			SuspendLayout();

			btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSave.Enabled = false;
			btnSave.Location = new Point(663, 361);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(75, 23);
			btnSave.TabIndex = 16;
			btnSave.Text = "Save";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += btnSave_Click;

			labelEpisodes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			labelEpisodes.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelEpisodes.Location = new Point(508, 18);
			labelEpisodes.Name = "labelEpisodes";
			labelEpisodes.Size = new Size(230, 15);
			labelEpisodes.TabIndex = 2;
			labelEpisodes.Text = "Presets: 5";
			labelEpisodes.TextAlign = ContentAlignment.TopRight;
			labelEpisodes.UseMnemonic = false;

			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panel1.BackColor = SystemColors.ButtonHighlight;
			panel1.Controls.Add(labelEpisodes);
			panel1.Controls.Add(labelName);
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(764, 51);
			panel1.TabIndex = 21;

			labelName.AutoSize = true;
			labelName.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			labelName.Location = new Point(21, 18);
			labelName.Name = "labelName";
			labelName.Size = new Size(63, 15);
			labelName.TabIndex = 0;
			labelName.Text = "Scheduler";
			labelName.UseMnemonic = false;

			btnModifySchedule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnModifySchedule.Enabled = false;
			btnModifySchedule.Location = new Point(104, 361);
			btnModifySchedule.Name = "btnModifySchedule";
			btnModifySchedule.Size = new Size(75, 23);
			btnModifySchedule.TabIndex = 13;
			btnModifySchedule.Text = "Modify";
			btnModifySchedule.UseVisualStyleBackColor = true;
			btnModifySchedule.Click += btnModifySchedule_Click;

			btnDeleteSchedule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnDeleteSchedule.Enabled = false;
			btnDeleteSchedule.Location = new Point(185, 361);
			btnDeleteSchedule.Name = "btnDeleteSchedule";
			btnDeleteSchedule.Size = new Size(75, 23);
			btnDeleteSchedule.TabIndex = 14;
			btnDeleteSchedule.Text = "Delete";
			btnDeleteSchedule.UseVisualStyleBackColor = true;
			btnDeleteSchedule.Click += btnDeleteSchedule_Click;

			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(663, 422);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 20;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;

			btnAddSchedule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnAddSchedule.Location = new Point(23, 361);
			btnAddSchedule.Name = "btnAddSchedule";
			btnAddSchedule.Size = new Size(75, 23);
			btnAddSchedule.TabIndex = 12;
			btnAddSchedule.Text = "Add";
			btnAddSchedule.UseVisualStyleBackColor = true;
			btnAddSchedule.Click += btnAddSchedule_Click;

			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOk.Location = new Point(582, 422);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 19;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += btnOk_Click;

			checkActive.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			checkActive.AutoSize = true;
			checkActive.Checked = true;
			checkActive.CheckState = CheckState.Checked;
			checkActive.Location = new Point(24, 426);
			checkActive.Name = "checkActive";
			checkActive.Size = new Size(106, 17);
			checkActive.TabIndex = 22;
			checkActive.Text = "Scheduler active";
			checkActive.UseVisualStyleBackColor = true;

			lstPrograms.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstPrograms.Columns.AddRange(new ColumnHeader[] { columnName, columnChannel, columnStart, columnStop, columnDuration, columnRepeat, columnFolder, columnClear });
			lstPrograms.FullRowSelect = true;
			lstPrograms.Location = new Point(23, 76);
			lstPrograms.Name = "lstPrograms";
			lstPrograms.Size = new Size(715, 272);
			lstPrograms.Sorting = SortOrder.Ascending;
			lstPrograms.TabIndex = 11;
			lstPrograms.UseCompatibleStateImageBehavior = false;
			lstPrograms.View = View.Details;
			lstPrograms.SelectedIndexChanged += lstPrograms_SelectedIndexChanged;

			columnName.Text = "Name";
			columnName.Width = 160;
			columnChannel.Text = "Channel";
			columnChannel.Width = 80;
			columnStart.Text = "Start time";
			columnStart.Width = 120;
			columnStop.Text = "Stop time";
			columnStop.Width = 120;
			columnDuration.Text = "Duration";
			columnRepeat.Text = "Repeat";
			columnRepeat.Width = 100;
			columnFolder.Text = "Folder";
			columnFolder.Width = 50;
			columnClear.Text = "Clear when outdated";
			columnClear.Width = 0;

			AcceptButton = btnOk;
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			CancelButton = btnCancel;
			ClientSize = new Size(764, 458);
			Controls.Add(checkActive);
			Controls.Add(btnSave);
			Controls.Add(panel1);
			Controls.Add(btnModifySchedule);
			Controls.Add(btnDeleteSchedule);
			Controls.Add(btnCancel);
			Controls.Add(btnAddSchedule);
			Controls.Add(lstPrograms);
			Controls.Add(btnOk);
			HelpButton = true;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormScheduler";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Scheduler";
			HelpButtonClicked += FormScheduler_HelpButtonClicked;
			FormClosing += FormScheduler_FormClosing;
			Load += FormScheduler_Load;
			Resize += FormScheduler_Resize;
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
			}
		}
	}
