namespace FlickFetch
{
    partial class FormAddProgram
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddProgram));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtProgram = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTopic = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.numericAreenaQualityBitrate576 = new System.Windows.Forms.NumericUpDown();
            this.radioAreenaQualityResolution576 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.numericAreenaQualityBitrate1080 = new System.Windows.Forms.NumericUpDown();
            this.numericAreenaQualityBitrate720 = new System.Windows.Forms.NumericUpDown();
            this.numericAreenaQualityBitrate480 = new System.Windows.Forms.NumericUpDown();
            this.numericAreenaQualityBitrate360 = new System.Windows.Forms.NumericUpDown();
            this.labelAreenaResolution = new System.Windows.Forms.Label();
            this.radioAreenaQualityResolution1080 = new System.Windows.Forms.RadioButton();
            this.radioAreenaQualityResolution720 = new System.Windows.Forms.RadioButton();
            this.radioAreenaQualityResolution480 = new System.Windows.Forms.RadioButton();
            this.radioAreenaQualityResolution360 = new System.Windows.Forms.RadioButton();
            this.labelAreenaBitrate = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupCustomQualityAreena = new System.Windows.Forms.GroupBox();
            this.checkUseCustomQualityAreena = new System.Windows.Forms.CheckBox();
            this.btnGetSearchString = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate576)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate1080)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate720)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate480)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate360)).BeginInit();
            this.groupCustomQualityAreena.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(221, 490);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(302, 490);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtProgram
            // 
            this.txtProgram.Location = new System.Drawing.Point(74, 73);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Size = new System.Drawing.Size(303, 20);
            this.txtProgram.TabIndex = 0;
            this.txtProgram.TextChanged += new System.EventHandler(this.txtProgram_TextChanged);
            this.txtProgram.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(21, 76);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 1;
            this.labelName.Text = "Name:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(74, 105);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(303, 20);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.TextChanged += new System.EventHandler(this.txtAddress_TextChanged);
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(20, 108);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(48, 13);
            this.labelAddress.TabIndex = 3;
            this.labelAddress.Text = "Address:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelTopic);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 51);
            this.panel1.TabIndex = 11;
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new System.Drawing.Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new System.Drawing.Size(80, 15);
            this.labelTopic.TabIndex = 0;
            this.labelTopic.Text = "Add program";
            this.labelTopic.UseMnemonic = false;
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelInfo.Location = new System.Drawing.Point(21, 486);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(194, 28);
            this.labelInfo.TabIndex = 12;
            this.labelInfo.Text = "Program name will be retrieved automatically if left blank.";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(21, 140);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(39, 13);
            this.labelFolder.TabIndex = 13;
            this.labelFolder.Text = "Folder:";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(74, 137);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(303, 20);
            this.txtFolder.TabIndex = 2;
            this.txtFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolder_KeyPress);
            // 
            // numericAreenaQualityBitrate576
            // 
            this.numericAreenaQualityBitrate576.Location = new System.Drawing.Point(189, 112);
            this.numericAreenaQualityBitrate576.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate576.Name = "numericAreenaQualityBitrate576";
            this.numericAreenaQualityBitrate576.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate576.TabIndex = 51;
            this.numericAreenaQualityBitrate576.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericAreenaQualityBitrate576.ValueChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // radioAreenaQualityResolution576
            // 
            this.radioAreenaQualityResolution576.AutoSize = true;
            this.radioAreenaQualityResolution576.Location = new System.Drawing.Point(45, 112);
            this.radioAreenaQualityResolution576.Name = "radioAreenaQualityResolution576";
            this.radioAreenaQualityResolution576.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution576.TabIndex = 50;
            this.radioAreenaQualityResolution576.TabStop = true;
            this.radioAreenaQualityResolution576.Text = "576P";
            this.radioAreenaQualityResolution576.UseVisualStyleBackColor = true;
            this.radioAreenaQualityResolution576.CheckedChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(257, 114);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "kbps";
            // 
            // numericAreenaQualityBitrate1080
            // 
            this.numericAreenaQualityBitrate1080.Location = new System.Drawing.Point(189, 165);
            this.numericAreenaQualityBitrate1080.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate1080.Name = "numericAreenaQualityBitrate1080";
            this.numericAreenaQualityBitrate1080.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate1080.TabIndex = 48;
            this.numericAreenaQualityBitrate1080.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericAreenaQualityBitrate1080.ValueChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // numericAreenaQualityBitrate720
            // 
            this.numericAreenaQualityBitrate720.Location = new System.Drawing.Point(189, 138);
            this.numericAreenaQualityBitrate720.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate720.Name = "numericAreenaQualityBitrate720";
            this.numericAreenaQualityBitrate720.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate720.TabIndex = 47;
            this.numericAreenaQualityBitrate720.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericAreenaQualityBitrate720.ValueChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // numericAreenaQualityBitrate480
            // 
            this.numericAreenaQualityBitrate480.Location = new System.Drawing.Point(189, 86);
            this.numericAreenaQualityBitrate480.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate480.Name = "numericAreenaQualityBitrate480";
            this.numericAreenaQualityBitrate480.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate480.TabIndex = 46;
            this.numericAreenaQualityBitrate480.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericAreenaQualityBitrate480.ValueChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // numericAreenaQualityBitrate360
            // 
            this.numericAreenaQualityBitrate360.Location = new System.Drawing.Point(189, 59);
            this.numericAreenaQualityBitrate360.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate360.Name = "numericAreenaQualityBitrate360";
            this.numericAreenaQualityBitrate360.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate360.TabIndex = 35;
            this.numericAreenaQualityBitrate360.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericAreenaQualityBitrate360.ValueChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // labelAreenaResolution
            // 
            this.labelAreenaResolution.AutoSize = true;
            this.labelAreenaResolution.Location = new System.Drawing.Point(42, 35);
            this.labelAreenaResolution.Name = "labelAreenaResolution";
            this.labelAreenaResolution.Size = new System.Drawing.Size(102, 13);
            this.labelAreenaResolution.TabIndex = 45;
            this.labelAreenaResolution.Text = "Maximum resolution:";
            // 
            // radioAreenaQualityResolution1080
            // 
            this.radioAreenaQualityResolution1080.AutoSize = true;
            this.radioAreenaQualityResolution1080.Location = new System.Drawing.Point(45, 165);
            this.radioAreenaQualityResolution1080.Name = "radioAreenaQualityResolution1080";
            this.radioAreenaQualityResolution1080.Size = new System.Drawing.Size(56, 17);
            this.radioAreenaQualityResolution1080.TabIndex = 44;
            this.radioAreenaQualityResolution1080.TabStop = true;
            this.radioAreenaQualityResolution1080.Text = "1080P";
            this.radioAreenaQualityResolution1080.UseVisualStyleBackColor = true;
            this.radioAreenaQualityResolution1080.CheckedChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // radioAreenaQualityResolution720
            // 
            this.radioAreenaQualityResolution720.AutoSize = true;
            this.radioAreenaQualityResolution720.Location = new System.Drawing.Point(45, 138);
            this.radioAreenaQualityResolution720.Name = "radioAreenaQualityResolution720";
            this.radioAreenaQualityResolution720.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution720.TabIndex = 43;
            this.radioAreenaQualityResolution720.TabStop = true;
            this.radioAreenaQualityResolution720.Text = "720P";
            this.radioAreenaQualityResolution720.UseVisualStyleBackColor = true;
            this.radioAreenaQualityResolution720.CheckedChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // radioAreenaQualityResolution480
            // 
            this.radioAreenaQualityResolution480.AutoSize = true;
            this.radioAreenaQualityResolution480.Location = new System.Drawing.Point(45, 86);
            this.radioAreenaQualityResolution480.Name = "radioAreenaQualityResolution480";
            this.radioAreenaQualityResolution480.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution480.TabIndex = 42;
            this.radioAreenaQualityResolution480.TabStop = true;
            this.radioAreenaQualityResolution480.Text = "480P";
            this.radioAreenaQualityResolution480.UseVisualStyleBackColor = true;
            this.radioAreenaQualityResolution480.CheckedChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // radioAreenaQualityResolution360
            // 
            this.radioAreenaQualityResolution360.AutoSize = true;
            this.radioAreenaQualityResolution360.Location = new System.Drawing.Point(45, 59);
            this.radioAreenaQualityResolution360.Name = "radioAreenaQualityResolution360";
            this.radioAreenaQualityResolution360.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution360.TabIndex = 41;
            this.radioAreenaQualityResolution360.TabStop = true;
            this.radioAreenaQualityResolution360.Text = "360P";
            this.radioAreenaQualityResolution360.UseVisualStyleBackColor = true;
            this.radioAreenaQualityResolution360.CheckedChanged += new System.EventHandler(this.AreenaQualityChanged);
            // 
            // labelAreenaBitrate
            // 
            this.labelAreenaBitrate.AutoSize = true;
            this.labelAreenaBitrate.Location = new System.Drawing.Point(186, 35);
            this.labelAreenaBitrate.Name = "labelAreenaBitrate";
            this.labelAreenaBitrate.Size = new System.Drawing.Size(86, 13);
            this.labelAreenaBitrate.TabIndex = 40;
            this.labelAreenaBitrate.Text = "Maximum bitrate:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(257, 167);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "kbps";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(257, 140);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 13);
            this.label13.TabIndex = 38;
            this.label13.Text = "kbps";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(257, 88);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 37;
            this.label12.Text = "kbps";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(257, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 13);
            this.label11.TabIndex = 36;
            this.label11.Text = "kbps";
            // 
            // groupCustomQualityAreena
            // 
            this.groupCustomQualityAreena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupCustomQualityAreena.Controls.Add(this.labelAreenaBitrate);
            this.groupCustomQualityAreena.Controls.Add(this.numericAreenaQualityBitrate576);
            this.groupCustomQualityAreena.Controls.Add(this.label11);
            this.groupCustomQualityAreena.Controls.Add(this.radioAreenaQualityResolution576);
            this.groupCustomQualityAreena.Controls.Add(this.label12);
            this.groupCustomQualityAreena.Controls.Add(this.label7);
            this.groupCustomQualityAreena.Controls.Add(this.label13);
            this.groupCustomQualityAreena.Controls.Add(this.numericAreenaQualityBitrate1080);
            this.groupCustomQualityAreena.Controls.Add(this.label14);
            this.groupCustomQualityAreena.Controls.Add(this.numericAreenaQualityBitrate720);
            this.groupCustomQualityAreena.Controls.Add(this.radioAreenaQualityResolution360);
            this.groupCustomQualityAreena.Controls.Add(this.numericAreenaQualityBitrate480);
            this.groupCustomQualityAreena.Controls.Add(this.radioAreenaQualityResolution480);
            this.groupCustomQualityAreena.Controls.Add(this.numericAreenaQualityBitrate360);
            this.groupCustomQualityAreena.Controls.Add(this.radioAreenaQualityResolution720);
            this.groupCustomQualityAreena.Controls.Add(this.labelAreenaResolution);
            this.groupCustomQualityAreena.Controls.Add(this.radioAreenaQualityResolution1080);
            this.groupCustomQualityAreena.Location = new System.Drawing.Point(24, 243);
            this.groupCustomQualityAreena.Name = "groupCustomQualityAreena";
            this.groupCustomQualityAreena.Size = new System.Drawing.Size(353, 210);
            this.groupCustomQualityAreena.TabIndex = 52;
            this.groupCustomQualityAreena.TabStop = false;
            this.groupCustomQualityAreena.Text = "Quality settings (Areena only)";
            // 
            // checkUseCustomQualityAreena
            // 
            this.checkUseCustomQualityAreena.AutoSize = true;
            this.checkUseCustomQualityAreena.Enabled = false;
            this.checkUseCustomQualityAreena.Location = new System.Drawing.Point(74, 203);
            this.checkUseCustomQualityAreena.Name = "checkUseCustomQualityAreena";
            this.checkUseCustomQualityAreena.Size = new System.Drawing.Size(219, 17);
            this.checkUseCustomQualityAreena.TabIndex = 53;
            this.checkUseCustomQualityAreena.Text = "Use custom quality settings (Areena only)";
            this.checkUseCustomQualityAreena.UseVisualStyleBackColor = true;
            this.checkUseCustomQualityAreena.CheckedChanged += new System.EventHandler(this.checkUseCustomQualityAreena_CheckedChanged);
            // 
            // btnGetSearchString
            // 
            this.btnGetSearchString.Location = new System.Drawing.Point(74, 168);
            this.btnGetSearchString.Name = "btnGetSearchString";
            this.btnGetSearchString.Size = new System.Drawing.Size(303, 23);
            this.btnGetSearchString.TabIndex = 54;
            this.btnGetSearchString.Text = "Modify search string";
            this.btnGetSearchString.UseVisualStyleBackColor = true;
            this.btnGetSearchString.Click += new System.EventHandler(this.btnGetSearchString_Click);
            // 
            // FormAddProgram
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 526);
            this.Controls.Add(this.btnGetSearchString);
            this.Controls.Add(this.checkUseCustomQualityAreena);
            this.Controls.Add(this.groupCustomQualityAreena);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.txtProgram);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddProgram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Programs";
            this.Load += new System.EventHandler(this.FormAddProgram_Load);
            this.Shown += new System.EventHandler(this.FormAddProgram_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate576)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate1080)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate720)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate480)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAreenaQualityBitrate360)).EndInit();
            this.groupCustomQualityAreena.ResumeLayout(false);
            this.groupCustomQualityAreena.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox txtProgram;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTopic;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.NumericUpDown numericAreenaQualityBitrate576;
        private System.Windows.Forms.RadioButton radioAreenaQualityResolution576;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericAreenaQualityBitrate1080;
        private System.Windows.Forms.NumericUpDown numericAreenaQualityBitrate720;
        private System.Windows.Forms.NumericUpDown numericAreenaQualityBitrate480;
        private System.Windows.Forms.NumericUpDown numericAreenaQualityBitrate360;
        private System.Windows.Forms.Label labelAreenaResolution;
        private System.Windows.Forms.RadioButton radioAreenaQualityResolution1080;
        private System.Windows.Forms.RadioButton radioAreenaQualityResolution720;
        private System.Windows.Forms.RadioButton radioAreenaQualityResolution480;
        private System.Windows.Forms.RadioButton radioAreenaQualityResolution360;
        private System.Windows.Forms.Label labelAreenaBitrate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupCustomQualityAreena;
        private System.Windows.Forms.CheckBox checkUseCustomQualityAreena;
        private System.Windows.Forms.Button btnGetSearchString;
    }
}
