/*
 * Presents a checkable list of episodes, built from the Ids dictionary of address to
 * "name|description", and returns the checked rows either to the main window for download or as
 * edits to a text file of downloaded episodes. The caller sets properties such as CfgFile,
 * SetLang, Ids, Database, SelectEpisodes or SelectDatabase; the Load handler then reads layout and
 * colour settings and fills the list through LoadListView, which filters by the search box and
 * numbers the visible rows. checkDb matches rows against the videoDb lines so that checkChecked
 * can colour downloaded rows and tag them, and lstEpisodes_ItemChecked recolours rows and toggles
 * buttons as boxes change. btnOk either rewrites the database file through addDb and removeDb or
 * passes GetDictionary to FormMain, while the show-all button runs a background thread that
 * fetches a fuller episode list for FormMain. Window size, position, sort and column layout go
 * back to the settings when the form closes.
 */
using System.Collections.Generic; //To allow Lists, like string lists.
using System.Configuration; //For external application settings.
using System.ComponentModel;
using System.Windows.Forms; //Devices, buttons...
using System.IO;
using System.Linq;
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Dynamic;
using System.Threading;

namespace FlickFetch
{
	public class FormSelectEpisodes : Form, IMessageFilter
	{
		/// <summary>
		/// The COLUMN_* values are sub-item indexes: sub-item 0 is the row's own empty text under
		/// the checkbox column, and LoadListView adds number, address, name and description as 1 to
		/// 4, in the designer's column order. COLUMN_CHECK and COMBO_NAME_AND_DESC have no
		/// initializer, so as readonly ints they are 0. The latter matches the first entry Load
		/// adds to comboSearch, and COMBO_NAME and COMBO_DESC match the next two.
		/// </summary>
		private readonly int COLUMN_NUMBER = 1;
		private readonly int COLUMN_ADDRESS = 2;
		private readonly int COLUMN_NAME = 3;
		private readonly int COLUMN_DESC = 4;
		private readonly int COLUMN_CHECK;
		private readonly int COMBO_NAME = 1;
		private readonly int COMBO_DESC = 2;
		private readonly int COMBO_NAME_AND_DESC;

		private Settings settings = new Settings();
		private Thread download;
		private ToolTip tip = new ToolTip();
		/// <summary>
		/// Lines of the database file, each written by addDb as address, " | ", name, " | ",
		/// timestamp; checkDb and removeDb search them by substring and btnOk writes the whole list
		/// back.
		/// </summary>
		private List<string> videoDb = new List<string>();
		private string appDir = Path.GetDirectoryName(Application.ExecutablePath);

		private Color setColorNormal;
		private Color setColorNormalChecked;
		private Color setColorDB;
		private Color setColorDBChecked;
		private Font setFontNormal;
		private Font setFontNormalChecked;
		private Font setFontDB;
		private Font setFontDBChecked;

		private string textSelected, textFinding, textNotFound;
		private string setStyleNormal, setStyleNormalChecked, setStyleDB, setStyleDBChecked;
		/// <summary>
		/// animation is the current progress frame, 0 to 6, advanced by timerAnimation_Tick.
		/// </summary>
		private int setWinX, setWinY, setWinWidth, setWinHeight, animation;
		private bool setRememberSize, setRememberColumns, setRememberWindow, setKeepOnTop, setAutoSizeColumns,
			setShowAll;
		private int setSortColumn;
		private SortOrder setSortOrder;
		/// <summary>
		/// The quality values are only stored here and passed on to FormViewInfo by menuInfo_Click.
		/// </summary>
		private int setRuutuQualityMaxResolution = 0, setAreenaQuality = 0;
		private Dictionary<int, int> areenaQuality = null;
		private int areenaQualitySelected = 0;
		private string setAreenaQualityMatch = null;

		private DialogResult result;
		private string database;
		private string series;
		private string service;
		private bool selectEpisodes;
		private bool selectDatabase;
		private Dictionary<string, string> ids = new Dictionary<string, string>();
		private string cfgFile;
		private string setLang;
		private string mainAddress;

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr WindowFromPoint(Point pt);
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
		/// <summary>
		/// Extended window style bit that CreateParams ORs in for keep-on-top.
		/// </summary>
		private const int WS_EX_TOPMOST = 8;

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

		/// <summary>
		/// Keys are episode addresses and values are a name, or a name and description joined by
		/// '|'. A null value becomes an empty dictionary, so LoadListView can iterate without a
		/// check.
		/// </summary>
		public Dictionary<string, string> Ids
		{
			set
			{
				ids = value;
				if (ids == null)
				{
					ids = new Dictionary<string, string>();
				}
			}
		}

		public DialogResult Result
		{
			get { return result; }
		}

		/// <summary>
		/// Loads every line of the file at that path into videoDb when the file exists. A read
		/// failure is logged and leaves videoDb as it was, which starts as an empty list. It must
		/// be set before the list is built, because checkDb reads videoDb to mark downloaded rows.
		/// </summary>
		public string Database
		{
			set
			{
				database = value;
				if (File.Exists(database))
				{
					try
					{
						videoDb = File.ReadAllLines(database).ToList();
					}
					catch (Exception ex)
					{
						Log.AddError(ex.Message, ex.StackTrace);
					}
				}
			}
		}

		/// <summary>
		/// Returns the address sub-item only when exactly one row is selected, and null otherwise;
		/// btnShowAll_Click passes it to the background search.
		/// </summary>
		public string GetEpisode
		{
			get
			{
				if (lstEpisodes.SelectedItems.Count == 1)
				{
					return lstEpisodes.SelectedItems[0].SubItems[COLUMN_ADDRESS].Text;
				}
				else
				{
					return null;
				}
			}
		}

		public string Series
		{
			get { return series; }
		}

		public string Service
		{
			get { return service; }
			set { service = value; }
		}

		/// <summary>
		/// Retuns a list of ascending coded episodes (= original order).
		/// </summary>
		public List<string> GetList
		{
			// Walks Items in their current display order, which may be sorted, keeps the addresses
			// of checked rows, then reverses them: checked rows A, B, C listed top to bottom come
			// back as C, B, A.
			get
			{
				List<string> list = new List<string>();
				foreach (ListViewItem item in lstEpisodes.Items)
				{
					if (item.Checked)
					{
						list.Add(item.SubItems[COLUMN_ADDRESS].Text);
					}
				}
				list.Reverse();
				return list;
			}
		}

		/// <summary>
		/// Keys are built from the address sub-item and values are the name sub-item. With
		/// MainAddress set, an address without "1-" is appended to it after '#': main "M" and
		/// address "abc" give "M#abc". An address containing "1-" goes after a fixed site prefix
		/// instead, and without MainAddress the address is used as is. Dictionary.Add throws if two
		/// checked rows yield the same key.
		/// </summary>
		public Dictionary<string, string> GetDictionary
		{
			get
			{
				Dictionary<string, string> list = new Dictionary<string, string>();
				foreach (ListViewItem item in lstEpisodes.Items)
				{
					if (item.Checked)
					{
						if (mainAddress != null)
						{
							if (!item.SubItems[COLUMN_ADDRESS].Text.Contains("1-"))
							{
								list.Add(mainAddress + "#" + item.SubItems[COLUMN_ADDRESS].Text, item.SubItems[COLUMN_NAME].Text);
							}
							else
							{
								list.Add("https://areena.yle.fi/" + item.SubItems[COLUMN_ADDRESS].Text, item.SubItems[COLUMN_NAME].Text);
							}
						}
						else
						{
							list.Add(item.SubItems[COLUMN_ADDRESS].Text, item.SubItems[COLUMN_NAME].Text);
						}
					}
				}

				return list;
			}
		}

		public bool SelectEpisodes
		{
			get { return selectEpisodes; }
			set { selectEpisodes = value; }
		}

		public bool SelectDatabase
		{
			get { return selectDatabase; }
			set { selectDatabase = value; }
		}

		public string CfgFile
		{
			set { cfgFile = value; }
		}

		public string SetLang
		{
			get { return setLang; }
			set { setLang = value; }
		}

		public string MainAddress
		{
			get { return mainAddress; }
			set { mainAddress = value; }
		}

		/// <summary>
		/// The value is also kept in setShowAll, which Load uses to choose the list height.
		/// </summary>
		public bool ShowEpisodeButton
		{
			set
			{
				btnShowAll.Visible = value;
				setShowAll = value;
			}
		}

