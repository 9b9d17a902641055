/*
 * Edits one hotkey row in a dialog. The caller sets the properties before showing it, Load copies
 * them into the controls, and each key press in the hotkey box replaces the recorded combination.
 * OK stays disabled until an action is chosen and the combination has a key besides modifiers. On
 * OK the dialog asks the settings form whether the combination is already in use. Only when it is
 * not does it copy the values there and set Edited to true before closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Adds or modifies one hotkey of the settings window. The result goes back through the
    /// settings window's public Action, Hotkey, Global, ActivateWindow, Notification and Edited.
    /// </summary>
    public class FormAddHotkey : Form
    {
        /// <summary>
        /// The settings form whose Edited flag Load clears and OK sets; it also answers
        /// HotkeyExist.
        /// </summary>
        private readonly FormSettings form;
        private string action;
        private string hotkey;
        private bool global;
        private bool activateWindow;
        private bool notification;
        private bool editMode;
        private string setLang;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label labelTopic;
        private Label labelAction;
        private ComboBox comboAction;
        private Label labelHotkey;
        private TextBox txtHotkey;
        private CheckBox checkGlobal;
        private CheckBox checkActivateWindow;
        private CheckBox checkNotification;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// The action as its shown name, the hotkey as a value list ("131072,83").
        /// </summary>
        public string Action { get => action; set => action = value; }
        public string Hotkey { get => hotkey; set => hotkey = value; }
        public bool Global { get => global; set => global = value; }
        public bool ActivateWindow { get => activateWindow; set => activateWindow = value; }
        public bool Notification { get => notification; set => notification = value; }
        /// <summary>
        /// EditMode picks the Modify or the Add title and is passed on to HotkeyExist.
        /// </summary>
        public bool EditMode { get => editMode; set => editMode = value; }
        /// <summary>
        /// Write-only and read by s and by GetNames, so it has to be set before Load for the texts
        /// and the action names to share one language.
        /// </summary>
        public string SetLang { set => setLang = value; }

        #region General methods

        public FormAddHotkey(FormSettings form)
        {
            this.form = form;
            InitializeComponent();
            addLines();
        }

        /// <summary>
        /// Picks the Finnish text only for "Suomi"; any other value, null included, gives English.
        /// </summary>
        string s(string en, string fi)
        {
            if (setLang == "Suomi")
                return fi;
            return en;
        }

        /// <summary>
        /// Multiplies by the factor for the AutoScaleDimensions height: 120 gives 1.25, so
        /// scale(51) is 63 after truncation. Heights other than 120, 144 or 192 keep the value
        /// unchanged.
        /// </summary>
        int scale(int i)
        {
            int dpi = (int)(this.AutoScaleDimensions.Height);
            double scale = 1;
            if (dpi == 120)
                scale = 1.25;
            else if (dpi == 144)
                scale = 1.5;
            else if (dpi == 192)
                scale = 2;
            return (int)(i * scale);
        }

        /// <summary>
        /// Draws two sunken separator lines. One sits under the white header panel and is anchored
        /// to the top; the other sits above the button row and is anchored to the bottom, so it
        /// follows a resize.
        /// </summary>
        void addLines()
        {
            line(panel1.Height, AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
            line(ClientRectangle.Height - scale(51), AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right);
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
            // Brought to the front so the line is drawn over panel1 and any other control it
            // overlaps.
            l.BringToFront();
        }

        /// <summary>
        /// OK needs an action and a key that is not only modifiers.
        /// </summary>
        void checkOk()
        {
            btnOk.Enabled = comboAction.Text != "" && Hotkeys.GetHotkeyKey(txtHotkey.Text) != null;
        }

        #endregion

        #region Eventhandlers

        void FormAddHotkey_Load(object sender, EventArgs e)
        {
            // Edited stays false unless OK is pressed, whatever an earlier dialog left there.
            form.Edited = false;
            Text = s("Hotkeys", "Pikanäppäimet");
            if (editMode)
                labelTopic.Text = s("Modify hotkey", "Muokkaa pikanäppäintä");
            else
                labelTopic.Text = s("Add hotkey", "Lisää pikanäppäin");
            labelAction.Text = s("Action:", "Toiminto:");
            labelHotkey.Text = s("Hotkey:", "Pikanäppäin:");
            checkGlobal.Text = s("Global (works also when the program is not active)", "Globaali (toimii myös kun ohjelma ei ole aktiivinen)");
            checkActivateWindow.Text = s("Activate main window", "Aktivoi pääikkuna");
            checkNotification.Text = s("Show notification", "Näytä ilmoitus");
            btnCancel.Text = s("Cancel", "Peruuta");
            // The combo is a drop-down list, so the Text set next selects the item of exactly that
            // name in the current language.
            comboAction.Items.AddRange(HotkeyActions.GetNames(setLang));
            comboAction.Text = action;
            txtHotkey.Text = Hotkeys.ValueListToKeyList(hotkey);
            checkGlobal.Checked = global;
            checkActivateWindow.Checked = activateWindow;
            checkNotification.Checked = notification;
            // Run once here so OK reflects the loaded action and hotkey before any key is pressed.
            checkOk();
        }

        /// <summary>
        /// The pressed combination is kept as a value list, modifiers first, and shown as a key
        /// list: Ctrl+Shift+S gives "131072,65536,83" and "Control + Shift + S".
        /// </summary>
        void txtHotkey_KeyDown(object sender, KeyEventArgs e)
        {
            List<string> values = new List<string>();
            // Modifiers are added in this fixed order, so Shift+Ctrl+S and Ctrl+Shift+S give the
            // same list.
            foreach (Keys modifier in new[] { Keys.Control, Keys.Shift, Keys.Alt })
            {
                if ((e.Modifiers & modifier) == modifier)
                    values.Add(((int)modifier).ToString());
            }
            // ControlKey, ShiftKey and Menu (Alt) are the modifier keys themselves. Pressing one
            // of them alone leaves only modifiers in the list, which checkOk rejects.
            if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu)
                values.Add(((int)e.KeyCode).ToString());
            hotkey = String.Join(",", values);
            txtHotkey.Text = Hotkeys.ValueListToKeyList(hotkey);
            e.SuppressKeyPress = true;
            checkOk();
        }

        void comboAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkOk();
        }

        /// <summary>
        /// A hotkey used by another row is refused and the dialog stays open.
        /// </summary>
        void btnOk_Click(object sender, EventArgs e)
        {
            if (form.HotkeyExist(hotkey, editMode))
            {
                MessageBox.Show(s("This hotkey is already in use.", "Tämä pikanäppäin on jo käytössä."), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            form.Action = comboAction.Text;
            form.Hotkey = hotkey;
            form.Global = checkGlobal.Checked;
            form.ActivateWindow = checkActivateWindow.Checked;
            form.Notification = checkNotification.Checked;
            // Edited is set only here, so after the dialog returns the caller can tell OK apart
            // from Cancel or the close box.
            form.Edited = true;
            Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without OK leaves Edited false, as Load set it.
            Close();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at 96-dpi coordinates. The hotkey box is read-only with shortcuts
        /// off, so its text changes only through Load and KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.labelAction = new Label();
            this.comboAction = new ComboBox();
            this.labelHotkey = new Label();
            this.txtHotkey = new TextBox();
            this.checkGlobal = new CheckBox();
            this.checkActivateWindow = new CheckBox();
            this.checkNotification = new CheckBox();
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
            this.panel1.Size = new Size(421, 51);
            this.panel1.TabIndex = 62;
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.TabIndex = 0;
            this.labelTopic.Text = "Add hotkey";
            // 
            // labelAction
            // 
            this.labelAction.AutoSize = true;
            this.labelAction.Location = new Point(21, 76);
            this.labelAction.Name = "labelAction";
            this.labelAction.Text = "Action:";
            // 
            // comboAction
            // 
            this.comboAction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAction.Location = new Point(104, 73);
            this.comboAction.Name = "comboAction";
            this.comboAction.Size = new Size(291, 21);
            this.comboAction.TabIndex = 0;
            this.comboAction.SelectedIndexChanged += new EventHandler(this.comboAction_SelectedIndexChanged);
            // 
            // labelHotkey
            // 
            this.labelHotkey.AutoSize = true;
            this.labelHotkey.Location = new Point(21, 103);
            this.labelHotkey.Name = "labelHotkey";
            this.labelHotkey.Text = "Hotkey:";
            // 
            // txtHotkey
            // 
            this.txtHotkey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtHotkey.BackColor = SystemColors.Window;
            this.txtHotkey.Location = new Point(104, 100);
            this.txtHotkey.Name = "txtHotkey";
            this.txtHotkey.ReadOnly = true;
            this.txtHotkey.ShortcutsEnabled = false;
            this.txtHotkey.Size = new Size(291, 20);
            this.txtHotkey.TabIndex = 1;
            this.txtHotkey.KeyDown += new KeyEventHandler(this.txtHotkey_KeyDown);
            // 
            // checkGlobal
            // 
            this.checkGlobal.AutoSize = true;
            this.checkGlobal.Location = new Point(104, 130);
            this.checkGlobal.Name = "checkGlobal";
            this.checkGlobal.TabIndex = 2;
            this.checkGlobal.Text = "Global";
            // 
            // checkActivateWindow
            // 
            this.checkActivateWindow.AutoSize = true;
            this.checkActivateWindow.Location = new Point(104, 153);
            this.checkActivateWindow.Name = "checkActivateWindow";
            this.checkActivateWindow.TabIndex = 3;
            this.checkActivateWindow.Text = "Activate main window";
            // 
            // checkNotification
            // 
            this.checkNotification.AutoSize = true;
            this.checkNotification.Location = new Point(104, 176);
            this.checkNotification.Name = "checkNotification";
            this.checkNotification.TabIndex = 4;
            this.checkNotification.Text = "Show notification";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(239, 219);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormAddHotkey
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(421, 255);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.comboAction);
            this.Controls.Add(this.labelHotkey);
            this.Controls.Add(this.txtHotkey);
            this.Controls.Add(this.checkGlobal);
            this.Controls.Add(this.checkActivateWindow);
            this.Controls.Add(this.checkNotification);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddHotkey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hotkeys";
            this.Load += new EventHandler(this.FormAddHotkey_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
