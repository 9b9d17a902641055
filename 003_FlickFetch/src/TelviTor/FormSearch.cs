/*
 * Shows a topmost search dialog that turns the user's keyword, service, format, language, excluded
 * words and hit count into one prefixed query string, and can also take such a string back apart
 * into the controls. On load, saved settings (or defaults) fill the controls first, then
 * checkSearchString overrides them from any SearchString the caller set, and checkService enables
 * or disables controls to match the current state. Callers read Result and Search after the dialog
 * closes. OK saves the settings through Settings and records LastSearch and LastExcluded only when
 * "remember" is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.IO;
using System.ComponentModel;
using System.Linq;

namespace FlickFetch
{
	public class FormSearch : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds the topmost extended window style to the creation parameters, so the dialog stays
		/// above other windows from the moment its handle is created.
		/// </summary>
		protected override CreateParams CreateParams {
			get {
				const int WS_EX_TOPMOST = 0x00000008;
				CreateParams baseParams = base.CreateParams;
				baseParams.ExStyle |= WS_EX_TOPMOST;
				return baseParams;
			}
		}
		
		/// <summary>
		/// Set only by the OK and Cancel handlers just before Close, so it keeps its default value
		/// if the window is closed any other way.
		/// </summary>
		private System.Windows.Forms.DialogResult result;
		public System.Windows.Forms.DialogResult Result {
			get { return result; }
		}
		public string TextTopic { set { this.Text = value; } }
		public string TextName { set { labelName.Text = value; } }
		/// <summary>
		/// A null text hides the button; any non-null text shows it.
		/// </summary>
		public string TextOk { set { btnOk.Text = value;
				if (value != null) { btnOk.Visible = true; } else { btnOk.Visible = false; } } }
		public string TextCancel { set { btnCancel.Text = value;
				if (value != null) { btnCancel.Visible = true; } else { btnCancel.Visible = false; } } }
		private string setLang;
		public string SetLang { set { setLang = value; } }
		private string cfgFile;
		public string CfgFile { set { cfgFile = value; } }

		private string lastSearch;
		public string LastSearch { get { return lastSearch; } set { lastSearch = value; } }

		private string lastExcluded;
		public string LastExcluded { get { return lastExcluded; } set { lastExcluded = value; } }

		private string searchString;
		public string SearchString { get { return searchString; } set { searchString = value; } }

		/// <summary>
		/// Must receive CfgFile before its first LoadSetting call, which FormSearch_Load does
		/// first.
		/// </summary>
		private Settings settings = new Settings();

		private string appDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

		/// <summary>
		/// Holds the text after "?q=" parsed from an incoming search string, so Search can append
		/// it again unchanged.
		/// </summary>
		private string qualityString = "";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ComboBox comboFormat;
		private System.Windows.Forms.ComboBox comboLang;
		private System.Windows.Forms.Label labelFormat;
		private System.Windows.Forms.Label labelLang;
		private System.Windows.Forms.ComboBox comboService;
		private System.Windows.Forms.Label labelService;
		private System.Windows.Forms.CheckBox checkRemember;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtExcluded;
		private System.Windows.Forms.Label labelExcluded;
		private System.Windows.Forms.CheckBox checkSearchInDescription;
		private System.Windows.Forms.CheckBox checkExcludeFromDescription;
		private System.Windows.Forms.Label labelHits;
		private System.Windows.Forms.NumericUpDown numHits;
		
		/// <summary>
		/// Builds the query: prefix, keyword, then the attributes. For example, service 0, language
		/// 0, format 1, keyword "news", hits 5 and excluded lines "a" and "b" give "areenatv:
		/// news[hits:5]{a}{b}". Bracket attributes are added only for service 0, and hits only when
		/// above 1. Excluded words and quality apply to both services.
		/// </summary>
		public string Search {
			get {
				string xAttribs = "";
				if (comboService.SelectedIndex == 0) {
					if (checkSearchInDescription.Checked) {
						xAttribs += "[SearchInDescription]";
					}
					if (checkExcludeFromDescription.Checked) {
						xAttribs += "[ExcludeFromDescription]";
					}
					if (numHits.Value > 1) {
						xAttribs += "[hits:" + numHits.Value.ToString() + "]";
					}
				}
				foreach (string xl in txtExcluded.Text.Split(new string[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries)) {
					xAttribs += "{" + xl + "}";
				}

				if (qualityString != "") {
					xAttribs += "?q=" + qualityString;
				}

				// An empty keyword yields null even when attributes were built.
				if (txtSearch.Text == "") { return null; }

				// A pasted address is returned as typed, without prefix or attributes.
				if (txtSearch.Text.Contains("http://") || txtSearch.Text.Contains("https://")) {
					return txtSearch.Text;
				}
				if (comboService.SelectedIndex == 0) {
					if (comboLang.SelectedIndex == 0) {
						if (comboFormat.SelectedIndex == 1) {
							return "areenatv: " + txtSearch.Text + xAttribs;
						}
						if (comboFormat.SelectedIndex == 2) {
							return "areenaradio: " + txtSearch.Text + xAttribs;
						}
						return "areena: " + txtSearch.Text + xAttribs;
					} else {
						if (comboFormat.SelectedIndex == 1) {
							return "areenatvswe: " + txtSearch.Text + xAttribs;
						}
						if (comboFormat.SelectedIndex == 2) {
							return "areenaradioswe: " + txtSearch.Text + xAttribs;
						}
						return "areenaswe: " + txtSearch.Text + xAttribs;
					}
				}
				if (comboService.SelectedIndex == 1) {
					return "ruutu: " + txtSearch.Text + xAttribs;
				}
				return null;
			}
		}

		public FormSearch()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			addLines();
		}

		/// <summary>
		/// Returns the second argument only when SetLang is exactly "Suomi"; any other value,
		/// including null, gives the first.
		/// </summary>
		private string s(string en, string fi)
		{
			if (setLang == "Suomi") { return fi; }
			return en;
		}

		/// <summary>
		/// Maps the design-time DPI to a factor: at 120 the factor is 1.25, so scale(51) gives 63
		/// after truncating 63.75. Unlisted values use 1.0.
		/// </summary>
		private int scale(int i)
		{
			int res = (int)this.AutoScaleDimensions.Height;
			double resolutionScale = 1.00;
			if (res == 120) { resolutionScale = 1.25; }
			else if (res == 144) { resolutionScale = 1.50; }
			else if (res == 192) { resolutionScale = 2.00; }
			return (int)(i * resolutionScale);
		}

		private void addLines()
		{
			line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			line(this.ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		}
		
		/// <summary>
		/// Draws a 2-pixel sunken separator across the form; BringToFront keeps it above the
		/// controls it overlaps.
		/// </summary>
		void line(int top, AnchorStyles a)
		{
			Label L = new Label();
			L.Top = top;
			L.Left = 0;
			L.AutoSize = false;
			L.Height = 2;
			L.Width = panel1.Width + 1;
			L.BorderStyle = BorderStyle.Fixed3D;
			L.Anchor = a;
			this.Controls.Add(L);
			L.BringToFront();
		}
		
		private void FormSearch_Load(object sender, EventArgs e)
		{
			settings.CfgFile = cfgFile;
			labelService.Text = s("Service:", "Palvelu:");
			labelSearch.Text = s("Keyword:", "Hakusana:");
			labelExcluded.Text = s("Excluded keywords:", "Estosanat:");
			labelFormat.Text = s("Format:", "Formaatti:");
			labelLang.Text = s("Language:", "Kieli:");
			checkRemember.Text = s("Remember settings", "Muista asetukset");
			checkSearchInDescription.Text = s("Search in description", "Hae myös ohjelman kuvauksesta");
			checkExcludeFromDescription.Text = s("Exclude from description", "Ei saa esiintyä kuvauksessakaan");
			labelHits.Text = s("Search hits count:", "Hakutulosten määrä:");
			// Index 0 is relabelled "TV + radio" because checkSearchString selects format entries
			// by this exact text.
			comboFormat.Items[0] = "TV + radio";
			comboFormat.Items[1] = "TV";
			comboFormat.Items[2] = "Radio";
			comboLang.Items[0] = s("Finnish", "Suomi");
			comboLang.Items[1] = s("Swedish", "Ruotsi");
			
			if (settings.LoadSetting("SearchRemember", "bool", "true")) {
				checkRemember.Checked = true;
				// Setting these properties can raise TextChanged and SelectedIndexChanged, which
				// run checkService before the explicit call below.
				txtSearch.Text = lastSearch;
				txtExcluded.Text = lastExcluded;
				comboService.SelectedIndex = settings.LoadSetting("SearchService", "int", "0");
				comboFormat.SelectedIndex = settings.LoadSetting("SearchFormat", "int", "0");
				comboLang.SelectedIndex = settings.LoadSetting("SearchLanguage", "int", "0");
				checkSearchInDescription.Checked = settings.LoadSetting("SearchInDescription", "bool", "false");
				checkExcludeFromDescription.Checked = settings.LoadSetting("ExcludeFromDescription", "bool", "false");
				numHits.Value = settings.LoadSetting("SearchHits", "int", "100");
			} else {
				checkRemember.Checked = false;
				txtSearch.Text = null;
				comboService.SelectedIndex = 0;
				comboFormat.SelectedIndex = 0;
				comboLang.SelectedIndex = 0;
				numHits.Value = 1;
			}
			
			// Runs after the remembered values are loaded, so an incoming SearchString wins over
			// them.
			checkService();
			checkSearchString();
			txtSearch.Focus();
			txtSearch.Select();
		}

		private void checkSearchString()
		{
			if (searchString != null) {
				// Only strings carrying a known prefix are parsed; anything else clears
				// searchString and leaves the controls untouched.
				if (searchString.ToLower().Contains("ruutu:") || searchString.ToLower().Contains("areena:") || searchString.ToLower().Contains("areenatv:") || searchString.ToLower().Contains("areenaradio:") || searchString.ToLower().Contains("areenaswe:") || searchString.ToLower().Contains("areenatvswe:") || searchString.ToLower().Contains("areenaradioswe:")) {
					if (searchString.ToLower().Contains("ruutu:")) { comboService.Text = "Ruutu"; }
					else if (searchString.ToLower().Contains("areena:")) { comboService.Text = "Yle Areena"; comboFormat.Text = "TV + radio"; comboLang.Text = s("Finnish", "Suomi"); }
					else if (searchString.ToLower().Contains("areenatv:")) { comboService.Text = "Yle Areena"; comboFormat.Text = "TV"; comboLang.Text = s("Finnish", "Suomi"); }
					else if (searchString.ToLower().Contains("areenaradio:")) { comboService.Text = "Yle Areena"; comboFormat.Text = "Radio"; comboLang.Text = s("Finnish", "Suomi"); }
					else if (searchString.ToLower().Contains("areenaswe:")) { comboService.Text = "Yle Areena"; comboFormat.Text = "TV + radio"; comboLang.Text = s("Swedish", "Ruotsi"); }
					else if (searchString.ToLower().Contains("areenatvswe:")) { comboService.Text = "Yle Areena"; comboFormat.Text = "TV"; comboLang.Text = s("Swedish", "Ruotsi"); }
					else if (searchString.ToLower().Contains("areenaradioswe:")) { comboService.Text = "Yle Areena"; comboFormat.Text = "Radio"; comboLang.Text = s("Swedish", "Ruotsi"); }

					if (searchString.ToLower().Contains("[hits:")) {
						int ix;
						// A missing or non-numeric value leaves ix at 0, which is raised to the
						// minimum of 1; "[hits:abc]" gives 1.
						Int32.TryParse(System.Text.RegularExpressions.Regex.Match(searchString, @"(\[hits:)(.+?)(\])").Groups[2].Value, out ix);
						if (ix < 1) { ix = 1; }
						numHits.Value = ix;
					}

					if (searchString.ToLower().Contains("[searchindescription]")) {
						checkSearchInDescription.Checked = true;
					} else {
						checkSearchInDescription.Checked = false;
					}
					if (searchString.ToLower().Contains("[excludefromdescription]")) {
						checkExcludeFromDescription.Checked = true;
					} else {
						checkExcludeFromDescription.Checked = false;
					}

					// Each {…} group becomes one line of the excluded box, so "{a}{b}" yields the
					// lines "a" and "b".
					Regex r = new Regex(@"(\{)(.*?)(\})");
					MatchCollection xl = r.Matches(searchString);
					txtExcluded.Clear();
					Boolean xf = true;
					foreach (Match m in xl) {
						if (!xf) { txtExcluded.AppendText(Environment.NewLine); }
						txtExcluded.AppendText(m.Groups[2].Value);
						xf = false;
					}

					// The greedy first group makes this take the text after the last "?q=".
					qualityString = System.Text.RegularExpressions.Regex.Match(searchString, @"(.*)(\?q=)(.+)").Groups[3].Value;

					// Stripping runs in a fixed order. "areenatv: news[hits:5]{a}?q=hd" loses
					// "?q=hd", then "areenatv:" up to the first colon, then "{a}", then
					// "[hits:5]", and trims to "news". The quality goes first so its text is not
					// touched by the later patterns.
					searchString = System.Text.RegularExpressions.Regex.Replace(searchString, @"(\?q=)(.+)", "");
					searchString = System.Text.RegularExpressions.Regex.Replace(searchString, @"^.*?\:", "");
					searchString = System.Text.RegularExpressions.Regex.Replace(searchString, @"{.*?}", "");
					searchString = System.Text.RegularExpressions.Regex.Replace(searchString, @"\[.*?\]", "");
					searchString = searchString.Trim();
					// Assigning the text raises TextChanged, which reruns checkService.
					txtSearch.Text = searchString;
				} else {
					searchString = null;
				}
			}
		}
		
		void btnOk_Click(object sender, System.EventArgs e)
		{
			// A service address is reduced to its main address and blanked if it is not a cover
			// page according to Areena or Ruutu.
			if (txtSearch.Text.Contains("http://") || txtSearch.Text.Contains("https://")) {
				if (txtSearch.Text.Contains("yle.fi")) {
					txtSearch.Text = txtSearch.Text.Replace("areena-v3.yle.fi/tv/", "areena.yle.fi/1-");
					txtSearch.Text = txtSearch.Text.Replace("areena-v3.yle.fi/radio/", "areena.yle.fi/1-");
					txtSearch.Text = Areena.GetMainAddress(txtSearch.Text);
					if (!Areena.IsCoverPage(txtSearch.Text)) { txtSearch.Text = ""; }
				} else if (txtSearch.Text.Contains("ruutu.fi")) {
					txtSearch.Text = Ruutu.GetMainAddress(txtSearch.Text);
					if (!Ruutu.IsCoverPage(txtSearch.Text)) { txtSearch.Text = ""; }
				}
			}
			
			// Cleared first so callers see null for both when "remember" is off.
			lastSearch = null;
			lastExcluded = null;
			// The settings are opened, updated and written in that order. The remember flag itself
			// is always saved, so unchecking it persists.
			settings.OpenSettings();
			settings.SetSetting("SearchRemember", checkRemember.Checked.ToString());
			if (checkRemember.Checked) {
				lastSearch = txtSearch.Text;
				lastExcluded = txtExcluded.Text;
				settings.SetSetting("SearchService", comboService.SelectedIndex.ToString());
				settings.SetSetting("SearchFormat", comboFormat.SelectedIndex.ToString());
				settings.SetSetting("SearchLanguage", comboLang.SelectedIndex.ToString());
				settings.SetSetting("SearchInDescription", checkSearchInDescription.Checked.ToString());
				settings.SetSetting("ExcludeFromDescription", checkExcludeFromDescription.Checked.ToString());
				settings.SetSetting("SearchHits", numHits.Value.ToString());
			}
			settings.WriteSettings();
			
			result = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		void btnCancel_Click(object sender, System.EventArgs e)
		{
			result = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		void comboService_SelectedIndexChanged(object sender, EventArgs e)
		{
			checkService();
		}

		/// <summary>
		/// A typed address locks the service, language and format boxes. Service 1 disables the
		/// options that Search applies only to service 0.
		/// </summary>
		private void checkService()
		{
			if (txtSearch.Text.Contains("http://") || txtSearch.Text.Contains("https://")) {
				comboLang.Enabled = false;
				comboFormat.Enabled = false;
				comboService.Enabled = false;
			} else if (comboService.SelectedIndex == 0) {
				comboService.Enabled = true;
				comboLang.Enabled = true;
				comboFormat.Enabled = true;
				checkSearchInDescription.Enabled = true;
				numHits.Enabled = true;
			} else if (comboService.SelectedIndex == 1) {
				comboService.Enabled = true;
				comboLang.Enabled = false;
				comboFormat.Enabled = false;
				checkSearchInDescription.Enabled = false;
				numHits.Enabled = false;
			}
			
			// Every call unchecks and disables this box, whatever the service.
			checkExcludeFromDescription.Checked = false;
			checkExcludeFromDescription.Enabled = false;
			
			// OK needs at least three characters in the keyword box.
			if (txtSearch.TextLength > 2) {
				btnOk.Enabled = true;
			} else {
				btnOk.Enabled = false;
			}
		}

		void txtSearch_TextChanged(object sender, EventArgs e)
		{
			checkService();
		}
		
		/// <summary>
		/// Opens the "haku.htm" topic when the help file exists next to the executable. Cancelling
		/// the event keeps the form out of context-help cursor mode.
		/// </summary>
		void FormSearch_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			if (File.Exists(Path.Combine(appDir, "TelviTor.chm"))) {
				var xsTopic = "haku.htm";
				Help.ShowHelp(this, Path.Combine(appDir, "TelviTor.chm"), HelpNavigator.Topic, xsTopic);
			}
			e.Cancel = true;
		}

		/// <summary>
		/// Releases the designer's component container, then the form's own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. numHits allows 1 to 10000 and starts at 500, but FormSearch_Load always
		/// replaces that value. btnOk starts disabled until checkService enables it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSearch));
			this.labelSearch = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.comboFormat = new System.Windows.Forms.ComboBox();
			this.comboLang = new System.Windows.Forms.ComboBox();
			this.labelFormat = new System.Windows.Forms.Label();
			this.labelLang = new System.Windows.Forms.Label();
			this.comboService = new System.Windows.Forms.ComboBox();
			this.labelService = new System.Windows.Forms.Label();
			this.checkRemember = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelName = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtExcluded = new System.Windows.Forms.TextBox();
			this.labelExcluded = new System.Windows.Forms.Label();
			this.checkSearchInDescription = new System.Windows.Forms.CheckBox();
			this.checkExcludeFromDescription = new System.Windows.Forms.CheckBox();
			this.labelHits = new System.Windows.Forms.Label();
			this.numHits = new System.Windows.Forms.NumericUpDown();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHits)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSearch
			// 
			this.labelSearch.AutoSize = true;
			this.labelSearch.Location = new System.Drawing.Point(21, 181);
			this.labelSearch.Name = "labelSearch";
			this.labelSearch.Size = new System.Drawing.Size(59, 13);
			this.labelSearch.TabIndex = 22;
			this.labelSearch.Text = "Hakusana:";
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.Location = new System.Drawing.Point(137, 178);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(269, 20);
			this.txtSearch.TabIndex = 4;
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			// 
			// comboFormat
			// 
			this.comboFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFormat.FormattingEnabled = true;
			this.comboFormat.Items.AddRange(new object[] {
			"All",
			"TV",
			"Radio"});
			this.comboFormat.Location = new System.Drawing.Point(137, 104);
			this.comboFormat.Name = "comboFormat";
			this.comboFormat.Size = new System.Drawing.Size(269, 21);
			this.comboFormat.TabIndex = 1;
			// 
			// comboLang
			// 
			this.comboLang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLang.FormattingEnabled = true;
			this.comboLang.Items.AddRange(new object[] {
			"Suomi",
			"Ruotsi"});
			this.comboLang.Location = new System.Drawing.Point(137, 131);
			this.comboLang.Name = "comboLang";
			this.comboLang.Size = new System.Drawing.Size(269, 21);
			this.comboLang.TabIndex = 2;
			// 
			// labelFormat
			// 
			this.labelFormat.AutoSize = true;
			this.labelFormat.Location = new System.Drawing.Point(21, 107);
			this.labelFormat.Name = "labelFormat";
			this.labelFormat.Size = new System.Drawing.Size(53, 13);
			this.labelFormat.TabIndex = 32;
			this.labelFormat.Text = "Formaatti:";
			// 
			// labelLang
			// 
			this.labelLang.AutoSize = true;
			this.labelLang.Location = new System.Drawing.Point(21, 134);
			this.labelLang.Name = "labelLang";
			this.labelLang.Size = new System.Drawing.Size(54, 13);
			this.labelLang.TabIndex = 33;
			this.labelLang.Text = "Hakukieli:";
			// 
			// comboService
			// 
			this.comboService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboService.FormattingEnabled = true;
			this.comboService.Items.AddRange(new object[] {
			"Yle Areena",
			"Ruutu"});
			this.comboService.Location = new System.Drawing.Point(137, 77);
			this.comboService.Name = "comboService";
			this.comboService.Size = new System.Drawing.Size(269, 21);
			this.comboService.TabIndex = 0;
			this.comboService.SelectedIndexChanged += new System.EventHandler(this.comboService_SelectedIndexChanged);
			// 
			// labelService
			// 
			this.labelService.AutoSize = true;
			this.labelService.Location = new System.Drawing.Point(21, 80);
			this.labelService.Name = "labelService";
			this.labelService.Size = new System.Drawing.Size(45, 13);
			this.labelService.TabIndex = 35;
			this.labelService.Text = "Palvelu:";
			// 
			// checkRemember
			// 
			this.checkRemember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkRemember.AutoSize = true;
			this.checkRemember.Location = new System.Drawing.Point(24, 460);
			this.checkRemember.Name = "checkRemember";
			this.checkRemember.Size = new System.Drawing.Size(106, 17);
			this.checkRemember.TabIndex = 3;
			this.checkRemember.Text = "Muista asetukset";
			this.checkRemember.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.panel1.Controls.Add(this.labelName);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(432, 51);
			this.panel1.TabIndex = 37;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelName.Location = new System.Drawing.Point(21, 18);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(45, 15);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Search";
			this.labelName.UseMnemonic = false;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Enabled = false;
			this.btnOk.Location = new System.Drawing.Point(250, 456);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(331, 456);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtExcluded
			// 
			this.txtExcluded.AcceptsReturn = true;
			this.txtExcluded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtExcluded.Location = new System.Drawing.Point(137, 247);
			this.txtExcluded.Multiline = true;
			this.txtExcluded.Name = "txtExcluded";
			this.txtExcluded.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtExcluded.Size = new System.Drawing.Size(269, 100);
			this.txtExcluded.TabIndex = 6;
			// 
			// labelExcluded
			// 
			this.labelExcluded.AutoSize = true;
			this.labelExcluded.Location = new System.Drawing.Point(21, 250);
			this.labelExcluded.Name = "labelExcluded";
			this.labelExcluded.Size = new System.Drawing.Size(92, 13);
			this.labelExcluded.TabIndex = 39;
			this.labelExcluded.Text = "Poissuljetut sanat:";
			// 
			// checkSearchInDescription
			// 
			this.checkSearchInDescription.AutoSize = true;
			this.checkSearchInDescription.Location = new System.Drawing.Point(137, 204);
			this.checkSearchInDescription.Name = "checkSearchInDescription";
			this.checkSearchInDescription.Size = new System.Drawing.Size(182, 17);
			this.checkSearchInDescription.TabIndex = 5;
			this.checkSearchInDescription.Text = "Hae myös ohjelman kuvauksesta";
			this.checkSearchInDescription.UseVisualStyleBackColor = true;
			// 
			// checkExcludeFromDescription
			// 
			this.checkExcludeFromDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkExcludeFromDescription.AutoSize = true;
			this.checkExcludeFromDescription.Location = new System.Drawing.Point(136, 353);
			this.checkExcludeFromDescription.Name = "checkExcludeFromDescription";
			this.checkExcludeFromDescription.Size = new System.Drawing.Size(183, 17);
			this.checkExcludeFromDescription.TabIndex = 7;
			this.checkExcludeFromDescription.Text = "Ei saa esiintyä kuvauksessakaan";
			this.checkExcludeFromDescription.UseVisualStyleBackColor = true;
			// 
			// labelHits
			// 
			this.labelHits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelHits.AutoSize = true;
			this.labelHits.Location = new System.Drawing.Point(21, 401);
			this.labelHits.Name = "labelHits";
			this.labelHits.Size = new System.Drawing.Size(105, 13);
			this.labelHits.TabIndex = 40;
			this.labelHits.Text = "Hakutulosten määrä:";
			// 
			// numHits
			// 
			this.numHits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numHits.Location = new System.Drawing.Point(136, 399);
			this.numHits.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numHits.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numHits.Name = "numHits";
			this.numHits.Size = new System.Drawing.Size(60, 20);
			this.numHits.TabIndex = 41;
			this.numHits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numHits.Value = new decimal(new int[] {
			500,
			0,
			0,
			0});
			// 
			// FormSearch
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 493);
			this.Controls.Add(this.numHits);
			this.Controls.Add(this.labelHits);
			this.Controls.Add(this.checkExcludeFromDescription);
			this.Controls.Add(this.checkSearchInDescription);
			this.Controls.Add(this.labelExcluded);
			this.Controls.Add(this.txtExcluded);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.checkRemember);
			this.Controls.Add(this.labelService);
			this.Controls.Add(this.comboService);
			this.Controls.Add(this.labelLang);
			this.Controls.Add(this.labelFormat);
			this.Controls.Add(this.comboLang);
			this.Controls.Add(this.comboFormat);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.labelSearch);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(448, 478);
			this.Name = "FormSearch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormSearch_HelpButtonClicked);
			this.Load += new System.EventHandler(this.FormSearch_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHits)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
