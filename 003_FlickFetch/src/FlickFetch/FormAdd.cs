/*
 * Modal dialog for entering or editing one record (address, name, date) with English or Finnish
 * captions. The caller sets SetLang, EditMode and the Item properties before showing it, then
 * reads Result and the Item properties after it closes. The OK button is enabled only while the
 * address contains "http".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlickFetch
{
    public class FormAdd : Form
    {
        private bool editMode = false;
        private string setLang;
        private string cfgFile;
        /// <summary>
        /// Set only by the OK and Cancel handlers; closing the window any other way leaves it at
        /// DialogResult.None.
        /// </summary>
        private DialogResult result;

        private System.ComponentModel.IContainer components = null;
        private Button btnOk;
        private TextBox txtAddress;
        private Button btnCancel;
        private Panel panel1;
        private Label labelTopic;
        private Label labelName;
        private TextBox txtName;
        private TextBox txtDate;
        private Label labelDate;
        private Label labelAddress;
        private Button btnNow;

        public string ItemAddress { get => txtAddress.Text; set => txtAddress.Text = value; }
        public string ItemName { get => txtName.Text; set => txtName.Text = value; }
        public string ItemDate { get => txtDate.Text; set => txtDate.Text = value; }
        /// <summary>
        /// Read only in FormAdd_Load, so it must be set before the form is shown.
        /// </summary>
        public bool EditMode { get => editMode; set => editMode = value; }
        public string SetLang { set => setLang = value; }
        public string CfgFile { set => cfgFile = value; }

        #region General methods

        public FormAdd()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it reads panel1 and ClientRectangle sizes.
            addLines();
        }

        public DialogResult Result { get => result; }

        /// <summary>
        /// Returns the Finnish text only when setLang is "Suomi"; null or any other value falls
        /// back to English.
        /// </summary>
        string s(string en, string fi)
        {
            switch (setLang)
            {
                case "English":
                    return en;
                case "Suomi":
                    return fi;
                default:
                    return en;
            }
        }

        /// <summary>
        /// Maps the form's scale height to a factor; unlisted values keep factor 1. For example, at
        /// 120 scale(51) gives 51 × 1.25 = 63.75, truncated to 63.
        /// </summary>
        int scale(int i)
        {
            int res = (int)AutoScaleDimensions.Height;
            double factor = 1;
            switch (res)
            {
                case 96:
                    factor = 1;
                    break;
                case 120:
                    factor = 1.25;
                    break;
                case 144:
                    factor = 1.5;
                    break;
                case 192:
                    factor = 2;
                    break;
            }
            return (int)(i * factor);
        }

        void addLines()
        {
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            // The second rule sits 51 scaled pixels above the client bottom, separating the OK and
            // Cancel buttons from the fields.
            line(ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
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
            // Brought to front so the rule is not hidden behind the panel or other controls.
            l.BringToFront();
        }

        #endregion

        #region Eventhandlers

        private void FormAdd_Load(object sender, EventArgs e)
        {
            Text = s("Database", "Tietokanta");
            if(editMode == true)
            {
                labelTopic.Text = s("Modify record", "Muokkaa tallennetta");
            }
            else
            {
                labelTopic.Text = s("Add record", "Lisää tallenne");
            }
            labelAddress.Text = s("Address:", "Osoite:");
            labelName.Text = s("Name:", "Nimi:");
            labelDate.Text = s("Date:", "Päiväys:");
            btnCancel.Text = s("Cancel", "Peruuta");
            btnNow.Text = s("Now", "Nyt");

            // Covers a new record; a preset address has already set the button state through
            // txtAddress_TextChanged.
            if (txtAddress.Text == "")
            {
                btnOk.Enabled = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            result = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            result = DialogResult.Cancel;
            Close();
        }

        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
            // Case-sensitive substring test, so "HTTP" alone or "xhttpy" still counts as no match
            // or a match respectively.
            if(txtAddress.Text.Contains("http"))
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        string GetDate()
        {
            // Escaped dots and colons stay literal, so the current culture's separators cannot
            // alter the day.month.year hour:minute:second format.
            return DateTime.Now.ToString(@"dd\.MM\.yyyy HH\:mm\:ss");
        }

        private void btnNow_Click(object sender, EventArgs e)
        {
            txtDate.Text = GetDate();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancel doubles as CancelButton, so Esc routes through btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdd));
            this.btnOk = new Button();
            this.txtAddress = new TextBox();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.labelName = new Label();
            this.txtName = new TextBox();
            this.txtDate = new TextBox();
            this.labelDate = new Label();
            this.labelAddress = new Label();
            this.btnNow = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(239, 181);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAddress.Location = new Point(74, 73);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(321, 20);
            this.txtAddress.TabIndex = 0;
            this.txtAddress.TextChanged += new EventHandler(this.txtAddress_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 181);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelTopic);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(421, 51);
            this.panel1.TabIndex = 62;
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new Size(56, 15);
            this.labelTopic.TabIndex = 0;
            this.labelTopic.Text = "Add new";
            this.labelTopic.UseMnemonic = false;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(21, 102);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(38, 13);
            this.labelName.TabIndex = 57;
            this.labelName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.Location = new Point(74, 99);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(321, 20);
            this.txtName.TabIndex = 1;
            // 
            // txtDate
            // 
            this.txtDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDate.Location = new Point(74, 125);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new Size(271, 20);
            this.txtDate.TabIndex = 2;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new Point(21, 128);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new Size(33, 13);
            this.labelDate.TabIndex = 65;
            this.labelDate.Text = "Date:";
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new Point(21, 76);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new Size(48, 13);
            this.labelAddress.TabIndex = 66;
            this.labelAddress.Text = "Address:";
            // 
            // btnNow
            // 
            this.btnNow.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNow.Location = new Point(351, 123);
            this.btnNow.Name = "btnNow";
            this.btnNow.Size = new Size(44, 23);
            this.btnNow.TabIndex = 67;
            this.btnNow.Text = "Now";
            this.btnNow.UseVisualStyleBackColor = true;
            this.btnNow.Click += new EventHandler(this.btnNow_Click);
            // 
            // FormAdd
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(421, 217);
            this.Controls.Add(this.btnNow);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Presets";
            this.Load += new EventHandler(this.FormAdd_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
