/*
 * Shows a dialog listing the file names and status texts the caller passes in, in English or
 * Finnish. On confirmation it starts update.exe from the program's own folder and then closes. The
 * constructor builds the controls, draws two divider lines and fills the list, in that order. Load
 * then sets the texts and centres the window over the owner. Both buttons close the form, and a
 * failure to start the updater is logged rather than shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Lists the program files (and downloaders) CheckFiles found missing or changed, and starts
    /// "update.exe &lt;lang&gt; force [downloaders]" to fetch them.
    /// </summary>
    public class FormMissingFiles : Form
    {
        /// <summary>
        /// Only the exact value "fi" switches the texts to Finnish, and the same string is passed
        /// unchanged as update.exe's first argument.
        /// </summary>
        private string lang;
        private bool checkDownloaders;
        private Form owner;
        /// <summary>
        /// Worked out once, when the form is created, from the running executable's path;
        /// update.exe is looked for in this folder.
        /// </summary>
        private string appDir = Path.GetDirectoryName(Application.ExecutablePath);

        private Panel panel1;
        private Label labelTopic;
        private ListView lstFiles;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// lang is "en" or "fi", as update.exe takes it; fileStatus maps each file to its status
        /// text.
        /// </summary>
        public FormMissingFiles(string lang, bool checkDownloaders, Dictionary<string, string> fileStatus, Form owner)
        {
            this.lang = lang;
            this.checkDownloaders = checkDownloaders;
            this.owner = owner;
            InitializeComponent();
            addLines();
            // Each key becomes one row with its value in the Status column; rows follow the
            // dictionary's enumeration order, and an empty dictionary leaves the list empty.
            foreach (KeyValuePair<string, string> kvp in fileStatus)
            {
                ListViewItem item = new ListViewItem(kvp.Key);
                item.SubItems.Add(kvp.Value);
                lstFiles.Items.Add(item);
            }
        }

        /// <summary>
        /// A case-sensitive match, so "FI" or null gives English.
        /// </summary>
        string s(string en, string fi)
        {
            if (lang == "fi")
            {
                return fi;
            }
            return en;
        }

        void addLines()
        {
            // The first divider sits at the panel's bottom edge (y 51), and the second 51 pixels
            // above the client bottom (335 - 51 = 284), just above the buttons at y 299; the
            // anchors keep both in place on resize.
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
            // One pixel wider than the 521-pixel panel, so the line reaches the right edge of the
            // client area.
            l.Width = panel1.Width + 1;
            l.BorderStyle = BorderStyle.Fixed3D;
            l.Anchor = a;
            Controls.Add(l);
            // Brought to the front so the line draws over the panel and the list instead of being
            // hidden behind them.
            l.BringToFront();
        }

        private void FormMissingFiles_Load(object sender, EventArgs e)
        {
            Text = "FlickFetch";
            labelTopic.Text = s("Some files are missing or do not match the files on the server", "Tiedostoja puuttuu tai ne eivät täsmää palvelimen tiedostoihin");
            lstFiles.Columns[0].Text = s("File", "Tiedosto");
            lstFiles.Columns[1].Text = s("Status", "Tila");
            btnOk.Text = s("Get files", "Hae tiedostot");
            btnCancel.Text = s("Cancel", "Peruuta");
            // Opened from the checking thread, so the window centres itself over the main window.
            if (owner != null)
            {
                // StartPosition is Manual, so this Location is used as set; with an owner 800 wide
                // at Left 100 and a form 540 wide, Left becomes 100 + 260 / 2 = 230 (integer
                // division).
                Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds, for example, "fi force" or, with downloaders checked, "fi force
                // downloaders".
                string arguments = lang + " force";
                if (checkDownloaders)
                {
                    arguments = arguments + " downloaders";
                }
                // Process.Start returns without waiting, so the dialog closes while the update
                // runs on its own.
                Process.Start(Path.Combine(appDir, "update.exe"), arguments);
            }
            catch (Exception ex)
            {
                // A failure such as a missing update.exe is only logged; the dialog still closes
                // below.
                Log.AddError(ex.Message, ex.StackTrace);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.lstFiles = new ListView();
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
            this.panel1.Size = new Size(521, 51);
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.UseMnemonic = false;
            // 
            // lstFiles
            // 
            this.lstFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstFiles.Columns.Add("File", 200);
            this.lstFiles.Columns.Add("Status", 270);
            this.lstFiles.FullRowSelect = true;
            this.lstFiles.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lstFiles.Location = new Point(21, 68);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new Size(479, 200);
            this.lstFiles.TabIndex = 2;
            this.lstFiles.View = View.Details;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(304, 299);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(115, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(425, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormMissingFiles
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(521, 335);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormMissingFiles";
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new EventHandler(this.FormMissingFiles_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