		public bool ShowOkButton
		{
			set { btnOk.Visible = value; }
		}

		/// <summary>
		/// Read when the window handle is created; the topmost bit is added only if setKeepOnTop is
		/// already true at that moment.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (setKeepOnTop)
				{
					cp.ExStyle = cp.ExStyle | WS_EX_TOPMOST;
				}
				return cp;
			}
		}

		/// <summary>
		/// Registers the form as an application-wide message filter so PreFilterMessage sees
		/// mouse-wheel messages. The separator lines are drawn after the designer controls exist
		/// because they are positioned from panel1 and the client height.
		/// </summary>
		public FormSelectEpisodes()
		{
			InitializeComponent();
			Application.AddMessageFilter(this);
			addLines();
		}

		/// <summary>
		/// Returns fi only when setLang is exactly "Suomi"; any other value, including null, yields
		/// the English text, so SetLang must be set before Load for the labels to switch.
		/// </summary>
		private string s(string en, string fi)
		{
			if (setLang == "Suomi")
			{
				return fi;
			}
			else
			{
				return en;
			}
		}

		/// <summary>
		/// Maps the AutoScaleDimensions height to a factor: 120 gives 1.25, 144 gives 1.5, 192
		/// gives 2, and anything else gives 1. The product is truncated, so scale(51) at 144 is 76.
		/// </summary>
		private int scale(int i)
		{
			if (((int)this.AutoScaleDimensions.Height) == 120)
			{
				return (int)(i * 1.25);
			}
			else if (((int)this.AutoScaleDimensions.Height) == 144)
			{
				return (int)(i * 1.50);
			}
			else if (((int)this.AutoScaleDimensions.Height) == 192)
			{
				return (int)(i * 2);
			}
			else
			{
				return i;
			}
		}

		/// <summary>
		/// Places one sunken line under the header panel and one scale(51) pixels above the bottom
		/// of the client area, over the button row; each is anchored so it stretches with the
		/// window.
		/// </summary>
		private void addLines()
		{
			//Top
			line(panel1.Height, (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			//Bottom
			line(this.ClientRectangle.Height - scale(51),
				(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
		}

		/// <summary>
		/// A 2-pixel label with a Fixed3D border serves as the separator. It is one pixel wider
		/// than panel1 and brought to the front so other controls don't cover it.
		/// </summary>
		private void line(int top, AnchorStyles a)
		{
			Label lblLine = new Label();
			lblLine.Top = top;
			lblLine.Left = 0;
			lblLine.AutoSize = false;
			lblLine.Height = 2;
			lblLine.Width = panel1.Width + 1;
			lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			lblLine.Anchor = a;
			this.Controls.Add(lblLine);
			lblLine.BringToFront();
		}

		/// <summary>
		/// -9999 is the "not saved" default for window position and size, and the checks further
		/// down skip restoring those values in that case.
		/// </summary>
		private void FormSelectEpisodes_Load(object sender, EventArgs e)
		{
			settings.CfgFile = cfgFile;
			setRememberWindow = settings.LoadSetting("EpisodeListRememberWindow", "bool", "false");
			setRememberSize = settings.LoadSetting("EpisodeListRememberSize", "bool", "true");
			setRememberColumns = settings.LoadSetting("EpisodeListRememberColumns", "bool", "true");
			setAutoSizeColumns = settings.LoadSetting("EpisodeListAutoSizeColumns", "bool", "true");
			setWinX = settings.LoadSetting("EpisodeListWinX", "int", "-9999");
			setWinY = settings.LoadSetting("EpisodeListWinY", "int", "-9999");
			setWinWidth = settings.LoadSetting("EpisodeListWinWidth", "int", "-9999");
			setWinHeight = settings.LoadSetting("EpisodeListWinHeight", "int", "-9999");
			setKeepOnTop = settings.LoadSetting("EpisodeListKeepOnTop", "bool", "true");
			setSortColumn = settings.LoadSetting("EpisodeListSortColumn", "int", "0");
			string sortOrder = settings.LoadSetting("EpisodeListSortOrder", "string", "None");
			// FromHtml accepts both colour names such as "Black" and "#RRGGBB" strings.
			setColorNormal = System.Drawing.ColorTranslator.FromHtml(settings.LoadSetting("ColorEpisodeListUnselectedNotDownloaded", "string", "Black"));
			setColorDB = System.Drawing.ColorTranslator.FromHtml(settings.LoadSetting("ColorEpisodeListUnselectedDownloaded", "string", "#A0A0A0"));
			setColorNormalChecked = System.Drawing.ColorTranslator.FromHtml(settings.LoadSetting("ColorEpisodeListSelectedNotDownloaded", "string", "#417BBD"));
			setColorDBChecked = System.Drawing.ColorTranslator.FromHtml(settings.LoadSetting("ColorEpisodeListSelectedDownloaded", "string", "#9BB8D8"));
			setStyleNormal = settings.LoadSetting("StyleEpisodeListUnselectedNotDownloaded", "string", "Normal");
			setStyleDB = settings.LoadSetting("StyleEpisodeListUnselectedDownloaded", "string", "Normal");
			setStyleNormalChecked = settings.LoadSetting("StyleEpisodeListSelectedNotDownloaded", "string", "Normal");
			setStyleDBChecked = settings.LoadSetting("StyleEpisodeListSelectedDownloaded", "string", "Normal");
			// Each of the four style settings becomes a font derived from label1's font. A value
			// other than Normal, Bold or Italic leaves that font unset.
			if (setStyleNormal == "Normal")
			{
				setFontNormal = new Font(label1.Font, System.Drawing.FontStyle.Regular);
			}
			else if (setStyleNormal == "Bold")
			{
				setFontNormal = new Font(label1.Font, System.Drawing.FontStyle.Bold);
			}
			else if (setStyleNormal == "Italic")
			{
				setFontNormal = new Font(label1.Font, System.Drawing.FontStyle.Italic);
			}
			if (setStyleDB == "Normal")
			{
				setFontDB = new Font(label1.Font, System.Drawing.FontStyle.Regular);
			}
			else if (setStyleDB == "Bold")
			{
				setFontDB = new Font(label1.Font, System.Drawing.FontStyle.Bold);
			}
			else if (setStyleDB == "Italic")
			{
				setFontDB = new Font(label1.Font, System.Drawing.FontStyle.Italic);
			}
			if (setStyleNormalChecked == "Normal")
			{
				setFontNormalChecked = new Font(label1.Font, System.Drawing.FontStyle.Regular);
			}
			else if (setStyleNormalChecked == "Bold")
			{
				setFontNormalChecked = new Font(label1.Font, System.Drawing.FontStyle.Bold);
			}
			else if (setStyleNormalChecked == "Italic")
			{
				setFontNormalChecked = new Font(label1.Font, System.Drawing.FontStyle.Italic);
			}
			if (setStyleDBChecked == "Normal")
			{
				setFontDBChecked = new Font(label1.Font, System.Drawing.FontStyle.Regular);
			}
			else if (setStyleDBChecked == "Bold")
			{
				setFontDBChecked = new Font(label1.Font, System.Drawing.FontStyle.Bold);
			}
			else if (setStyleDBChecked == "Italic")
			{
				setFontDBChecked = new Font(label1.Font, System.Drawing.FontStyle.Italic);
			}
			label1.Text = "";
			labelLoading.Visible = false;
			// When the show-all button is visible, the list is shorter (242 rather than 278 before
			// scaling) to leave room for the button under it.
			if (setShowAll)
			{
				lstEpisodes.Height = scale(242);
			}
			else
			{
				lstEpisodes.Height = scale(278);
			}
			// The rows are loaded before the saved sort is restored, so that sort applies to the
			// filled list.
			LoadListView();
			try
			{
				if (setRememberSize && setWinHeight > -9999 && setWinWidth > -9999)
				{
					this.Width = setWinWidth;
					this.Height = setWinHeight;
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
					this.Left = setWinX;
					this.Top = setWinY;
				}
				else
				{
					// Without a saved position, the window is centred on the working area of the
					// screen holding the mouse pointer.
					var screen = Screen.FromPoint(Cursor.Position);
					this.Left = screen.WorkingArea.Left + (screen.WorkingArea.Size.Width / 2) - (this.Width / 2);
					this.Top = screen.WorkingArea.Top + (screen.WorkingArea.Size.Height / 2) - (this.Height / 2);
				}
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
			try
			{
				if (setRememberColumns)
				{
					if (sortOrder == "None")
					{
						setSortOrder = SortOrder.None;
					}
					else if (sortOrder == "Ascending")
					{
						setSortOrder = SortOrder.Ascending;
					}
					else if (sortOrder == "Descending")
					{
						setSortOrder = SortOrder.Descending;
					}
					columnsLoad();
					lstEpisodes.Sorting = setSortOrder;
					lstEpisodes.SetSortIcon(setSortColumn, setSortOrder);
					// Assigning ListViewItemSorter makes the ListView sort again with the comparer
					// for the saved column and direction.
					if (lstEpisodes.Sorting != SortOrder.None)
					{
						lstEpisodes.Sort();
						lstEpisodes.ListViewItemSorter = new ListViewItemComparer(setSortColumn,
							lstEpisodes.Sorting);
					}
				}
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
			// In database mode the select-new button is hidden and the next two buttons move left
			// by 96, their spacing in the designer (24, 120, 216), which closes the gap.
			if (selectDatabase)
			{
				btnSelectNew.Visible = false;
				btnSelectAll.Left = btnSelectAll.Left - scale(96);
				btnSelectNone.Left = btnSelectNone.Left - scale(96);
			}
			if (selectEpisodes)
			{
				labelName.Text = s("Select episodes to download", "Valitse ladattavat jaksot");
				this.Text = s("Select episodes", "Valitse jaksot");
				btnOk.Text = s("Download", "Lataa");
			}
			else if (selectDatabase)
			{
				labelName.Text = s("Modify database of downloaded episodes",
					"Muokkaa tietokannan ladattuja jaksoja");
				this.Text = s("Downloaded episodes", "Ladatut jaksot");
				btnOk.Text = "OK";
			}
			btnSelectNew.Text = s("Select new", "Valitse uudet");
			btnSelectAll.Text = s("Select all", "Valitse kaikki");
			btnSelectNone.Text = s("Deselect all", "Poista valinnat");
			btnShowAll.Text = s("Show all episodes", "Näytä kaikki jaksot");
			btnCancel.Text = s("Close", "Sulje");
			btnStop.Text = s("Stop search", "Pysäytä haku");
			btnSearch.Text = s("Search", "Hae");
			labelSearch.Text = s("Search:", "Hae:");
			btnClear.Text = s("Clear", "Tyhjennä");
			textSelected = s("Selected: ", "Valittuna: ");
			textFinding = s("Checking for other episodes...", "Tarkistetaan muita jaksoja...");
			textNotFound = s("Can't find other episodes.", "Muita jaksoja ei löydy.");
			labelLoading.Text = s("Loading...", "Ladataan...");
			comboSearch.Items.Clear();
			comboSearch.Items.Add(s("Name & Description", "Nimi & Kuvaus"));
			comboSearch.Items.Add(s("Name", "Nimi"));
			comboSearch.Items.Add(s("Description", "Kuvaus"));
			// COMBO_NAME_AND_DESC is 0, the first item added above, so a search starts across both
			// fields.
			comboSearch.SelectedIndex = COMBO_NAME_AND_DESC;
			menuSaveToProgramList.Text = s("Add to program list", "Lisää ohjelmalistaan");
			menuInfo.Text = s("Show info", "Näytä tiedot");
			menuDownload.Text = s("Download now", "Lataa heti");
			menuDownloadQuality.Text = s("Download now (select quality)...",
				"Lataa heti (valitse laatu)...");
			columnName.Text = s("Name", "Nimi");
			columnAddress.Text = s("Address", "Osoite");
			columnDesc.Text = s("Description", "Kuvaus");
			// The tooltip stays up to 30 seconds and appears after half a second.
			tip.AutoPopDelay = 30000;
			tip.InitialDelay = 500;
			tip.ReshowDelay = 500;
			tip.ShowAlways = true;
			UpdateCount();
			Activate();
		}

		/// <summary>
		/// Stores each column's width and its DisplayIndex, the position the user may have dragged
		/// it to because AllowColumnReorder is on; columnsLoad reads the same keys.
		/// </summary>
		private void columnsSave()
		{
			settings.SetSetting("EpisodeListColumnCheck", columnCheck.Width.ToString());
			settings.SetSetting("EpisodeListColumnNumber", columnNumber.Width.ToString());
			settings.SetSetting("EpisodeListColumnName", columnName.Width.ToString());
			settings.SetSetting("EpisodeListColumnAddress", columnAddress.Width.ToString());
			settings.SetSetting("EpisodeListColumnDesc", columnDesc.Width.ToString());
			settings.SetSetting("EpisodeListColumnCheckIndex", columnCheck.DisplayIndex.ToString());
			settings.SetSetting("EpisodeListColumnNumberIndex", columnNumber.DisplayIndex.ToString());
			settings.SetSetting("EpisodeListColumnNameIndex", columnName.DisplayIndex.ToString());
			settings.SetSetting("EpisodeListColumnAddressIndex", columnAddress.DisplayIndex.ToString());
			settings.SetSetting("EpisodeListColumnDescIndex", columnDesc.DisplayIndex.ToString());
		}

		private void columnsLoad()
		{
			columnCheck.Width = settings.LoadSetting("EpisodeListColumnCheck", "int", "30");
			columnNumber.Width = settings.LoadSetting("EpisodeListColumnNumber", "int", "40");
			columnName.Width = settings.LoadSetting("EpisodeListColumnName", "int", "300");
			columnAddress.Width = settings.LoadSetting("EpisodeListColumnAddress", "int", "200");
			columnDesc.Width = settings.LoadSetting("EpisodeListColumnDesc", "int", "200");
			columnCheck.DisplayIndex = settings.LoadSetting("EpisodeListColumnCheckIndex", "int", "0");
			columnNumber.DisplayIndex = settings.LoadSetting("EpisodeListColumnNumberIndex", "int", "1");
			columnName.DisplayIndex = settings.LoadSetting("EpisodeListColumnNameIndex", "int", "2");
			columnAddress.DisplayIndex = settings.LoadSetting("EpisodeListColumnAddressIndex", "int", "3");
			columnDesc.DisplayIndex = settings.LoadSetting("EpisodeListColumnDescIndex", "int", "4");
			resizeColumns();
		}

		/// <summary>
		/// DoEvents lets the label paint before the caller starts long work on the UI thread.
		/// </summary>
		private void Loading()
		{
			labelLoading.Visible = true;
			Application.DoEvents();
		}

		private void LoadingDone()
		{
			labelLoading.Visible = false;
		}

		private void resizeColumns()
		{
		}

		/// <summary>
		/// Rebuilds every row from ids and keeps only entries that pass the search filter, so the
		/// number column counts visible rows. If the filter matches only the 2nd and 5th entries,
		/// they are numbered 1 and 2.
		/// </summary>
		private void LoadListView()
		{
			try
			{
				Loading();
				lstEpisodes.SuspendLayout();
				lstEpisodes.BeginUpdate();
				// The current sort order goes into setSortOrder, then sorting and the sorter are
				// turned off so rows are inserted in dictionary order without re-sorting on each
				// add.
				setSortOrder = lstEpisodes.Sorting;
				lstEpisodes.Sorting = SortOrder.None;
				lstEpisodes.SetSortIcon(setSortColumn, SortOrder.None);
				lstEpisodes.ListViewItemSorter = null;
				lstEpisodes.Items.Clear();
				int count = 1;
				foreach (var pair in ids)
				{
					string address = pair.Key;
					// Only the first two '|' parts are used: "Ep 1|Intro|more" gives name "Ep 1"
					// and description "Intro".
					string name = (pair.Value.Contains("|")) ? pair.Value.Split('|')[0] : pair.Value; //Split name and description...
					string desc = (pair.Value.Contains("|")) ? pair.Value.Split('|')[1] : ""; //...because have to save them as one string in Ids.
					// Matching is a case-insensitive substring test on each field. An empty search
					// text matches every entry before the combo box is considered.
					bool containsNameString = name.ToLower().Contains(txtSearch.Text.ToLower());
					bool containsDescString = desc.ToLower().Contains(txtSearch.Text.ToLower());
					if (txtSearch.Text == "" ||                                            //Blank search string: Show everything.
						(comboSearch.SelectedIndex == COMBO_NAME_AND_DESC &&               //Name and description: Show if one of...
						(containsNameString || containsDescString)) ||                    //...them matches search string.
						(comboSearch.SelectedIndex == COMBO_NAME && containsNameString) || //Else just name.
						(comboSearch.SelectedIndex == COMBO_DESC && containsDescString))   //Else just description.
					{
						ListViewItem i = new ListViewItem();
						i.SubItems.Add(count.ToString());
						i.SubItems.Add(address);
						i.SubItems.Add(name);
						i.SubItems.Add(desc);
						// An empty Tag marks a row as not downloaded. checkChecked sets "x" for
						// rows found in the database, and btnSelectNew_Click checks only rows
						// whose Tag is empty.
						i.Tag = "";
						// Turning this off lets SetItemForeColor colour each sub-item separately.
						i.UseItemStyleForSubItems = false;
						// In database mode, rows already in the database start checked, so
						// unchecking one and pressing OK removes it.
						if (selectDatabase && checkDb(pair.Key, name))
						{
							i.Checked = true;
						}
						lstEpisodes.Items.Add(i);
						count++;
					}
				}
				lstEpisodes.EndUpdate();
				lstEpisodes.ResumeLayout();
				if (lstEpisodes.Items.Count > 0)
				{
					lstEpisodes.Items[0].EnsureVisible();
				}
				LoadingDone();
				// Called with null arguments to recompute buttons and colours once after the
				// rebuild; the handler doesn't read its arguments.
				lstEpisodes_ItemChecked(null, null);
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
			LoadingDone();
			// checkChecked colours every row from the database lookup and sets the Tags.
			// lstEpisodes_ItemChecked later relies on those colours to tell downloaded rows apart.
			checkChecked();
		}

		/// <summary>
		/// The menu opens only when one row is selected, because each menu handler reads
		/// SelectedItems[0].
		/// </summary>
		private void lstEpisodes_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right &&
				lstEpisodes.SelectedItems.Count == 1)
			{
				contextMenuEpisodes.Show(lstEpisodes, new Point(e.X, e.Y));
			}
		}

		private void menuSaveToProgramList_Click(object sender, EventArgs e)
		{
			if (lstEpisodes.SelectedItems.Count != 1)
			{
				return;
			}
			string address = lstEpisodes.SelectedItems[0].SubItems[COLUMN_ADDRESS].Text;
			// The main form is found by name among the open forms, and the address is passed to
			// its AddToProgramList.
			FormMain frm = (FormMain)Application.OpenForms["FormMain"];
			frm.AddToProgramList(address);
		}

		private void menuInfo_Click(object sender, EventArgs e)
		{
			if (lstEpisodes.SelectedItems.Count != 1)
			{
				return;
			}
			string address = lstEpisodes.SelectedItems[0].SubItems[COLUMN_ADDRESS].Text;
			// The viewer receives the same language, settings file, database and quality values
			// this form was given, and it opens without blocking this form.
			FormViewInfo frm = new FormViewInfo();
			frm.Address = address;
			frm.SetLang = setLang;
			frm.CfgFile = cfgFile;
			frm.Database = database;
			frm.SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution;
			frm.SetAreenaQuality = setAreenaQuality;
			frm.SetAreenaQualityMatch = setAreenaQualityMatch;
			frm.AreenaQuality = areenaQuality;
			frm.AreenaQualitySelected = areenaQualitySelected;
			frm.Show();
		}

		private void menuDownload_Click(object sender, EventArgs e)
		{
			if (lstEpisodes.SelectedItems.Count != 1)
			{
				return;
			}
			string address = lstEpisodes.SelectedItems[0].SubItems[COLUMN_ADDRESS].Text;
			string name = lstEpisodes.SelectedItems[0].SubItems[COLUMN_NAME].Text;
			FormMain frm = (FormMain)Application.OpenForms["FormMain"];
			frm.LoadBatchAsync(address, name);
		}

		private void menuDownloadQuality_Click(object sender, EventArgs e)
		{
			if (lstEpisodes.SelectedItems.Count != 1)
			{
				return;
			}
			string address = lstEpisodes.SelectedItems[0].SubItems[COLUMN_ADDRESS].Text;
			string name = lstEpisodes.SelectedItems[0].SubItems[COLUMN_NAME].Text;
			FormQuality frm = new FormQuality();
			frm.Address = address;
			frm.Program = name;
			frm.SetLang = setLang;
			frm.Show();
		}

		/// <summary>
		/// In database mode each visible row is applied: checked rows are added if missing,
		/// unchecked rows have matching lines removed, and the whole videoDb then overwrites the
		/// database file. Rows hidden by the search filter are left as they were. In episode mode,
		/// the checked rows go to FormMain.LoadBatchAsync as a dictionary before the form closes.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (selectDatabase)
			{
				foreach (ListViewItem item in lstEpisodes.Items)
				{
					if (item.Checked)
					{
						addDb(item.SubItems[COLUMN_ADDRESS].Text, item.SubItems[COLUMN_NAME].Text);
					}
					else
					{
						removeDb(item.SubItems[COLUMN_ADDRESS].Text, item.SubItems[COLUMN_NAME].Text);
					}
				}
				try
				{
					File.WriteAllLines(database, videoDb);
				}
				catch (Exception ex)
				{
					Log.AddError(ex.Message, ex.StackTrace);
				}
			}
			result = DialogResult.OK;

			if (selectEpisodes)
			{
				FormMain frm = (FormMain)Application.OpenForms["FormMain"];
				frm.LoadBatchAsync(null, GetDictionary);
			}
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			result = DialogResult.Cancel;
			Close();
		}

		private void btnShowAll_Click(object sender, EventArgs e)
		{
			// The same button acts as cancel while a search runs, and its current text decides
			// which role it has.
			if (btnShowAll.Text == s("Cancel search", "Peruuta haku"))
			{
				download.Abort();
				enableAllButtons();
				animationStop();
				return;
			}
			// Controls are disabled so the list can't change while the episode is read and the
			// search runs; DoEvents repaints the disabled state first.
			btnOk.Enabled = false;
			btnCancel.Enabled = false;
			btnSelectAll.Enabled = false;
			btnSelectNew.Enabled = false;
			btnSelectNone.Enabled = false;
			btnShowAll.Enabled = false;
			lstEpisodes.Enabled = false;
			txtSearch.Enabled = false;
			comboSearch.Enabled = false;
			btnSearch.Enabled = false;
			btnClear.Enabled = false;
			Application.DoEvents();
			string episode = GetEpisode;
			// For this service, the selected episode address is first turned into its series
			// address with Areena.GetMainAddress.
			if (service == "Areena")
			{
				episode = Areena.GetMainAddress(episode);
			}
			btnShowAll.Text = s("Cancel search", "Peruuta haku");
			btnShowAll.Enabled = true;
			animationStart();
			// The lookup runs on a background thread so the form and its animation keep updating.
			// IsBackground lets the process exit without waiting for the thread.
			download = new Thread(() => allEpisodes(episode));
			download.IsBackground = true;
			download.Start();
		}

		/// <summary>
		/// Called from the search thread: Invoke runs enableAllButtons on the UI thread, and an
		/// exception, for example from a form closed during the search, is logged instead of ending
		/// the thread.
		/// </summary>
		private void enableAllButtonsAsync()
		{
			try
			{
				Action action = delegate () { enableAllButtons(); };
				this.Invoke(action);
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
		}

		/// <summary>
		/// Also restores the show-all text, which switches the button back from its cancel role.
		/// </summary>
		private void enableAllButtons()
		{
			btnOk.Enabled = true;
			btnCancel.Enabled = true;
			btnSelectAll.Enabled = true;
			btnSelectNew.Enabled = true;
			btnSelectNone.Enabled = true;
			btnShowAll.Enabled = true;
			lstEpisodes.Enabled = true;
			txtSearch.Enabled = true;
			comboSearch.Enabled = true;
			btnSearch.Enabled = true;
			btnClear.Enabled = true;
			btnShowAll.Text = s("Show all episodes", "Näytä kaikki jaksot");
		}

		/// <summary>
		/// Runs on the background thread. It fetches address-to-name pairs from Areena.GetIds, or
		/// from Ruutu.GetAllEpisodes for any other service value, restores the UI through the
		/// Invoke wrappers, then hands the result and the service to FormMain.SelectEpisodes.
		/// </summary>
		private void allEpisodes(string series)
		{
			Dictionary<string, string> dic = new Dictionary<string, string>();
			Application.DoEvents();
			if (service == "Areena")
			{
				dic = Areena.GetIds(series);
			}
			else
			{
				dic = Ruutu.GetAllEpisodes(series);
			}
			animationStopAsync();
			enableAllButtonsAsync();
			FormMain frm = (FormMain)Application.OpenForms["FormMain"];
			frm.SelectEpisodes(dic, service);
		}

		/// <summary>
		/// Checks rows with an empty Tag, meaning not in the database, and unchecks the rest. Each
		/// change raises ItemChecked, which recolours the row.
		/// </summary>
		private void btnSelectNew_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lstEpisodes.Items)
			{
				if (item.Tag.ToString() == "")
				{
					item.Checked = true;
				}
				else
				{
					item.Checked = false;
				}
			}
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lstEpisodes.Items)
			{
				item.Checked = true;
			}
		}

		private void btnSelectNone_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in lstEpisodes.Items)
			{
				item.Checked = false;
			}
		}

		/// <summary>
		/// Every sub-item is coloured because UseItemStyleForSubItems is false on each row.
		/// </summary>
		private void SetItemForeColor(ListViewItem item, Color color)
		{
			item.ForeColor = color;
			item.SubItems[COLUMN_NUMBER].ForeColor = color;
			item.SubItems[COLUMN_NAME].ForeColor = color;
			item.SubItems[COLUMN_ADDRESS].ForeColor = color;
			item.SubItems[COLUMN_DESC].ForeColor = color;
		}

		/// <summary>
		/// The database isn't queried here. A row counts as downloaded when its colour is one of
		/// the two database colours set by checkChecked, and the colour is swapped between the
		/// checked and unchecked variant of its group.
		/// </summary>
		private void lstEpisodes_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			try
			{
				label1.Text = "";
				bool selected = false, notSelected = false, finding = true, notFound = false;
				
				int i = 0;
				foreach (ListViewItem item in lstEpisodes.Items)
				{
					if (item.Checked)
					{
						if (item.ForeColor == setColorDBChecked || item.ForeColor == setColorDB)
						{
							SetItemForeColor(item, setColorDBChecked);
							item.Font = setFontDBChecked;
						}
						else
						{
							SetItemForeColor(item, setColorNormalChecked);
							item.Font = setFontNormalChecked;
						}
						selected = true;
					}
					else
					{
						if (item.ForeColor == setColorDBChecked || item.ForeColor == setColorDB)
						{
							SetItemForeColor(item, setColorDB);
							item.Font = setFontDB;
						}
						else
						{
							SetItemForeColor(item, setColorNormal);
							item.Font = setFontNormal;
						}
						notSelected = true;
					}

					// After recolouring, this holds for unchecked rows that aren't downloaded and
					// for checked rows that are, and it enables the select-new button.
					if (item.ForeColor == setColorNormal || item.ForeColor == setColorDBChecked)
					{
						notFound = true;
					}
					i++;
				}
				// Show-all needs exactly one selected row, the one GetEpisode returns.
				if (lstEpisodes.SelectedItems.Count == 1 & finding)
				{
					btnShowAll.Enabled = true;
				}
				else
				{
					btnShowAll.Enabled = false;
				}

				// In episode mode, OK requires at least one checked row. In database mode it stays
				// enabled, so the user can uncheck every row and save that.
				if (selectEpisodes)
				{
					if (selected)
					{
						btnOk.Enabled = true;
					}
					else
					{
						btnOk.Enabled = false;
					}
				}
				else
				{
					btnOk.Enabled = true;
				}
				if (selected)
				{
					btnSelectNone.Enabled = true;
				}
				else
				{
					btnSelectNone.Enabled = false;
				}
				if (notSelected)
				{
					btnSelectAll.Enabled = true;
				}
				else
				{
					btnSelectAll.Enabled = false;
				}
				if (notFound)
				{
					btnSelectNew.Enabled = true;
				}
				else
				{
					btnSelectNew.Enabled = false;
				}
				UpdateCount();
			}
			catch
			{
				//An error can occur when modifying ListView.
			}
		}

		/// <summary>
		/// A new column starts ascending, while clicking the same column cycles ascending,
		/// descending, none, ascending. Clicking Name twice after sorting by Number gives Name
		/// ascending, then Name descending.
		/// </summary>
		private void lstEpisodes_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			Loading();
			lstEpisodes.BeginUpdate();
			//Get the new sorting order.
			if (e.Column != setSortColumn)
			{
				//New column.
				setSortColumn = e.Column;
				lstEpisodes.Sorting = SortOrder.Ascending;
				lstEpisodes.SetSortIcon(e.Column, SortOrder.Ascending);
			}
			else
			{
				//Existing column.
				if (lstEpisodes.Sorting == SortOrder.Ascending)
				{
					lstEpisodes.Sorting = SortOrder.Descending;
					lstEpisodes.SetSortIcon(e.Column, SortOrder.Descending);
				}
				else if (lstEpisodes.Sorting == SortOrder.Descending)
				{
					lstEpisodes.Sorting = SortOrder.None;
					lstEpisodes.SetSortIcon(e.Column, SortOrder.None);
				}
				else if (lstEpisodes.Sorting == SortOrder.None)
				{
					lstEpisodes.Sorting = SortOrder.Ascending;
					lstEpisodes.SetSortIcon(e.Column, SortOrder.Ascending);
				}
			}
			//Sort
			if (lstEpisodes.Sorting != SortOrder.None)
			{
				lstEpisodes.Sort();
				lstEpisodes.ListViewItemSorter = new ListViewItemComparer(e.Column,
					lstEpisodes.Sorting);
			}
			lstEpisodes.EndUpdate();
			LoadingDone();
			UpdateCount();
		}

		/// <summary>
		/// Holding exactly Ctrl or exactly Shift keeps the check box unchanged, so clicks that
		/// extend the selection don't toggle rows.
		/// </summary>
		private void lstEpisodes_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift)
			{
				e.NewValue = e.CurrentValue;
			}
		}

		/// <summary>
		/// Rebuilds the rows with the current search text and mode.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			LoadListView();
			UpdateCount();
		}

		/// <summary>
		/// With the text cleared, the filter matches every entry.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			txtSearch.Text = "";
			LoadListView();
			UpdateCount();
		}

		/// <summary>
		/// Sets search results' color.
		/// </summary>
		private void checkChecked()
		{
			// Unlike lstEpisodes_ItemChecked, this queries the database for every row, so this is
			// where each row's downloaded state and Tag are first decided.
			bool selected = false;
			int i = 0;
			foreach (ListViewItem item in lstEpisodes.Items)
			{
				if (item.Checked)
				{
					if (checkDb(item.SubItems[COLUMN_ADDRESS].Text, item.SubItems[COLUMN_NAME].Text))
					{
						SetItemForeColor(item, setColorDBChecked);
						item.Font = setFontDBChecked;
						item.Tag = "x";
					}
					else
					{
						SetItemForeColor(item, setColorNormalChecked);
						item.Font = setFontNormalChecked;
						item.Tag = "";
					}
					selected = true;
				}
				else
				{
					if (checkDb(item.SubItems[COLUMN_ADDRESS].Text, item.SubItems[COLUMN_NAME].Text))
					{
						SetItemForeColor(item, setColorDB);
						item.Font = setFontDB;
						item.Tag = "x";
					}
					else
					{
						SetItemForeColor(item, setColorNormal);
						item.Font = setFontNormal;
						item.Tag = "";
					}
				}
				i++;
			}

			//Buttons
			if (lstEpisodes.SelectedItems.Count == 1)
			{
				btnShowAll.Enabled = true;
			}
			else
			{
				btnShowAll.Enabled = false;
			}
			if (selectEpisodes)
			{
				if (selected)
				{
					btnOk.Enabled = true;
				}
				else
				{
					btnOk.Enabled = false;
				}
			}
			else
			{
				btnOk.Enabled = true;
			}
			UpdateCount();
		}

		/// <summary>
		/// Update when pressing Enter in search box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtSearch_KeyUp(object sender, KeyEventArgs e)
		{
			// The list is filtered only on Enter or the search button, not on each keystroke.
			if (e.KeyCode == Keys.Return)
			{
				LoadListView();
				UpdateCount();
			}
		}

		private void lstEpisodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstEpisodes.SelectedItems.Count == 1)
			{
				btnShowAll.Enabled = true;
			}
			else
			{
				btnShowAll.Enabled = false;
			}
		}

		private void UpdateCount()
		{
			// Shows the checked count over the visible row count, such as "Selected: 3/10"; rows
			// hidden by the search aren't counted.
			labelEpisodes.Text = s("Selected: ", "Valittuna: ") +
				lstEpisodes.CheckedItems.Count.ToString() +
				"/" + lstEpisodes.Items.Count.ToString();
		}

		/// <summary>
		/// Breaks long lines into several lines because tool tips doesn't
		/// wrap text automatically.
		/// </summary>
		private string wrapToolTip(string text)
		{
			// Counts characters since the last break, and the first whitespace after more than 80
			// of them becomes a newline. Lines therefore break at a word gap just past 80
			// characters, and a long run with no whitespace stays on one line.
			string o = "";
			int i = 0;
			for (int x = 0; x < text.Length; x++)
			{
				i++;
				if (i > 80 && Char.IsWhiteSpace(text[x]))
				{
					i = 0;
					o += Environment.NewLine;
				}
				else
				{
					o += text[x];
				}
			}
			return o;
		}

		private void FormSelectEpisodes_Layout(object sender, LayoutEventArgs e)
		{
		}

		/// <summary>
		/// When the address contains the host marker, the trailing slash is dropped and the last
		/// path segment taken, and if that segment contains "1-" its first two characters are
		/// removed. An address ending in "/1-12345/" gives "12345", and an address without the
		/// marker gives null.
		/// </summary>
		private string getYleId(string address)
		{
			string id = null;
			string addr = address;
			if (address.Contains(".yle.fi/"))
			{
				if (address.Substring(address.Length - 1) == "/")
				{
					addr = address.Substring(0, address.Length - 1);
				}
				int i = addr.LastIndexOf("/");
				id = addr.Substring(i + 1);
				if (id.IndexOf("1-") != -1)
				{
					id = id.Substring(2);
				}

			}
			return id;
		}

		/// <summary>
		/// Uses the same match key as checkDb and drops every database line that matches, so
		/// duplicates go too. Removing an episode that isn't stored leaves videoDb unchanged.
		/// </summary>
		private void removeDb(string address, string name)
		{
			// Removes "?q=" and everything after it, so addresses that differ only in that part
			// compare equal.
			address = Regex.Replace(address, @"(\?q=)(.+)", "");
			name = name.Replace(Environment.NewLine, "");
			// A name containing both words is cut to the shortest prefix ending at "Kausi N ...
			// Jakso N", so "Show Kausi 2, Jakso 5: Title" becomes "Show Kausi 2, Jakso 5".
			// Otherwise the address itself is the key.
			if (name.Contains("Kausi") && name.Contains("Jakso"))
			{
				Regex r = new Regex(@"^.*?Kausi \d+.*?Jakso \d+", RegexOptions.IgnoreCase);
				Match m = r.Match(name.Trim());
				if (m.Value != null && m.Value != "")
				{
					name = m.Value;
				}
				else
				{
					name = address;
				}
			}
			else
			{
				name = address;
			}
			string yleId = getYleId(address);
			List<string> newDb = new List<string>();
			foreach (string item in videoDb)
			{
				bool found = false;
				// Lines without the host marker match by plain substring of the key. Lines with it
				// match only on "-" + id + " ", so "-12345 " is found in a line written as
				// ".../1-12345 | name | date".
				if (!item.Contains(".yle.fi/") && item.Contains(name))
				{
					found = true;
				}
				else if (item.Contains(".yle.fi/") && yleId != null && item.Contains("-" + yleId + " "))
				{
					found = true;
				}
				if (!found)
				{
					newDb.Add(item);
				}
			}
			videoDb = newDb;
		}

		/// <summary>
		/// Strips the query part and line breaks, then appends address, name and a timestamp only
		/// when checkDb finds no match, so pressing OK again doesn't add duplicate lines. The full
		/// name is stored, while matching uses the shortened key.
		/// </summary>
		private void addDb(string address, string name)
		{
			address = Regex.Replace(address, @"(\?q=)(.+)", "");
			name = name.Replace(Environment.NewLine, "");
			name = Regex.Replace(name, @"\r\n?|\n", "");
			if (!checkDb(address, name))
			{
				videoDb.Add(address + " | " + name + " | " + GetDate());
			}
		}

		/// <summary>
		/// Returns true if any database line matches the episode's key. The loop visits every line,
		/// so each call costs one pass over the file's lines.
		/// </summary>
		private bool checkDb(string address, string name)
		{
			address = Regex.Replace(address, @"(\?q=)(.+)", "");
			if (name.Contains("Kausi") && name.Contains("Jakso"))
			{
				Regex r = new Regex(@"^.*?Kausi \d+.*?Jakso \d+", RegexOptions.IgnoreCase);
				Match m = r.Match(name.Trim());
				if (m.Value != null && m.Value != "")
				{
					name = m.Value;
				}
				else
				{
					name = address;
				}
			}
			else
			{
				name = address;
			}
			bool finded = false;
			string yleId = getYleId(address);
			foreach (string item in videoDb)
			{
				if (!item.Contains(".yle.fi/") && item.Contains(name))
				{
					finded = true;
				}
				else if (item.Contains(".yle.fi/") && yleId != null && item.Contains("-" + yleId + " "))
				{
					finded = true;
				}
			}
			return finded;
		}

		#region SaveWindow

		/// <summary>
		/// Opens the help topic when the help file sits next to the executable. Setting e.Cancel
		/// keeps Windows Forms from entering its default help mode.
		/// </summary>
		private void FormSelectEpisodes_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			if (File.Exists(Path.Combine(appDir, "FlickFetch.chm")))
			{
				string url = "jaksolista.htm";
				Help.ShowHelp(this, Path.Combine(appDir, "FlickFetch.chm"), HelpNavigator.Topic, url);
			}
			e.Cancel = true;
		}

		/// <summary>
		/// Each group is written only when its remember setting is on; otherwise the values saved
		/// earlier stay as they were.
		/// </summary>
		private void saveWindow()
		{
			try
			{
				if (setRememberSize)
				{
					settings.SetSetting("EpisodeListWinWidth", this.Width.ToString());
					settings.SetSetting("EpisodeListWinHeight", this.Height.ToString());
				}
				if (setRememberWindow)
				{
					settings.SetSetting("EpisodeListWinX", this.Left.ToString());
					settings.SetSetting("EpisodeListWinY", this.Top.ToString());
				}
				if (setRememberColumns)
				{
					settings.SetSetting("EpisodeListSortColumn", setSortColumn.ToString());
					settings.SetSetting("EpisodeListSortOrder", lstEpisodes.Sorting.ToString());
					columnsSave();
				}
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
		}

		/// <summary>
		/// The SetSetting calls in saveWindow run between OpenSettings and WriteSettings, in that
		/// order.
		/// </summary>
		private void FormSelectEpisodes_FormClosing(object sender, FormClosingEventArgs e)
		{
			settings.OpenSettings();
			saveWindow();
			settings.WriteSettings();
		}

		#endregion

		#region Animation

		/// <summary>
		/// Both timers run only while a search is active; timerAnimation ticks every 200 ms.
		/// </summary>
		private void animationStart()
		{
			pictureBox2.Visible = true;
			timerAnimation.Start();
			timerProgressAreena.Start();
		}

		private void animationStopAsync()
		{
			try
			{
				Action action = delegate () { animationStop(); };
				// The same as in enableAllButtonsAsync: the form may have closed during the search.
				this.Invoke(action);
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
		}

		private void animationStop()
		{
			pictureBox2.Visible = false;
			timerAnimation.Stop();
			timerProgressAreena.Stop();
			btnStop.Visible = false;
		}

		/// <summary>
		/// Seven frames at 200 ms each make a cycle of 1.4 seconds.
		/// </summary>
		private void timerAnimation_Tick(object sender, EventArgs e)
		{
			setImage(animation);
			animation++;
			if (animation == 7)
			{
				animation = 0;
			}
		}

		private void timerProgressAreena_Tick(object sender, EventArgs e)
		{
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Frames 0 to 4 darken one of five squares in turn, and frames 5 and 6 leave all of them
		/// light, giving a pause after each sweep. The bitmap is 48 by 8 before scaling, with
		/// 8-wide squares every 10 pixels.
		/// </summary>
		private void setImage(int i)
		{
			Bitmap bmp = new Bitmap(scale(48), scale(8));
			Color c1, c2, c3, c4, c5;
			if (i == 0)
			{
				c1 = Color.FromArgb(135, 135, 135); c2 = Color.FromArgb(195, 195, 195);
				c3 = Color.FromArgb(195, 195, 195); c4 = Color.FromArgb(195, 195, 195);
				c5 = Color.FromArgb(195, 195, 195);
			}
			else if (i == 1)
			{
				c1 = Color.FromArgb(195, 195, 195); c2 = Color.FromArgb(135, 135, 135);
				c3 = Color.FromArgb(195, 195, 195); c4 = Color.FromArgb(195, 195, 195);
				c5 = Color.FromArgb(195, 195, 195);
			}
			else if (i == 2)
			{
				c1 = Color.FromArgb(195, 195, 195); c2 = Color.FromArgb(195, 195, 195);
				c3 = Color.FromArgb(135, 135, 135); c4 = Color.FromArgb(195, 195, 195);
				c5 = Color.FromArgb(195, 195, 195);
			}
			else if (i == 3)
			{
				c1 = Color.FromArgb(195, 195, 195); c2 = Color.FromArgb(195, 195, 195);
				c3 = Color.FromArgb(195, 195, 195); c4 = Color.FromArgb(135, 135, 135);
				c5 = Color.FromArgb(195, 195, 195);
			}
			else if (i == 4)
			{
				c1 = Color.FromArgb(195, 195, 195); c2 = Color.FromArgb(195, 195, 195);
				c3 = Color.FromArgb(195, 195, 195); c4 = Color.FromArgb(195, 195, 195);
				c5 = Color.FromArgb(135, 135, 135);
			}
			else if (i == 5)
			{
				c1 = Color.FromArgb(195, 195, 195); c2 = Color.FromArgb(195, 195, 195);
				c3 = Color.FromArgb(195, 195, 195); c4 = Color.FromArgb(195, 195, 195);
				c5 = Color.FromArgb(195, 195, 195);
			}
			else
			{
				c1 = Color.FromArgb(195, 195, 195); c2 = Color.FromArgb(195, 195, 195);
				c3 = Color.FromArgb(195, 195, 195); c4 = Color.FromArgb(195, 195, 195);
				c5 = Color.FromArgb(195, 195, 195);
			}
			using (Graphics g = Graphics.FromImage(bmp))
			{
				SolidBrush brush1 = new SolidBrush(c1);
				Rectangle rect1 = new Rectangle(0, 0, scale(8), scale(8));
				g.FillRectangle(brush1, rect1);
				SolidBrush brush2 = new SolidBrush(c2);
				Rectangle rect2 = new Rectangle(scale(10), 0, scale(8), scale(8));
				g.FillRectangle(brush2, rect2);
				SolidBrush brush3 = new SolidBrush(c3);
				Rectangle rect3 = new Rectangle(scale(20), 0, scale(8), scale(8));
				g.FillRectangle(brush3, rect3);
				SolidBrush brush4 = new SolidBrush(c4);
				Rectangle rect4 = new Rectangle(scale(30), 0, scale(8), scale(8));
				g.FillRectangle(brush4, rect4);
				SolidBrush brush5 = new SolidBrush(c5);
				Rectangle rect5 = new Rectangle(scale(40), 0, scale(8), scale(8));
				g.FillRectangle(brush5, rect5);
			}
			pictureBox2.Image = bmp;
		}

		#endregion

		private string GetDate()
		{
			// Escaping the dots and colons makes them literal, so timestamps in database lines
			// don't follow the culture's separators.
			return DateTime.Now.ToString("dd\\.MM\\.yyyy HH\\:mm\\:ss");
		}

		/// <summary>
		/// For a mouse-wheel message, the pointer's screen position is read from LParam as two
		/// signed 16-bit halves, so negative coordinates survive. If the window under the pointer
		/// differs from the target and is a Windows Forms control of this process, the message is
		/// resent there and returning true swallows the original. The wheel therefore scrolls the
		/// control under the pointer rather than the focused one.
		/// </summary>
		public bool PreFilterMessage(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == 0x20A)
			{
				// WM_MOUSEWHEEL, find the control at screen position m.LParam
				Point pos = new Point((short)(m.LParam.ToInt64() & 0xffff), (short)((m.LParam.ToInt64() >> 16) & 0xffff));
				IntPtr hWnd = WindowFromPoint(pos);
				if (hWnd != IntPtr.Zero && hWnd != m.HWnd && Control.FromHandle(hWnd) != null)
				{
					SendMessage(hWnd, m.Msg, m.WParam, m.LParam);
					return true;
				}
			}
			return false;
		}

		#region Designer_Form5
		/// <summary>
		/// The container owns both timers, so Dispose releases them through it.
		/// </summary>
		IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnSelectNone;
		private System.Windows.Forms.Label labelEpisodes;
		private System.Windows.Forms.Button btnShowAll;
		private System.Windows.Forms.Button btnSelectNew;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelProgress1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label labelProgress2;
		private System.Windows.Forms.Timer timerProgressAreena;
		private System.Windows.Forms.Timer timerAnimation;
		private System.Windows.Forms.Button btnStop;
		private VisualStylesListView lstEpisodes;
		private System.Windows.Forms.ColumnHeader columnAddress;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnDesc;
		private System.Windows.Forms.ColumnHeader columnCheck;
		private System.Windows.Forms.ColumnHeader columnNumber;
		private System.Windows.Forms.ContextMenu contextMenuEpisodes;
		private System.Windows.Forms.MenuItem menuInfo;
		private System.Windows.Forms.MenuItem menuDownload;
		private System.Windows.Forms.MenuItem menuDownloadQuality;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuSaveToProgramList;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Label labelSearch;
		private System.Windows.Forms.ComboBox comboSearch;
		private System.Windows.Forms.Label labelLoading;

		/// <summary>
		/// Releases the designer container, which owns both timers, before the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires their events. The columns are added in the order check,
		/// number, address, name, description, which the COLUMN_* sub-item indexes rely on. The
		/// address column starts at width 0, though columnsLoad may replace that width. btnOk
		/// starts disabled, and btnShowAll stays hidden until ShowEpisodeButton shows it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectEpisodes));
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelLoading = new System.Windows.Forms.Label();
			this.labelEpisodes = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnSelectNone = new System.Windows.Forms.Button();
			this.btnShowAll = new System.Windows.Forms.Button();
			this.btnSelectNew = new System.Windows.Forms.Button();
			this.labelProgress1 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelProgress2 = new System.Windows.Forms.Label();
			this.timerProgressAreena = new System.Windows.Forms.Timer(this.components);
			this.timerAnimation = new System.Windows.Forms.Timer(this.components);
			this.btnStop = new System.Windows.Forms.Button();
			this.contextMenuEpisodes = new System.Windows.Forms.ContextMenu();
			this.menuInfo = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuDownload = new System.Windows.Forms.MenuItem();
			this.menuDownloadQuality = new System.Windows.Forms.MenuItem();
			this.menuSaveToProgramList = new System.Windows.Forms.MenuItem();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.labelSearch = new System.Windows.Forms.Label();
			this.comboSearch = new System.Windows.Forms.ComboBox();
			this.lstEpisodes = new FlickFetch.VisualStylesListView();
			this.columnCheck = new System.Windows.Forms.ColumnHeader();
			this.columnNumber = new System.Windows.Forms.ColumnHeader();
			this.columnAddress = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnDesc = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.panel1.Controls.Add(this.labelLoading);
			this.panel1.Controls.Add(this.labelEpisodes);
			this.panel1.Controls.Add(this.labelName);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(744, 51);
			this.panel1.TabIndex = 13;
			// 
			// labelLoading
			// 
			this.labelLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelLoading.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.labelLoading.Location = new System.Drawing.Point(270, 18);
			this.labelLoading.Name = "labelLoading";
			this.labelLoading.Size = new System.Drawing.Size(204, 20);
			this.labelLoading.TabIndex = 33;
			this.labelLoading.Text = "Loading...";
			this.labelLoading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelEpisodes
			// 
			this.labelEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelEpisodes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEpisodes.Location = new System.Drawing.Point(488, 18);
			this.labelEpisodes.Name = "labelEpisodes";
			this.labelEpisodes.Size = new System.Drawing.Size(230, 19);
			this.labelEpisodes.TabIndex = 1;
			this.labelEpisodes.Text = "Selected: 5/5";
			this.labelEpisodes.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelEpisodes.UseMnemonic = false;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelName.Location = new System.Drawing.Point(21, 18);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(153, 15);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Select videos to download";
			this.labelName.UseMnemonic = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(24, 363);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(694, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "label1";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Enabled = false;
			this.btnOk.Location = new System.Drawing.Point(532, 421);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "Download";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(628, 421);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectAll.Location = new System.Drawing.Point(120, 421);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(90, 23);
			this.btnSelectAll.TabIndex = 3;
			this.btnSelectAll.Text = "Select all";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnSelectNone
			// 
			this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectNone.Location = new System.Drawing.Point(216, 421);
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(90, 23);
			this.btnSelectNone.TabIndex = 4;
			this.btnSelectNone.Text = "Select none";
			this.btnSelectNone.UseVisualStyleBackColor = true;
			this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
			// 
			// btnShowAll
			// 
			this.btnShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnShowAll.Enabled = false;
			this.btnShowAll.Location = new System.Drawing.Point(24, 358);
			this.btnShowAll.Name = "btnShowAll";
			this.btnShowAll.Size = new System.Drawing.Size(125, 23);
			this.btnShowAll.TabIndex = 1;
			this.btnShowAll.Text = "Show all episodes";
			this.btnShowAll.UseVisualStyleBackColor = true;
			this.btnShowAll.Visible = false;
			this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
			// 
			// btnSelectNew
			// 
			this.btnSelectNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSelectNew.Location = new System.Drawing.Point(24, 421);
			this.btnSelectNew.Name = "btnSelectNew";
			this.btnSelectNew.Size = new System.Drawing.Size(90, 23);
			this.btnSelectNew.TabIndex = 2;
			this.btnSelectNew.Text = "Select new";
			this.btnSelectNew.UseVisualStyleBackColor = true;
			this.btnSelectNew.Click += new System.EventHandler(this.btnSelectNew_Click);
			// 
			// labelProgress1
			// 
			this.labelProgress1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.labelProgress1.BackColor = System.Drawing.SystemColors.Control;
			this.labelProgress1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelProgress1.Location = new System.Drawing.Point(252, 359);
			this.labelProgress1.Name = "labelProgress1";
			this.labelProgress1.Size = new System.Drawing.Size(86, 21);
			this.labelProgress1.TabIndex = 62;
			this.labelProgress1.Text = "label2";
			this.labelProgress1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelProgress1.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.pictureBox2.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBox2.Location = new System.Drawing.Point(348, 366);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(48, 8);
			this.pictureBox2.TabIndex = 60;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// labelProgress2
			// 
			this.labelProgress2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.labelProgress2.BackColor = System.Drawing.SystemColors.Control;
			this.labelProgress2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelProgress2.Location = new System.Drawing.Point(407, 359);
			this.labelProgress2.Name = "labelProgress2";
			this.labelProgress2.Size = new System.Drawing.Size(86, 21);
			this.labelProgress2.TabIndex = 61;
			this.labelProgress2.Text = "label1";
			this.labelProgress2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelProgress2.Visible = false;
			// 
			// timerProgressAreena
			// 
			this.timerProgressAreena.Tick += new System.EventHandler(this.timerProgressAreena_Tick);
			// 
			// timerAnimation
			// 
			this.timerAnimation.Interval = 200;
			this.timerAnimation.Tick += new System.EventHandler(this.timerAnimation_Tick);
			// 
			// btnStop
			// 
			this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop.Location = new System.Drawing.Point(593, 358);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(125, 23);
			this.btnStop.TabIndex = 63;
			this.btnStop.Text = "Stop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Visible = false;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// contextMenuEpisodes
			// 
			this.contextMenuEpisodes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuInfo,
            this.menuItem2,
            this.menuDownload,
            this.menuDownloadQuality,
            this.menuSaveToProgramList});
			// 
			// menuInfo
			// 
			this.menuInfo.Index = 0;
			this.menuInfo.Text = "Show info";
			this.menuInfo.Click += new System.EventHandler(this.menuInfo_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// menuDownload
			// 
			this.menuDownload.Index = 2;
			this.menuDownload.Text = "Download now";
			this.menuDownload.Click += new System.EventHandler(this.menuDownload_Click);
			// 
			// menuDownloadQuality
			// 
			this.menuDownloadQuality.Index = 3;
			this.menuDownloadQuality.Text = "Download now (select quality)...";
			this.menuDownloadQuality.Click += new System.EventHandler(this.menuDownloadQuality_Click);
			// 
			// menuSaveToProgramList
			// 
			this.menuSaveToProgramList.Index = 4;
			this.menuSaveToProgramList.Text = "Add to program list";
			this.menuSaveToProgramList.Click += new System.EventHandler(this.menuSaveToProgramList_Click);
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.Location = new System.Drawing.Point(643, 71);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 23);
			this.btnClear.TabIndex = 67;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSearch.Location = new System.Drawing.Point(562, 71);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 66;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.Location = new System.Drawing.Point(77, 73);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(338, 20);
			this.txtSearch.TabIndex = 65;
			this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
			// 
			// labelSearch
			// 
			this.labelSearch.AutoSize = true;
			this.labelSearch.Location = new System.Drawing.Point(21, 76);
			this.labelSearch.Name = "labelSearch";
			this.labelSearch.Size = new System.Drawing.Size(44, 13);
			this.labelSearch.TabIndex = 68;
			this.labelSearch.Text = "Search:";
			// 
			// comboSearch
			// 
			this.comboSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSearch.FormattingEnabled = true;
			this.comboSearch.Items.AddRange(new object[] {
            "Name & Description",
            "Name only",
            "Description only"});
			this.comboSearch.Location = new System.Drawing.Point(421, 73);
			this.comboSearch.Name = "comboSearch";
			this.comboSearch.Size = new System.Drawing.Size(135, 21);
			this.comboSearch.TabIndex = 69;
			// 
			// lstEpisodes
			// 
			this.lstEpisodes.AllowColumnReorder = true;
			this.lstEpisodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstEpisodes.CheckBoxes = true;
			this.lstEpisodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheck,
            this.columnNumber,
            this.columnAddress,
            this.columnName,
            this.columnDesc});
			this.lstEpisodes.DisableSelection = false;
			this.lstEpisodes.FullRowSelect = true;
			this.lstEpisodes.HideSelection = false;
			this.lstEpisodes.Location = new System.Drawing.Point(23, 107);
			this.lstEpisodes.Name = "lstEpisodes";
			this.lstEpisodes.ShowItemToolTips = true;
			this.lstEpisodes.Size = new System.Drawing.Size(695, 242);
			this.lstEpisodes.TabIndex = 64;
			this.lstEpisodes.UseCompatibleStateImageBehavior = false;
			this.lstEpisodes.View = System.Windows.Forms.View.Details;
			this.lstEpisodes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstEpisodes_ColumnClick);
			this.lstEpisodes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstEpisodes_ItemCheck);
			this.lstEpisodes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstEpisodes_ItemChecked);
			this.lstEpisodes.SelectedIndexChanged += new System.EventHandler(this.lstEpisodes_SelectedIndexChanged);
			this.lstEpisodes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstEpisodes_MouseUp);
			// 
			// columnCheck
			// 
			this.columnCheck.Tag = "CheckBox";
			this.columnCheck.Text = "";
			this.columnCheck.Width = 28;
			// 
			// columnNumber
			// 
			this.columnNumber.Tag = "Number";
			this.columnNumber.Text = "#";
			this.columnNumber.Width = 68;
			// 
			// columnAddress
			// 
			this.columnAddress.Text = "Address";
			this.columnAddress.Width = 0;
			// 
			// columnName
			// 
			this.columnName.Text = "Name";
			this.columnName.Width = 405;
			// 
			// columnDesc
			// 
			this.columnDesc.Text = "Description";
			this.columnDesc.Width = 112;
			// 
			// FormSelectEpisodes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(744, 457);
			this.Controls.Add(this.comboSearch);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.labelSearch);
			this.Controls.Add(this.lstEpisodes);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.labelProgress1);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.labelProgress2);
			this.Controls.Add(this.btnSelectNew);
			this.Controls.Add(this.btnShowAll);
			this.Controls.Add(this.btnSelectNone);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(713, 441);
			this.Name = "FormSelectEpisodes";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select Episodes";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormSelectEpisodes_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectEpisodes_FormClosing);
			this.Load += new System.EventHandler(this.FormSelectEpisodes_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FormSelectEpisodes_Layout);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
