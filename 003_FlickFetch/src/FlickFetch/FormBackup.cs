/*
 * A Windows Forms dialog that copies a chosen set of application data files into a backup folder
 * and saves the backup choices to a settings file. The caller sets the file paths through
 * write-only properties before the form loads. The Load handler reads the saved choices through
 * Settings and fills the read-only path boxes and the translated captions. "Backup now" works out
 * a destination folder, copies each checked file through CopyFile, and collects the file names in
 * a shared field for the result message. CheckSettings is wired to every checkbox and to both
 * folder boxes, and enables the backup button only when a backup is possible.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace FlickFetch
{
	public class FormBackup : System.Windows.Forms.Form
	{
		#region Data exchange

		/// <summary>
		/// Paths passed in by the caller. Each stays null until its setter runs, and Load copies
		/// each one into its read-only text box.
		/// </summary>
		private string programlistFilter = null;
		private string programlist = null;
		private string scheduler = null;
		private string queue = null;
		private string database = null;
		private string setLang = null;
		private string cfgFile = null;
		/// <summary>
		/// Newline-separated names of the files handled during one backup run. BtnBackup_Click
		/// resets it, and CopyFile appends to it.
		/// </summary>
		private string files = null;
		private IContainer components;

		public string ProgramlistFilter { set { programlistFilter = value; } }
		public string Programlist { set { programlist = value; } }
		public string Scheduler { set { scheduler = value; } }
		public string Queue { set { queue = value; } }
		public string Database { set { database = value; } }
		/// <summary>
		/// This is the only property that can also be read. The exact value "Suomi" switches s to
		/// Finnish, so it must be set before Load runs.
		/// </summary>
		public string SetLang { get { return setLang; } set { setLang = value; } }
		public string CfgFile { set { cfgFile = value; } }

		#endregion


		public FormBackup()
		{
			// addLines has to run after InitializeComponent, because it reads panel1 and
			// ClientRectangle sizes that are only set there.
			InitializeComponent();
			addLines();
		}

		private string appDir = Path.GetDirectoryName(Application.ExecutablePath);
		private Settings settings = new Settings();

		/// <summary>
		/// Returns fi only when setLang equals "Suomi" exactly; null or any other value gives the
		/// English text.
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
		/// Maps AutoScaleDimensions.Height to a factor: 120 gives 1.25, 144 gives 1.5, 192 gives 2,
		/// and anything else gives 1. The result is truncated, so scale(51) at 144 is 76.
		/// </summary>
		private int scale(int i)
		{
			int dpi = (int)this.AutoScaleDimensions.Height;
			double unit = 1;
			if (dpi == 120)
			{
				unit = 1.25;
			}
			else if (dpi == 144)
			{
				unit = 1.5;
			}
			else if (dpi == 192)
			{
				unit = 2;
			}
			return (int)(i * unit);
		}

		private void addLines()
		{
			line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			// The bottom separator sits a scaled 51 pixels above the client bottom and is anchored
			// to the bottom, so it stays above the button row when the form is resized.
			line(ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		}

		/// <summary>
		/// Builds a horizontal separator from a 2-pixel-high label with a Fixed3D border, one pixel
		/// wider than panel1. BringToFront keeps it on top of panel1 and the other controls.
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
			this.Controls.Add(l);
			l.BringToFront();
		}

		private void FormBackup_Load(object sender, EventArgs e)
		{
			// When the caller set no CfgFile, settings.cfg next to the executable is used. That
			// same path is shown in txtSettings and is the file copied when Settings is checked.
			if (cfgFile == null)
			{
				cfgFile = Path.Combine(appDir, "settings.cfg");
			}
			settings.CfgFile = cfgFile;

			checkSettings.Checked = settings.LoadSetting("BackupSettings", "bool", "true");
			checkQueue.Checked = settings.LoadSetting("BackupQueue", "bool", "true");
			checkScheduler.Checked = settings.LoadSetting("BackupScheduler", "bool", "true");
			checkProgramlist.Checked = settings.LoadSetting("BackupProgramlist", "bool", "true");
			checkProgramlistFilters.Checked = settings.LoadSetting("BackupProgramlistFilters", "bool", "true");
			checkDatabase.Checked = settings.LoadSetting("BackupDatabase", "bool", "true");

			txtFolder.Text = settings.LoadSetting("BackupFolder");
			// The pattern passed here is the same one BtnRestore_Click writes back.
			txtSubfolder.Text = settings.LoadSetting("BackupSubfolder", "string", "%year%-%month%-%day%-%hour%-%minute%-%second%");

			Text = s("Backup", "Varmuuskopio");
			labelTopic.Text = s("Backup", "Varmuuskopio");
			btnOk.Text = s("Save settings and close", "Tallenna asetukset ja sulje");
			btnCancel.Text = s("Close", "Sulje");
			btnBrowse.Text = s("Browse...", "Selaa...");
			btnRestore.Text = s("Restore default", "Palauta oletus");
			btnBackup.Text = s("Backup now", "Varmuuskopioi nyt");
			checkSettings.Text = s("Settings", "Asetukset");
			checkQueue.Text = s("Queue", "Jono");
			checkScheduler.Text = s("Scheduler", "Ajastin");
			checkProgramlist.Text = s("Program list", "Ohjelmalista");
			checkProgramlistFilters.Text = s("Program list filters", "Ohjelmalistan suodattimet");
			checkDatabase.Text = s("Database", "Tietokanta");
			groupFilesToBackup.Text = s("Files to backup", "Varmuuskopioitavat tiedostot");
			groupWhereToBackup.Text = s("Where to backup", "Minne varmuuskopioidaan");
			labelFolder.Text = s("Folder:", "Kansio:");
			labelSubfolder.Text = s("Subfolder:", "Alikansio:");

			txtSettings.Text = cfgFile;
			txtQueue.Text = queue;
			txtScheduler.Text = scheduler;
			txtProgramlist.Text = programlist;
			txtProgramlistFilters.Text = programlistFilter;
			txtDatabase.Text = database;

			// Clears the placeholder text from the designer; DisableControls fills it only while a
			// backup runs.
			labelProgress.Text = "";
		}

		/// <summary>
		/// Setting Cancel to true on every call stops the default help-cursor mode, even when the
		/// help file is missing and nothing opens.
		/// </summary>
		private void FormBackup_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			if (File.Exists(Path.Combine(appDir, "FlickFetch.chm")))
			{
				string param = "varmuuskopio.htm";
				Help.ShowHelp(this, Path.Combine(appDir, "FlickFetch.chm"), HelpNavigator.Topic, param);
			}
			e.Cancel = true;
		}

		private void BtnOk_Click(object sender, EventArgs e)
		{
			// OpenSettings has to come before the SetSetting calls and WriteSettings after them.
			// Checkbox states are stored as the strings "True" and "False".
			settings.OpenSettings();

			settings.SetSetting("BackupSettings", checkSettings.Checked.ToString());
			settings.SetSetting("BackupQueue", checkQueue.Checked.ToString());
			settings.SetSetting("BackupScheduler", checkScheduler.Checked.ToString());
			settings.SetSetting("BackupProgramlist", checkProgramlist.Checked.ToString());
			settings.SetSetting("BackupProgramlistFilters", checkProgramlistFilters.Checked.ToString());
			settings.SetSetting("BackupDatabase", checkDatabase.Checked.ToString());

			settings.SetSetting("BackupFolder", txtFolder.Text);
			settings.SetSetting("BackupSubfolder", txtSubfolder.Text);

			settings.WriteSettings();

			Close();
		}

		private void FormBackup_Shown(object sender, EventArgs e)
		{
			btnBackup.Focus();
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Pre-selects the current folder only if it exists. An empty SelectedPath after the dialog
		/// closes leaves the text box unchanged.
		/// </summary>
		private void BtnBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if (Directory.Exists(txtFolder.Text))
			{
				dialog.SelectedPath = txtFolder.Text;
			}
			dialog.Description = s("\nSelect folder for backups", "\nValitse kansio varmuuskopioille");
			dialog.ShowNewFolderButton = true;
			dialog.ShowDialog();
			if (dialog.SelectedPath != "")
			{
				txtFolder.Text = dialog.SelectedPath;
			}
		}

		private void BtnRestore_Click(object sender, EventArgs e)
		{
			// Resets only the subfolder pattern; the folder box keeps its value.
			txtSubfolder.Text = "%year%-%month%-%day%-%hour%-%minute%-%second%";
		}

		private void BtnBackup_Click(object sender, EventArgs e)
		{
			DisableControls();

			// Starting with a newline puts a blank line between the folder and the file list in
			// the success message.
			files = Environment.NewLine;

			try
			{
				// The destination stays the executable's folder when the folder box is empty or
				// the folder cannot be created; a creation error is only logged.
				string destinationFolder = appDir;

				if (txtFolder.Text != "")
				{
					if (Directory.Exists(txtFolder.Text))
					{
						destinationFolder = txtFolder.Text;
					}
					else
					{
						try
						{
							Directory.CreateDirectory(txtFolder.Text);
							if (Directory.Exists(txtFolder.Text))
							{
								destinationFolder = txtFolder.Text;
							}
						}
						catch (Exception ex9)
						{
							Log.AddError(ex9.Message, ex9.StackTrace);
						}
					}
				}

				if (txtSubfolder.Text != "")
				{
					// Each token reads DateTime.Now separately and is zero-padded. At 9:05:03,
					// "%hour%-%minute%-%second%" becomes "09-05-03".
					string subfolder =
						txtSubfolder.Text
						.Replace("%year%", DateTime.Now.Year.ToString().PadLeft(4, '0'))
						.Replace("%month%", DateTime.Now.Month.ToString().PadLeft(2, '0'))
						.Replace("%day%", DateTime.Now.Day.ToString().PadLeft(2, '0'))
						.Replace("%hour%", DateTime.Now.Hour.ToString().PadLeft(2, '0'))
						.Replace("%minute%", DateTime.Now.Minute.ToString().PadLeft(2, '0'))
						.Replace("%second%", DateTime.Now.Second.ToString().PadLeft(2, '0'));
					string subStr = Path.Combine(destinationFolder, subfolder);
					if (Directory.Exists(subStr))
					{
						destinationFolder = subStr;
					}
					else
					{
						try
						{
							Directory.CreateDirectory(subStr);
							if (Directory.Exists(subStr))
							{
								destinationFolder = subStr;
							}
						}
						catch (Exception ex8)
						{
							Log.AddError(ex8.Message, ex8.StackTrace);
						}
					}
				}

				// Files are copied in this fixed order. An exception from CopyFile skips the
				// remaining files and shows the failure message, while files already copied stay
				// in place.
				if (checkSettings.Checked)
				{
					CopyFile(txtSettings.Text, destinationFolder);
				}
				if (checkQueue.Checked)
				{
					CopyFile(txtQueue.Text, destinationFolder);
				}
				if (checkScheduler.Checked)
				{
					CopyFile(txtScheduler.Text, destinationFolder);
				}
				if (checkProgramlist.Checked)
				{
					CopyFile(txtProgramlist.Text, destinationFolder);
				}
				if (checkProgramlistFilters.Checked)
				{
					CopyFile(txtProgramlistFilters.Text, destinationFolder);
				}
				if (checkDatabase.Checked)
				{
					CopyFile(txtDatabase.Text, destinationFolder);
				}

				MessageBox.Show(
					s("All files successfully backed up.", "Kaikki tiedostot varmuuskopioitu onnistuneesti.") +
					Environment.NewLine + Environment.NewLine +
					destinationFolder + files,
					s("Backup", "Varmuuskopio"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
				MessageBox.Show(
					s("Backup failed:", "Varmuuskopiointi epäonnistui:") +
					Environment.NewLine + Environment.NewLine +
					ex.Message,
					s("Backup", "Varmuuskopio"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}

			// This runs after both the success and the failure path, so the controls are always
			// restored.
			EnableControls();
		}

		/// <summary>
		/// The target keeps the source's file name. If the source already sits in the destination,
		/// the exact string match throws, for example when subfolder creation failed and
		/// settings.cfg is in the executable's folder.
		/// </summary>
		private void CopyFile(string originalFile, string destinationFolder)
		{
			string destination = Path.Combine(destinationFolder, Path.GetFileName(originalFile));
			if (originalFile != destination)
			{
				// A missing source is skipped without error but still listed in the message. A
				// path that was never set arrives as empty text and adds a blank entry.
				if (File.Exists(originalFile))
				{
					File.Copy(originalFile, destination, true);
				}
				files += Environment.NewLine + Path.GetFileName(originalFile);
			}
			else
			{
				throw new Exception(s("Destination folder not specified.", "Kohdekansiota ei määritelty."));
			}
		}

		private void DisableControls()
		{
			groupFilesToBackup.Enabled = false;
			groupWhereToBackup.Enabled = false;
			btnBackup.Enabled = false;
			btnCancel.Enabled = false;
			btnOk.Enabled = false;
			labelProgress.Text = s("Backing up...", "Varmuuskopioidaan...");
			// DoEvents lets the disabled controls and the progress text repaint before the copying
			// blocks the UI thread.
			Application.DoEvents();
		}

		private void EnableControls()
		{
			labelProgress.Text = "";
			groupFilesToBackup.Enabled = true;
			groupWhereToBackup.Enabled = true;
			btnBackup.Enabled = true;
			btnCancel.Enabled = true;
			btnOk.Enabled = true;
			// btnBackup was just enabled unconditionally, and CheckSettings then works out its
			// real state.
			CheckSettings(null, null);
		}

		/// <summary>
		/// Enables backup when at least one checkbox is checked and the folder or subfolder box is
		/// not empty. With every file checked but both boxes empty, the button stays disabled.
		/// </summary>
		private void CheckSettings(object sender, EventArgs e)
		{
			bool canBackup = false;

			if (checkSettings.Checked)
			{
				canBackup = true;
			}
			if (checkQueue.Checked)
			{
				canBackup = true;
			}
			if (checkScheduler.Checked)
			{
				canBackup = true;
			}
			if (checkProgramlist.Checked)
			{
				canBackup = true;
			}
			if (checkProgramlistFilters.Checked)
			{
				canBackup = true;
			}
			if (checkDatabase.Checked)
			{
				canBackup = true;
			}
			if (txtFolder.Text == "" && txtSubfolder.Text == "")
			{
				canBackup = false;
			}

			btnBackup.Enabled = canBackup;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose, not when called from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBackup));
			btnOk = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			labelTopic = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			labelProgress = new System.Windows.Forms.Label();
			checkSettings = new System.Windows.Forms.CheckBox();
			txtSettings = new System.Windows.Forms.TextBox();
			groupFilesToBackup = new System.Windows.Forms.GroupBox();
			txtDatabase = new System.Windows.Forms.TextBox();
			checkDatabase = new System.Windows.Forms.CheckBox();
			txtProgramlistFilters = new System.Windows.Forms.TextBox();
			checkProgramlistFilters = new System.Windows.Forms.CheckBox();
			txtProgramlist = new System.Windows.Forms.TextBox();
			checkProgramlist = new System.Windows.Forms.CheckBox();
			txtScheduler = new System.Windows.Forms.TextBox();
			checkScheduler = new System.Windows.Forms.CheckBox();
			txtQueue = new System.Windows.Forms.TextBox();
			checkQueue = new System.Windows.Forms.CheckBox();
			groupWhereToBackup = new System.Windows.Forms.GroupBox();
			btnRestore = new System.Windows.Forms.Button();
			txtSubfolder = new System.Windows.Forms.TextBox();
			labelSubfolder = new System.Windows.Forms.Label();
			btnBrowse = new System.Windows.Forms.Button();
			txtFolder = new System.Windows.Forms.TextBox();
			labelFolder = new System.Windows.Forms.Label();
			btnBackup = new System.Windows.Forms.Button();
			panel1.SuspendLayout();
			groupFilesToBackup.SuspendLayout();
			groupWhereToBackup.SuspendLayout();
			SuspendLayout();
			// 
			// btnOk
			// 
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOk.DialogResult = DialogResult.Cancel;
			btnOk.Location = new System.Drawing.Point(486, 423);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(160, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new System.EventHandler(BtnOk_Click);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(652, 423);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(BtnCancel_Click);
			// 
			// labelTopic
			// 
			labelTopic.AutoSize = true;
			labelTopic.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelTopic.Location = new System.Drawing.Point(21, 18);
			labelTopic.Name = "labelTopic";
			labelTopic.Size = new System.Drawing.Size(48, 15);
			labelTopic.TabIndex = 0;
			labelTopic.Text = "Backup";
			labelTopic.UseMnemonic = false;
			// 
			// panel1
			// 
			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			panel1.Controls.Add(labelProgress);
			panel1.Controls.Add(labelTopic);
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(753, 51);
			panel1.TabIndex = 39;
			// 
			// labelProgress
			// 
			labelProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelProgress.Location = new System.Drawing.Point(228, 14);
			labelProgress.Name = "labelProgress";
			labelProgress.Size = new System.Drawing.Size(297, 23);
			labelProgress.TabIndex = 1;
			labelProgress.Text = "Progress";
			labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkSettings
			// 
			checkSettings.AutoSize = true;
			checkSettings.Location = new System.Drawing.Point(24, 32);
			checkSettings.Name = "checkSettings";
			checkSettings.Size = new System.Drawing.Size(64, 17);
			checkSettings.TabIndex = 0;
			checkSettings.Text = "Settings";
			checkSettings.UseVisualStyleBackColor = true;
			checkSettings.CheckedChanged += new System.EventHandler(CheckSettings);
			// 
			// txtSettings
			// 
			txtSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtSettings.Location = new System.Drawing.Point(177, 30);
			txtSettings.Name = "txtSettings";
			txtSettings.ReadOnly = true;
			txtSettings.Size = new System.Drawing.Size(501, 20);
			txtSettings.TabIndex = 1;
			// 
			// groupFilesToBackup
			// 
			groupFilesToBackup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupFilesToBackup.Controls.Add(txtDatabase);
			groupFilesToBackup.Controls.Add(checkDatabase);
			groupFilesToBackup.Controls.Add(txtProgramlistFilters);
			groupFilesToBackup.Controls.Add(checkProgramlistFilters);
			groupFilesToBackup.Controls.Add(txtProgramlist);
			groupFilesToBackup.Controls.Add(checkProgramlist);
			groupFilesToBackup.Controls.Add(txtScheduler);
			groupFilesToBackup.Controls.Add(checkScheduler);
			groupFilesToBackup.Controls.Add(txtQueue);
			groupFilesToBackup.Controls.Add(checkQueue);
			groupFilesToBackup.Controls.Add(checkSettings);
			groupFilesToBackup.Controls.Add(txtSettings);
			groupFilesToBackup.Location = new System.Drawing.Point(23, 73);
			groupFilesToBackup.Name = "groupFilesToBackup";
			groupFilesToBackup.Size = new System.Drawing.Size(704, 206);
			groupFilesToBackup.TabIndex = 43;
			groupFilesToBackup.TabStop = false;
			groupFilesToBackup.Text = "Files to backup";
			// 
			// txtDatabase
			// 
			txtDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDatabase.Location = new System.Drawing.Point(177, 160);
			txtDatabase.Name = "txtDatabase";
			txtDatabase.ReadOnly = true;
			txtDatabase.Size = new System.Drawing.Size(501, 20);
			txtDatabase.TabIndex = 11;
			// 
			// checkDatabase
			// 
			checkDatabase.AutoSize = true;
			checkDatabase.Location = new System.Drawing.Point(24, 162);
			checkDatabase.Name = "checkDatabase";
			checkDatabase.Size = new System.Drawing.Size(72, 17);
			checkDatabase.TabIndex = 10;
			checkDatabase.Text = "Database";
			checkDatabase.UseVisualStyleBackColor = true;
			checkDatabase.CheckedChanged += new System.EventHandler(CheckSettings);
			// 
			// txtProgramlistFilters
			// 
			txtProgramlistFilters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtProgramlistFilters.Location = new System.Drawing.Point(177, 134);
			txtProgramlistFilters.Name = "txtProgramlistFilters";
			txtProgramlistFilters.ReadOnly = true;
			txtProgramlistFilters.Size = new System.Drawing.Size(501, 20);
			txtProgramlistFilters.TabIndex = 9;
			// 
			// checkProgramlistFilters
			// 
			checkProgramlistFilters.AutoSize = true;
			checkProgramlistFilters.Location = new System.Drawing.Point(24, 136);
			checkProgramlistFilters.Name = "checkProgramlistFilters";
			checkProgramlistFilters.Size = new System.Drawing.Size(107, 17);
			checkProgramlistFilters.TabIndex = 8;
			checkProgramlistFilters.Text = "Program list filters";
			checkProgramlistFilters.UseVisualStyleBackColor = true;
			checkProgramlistFilters.CheckedChanged += new System.EventHandler(CheckSettings);
			// 
			// txtProgramlist
			// 
			txtProgramlist.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtProgramlist.Location = new System.Drawing.Point(177, 108);
			txtProgramlist.Name = "txtProgramlist";
			txtProgramlist.ReadOnly = true;
			txtProgramlist.Size = new System.Drawing.Size(501, 20);
			txtProgramlist.TabIndex = 7;
			// 
			// checkProgramlist
			// 
			checkProgramlist.AutoSize = true;
			checkProgramlist.Location = new System.Drawing.Point(24, 110);
			checkProgramlist.Name = "checkProgramlist";
			checkProgramlist.Size = new System.Drawing.Size(80, 17);
			checkProgramlist.TabIndex = 6;
			checkProgramlist.Text = "Program list";
			checkProgramlist.UseVisualStyleBackColor = true;
			checkProgramlist.CheckedChanged += new System.EventHandler(CheckSettings);
			// 
			// txtScheduler
			// 
			txtScheduler.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtScheduler.Location = new System.Drawing.Point(177, 82);
			txtScheduler.Name = "txtScheduler";
			txtScheduler.ReadOnly = true;
			txtScheduler.Size = new System.Drawing.Size(501, 20);
			txtScheduler.TabIndex = 5;
			// 
			// checkScheduler
			// 
			checkScheduler.AutoSize = true;
			checkScheduler.Location = new System.Drawing.Point(24, 84);
			checkScheduler.Name = "checkScheduler";
			checkScheduler.Size = new System.Drawing.Size(74, 17);
			checkScheduler.TabIndex = 4;
			checkScheduler.Text = "Scheduler";
			checkScheduler.UseVisualStyleBackColor = true;
			checkScheduler.CheckedChanged += new System.EventHandler(CheckSettings);
			// 
			// txtQueue
			// 
			txtQueue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtQueue.Location = new System.Drawing.Point(177, 56);
			txtQueue.Name = "txtQueue";
			txtQueue.ReadOnly = true;
			txtQueue.Size = new System.Drawing.Size(501, 20);
			txtQueue.TabIndex = 3;
			// 
			// checkQueue
			// 
			checkQueue.AutoSize = true;
			checkQueue.Location = new System.Drawing.Point(24, 58);
			checkQueue.Name = "checkQueue";
			checkQueue.Size = new System.Drawing.Size(58, 17);
			checkQueue.TabIndex = 2;
			checkQueue.Text = "Queue";
			checkQueue.UseVisualStyleBackColor = true;
			checkQueue.CheckedChanged += new System.EventHandler(CheckSettings);
			// 
			// groupWhereToBackup
			// 
			groupWhereToBackup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupWhereToBackup.Controls.Add(btnRestore);
			groupWhereToBackup.Controls.Add(txtSubfolder);
			groupWhereToBackup.Controls.Add(labelSubfolder);
			groupWhereToBackup.Controls.Add(btnBrowse);
			groupWhereToBackup.Controls.Add(txtFolder);
			groupWhereToBackup.Controls.Add(labelFolder);
			groupWhereToBackup.Location = new System.Drawing.Point(24, 285);
			groupWhereToBackup.Name = "groupWhereToBackup";
			groupWhereToBackup.Size = new System.Drawing.Size(703, 100);
			groupWhereToBackup.TabIndex = 45;
			groupWhereToBackup.TabStop = false;
			groupWhereToBackup.Text = "Where to backup";
			// 
			// btnRestore
			// 
			btnRestore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnRestore.Location = new System.Drawing.Point(579, 53);
			btnRestore.Name = "btnRestore";
			btnRestore.Size = new System.Drawing.Size(98, 23);
			btnRestore.TabIndex = 3;
			btnRestore.Text = "Default";
			btnRestore.UseVisualStyleBackColor = true;
			btnRestore.Click += new System.EventHandler(BtnRestore_Click);
			// 
			// txtSubfolder
			// 
			txtSubfolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtSubfolder.Location = new System.Drawing.Point(176, 55);
			txtSubfolder.Name = "txtSubfolder";
			txtSubfolder.Size = new System.Drawing.Size(397, 20);
			txtSubfolder.TabIndex = 2;
			txtSubfolder.Text = "%year%-%month%-%day%-%hour%-%minute%-%second%";
			txtSubfolder.TextChanged += new System.EventHandler(CheckSettings);
			// 
			// labelSubfolder
			// 
			labelSubfolder.AutoSize = true;
			labelSubfolder.Location = new System.Drawing.Point(20, 58);
			labelSubfolder.Name = "labelSubfolder";
			labelSubfolder.Size = new System.Drawing.Size(55, 13);
			labelSubfolder.TabIndex = 47;
			labelSubfolder.Text = "Subfolder:";
			// 
			// btnBrowse
			// 
			btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnBrowse.Location = new System.Drawing.Point(579, 27);
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Size = new System.Drawing.Size(98, 23);
			btnBrowse.TabIndex = 1;
			btnBrowse.Text = "Browse...";
			btnBrowse.UseVisualStyleBackColor = true;
			btnBrowse.Click += new System.EventHandler(BtnBrowse_Click);
			// 
			// txtFolder
			// 
			txtFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtFolder.Location = new System.Drawing.Point(176, 29);
			txtFolder.Name = "txtFolder";
			txtFolder.Size = new System.Drawing.Size(397, 20);
			txtFolder.TabIndex = 0;
			txtFolder.TextChanged += new System.EventHandler(CheckSettings);
			// 
			// labelFolder
			// 
			labelFolder.AutoSize = true;
			labelFolder.Location = new System.Drawing.Point(20, 32);
			labelFolder.Name = "labelFolder";
			labelFolder.Size = new System.Drawing.Size(76, 13);
			labelFolder.TabIndex = 0;
			labelFolder.Text = "Backup folder:";
			// 
			// btnBackup
			// 
			btnBackup.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnBackup.DialogResult = DialogResult.Cancel;
			btnBackup.Location = new System.Drawing.Point(24, 423);
			btnBackup.Name = "btnBackup";
			btnBackup.Size = new System.Drawing.Size(160, 23);
			btnBackup.TabIndex = 0;
			btnBackup.Text = "Backup now";
			btnBackup.UseVisualStyleBackColor = true;
			btnBackup.Click += new System.EventHandler(BtnBackup_Click);
			// 
			// FormBackup
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(753, 459);
			Controls.Add(btnBackup);
			Controls.Add(groupWhereToBackup);
			Controls.Add(groupFilesToBackup);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			Controls.Add(panel1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			HelpButton = true;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(769, 498);
			Name = "FormBackup";
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Backup";
			HelpButtonClicked += new System.ComponentModel.CancelEventHandler(FormBackup_HelpButtonClicked);
			Load += new System.EventHandler(FormBackup_Load);
			Shown += new System.EventHandler(FormBackup_Shown);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			groupFilesToBackup.ResumeLayout(false);
			groupFilesToBackup.PerformLayout();
			groupWhereToBackup.ResumeLayout(false);
			groupWhereToBackup.PerformLayout();
			ResumeLayout(false);
		}
		#endregion
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label labelTopic;
		/// <summary>
		/// The header panel; its height places the top separator line, and it also holds labelTopic
		/// and labelProgress.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox checkSettings;
		private System.Windows.Forms.TextBox txtSettings;
		private System.Windows.Forms.GroupBox groupFilesToBackup;
		private System.Windows.Forms.TextBox txtQueue;
		private System.Windows.Forms.CheckBox checkQueue;
		private System.Windows.Forms.TextBox txtDatabase;
		private System.Windows.Forms.CheckBox checkDatabase;
		private System.Windows.Forms.TextBox txtProgramlistFilters;
		private System.Windows.Forms.CheckBox checkProgramlistFilters;
		private System.Windows.Forms.TextBox txtProgramlist;
		private System.Windows.Forms.CheckBox checkProgramlist;
		private System.Windows.Forms.TextBox txtScheduler;
		private System.Windows.Forms.CheckBox checkScheduler;
		private System.Windows.Forms.GroupBox groupWhereToBackup;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Label labelFolder;
		private System.Windows.Forms.TextBox txtSubfolder;
		private System.Windows.Forms.Label labelSubfolder;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.Button btnBackup;
		private System.Windows.Forms.Label labelProgress;
	}
}
