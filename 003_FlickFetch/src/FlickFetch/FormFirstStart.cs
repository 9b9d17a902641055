/*
 * A three-page first-launch wizard (language, download folder, startup checks) that saves its
 * choices through one Settings object. The constructor applies an optional config path from the
 * main form, forces the four startup-check settings off and writes them at once, draws divider
 * lines and picks Finnish or English from the installed UI culture. Back and Next both go through
 * refreshPage, which clamps pageNumber to 1–3 and shows one of three stacked panels. On page 3,
 * Next writes every choice and closes. Captions come from setLangFi or setLangEn, and s picks
 * between paired strings using setLang.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace FlickFetch
{
	// FormFirstStart
	public class FormFirstStart : Form
	{
		// Form Elements
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button btnSelectFolder;
		private System.Windows.Forms.Label labelDownload;
		private System.Windows.Forms.CheckBox checkMissingDownloaders;
		private System.Windows.Forms.CheckBox checkUpdates;
		private System.Windows.Forms.CheckBox checkMissing;
		private System.Windows.Forms.Label labelUpdates;
		private System.Windows.Forms.ComboBox comboLanguage;
		private System.Windows.Forms.Label labelLanguage;
		private System.Windows.Forms.Label labelName2;
		private System.Windows.Forms.Panel panelUpdates;
		private System.Windows.Forms.Panel panelLanguage;
		private System.Windows.Forms.Panel panelDownload;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label labelPage;
		private System.Windows.Forms.CheckBox checkShowNews;


		// -------------
		// FormFirstStart
		// -------------
		private readonly FormMain formMain;
		/// <summary>
		/// Shared by every open/set/write cycle in this form; CfgFile is assigned before the first
		/// OpenSettings call, so all reads and writes here use formMain.ArgCfg when it is given.
		/// </summary>
		private Settings settings = new Settings();
		/// <summary>
		/// Holds "Suomi" or "English"; only setLangFi and setLangEn assign it, and s compares
		/// against it.
		/// </summary>
		private string setLang;
		/// <summary>
		/// Current wizard page, kept within 1–3 by refreshPage; btnNext_Click saves and closes when
		/// it is 3.
		/// </summary>
		private int pageNumber = 1;
		public FormFirstStart(FormMain temp)
		{
			InitializeComponent();

			formMain = temp;

			if(formMain.ArgCfg != null) {
				settings.CfgFile = formMain.ArgCfg;
			}

			// With a non-empty beta value the title shows beta, and the three check settings are
			// written as False with ShowNews True; the unconditional block below then writes
			// ShowNews as False.
			if(formMain.beta != "") {
				this.Text = "FlickFetch beta";
				checkMissing.Checked = false;
				checkUpdates.Checked = false;
				checkMissingDownloaders.Checked = false;
				checkMissing.Enabled = false;
				checkUpdates.Enabled = false;
				checkMissingDownloaders.Enabled = false;
				settings.OpenSettings();
				settings.SetSetting("CheckUpdates", "False");
				settings.SetSetting("CheckMissing", "False");
				settings.SetSetting("CheckMissingDownloaders", "False");
				settings.SetSetting("ShowNews", "True");
				settings.WriteSettings();
			}


			// disable all checkboxes for now
			checkMissing.Checked = false;
			// These values are written to the settings file immediately, so they persist even if
			// the wizard is cancelled. Unchecking checkMissing raises checkMissing_CheckedChanged,
			// which also disables checkMissingDownloaders.
			checkUpdates.Checked = false;
			checkMissingDownloaders.Checked = false;
			checkShowNews.Checked = false;
			checkMissing.Enabled = false;
			checkUpdates.Enabled = false;
			checkMissingDownloaders.Enabled = false;
			checkShowNews.Enabled = false;
			settings.OpenSettings();
			settings.SetSetting("CheckUpdates", "False");
			settings.SetSetting("CheckMissing", "False");
			settings.SetSetting("CheckMissingDownloaders", "False");
			settings.SetSetting("ShowNews", "False");
			settings.WriteSettings();

			// Runs after InitializeComponent so panel1 and ClientRectangle already have their
			// sizes.
			makeLines();
			panelLanguage.BringToFront();

			
			// Set language
			if (CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == "fi") {
				setLangFi();
			} else {
				setLangEn();
			}
			// In the drop-down list this selects the matching item, which raises
			// comboLanguage_SelectedIndexChanged and applies the same language again.
			comboLanguage.Text = setLang;
			// refreshPage only runs after a click, so page 1's disabled Back state is set here.
			btnBack.Enabled = false;
		}

		// insert string depending on language setting
		private string s(string en, string fi)
		{
			// Exact match only: for any other value, including null before a language is set, the
			// English string is returned. After setLangFi, s("Next >", "Seuraava >") gives
			// "Seuraava >".
			if (setLang == "Suomi") { return fi; }
			return en;
		}

		// calculate size when dpi is not 96
		private int scale(int i)
		{
			// Maps the form's AutoScaleDimensions height to a factor, and any value not listed
			// keeps 1. At 120 dpi, scale(51) gives (int)63.75 = 63.
			int dpi = (int)this.AutoScaleDimensions.Height;
			double scale = 1;
			if (dpi == 120) { scale = 1.25; } // 125%
			else if (dpi == 144) { scale = 1.50; } // 150%
			else if (dpi == 192) { scale = 2; } // 200%
			return (int)(i * scale);
		}

		// draw lines by panels
		private void makeLines()
		{
			// under panel1
			line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

			// under buttons
			line(ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		}

		/// <summary>
		/// A 2-pixel-high label with a Fixed3D border acts as a horizontal rule spanning panel1's
		/// width plus one pixel.
		/// </summary>
		private void line(int top, AnchorStyles a)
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
			l.BringToFront(); // make sure lines don't appear behind other components
		}

		// set language
		private void setLangFi()
		{
			// Resets the page label to page 1, which matches because comboLanguage sits only on
			// the page-1 panel.
			setLang = "Suomi";
			labelName.Text = "Ensimmäisen käynnistyksen asetukset";
			labelName2.Text = "Voit muuttaa näitä sekä muita asetuksia myöhemmin ohjelman asetuksista";
			btnCancel.Text = "Peruuta";
			btnBack.Text = "< Takaisin";
			btnNext.Text = "Seuraava >";
			labelPage.Text = "Sivu 1/3";
			labelLanguage.Text = "Valitse ohjelman kieli / Select program language";
			labelDownload.Text = "Määrittele kansio minne haluat ladata kaikki tiedostot. Jos et valitse mitään kansiota, kaikki lataukset tallennetaan asennuskansioon.";
			btnSelectFolder.Text = "Valitse kansio...";
			labelUpdates.Text = "Oletuksena FlickFetch tarkistaa ohjelman päivitykset joka kerta kun se käynnistyy. Se tarkistaa myös puuttuvat tiedostot ja näyttää ohjelmaan liittyviä uutisia. On suositeltavaa jättää kaikki nämä asetukset päälle.";
			checkUpdates.Text = "Tarkista ohjelman päivitykset";
			checkMissing.Text = "Tarkista puuttuvat tiedostot";
			checkMissingDownloaders.Text = "Tarkista myös puuttuvat lataajat";
			checkShowNews.Text = "Näytä uutisia käynnistettäessä";
		}

		private void setLangEn()
		{
			setLang = "English";
			labelName.Text = "First launch settings";
			labelName2.Text = "You can change these and other settings later via program settings";
			btnCancel.Text = "Cancel";
			btnBack.Text = "< Back";
			btnNext.Text = "Next >";
			labelPage.Text = "Page 1/3";
			labelLanguage.Text = "Select program language / Valitse ohjelman kieli";
			labelDownload.Text = "Specify folder where you want to download all files. If you don't choose any folder, all downloads will be saved to the installation folder.";
			btnSelectFolder.Text = "Select folder...";
			labelUpdates.Text = "By default, FlickFetch checks for program updates every time it starts. It also checks if there are any missing files and shows program related news. It's recommended to keep all these settings enabled.";
			checkUpdates.Text = "Check for program updates";
			checkMissing.Text = "Check for missing files";
			checkMissingDownloaders.Text = "Also check for missing downloaders";
			checkShowNews.Text = "Show news on startup";
		}

		// -------------
		// Button Events
		// -------------

		// Button Back
		void btnBack_Click(object sender, EventArgs e)
		{
			refreshPage(-1);
		}

		// Button Next
		void btnNext_Click(object sender, EventArgs e)
		{
			// Save before close
			if (pageNumber == 3) {
				settings.OpenSettings();
				settings.SetSetting("Language", comboLanguage.Text);
				settings.SetSetting("VideoFolder", txtFolder.Text);
				settings.SetSetting("CheckUpdates", checkUpdates.Checked.ToString());
				settings.SetSetting("CheckMissing", checkMissing.Checked.ToString());
				settings.SetSetting("CheckMissingDownloaders", checkMissingDownloaders.Checked.ToString());
				settings.SetSetting("ShowNews", checkShowNews.Checked.ToString());
				settings.WriteSettings();

				Close();
				return;
			}

			// Next
			refreshPage(1);
		}

		// Move forward or backward
		private void refreshPage(int i)
		{
			// Clamping makes extra clicks harmless: Back on page 1 gives 0, which becomes 1.
			pageNumber += i;
			if (pageNumber < 1) { pageNumber = 1; }
			if (pageNumber > 3) { pageNumber = 3; }

			// Page 1
			if (pageNumber == 1) {
				// btnNext's text and DialogResult are not reset here; page 1 is only reached from
				// page 2, which has already set them to "Next" and None.
				btnBack.Enabled = false;

				panelLanguage.Visible = true;
				panelDownload.Visible = false;
				panelUpdates.Visible = false;

				labelPage.Text = s("Page 1/3", "Sivu 1/3");
				return;
			}

			// Page 2
			if (pageNumber == 2) {
				btnBack.Enabled = true;
				btnNext.Enabled = true;

				panelLanguage.Visible = false;
				panelDownload.Visible = true;
				panelUpdates.Visible = false;

				btnNext.Text = s("Next >", "Seuraava >");
				labelPage.Text = s("Page 2/3", "Sivu 2/3");

				// None keeps a click on page 2 from closing the dialog. Going back from page 3
				// resets the OK that page 3 sets.
				btnNext.DialogResult = DialogResult.None;
				return;
			}

			// Page 3
			if (pageNumber == 3) {
				panelLanguage.Visible = false;
				panelDownload.Visible = false;
				panelUpdates.Visible = true;

				btnNext.Text = s("Ready!", "Valmis!");
				labelPage.Text = s("Page 3/3", "Sivu 3/3");

				// With OK on the button, the final click returns DialogResult.OK to the caller
				// after btnNext_Click saves.
				btnNext.DialogResult = DialogResult.OK;
				return;
			}
		}

		// enable or disable missing checkbox
		void checkMissing_CheckedChanged(object sender, EventArgs e)
		{
			// Only the Enabled state changes; checkMissingDownloaders keeps its Checked value, and
			// that value is saved either way.
			if (checkMissing.Checked) {
				checkMissingDownloaders.Enabled = true;
			} else {
				checkMissingDownloaders.Enabled = false;
			}
		}

		// change comboLanguage
		void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any text other than "Suomi" applies English.
			if (comboLanguage.Text == "Suomi") {
				setLangFi();
			} else {
				setLangEn();
			}
		}

		// select folder
		void btnSelectFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowse = new FolderBrowserDialog();

			// The current text is preset as the starting folder only if it names an existing
			// directory.
			if (Directory.Exists(txtFolder.Text)) {
				folderBrowse.SelectedPath = txtFolder.Text;
			}

			folderBrowse.Description = s("\nSelect folder for downloaded files", "\nValitse kansio ladatuille tiedostoille");
			folderBrowse.ShowNewFolderButton = true;
			folderBrowse.ShowDialog();

			// The dialog result isn't checked. On cancel, SelectedPath is still the preset or
			// empty, so txtFolder keeps its value.
			if (folderBrowse.SelectedPath != "") {
				txtFolder.Text = folderBrowse.SelectedPath;
			}
		}

		#region InitializeComponent
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed on an explicit Dispose, not when called from the
			// finalizer.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFirstStart));
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelPage = new System.Windows.Forms.Label();
			this.labelName2 = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.btnSelectFolder = new System.Windows.Forms.Button();
			this.labelDownload = new System.Windows.Forms.Label();
			this.checkMissingDownloaders = new System.Windows.Forms.CheckBox();
			this.checkUpdates = new System.Windows.Forms.CheckBox();
			this.checkMissing = new System.Windows.Forms.CheckBox();
			this.labelUpdates = new System.Windows.Forms.Label();
			this.comboLanguage = new System.Windows.Forms.ComboBox();
			this.labelLanguage = new System.Windows.Forms.Label();
			this.panelUpdates = new System.Windows.Forms.Panel();
			this.checkShowNews = new System.Windows.Forms.CheckBox();
			this.panelLanguage = new System.Windows.Forms.Panel();
			this.panelDownload = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panelUpdates.SuspendLayout();
			this.panelLanguage.SuspendLayout();
			this.panelDownload.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.panel1.Controls.Add(this.labelPage);
			this.panel1.Controls.Add(this.labelName2);
			this.panel1.Controls.Add(this.labelName);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(526, 71);
			this.panel1.TabIndex = 21;
			// 
			// labelPage
			// 
			this.labelPage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPage.Location = new System.Drawing.Point(432, 19);
			this.labelPage.Name = "labelPage";
			this.labelPage.Size = new System.Drawing.Size(68, 14);
			this.labelPage.TabIndex = 2;
			this.labelPage.Text = "Page 1/3";
			this.labelPage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelName2
			// 
			this.labelName2.AutoSize = true;
			this.labelName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.labelName2.Location = new System.Drawing.Point(36, 37);
			this.labelName2.Name = "labelName2";
			this.labelName2.Size = new System.Drawing.Size(283, 13);
			this.labelName2.TabIndex = 1;
			this.labelName2.Text = "You can change these and other settings later via Settings";
			this.labelName2.UseMnemonic = false;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelName.Location = new System.Drawing.Point(21, 18);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(107, 15);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "First time settings";
			this.labelName.UseMnemonic = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(23, 271);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// txtFolder
			// 
			this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFolder.Location = new System.Drawing.Point(1, 66);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(380, 20);
			this.txtFolder.TabIndex = 0;
			// 
			// btnSelectFolder
			// 
			this.btnSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectFolder.Location = new System.Drawing.Point(387, 64);
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.Size = new System.Drawing.Size(90, 23);
			this.btnSelectFolder.TabIndex = 1;
			this.btnSelectFolder.Text = "Select folder...";
			this.btnSelectFolder.UseVisualStyleBackColor = true;
			this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
			// 
			// labelDownload
			// 
			this.labelDownload.Location = new System.Drawing.Point(1, 22);
			this.labelDownload.Name = "labelDownload";
			this.labelDownload.Size = new System.Drawing.Size(478, 39);
			this.labelDownload.TabIndex = 31;
			this.labelDownload.Text = "Specify folder where you want to download all files. If you don\'t choose any folde" +
    "r, all downloads will be saved to the installation folder.";
			// 
			// checkMissingDownloaders
			// 
			this.checkMissingDownloaders.AutoSize = true;
			this.checkMissingDownloaders.Checked = true;
			this.checkMissingDownloaders.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkMissingDownloaders.Location = new System.Drawing.Point(24, 107);
			this.checkMissingDownloaders.Name = "checkMissingDownloaders";
			this.checkMissingDownloaders.Size = new System.Drawing.Size(194, 17);
			this.checkMissingDownloaders.TabIndex = 2;
			this.checkMissingDownloaders.Text = "Also check for missing downloaders";
			this.checkMissingDownloaders.UseVisualStyleBackColor = true;
			// 
			// checkUpdates
			// 
			this.checkUpdates.AutoSize = true;
			this.checkUpdates.Checked = true;
			this.checkUpdates.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUpdates.Location = new System.Drawing.Point(4, 61);
			this.checkUpdates.Name = "checkUpdates";
			this.checkUpdates.Size = new System.Drawing.Size(154, 17);
			this.checkUpdates.TabIndex = 0;
			this.checkUpdates.Text = "Check for program updates";
			this.checkUpdates.UseVisualStyleBackColor = true;
			// 
			// checkMissing
			// 
			this.checkMissing.AutoSize = true;
			this.checkMissing.Checked = true;
			this.checkMissing.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkMissing.Location = new System.Drawing.Point(4, 84);
			this.checkMissing.Name = "checkMissing";
			this.checkMissing.Size = new System.Drawing.Size(130, 17);
			this.checkMissing.TabIndex = 1;
			this.checkMissing.Text = "Check for missing files";
			this.checkMissing.UseVisualStyleBackColor = true;
			this.checkMissing.CheckedChanged += new System.EventHandler(this.checkMissing_CheckedChanged);
			// 
			// labelUpdates
			// 
			this.labelUpdates.Location = new System.Drawing.Point(1, 2);
			this.labelUpdates.Name = "labelUpdates";
			this.labelUpdates.Size = new System.Drawing.Size(475, 39);
			this.labelUpdates.TabIndex = 36;
			this.labelUpdates.Text = resources.GetString("labelUpdates.Text");
			// 
			// comboLanguage
			// 
			this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLanguage.FormattingEnabled = true;
			this.comboLanguage.Items.AddRange(new object[] {
            "English",
            "Suomi"});
			this.comboLanguage.Location = new System.Drawing.Point(178, 57);
			this.comboLanguage.Name = "comboLanguage";
			this.comboLanguage.Size = new System.Drawing.Size(121, 21);
			this.comboLanguage.TabIndex = 0;
			this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
			// 
			// labelLanguage
			// 
			this.labelLanguage.AutoSize = true;
			this.labelLanguage.Location = new System.Drawing.Point(122, 30);
			this.labelLanguage.Name = "labelLanguage";
			this.labelLanguage.Size = new System.Drawing.Size(232, 13);
			this.labelLanguage.TabIndex = 38;
			this.labelLanguage.Text = "Select program language / valitse ohjelman kieli";
			// 
			// panelUpdates
			// 
			this.panelUpdates.Controls.Add(this.checkShowNews);
			this.panelUpdates.Controls.Add(this.labelUpdates);
			this.panelUpdates.Controls.Add(this.checkMissing);
			this.panelUpdates.Controls.Add(this.checkUpdates);
			this.panelUpdates.Controls.Add(this.checkMissingDownloaders);
			this.panelUpdates.Location = new System.Drawing.Point(23, 98);
			this.panelUpdates.Name = "panelUpdates";
			this.panelUpdates.Size = new System.Drawing.Size(477, 128);
			this.panelUpdates.TabIndex = 39;
			// 
			// checkShowNews
			// 
			this.checkShowNews.AutoSize = true;
			this.checkShowNews.Checked = true;
			this.checkShowNews.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkShowNews.Location = new System.Drawing.Point(273, 62);
			this.checkShowNews.Name = "checkShowNews";
			this.checkShowNews.Size = new System.Drawing.Size(131, 17);
			this.checkShowNews.TabIndex = 37;
			this.checkShowNews.Text = "Show news on startup";
			this.checkShowNews.UseVisualStyleBackColor = true;
			// 
			// panelLanguage
			// 
			this.panelLanguage.Controls.Add(this.comboLanguage);
			this.panelLanguage.Controls.Add(this.labelLanguage);
			this.panelLanguage.Location = new System.Drawing.Point(23, 98);
			this.panelLanguage.Name = "panelLanguage";
			this.panelLanguage.Size = new System.Drawing.Size(477, 128);
			this.panelLanguage.TabIndex = 40;
			// 
			// panelDownload
			// 
			this.panelDownload.Controls.Add(this.labelDownload);
			this.panelDownload.Controls.Add(this.btnSelectFolder);
			this.panelDownload.Controls.Add(this.txtFolder);
			this.panelDownload.Location = new System.Drawing.Point(23, 98);
			this.panelDownload.Name = "panelDownload";
			this.panelDownload.Size = new System.Drawing.Size(477, 128);
			this.panelDownload.TabIndex = 40;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(343, 271);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "< Back";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Location = new System.Drawing.Point(424, 271);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next >";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// FormFirstStart
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(526, 307);
			this.Controls.Add(this.panelUpdates);
			this.Controls.Add(this.panelLanguage);
			this.Controls.Add(this.panelDownload);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFirstStart";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FlickFetch";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelUpdates.ResumeLayout(false);
			this.panelUpdates.PerformLayout();
			this.panelLanguage.ResumeLayout(false);
			this.panelLanguage.PerformLayout();
			this.panelDownload.ResumeLayout(false);
			this.panelDownload.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
