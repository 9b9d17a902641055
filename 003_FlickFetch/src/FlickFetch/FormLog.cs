/*
 * Shows a log window with two rich-text panes: one for network addresses, which are inserted
 * through InsertLink, and one for error text in italics. Each entry in a pane gets a running
 * number and a time stamp. Other threads feed the panes through AddAddressAsync and AddErrorAsync,
 * which run on the UI thread before AddText appends, keeping the user's scroll position and
 * selection. The window starts invisible and ShowLog reveals it; a user close only hides it, and
 * only KillLog lets it really close and save its geometry. When docked left or right, the log
 * swaps bounds, window state and activation with FormMain, and sendState stops echoes while
 * incoming bounds are applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FlickFetch
{
    public class FormLog : Form
    {
        /// <summary>
        /// Win32 values passed to the user32 calls below: scroll bar and scroll message codes for
        /// AddText, and z-order handles and flags for SetActivated.
        /// </summary>
        private const int SB_VERT = 0x1;
        private const int HWND_TOPMOST = -1;
        private const int HWND_NOTOPMOST = -2;
        private const int SWP_NOACTIVATE = 0x0010;
        private const int WM_VSCROLL = 0x115;
        private const int SB_THUMBPOSITION = 0x4;
        private const int SB_BOTTOM = 0x7;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        [DllImport("user32.dll")]
        private static extern bool PostMessageA(IntPtr hWnd, int nBar, int wParam, int lParam);

        /// <summary>
        /// While a window handle is locked, its redraws are deferred; AddText locks the text box
        /// during an append and unlocks it by passing a zero handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        [DllImport("user32.dll")]
        protected static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter,
        int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// Returning true lets Show and ShowLog display the form without taking focus from the
        /// window that is active.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Running counters shown as "[#n]" in each pane; they are kept separately per pane, and
        /// nothing in the class resets them.
        /// </summary>
        private int countAddress = 0;
        private int countError = 0;

        /// <summary>
        /// Read by s, which returns the Finnish text only when this equals "Suomi"; any other
        /// value, null included, gives English.
        /// </summary>
        private string setLang;
        public string SetLang
        {
            get { return setLang; }
            set { setLang = value; }
        }

        /// <summary>
        /// Handed to settings at the start of FormLog_Load, so the caller must set it before the
        /// form loads or the settings are read without it.
        /// </summary>
        private string cfgFile;
        public string CfgFile
        {
            set { cfgFile = value; }
        }

        private Settings settings = new Settings();

        /// <summary>
        /// True until ShowLog runs; FormLog_Shown and SetSizeAndLocation read it to decide whether
        /// to hide the form or reveal it.
        /// </summary>
        private bool isHidden = true;

        /// <summary>
        /// Loaded in FormLog_Load with -9999 as the default, and each use checks for a value above
        /// -9999, so the default means "nothing saved".
        /// </summary>
        private int setWinX;
        private int setWinY;
        private int setWinWidth;
        private int setWinHeight;
        private int setSplitterHeight;

        /// <summary>
        /// Gates the calls to FormMain in SendSizeAndLocation and SendActivated, and lets
        /// SetFormWindowState apply a state. It is false until the form is first shown, and
        /// SetSizeAndLocation clears it while it moves the form.
        /// </summary>
        private bool sendState;
        /// <summary>
        /// Set only by KillLog; while false, FormLog_FormClosing cancels every close and hides the
        /// form instead.
        /// </summary>
        private bool close;
        /// <summary>
        /// Pixels added or removed at the docked edge in SetSizeAndLocation; FormLog_Load sets it
        /// to 15 on Windows 10 and 0 on other systems.
        /// </summary>
        private int borderPadding;

        public FormLog()
        {
            // addLines must run after InitializeComponent, because it reads panel1 and the client
            // height that the designer code sets.
            InitializeComponent();

            addLines();
            
            // The form starts fully transparent, with no taskbar button and a tool-window border;
            // ShowLog undoes the border and opacity.
            this.ShowInTaskbar = false;
            this.Opacity = 0;

            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;

        }

        /// <summary>
        /// Scales a design-time pixel value by AutoScaleDimensions.Height: 120 gives 1.25, 144
        /// gives 1.5, 192 gives 2, and any other value leaves it at 1. For example, scale(51) at
        /// 120 gives 63, because 63.75 is cut down to 63.
        /// </summary>
        private int scale(int i)
        {
            int dpi = (int)this.AutoScaleDimensions.Height;
            double f = 1;

            if (dpi == 120)
            { f = 1.25; }
            else if (dpi == 144)
            { f = 1.5; }
            else if (dpi == 192)
            { f = 2; }

            return (int)(i * f);
        }

        /*
         * Adding splitter lines programmatically and using anchor style with
         * them, so that their width adjusts to windows size. This way we don't
         * have to redesign the form when we update it.
         */

        private void addLines()
        {
            // The first line sits just under the header panel and stays at the top; the second
            // sits 51 scaled pixels above the bottom edge, over the buttons, and follows the
            // bottom edge.
            line(panel1.Height, AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);

            line(ClientRectangle.Height - scale(51), AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);
        }

        /// <summary>
        /// A 2-pixel-high, borderless-text Label with a Fixed3D border draws as a sunken rule.
        /// BringToFront keeps it above the other controls it crosses.
        /// </summary>
        private void line(int top, AnchorStyles a)
        {
            Label line = new Label();
            line.Top = top;
            line.Left = 0;
            line.AutoSize = false;
            line.Height = 2;
            line.Width = panel1.Width + 1;
            line.BorderStyle = BorderStyle.Fixed3D;
            line.Anchor = a;
            this.Controls.Add(line);
            line.BringToFront();
        }

        private string s(string en, string fi)
        {
            if (setLang == "Suomi")
            { return fi; }

            return en;
        }

        /// <summary>
        /// True only for an NT platform whose major version is at least 6 and whose minor version
        /// is at least 1. For example, 6.1 gives true and 6.0 gives false.
        /// </summary>
        private bool isWin7OrHigher()
        {
            System.OperatingSystem osInfo = System.Environment.OSVersion;

            if (osInfo.Platform == System.PlatformID.Win32NT)
            {
                if (osInfo.Version.Major >= 6 && osInfo.Version.Minor >= 1)
                { return true; }
            }

            return false;
        }

        /// <summary>
        /// Control.Invoke runs AddAddress on the thread that owns the form's handle and blocks the
        /// caller until it returns, so worker threads can log through this method.
        /// </summary>
        public void AddAddressAsync(string text)
        {
            Action action = () =>
            {
                AddAddress(text);
            };

            this.Invoke(action);
        }

        public void AddAddress(string text)
        {
            // The counter goes up even for null or empty text, so every call uses a number.
            countAddress++;

            if (text != null)
            {
                // Spaces become %20 before the text reaches InsertLink, so the link text has no
                // spaces in it.
                if (text != "")
                { text = text.Replace(" ", "%20"); }
            }

            AddText(txtAddress, text, true, countAddress);
        }

        public void AddErrorAsync(string text)
        {
            Action action = () =>
            {
                AddError(text);
            };

            this.Invoke(action);
        }

        /// <summary>
        /// Errors are passed as plain text (link false), so AddText writes them in italics rather
        /// than as a link.
        /// </summary>
        public void AddError(string text)
        {
            countError++;

            AddText(txtError, text, false, countError);
        }

        private string GetTimestamp()
        {
            // The colons are escaped so that they print as literal ':' and not as the culture's
            // time separator; the result ends with a newline, so the entry body starts on its own
            // line.
            return DateTime.Now.ToString(@"HH\:mm\:ss") + System.Environment.NewLine;
        }

        /// <summary>
        /// The scroll position and selection are read before any append, because AppendText moves
        /// both and they are restored at the end.
        /// </summary>
        private void AddText(RichTextBoxEx textBox, string text, bool link, int count)
        {
            var pos = GetScrollPos(textBox.Handle, SB_VERT);
            var selectionStart = textBox.SelectionStart;
            var selectionSelectionLength = textBox.SelectionLength;

            this.SuspendLayout();
            LockWindowUpdate(textBox.Handle);

            // For every entry after the first, a newline ends the previous entry. A second newline
            // set in 4-point type then leaves a thin gap, and the font goes back to 8 point before
            // the header.
            if (textBox.Text.Length > 0)
            {
                textBox.AppendText(System.Environment.NewLine);
                textBox.SelectionFont = new System.Drawing.Font(textBox.SelectionFont.FontFamily, 4, FontStyle.Regular);
                textBox.AppendText(System.Environment.NewLine);
                textBox.SelectionFont = new System.Drawing.Font(textBox.SelectionFont.FontFamily, 8, FontStyle.Regular);
            }

            // The header, for example "[#3] 14:05:09" plus a newline, is bold; the font returns to
            // regular before the body.
            textBox.SelectionFont = new System.Drawing.Font(textBox.SelectionFont, FontStyle.Bold);
            textBox.AppendText("[#" + count.ToString() + "] " + GetTimestamp());
            textBox.SelectionFont = new System.Drawing.Font(textBox.SelectionFont, FontStyle.Regular);

            if (link)
            {
                textBox.InsertLink(text);
            }
            else
            {
                // Any exception thrown while writing the italic body is swallowed, so the header
                // stays and nothing reaches the caller.
                try
                {
                    textBox.SelectionFont = new System.Drawing.Font(textBox.SelectionFont, FontStyle.Italic);
                    textBox.AppendText(text);
                    textBox.SelectionFont = new System.Drawing.Font(textBox.SelectionFont, FontStyle.Regular);
                }
                catch
                { }
            }

            if (menuAutoscroll.Checked)
            {
                // Posting WM_VSCROLL with SB_BOTTOM queues a scroll to the end, so new entries
                // stay in view.
                PostMessageA(textBox.Handle, WM_VSCROLL, SB_BOTTOM, 0);
            }
            else
            {
                // The thumb position goes in the high word of wParam and SB_THUMBPOSITION in the
                // low word. For example, pos 37 gives 4 + 0x10000 * 37 = 0x00250004, which scrolls
                // back to where the user was.
                SetScrollPos(textBox.Handle, SB_VERT, pos, true);
                PostMessageA(textBox.Handle, WM_VSCROLL, SB_THUMBPOSITION + 0x10000 * pos, 0);
            }

            textBox.SelectionStart = selectionStart;
            textBox.SelectionLength = selectionSelectionLength;

            // A zero handle ends the redraw lock taken above, and the queued scroll message is
            // handled after this.
            LockWindowUpdate(new IntPtr(0));
            this.ResumeLayout();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnLogSettings_Click(object sender, EventArgs e)
        {
            // Opens the context menu just below the button's bottom-left corner.
            contextSettings.Show(btnLogSettings, new Point(0, btnLogSettings.Height));
        }

        /// <summary>
        /// Each toggle saves its one key right away through SaveSetting. These keys are read back
        /// in FormLog_Load or FormLog_FormClosing.
        /// </summary>
        private void menuAutoscroll_Click(object sender, EventArgs e)
        {
            ToggleCheck(menuAutoscroll);
            settings.SaveSetting("LogAutoScroll", menuAutoscroll.Checked.ToString());
        }

        private void menuSaveWindowSize_Click(object sender, EventArgs e)
        {
            ToggleCheck(menuSaveWindowSize);
            settings.SaveSetting("LogRememberSize", menuSaveWindowSize.Checked.ToString());
        }

        private void menuSaveWindowPosition_Click(object sender, EventArgs e)
        {
            ToggleCheck(menuSaveWindowPosition);
            settings.SaveSetting("LogRememberWindow", menuSaveWindowPosition.Checked.ToString());
        }

        private void menuSaveSplitter_Click(object sender, EventArgs e)
        {
            ToggleCheck(menuSaveSplitter);
            settings.SaveSetting("LogRememberSplitter", menuSaveSplitter.Checked.ToString());
        }

        private void menuStartAutomatically_Click(object sender, EventArgs e)
        {
            ToggleCheck(menuStartAutomatically);
            settings.SaveSetting("LogStartAutomatically", menuStartAutomatically.Checked.ToString());
        }

        private void ToggleCheck(MenuItem item)
        {
            if (item.Checked)
            { item.Checked = false; }
            else
            { item.Checked = true; }
        }

        /// <summary>
        /// The three dock items act as radio items: each handler checks its own item and clears the
        /// other two, then writes all three keys in a single OpenSettings, SetSetting,
        /// WriteSettings batch.
        /// </summary>
        private void menuDockNo_Click(object sender, EventArgs e)
        {
            menuDockNo.Checked = true;
            menuDockRight.Checked = false;
            menuDockLeft.Checked = false;

            settings.OpenSettings();
            settings.SetSetting("LogDockNo", "True");
            settings.SetSetting("LogDockRight", "False");
            settings.SetSetting("LogDockLeft", "False");
            settings.WriteSettings();
        }

        /// <summary>
        /// After writing the settings, FormMain is asked to resend its bounds, so the log moves to
        /// the new side at once; choosing No docking makes no such call.
        /// </summary>
        private void menuDockRight_Click(object sender, EventArgs e)
        {
            menuDockNo.Checked = false;
            menuDockRight.Checked = true;
            menuDockLeft.Checked = false;

            settings.OpenSettings();
            settings.SetSetting("LogDockNo", "False");
            settings.SetSetting("LogDockRight", "True");
            settings.SetSetting("LogDockLeft", "False");
            settings.WriteSettings();

            (System.Windows.Forms.Application.OpenForms["FormMain"] as FormMain).RequestSendSizeAndLocation();
        }

        private void menuDockLeft_Click(object sender, EventArgs e)
        {
            menuDockNo.Checked = false;
            menuDockRight.Checked = false;
            menuDockLeft.Checked = true;

            settings.OpenSettings();
            settings.SetSetting("LogDockNo", "False");
            settings.SetSetting("LogDockRight", "False");
            settings.SetSetting("LogDockLeft", "True");
            settings.WriteSettings();

            (System.Windows.Forms.Application.OpenForms["FormMain"] as FormMain).RequestSendSizeAndLocation();
        }

        /// <summary>
        /// Turning one pane off forces the other on, so at least one of the two stays checked and
        /// SetPanels never collapses both.
        /// </summary>
        private void menuShowNetworkActivity_Click(object sender, EventArgs e)
        {
            ToggleCheck(menuShowNetworkActivity);

            if (!menuShowNetworkActivity.Checked)
            { menuShowExceptions.Checked = true; }

            settings.OpenSettings();
            settings.SetSetting("LogShowNetworkActivity", menuShowNetworkActivity.Checked.ToString());
            settings.SetSetting("LogShowExceptions", menuShowExceptions.Checked.ToString());
            settings.WriteSettings();

            SetPanels();
        }

        private void menuShowExceptions_Click(object sender, EventArgs e)
        {
            ToggleCheck(menuShowExceptions);

            if (!menuShowExceptions.Checked)
            { menuShowNetworkActivity.Checked = true; }

            settings.OpenSettings();
            settings.SetSetting("LogShowNetworkActivity", menuShowNetworkActivity.Checked.ToString());
            settings.SetSetting("LogShowExceptions", menuShowExceptions.Checked.ToString());
            settings.WriteSettings();

            SetPanels();
        }

        /// <summary>
        /// Each pane of splitContainer1 is collapsed exactly when its menu item is unchecked.
        /// </summary>
        private void SetPanels()
        {
            if (menuShowNetworkActivity.Checked)
            { splitContainer1.Panel1Collapsed = false; }
            else
            { splitContainer1.Panel1Collapsed = true; }

            if (menuShowExceptions.Checked)
            { splitContainer1.Panel2Collapsed = false; }
            else
            { splitContainer1.Panel2Collapsed = true; }
        }

        private void FormLog_Load(object sender, EventArgs e)
        {
            try
            {
                // Segoe UI is used where isWin7OrHigher is true, and Microsoft Sans Serif
                // elsewhere; both panes share one 8-point font.
                if (isWin7OrHigher())
                { txtAddress.Font = txtError.Font = new Font(new System.Drawing.FontFamily("Segoe UI"), 8, FontStyle.Regular); }
                else
                { txtAddress.Font = txtError.Font = new Font(new System.Drawing.FontFamily("Microsoft Sans Serif"), 8, FontStyle.Regular); }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }

            try
            {
                if (IsWindows10())
                { borderPadding = 15; }
                else
                { borderPadding = 0; }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }

            // The config file must be passed to settings before the first LoadSetting call, so
            // this line has to stay above them.
            settings.CfgFile = cfgFile;
            
            menuAutoscroll.Checked = settings.LoadSetting("LogAutoScroll", "bool", "true");
            menuSaveWindowPosition.Checked = settings.LoadSetting("LogRememberWindow", "bool", "false");
            menuSaveWindowSize.Checked = settings.LoadSetting("LogRememberSize", "bool", "false");
            menuSaveSplitter.Checked = settings.LoadSetting("LogRememberSplitter", "bool", "false");
            menuStartAutomatically.Checked = settings.LoadSetting("LogStartAutomatically", "bool", "false");
            menuDockNo.Checked = settings.LoadSetting("LogDockNo", "bool", "false");
            menuDockLeft.Checked = settings.LoadSetting("LogDockLeft", "bool", "false");
            // With no stored values, the defaults are autoscroll on, dock right, and only the
            // network pane shown.
            menuDockRight.Checked = settings.LoadSetting("LogDockRight", "bool", "true");

            menuShowNetworkActivity.Checked = settings.LoadSetting("LogShowNetworkActivity", "bool", "true");
            menuShowExceptions.Checked = settings.LoadSetting("LogShowExceptions", "bool", "false");

            SetPanels();

            setWinX = settings.LoadSetting("LogWinX", "int", "-9999");
            setWinY = settings.LoadSetting("LogWinY", "int", "-9999");
            setWinWidth = settings.LoadSetting("LogWinWidth", "int", "-9999");
            setWinHeight = settings.LoadSetting("LogWinHeight", "int", "-9999");
            setSplitterHeight = settings.LoadSetting("LogSplitterHeight", "int", "-9999");

            // The language is applied after the menu states load and before geometry is set; it
            // relabels the controls and every menu item.
            SetLanguage(setLang);
            
            try
            {
                // A saved width is always applied, but a saved height only when undocked, because
                // a docked log takes its height from SetSizeAndLocation.
                if (menuSaveWindowSize.Checked && setWinHeight > -9999 && setWinWidth > -9999)
                {
                    this.Width = setWinWidth;

                    if (menuDockNo.Checked)
                    { this.Height = setWinHeight; }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }

            try
            {
                if (menuSaveSplitter.Checked && setSplitterHeight > -9999)
                {
                    splitContainer1.SplitterDistance = setSplitterHeight;
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }

            try
            {
                // Only an undocked log is placed here, either at the saved position or centered in
                // the work area of the screen under the cursor. For example, a work area at 0 that
                // is 1920 wide and a form 371 wide give Left = 0 + 960 - 185 = 775.
                if (menuDockNo.Checked)
                {
                    if (menuSaveWindowPosition.Checked && setWinX > -9999 && setWinY > -9999)
                    {
                        this.Left = setWinX;
                        this.Top = setWinY;
                    }
                    else
                    {
                        Screen screen = Screen.FromPoint(Cursor.Position);
                        this.Left = screen.WorkingArea.Left + screen.WorkingArea.Size.Width / 2 - this.Width / 2;
                        this.Top = screen.WorkingArea.Top + screen.WorkingArea.Size.Height / 2 - this.Height / 2;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        private void FormLog_Shown(object sender, EventArgs e)
        {
            // From here on, moves, resizes and activation are passed on to FormMain by the Send
            // methods.
            sendState = true;
            // Opacity 0 does not hide a window where the system draws no transparency (X11), so
            // the log still waiting for ShowLog is hidden here.
            if (isHidden)
            { this.Hide(); }
        }

        private void FormLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close not started by KillLog, such as the Close button or the title bar, is
            // cancelled and turned into CloseLog, so the form and its text stay alive.
            if (!close)
            {
                e.Cancel = true;

                isHidden = true;
                CloseLog();
            }
            else
            {
                try
                {
                    // Restoring a minimized window first makes Width, Height, Left and Top hold
                    // normal bounds before they are saved.
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }

                    settings.OpenSettings();

                    if (menuSaveWindowSize.Checked)
                    {
                        settings.SetSetting("LogWinWidth", this.Width.ToString());
                        settings.SetSetting("LogWinHeight", this.Height.ToString());
                    }

                    if (menuSaveSplitter.Checked)
                    {
                        settings.SetSetting("LogSplitterHeight", this.splitContainer1.SplitterDistance.ToString());
                    }

                    if (menuSaveWindowPosition.Checked)
                    {
                        settings.SetSetting("LogWinX", this.Left.ToString());
                        settings.SetSetting("LogWinY", this.Top.ToString());
                    }

                    settings.WriteSettings();

                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }

        private void textBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The clicked link text is passed straight to Process.Start.
            Process.Start(e.LinkText);
        }

        private void FormLog_Resize(object sender, EventArgs e)
        {
            SendSizeAndLocation();
        }

        private void FormLog_Move(object sender, EventArgs e)
        {
            SendSizeAndLocation();
        }

        /// <summary>
        /// The Activated event is forwarded only when the focus really lies inside this form.
        /// </summary>
        private void FormLog_Activated(object sender, EventArgs e)
        {
            if (this.ContainsFocus)
            {
                SendActivated();
            }
        }

        /// <summary>
        /// For a docked log, making the window topmost and then not topmost again raises it to the
        /// top of the z-order without leaving it pinned. SWP_NOACTIVATE keeps focus where it is,
        /// and passing the current bounds keeps its place and size.
        /// </summary>
        public void SetActivated()
        {
            if (!menuDockNo.Checked)
            {
                SetWindowPos(this.Handle, HWND_TOPMOST,
                    this.Left, this.Top, this.Width, this.Height, SWP_NOACTIVATE);
                SetWindowPos(this.Handle, HWND_NOTOPMOST,
                    this.Left, this.Top, this.Width, this.Height, SWP_NOACTIVATE);
            }
        }

        /// <summary>
        /// sendState is cleared while the bounds are applied, so the Move and Resize events raised
        /// here do not send the same bounds back to FormMain.
        /// </summary>
        public void SetSizeAndLocation(int height, int top, int left, int right)
        {
            sendState = false;

            if (!menuDockNo.Checked)
            {
                this.WindowState = FormWindowState.Normal;

                this.Height = height;
                this.Top = top;

                // When docked right, the log's left edge goes at right minus the padding (right
                // 1000, padding 15 gives 985). When docked left, its right edge goes at left plus
                // the padding (left 500, width 371, padding 15 gives Left 144).
                if (menuDockRight.Checked)
                {
                    this.Left = right - borderPadding;
                }
                else
                {
                    this.Left = left - this.Width + borderPadding;
                }

                // A docked log that is still hidden is shown the first time bounds arrive.
                if (isHidden)
                {
                    ShowLog();
                }
            }

            sendState = true;
        }

        /// <summary>
        /// A window state from outside is applied only after the form has been shown and only while
        /// docked.
        /// </summary>
        public void SetFormWindowState(FormWindowState state)
        {
            if (sendState && !menuDockNo.Checked)
            {
                this.WindowState = state;
            }
        }

        public void KillLog()
        {
            close = true;
            this.Close();
        }

        /// <summary>
        /// This reverses the hidden setup from the constructor and from HideLog or CloseLog, then
        /// calls SetActivated to raise a docked log.
        /// </summary>
        public void ShowLog()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;

            base.Show();
            this.Opacity = 1;
            
            isHidden = false;

            SetActivated();
        }

        /// <summary>
        /// Only a docked log is hidden here; an undocked log stays where it is.
        /// </summary>
        public void HideLog()
        {
            if (!menuDockNo.Checked)
            {
                this.Opacity = 0;
                this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                this.Hide();
                isHidden = true;
            }
        }

        /// <summary>
        /// Unlike HideLog, this hides the log in every dock mode and then tells FormMain that the
        /// log is closed.
        /// </summary>
        public void CloseLog()
        {
            this.Opacity = 0;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Hide();
            isHidden = true;

            SendLogClosed();
        }

        public void SetLanguage(string lang)
        {
            // setLang must be stored first, because every s call below reads it.
            setLang = lang;

            this.Text = s("Log", "Loki");
            labelName.Text = s("Log", "Loki");
            labelAddress.Text = s("Network activity:", "Verkon käyttö:");
            labelError.Text = s("Internal exceptions:", "Sisäiset poikkeukset:");
            btnLogSettings.Text = s("Log settings", "Lokin asetukset");
            btnOk.Text = s("Close", "Sulje");

            menuAutoscroll.Text = s("Automatically scroll textboxes", "Vieritä tekstilaatikoita automaattisesti");
            menuSaveWindowSize.Text = s("Remember window size", "Muista ikkunan koko");
            menuSaveWindowPosition.Text = s("Remember window position", "Muista ikkunan sijainti");
            menuSaveSplitter.Text = s("Remember textbox sizes", "Muista tekstilaatikoiden koko");
            menuStartAutomatically.Text = s("Open log automatically", "Avaa loki automaattisesti");
            menuShowNetworkActivity.Text = s("Show network activity", "Näytä verkon käyttö");
            menuShowExceptions.Text = s("Show internal exceptions", "Näytä sisäiset poikkeukset");
            menuDockNo.Text = s("No docking", "Ei kiinnitystä");
            menuDockRight.Text = s("Dock to right", "Kiinnitä oikealle");
            menuDockLeft.Text = s("Dock to left", "Kiinnitä vasemmalle");
        }

        /// <summary>
        /// Only a docked log reports changes. In the Normal state it sends its bounds, the padding
        /// and the left-dock flag; in any other state it sends just the window state. An exception
        /// from the call, such as one from a missing FormMain, goes to Log.AddError.
        /// </summary>
        private void SendSizeAndLocation()
        {
            if (sendState && !menuDockNo.Checked)
            {
                try
                {
                    if(this.WindowState == FormWindowState.Normal)
                    {
                        (System.Windows.Forms.Application.OpenForms["FormMain"] as FormMain).SetSizeAndLocation(this.Height, this.Top, this.Left, this.Right, borderPadding, menuDockLeft.Checked);
                    }
                    else
                    {
                        (System.Windows.Forms.Application.OpenForms["FormMain"] as FormMain).SetFormWindowState(this.WindowState);
                    }
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Reports activation to FormMain under the same rule as SendSizeAndLocation: after the
        /// form is shown and only while docked.
        /// </summary>
        private void SendActivated()
        {
            if (sendState && !menuDockNo.Checked)
            {
                try
                {
                    (System.Windows.Forms.Application.OpenForms["FormMain"] as FormMain).SetActivated();
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// This call has no sendState or dock check, so FormMain hears about every close made
        /// through CloseLog.
        /// </summary>
        private void SendLogClosed()
        {
            try
            {
                (System.Windows.Forms.Application.OpenForms["FormMain"] as FormMain).SetLogClosed();
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        private void SendLogOpen()
        {
            try
            {
                (System.Windows.Forms.Application.OpenForms["FormMain"] as FormMain).SetLogOpen();
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Reads ProductName from the registry and tests whether it starts with "Windows 10". Any
        /// failure, including a missing key or value, is logged and gives false.
        /// </summary>
        private bool IsWindows10()
        {
            try
            {
                return ((string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").GetValue("ProductName")).StartsWith("Windows 10");
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The 51-pixel header panel here is the height addLines reads.
        /// SetLanguage later replaces the menu and button texts set here, so some designer
        /// captions, such as "Save window size", never appear at run time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLog));
            this.btnOk = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelAddress = new System.Windows.Forms.Panel();
            this.labelAddress = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelError = new System.Windows.Forms.Label();
            this.btnLogSettings = new System.Windows.Forms.Button();
            this.contextSettings = new System.Windows.Forms.ContextMenu();
            this.menuAutoscroll = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuSaveWindowSize = new System.Windows.Forms.MenuItem();
            this.menuSaveWindowPosition = new System.Windows.Forms.MenuItem();
            this.menuSaveSplitter = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuStartAutomatically = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuDockNo = new System.Windows.Forms.MenuItem();
            this.menuDockLeft = new System.Windows.Forms.MenuItem();
            this.menuDockRight = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuShowNetworkActivity = new System.Windows.Forms.MenuItem();
            this.menuShowExceptions = new System.Windows.Forms.MenuItem();
            this.txtAddress = new FlickFetch.RichTextBoxEx();
            this.txtError = new FlickFetch.RichTextBoxEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelAddress.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(216, 568);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(113, 23);
            this.btnOk.TabIndex = 48;
            this.btnOk.Text = "Close";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(21, 18);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(27, 15);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Log";
            this.labelName.UseMnemonic = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 51);
            this.panel1.TabIndex = 54;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(6, 57);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelAddress);
            this.splitContainer1.Panel1.Controls.Add(this.labelAddress);
            this.splitContainer1.Panel1MinSize = 80;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.labelError);
            this.splitContainer1.Panel2MinSize = 80;
            this.splitContainer1.Size = new System.Drawing.Size(343, 476);
            this.splitContainer1.SplitterDistance = 238;
            this.splitContainer1.TabIndex = 56;
            // 
            // panelAddress
            // 
            this.panelAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAddress.BackColor = System.Drawing.SystemColors.Window;
            this.panelAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAddress.Controls.Add(this.txtAddress);
            this.panelAddress.Location = new System.Drawing.Point(18, 28);
            this.panelAddress.Name = "panelAddress";
            this.panelAddress.Size = new System.Drawing.Size(305, 207);
            this.panelAddress.TabIndex = 2;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(15, 12);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(86, 13);
            this.labelAddress.TabIndex = 1;
            this.labelAddress.Text = "Network activity:";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtError);
            this.panel2.Location = new System.Drawing.Point(18, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(305, 203);
            this.panel2.TabIndex = 3;
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.Location = new System.Drawing.Point(15, 12);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(99, 13);
            this.labelError.TabIndex = 2;
            this.labelError.Text = "Internal exceptions:";
            // 
            // btnLogSettings
            // 
            this.btnLogSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLogSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnLogSettings.Image")));
            this.btnLogSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLogSettings.Location = new System.Drawing.Point(24, 568);
            this.btnLogSettings.Name = "btnLogSettings";
            this.btnLogSettings.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnLogSettings.Size = new System.Drawing.Size(113, 23);
            this.btnLogSettings.TabIndex = 58;
            this.btnLogSettings.Text = "Log settings";
            this.btnLogSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnLogSettings.UseVisualStyleBackColor = true;
            this.btnLogSettings.Click += new System.EventHandler(this.btnLogSettings_Click);
            // 
            // contextSettings
            // 
            this.contextSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuAutoscroll,
            this.menuItem2,
            this.menuSaveWindowSize,
            this.menuSaveWindowPosition,
            this.menuSaveSplitter,
            this.menuItem4,
            this.menuStartAutomatically,
            this.menuItem1,
            this.menuDockNo,
            this.menuDockLeft,
            this.menuDockRight,
            this.menuItem3,
            this.menuShowNetworkActivity,
            this.menuShowExceptions});
            // 
            // menuAutoscroll
            // 
            this.menuAutoscroll.Index = 0;
            this.menuAutoscroll.Text = "Automatically scroll textboxes";
            this.menuAutoscroll.Click += new System.EventHandler(this.menuAutoscroll_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // menuSaveWindowSize
            // 
            this.menuSaveWindowSize.Index = 2;
            this.menuSaveWindowSize.Text = "Save window size";
            this.menuSaveWindowSize.Click += new System.EventHandler(this.menuSaveWindowSize_Click);
            // 
            // menuSaveWindowPosition
            // 
            this.menuSaveWindowPosition.Index = 3;
            this.menuSaveWindowPosition.Text = "Save window position";
            this.menuSaveWindowPosition.Click += new System.EventHandler(this.menuSaveWindowPosition_Click);
            // 
            // menuSaveSplitter
            // 
            this.menuSaveSplitter.Index = 4;
            this.menuSaveSplitter.Text = "Save textbox sizes";
            this.menuSaveSplitter.Click += new System.EventHandler(this.menuSaveSplitter_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 5;
            this.menuItem4.Text = "-";
            // 
            // menuStartAutomatically
            // 
            this.menuStartAutomatically.Index = 6;
            this.menuStartAutomatically.Text = "Start automatically";
            this.menuStartAutomatically.Click += new System.EventHandler(this.menuStartAutomatically_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 7;
            this.menuItem1.Text = "-";
            // 
            // menuDockNo
            // 
            this.menuDockNo.Index = 8;
            this.menuDockNo.RadioCheck = true;
            this.menuDockNo.Text = "No docking";
            this.menuDockNo.Click += new System.EventHandler(this.menuDockNo_Click);
            // 
            // menuDockLeft
            // 
            this.menuDockLeft.Index = 9;
            this.menuDockLeft.RadioCheck = true;
            this.menuDockLeft.Text = "Dock to left";
            this.menuDockLeft.Click += new System.EventHandler(this.menuDockLeft_Click);
            // 
            // menuDockRight
            // 
            this.menuDockRight.Index = 10;
            this.menuDockRight.RadioCheck = true;
            this.menuDockRight.Text = "Dock to right";
            this.menuDockRight.Click += new System.EventHandler(this.menuDockRight_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 11;
            this.menuItem3.Text = "-";
            // 
            // menuShowNetworkActivity
            // 
            this.menuShowNetworkActivity.Index = 12;
            this.menuShowNetworkActivity.Text = "Show network activity";
            this.menuShowNetworkActivity.Click += new System.EventHandler(this.menuShowNetworkActivity_Click);
            // 
            // menuShowExceptions
            // 
            this.menuShowExceptions.Index = 13;
            this.menuShowExceptions.Text = "Show internal exceptions";
            this.menuShowExceptions.Click += new System.EventHandler(this.menuShowExceptions_Click);
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.HideSelection = false;
            this.txtAddress.Location = new System.Drawing.Point(2, 2);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(301, 203);
            this.txtAddress.TabIndex = 0;
            this.txtAddress.Text = "";
            this.txtAddress.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.textBox_LinkClicked);
            // 
            // txtError
            // 
            this.txtError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.HideSelection = false;
            this.txtError.Location = new System.Drawing.Point(2, 2);
            this.txtError.Name = "txtError";
            this.txtError.Size = new System.Drawing.Size(301, 199);
            this.txtError.TabIndex = 1;
            this.txtError.Text = "";
            this.txtError.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.textBox_LinkClicked);
            // 
            // FormLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 605);
            this.Controls.Add(this.btnLogSettings);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(302, 390);
            this.Name = "FormLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Log";
            this.Activated += new System.EventHandler(this.FormLog_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLog_FormClosing);
            this.Load += new System.EventHandler(this.FormLog_Load);
            this.Shown += new System.EventHandler(this.FormLog_Shown);
            this.Move += new System.EventHandler(this.FormLog_Move);
            this.Resize += new System.EventHandler(this.FormLog_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelAddress.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Button btnLogSettings;
        private System.Windows.Forms.ContextMenu contextSettings;
        private System.Windows.Forms.MenuItem menuAutoscroll;
        /// <summary>
        /// menuItem2, menuItem4, menuItem1 and menuItem3 have the text "-" and no click handler;
        /// they act as separators in contextSettings.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuSaveWindowSize;
        private System.Windows.Forms.MenuItem menuSaveWindowPosition;
        private System.Windows.Forms.MenuItem menuSaveSplitter;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuStartAutomatically;
        private System.Windows.Forms.Panel panelAddress;
        private System.Windows.Forms.Panel panel2;
        private RichTextBoxEx txtAddress;
        private RichTextBoxEx txtError;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuDockNo;
        private System.Windows.Forms.MenuItem menuDockRight;
        private System.Windows.Forms.MenuItem menuDockLeft;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuShowNetworkActivity;
        private System.Windows.Forms.MenuItem menuShowExceptions;
    }
}
