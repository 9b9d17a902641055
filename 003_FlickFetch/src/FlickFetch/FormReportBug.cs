/*
 * Sends a bug report, feature suggestion or feedback to the program's server and shows whether it
 * arrived. The caller fills the address and info boxes through the write-only Urlbox and Infobox
 * properties and sets SetLang before showing the form, because the Load handler picks the English
 * or Finnish texts with s. Send posts the message, both boxes and the program version as form
 * fields from a background thread. The result is then marshalled back to the UI thread to update
 * the status label and the Send button.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Bug report, feature suggestion or feedback: the address box and the info box of the main
    /// window go with the user's own text to the program's server (Server.GetAddressEtc()).
    /// </summary>
    public class FormReportBug : Form
    {
        private string setLang;
        private string cfgFile;

        private Panel panel1;
        private Label labelTopic;
        private Label labelMsg;
        private TextBox txtMsg;
        private Label labelUrl;
        private TextBox txtUrl;
        private Label labelInfo;
        private TextBox txtInfo;
        private Label labelStatus;
        private Button btnOk;
        private Button btnCancel;

        public string SetLang { set => setLang = value; }
        public string CfgFile { set => cfgFile = value; }
        public string Urlbox { set => txtUrl.Text = value; }
        public string Infobox { set => txtInfo.Text = value; }

        public FormReportBug()
        {
            InitializeComponent();
            addLines();
        }

        /// <summary>
        /// Returns fi only when setLang is exactly "Suomi"; any other value, null included, gives
        /// en.
        /// </summary>
        string s(string en, string fi)
        {
            if (setLang == "Suomi")
            {
                return fi;
            }
            return en;
        }

        void addLines()
        {
            // The first line sits at y 51, just under the white header panel, and stays at the
            // top. The second sits 51 pixels above the bottom edge, over the status row and
            // buttons, and follows the bottom when the form is resized.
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
            // One pixel wider than the panel so the line reaches the right edge; the Right anchor
            // keeps it spanning the form's width.
            l.Width = panel1.Width + 1;
            l.BorderStyle = BorderStyle.Fixed3D;
            l.Anchor = a;
            Controls.Add(l);
            l.BringToFront();
        }

        private void FormReportBug_Load(object sender, EventArgs e)
        {
            Text = s("Report bug", "Ilmoita bugi");
            labelTopic.Text = s("Report a bug, suggest a feature or give feedback", "Ilmoita bugi, ehdota ominaisuutta tai anna palautetta");
            labelMsg.Text = s("Message:", "Viesti:");
            labelUrl.Text = s("Address:", "Osoite:");
            labelInfo.Text = s("Info box:", "Tietoruutu:");
            labelStatus.Text = "";
            btnOk.Text = s("Send", "Lähetä");
            btnCancel.Text = s("Close", "Sulje");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Disabled so a second click cannot send the same report again; it is enabled again
            // only if sending fails.
            btnOk.Enabled = false;
            labelStatus.Text = s("Sending...", "Lähetetään...");
            // Built on the UI thread, so the background thread reads no control.
            NameValueCollection report = new NameValueCollection
            {
                { "message", txtMsg.Text },
                { "address", txtUrl.Text },
                { "info", txtInfo.Text },
                { "version", Application.ProductVersion }
            };
            // A background thread keeps the window responsive during the upload and does not keep
            // the process alive once the application exits.
            new Thread(() =>
            {
                bool sent = false;
                try
                {
                    using (CustomWebClient wc = new CustomWebClient())
                    {
                        wc.UploadValues(Server.GetAddressEtc() + "bug", report);
                    }
                    sent = true;
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
                // The user may have closed the form while the upload ran; the result is then
                // dropped instead of being invoked on a disposed form.
                if (IsDisposed)
                {
                    return;
                }
                Action action = () =>
                {
                    labelStatus.Text = sent ? s("Thank you! The report was sent.", "Kiitos! Raportti lähetettiin.") : s("Sending failed.", "Lähetys epäonnistui.");
                    btnOk.Enabled = !sent;
                };
                Invoke(action);
            }) { IsBackground = true }.Start();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.labelMsg = new Label();
            this.txtMsg = new TextBox();
            this.labelUrl = new Label();
            this.txtUrl = new TextBox();
            this.labelInfo = new Label();
            this.txtInfo = new TextBox();
            this.labelStatus = new Label();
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
            // labelMsg
            // 
            this.labelMsg.AutoSize = true;
            this.labelMsg.Location = new Point(21, 66);
            this.labelMsg.Name = "labelMsg";
            // 
            // txtMsg
            // 
            this.txtMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMsg.Location = new Point(21, 84);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ScrollBars = ScrollBars.Vertical;
            this.txtMsg.Size = new Size(479, 110);
            this.txtMsg.TabIndex = 0;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new Point(21, 204);
            this.labelUrl.Name = "labelUrl";
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUrl.Location = new Point(21, 222);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new Size(479, 20);
            this.txtUrl.TabIndex = 1;
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new Point(21, 252);
            this.labelInfo.Name = "labelInfo";
            // 
            // txtInfo
            // 
            this.txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtInfo.Location = new Point(21, 270);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ScrollBars = ScrollBars.Vertical;
            this.txtInfo.Size = new Size(479, 110);
            this.txtInfo.TabIndex = 2;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(21, 416);
            this.labelStatus.Name = "labelStatus";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(344, 411);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(425, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormReportBug
            // 
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(521, 447);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "FormReportBug";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormReportBug_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
