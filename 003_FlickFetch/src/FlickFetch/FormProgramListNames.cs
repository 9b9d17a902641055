/*
 * Shows the addresses set through Ids, works out a display name for each on a background thread,
 * and hands the ticked address and name pairs to the owner's LoadBatch. Ids and SetLang must be
 * set before the form loads, because Load builds the rows and starts the worker from them. The
 * worker writes each result back through Invoke, in list order, and enables OK only after the last
 * row. Until then the list cannot be submitted half named. A row whose name cannot be found shows
 * its own address as the name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Opened by "Load list…": names each address of the list file the way Database.GetName does
    /// (Areena.Fetch / Ruutu.Fetch), and on OK queues the ticked ones with their names through
    /// LoadBatch.
    /// </summary>
    public class FormProgramListNames : Form
    {
        private FormMain owner;
        /// <summary>
        /// Row i of lstNames belongs to ids[i]; the worker relies on this positional match, so the
        /// list must not change after Load.
        /// </summary>
        private List<string> ids = new List<string>();
        /// <summary>
        /// Only "Suomi" selects Finnish; anything else, including null when never set, gives
        /// English.
        /// </summary>
        private string setLang;

        private Panel panel1;
        private Label labelTopic;
        private ListView lstNames;
        private Button btnOk;
        private Button btnCancel;

        public List<string> Ids { set => ids = value; }
        public string SetLang { set => setLang = value; }

        public FormProgramListNames(FormMain owner)
        {
            this.owner = owner;
            InitializeComponent();
            addLines();
        }

        string s(string en, string fi)
        {
            if (setLang == "Suomi")
            {
                return fi;
            }
            return en;
        }

        void addLines()
        {
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            line(ClientRectangle.Height - 51, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }

        void line(int top, AnchorStyles a)
        {
            Label l = new Label();
            l.Top = top;
            l.Left = 0;
            l.AutoSize = false;
            l.Height = 2;
            l.Width = panel1.Width + 1;
            l.BorderStyle = BorderStyle.Fixed3D;
            l.Anchor = a;
            Controls.Add(l);
            l.BringToFront();
        }

        private void FormProgramListNames_Load(object sender, EventArgs e)
        {
            Text = s("Load list", "Lataa lista");
            labelTopic.Text = s("Fetching names...", "Haetaan nimiä...");
            lstNames.Columns[0].Text = s("Address", "Osoite");
            lstNames.Columns[1].Text = s("Name", "Nimi");
            btnCancel.Text = s("Cancel", "Peruuta");
            btnOk.Enabled = false;
            // Every row starts ticked with a "..." placeholder name; with an empty list the worker
            // ends at once and OK becomes enabled with nothing to queue.
            foreach (string id in ids)
            {
                ListViewItem item = new ListViewItem(id);
                item.SubItems.Add("...");
                item.Checked = true;
                lstNames.Items.Add(item);
            }
            // Marked as a background thread so that a fetch still running does not keep the
            // process alive after the application exits.
            new Thread(getNames) { IsBackground = true }.Start();
        }

        /// <summary>
        /// "Program - Kausi 01 - Jakso 03 - Title", or null when the address gives no programme.
        /// </summary>
        static string getName(string address)
        {
            // The host is matched case-insensitively anywhere in the address; any other address
            // returns null without fetching anything.
            Dictionary<string, string> title;
            if (address.ToLower().Contains("ruutu.fi/") || address.ToLower().Contains("supla.fi/"))
                title = Ruutu.Fetch(address, 0, true);
            else if (address.ToLower().Contains("yle.fi/"))
                title = Areena.Fetch(address, new Dictionary<int, int>(), 0, true, false);
            else
                return null;
            // The dictionary indexer throws if Fetch left a key out; getNames catches that, logs
            // it and falls back to the address.
            string restitle = title["Program"];
            if (restitle == null)
                return null;
            // For Program "Show", Season "1", Episode "3" and Title "Start" the result is "Show -
            // Kausi 01 - Jakso 03 - Start"; PadLeft never shortens, so "123" stays "123".
            if (title["Season"] != null)
                restitle = restitle + " - Kausi " + title["Season"].PadLeft(2, '0');
            if (title["Episode"] != null)
                restitle = restitle + " - Jakso " + title["Episode"].PadLeft(2, '0');
            if (title["Title"] != null)
                restitle = restitle + " - " + title["Title"];
            return restitle;
        }

        private void getNames()
        {
            for (int i = 0; i < ids.Count; i++)
            {
                // Stays null when getName throws or finds nothing, so the row then shows its
                // address.
                string name = null;
                try
                {
                    name = getName(ids[i]);
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
                // Checked after each slow fetch so that the worker stops, without calling Invoke,
                // once the dialog has been closed.
                if (IsDisposed)
                {
                    return;
                }
                // Copied so that the lambda captures this pass's index; the for loop variable i is
                // shared across iterations and would have moved on.
                int index = i;
                Action action = () => lstNames.Items[index].SubItems[1].Text = name ?? ids[index];
                // Invoke blocks until the UI thread has applied the text, so rows fill strictly
                // one by one.
                Invoke(action);
            }
            if (!IsDisposed)
            {
                // Runs only after every row has a name, which is the only place where OK gets
                // enabled.
                Action done = () =>
                {
                    labelTopic.Text = s("Select the episodes to download", "Valitse ladattavat jaksot");
                    btnOk.Enabled = true;
                };
                Invoke(done);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            foreach (ListViewItem item in lstNames.Items)
            {
                // An address listed twice is queued once, with the name of its first ticked row.
                if (item.Checked && !list.ContainsKey(item.Text))
                {
                    list.Add(item.Text, item.SubItems[1].Text);
                }
            }
            // The dialog closes before the batch is queued; the null first argument leaves the
            // addresses to the list.
            Close();
            owner.LoadBatch(null, list);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.lstNames = new ListView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelTopic);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(621, 51);
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.UseMnemonic = false;
            // 
            // lstNames
            // 
            this.lstNames.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstNames.CheckBoxes = true;
            this.lstNames.Columns.Add("Address", 270);
            this.lstNames.Columns.Add("Name", 280);
            this.lstNames.FullRowSelect = true;
            this.lstNames.Location = new Point(21, 68);
            this.lstNames.Name = "lstNames";
            this.lstNames.Size = new Size(579, 250);
            this.lstNames.TabIndex = 2;
            this.lstNames.View = View.Details;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(444, 349);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(525, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormProgramListNames
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(621, 385);
            this.Controls.Add(this.lstNames);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormProgramListNames";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormProgramListNames_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
