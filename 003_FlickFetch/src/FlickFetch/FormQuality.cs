/*
 * Fetches the quality list for an address on a background thread and lets the user pick one entry.
 * Address, Program and SetLang must be set before the form loads. Load strips any earlier
 * selection from the address and starts the worker, which fills the list box and flavorIds in the
 * same order, so a list index maps to an id. OK builds Id and Result. When the form is not modal,
 * OK also passes them to the main window; a modal caller reads Id and Result after the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Lists the Kaltura flavors Areena.Fetch reads for the address ("720P 2500 kbps (id: x)")
    /// and returns the chosen one as Id, the address with "?q=&lt;flavor id&gt;", which Fetch
    /// takes as the selected flavor. Shown modeless, OK queues the download in the main window.
    /// </summary>
    public class FormQuality : Form
    {
        private string address;
        private string program;
        private string setLang;
        /// <summary>
        /// Stays null unless OK completes with a selection.
        /// </summary>
        private string id;
        /// <summary>
        /// Keeps its default DialogResult.None when the window is closed with the title-bar button.
        /// </summary>
        private DialogResult result;
        /// <summary>
        /// Parallel to the list box entries after loading: entry i's id is flavorIds[i].
        /// </summary>
        private List<string> flavorIds = new List<string>();

        private Panel panel1;
        private Label labelTopic;
        private ListBox lstQuality;
        private Button btnOk;
        private Button btnCancel;

        public string Address { set => address = value; }
        public string Program { set => program = value; }
        public string SetLang { set => setLang = value; }
        public string Id { get => id; }
        public DialogResult Result { get => result; }

        public FormQuality()
        {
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

        private void FormQuality_Load(object sender, EventArgs e)
        {
            Text = s("Quality", "Laatu");
            // The programme name, when given, replaces the generic heading.
            labelTopic.Text = program ?? s("Select quality", "Valitse laatu");
            btnCancel.Text = s("Cancel", "Peruuta");
            btnOk.Enabled = false;
            lstQuality.Items.Add(s("Fetching qualities...", "Haetaan laatuja..."));
            // Any earlier "?q=" part is dropped, so the chosen flavor is the only one.
            address = Regex.Replace(address, @"(\?q=)(.+)", "");
            new Thread(getQualities) { IsBackground = true }.Start();
        }

        private void getQualities()
        {
            List<string> lines = new List<string>();
            try
            {
                Dictionary<string, string> info = Areena.Fetch(address, new Dictionary<int, int>(), 0, true, false);
                if (info["KalturaFlavors"] != null)
                {
                    // One flavor per line; empty entries from "\r\n" pairs and blank lines are
                    // dropped.
                    lines.AddRange(info["KalturaFlavors"].Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
            // If the dialog was closed during the fetch, the results are discarded.
            if (IsDisposed)
            {
                return;
            }
            Action action = () =>
            {
                // Clearing removes the "Fetching qualities..." placeholder.
                lstQuality.Items.Clear();
                foreach (string line in lines)
                {
                    lstQuality.Items.Add(line);
                    // From "720P 2500 kbps (id: 0_ab)" this takes "0_ab"; a line without "(id: …)"
                    // adds an empty string, which keeps the two lists aligned.
                    flavorIds.Add(Regex.Match(line, @"\(id: (.+)\)").Groups[1].Value);
                }
                // A fetch error and a flavor list that is missing or empty both end here, and OK
                // stays disabled.
                if (lines.Count == 0)
                {
                    lstQuality.Items.Add(s("No qualities found.", "Laatuja ei löytynyt."));
                }
                else
                {
                    // The first quality is preselected, so OK has an index to use.
                    lstQuality.SelectedIndex = 0;
                    btnOk.Enabled = true;
                }
            };
            Invoke(action);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Needed because a double click on the list also calls this handler, including while
            // only placeholder text is shown.
            if (!btnOk.Enabled)
            {
                return;
            }
            // For example "…/1-123" plus "?q=" plus "0_ab" gives "…/1-123?q=0_ab".
            id = address + "?q=" + flavorIds[lstQuality.SelectedIndex];
            result = DialogResult.OK;
            if (!Modal)
            {
                // When shown with Show rather than ShowDialog, the main window is found by its
                // form Name in OpenForms and the download is queued there.
                FormMain frm = (FormMain)Application.OpenForms["FormMain"];
                frm.LoadBatch(id, program);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reached by the Cancel button and, since it is the CancelButton, by Esc as well.
            result = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.lstQuality = new ListBox();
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
            this.panel1.Size = new Size(421, 51);
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.UseMnemonic = false;
            // 
            // lstQuality
            // 
            this.lstQuality.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstQuality.IntegralHeight = false;
            this.lstQuality.Location = new Point(21, 68);
            this.lstQuality.Name = "lstQuality";
            this.lstQuality.Size = new Size(374, 150);
            this.lstQuality.TabIndex = 2;
            this.lstQuality.DoubleClick += new EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(239, 249);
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
            this.btnCancel.Location = new Point(320, 249);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormQuality
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(421, 285);
            this.Controls.Add(this.lstQuality);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQuality";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormQuality_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
