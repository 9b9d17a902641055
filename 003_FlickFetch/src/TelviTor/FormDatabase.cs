/*
 * Shows a line-based text file of address, name and date records as an editable list, with search,
 * add, modify, delete, duplicate removal and reload. The Load handler reads window and column
 * settings, then LoadDatabase fills the db dictionary from the file and LoadListView builds rows
 * from that dictionary. Edits change db and the list view together, and the row's first column
 * holds the db key that links the two. Only the OK button writes db back to the file and saves the
 * window settings; Cancel closes without writing either.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FlickFetch
{
    public class FormDatabase : Form
    {
        /// <summary>
        /// Folder of the running executable, used to find the help file.
        /// </summary>
        string appDir = Path.GetDirectoryName(Application.ExecutablePath);

        Settings settings = new Settings();

        /// <summary>
        /// Path of the record file; it must be set through Database before the form loads, because
        /// both LoadDatabase and SaveDatabase use it.
        /// </summary>
        string database;
        string address;


        /// <summary>
        /// Record store keyed by row number, each value being [address, name, date]. LoadDatabase
        /// numbers file lines from 0, and btnAdd uses the highest key plus one. Deletions leave
        /// gaps, so keys are not positions in the list view.
        /// </summary>
        Dictionary<int, List<String>> db = new Dictionary<int, List<String>>();

        string setLang;
        string cfgFile;
        /// <summary>
        /// Column last used for sorting; it starts at 0, so the first click on the Row column
        /// toggles the order instead of treating it as a new column.
        /// </summary>
        int setSortColumn;
        SortOrder setSortOrder;
        /// <summary>
        /// Line count of the file at the last load; later counts come from the list view instead.
        /// </summary>
        int numberOfItems;

        public bool setRememberSize;
        public bool setRememberWindow;
        public bool setRememberColumns;
        /// <summary>
        /// The -9999 default loaded into these position and size fields means no value has been
        /// stored, and the Load handler then skips restoring it.
        /// </summary>
        public int setWinX;
        public int setWinY;
        public int setWinWidth;
        public int setWinHeight;

        private IContainer components;
        private Panel panel1;
        private Label labelEpisodes;
        private Label labelTopic;
        private Button btnCancel;
        private VisualStylesListView lstDatabase;
        private ColumnHeader clmAddress;
        private ColumnHeader clmName;
        private ColumnHeader clmDate;
        private Button btnOk;
        private Label labelSearch;
        private TextBox txtSearch;
        private Button btnDelete;
        private ColumnHeader clmNumber;
        private Button btnSearch;
        private Button btnClear;
        private Label labelLoading;
        private Button btnModify;
        private Button btnAdd;
        private Button btnReload;
        private Button btnDeleteDuplicates;

        public string Database
        {
            set { database = value; }
        }

        public string Address
        {
            set { address = value; }
        }

        /// <summary>
        /// Language name checked by s(); it must be set before the form loads, since the Load
        /// handler sets every caption through s().
        /// </summary>
        public string SetLang
        {
            get { return setLang; }
            set { setLang = value; }
        }

        /// <summary>
        /// Settings file path, passed to the Settings object at load and to each FormAdd dialog.
        /// </summary>
        public string CfgFile
        {
            set { cfgFile = value; }
        }





        /// <summary>
        /// The separator lines are added after InitializeComponent because line() reads panel1's
        /// size and the client height.
        /// </summary>
        public FormDatabase()
        {
            InitializeComponent();
            addLines();
        }

        /// <summary>
        /// Picks the Finnish text only when the language is exactly "Suomi"; any other value,
        /// including null, gives the English text.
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
        /// Multiplies a 96-DPI pixel count by the factor for the form's scaling height: 120 gives
        /// 1.25, 144 gives 1.5, 192 gives 2, and any other height gives 1. For example, scale(51)
        /// at 120 is (int)63.75 = 63.
        /// </summary>
        private int scale(int i)
        {
            int height = (int)this.AutoScaleDimensions.Height;

            double scale = 1;
            if (height == 120)
            {
                scale = 1.25;
            }
            else if (height == 144)
            {
                scale = 1.50;
            }
            else if (height == 192)
            {
                scale = 2;
            }
            return (int)(i * scale);
        }

        private void addLines()
        {
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            // The lower separator sits 51 scaled pixels above the bottom of the client area and is
            // anchored to the bottom, so it stays the same distance from the bottom when the form
            // is resized.
            line(this.ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }

        /// <summary>
        /// Draws a 2-pixel high sunken label as a horizontal rule across the whole form width,
        /// brought to the front so other controls do not cover it.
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

        private void FormDatabase_Load(object sender, EventArgs e)
        {
            // The settings object needs its file path before any LoadSetting call below.
            settings.CfgFile = cfgFile;

            setRememberWindow = (bool)settings.LoadSetting("DatabaseRememberWindow", "bool", "false");
            setRememberSize = (bool)settings.LoadSetting("DatabaseRememberSize", "bool", "true");
            setRememberColumns = (bool)settings.LoadSetting("DatabaseRememberColumns", "bool", "true");
            setWinX = (int)settings.LoadSetting("DatabaseWinX", "int", "-9999");
            setWinY = (int)settings.LoadSetting("DatabaseWinY", "int", "-9999");
            setWinWidth = (int)settings.LoadSetting("DatabaseWinWidth", "int", "-9999");
            setWinHeight = (int)settings.LoadSetting("DatabaseWinHeight", "int", "-9999");

            Text = s("Database", "Tietokanta");
            labelTopic.Text = s("Edit database", "Muokkaa tietokantaa");
            clmNumber.Text = s("Row", "Rivi");
            clmAddress.Text = s("Address", "Osoite");
            clmName.Text = s("Name", "Nimi");
            clmDate.Text = s("Added", "Lisätty");
            btnCancel.Text = s("Cancel", "Peruuta");
            btnSearch.Text = s("Search", "Hae");
            labelSearch.Text = s("Search:", "Hae:");
            btnClear.Text = s("Clear", "Tyhjennä");
            btnReload.Text = s("Reload database", "Lataa tietokanta uudelleen");
            labelLoading.Text = s("Loading...", "Ladataan...");
            btnAdd.Text = s("Add record", "Lisää tallenne");
            btnModify.Text = s("Modify", "Muokkaa");
            btnDelete.Text = s("Remove", "Poista");
            btnDeleteDuplicates.Text = s("Remove duplicates", "Poista kaksoiskappaleet");

            //ikkunan koko
            try
            {
                // Size is restored only when remembering is on and both values were stored;
                // otherwise the designer size is kept.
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

            //ikkunan sijainti
            try
            {
                if (setRememberWindow && setWinX > -9999 && setWinY > -9999)
                {
                    this.Left = setWinX;
                    this.Top = setWinY;
                }
                else
                {
                    //käynnistää keskelle
                    Screen ts = Screen.FromPoint(Cursor.Position);
                    // Centres the form on the working area of the screen under the cursor; e.g. a
                    // working area starting at 0 and 1920 wide with a 760-wide form gives Left = 0
                    // + 960 - 380 = 580.
                    this.Left = ts.WorkingArea.Left + ts.WorkingArea.Size.Width / 2 - this.Width / 2;
                    this.Top = ts.WorkingArea.Top + ts.WorkingArea.Size.Height / 2 - this.Height / 2;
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
                    // Column widths and order are restored before the rows are loaded, so the list
                    // is built into the saved layout.
                    columnsLoad();
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }


            // The file must be read into db first, because LoadListView builds rows only from db.
            LoadDatabase();
            LoadListView();
        }

        /// <summary>
        /// Stores only the groups whose remember flag is on; it must run between
        /// settings.OpenSettings and settings.WriteSettings, as btnOk_Click does.
        /// </summary>
        private void saveWindow()
        {
            try
            {
                if (setRememberSize)
                {
                    settings.SetSetting("DatabaseWinWidth", this.Width.ToString());
                    settings.SetSetting("DatabaseWinHeight", this.Height.ToString());
                }
                if (setRememberWindow)
                {
                    settings.SetSetting("DatabaseWinX", this.Left.ToString());
                    settings.SetSetting("DatabaseWinY", this.Top.ToString());
                }
                if (setRememberColumns)
                {
                    columnsSave();
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Saves both the width and the display position of each column, because column reordering
        /// is allowed in the list.
        /// </summary>
        private void columnsSave()
        {
            settings.SetSetting("DatabaseColumnNumber", clmNumber.Width.ToString());
            settings.SetSetting("DatabaseColumnAddress", clmAddress.Width.ToString());
            settings.SetSetting("DatabaseColumnName", clmName.Width.ToString());
            settings.SetSetting("DatabaseColumnDate", clmDate.Width.ToString());
            settings.SetSetting("DatabaseColumnNumberIndex", clmNumber.DisplayIndex.ToString());
            settings.SetSetting("DatabaseColumnAddressIndex", clmAddress.DisplayIndex.ToString());
            settings.SetSetting("DatabaseColumnNameIndex", clmName.DisplayIndex.ToString());
            settings.SetSetting("DatabaseColumnDateIndex", clmDate.DisplayIndex.ToString());
        }

        /// <summary>
        /// Missing settings fall back to the widths and the order shown in the defaults, which is
        /// the designer order Row, Address, Name, Date.
        /// </summary>
        private void columnsLoad()
        {
            clmNumber.Width = (int)settings.LoadSetting("DatabaseColumnNumber", "int", "60");
            clmAddress.Width = (int)settings.LoadSetting("DatabaseColumnAddress", "int", "200");
            clmName.Width = (int)settings.LoadSetting("DatabaseColumnName", "int", "290");
            clmDate.Width = (int)settings.LoadSetting("DatabaseColumnDate", "int", "120");

            //display index
            clmNumber.DisplayIndex = (int)settings.LoadSetting("DatabaseColumnNumberIndex", "int", "0");
            clmAddress.DisplayIndex = (int)settings.LoadSetting("DatabaseColumnAddressIndex", "int", "1");
            clmName.DisplayIndex = (int)settings.LoadSetting("DatabaseColumnNameIndex", "int", "2");
            clmDate.DisplayIndex = (int)settings.LoadSetting("DatabaseColumnDateIndex", "int", "3");
        }

        /// <summary>
        /// DoEvents lets the label paint before the long work that follows on the UI thread.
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

        /// <summary>
        /// If the file does not exist, db and the list are left as they were. A read or parse
        /// failure is logged and leaves db partly filled.
        /// </summary>
        private void LoadDatabase()
        {
            try
            {
                if (File.Exists(database))
                {
                    db.Clear();
                    List<string> data = File.ReadAllLines(database).ToList();
                    numberOfItems = data.Count;

                    // At this point the list view may still hold old rows, so the total comes from
                    // the file's line count.
                    labelEpisodes.Text = s("Selected: ", "Valittuna: ") + lstDatabase.SelectedItems.Count.ToString() + "/" + numberOfItems.ToString();

                    int i = 0;
                    foreach (string data2 in data)
                    {
                        // A line splits on '|' into address, name and date. Lines with fewer than
                        // three parts are padded with "-": an empty line or a bare address gets
                        // "-" for both name and date, and "addr | name" gets "-" for date. Parts
                        // after the third are kept in the list but not shown.
                        List<string> item = data2.Split('|').ToList();
                        if (item.Count < 3) { item.Add("-"); }
                        if (item.Count < 3) { item.Add("-"); }
                        item[0] = item[0].Trim();
                        item[1] = item[1].Trim();
                        item[2] = item[2].Trim();
                        db.Add(i, item);
                        i++;
                    }

                    // Called with null arguments only to refresh the button states and the count;
                    // the handler does not use them.
                    lstDatabase_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }


        }

        private void UpdateCount()
        {
            labelEpisodes.Text = s("Selected: ", "Valittuna: ") + lstDatabase.SelectedItems.Count.ToString() + "/" + lstDatabase.Items.Count.ToString();
        }

        /// <summary>
        /// Rebuilds every row from db that passes the search filter. Sorting is switched off and
        /// the comparer removed before adding, so rows appear in db order; the previous order is
        /// only kept in setSortOrder and is not reapplied here.
        /// </summary>
        private void LoadListView()
        {
            try
            {
                Loading();

                lstDatabase.SuspendLayout();

                lstDatabase.BeginUpdate();

                setSortOrder = lstDatabase.Sorting;
                lstDatabase.Sorting = SortOrder.None;
                lstDatabase.SetSortIcon(setSortColumn, SortOrder.None);
                lstDatabase.ListViewItemSorter = null;
                lstDatabase.Items.Clear();

                foreach (KeyValuePair<int, List<string>> kvp in db)
                {
                    int number = kvp.Key;
                    string Address = kvp.Value[0];
                    string Name = kvp.Value[1];
                    string Date = kvp.Value[2];


                    // Case-insensitive substring match on address or name, with an empty search
                    // showing everything; e.g. "news" matches a name of "Evening News" but not a
                    // date.
                    if (txtSearch.Text == "" || Address.ToLower().Contains(txtSearch.Text.ToLower()) || Name.ToLower().Contains(txtSearch.Text.ToLower()))
                    {
                        // The first column holds the db key as text; btnModify_Click and
                        // btnDelete_Click parse it back to find the record, so it must stay the
                        // key.
                        ListViewItem f = new ListViewItem(number.ToString());
                        f.SubItems.Add(Address);
                        f.SubItems.Add(Name);
                        f.SubItems.Add(Date);

                        lstDatabase.Items.Add(f);
                    }
                }

                lstDatabase.EndUpdate();

                lstDatabase.ResumeLayout();

                //päivittää näkymän viimeisimpään tallenteeseen
                if (lstDatabase.Items.Count > 0)
                {
                    // Scrolls to the last row so the most recently loaded record is in view.
                    lstDatabase.Items[lstDatabase.Items.Count - 1].EnsureVisible();
                }

                LoadingDone();

                lstDatabase_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes db, not the list view, so records hidden by the search filter are kept. Keys are
        /// not written, so the next load numbers rows again from 0. An empty name or date adds no
        /// field, e.g. ["a", "n", ""] is written as "a | n".
        /// </summary>
        private void SaveDatabase()
        {
            try
            {
                // Save database
                List<string> filet = new List<string>();
                foreach (KeyValuePair<int, List<string>> kvp in db)
                {
                    string Address = kvp.Value[0];
                    string Name = kvp.Value[1];
                    string Date = kvp.Value[2];
                    string newRow = Address;
                    if (Name != "") { newRow += " | " + Name; }
                    if (Date != "") { newRow += " | " + Date; }
                    filet.Add(newRow);
                }
                File.WriteAllLines(database, filet);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }

        }

        /// <summary>
        /// Settings are opened, changed and written in that order before the record file is saved;
        /// a failure while saving is logged and the form still closes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            settings.OpenSettings();
            saveWindow();
            settings.WriteSettings();

            SaveDatabase();
            Close();
        }

        /// <summary>
        /// Closes without writing either the record file or the window settings, so all edits since
        /// the last load are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Remove works on any number of selected rows, but Modify only on exactly one, because
        /// btnModify_Click edits SelectedItems[0].
        /// </summary>
        private void lstDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            int itemsSelected = lstDatabase.SelectedItems.Count;
            if (itemsSelected > 0)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }

            if (itemsSelected == 1)
            {
                btnModify.Enabled = true;
            }
            else
            {
                btnModify.Enabled = false;
            }

            // Update episodes count
            UpdateCount();
        }

        /// <summary>
        /// Clicking a new column sorts it ascending, and clicking the same column again toggles
        /// between ascending and descending. Sort() runs with the control's default comparison, and
        /// then the column comparer is assigned for later sorting.
        /// </summary>
        private void lstDatabase_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Loading();
            // Change sorting direction
            lstDatabase.BeginUpdate();

            if (e.Column != setSortColumn)
            {
                // Set the sort column to the new column.
                setSortColumn = e.Column;
                // Set the sort order to ascending by default.
                lstDatabase.Sorting = SortOrder.Ascending;
                lstDatabase.SetSortIcon(e.Column, SortOrder.Ascending);
            }
            else
            {
                // Determine what the last sort order was and change it.
                if (lstDatabase.Sorting == SortOrder.Ascending)
                {
                    lstDatabase.Sorting = SortOrder.Descending;
                    lstDatabase.SetSortIcon(e.Column, SortOrder.Descending);
                }
                else
                {
                    lstDatabase.Sorting = SortOrder.Ascending;
                    lstDatabase.SetSortIcon(e.Column, SortOrder.Ascending);
                }
            }

            // If sorting is used.
            if (lstDatabase.Sorting != SortOrder.None)
            {
                // Call the sort method to manually sort.
                lstDatabase.Sort();

                // Set the ListViewItemSorter property to a new ListViewItemComparer.
                lstDatabase.ListViewItemSorter = new ListViewItemComparer(e.Column, lstDatabase.Sorting);
            }

            lstDatabase.EndUpdate();


            LoadingDone();
        }

        /// <summary>
        /// The new record goes into db and is added to the end of the list, even when it does not
        /// match the current search text.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FormAdd frm = new FormAdd();
                frm.CfgFile = cfgFile;
                frm.SetLang = setLang;

                frm.EditMode = false;

                frm.ShowDialog();

                if (frm.Result == DialogResult.OK)
                {
                    Loading();

                    // The new key is one above the highest key in use, or 0 for an empty db; with
                    // keys {0, 1, 5} the new key is 6.
                    int key = 0;
                    if (db.Count > 0)
                    {
                        key = db.Keys.Max() + 1;
                    }

                    List<string> lisays = new List<string>();
                    lisays.Add(frm.ItemAddress);
                    lisays.Add(frm.ItemName);
                    lisays.Add(frm.ItemDate);

                    db.Add(key, lisays);

                    ListViewItem f = new ListViewItem(key.ToString());
                    f.SubItems.Add(frm.ItemAddress);
                    f.SubItems.Add(frm.ItemName);
                    f.SubItems.Add(frm.ItemDate);

                    lstDatabase.Items.Add(f);

                    // Clears other selections so only the new row is selected and shown.
                    foreach (ListViewItem item in lstDatabase.Items)
                    {
                        item.Selected = false;
                    }
                    f.Selected = true;
                    f.EnsureVisible();

                    UpdateCount();

                    LoadingDone();

                }

                frm.Dispose();
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Subitems 1 to 3 are the address, name and date columns, and subitem 0 is the db key.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                FormAdd frm = new FormAdd();
                frm.CfgFile = cfgFile;
                frm.SetLang = setLang;

                frm.EditMode = true;
                frm.ItemAddress = lstDatabase.SelectedItems[0].SubItems[1].Text;
                frm.ItemName = lstDatabase.SelectedItems[0].SubItems[2].Text;
                frm.ItemDate = lstDatabase.SelectedItems[0].SubItems[3].Text;


                frm.ShowDialog();

                if (frm.Result == DialogResult.OK)
                {
                    int key = Convert.ToInt32(lstDatabase.SelectedItems[0].SubItems[0].Text);

                    List<string> lisays = new List<string>();
                    lisays.Add(frm.ItemAddress);
                    lisays.Add(frm.ItemName);
                    lisays.Add(frm.ItemDate);

                    // Replaces the whole record under the same key, then updates the visible cells
                    // in place instead of rebuilding the list.
                    db[key] = lisays;



                    lstDatabase.SelectedItems[0].SubItems[1].Text = frm.ItemAddress;
                    lstDatabase.SelectedItems[0].SubItems[2].Text = frm.ItemName;
                    lstDatabase.SelectedItems[0].SubItems[3].Text = frm.ItemDate;

                    UpdateCount();
                }

                frm.Dispose();
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Each selected row is removed from db by the key in its first column and from the list.
        /// The selection then moves to the row now at the first deleted row's old index, or to the
        /// last row when that index is past the end.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(s("Delete selected records from database?", "Poistetaanko valitut tallenteet tietokannasta?"), s("Delete Records", "Poista tallenteet"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Loading();

                    // Example: in 10 rows, deleting only the row at index 9 leaves 9 rows, so
                    // index 9 no longer exists and the row at index 8 is selected.
                    int selectionKohta = lstDatabase.SelectedItems[0].Index;
                    lstDatabase.BeginUpdate();
                    foreach (ListViewItem item in lstDatabase.SelectedItems)
                    {
                        int key = Convert.ToInt32(item.SubItems[0].Text);
                        db.Remove(key);
                        item.Remove();
                    }
                    lstDatabase.EndUpdate();

                    if (lstDatabase.Items.Count > 0)
                    {
                        if (lstDatabase.Items.Count > selectionKohta)
                        {
                            lstDatabase.Items[selectionKohta].Selected = true;
                        }
                        else
                        {
                            lstDatabase.Items[lstDatabase.Items.Count - 1].Selected = true;
                        }

                    }

                    UpdateCount();

                    LoadingDone();
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Clears the search and reads the file again, dropping any edits not yet saved with OK.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            LoadDatabase();
            LoadListView();
            UpdateCount();
        }

        private void FormDatabase_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (File.Exists(Path.Combine(appDir, "TelviTor.chm")))
            {
                string appPage = "tietokanta.htm";
                Help.ShowHelp(this, Path.Combine(appDir, "TelviTor.chm"), HelpNavigator.Topic, appPage);
            }

            // Cancelling the event stops the form from entering its default help mode after the
            // help file is opened.
            e.Cancel = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadListView();
            UpdateCount();
        }

        /// <summary>
        /// Pressing Enter in the search box runs the same search as the Search button.
        /// </summary>
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadListView();
                UpdateCount();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            LoadListView();
            UpdateCount();
        }

        /// <summary>
        /// Builds a new dictionary that keeps, in db enumeration order, each record that no earlier
        /// kept record duplicates, then swaps it in for db and rebuilds the list. The number
        /// removed is the difference in record counts.
        /// </summary>
        private void BtnDeleteDuplicates_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(s("Delete duplicate records from database?", "Poistetaanko kaksoiskappaleet tietokannasta?"), s("Delete duplicates", "Poista kaksoiskappaleet"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Loading();

                    var newDb = new Dictionary<int, List<string>>();
                    int removed = 0;

                    foreach (KeyValuePair<int, List<string>> kvp in db)
                    {
                        string Address = kvp.Value[0];
                        string Name = kvp.Value[1];

                        bool distinct = true;

                        // For addresses that contain this substring, a record counts as a
                        // duplicate only if its name contains both "Kausi" and "Jakso" and an
                        // earlier kept record has exactly the same name. Other records with such
                        // addresses are always kept.
                        if (Address.ToLower().Contains("ruutu.fi/"))
                        {
                            if (Name.Contains("Kausi") && Name.Contains("Jakso"))
                            {
                                foreach (KeyValuePair<int, List<string>> kvp2 in newDb)
                                {
                                    if (kvp2.Value[1] == Name)
                                    {
                                        distinct = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (KeyValuePair<int, List<string>> kvp2 in newDb)
                            {
                                if (kvp2.Value[0].Replace("https:", "http:") == Address.Replace("https:", "http:"))
                                {
                                    distinct = false;
                                }
                            }
                        }

                        if (distinct)
                        {
                            newDb.Add(kvp.Key, kvp.Value);
                        }
                    }

                    removed = db.Count - newDb.Count;
                    db = newDb;

                    LoadListView();
                    UpdateCount();

                    LoadingDone();

                    MessageBox.Show(removed.ToString() + s(" duplicate records removed.", " kaksoiskappaletta poistettu."), s("Delete duplicates", "Poista kaksoiskappaleet"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The list columns are added in the order Row, Address, Name, Date,
        /// which gives the subitem indexes 0 to 3 that the handlers above use.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDatabase));
            this.panel1 = new Panel();
            this.labelEpisodes = new Label();
            this.labelTopic = new Label();
            this.labelLoading = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.labelSearch = new Label();
            this.txtSearch = new TextBox();
            this.btnDelete = new Button();
            this.btnSearch = new Button();
            this.btnClear = new Button();
            this.btnModify = new Button();
            this.btnAdd = new Button();
            this.btnReload = new Button();
            this.btnDeleteDuplicates = new Button();
            this.lstDatabase = new VisualStylesListView();
            this.clmNumber = new ColumnHeader();
            this.clmAddress = new ColumnHeader();
            this.clmName = new ColumnHeader();
            this.clmDate = new ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelEpisodes);
            this.panel1.Controls.Add(this.labelTopic);
            this.panel1.Controls.Add(this.labelLoading);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(744, 51);
            this.panel1.TabIndex = 25;
            // 
            // labelEpisodes
            // 
            this.labelEpisodes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelEpisodes.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEpisodes.Location = new Point(488, 18);
            this.labelEpisodes.Name = "labelEpisodes";
            this.labelEpisodes.Size = new Size(230, 15);
            this.labelEpisodes.TabIndex = 2;
            this.labelEpisodes.Text = "Selected: 5/5";
            this.labelEpisodes.TextAlign = ContentAlignment.TopRight;
            this.labelEpisodes.UseMnemonic = false;
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new Size(80, 15);
            this.labelTopic.TabIndex = 0;
            this.labelTopic.Text = "Edit database";
            this.labelTopic.UseMnemonic = false;
            // 
            // labelLoading
            // 
            this.labelLoading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelLoading.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.labelLoading.Location = new Point(270, 18);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new Size(204, 20);
            this.labelLoading.TabIndex = 32;
            this.labelLoading.Text = "Loading...";
            this.labelLoading.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(643, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.DialogResult = DialogResult.Cancel;
            this.btnOk.Location = new Point(562, 421);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Location = new Point(21, 76);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new Size(44, 13);
            this.labelSearch.TabIndex = 27;
            this.labelSearch.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSearch.Location = new Point(77, 73);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(479, 20);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.KeyUp += new KeyEventHandler(this.textBox1_KeyUp);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new Point(217, 361);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(82, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete selected";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.DialogResult = DialogResult.Cancel;
            this.btnSearch.Location = new Point(562, 71);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.DialogResult = DialogResult.Cancel;
            this.btnClear.Location = new Point(643, 71);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(75, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnModify.Enabled = false;
            this.btnModify.Location = new Point(129, 361);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(82, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAdd.Location = new Point(23, 361);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(100, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add new";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnReload.Location = new Point(23, 421);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new Size(150, 23);
            this.btnReload.TabIndex = 7;
            this.btnReload.Text = "Reload database";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new EventHandler(this.btnReload_Click);
            // 
            // btnDeleteDuplicates
            // 
            this.btnDeleteDuplicates.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDeleteDuplicates.Location = new Point(562, 361);
            this.btnDeleteDuplicates.Name = "btnDeleteDuplicates";
            this.btnDeleteDuplicates.Size = new Size(156, 23);
            this.btnDeleteDuplicates.TabIndex = 28;
            this.btnDeleteDuplicates.Text = "Delete duplicates";
            this.btnDeleteDuplicates.UseVisualStyleBackColor = true;
            this.btnDeleteDuplicates.Click += new EventHandler(this.BtnDeleteDuplicates_Click);
            // 
            // lstDatabase
            // 
            this.lstDatabase.AllowColumnReorder = true;
            this.lstDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstDatabase.Columns.AddRange(new ColumnHeader[] {
            this.clmNumber,
            this.clmAddress,
            this.clmName,
            this.clmDate});
            this.lstDatabase.DisableSelection = false;
            this.lstDatabase.FullRowSelect = true;
            this.lstDatabase.Location = new Point(23, 107);
            this.lstDatabase.Name = "lstDatabase";
            this.lstDatabase.Size = new Size(695, 242);
            this.lstDatabase.TabIndex = 3;
            this.lstDatabase.UseCompatibleStateImageBehavior = false;
            this.lstDatabase.View = View.Details;
            this.lstDatabase.ColumnClick += new ColumnClickEventHandler(this.lstDatabase_ColumnClick);
            this.lstDatabase.SelectedIndexChanged += new EventHandler(this.lstDatabase_SelectedIndexChanged);
            // 
            // clmNumber
            // 
            this.clmNumber.Tag = "Number";
            this.clmNumber.Text = "#";
            // 
            // clmAddress
            // 
            this.clmAddress.Text = "Address";
            this.clmAddress.Width = 246;
            // 
            // clmName
            // 
            this.clmName.Text = "Name";
            this.clmName.Width = 286;
            // 
            // clmDate
            // 
            this.clmDate.Text = "Date";
            this.clmDate.Width = 131;
            // 
            // FormDatabase
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(744, 457);
            this.Controls.Add(this.btnDeleteDuplicates);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lstDatabase);
            this.HelpButton = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(760, 496);
            this.Name = "FormDatabase";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Database";
            this.HelpButtonClicked += new CancelEventHandler(this.FormDatabase_HelpButtonClicked);
            this.Load += new EventHandler(this.FormDatabase_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


}
