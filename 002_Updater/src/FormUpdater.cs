/*
 * Checks a server for a newer FlickFetch build and installs the files that changed. When given
 * command-line arguments, the constructor starts backgroundWorker2. That worker downloads a
 * version string, release notes and a name|hash list, keeps files in the app folder whose local
 * MD5 differs, and sums their sizes with HEAD requests. The Update button, pressed automatically
 * in force mode, closes FlickFetch and starts backgroundWorker1, which saves each file under a "_"
 * prefix and verifies its hash. The completion handler then swaps each copy into place, holding
 * the old file under "_old_" until the new hash checks out.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Runtime.InteropServices;
using FlickFetch;

namespace Updater {
    /// <summary>
    /// Implementing IMessageFilter lets PreFilterMessage see messages for every control of the
    /// application before they are dispatched; the constructor registers the form with
    /// Application.AddMessageFilter.
    /// </summary>
    public class FormUpdater : Form, IMessageFilter {
        /// <summary>
        /// Expected hash for each listed file name, from the server list (plus the md5_dl list with
        /// the downloaders flag). files is built from the same list text, so its names appear here
        /// as keys for renameCopied, deleteOld and checkCopied.
        /// </summary>
        Dictionary<string, string> hashs;
        /// <summary>
        /// Names to download, in list order: entries inside the app folder whose local hash differs
        /// from the list, including files missing locally. Stays null until a check against the
        /// primary server succeeds; the same order drives both downloading and renaming.
        /// </summary>
        List<string> files;
        /// <summary>
        /// Folder of the running executable; the constructor also makes it the working directory,
        /// so the bare and prefixed names used by the file helpers resolve here.
        /// </summary>
        string appDir = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// ProductVersion of flickfetch.exe, or null when that file is absent, which the check
        /// treats as an update being available.
        /// </summary>
        string currentVerFF;
        /// <summary>
        /// Version string from the server or the fallback source; compared as an integer after
        /// removing the dots.
        /// </summary>
        string newVerFF;
        string fileApp;
        /// <summary>
        /// Built in code rather than in the designer; its Maximum is 100 until a download sets it
        /// to the current file's byte length.
        /// </summary>
        NewProgressBar progressFile = new NewProgressBar();
        /// <summary>
        /// Overall bar across all files, measured in bytes once downloading starts.
        /// </summary>
        NewProgressBar progressAllFiles = new NewProgressBar();
        /// <summary>
        /// Written on the download thread and read in backgroundWorker1_RunWorkerCompleted; true
        /// makes that handler skip renaming and show the retry state.
        /// </summary>
        bool error = false;
        /// <summary>
        /// Set when getUpdate closed a FlickFetch instance from this folder, so the Close button
        /// starts flickfetch.exe again.
        /// </summary>
        bool appClosed = false;
        /// <summary>
        /// Only the exact value "Suomi" selects the Finnish strings; any other value yields
        /// English.
        /// </summary>
        string setLang = "English";
        /// <summary>
        /// From the "force" argument: hides the release notes and starts downloading as soon as the
        /// check finishes, whether or not the version is newer.
        /// </summary>
        bool force = false;
        /// <summary>
        /// From the "downloaders" argument: the check also fetches the md5_dl list and merges it
        /// into files and hashs.
        /// </summary>
        bool downloaders = false;
        /// <summary>
        /// Path of the temp file that was being written when a cancel arrived mid-download.
        /// </summary>
        string cancelledFile = "";
        /// <summary>
        /// Holds placeholder text until the fallback list supplies an address; linkLabel1 opens it
        /// only once it parses as an http or https URI.
        /// </summary>
        string homepageAddress = "";
        string techbbsAddress = "https://bbs.example/threads/flickfetch.1";
        /// <summary>
        /// Sum of the Content-Length values of all files to download, from HEAD requests; the
        /// overall bar and percentage divide by it.
        /// </summary>
        long totalsize = 0;
        /// <summary>
        /// Bytes of files already finished, added per file after its stream ends; reset to zero on
        /// retry.
        /// </summary>
        long totalsizeDownloaded = 0;
        /// <summary>
        /// True when a file named update.debug sits in the app folder; only then are the erNN
        /// diagnostics with stack traces written to the progress box.
        /// </summary>
        bool debug = false;

        /// <summary>
        /// Native helpers for PreFilterMessage: find the window under a screen point, and forward a
        /// message to it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(Point pt);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls everything else touches,
        /// the working directory is set before any relative path is used, and the flags are parsed
        /// before s() picks the language for the labels.
        /// </summary>
        public FormUpdater(string[] args) {
            InitializeComponent();
            Application.AddMessageFilter(this);
            Environment.CurrentDirectory = appDir;
            // Only the presence of the marker file is checked; its contents are never read.
            if (File.Exists(Path.Combine(appDir, "update.debug"))) debug = true;
            fileApp = Path.Combine(appDir, "flickfetch.exe");
            currentVerFF = getVer(fileApp);
            
            // The trailing numbers are the sizes at 96 DPI; scale() enlarges them to match the
            // form's DPI setting.
            progressFile.Top = scale(36); //36
            progressFile.Left = scale(22); //22
            progressFile.Width = scale(579); //579
            progressFile.Height = scale(24); //24
            progressFile.Maximum = 100;
            progressFile.Value = 0;
            progressFile.ForeColor = Color.Green;
            // Anchoring left and right lets the bar stretch with the form width.
            progressFile.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.panelControls.Controls.Add(progressFile);

            progressAllFiles.Top = scale(114); //114
            progressAllFiles.Left = scale(22); //22
            progressAllFiles.Width = scale(579); //579
            progressAllFiles.Height = scale(24); //24
            progressAllFiles.Maximum = 100;
            progressAllFiles.Value = 0;
            progressAllFiles.ForeColor = Color.Green;
            progressAllFiles.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.panelControls.Controls.Add(progressAllFiles);

            // Starts in the release-notes view; the progress panel appears once an update begins,
            // or at once in force mode.
            this.panelControls.Visible = false;
            this.textBox1.Visible = true;
            this.txtInfo.Visible = true;

            // addLines reads panel1's height and the client size, so it runs after
            // InitializeComponent.
            addLines();

            // Clears the designer placeholder texts until the first download reports sizes.
            this.labelFileSize.Text = this.labelFileSizeTotal.Text = this.labelFilesSize.Text = this.labelFilesSizeTotal.Text = this.labelFileName.Text = "";

            // Without any argument nothing is localized and no check starts, so the form shows its
            // empty layout and Update stays disabled.
            if (args.Length > 0) {
                // Each argument is tested against every flag, so later language arguments win: "fi
                // en" gives English.
                for (int i = 0; i < args.Count(); i++) {
                    if (args[i] == "fi") setLang = "Suomi"; 
                    if (args[i] == "en") setLang = "English";
                    if (args[i] == "force") force = true;
                    if (args[i] == "downloaders") downloaders = true;
                }

                this.Text = s("Update","Päivitys");
                this.btnCancel.Text = s("Close", "Sulje");
                this.btnUpdate.Text = s("Update", "Päivitä");
                this.labelFile.Text = s("Downloading file:", "Ladataan tiedostoa:");
                this.labelStatus.Text = s("Update status:", "Päivityksen tila:");
                this.label1.Text = s("Download FlickFetch:", "Lataa FlickFetch:");
                this.label2.Text = s("TechBBS thread:", "TechBBS ketju:");
                this.homepageAddress = s("Fetching address...", "Haetaan osoitetta...");
                this.linkLabel1.Text = this.homepageAddress;
                this.linkLabel2.Text = this.techbbsAddress;
                // Normal mode shows the installed version and a waiting message; force mode hides
                // the notes view and goes straight to the progress panel.
                if (!force) {
                    this.labelCurVer.Text = "v"+this.currentVerFF;
                    this.setTopic("Update information","Päivitysten tiedot");
                    this.setText("Connecting to server...", "Yhdistetään palvelimeen...");
                    this.setLabel("Checking updates...", "Tarkistetaan päivityksiä...");
                } else {
                    this.textBox1.Visible = false; this.txtInfo.Visible = false;
                    this.labelCurVer.Visible = false; this.labelNewVer.Visible = false;
                    this.panelControls.Visible = true;
                    this.setTopic("Retrieving missing files","Haetaan puuttuvia tiedostoja");
                    this.labelFileNumber.Text = "";
                }
                IntPtr handle = this.Handle; // the check Invokes at once, so the window handle must exist first
                // Returns at once; the check runs on backgroundWorker2 and reports back through
                // Invoke.
                this.checkUpdate();
            }
        }

        /// <summary>
        /// Maps the form's AutoScaleDimensions height to a factor: 120 gives 1.25, 144 gives 1.5,
        /// 192 gives 2, anything else 1. The product is truncated, so scale(579) at 120 is
        /// (int)723.75 = 723.
        /// </summary>
        private int scale(int i) {
            int level = (int)this.AutoScaleDimensions.Height;
            double multiplier = 1;
            if (level == 120) multiplier = 1.25;
            if (level == 144) multiplier = 1.5;
            if (level == 192) multiplier = 2;
            return (int)(i * multiplier);
        }

        /// <summary>
        /// Draws two separator lines: one directly under the header panel, and one 51 scaled pixels
        /// above the bottom, over the button row.
        /// </summary>
        private void addLines() {
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            line(this.ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }

        /// <summary>
        /// A 2-pixel-high Label with a sunken border serves as a horizontal rule; it is one pixel
        /// wider than panel1 and brought to the front so other controls do not cover it.
        /// </summary>
        private void line(int top, AnchorStyles a) {
            Label label = new Label();
            label.Top = top;
            label.Left = 0;
            label.AutoSize = false;
            label.Height = 2;
            label.Width = panel1.Width + 1;
            label.BorderStyle = BorderStyle.Fixed3D;
            label.Anchor = a;
            this.Controls.Add(label);
            label.BringToFront();
        }

        private string s(string en, string fi) {
            if (setLang == "Suomi") {
                return fi; 
            }
            return en;
        }

        /// <summary>
        /// Returns the ProductVersion text, or null when the file does not exist; callers that
        /// strip dots from the result rely on the file being present.
        /// </summary>
        private string getVer(string file) {
            if (File.Exists(file)) {
                return FileVersionInfo.GetVersionInfo(file).ProductVersion;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Runs clickGet on the UI thread; force mode uses it to start installing without a user
        /// click. Like the other ...Async wrappers it uses Invoke, not BeginInvoke, so the worker
        /// thread waits until the UI thread has applied the change, keeping later steps ordered
        /// after it.
        /// </summary>
        void clickGetAsync() {
            Action action = new Action(() => { this.clickGet(); });
            Invoke(action);
        }

        /// <summary>
        /// PerformClick raises Click only for an enabled button, so the button is enabled first;
        /// btnUpdate_Click then disables it again.
        /// </summary>
        private void clickGet() {
            this.btnUpdate.Enabled = true;
            this.btnUpdate.PerformClick();
        }

        private void FormUpdater_Shown(object sender, EventArgs e) {
            this.btnCancel.Focus();
        }

        /// <summary>
        /// Opens the address only when it contains http and parses as an absolute http or https
        /// URI; the placeholder text fails both checks, so early clicks do nothing.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Uri uri;
            if (homepageAddress.Contains("http") && Uri.TryCreate(homepageAddress, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)) Process.Start(homepageAddress); 
        }

        /// <summary>
        /// Opens the fixed forum address through the shell.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (techbbsAddress.Contains("http")) Process.Start(techbbsAddress);
        }

        /// <summary>
        /// Turns both progress bars red on the UI thread to flag a hash mismatch.
        /// </summary>
        void setRedAsync() {
            Action action = new Action(() => { this.setRed(); });
            Invoke(action);
        }

        private void setRed() {
            this.progressFile.ForeColor = Color.Red;
            this.progressAllFiles.ForeColor = Color.Red;
        }

        void setTopicAsync(string txtEn, string txtFi) {
            Action action = new Action(() => { this.setTopic(txtEn, txtFi); });
            Invoke(action);
        }

        private void setTopic(string txtEn, string txtFi) {
            if (setLang == "Suomi") {
                this.labelName.Text = txtFi;
            } else {
                this.labelName.Text = txtEn;
            }
        }

        void setTextAsync(string txtEn, string txtFi) {
            Action action = new Action(() => { this.setText(txtEn, txtFi); });
            Invoke(action);
        }

        /// <summary>
        /// Also makes the notes view visible again, since force mode and the download view hide it.
        /// </summary>
        private void setText(string txtEn, string txtFi) {
            this.textBox1.Visible = true; this.txtInfo.Visible = true;
            if (setLang == "Suomi") {
                this.txtInfo.Text = txtFi;
            } else {
                this.txtInfo.Text = txtEn;
            }
        }

        void setLabelAsync(string txtEn, string txtFi) {
            Action action = new Action(() => { this.setLabel(txtEn, txtFi); });
            Invoke(action);
        }

        /// <summary>
        /// Reshows both version labels, which btnUpdate_Click and force mode hide.
        /// </summary>
        private void setLabel(string txtEn, string txtFi) {
            this.labelNewVer.Visible = true; this.labelCurVer.Visible = true;
            if (setLang == "Suomi") {
                this.labelNewVer.Text = txtFi;
            } else {
                this.labelNewVer.Text = txtEn;
            }
        }

        void setLabelColorAsync(Color color) {
            Action action = new Action(() => { this.setLabelColor(color); });
            Invoke(action);
        }

        private void setLabelColor(Color color) {
            this.labelNewVer.ForeColor = color;
        }

        void setUpdateHistoryAsync(string txt) {
            Action action = new Action(() => { this.setUpdateHistory(txt); });
            Invoke(action);
        }

        /// <summary>
        /// Redirects message 522 from the window it targets to the control under the cursor. The
        /// screen point is packed in LParam, x in the low 16 bits and y in the next 16; the short
        /// casts keep negative coordinates, so 0xFFF60064 gives x 100, y -10. Forwarding happens
        /// only when the target is a different window belonging to a control of this application,
        /// and returning true then stops normal dispatch.
        /// </summary>
        public bool PreFilterMessage(ref Message m) {
            if (m.Msg == 522) {
                IntPtr hWnd = WindowFromPoint(new Point((short)(m.LParam.ToInt64() & 0xffff), (short)((m.LParam.ToInt64() >> 16) & 0xffff)));
                if (hWnd != IntPtr.Zero && hWnd != m.HWnd && Control.FromHandle(hWnd) != null) {
                    SendMessage(hWnd, m.Msg, m.WParam, m.LParam);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Renders plain release notes as formatted rich text, split on CRLF only. A line longer
        /// than one character that starts with "v" becomes a blue 11-point heading indented 15;
        /// lines of zero or one character become blank lines; every other line becomes a bullet
        /// item.
        /// </summary>
        private void setUpdateHistory(string txt) {
            this.txtInfo.SuspendLayout();
            this.txtInfo.Clear();
            this.textBox1.Visible = true; this.txtInfo.Visible = true;

            string[] lines = txt.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            // black is the box's own text colour; the other colours are fixed RGB values for
            // headings and item labels.
            Color black = txtInfo.ForeColor;
            Color blue = Color.FromArgb(0, 100, 157);
            Color red = Color.FromArgb(204, 41, 41);
            Color green = Color.FromArgb(26, 157, 0);
            Color grey = Color.FromArgb(60, 60, 60);

            Font fontNormal = this.txtInfo.Font;
            Font fontBold = new Font(this.txtInfo.Font, FontStyle.Bold);
            Font fontBoldItalic = new Font(this.txtInfo.Font, FontStyle.Bold | FontStyle.Italic);
            Font fontItalic = new Font(this.txtInfo.Font, FontStyle.Italic);
            // fontNormalBig is 11 points for headings; fontNormalSmall is 2 points, used only for
            // the short spacer line before each bullet.
            Font fontNormalBig = new Font(this.txtInfo.Font.FontFamily, 11);
            Font fontNormalSmall = new Font(this.txtInfo.Font.FontFamily, 2f);

            this.txtInfo.SelectionIndent = 5;
            this.txtInfo.SelectionRightIndent = 5;

            foreach (string txtLine in lines) {
                bool head = false;
                bool content = false;
                bool brake = false;
                // Example: "v1.4.0" is a heading, "" or "-" is a break, and "- Fix: crash" is
                // content.
                if (txtLine.Length > 1 && txtLine.Substring(0, 1) == "v") {
                    head = true;
                } else if (txtLine.Length <= 1) {
                    brake = true;
                } else {
                    content = true;
                }
                // Moving the selection to the end makes the Selection settings apply to the text
                // appended next rather than to existing text.
                this.txtInfo.SelectionStart = this.txtInfo.Text.Length;
                this.txtInfo.SelectionFont = fontNormal;
                this.txtInfo.SelectionColor = black;
                if (head) {
                    // Indent is raised only for the heading and restored to 5 after appending.
                    this.txtInfo.SelectionIndent = 15;
                    this.txtInfo.SelectionFont = fontNormalBig;
                    this.txtInfo.SelectionColor = blue;
                    this.txtInfo.AppendText(txtLine + Environment.NewLine);
                    this.txtInfo.SelectionIndent = 5;

                } else if (content) {
                    // The newline in 2-point type gives a narrow gap above each bullet before
                    // bullet mode is switched on.
                    this.txtInfo.SelectionFont = fontNormalSmall;
                    this.txtInfo.AppendText(Environment.NewLine);
                    this.txtInfo.SelectionBullet = true;
                    this.txtInfo.BulletIndent = 10;
                    // Text up to and including the first colon is the item label. With "- Fix:
                    // crash on start", left is "- Fix:", Substring(2) shows "Fix:" in bold italic
                    // grey, and right is " crash on start" in normal black. Replace removes every
                    // occurrence of left, not just the leading one.
                    if (txtLine.Contains(":")) {
                        string left = txtLine.Substring(0, txtLine.IndexOf(":") + 1);
                        string right = txtLine.Replace(left, "");
                        this.txtInfo.SelectionFont = fontBoldItalic;
                        this.txtInfo.SelectionColor = grey;
                        this.txtInfo.AppendText(left.Substring(2));
                        this.txtInfo.SelectionFont = fontNormal;
                        this.txtInfo.SelectionColor = black;
                        this.txtInfo.AppendText(right + Environment.NewLine);
                    } else {
                        // Lines without a colon keep their whole text, leading characters
                        // included.
                        this.txtInfo.SelectionFont = fontNormal;
                        this.txtInfo.AppendText(txtLine + Environment.NewLine);
                    }
                    // Bullet mode ends here so the following heading or break line is not
                    // bulleted.
                    this.txtInfo.SelectionBullet = false;
                } else if (brake) {
                    this.txtInfo.SelectionFont = fontNormal;
                    this.txtInfo.AppendText(Environment.NewLine);
                }
            }
            // Caret returns to the start of the notes.
            this.txtInfo.SelectionStart = 0;
            this.txtInfo.ResumeLayout();
        }

        void appendTextAsync(string txtEn, string txtFi) {
            Action action = new Action(() => { appendText(txtEn, txtFi); });
            Invoke(action);
        }

        /// <summary>
        /// A newline is prepended only when the box already has text, so the first message has no
        /// blank line above it. Also makes txtInfo visible even after btnUpdate_Click hid it.
        /// </summary>
        private void appendText(string txtEn, string txtFi) {
            this.txtInfo.Visible = true;
            string txt = "";
            if (this.txtInfo.Text != "") txt = Environment.NewLine;

            if (setLang == "Suomi") {
                this.txtInfo.AppendText(txt + txtFi);
            } else {
                this.txtInfo.AppendText(txt + txtEn);
            }
        }

        /// <summary>
        /// Replaces the progress box text, unlike appendProgress which adds a line.
        /// </summary>
        void setProgress(string txtEn, string txtFi) {
            if (setLang == "Suomi") {
                this.txtProgress.Text = txtFi;
            } else {
                this.txtProgress.Text = txtEn;
            }
        }

        void appendProgressAsync(string txtEn, string txtFi) {
            Action action = new Action(() => { appendProgress(txtEn, txtFi); });
            Invoke(action);
        }

        /// <summary>
        /// Same leading-newline rule as appendText, applied to the download progress box.
        /// </summary>
        private void appendProgress(string txtEn, string txtFi) {
            string txt = "";
            if (this.txtProgress.Text != "") txt = Environment.NewLine;

            if (setLang == "Suomi") {
                this.txtProgress.AppendText(txt + txtFi);
            } else {
                this.txtProgress.AppendText(txt + txtEn);
            }
        }

        /// <summary>
        /// Called from the check thread once a newer version with something to download is found.
        /// </summary>
        void enableUpdateAsync() {
            Action action = new Action(() => { this.enableUpdate(); });
            Invoke(action);
        }

        private void enableUpdate() {
            this.btnUpdate.Enabled = true;
        }

        /// <summary>
        /// When this updater closed FlickFetch, it starts flickfetch.exe again, if present, before
        /// closing the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            if (appClosed) if (File.Exists(fileApp)) Process.Start(fileApp);
            this.Close();
        }

        /// <summary>
        /// The button caption selects the path. "Update" or "Päivitä" means a first run: switch to
        /// the progress view and call getUpdate, which closes FlickFetch before downloading. Any
        /// other caption is the Retry state set after a failure: reset the bars, counters, colours
        /// and error flag, restore the caption, then rerun backgroundWorker1 directly without
        /// closing FlickFetch again.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e) {
            if (this.btnUpdate.Text == "Päivitä" || this.btnUpdate.Text == "Update") {
                this.labelCurVer.Visible = false; this.labelNewVer.Visible = false;
                this.textBox1.Visible = false; this.txtInfo.Visible = false;
                this.panelControls.Visible = true;

                if (!force) this.setTopic("Installing update", "Asennetaan päivitystä");
                this.labelFileNumber.Text = "";

                this.btnUpdate.Enabled = false;
                this.btnCancel.Focus();

                // Provisional maximum; the download loop replaces it with totalsize in bytes.
                this.progressAllFiles.Maximum = files.Count();

                this.getUpdate();
            } else {
                this.btnUpdate.Text = s("Update", "Päivitä");
                if (!force) this.setTopic("Installing update", "Asennetaan päivitystä");
                this.labelFileNumber.Text = "";
                this.txtProgress.Clear();
                this.btnUpdate.Enabled = false;
                this.btnCancel.Focus();
                this.labelFileName.Text = "0%";
                this.labelAllFilesPercent.Text = "0%";
                this.progressFile.ForeColor = Color.Green;
                this.progressAllFiles.ForeColor = Color.Green;
                this.error = false;
                this.btnUpdate.Enabled = false;
                this.btnCancel.Focus();
                this.progressFile.Value = 0;
                this.progressAllFiles.Value = 0;
                // Restarts at zero because the whole file list is fetched again.
                this.totalsizeDownloaded = 0;
                this.backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Replaces file with fileTemp when isNew(fileTemp) is true; otherwise discards fileTemp.
        /// Both names resolve in the working directory.
        /// </summary>
        private void copyTemp(string fileTemp, string file) {
            if (isNew(fileTemp)) {
                if (File.Exists(file)) File.Delete(file);
                File.Move(fileTemp, file);
            } else {
                if (File.Exists(fileTemp)) File.Delete(fileTemp);
            }
        }

        /// <summary>
        /// Same replacement without any version test; the target is deleted first because File.Move
        /// fails when the destination exists.
        /// </summary>
        private void copyTempAlways(string fileTemp, string file) {
            if (File.Exists(file)) File.Delete(file);
            File.Move(fileTemp, file);
        }

        /// <summary>
        /// Rebuilds ffmpeg.exe by appending the eleven _ffmpeg.NNN.part files, in numeric order,
        /// into one stream, then deletes the parts. The old ffmpeg.exe is deleted first because
        /// File.OpenWrite does not truncate an existing file. A failure while joining is reported
        /// only in debug mode, and the parts are still deleted afterwards.
        /// </summary>
        private void copyTempFfmpeg() {
            if (File.Exists("ffmpeg.exe")) File.Delete("ffmpeg.exe");
            List<string> files = new List<string>() { "_ffmpeg.001.part", "_ffmpeg.002.part", "_ffmpeg.003.part", "_ffmpeg.004.part", "_ffmpeg.005.part", "_ffmpeg.006.part", "_ffmpeg.007.part", "_ffmpeg.008.part", "_ffmpeg.009.part", "_ffmpeg.010.part", "_ffmpeg.011.part" };
            string target = "ffmpeg.exe";
            try {
                using (Stream output = File.OpenWrite(target)) {
                    foreach (string file in files) {
                        Console.WriteLine(file);
                        using (Stream input = File.OpenRead(file)) {
                            input.CopyTo(output);
                        }
                    }
                }
            } catch (Exception e) {
                string txt = "er01: " + e.Message + e.StackTrace;
                if (debug) appendProgressAsync(txt, txt);
            }
            try {
                foreach (string file in files) {
                    if (File.Exists(file)) File.Delete(file);
                }
            } catch (Exception e) {
                string txt = "er02: " + e.Message + e.StackTrace;
                if (debug) appendProgressAsync(txt, txt);
            }
        } 

        /// <summary>
        /// Compares fileTemp's product version with newVerFF after removing dots and reading both
        /// as integers: "1.2.3" becomes 123 and "1.3.0" becomes 130, so 123 &lt; 130 returns true.
        /// </summary>
        private bool isNew(string fileTemp) {
            int curver = Convert.ToInt32(getVer(fileTemp).Replace(".", ""));
            int newver = Convert.ToInt32(newVerFF.Replace(".", ""));

            if (curver < newver) return true; else return false;
        }

        /// <summary>
        /// Same digit-joining comparison between two files' product versions; true when fileTemp's
        /// number is larger.
        /// </summary>
        private bool isNewer(string file, string fileTemp) {
            int curver = Convert.ToInt32(getVer(file).Replace(".", ""));
            int newver = Convert.ToInt32(getVer(fileTemp).Replace(".", ""));

            if (newver > curver) return true; else return false;
        }

        /// <summary>
        /// MD5 of the file as 32 uppercase hex digits without dashes, e.g. bytes AB 01 give "AB01".
        /// Returns null when the file is missing or cannot be read, so such a file never equals a
        /// listed hash. The list must use uppercase too, since callers compare with ordinal string
        /// equality.
        /// </summary>
        private string getHashFromFile(string file) {
            try {
                if (File.Exists(file)) {
                    using (var md5 = MD5.Create())  {
                        using (var stream = File.OpenRead(file)) {
                            return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
                        }
                    }
                } else {
                    return null;
                }
            } catch (Exception e) {
                string txt = "er09: " + e.Message + e.StackTrace;
                if (debug) appendProgressAsync(txt, txt);
                return null;
            }
        }

        /// <summary>
        /// Parses lines of the form name|hash into a dictionary; text after a second '|' is
        /// ignored. A line without '|', such as an empty line in the middle, or a repeated name
        /// throws inside the try, and the whole result becomes null rather than a partial map.
        /// </summary>
        private Dictionary<string, string> getHashList(string filecontents) {
            Dictionary<string, string> fileHashList = new Dictionary<string, string>();
            try {
                using (StringReader reader = new StringReader(filecontents)) {
                    string line;
                    while ((line = reader.ReadLine()) != null) {
                        string fileName = line.Split('|')[0];
                        string fileHash = line.Split('|')[1];
                        fileHashList.Add(fileName, fileHash);
                    }
                }
            } catch (Exception e) {
                string txt = "er03: " + e.Message + e.StackTrace;
                if (debug) appendProgressAsync(txt, txt);
                return null;
            }
            return fileHashList;
        }

        /// <summary>
        /// Same line format; keeps a name when it passes isInAppDir and its local MD5 differs from
        /// the listed hash, so missing files are included. Names are hashed relative to the working
        /// directory, which is the app folder, and any bad line makes the result null.
        /// </summary>
        private List<string> getFileList(string filecontents) {
            List<string> fileList = new List<string>();
            try {
                using (StringReader reader = new StringReader(filecontents)) {
                    string line;
                    while ((line = reader.ReadLine()) != null) {
                        string fileName = line.Split('|')[0];
                        string fileHash = line.Split('|')[1];
                        if (!isInAppDir(fileName)) continue;
                        string curHash = getHashFromFile(fileName);
                        if (fileHash != curHash) fileList.Add(fileName);
                    }
                }
            } catch (Exception e) {
                string txt = "er04: " + e.Message + e.StackTrace;
                if (debug) appendProgressAsync(txt, txt);
                return null;
            }
            return fileList;
        }

        /// <summary>
        /// True only when the name, "_" + name and "_old_" + name all resolve inside appDir. The
        /// base gets one trailing separator, so with appDir C:\App a path in C:\App2 fails the
        /// prefix test, and "..\x.dll" resolves outside and fails. The comparison ignores case, and
        /// any exception from path parsing counts as outside.
        /// </summary>
        private bool isInAppDir(string fileName) {
            try {
                string baseDir = Path.GetFullPath(appDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                foreach (string name in new[] { fileName, "_" + fileName, "_old_" + fileName }) {
                    string full = Path.GetFullPath(Path.Combine(appDir, name));
                    if (!full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)) return false;
                }
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Installs one downloaded file after re-checking the hash of "_" + file: the current file
        /// moves to "_old_" + file and the temp copy takes its name. For update.exe the hash is
        /// checked but nothing is moved, so its temp copy stays in place. Returns false on a
        /// mismatch or when a move fails.
        /// </summary>
        private bool renameCopied(string file) {
            string fileTemp = "_" + file;
            string fileOld = "_old_" + file;

            string hashTemp = getHashFromFile(fileTemp);
            string hashFile = this.hashs[file];

            if (hashTemp == hashFile) {
                if (file != "update.exe") {
                    try {
                        // Any stale backup is removed first because File.Move fails when the
                        // target exists.
                        if (File.Exists(fileOld)) File.Delete(fileOld);
                        if (File.Exists(file)) File.Move(file, fileOld);
                        File.Move(fileTemp, file);
                    } catch (Exception e) {
                        string txt = "er05: " + e.Message + e.StackTrace;
                        if (debug) appendProgressAsync(txt, txt);
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Confirms the installed file now matches the list before removing its "_old_" backup; a
        /// mismatch keeps the backup and returns false. Names containing update.exe have no backup
        /// from renameCopied and are skipped.
        /// </summary>
        private bool deleteOld(string file) {
            string fileOld = "_old_" + file;

            string hashFile = getHashFromFile(file);
            string hashServ = this.hashs[file];

            if (hashFile == hashServ) {
                if (!file.Contains("update.exe")) {
                    try {
                        if (File.Exists(fileOld)) File.Delete(fileOld);
                    } catch (Exception e) {
                        string txt = "er06: " + e.Message + e.StackTrace;
                        if (debug) appendProgressAsync(txt, txt);
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the downloaded temp copy's hash equals the listed one; a missing temp file
        /// hashes to null and fails.
        /// </summary>
        private bool checkCopied(string file) {
            string fileTemp = "_" + file;

            string hashTemp = getHashFromFile(fileTemp);
            string hashServ = this.hashs[file];

            if (hashTemp == hashServ) {
                return true;
            }
            return false;
        }

        private void checkUpdate() {
            this.backgroundWorker2.RunWorkerAsync();
        }
                
        /// <summary>
        /// Runs on a worker thread. Tries the primary server's three text resources first; if any
        /// request throws, it reports no connection and reads the same keys, plus a homepage and a
        /// server address, from the fallback source. Files are listed, sized and offered only after
        /// the primary requests succeed, so after a fallback the notes appear but Update stays
        /// disabled.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e) {
            using (var client = new CustomWebClient()) {
                appendProgressAsync("Checking files...", "Tarkistetaan tiedostoja...");
                string pastebinAddress = Server.GetPastebinAddress();
                string updateHistory = "";
                string fileHashListContents = "";

                bool success;
                try {
                    client.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                    updateHistory = client.DownloadString(Server.GetAddressNfo() + "ffverinfo");

                    client.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                    newVerFF = client.DownloadString(Server.GetAddressNfo() + "ffver");

                    client.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                    fileHashListContents = client.DownloadString(Server.GetAddressNfo() + "md5_ff");

                    // The label is set through Invoke because this code runs off the UI thread.
                    Action action = new Action(() => {
                        linkLabel1.Text = Server.GetAddress();
                    });
                    Invoke(action);
                    success = true;
                } catch {
                    success = false;
                }

                if (!success) {
                    setLabelAsync("No connection to FlickFetch server!", "Ei yhteyttä FlickFetchin palvelimeen!");
                    client.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                    string contents = client.DownloadString(pastebinAddress);
                    updateHistory = Server.ParsePastebin(contents, "ffverinfo");
                    newVerFF = Server.ParsePastebin(contents, "ffver");
                    fileHashListContents = Server.ParsePastebin(contents, "md5_ff");
                    homepageAddress = Server.ParsePastebin(contents, "ffaddr");
                    string serverAddress = Server.ParsePastebin(contents, "ffserver");
                    // Only values containing http replace the link text and the server address.
                    if (homepageAddress.Contains("http")) {
                        Action action = new Action(() => {
                            linkLabel1.Text = homepageAddress;
                        });
                        Invoke(action);
                    }
                    if (serverAddress.Contains("http")) Server.SetAddress(serverAddress);
                }

                // Notes are shown on both the success and the fallback path, but not in force
                // mode, whose view hides them.
                if (!force) setUpdateHistoryAsync(updateHistory);

                if (success) {
                    files = getFileList(fileHashListContents);
                    hashs = getHashList(fileHashListContents);

                    // The extra list's names and hashes are appended to the same collections, so
                    // its files download in the same pass.
                    if (downloaders) {
                        client.Headers.Add("Content-Type", "text/html; charset=UTF-8");
                        fileHashListContents = client.DownloadString(Server.GetAddressNfo() + "md5_dl");
                        files.AddRange(getFileList(fileHashListContents));
                        Dictionary<string, string> hashListDownloaders = new Dictionary<string, string>();
                        hashListDownloaders = getHashList(fileHashListContents);
                        foreach (KeyValuePair<string, string> kvp in hashListDownloaders) {
                            this.hashs.Add(kvp.Key, kvp.Value);
                        }
                    }

                    // An empty server address disables automatic updates, even when files differ.
                    if (Server.GetAddress() != "") {
                        totalsize = 0;
                        foreach (string fileName in files) {
                            // The server stores each file with its last character replaced by "_",
                            // so "flickfetch.exe" is fetched as "flickfetch.ex_". A HEAD request
                            // with a 10-second timeout reads just the size; a missing or
                            // unparseable Content-Length adds nothing.
                            WebRequest req = WebRequest.Create(Server.GetAddressApp() + fileName.Substring(0, fileName.Length - 1) + "_");
                            req.Timeout = 10000;
                            req.Method = "HEAD";
                            using (WebResponse resp = req.GetResponse()) {
                                int ContentLength;
                                if (int.TryParse(resp.Headers.Get("Content-Length"), out ContentLength)) {
                                    totalsize += ContentLength;
                                }
                            }
                        }
                        bool newavail = false;
                        // Update is offered when no installed version exists or its dot-stripped
                        // number is smaller, and there is something to download: with 1.4.2
                        // installed and 1.5.0 listed, 142 < 150, and a totalsize above zero
                        // enables the button.
                        if ((currentVerFF == null || Convert.ToInt32(currentVerFF.Replace(".", "")) < Convert.ToInt32(newVerFF.Replace(".", ""))) && totalsize > 0) {
                            newavail = true;
                            enableUpdateAsync();
                        }
                        if (debug) updateHistory = "+ + + + + debug-mode + + + + +" + Environment.NewLine + Environment.NewLine + updateHistory;
                        if (!force) { 
                            if (newavail) {
                                setLabelColorAsync(Color.SteelBlue);
                                setLabelAsync("New version available! (v" + newVerFF + ")", "Uusi versio saatavilla! (v" + newVerFF + ")");
                            } else {
                                setLabelAsync("No new updates available", "Ei uusia päivityksiä saatavilla");
                            }
                        } else {
                            // Force mode starts the download right away through clickGetAsync,
                            // without the version test.
                            clickGetAsync();
                        }
                    } else {
                        setLabelAsync("Automatic updates not available", "Automaattipäivitykset ei käytössä");
                        if (force) setTextAsync("Unable to retrieve missing files.", "Puuttuvien tiedostojen haku epäonnistui.");
                    }
                }
            }
        }

        
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            
        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
        }


        /// <summary>
        /// Runs on the UI thread: closes each flickfetch process whose executable lives in appDir
        /// by asking its main window to close and waiting until it exits, which blocks the UI
        /// meanwhile. Instances in other folders are left running. An exception, such as one from
        /// reading another process's module path, is reported in the notes box, and the download
        /// still starts.
        /// </summary>
        private void getUpdate() {
            appendProgress("Closing FlickFetch...", "Suljetaan FlickFetch...");
            try {
                foreach (Process p in Process.GetProcessesByName("flickfetch")) {
                    if (Path.GetDirectoryName(p.MainModule.FileName) == appDir) {
                        p.CloseMainWindow();
                        p.WaitForExit();
                        p.Dispose();
                        appClosed = true;
                    }
                }
            } catch (Exception e) {
                appendTextAsync("Error: " + e.Message + e.StackTrace, "Virhe: " + e.Message + e.StackTrace);
            }
            this.backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Downloads each listed file to "_" + name in appDir, in list order. For each file a GET
        /// response supplies Content-Length, then the body is streamed into a buffer of that size;
        /// after every read the labels and both bars update through a synchronous Invoke. Once a
        /// file's stream ends its hash is checked; on a mismatch CancelAsync makes the next loop
        /// check stop. Any exception sets error and ends the loop.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            try {
                BackgroundWorker worker = sender as BackgroundWorker;
                appendProgressAsync("Connecting to server...", "Yhdistetään palvelimeen...");
                int fNumber = 0;
                foreach (string fileName in files) {
                    if (worker.CancellationPending) {
                        e.Cancel = true;
                        break;
                    }

                    // Same server-side naming rule as the size check: the last character is
                    // swapped for "_".
                    string fileNameS = fileName.Substring(0, fileName.Length - 1) + "_";
                    string fileNameSave = "_" + fileName;

                    // This request is used only for its Content-Length, which sizes the buffer and
                    // the per-file bar; the body is read by the separate OpenRead below.
                    HttpWebResponse response2 = (HttpWebResponse)WebRequest.Create(Server.GetAddressApp() + fileNameS).GetResponse();
                    response2.Close();
                    long size = response2.ContentLength;
                    long size2 = 0;

                    // fNumber is captured, and because Invoke waits for the UI thread the lambda
                    // sees this iteration's value. The first file's empty append adds a blank line
                    // after the connecting message.
                    Action action = new Action(() => {
                        if (fNumber == 0) { appendProgress("", ""); }
                        appendProgress("Downloading: " + fileName + "...", "Ladataan: " + fileName + "...");
                        this.labelFileNumber.Text = s("File: ","Tiedosto: ")+ Convert.ToString(fNumber + 1) + "/" + Convert.ToString(files.Count());
                    });
                    Invoke(action);

                    using (var client = new WebClient()) {
                        using (Stream streamRemote = client.OpenRead(Server.GetAddressApp() + fileNameS)) {
                            using (Stream streamLocal = new FileStream(Path.Combine(appDir, fileNameSave), FileMode.Create, FileAccess.Write, FileShare.None)) {
                                int byteSize = 0;
                                byte[] downBuffer = new byte[size];
                                while ((byteSize = streamRemote.Read(downBuffer, 0, downBuffer.Length)) > 0) {
                                    // Cancelling mid-file leaves a partial temp file, whose path
                                    // is kept in cancelledFile.
                                    if (worker.CancellationPending) {
                                        cancelledFile = Path.Combine(appDir, fileNameSave);
                                        e.Cancel = true;
                                        break;
                                    }
                                    else {
                                        streamLocal.Write(downBuffer, 0, byteSize);
                                        size2 += byteSize;
                                        double position = size2;
                                        double length = downBuffer.Length;
                                        double downloadedM = Math.Round((position / 1024 / 1024), 2);
                                        double totalM = Math.Round((length / 1024 / 1024), 2);

                                        double downloadedM2 = Math.Round(((position + totalsizeDownloaded) / 1024 / 1024), 2);
                                        double totalM2 = Math.Round(totalsize / 1024d / 1024d, 2);
                                        
                                        // Overall fraction is (bytes of this file so far + bytes
                                        // of finished files) / totalsize. With 2 MB read here, 3
                                        // MB finished and 10 MB in total, sum is 0.5 and the label
                                        // reads 50%.
                                        double sum = (position + (double)totalsizeDownloaded) / (double)totalsize;
                                        int allPercentage = (int)(sum * 100);

                                        Action action2 = new Action(() => {
                                            string unit = s(" MB", " Mt");
                                            string s1 = s("Downloaded: ", "Ladattu: ");
                                            string s2 = s("Size: ", "Koko: ");

                                            this.labelFileSize.Text = s1 + downloadedM.ToString("0.00") + unit;
                                            this.labelFilesSize.Text = s1 + downloadedM2.ToString("0.00") + unit;
                                            this.labelFileSizeTotal.Text = s2 + totalM.ToString("0.00") + unit;
                                            this.labelFilesSizeTotal.Text = s2 + totalM2.ToString("0.00") + unit;

                                            // The per-file bar uses the byte length as Maximum and
                                            // the bytes read as Value; the overall bar does the
                                            // same with totalsize.
                                            this.progressFile.Maximum = (int)length;
                                            this.progressFile.Value = (int)position;
                                            this.labelAllFilesPercent.Text = allPercentage + "%";
                                            this.progressAllFiles.Maximum = (int)totalsize;
                                            this.progressAllFiles.Value = (int)(position + totalsizeDownloaded);
                                            this.labelFileName.Text = fileName;
                                        });
                                        Invoke(action2);
                                    }
                                }
                                streamLocal.Close();
                            }
                            streamRemote.Close();
                        }
                        
                    }
                    // The declared length, not the counted bytes, is added, so the next file's
                    // overall figures start from this file's full size.
                    totalsizeDownloaded = totalsizeDownloaded + size;
                    fNumber++;
                    // The hash check runs right after the file is written, before the next
                    // download starts.
                    if (!(checkCopied(fileName))) {
                        this.setRedAsync();
                        this.error = true;
                        this.backgroundWorker1.CancelAsync();
                    }
                }
            } catch (Exception ex) {
                error = true;
                appendProgressAsync("Error: " + ex.Message, "Virhe: " + ex.Message);
            }
        }
        
        /// <summary>
        /// Maps a reported percentage to the file bar and its label.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            this.progressFile.Value = e.ProgressPercentage;
            this.labelFileName.Text = e.ProgressPercentage + "%";
        }

        /// <summary>
        /// Runs on the UI thread after the download loop. Without an error, renameCopied swaps in
        /// each temp copy in list order, stopping at the first failure; backups are deleted only
        /// after every rename succeeded, and deleteOld's results are not checked. A failed rename
        /// leaves already swapped files in place and switches to the abort state, whose Retry
        /// caption sends the next click down btnUpdate_Click's retry path.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (!error) {
                bool r = true;
                foreach (string fileName in files) {
                    r = renameCopied(fileName);
                    if (!r) break;
                }
                if (r) foreach (string fileName in files) {
                    deleteOld(fileName);
                }
                if (!r) error = true;
            }
            if (!error) {
                if (!force) {
                    appendProgress("\r\nAll files downloaded. FlickFetch is now updated to new version.", "\r\nKaikki tiedostot ladattu. FlickFetch on nyt päivitetty uuteen versioon.");
                    setTopic("Update completed", "Päivitys valmis");
                } else {
                    appendProgress("\r\nAll files downloaded.", "\r\nKaikki tiedostot ladattu.");
                    setTopic("Missing files retrieved", "Puuttuvat tiedostot haettu");
                }
                
            } else {
                appendProgress("\r\nUpdate aborted: downloaded file is corrupted.", "\r\nPäivitys keskeytetty: ladattu tiedosto on viallinen.");
                appendProgress("Be sure that your antivirus software does not interfere with FlickFetch updater. If update keeps failing, download and install new version from: " + Server.GetAddress(), "Varmista ettei virustorjuntaohjelmisto sekaannu FlickFetchin päivitykseen. Jos päivitys ei millään onnistu, lataa ja asenna uusi versio osoitteesta: " + Server.GetAddress());
                setTopic("Update aborted", "Päivitys keskeytetty");
                this.btnUpdate.Text = s("Retry", "Yritä uudestaan");
                this.btnUpdate.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdater));
            this.panelControls = new System.Windows.Forms.Panel();
            this.labelFilesSizeTotal = new System.Windows.Forms.Label();
            this.labelFileSizeTotal = new System.Windows.Forms.Label();
            this.labelFilesSize = new System.Windows.Forms.Label();
            this.labelFileSize = new System.Windows.Forms.Label();
            this.txtProgress = new System.Windows.Forms.TextBox();
            this.labelAllFilesPercent = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelFileNumber = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelNewVer = new System.Windows.Forms.Label();
            this.labelCurVer = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtInfo = new System.Windows.Forms.RichTextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelConnecting = new System.Windows.Forms.Label();
            this.panelControls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.panelControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControls.Controls.Add(this.labelFilesSizeTotal);
            this.panelControls.Controls.Add(this.labelFileSizeTotal);
            this.panelControls.Controls.Add(this.labelFilesSize);
            this.panelControls.Controls.Add(this.labelFileSize);
            this.panelControls.Controls.Add(this.txtProgress);
            this.panelControls.Controls.Add(this.labelAllFilesPercent);
            this.panelControls.Controls.Add(this.labelFileName);
            this.panelControls.Controls.Add(this.labelFileNumber);
            this.panelControls.Controls.Add(this.labelStatus);
            this.panelControls.Controls.Add(this.labelFile);
            this.panelControls.Location = new System.Drawing.Point(0, 54);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(623, 337);
            this.panelControls.TabIndex = 2;
            // 
            // labelFilesSizeTotal
            // 
            this.labelFilesSizeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFilesSizeTotal.Location = new System.Drawing.Point(429, 142);
            this.labelFilesSizeTotal.Name = "labelFilesSizeTotal";
            this.labelFilesSizeTotal.Size = new System.Drawing.Size(172, 13);
            this.labelFilesSizeTotal.TabIndex = 12;
            this.labelFilesSizeTotal.Text = "labelFilesSizeTotal";
            this.labelFilesSizeTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFileSizeTotal
            // 
            this.labelFileSizeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFileSizeTotal.Location = new System.Drawing.Point(426, 65);
            this.labelFileSizeTotal.Name = "labelFileSizeTotal";
            this.labelFileSizeTotal.Size = new System.Drawing.Size(175, 13);
            this.labelFileSizeTotal.TabIndex = 11;
            this.labelFileSizeTotal.Text = "labelFileSizeTotal";
            this.labelFileSizeTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFilesSize
            // 
            this.labelFilesSize.Location = new System.Drawing.Point(19, 142);
            this.labelFilesSize.Name = "labelFilesSize";
            this.labelFilesSize.Size = new System.Drawing.Size(184, 13);
            this.labelFilesSize.TabIndex = 10;
            this.labelFilesSize.Text = "labelFilesSize";
            // 
            // labelFileSize
            // 
            this.labelFileSize.Location = new System.Drawing.Point(19, 65);
            this.labelFileSize.Name = "labelFileSize";
            this.labelFileSize.Size = new System.Drawing.Size(184, 13);
            this.labelFileSize.TabIndex = 9;
            this.labelFileSize.Text = "labelFileSize";
            // 
            // txtProgress
            // 
            this.txtProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProgress.BackColor = System.Drawing.SystemColors.Window;
            this.txtProgress.Location = new System.Drawing.Point(22, 177);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgress.Size = new System.Drawing.Size(579, 142);
            this.txtProgress.TabIndex = 8;
            // 
            // labelAllFilesPercent
            // 
            this.labelAllFilesPercent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelAllFilesPercent.Location = new System.Drawing.Point(234, 97);
            this.labelAllFilesPercent.Name = "labelAllFilesPercent";
            this.labelAllFilesPercent.Size = new System.Drawing.Size(155, 13);
            this.labelAllFilesPercent.TabIndex = 7;
            this.labelAllFilesPercent.Text = "0%";
            this.labelAllFilesPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelFileName
            // 
            this.labelFileName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelFileName.Location = new System.Drawing.Point(145, 19);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(333, 13);
            this.labelFileName.TabIndex = 6;
            this.labelFileName.Text = "labelFileName";
            this.labelFileName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelFileNumber
            // 
            this.labelFileNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFileNumber.Location = new System.Drawing.Point(501, 19);
            this.labelFileNumber.Name = "labelFileNumber";
            this.labelFileNumber.Size = new System.Drawing.Size(100, 13);
            this.labelFileNumber.TabIndex = 4;
            this.labelFileNumber.Text = "2 / 6";
            this.labelFileNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(19, 97);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(80, 13);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "Päivityksen tila:";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(19, 19);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(101, 13);
            this.labelFile.TabIndex = 2;
            this.labelFile.Text = "Ladataan tiedostoa:";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(501, 460);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(22, 460);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelNewVer);
            this.panel1.Controls.Add(this.labelCurVer);
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(623, 51);
            this.panel1.TabIndex = 23;
            // 
            // labelNewVer
            // 
            this.labelNewVer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelNewVer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewVer.Location = new System.Drawing.Point(181, 16);
            this.labelNewVer.Name = "labelNewVer";
            this.labelNewVer.Size = new System.Drawing.Size(260, 19);
            this.labelNewVer.TabIndex = 2;
            this.labelNewVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNewVer.UseMnemonic = false;
            this.labelNewVer.Visible = false;
            // 
            // labelCurVer
            // 
            this.labelCurVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurVer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurVer.Location = new System.Drawing.Point(504, 16);
            this.labelCurVer.Name = "labelCurVer";
            this.labelCurVer.Size = new System.Drawing.Size(97, 19);
            this.labelCurVer.TabIndex = 1;
            this.labelCurVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCurVer.UseMnemonic = false;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(21, 18);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(48, 15);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Update";
            this.labelName.UseMnemonic = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(22, 74);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(579, 299);
            this.textBox1.TabIndex = 24;
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfo.BackColor = System.Drawing.SystemColors.Window;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfo.Location = new System.Drawing.Point(24, 76);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new System.Drawing.Size(575, 295);
            this.txtInfo.TabIndex = 13;
            this.txtInfo.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.SteelBlue;
            this.linkLabel1.Location = new System.Drawing.Point(158, 391);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(441, 15);
            this.linkLabel1.TabIndex = 25;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel2.LinkColor = System.Drawing.Color.SteelBlue;
            this.linkLabel2.Location = new System.Drawing.Point(158, 412);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(441, 15);
            this.linkLabel2.TabIndex = 26;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "linkLabel2";
            this.linkLabel2.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label1.Location = new System.Drawing.Point(21, 391);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 27;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label2.Location = new System.Drawing.Point(21, 412);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 15);
            this.label2.TabIndex = 28;
            this.label2.Text = "label2";
            // 
            // labelConnecting
            // 
            this.labelConnecting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConnecting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnecting.Location = new System.Drawing.Point(128, 462);
            this.labelConnecting.Name = "labelConnecting";
            this.labelConnecting.Size = new System.Drawing.Size(367, 19);
            this.labelConnecting.TabIndex = 29;
            this.labelConnecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelConnecting.UseMnemonic = false;
            // 
            // FormUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(623, 496);
            this.Controls.Add(this.labelConnecting);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 440);
            this.Name = "FormUpdater";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update";
            this.Shown += new System.EventHandler(this.FormUpdater_Shown);
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container for components; Dispose releases it when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelControls;
        private System.Windows.Forms.Label labelAllFilesPercent;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TextBox txtProgress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelFileNumber;
        /// <summary>
        /// backgroundWorker1 downloads the files and backgroundWorker2 runs the update check; both
        /// have their handlers wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.Windows.Forms.Label labelFileSize;
        private System.Windows.Forms.Label labelFilesSize;
        private System.Windows.Forms.Label labelFilesSizeTotal;
        private System.Windows.Forms.Label labelFileSizeTotal;
        /// <summary>
        /// Bordered multiline box placed just behind txtInfo, which is borderless and inset by two
        /// pixels; the code shows and hides the two together.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RichTextBox txtInfo;
        private System.Windows.Forms.Label labelCurVer;
        private System.Windows.Forms.Label labelNewVer;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelConnecting;
    }
}
