namespace FlickFetch
{
	partial class FormAddPreset
	{
		System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code

		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddPreset));
			this.btnOk = new System.Windows.Forms.Button();
			this.txtPreset = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTopic = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.groupLastChecked = new System.Windows.Forms.GroupBox();
			this.labelLastCheckedMore = new System.Windows.Forms.Label();
			this.checkLastCheckedMore = new System.Windows.Forms.CheckBox();
			this.numericLastCheckedMore = new System.Windows.Forms.NumericUpDown();
			this.labelLastCheckedLess = new System.Windows.Forms.Label();
			this.checkLastCheckedLess = new System.Windows.Forms.CheckBox();
			this.numericLastCheckedLess = new System.Windows.Forms.NumericUpDown();
			this.groupLastFound = new System.Windows.Forms.GroupBox();
			this.labelLastFoundMore = new System.Windows.Forms.Label();
			this.checkLastFoundMore = new System.Windows.Forms.CheckBox();
			this.numericLastFoundMore = new System.Windows.Forms.NumericUpDown();
			this.labelLastFoundLess = new System.Windows.Forms.Label();
			this.checkLastFoundLess = new System.Windows.Forms.CheckBox();
			this.numericLastFoundLess = new System.Windows.Forms.NumericUpDown();
			this.groupLastChanged = new System.Windows.Forms.GroupBox();
			this.labelLastChangedMore = new System.Windows.Forms.Label();
			this.checkLastChangedMore = new System.Windows.Forms.CheckBox();
			this.numericLastChangedMore = new System.Windows.Forms.NumericUpDown();
			this.labelLastChangedLess = new System.Windows.Forms.Label();
			this.checkLastChangedLess = new System.Windows.Forms.CheckBox();
			this.numericLastChangedLess = new System.Windows.Forms.NumericUpDown();
			this.panel1.SuspendLayout();
			this.groupLastChecked.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericLastCheckedMore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLastCheckedLess)).BeginInit();
			this.groupLastFound.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericLastFoundMore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLastFoundLess)).BeginInit();
			this.groupLastChanged.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericLastChangedMore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLastChangedLess)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(153, 453);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 59;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// txtPreset
			// 
			this.txtPreset.Location = new System.Drawing.Point(74, 73);
			this.txtPreset.Name = "txtPreset";
			this.txtPreset.Size = new System.Drawing.Size(237, 20);
			this.txtPreset.TabIndex = 55;
			this.txtPreset.TextChanged += new System.EventHandler(this.txtPreset_TextChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(234, 453);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 61;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.panel1.Controls.Add(this.labelTopic);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(335, 51);
			this.panel1.TabIndex = 62;
			// 
			// labelTopic
			// 
			this.labelTopic.AutoSize = true;
			this.labelTopic.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTopic.Location = new System.Drawing.Point(21, 18);
			this.labelTopic.Name = "labelTopic";
			this.labelTopic.Size = new System.Drawing.Size(68, 15);
			this.labelTopic.TabIndex = 0;
			this.labelTopic.Text = "Add preset";
			this.labelTopic.UseMnemonic = false;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(21, 76);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(38, 13);
			this.labelName.TabIndex = 57;
			this.labelName.Text = "Name:";
			// 
			// groupLastChecked
			// 
			this.groupLastChecked.Controls.Add(this.labelLastCheckedMore);
			this.groupLastChecked.Controls.Add(this.checkLastCheckedMore);
			this.groupLastChecked.Controls.Add(this.numericLastCheckedMore);
			this.groupLastChecked.Controls.Add(this.labelLastCheckedLess);
			this.groupLastChecked.Controls.Add(this.checkLastCheckedLess);
			this.groupLastChecked.Controls.Add(this.numericLastCheckedLess);
			this.groupLastChecked.Location = new System.Drawing.Point(24, 112);
			this.groupLastChecked.Name = "groupLastChecked";
			this.groupLastChecked.Size = new System.Drawing.Size(287, 98);
			this.groupLastChecked.TabIndex = 66;
			this.groupLastChecked.TabStop = false;
			this.groupLastChecked.Text = "Last checked";
			// 
			// labelLastCheckedMore
			// 
			this.labelLastCheckedMore.AutoSize = true;
			this.labelLastCheckedMore.Location = new System.Drawing.Point(197, 57);
			this.labelLastCheckedMore.Name = "labelLastCheckedMore";
			this.labelLastCheckedMore.Size = new System.Drawing.Size(50, 13);
			this.labelLastCheckedMore.TabIndex = 14;
			this.labelLastCheckedMore.Text = "days ago";
			// 
			// checkLastCheckedMore
			// 
			this.checkLastCheckedMore.AutoSize = true;
			this.checkLastCheckedMore.Location = new System.Drawing.Point(21, 56);
			this.checkLastCheckedMore.Name = "checkLastCheckedMore";
			this.checkLastCheckedMore.Size = new System.Drawing.Size(74, 17);
			this.checkLastCheckedMore.TabIndex = 12;
			this.checkLastCheckedMore.Text = "More than";
			this.checkLastCheckedMore.UseVisualStyleBackColor = true;
			// 
			// numericLastCheckedMore
			// 
			this.numericLastCheckedMore.Location = new System.Drawing.Point(132, 54);
			this.numericLastCheckedMore.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericLastCheckedMore.Name = "numericLastCheckedMore";
			this.numericLastCheckedMore.Size = new System.Drawing.Size(59, 20);
			this.numericLastCheckedMore.TabIndex = 13;
			this.numericLastCheckedMore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelLastCheckedLess
			// 
			this.labelLastCheckedLess.AutoSize = true;
			this.labelLastCheckedLess.Location = new System.Drawing.Point(197, 32);
			this.labelLastCheckedLess.Name = "labelLastCheckedLess";
			this.labelLastCheckedLess.Size = new System.Drawing.Size(50, 13);
			this.labelLastCheckedLess.TabIndex = 11;
			this.labelLastCheckedLess.Text = "days ago";
			// 
			// checkLastCheckedLess
			// 
			this.checkLastCheckedLess.AutoSize = true;
			this.checkLastCheckedLess.Location = new System.Drawing.Point(21, 31);
			this.checkLastCheckedLess.Name = "checkLastCheckedLess";
			this.checkLastCheckedLess.Size = new System.Drawing.Size(72, 17);
			this.checkLastCheckedLess.TabIndex = 10;
			this.checkLastCheckedLess.Text = "Less than";
			this.checkLastCheckedLess.UseVisualStyleBackColor = true;
			// 
			// numericLastCheckedLess
			// 
			this.numericLastCheckedLess.Location = new System.Drawing.Point(132, 29);
			this.numericLastCheckedLess.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericLastCheckedLess.Name = "numericLastCheckedLess";
			this.numericLastCheckedLess.Size = new System.Drawing.Size(59, 20);
			this.numericLastCheckedLess.TabIndex = 10;
			this.numericLastCheckedLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupLastFound
			// 
			this.groupLastFound.Controls.Add(this.labelLastFoundMore);
			this.groupLastFound.Controls.Add(this.checkLastFoundMore);
			this.groupLastFound.Controls.Add(this.numericLastFoundMore);
			this.groupLastFound.Controls.Add(this.labelLastFoundLess);
			this.groupLastFound.Controls.Add(this.checkLastFoundLess);
			this.groupLastFound.Controls.Add(this.numericLastFoundLess);
			this.groupLastFound.Location = new System.Drawing.Point(24, 216);
			this.groupLastFound.Name = "groupLastFound";
			this.groupLastFound.Size = new System.Drawing.Size(287, 98);
			this.groupLastFound.TabIndex = 67;
			this.groupLastFound.TabStop = false;
			this.groupLastFound.Text = "Last found";
			// 
			// labelLastFoundMore
			// 
			this.labelLastFoundMore.AutoSize = true;
			this.labelLastFoundMore.Location = new System.Drawing.Point(197, 57);
			this.labelLastFoundMore.Name = "labelLastFoundMore";
			this.labelLastFoundMore.Size = new System.Drawing.Size(50, 13);
			this.labelLastFoundMore.TabIndex = 14;
			this.labelLastFoundMore.Text = "days ago";
			// 
			// checkLastFoundMore
			// 
			this.checkLastFoundMore.AutoSize = true;
			this.checkLastFoundMore.Location = new System.Drawing.Point(21, 56);
			this.checkLastFoundMore.Name = "checkLastFoundMore";
			this.checkLastFoundMore.Size = new System.Drawing.Size(74, 17);
			this.checkLastFoundMore.TabIndex = 12;
			this.checkLastFoundMore.Text = "More than";
			this.checkLastFoundMore.UseVisualStyleBackColor = true;
			// 
			// numericLastFoundMore
			// 
			this.numericLastFoundMore.Location = new System.Drawing.Point(132, 54);
			this.numericLastFoundMore.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericLastFoundMore.Name = "numericLastFoundMore";
			this.numericLastFoundMore.Size = new System.Drawing.Size(59, 20);
			this.numericLastFoundMore.TabIndex = 13;
			this.numericLastFoundMore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelLastFoundLess
			// 
			this.labelLastFoundLess.AutoSize = true;
			this.labelLastFoundLess.Location = new System.Drawing.Point(197, 32);
			this.labelLastFoundLess.Name = "labelLastFoundLess";
			this.labelLastFoundLess.Size = new System.Drawing.Size(50, 13);
			this.labelLastFoundLess.TabIndex = 11;
			this.labelLastFoundLess.Text = "days ago";
			// 
			// checkLastFoundLess
			// 
			this.checkLastFoundLess.AutoSize = true;
			this.checkLastFoundLess.Location = new System.Drawing.Point(21, 31);
			this.checkLastFoundLess.Name = "checkLastFoundLess";
			this.checkLastFoundLess.Size = new System.Drawing.Size(72, 17);
			this.checkLastFoundLess.TabIndex = 10;
			this.checkLastFoundLess.Text = "Less than";
			this.checkLastFoundLess.UseVisualStyleBackColor = true;
			// 
			// numericLastFoundLess
			// 
			this.numericLastFoundLess.Location = new System.Drawing.Point(132, 29);
			this.numericLastFoundLess.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericLastFoundLess.Name = "numericLastFoundLess";
			this.numericLastFoundLess.Size = new System.Drawing.Size(59, 20);
			this.numericLastFoundLess.TabIndex = 10;
			this.numericLastFoundLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupLastChanged
			// 
			this.groupLastChanged.Controls.Add(this.labelLastChangedMore);
			this.groupLastChanged.Controls.Add(this.checkLastChangedMore);
			this.groupLastChanged.Controls.Add(this.numericLastChangedMore);
			this.groupLastChanged.Controls.Add(this.labelLastChangedLess);
			this.groupLastChanged.Controls.Add(this.checkLastChangedLess);
			this.groupLastChanged.Controls.Add(this.numericLastChangedLess);
			this.groupLastChanged.Location = new System.Drawing.Point(24, 320);
			this.groupLastChanged.Name = "groupLastChanged";
			this.groupLastChanged.Size = new System.Drawing.Size(287, 98);
			this.groupLastChanged.TabIndex = 67;
			this.groupLastChanged.TabStop = false;
			this.groupLastChanged.Text = "Last changed";
			// 
			// labelLastChangedMore
			// 
			this.labelLastChangedMore.AutoSize = true;
			this.labelLastChangedMore.Location = new System.Drawing.Point(197, 57);
			this.labelLastChangedMore.Name = "labelLastChangedMore";
			this.labelLastChangedMore.Size = new System.Drawing.Size(50, 13);
			this.labelLastChangedMore.TabIndex = 14;
			this.labelLastChangedMore.Text = "days ago";
			// 
			// checkLastChangedMore
			// 
			this.checkLastChangedMore.AutoSize = true;
			this.checkLastChangedMore.Location = new System.Drawing.Point(21, 56);
			this.checkLastChangedMore.Name = "checkLastChangedMore";
			this.checkLastChangedMore.Size = new System.Drawing.Size(74, 17);
			this.checkLastChangedMore.TabIndex = 12;
			this.checkLastChangedMore.Text = "More than";
			this.checkLastChangedMore.UseVisualStyleBackColor = true;
			// 
			// numericLastChangedMore
			// 
			this.numericLastChangedMore.Location = new System.Drawing.Point(132, 54);
			this.numericLastChangedMore.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericLastChangedMore.Name = "numericLastChangedMore";
			this.numericLastChangedMore.Size = new System.Drawing.Size(59, 20);
			this.numericLastChangedMore.TabIndex = 13;
			this.numericLastChangedMore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelLastChangedLess
			// 
			this.labelLastChangedLess.AutoSize = true;
			this.labelLastChangedLess.Location = new System.Drawing.Point(197, 32);
			this.labelLastChangedLess.Name = "labelLastChangedLess";
			this.labelLastChangedLess.Size = new System.Drawing.Size(50, 13);
			this.labelLastChangedLess.TabIndex = 11;
			this.labelLastChangedLess.Text = "days ago";
			// 
			// checkLastChangedLess
			// 
			this.checkLastChangedLess.AutoSize = true;
			this.checkLastChangedLess.Location = new System.Drawing.Point(21, 31);
			this.checkLastChangedLess.Name = "checkLastChangedLess";
			this.checkLastChangedLess.Size = new System.Drawing.Size(72, 17);
			this.checkLastChangedLess.TabIndex = 10;
			this.checkLastChangedLess.Text = "Less than";
			this.checkLastChangedLess.UseVisualStyleBackColor = true;
			// 
			// numericLastChangedLess
			// 
			this.numericLastChangedLess.Location = new System.Drawing.Point(132, 29);
			this.numericLastChangedLess.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.numericLastChangedLess.Name = "numericLastChangedLess";
			this.numericLastChangedLess.Size = new System.Drawing.Size(59, 20);
			this.numericLastChangedLess.TabIndex = 10;
			this.numericLastChangedLess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FormAddPreset
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(335, 489);
			this.Controls.Add(this.groupLastChanged);
			this.Controls.Add(this.groupLastFound);
			this.Controls.Add(this.groupLastChecked);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtPreset);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddPreset";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Presets";
			this.Load += new System.EventHandler(this.FormAddPreset_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupLastChecked.ResumeLayout(false);
			this.groupLastChecked.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericLastCheckedMore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLastCheckedLess)).EndInit();
			this.groupLastFound.ResumeLayout(false);
			this.groupLastFound.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericLastFoundMore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLastFoundLess)).EndInit();
			this.groupLastChanged.ResumeLayout(false);
			this.groupLastChanged.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericLastChangedMore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericLastChangedLess)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		System.Windows.Forms.Button btnOk;
		System.Windows.Forms.TextBox txtPreset;
		System.Windows.Forms.Button btnCancel;
		System.Windows.Forms.Panel panel1;
		System.Windows.Forms.Label labelTopic;
		System.Windows.Forms.Label labelName;
		System.Windows.Forms.GroupBox groupLastChecked;
		System.Windows.Forms.Label labelLastCheckedMore;
		System.Windows.Forms.CheckBox checkLastCheckedMore;
		System.Windows.Forms.NumericUpDown numericLastCheckedMore;
		System.Windows.Forms.Label labelLastCheckedLess;
		System.Windows.Forms.CheckBox checkLastCheckedLess;
		System.Windows.Forms.NumericUpDown numericLastCheckedLess;
		System.Windows.Forms.GroupBox groupLastFound;
		System.Windows.Forms.Label labelLastFoundMore;
		System.Windows.Forms.CheckBox checkLastFoundMore;
		System.Windows.Forms.NumericUpDown numericLastFoundMore;
		System.Windows.Forms.Label labelLastFoundLess;
		System.Windows.Forms.CheckBox checkLastFoundLess;
		System.Windows.Forms.NumericUpDown numericLastFoundLess;
		System.Windows.Forms.GroupBox groupLastChanged;
		System.Windows.Forms.Label labelLastChangedMore;
		System.Windows.Forms.CheckBox checkLastChangedMore;
		System.Windows.Forms.NumericUpDown numericLastChangedMore;
		System.Windows.Forms.Label labelLastChangedLess;
		System.Windows.Forms.CheckBox checkLastChangedLess;
		System.Windows.Forms.NumericUpDown numericLastChangedLess;
	}
}
