/*
 * Shows the details of one episode in a dialog, fetched from the address it is given. The caller
 * sets the write-only properties before the form is shown, because Load and the fetch read them.
 * Load fills placeholder texts and starts a background thread. That thread picks Ruutu.Fetch or
 * Areena.Fetch from the address, logs any exception, and hands the resulting dictionary (or null)
 * to showInfo on the UI thread. showInfo builds the title, checks the database, and fills the
 * labels, link list and picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Shows one episode's information as Areena.Fetch (yle.fi) or Ruutu.Fetch (ruutu.fi,
    /// supla.fi) gives it: name, description, date, duration, picture and links, and whether the
    /// database marks it downloaded.
    /// </summary>
    public class FormViewInfo : Form
    {
        /// <summary>
        /// A null address makes Contains throw inside the try in getInfo, so it ends as the
        /// not-found message rather than a crash.
        /// </summary>
        private string address;
        /// <summary>
        /// Only the exact value "Suomi" selects Finnish; any other value, null included, gives
        /// English.
        /// </summary>
        private string setLang;
        private string cfgFile;
        private string database;
        private int setRuutuQualityMaxResolution;
        private int setAreenaQuality;
        private int areenaQualitySelected;
        /// <summary>
        /// May stay null: getInfo then passes an empty copy.
        /// </summary>
        private Dictionary<int, int> areenaQuality;
        private string setAreenaQualityMatch;
        private bool setShowDownloader = false;

        private Panel panel1;
        private Label labelTopic;
        private PictureBox picture;
        private Label labelDetails;
        private TextBox txtDesc;
        private TextBox txtLinks;
        private Button btnCancel;

        public string Address { set => address = value; }
        public string SetLang { set => setLang = value; }
        public string CfgFile { set => cfgFile = value; }
        public string Database { set => database = value; }
        public int SetRuutuQualityMaxResolution { set => setRuutuQualityMaxResolution = value; }
        public int SetAreenaQuality { set => setAreenaQuality = value; }
        public int AreenaQualitySelected { set => areenaQualitySelected = value; }
        public Dictionary<int, int> AreenaQuality { set => areenaQuality = value; }
        public string SetAreenaQualityMatch { set => setAreenaQualityMatch = value; }
        /// <summary>
        /// Also lists the stream address the downloader is given.
        /// </summary>
        public bool SetShowDownloader { set => setShowDownloader = value; }

        public FormViewInfo()
        {
            // addLines must follow InitializeComponent, because line reads panel1 and
            // ClientRectangle sizes set there.
            InitializeComponent();
            addLines();
        }

        string s(string en, string fi)
        {
            // Picks the text for the current language. It is read at Load time, so SetLang must be
            // set before the form is shown.
            if (setLang == "Suomi")
            {
                return fi;
            }
            return en;
        }

        void addLines()
        {
            // The first rule sits just under the 51-pixel header panel and follows its width when
            // the form is resized.
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            // The second rule is 51 pixels above the bottom and marks off the button area: with
            // ClientSize 485 it lands at 434.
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
            // Added controls sit behind those already on the form, so the rule is brought forward
            // to be drawn over the panel.
            l.BringToFront();
        }

        private void FormViewInfo_Load(object sender, EventArgs e)
        {
            Text = s("Information", "Tiedot");
            labelTopic.Text = s("Fetching information...", "Haetaan tietoja...");
            labelDetails.Text = "";
            btnCancel.Text = s("Close", "Sulje");
            txtLinks.Text = address;
            // Fetching runs off the UI thread so the dialog stays responsive. IsBackground keeps
            // the thread from holding the process open after the app exits.
            new Thread(getInfo) { IsBackground = true }.Start();
        }

        static string get(Dictionary<string, string> info, string key)
        {
            // Missing keys read as null here, while the indexer would throw.
            return info.ContainsKey(key) ? info[key] : null;
        }

        private void getInfo()
        {
            Dictionary<string, string> info = null;
            try
            {
                if (address.Contains("ruutu.fi") || address.Contains("supla.fi"))
                {
                    info = Ruutu.Fetch(address, setRuutuQualityMaxResolution, true);
                }
                else
                {
                    // Fetch writes a "?q=" suffix into the limits, so it gets a copy.
                    info = Areena.Fetch(address, new Dictionary<int, int>(areenaQuality ?? new Dictionary<int, int>()), areenaQualitySelected, true, false);
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
            // Skips the update when the form was closed during the fetch, since Invoke on a
            // disposed form throws.
            if (IsDisposed)
            {
                return;
            }
            Action action = () => showInfo(info);
            // Controls may only be touched on the UI thread, so showInfo runs through Invoke.
            Invoke(action);
        }

        private void showInfo(Dictionary<string, string> info)
        {
            if (info == null || get(info, "Program") == null)
            {
                labelTopic.Text = s("Can't find episode info. Check the address.", "Jakson tietoja ei löydy. Tarkista osoite.");
                return;
            }
            // The same name Database.GetName builds, so Check matches the stored line.
            string name = info["Program"];
            // For example, Program "News", Season "3", Episode "12", Title "Evening" gives "News -
            // Kausi 03 - Jakso 12 - Evening". PadLeft only widens one-digit numbers.
            if (get(info, "Season") != null) { name = name + " - Kausi " + info["Season"].PadLeft(2, '0'); }
            if (get(info, "Episode") != null) { name = name + " - Jakso " + info["Episode"].PadLeft(2, '0'); }
            if (get(info, "Title") != null) { name = name + " - " + info["Title"]; }
            labelTopic.Text = name;
            Text = name;

            bool downloaded = false;
            try
            {
                // A database failure is logged and the episode shows as not downloaded.
                downloaded = new Database(database).Check(address, name);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
            // Ruutu gives the date in parts and the duration in minutes.
            string date = get(info, "Date") ?? (get(info, "Year") == null ? null : info["Year"] + "-" + info["Month"] + "-" + info["Day"] + " " + info["Hour"] + "-" + info["Min"]);
            // DurationMin is preferred over Duration. Absent values leave only the caption, such
            // as "Date: ".
            labelDetails.Text = s("Date: ", "Päiväys: ") + date + Environment.NewLine
                + s("Duration: ", "Kesto: ") + (get(info, "DurationMin") ?? get(info, "Duration")) + " min" + Environment.NewLine
                + s("Age limit: ", "Ikäraja: ") + get(info, "Age") + Environment.NewLine
                + (downloaded ? s("Downloaded", "Ladattu") : s("Not downloaded", "Ei ladattu"));
            txtDesc.Text = get(info, "Desc");

            // The first line is the address the fetch returned, falling back to the address given
            // when that value is null.
            List<string> links = new List<string> { info["Address"] ?? address };
            // Each key present is listed as "key: value", in this fixed order.
            foreach (string key in new[] { "SeriesAddress", "Picture", ".fin", ".fih", ".swe", ".swh", ".sme", ".en" })
            {
                if (get(info, key) != null) { links.Add(key + ": " + info[key]); }
            }
            if (setShowDownloader)
            {
                // Stream addresses for the downloader are listed only when SetShowDownloader is
                // true.
                foreach (string key in new[] { "ManifestM3U8", "Manifest", "LinkFFmpeg" })
                {
                    if (get(info, key) != null) { links.Add(key + ": " + info[key]); }
                }
            }
            txtLinks.Text = string.Join(Environment.NewLine, links);

            if (get(info, "Picture") != null)
            {
                // LoadAsync fetches the image without blocking the UI thread.
                picture.LoadAsync(info["Picture"]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Escape and Enter reach this button too, as it is both CancelButton and AcceptButton.
            Close();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.picture = new PictureBox();
            this.labelDetails = new Label();
            this.txtDesc = new TextBox();
            this.txtLinks = new TextBox();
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
            this.panel1.Size = new Size(601, 51);
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.UseMnemonic = false;
            // 
            // picture
            // 
            this.picture.Location = new Point(21, 68);
            this.picture.Name = "picture";
            this.picture.Size = new Size(240, 135);
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // labelDetails
            // 
            this.labelDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelDetails.Location = new Point(277, 68);
            this.labelDetails.Name = "labelDetails";
            this.labelDetails.Size = new Size(303, 135);
            this.labelDetails.UseMnemonic = false;
            // 
            // txtDesc
            // 
            this.txtDesc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDesc.Location = new Point(21, 215);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = true;
            this.txtDesc.ScrollBars = ScrollBars.Vertical;
            this.txtDesc.Size = new Size(559, 110);
            this.txtDesc.TabIndex = 1;
            // 
            // txtLinks
            // 
            this.txtLinks.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLinks.Location = new Point(21, 333);
            this.txtLinks.Multiline = true;
            this.txtLinks.Name = "txtLinks";
            this.txtLinks.ReadOnly = true;
            this.txtLinks.ScrollBars = ScrollBars.Both;
            this.txtLinks.Size = new Size(559, 90);
            this.txtLinks.TabIndex = 2;
            this.txtLinks.WordWrap = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(505, 449);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormViewInfo
            // 
            this.AcceptButton = this.btnCancel;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(601, 485);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.labelDetails);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtLinks);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormViewInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormViewInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
