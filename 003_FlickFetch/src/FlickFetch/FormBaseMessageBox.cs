/*
 * A fixed-size dialog whose texts are set through write-only properties before it is shown. Its
 * single button carries DialogResult.Cancel and is both the AcceptButton and the CancelButton, so
 * Enter, Escape and a click all close the box the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// A message box with a topic, a bold name line, the message, a "don't show again" check box
    /// and one button; the caller reads IsChecked after ShowDialog.
    /// </summary>
    public class FormBaseMessageBox : Form
    {
        private Panel panel1;
        private Label labelTopic;
        private Label labelMsg;
        private CheckBox checkBox;
        private Button btnCancel;

        public string TextTopic { set => Text = value; }
        public string TextName { set => labelTopic.Text = value; }
        public string TextMsg { set => labelMsg.Text = value; }
        public string TextCheck { set => checkBox.Text = value; }
        public string TextCancel { set => btnCancel.Text = value; }
        public bool IsChecked { get => checkBox.Checked; }

        public FormBaseMessageBox()
        {
            InitializeComponent();
            addLines();
        }

        void addLines()
        {
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            // Unlike the hotkey dialog, this lower line's 51-pixel offset is used as is, without
            // DPI scaling.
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
            l.BringToFront();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// UseMnemonic is off on both labels, so an ampersand in a name or message is shown as
        /// typed rather than turned into an access key.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.labelMsg = new Label();
            this.checkBox = new CheckBox();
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
            this.panel1.Size = new Size(421, 51);
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.UseMnemonic = false;
            // 
            // labelMsg
            // 
            this.labelMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelMsg.Location = new Point(21, 68);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new Size(380, 60);
            this.labelMsg.UseMnemonic = false;
            // 
            // checkBox
            // 
            this.checkBox.AutoSize = true;
            this.checkBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox.Location = new Point(21, 184);
            this.checkBox.Name = "checkBox";
            this.checkBox.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 181);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "OK";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormBaseMessageBox
            // 
            this.AcceptButton = this.btnCancel;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(421, 217);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.checkBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBaseMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
