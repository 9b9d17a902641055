namespace Downloader {
    partial class FormDownloader {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloader));
            this.txtConsole = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelProgress = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelName = new System.Windows.Forms.Label();
            this.checkClose = new System.Windows.Forms.CheckBox();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.checkShowConsole = new System.Windows.Forms.CheckBox();
            this.labelTimeElapsed = new System.Windows.Forms.Label();
            this.labelTimeLeft = new System.Windows.Forms.Label();
            this.labelPercent = new System.Windows.Forms.Label();
            this.timerBatch = new System.Windows.Forms.Timer(this.components);
            this.labelSize = new System.Windows.Forms.Label();
            this.labelSizeTotal = new System.Windows.Forms.Label();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.labelTimestamp = new System.Windows.Forms.Label();
            this.labelRetry = new System.Windows.Forms.Label();
            this.timerLive = new System.Windows.Forms.Timer(this.components);
            this.timerRep = new System.Windows.Forms.Timer(this.components);
            this.checkIgnoreProgress = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtConsole
            // 
            this.txtConsole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsole.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsole.Location = new System.Drawing.Point(24, 179);
            this.txtConsole.Multiline = true;
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConsole.Size = new System.Drawing.Size(534, 187);
            this.txtConsole.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(458, 398);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelProgress
            // 
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelProgress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelProgress.Location = new System.Drawing.Point(21, 156);
            this.labelProgress.MaximumSize = new System.Drawing.Size(534, 16);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(401, 13);
            this.labelProgress.TabIndex = 7;
            this.labelProgress.Text = "Connecting...";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(586, 51);
            this.panel1.TabIndex = 10;
            // 
            // labelName
            // 
            this.labelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(21, 18);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(537, 15);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            this.labelName.UseMnemonic = false;
            // 
            // checkClose
            // 
            this.checkClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkClose.AutoSize = true;
            this.checkClose.Location = new System.Drawing.Point(162, 393);
            this.checkClose.Name = "checkClose";
            this.checkClose.Size = new System.Drawing.Size(133, 17);
            this.checkClose.TabIndex = 11;
            this.checkClose.Text = "Close when completed";
            this.checkClose.UseVisualStyleBackColor = true;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenFolder.Location = new System.Drawing.Point(24, 398);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(100, 23);
            this.btnOpenFolder.TabIndex = 12;
            this.btnOpenFolder.Text = "Open folder";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // checkShowConsole
            // 
            this.checkShowConsole.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkShowConsole.AutoSize = true;
            this.checkShowConsole.Location = new System.Drawing.Point(329, 393);
            this.checkShowConsole.Name = "checkShowConsole";
            this.checkShowConsole.Size = new System.Drawing.Size(93, 17);
            this.checkShowConsole.TabIndex = 13;
            this.checkShowConsole.Text = "Show console";
            this.checkShowConsole.UseVisualStyleBackColor = true;
            this.checkShowConsole.CheckedChanged += new System.EventHandler(this.checkShowConsole_CheckedChanged);
            // 
            // labelTimeElapsed
            // 
            this.labelTimeElapsed.Location = new System.Drawing.Point(21, 74);
            this.labelTimeElapsed.Name = "labelTimeElapsed";
            this.labelTimeElapsed.Size = new System.Drawing.Size(130, 15);
            this.labelTimeElapsed.TabIndex = 1;
            this.labelTimeElapsed.Text = "Time elapsed: 00:00:00";
            // 
            // labelTimeLeft
            // 
            this.labelTimeLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimeLeft.Location = new System.Drawing.Point(428, 74);
            this.labelTimeLeft.Name = "labelTimeLeft";
            this.labelTimeLeft.Size = new System.Drawing.Size(130, 15);
            this.labelTimeLeft.TabIndex = 14;
            this.labelTimeLeft.Text = "Time left: ----:----:----";
            this.labelTimeLeft.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPercent
            // 
            this.labelPercent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPercent.Location = new System.Drawing.Point(215, 74);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(154, 15);
            this.labelPercent.TabIndex = 15;
            this.labelPercent.Text = "Progress: 0,0%";
            this.labelPercent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timerBatch
            // 
            this.timerBatch.Tick += new System.EventHandler(this.timerBatch_Tick);
            // 
            // labelSize
            // 
            this.labelSize.Location = new System.Drawing.Point(21, 121);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(161, 13);
            this.labelSize.TabIndex = 16;
            this.labelSize.Text = "Downloaded: 0,00 MB";
            // 
            // labelSizeTotal
            // 
            this.labelSizeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSizeTotal.Location = new System.Drawing.Point(386, 121);
            this.labelSizeTotal.Name = "labelSizeTotal";
            this.labelSizeTotal.Size = new System.Drawing.Size(172, 15);
            this.labelSizeTotal.TabIndex = 17;
            this.labelSizeTotal.Text = "Estimated size: ---- MB";
            this.labelSizeTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timerProgress
            // 
            this.timerProgress.Interval = 500;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // labelTimestamp
            // 
            this.labelTimestamp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelTimestamp.Location = new System.Drawing.Point(202, 121);
            this.labelTimestamp.Name = "labelTimestamp";
            this.labelTimestamp.Size = new System.Drawing.Size(181, 15);
            this.labelTimestamp.TabIndex = 18;
            this.labelTimestamp.Text = "Timestamp: ----:----:----";
            this.labelTimestamp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRetry
            // 
            this.labelRetry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRetry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelRetry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRetry.Location = new System.Drawing.Point(431, 156);
            this.labelRetry.MaximumSize = new System.Drawing.Size(534, 16);
            this.labelRetry.Name = "labelRetry";
            this.labelRetry.Size = new System.Drawing.Size(127, 13);
            this.labelRetry.TabIndex = 19;
            this.labelRetry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timerLive
            // 
            this.timerLive.Enabled = true;
            this.timerLive.Interval = 500;
            this.timerLive.Tick += new System.EventHandler(this.timerLive_Tick);
            // 
            // timerRep
            // 
            this.timerRep.Enabled = true;
            this.timerRep.Interval = 500;
            this.timerRep.Tick += new System.EventHandler(this.timerReport_Tick);
            // 
            // checkIgnoreProgress
            // 
            this.checkIgnoreProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkIgnoreProgress.AutoSize = true;
            this.checkIgnoreProgress.Location = new System.Drawing.Point(162, 410);
            this.checkIgnoreProgress.Name = "checkIgnoreProgress";
            this.checkIgnoreProgress.Size = new System.Drawing.Size(153, 17);
            this.checkIgnoreProgress.TabIndex = 20;
            this.checkIgnoreProgress.Text = "Ignore progress information";
            this.checkIgnoreProgress.UseVisualStyleBackColor = true;
            // 
            // FormDownloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(585, 434);
            this.Controls.Add(this.checkIgnoreProgress);
            this.Controls.Add(this.labelRetry);
            this.Controls.Add(this.labelTimestamp);
            this.Controls.Add(this.labelSizeTotal);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.labelPercent);
            this.Controls.Add(this.labelTimeLeft);
            this.Controls.Add(this.labelTimeElapsed);
            this.Controls.Add(this.checkShowConsole);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.checkClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtConsole);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormDownloader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FlickFetch Downloader";
            this.Load += new System.EventHandler(this.FormDownloader_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDownloader_FormClosing);
            this.Shown += new System.EventHandler(this.FormDownloader_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FormDownloader_Layout);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtConsole;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.CheckBox checkClose;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.CheckBox checkShowConsole;
        private System.Windows.Forms.Label labelTimeElapsed;
        private System.Windows.Forms.Label labelTimeLeft;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.Timer timerBatch;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.Label labelSizeTotal;
        private System.Windows.Forms.Timer timerProgress;
        private System.Windows.Forms.Label labelTimestamp;
        private System.Windows.Forms.Label labelRetry;
        private System.Windows.Forms.Timer timerLive;
        private System.Windows.Forms.Timer timerRep;
        private System.Windows.Forms.CheckBox checkIgnoreProgress;
    }
}
