/*
 * Keeps the main window in step with a separate log window, animates a busy indicator, loads and
 * dispatches hotkeys, runs a timer-driven recording scheduler, parses command-line options and
 * appends addresses to the download list. The log window is looked up by name in
 * Application.OpenForms on every call, and any failure there is logged, not rethrown. Two row
 * lists are shared between methods: hotkeyList rows (action, hotkey text, then "X" flags for
 * global registration, window activation and notification) and schedulerPreset rows, whose eighth
 * field marks a preset as already started. Each LoadBatch overload adds rows, then calls
 * downloadNext, autosaves and calls updateTopic, and each Async wrapper runs it on the UI thread
 * through Invoke.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

namespace FlickFetch
{
    public partial class FormMain : Form
    {
        #region properties

        /// <summary>
        /// Brings this window up in the z-order without taking focus or changing its bounds.
        /// </summary>
        public void SetActivated()
        {
            // Win32 SetWindowPos with HWND_TOPMOST and then HWND_NOTOPMOST raises the window above
            // others without leaving it pinned on top. SWP_NOACTIVATE keeps focus where it was. The
            // position and size passed are the current ones, so nothing moves.
            SetWindowPos(Handle, HWND_TOPMOST, Left, Top, Width, Height, SWP_NOACTIVATE);
            SetWindowPos(Handle, HWND_NOTOPMOST, Left, Top, Width, Height, SWP_NOACTIVATE);
        }

        /// <summary>
        /// Places this window beside another window whose vertical bounds are passed in, with
        /// padding pixels of overlap.
        /// </summary>
        public void SetSizeAndLocation(int height, int top, int left, int right, int padding, bool setLogSideLeft)
        {
            // While sendState is false, SendSizeAndLocation and SendActivated do nothing, so the
            // moves made here are not sent back to the log window. The flag is set again at the
            // end.
            sendState = false;
            Show();
            WindowState = FormWindowState.Normal;
            Height = height;
            Top = top;
            if (setLogSideLeft)
            {
                // Places this window on the right, starting padding pixels left of the given right
                // edge. For example, right 1000 and padding 8 give Left 992.
                Left = right - padding;
            }
            else
            {
                // Places this window on the left so that its right edge ends padding pixels past
                // the given left edge. For example, left 800, Width 600 and padding 8 give Left
                // 208, so the right edge is at 808.
                Left = left - Width + padding;
            }
            sendState = true;
        }


        public void SetFormWindowState(FormWindowState state)
        {
            WindowState = state;
        }

        /// <summary>
        /// Passes this window's bounds to the log window only while sendState is true and the log
        /// menu item is checked.
        /// </summary>
        private void SendSizeAndLocation()
        {
            if (sendState && menuShowLog.Checked)
            {
                try
                {
                    // A normal window passes its Height, Top, Left and Right. A minimized or
                    // maximized window hides the log instead.
                    if (WindowState == FormWindowState.Normal)
                    {
                        (Application.OpenForms["FormLog"] as FormLog).SetSizeAndLocation(Height, Top, Left, Right);
                    }
                    else
                    {
                        (Application.OpenForms["FormLog"] as FormLog).HideLog();
                    }

                    // This runs after the size pass, so a hidden main window always hides the log,
                    // even when its state is Normal.
                    if (!Visible)
                    {
                        (Application.OpenForms["FormLog"] as FormLog).HideLog();
                    }
                }
                catch (Exception ex)
                {
                    // If no form named FormLog is open, the as-cast gives null and the call
                    // throws. The exception is caught and logged here.
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Forwards activation to the log window under the same sendState and menu-check conditions
        /// as SendSizeAndLocation.
        /// </summary>
        private void SendActivated()
        {
            if (sendState && menuShowLog.Checked)
            {
                try
                {
                    (Application.OpenForms["FormLog"] as FormLog).SetActivated();
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Shows the log window and checks the menu item. The check mark is set only after the call
        /// succeeds.
        /// </summary>
        private void ShowLog()
        {
            try
            {
                (Application.OpenForms["FormLog"] as FormLog).ShowLog();
                menuShowLog.Checked = true;
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                // Unlike the other log helpers, a failure here is also shown to the user with the
                // full exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        private void CloseLog()
        {
            try
            {
                (Application.OpenForms["FormLog"] as FormLog).CloseLog();
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        private void KillLog()
        {
            try
            {
                (Application.OpenForms["FormLog"] as FormLog).KillLog();
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Public entry point so that other forms can ask for the current bounds to be sent again.
        /// The sendState and menu-check conditions still apply.
        /// </summary>
        public void RequestSendSizeAndLocation()
        {
            SendSizeAndLocation();
        }

        /// <summary>
        /// Passes the current setLang value to the log window. Failures are logged only.
        /// </summary>
        private void SendLanguage()
        {
            try
            {
                (Application.OpenForms["FormLog"] as FormLog).SetLanguage(setLang);
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Invoke blocks the calling thread until animationStart has run on the thread that owns
        /// the form, where the picture box and timers belong.
        /// </summary>
        private void animationStartAsync()
        {
            Action act = delegate
            {
                animationStart();
            };
            this.Invoke(act);
        }

        /// <summary>
        /// Shows the indicator picture box and starts both the frame timer and the progress timer.
        /// </summary>
        private void animationStart()
        {
            pictureBox2.Visible = true;
            timerAnimation.Start();
            timerProgressAreena.Start();
        }

        /// <summary>
        /// UI-thread wrapper for animationStop. Like animationStartAsync, it waits for the call to
        /// finish.
        /// </summary>
        private void animationStopAsync()
        {
            Action act = delegate
            {
                animationStop();
            };
            this.Invoke(act);
        }

        private void animationStop()
        {
            pictureBox2.Visible = false;
            timerAnimation.Stop();
            timerProgressAreena.Stop();
        }

        /// <summary>
        /// Steps through frames 0 to 6. Frames 0 to 4 darken one square each, and frames 5 and 6
        /// are all light, which makes a short pause before the cycle repeats. For example, at
        /// animation 6 the frame is drawn, the value becomes 7 and wraps to 0.
        /// </summary>
        private void timerAnimation_Tick(object sender, EventArgs e)
        {
            setImage(animation);
            animation++;
            if (animation == 7)
            {
                animation = 0;
            }
        }
        private void timerProgressAreena_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a new bitmap, 48 by 8 before scaling, holding five 8-unit squares at x 0, 10, 20,
        /// 30 and 40, so there is a 2-unit gap between squares. Frame i (0 to 4) draws square i+1
        /// dark grey and the rest light grey. Any other value draws all five light.
        /// </summary>
        private void setImage(int i)
        {
            Bitmap tmp = new Bitmap(scale(48), scale(8));
            Color c1, c2, c3, c4, c5;
            if (i == 0)
            {
                c1 = c2 = c3 = c4 = c5 = System.Drawing.Color.FromArgb(195, 195, 195);
                c1 = System.Drawing.Color.FromArgb(135, 135, 135);
            }
            else if (i == 1)
            {
                c1 = c2 = c3 = c4 = c5 = System.Drawing.Color.FromArgb(195, 195, 195);
                c2 = System.Drawing.Color.FromArgb(135, 135, 135);
            }
            else if (i == 2)
            {
                c1 = c2 = c3 = c4 = c5 = System.Drawing.Color.FromArgb(195, 195, 195);
                c3 = System.Drawing.Color.FromArgb(135, 135, 135);
            }
            else if (i == 3)
            {
                c1 = c2 = c3 = c4 = c5 = System.Drawing.Color.FromArgb(195, 195, 195);
                c4 = System.Drawing.Color.FromArgb(135, 135, 135);
            }
            else if (i == 4)
            {
                c1 = c2 = c3 = c4 = c5 = System.Drawing.Color.FromArgb(195, 195, 195);
                c5 = System.Drawing.Color.FromArgb(135, 135, 135);
            }
            else if (i == 5)
            {
                c1 = c2 = c3 = c4 = c5 = System.Drawing.Color.FromArgb(195, 195, 195);
            }
            else
            {
                c1 = c2 = c3 = c4 = c5 = System.Drawing.Color.FromArgb(195, 195, 195);
            }

            // The Graphics object is disposed at the end of the block. The bitmap itself is kept,
            // because it becomes the picture box image.
            using (Graphics g = Graphics.FromImage(tmp))
            {
                SolidBrush brush1 = new SolidBrush(c1);
                Rectangle rect1 = new Rectangle(0, 0, scale(8), scale(8));
                g.FillRectangle(brush1, rect1);
                SolidBrush brush2 = new SolidBrush(c2);
                Rectangle rect2 = new Rectangle(scale(10), 0, scale(8), scale(8));
                g.FillRectangle(brush2, rect2);
                SolidBrush brush3 = new SolidBrush(c3);
                Rectangle rect3 = new Rectangle(scale(20), 0, scale(8), scale(8));
                g.FillRectangle(brush3, rect3);
                SolidBrush brush4 = new SolidBrush(c4);
                Rectangle rect4 = new Rectangle(scale(30), 0, scale(8), scale(8));
                g.FillRectangle(brush4, rect4);
                SolidBrush brush5 = new SolidBrush(c5);
                Rectangle rect5 = new Rectangle(scale(40), 0, scale(8), scale(8));
                g.FillRectangle(brush5, rect5);
            }

            // Replaces the shown image on every tick with the newly drawn frame.
            pictureBox2.Image = tmp;
        }

        #region interface

        /// <summary>
        /// Reloads hotkey rows from the settings store and registers the global ones with the hook.
        /// </summary>
        private void readHotkeys()
        {
            // Read before the try block, so the warning preference is set even if reading the
            // hotkey rows fails.
            setHotkeyWarning = settings.GetSetting("HotkeyWarning", "bool", "true");
            try
            {
                hotkeyList.Clear();
                int setHotkeyCount = settings.GetSetting("HotkeyCount", "int", "0");
                for (int i = 0; i < setHotkeyCount; i++)
                {
                    // Each row is the stored "Hotkey<n>" string split on '|'. Later code reads
                    // indexes 0 to 4: action, hotkey text, global flag, activate flag and notify
                    // flag.
                    List<string> d = settings.GetSetting("Hotkey" + i.ToString()).Split('|').ToList<string>();
                    hotkeyList.Add(d);
                }
            }
            catch (Exception ex)
            {
                // A failure stops reading, but the rows already read are still registered below.
                Log.AddError(ex.Message, ex.StackTrace);
            }
            // Existing global keys are released and old errors cleared before registering, so the
            // errors reported below belong to this pass only.
            hook.DisposeKeysOnly();
            hook.ClearErrors();
            foreach (var item in hotkeyList)
            {
                string key = Hotkeys.GetHotkeyKey(item[1]);
                string mod = Hotkeys.GetHotkeyModifiers(item[1]);
                // Only rows flagged "X" in the third field are registered system-wide. The other
                // rows still act through FormMain_KeyDown while this window has focus.
                if (item[2] == "X")
                {
                    hookKey(mod, key);
                }
            }
            // hook.ShowErrors returns a non-empty string when a registration failed. The message
            // is shown only when the HotkeyWarning setting is on.
            if (setHotkeyWarning && hook.ShowErrors() != "")
            {
                MessageBox.Show(s("Following global hotkeys are currently registered to another application:\n", "Seuraavat globaalit pikanäppäimet on rekisteröity toisen ohjelman käyttöön:\n") + hook.ShowErrors(), s("Global Hotkey Error", "Globaalien pikanäppäinten virhe"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Registers one global hotkey. An empty key registers nothing.
        /// </summary>
        private void hookKey(String mod, String key)
        {
            if (String.IsNullOrEmpty(mod) && !String.IsNullOrEmpty(key))
            {
                // No modifier text means registering with modifier value 0. The key name must
                // parse as a Keys member, otherwise Enum.Parse throws ArgumentException to the
                // caller.
                hook.RegisterHotKey(0, (Keys)Enum.Parse(typeof(Keys), key));
            }
            else if (!String.IsNullOrEmpty(mod) && !String.IsNullOrEmpty(key))
            {
                // The modifier text is converted to the hook's ModifierKeys value through
                // Hotkeys.GetGlobalHotkeyModNumber.
                hook.RegisterHotKey((ModifierKeys)Hotkeys.GetGlobalHotkeyModNumber(mod), (Keys)Enum.Parse(typeof(Keys), key));
            }
        }

        /// <summary>
        /// Handles keys pressed while this window has focus and checks them against every hotkey
        /// row, whatever its global flag. Each matching row runs its action, so duplicate rows run
        /// more than once.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            foreach (var item in hotkeyList)
            {
                // Strips modifier names from the KeyData text to leave the bare key. For example,
                // Ctrl+F gives "F, Control". Removing "Control" leaves "F, ", and removing ", "
                // leaves "F". "ControlKey" and "ShiftKey" are removed before "Control" and
                // "Shift", so no "Key" fragment is left over.
                string key = e.KeyData.ToString().Replace("Menu", "").Replace("Alt", "").Replace("ControlKey", "").Replace("Control", "").Replace("ShiftKey", "").Replace("Shift", "").Replace(", ", "");
                string mod = e.Modifiers.ToString();
                // "None" becomes null, so a press with no modifiers matches only when the stored
                // modifier text is also null.
                if (mod == "None")
                {
                    mod = null;
                }
                string keyi = Hotkeys.GetHotkeyKey(item[1]);
                string modi = Hotkeys.GetHotkeyModifiers(item[1]);
                bool activateWindow = false;
                bool notification = false;
                if (item[3] == "X") { activateWindow = true; }
                if (item[4] == "X") { notification = true; }
                // Both the modifier text and the key text must equal the row's parsed values
                // exactly.
                if (modi == mod && keyi == key)
                    hotkeyAction(item[0], activateWindow, notification);
            }
        }

        /// <summary>
        /// Handles presses reported by the global hook, which fire even when this window is not
        /// focused.
        /// </summary>
        private void hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            foreach (var item in hotkeyList)
            {
                string key = e.Key.ToString();
                string mod = e.Modifier.ToString();
                // "0" appears when the modifier value has no enum name, so ToString prints the
                // number. Both cases count as no modifier.
                if (mod == "None" || mod == "0")
                {
                    mod = null;
                }
                string keyi = Hotkeys.GetHotkeyKey(item[1]);
                // Uses the global variant of the modifier parser because the hook's ModifierKeys
                // names are compared here, not WinForms Keys names.
                string modi = Hotkeys.GetHotkeyModifiersGlobal(item[1]);
                bool activateWindow = false;
                bool notification = false;
                if (item[3] == "X") { activateWindow = true; }
                if (item[4] == "X") { notification = true; }
                if (modi == mod && keyi == key)
                    hotkeyAction(item[0], activateWindow, notification);
            }
        }

        /// <summary>
        /// Runs a hotkey action by name. Unknown action names do nothing, apart from the activation
        /// and clipboard read done first.
        /// </summary>
        private void hotkeyAction(string action, bool activateWindow, bool notification)
        {
            // Activation happens before the action, so a button click that opens a dialog sees the
            // main window already restored.
            if (activateWindow) { activateFF(); }
            // Clipboard text is read for every action but used only by the two clipboard actions,
            // which also show it in the notification.
            string clipBoard = Clipboard.GetText();
            switch (action)
            {
                case "Activate":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang)); }
                    // Skips a second activation when the window was already activated above.
                    if (!activateWindow) { activateFF(); }
                    break;
                case "ProgramList":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang)); }
                    btnProgramList.PerformClick();
                    break;
                case "Scheduler":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang)); }
                    btnScheduler.PerformClick();
                    break;
                case "Settings":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang)); }
                    btnSettings.PerformClick();
                    break;
                case "Search":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang)); }
                    btnSearch.PerformClick();
                    break;
                case "Paste&Download":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang) + Environment.NewLine + clipBoard); }
                    btnPasteDownload.PerformClick();
                    break;
                case "OpenDownloadFolder":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang)); }
                    menuOpenDownloadFolder.PerformClick();
                    break;
                case "AddToProgramList":
                    if (notification) { createBalloon(s("Hotkey", "Pikanäppäin"), HotkeyActions.GetName(action, setLang) + Environment.NewLine + clipBoard); }
                    // Clipboard.GetText returns an empty string when there is no text, so an empty
                    // clipboard adds nothing.
                    if (clipBoard != null && clipBoard != "")
                    {
                        AddToProgramList(clipBoard);
                    }
                    break;
            }
        }

        /// <summary>
        /// Restores the main window to the taskbar and the foreground from a hidden, minimized or
        /// background state.
        /// </summary>
        private void activateFF()
        {
            ShowInTaskbar = true;
            ShowMain();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            BringToFront();
            Activate();
            // Lets the window messages queued by the steps above run before the caller continues
            // with the hotkey action.
            Application.DoEvents();
        }

        /// <summary>
        /// Rebuilds schedulerPreset from the scheduler file, one '|'-separated row per line, then
        /// starts the scheduler timer if scheduling is enabled.
        /// </summary>
        public void LoadSchedule()
        {
            try
            {
                schedulerPreset.Clear();
                using (StreamReader sr = File.OpenText(scheduler))
                {
                    string s;
                    while (sr.Peek() >= 0)
                    {
                        s = sr.ReadLine();
                        List<string> d = s.Split('|').ToList<string>();
                        // Adds one empty field so that a line with seven fields gets the eighth
                        // slot used as the started marker.
                        if (d.Count < 8)
                        {
                            d.Add("");
                        }
                        // Clears the started marker on load, so no preset is treated as already
                        // recorded after a reload.
                        d[7] = "";
                        schedulerPreset.Add(d);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }

            // Runs even when loading failed, so the timer may start with an empty or partly filled
            // list.
            if (setSchedulerActive)
            {
                timerScheduler.Start();
            }
        }



        /// <summary>
        /// Checks every preset on each tick. Fields used: 0 name, 1 channel, 2 start, 3 end, 4
        /// duration text, 5 weekday digits, 6 a value passed on to the recorders, 7 started marker.
        /// </summary>
        private void timerScheduler_Tick(object sender, EventArgs e)
        {
            try
            {
                foreach (var item in schedulerPreset)
                {
                    bool recorded = false;
                    if (item[7] != "")
                    {
                        recorded = true;
                    }
                    DateTime now = DateTime.Now;
                    DateTime start = DateTime.ParseExact(item[2], DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
                    TimeSpan fullTimeSpan = start - now;
                    // Full date-and-time difference in seconds, rounded. A positive value means
                    // the start is still ahead.
                    int diffTotalSeconds = System.Convert.ToInt32(fullTimeSpan.TotalSeconds);
                    TimeSpan onlyHourMinutes = start.TimeOfDay - now.TimeOfDay;
                    // Difference in time of day only, ignoring the date. It drives the repeating,
                    // weekday-based starts.
                    int diffHourMinutes = System.Convert.ToInt32(onlyHourMinutes.TotalSeconds);
                    int dayOfTheWeekInt = System.Convert.ToInt32(now.DayOfWeek);
                    // DayOfWeek gives Sunday as 0. Remapping it to 7 makes Monday to Sunday 1 to
                    // 7, matching the digits searched for in field 5.
                    if (dayOfTheWeekInt == 0) { dayOfTheWeekInt = 7; };

                    bool start_now = false;
                    // One-time start: fires within the first ten seconds after the exact start,
                    // from 0 to -9 seconds. For example, start 20:00:00 and now 20:00:05 give -5,
                    // so it starts.
                    if (!recorded && diffTotalSeconds <= 0 && diffTotalSeconds > -10)
                    {
                        start_now = true;
                    }
                    else if (!recorded && diffTotalSeconds <= 0 && diffHourMinutes <= 0 && diffHourMinutes > -10 && item[5].Contains(dayOfTheWeekInt.ToString()))
                    {
                        start_now = true;
                    }

                    //start recording
                    if (start_now)
                    {
                        string n = item[0];
                        DateTime st = DateTime.ParseExact(item[2], DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
                        DateTime et = DateTime.ParseExact(item[3], DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
                        TimeSpan totalDuration = et - st;
                        // Recording length is the end minus the start in seconds, passed on as
                        // text. For example, 20:00 to 21:30 gives "5400".
                        string d = totalDuration.TotalSeconds.ToString();
                        string p = item[6];
                        // Marks the preset as started so later ticks inside the same ten-second
                        // window do not start it again.
                        item[7] = "true";

                        AddEmptyLineAsync();
                        AddLineAsync("Live stream recording started " + DateTime.Now.ToString("d\\.M\\.yyyy") + " at " + DateTime.Now.ToString("H\\:mm\\:ss"), "Suoran lähetyksen tallennus aloitettu " + DateTime.Now.ToString("d\\.M\\.yyyy") + " klo " + DateTime.Now.ToString("H\\:mm\\:ss"), setAddedToListFont, setAddedToListColor);
                        AddLineAsync(item[0], setNameFont, setNameColor);
                        AddLineAsync(item[1] + s(", duration ", ", kesto ") + item[4], setNormalFont, setNormalColor);

                        // The channel name in field 1 must match one of these strings exactly. A
                        // row with any other name logs the start lines but starts no recording.
                        if (item[1] == "Yle TV1")
                        {
                            getAreenaLive(p, LiveService.Yle1, n, d);
                        }
                        if (item[1] == "Yle TV2")
                        {
                            getAreenaLive(p, LiveService.Yle2, n, d);
                        }
                        if (item[1] == "Yle Teema Fem")
                        {
                            getAreenaLive(p, LiveService.TeemaFem, n, d);
                        }
                        if (item[1] == "Yle Radio 1")
                        {
                            getAreenaRadioLive(p, RadioLiveService.YleRadio1, n, d);
                        }
                        if (item[1] == "Yle Radio Suomi")
                        {
                            getAreenaRadioLive(p, RadioLiveService.RadioSuomi, n, d);
                        }
                        if (item[1] == "YleX")
                        {
                            getAreenaRadioLive(p, RadioLiveService.YleX, n, d);
                        }
                        if (item[1] == "Yle Puhe")
                        {
                            getAreenaRadioLive(p, RadioLiveService.YlePuhe, n, d);
                        }
                        if (item[1] == "Yle X3M")
                        {
                            getAreenaRadioLive(p, RadioLiveService.X3M, n, d);
                        }
                        if (item[1] == "Yle Klassinen")
                        {
                            getAreenaRadioLive(p, RadioLiveService.YleKlassinen, n, d);
                        }
                        if (item[1] == "Yle Radio Vega")
                        {
                            getAreenaRadioLive(p, RadioLiveService.RadioVega, n, d);
                        }
                    }
                    else if (diffHourMinutes <= -10)
                    {
                        item[7] = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // One bad row, such as a date not in DATETIME_FORMAT, ends this tick's pass, so
                // later rows are not checked until the next tick.
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes the presets that will still start to the output. Unlike the timer, start dates
        /// here are parsed with Convert.ToDateTime under the current culture.
        /// </summary>
        private void listSchedules()
        {
            AddLine("Upcoming schedules:", "Tulevat ajastukset:");
            foreach (var item in schedulerPreset)
            {
                bool recorded = false;
                if (item[7] != "")
                {
                    recorded = true;
                }
                DateTime now = DateTime.Now;
                DateTime start = Convert.ToDateTime(item[2]);
                TimeSpan fullTimeSpan = start - now;
                int diffTotalSeconds = System.Convert.ToInt32(fullTimeSpan.TotalSeconds);
                TimeSpan onlyHourMinutes = start.TimeOfDay - now.TimeOfDay;
                int diffHourMinutes = System.Convert.ToInt32(onlyHourMinutes.TotalSeconds);
                int dayOfTheWeekInt = System.Convert.ToInt32(now.DayOfWeek);
                if (dayOfTheWeekInt == 0) { dayOfTheWeekInt = 7; };

                bool start_now = false;
                // A future one-time start is listed, as is a repeating preset whose time is still
                // ahead today on a listed weekday.
                if (!recorded && diffTotalSeconds > 0)
                {
                    start_now = true;
                }
                else if (!recorded && diffTotalSeconds <= 0 && diffHourMinutes > 0 && item[5].Contains(dayOfTheWeekInt.ToString()))
                {
                    start_now = true;
                }

                if (start_now)
                {
                    // Minutes use integer division of the full-date difference, so 150 seconds
                    // shows as 2.
                    AddLine(item[2] + " (after " + (diffTotalSeconds / 60).ToString() + " minutes) - " + item[0]);
                }
            }
        }
        #endregion

        #region arguments
        /// <summary>
        /// Reads command-line options into the arg* fields. Options that take a value read args[i +
        /// 1] and then skip it with i++. The checks run one after another on the updated i, so a
        /// consumed value is also compared with the option names checked later in the same pass.
        /// </summary>
        private void parseArguments(string[] args)
        {
            for (int i = 0; i < args.Count(); i++)
            {
                if (args[i] == "--in")
                {
                    // Setting arguments marks a run driven by the command line. The LoadBatch
                    // methods then skip autosaving.
                    argAddress = args[i + 1];
                    arguments = true;
                    i++;
                }
                if (args[i] == "--out")
                {
                    try
                    {
                        // The output folder is created if it is missing. argPath is set only if
                        // the folder exists afterwards, so a failed create leaves the previous
                        // path in place.
                        if (!Directory.Exists(args[i + 1]))
                        {
                            Directory.CreateDirectory(args[i + 1]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                    }
                    if (Directory.Exists(args[i + 1]))
                    {
                        argPath = args[i + 1];
                    }
                    i++;
                }
                if (args[i] == "--topic")
                {
                    argTopic = args[i + 1];
                    i++;
                }
                if (args[i] == "--cfg")
                {
                    argCfg = args[i + 1];
                    i++;
                    // Splits the config path so that a missing directory or file name can be
                    // filled in. GetDirectoryName returns null for a bare root such as "C:\", and
                    // the root itself is used in that case.
                    string dir = Path.GetDirectoryName(argCfg);
                    if (dir == null) { dir = Path.GetPathRoot(argCfg); }
                    string fileName = Path.GetFileName(argCfg);
                    try
                    {
                        // A bare file name gives an empty directory and falls back to appDir. For
                        // example, "--cfg my.cfg" becomes appDir\my.cfg.
                        if (dir.Trim().Length > 0)
                        {
                            if (!Directory.Exists(dir))
                            {
                                Directory.CreateDirectory(dir);
                            }
                        }
                        else
                        {
                            dir = appDir;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                        dir = appDir;
                    }
                    try
                    {
                        // A path ending in a separator has no file name. For example, "D:\conf\"
                        // becomes D:\conf\settings.cfg.
                        if (fileName.Trim().Length == 0)
                        {
                            fileName = "settings.cfg";
                        }
                        argCfg = Path.Combine(dir, fileName);
                    }
                    catch (Exception ex)
                    {
                        Log.AddError(ex.Message, ex.StackTrace);
                        argCfg = Path.Combine(dir, "settings.cfg");
                    }
                }
                if (args[i] == "--exist")
                {
                    string exist = args[i + 1];
                    // Only "again", "skip" and "ask" (any letter case) change the two flags. Any
                    // other value leaves them as they were, but it is still consumed.
                    if (String.Equals(exist, "again", StringComparison.CurrentCultureIgnoreCase))
                    {
                        setDatabaseAgainArg = true;
                        setDatabaseAskArg = false;
                    }
                    else if (String.Equals(exist, "skip", StringComparison.CurrentCultureIgnoreCase))
                    {
                        setDatabaseAgainArg = false;
                        setDatabaseAskArg = false;
                    }
                    else if (String.Equals(exist, "ask", StringComparison.CurrentCultureIgnoreCase))
                    {
                        setDatabaseAgainArg = false;
                        setDatabaseAskArg = true;
                    }
                    i++;
                }
                if (args[i] == "--timer")
                {
                    try
                    {
                        argTime = Convert.ToInt32(args[i + 1]);
                        if (argTime > 0)
                        {
                            arguments = true;
                            argTimer = true;
                            autoCheck = true;
                            // The value is in minutes and converted to milliseconds. For example,
                            // 30 gives 1,800,000. A value of zero or less keeps the timer's
                            // current interval.
                            timerCheckNew.Interval = argTime * 1000 * 60;
                        }
                        else
                        {
                            arguments = true;
                            argTimer = true;
                            autoCheck = true;
                        }

                        i++;

                    }
                    catch (Exception ex)
                    {
                        // If the value does not parse, i is not advanced, but timer mode is still
                        // switched on.
                        Log.AddError(ex.Message, ex.StackTrace);
                        arguments = true;
                        argTimer = true;
                        autoCheck = true;
                    }
                }
                if (args[i] == "--check")
                {
                    arguments = true;
                    argCheckNew = true;
                    autoCheck = true;
                }
                if (args[i] == "--width")
                {
                    argWidth = Convert.ToInt32(args[i + 1]);
                    // Width and height are clamped to at least 640 by 480.
                    if (argWidth < 640)
                    {
                        argWidth = 640;
                    }
                    argWindow = true;
                    i++;
                }
                if (args[i] == "--height")
                {
                    argHeight = Convert.ToInt32(args[i + 1]);
                    if (argHeight < 480)
                    {
                        argHeight = 480;
                    }
                    argWindow = true;
                    i++;
                }
                if (args[i] == "--x")
                {
                    argX = Convert.ToInt32(args[i + 1]);
                    argWindow = true;
                    i++;
                }
                if (args[i] == "--y")
                {
                    argY = Convert.ToInt32(args[i + 1]);
                    argWindow = true;
                    i++;
                }
                if (args[i] == "--center")
                {
                    argCenter = true;
                    argWindow = true;
                }
                if (args[i] == "--hideall")
                {
                    argHideall = true;
                    argWindow = true;
                }
                if (args[i] == "--shutdown")
                {
                    argCloseAction = "shutdown";
                }
                if (args[i] == "--hibernate")
                {
                    argCloseAction = "hibernate";
                }
                if (args[i] == "--sleep")
                {
                    argCloseAction = "sleep";
                }
                if (args[i] == "--logoff")
                {
                    argCloseAction = "logoff";
                }
                if (args[i] == "--close")
                {
                    argClose = true;
                }
                if (args[i] == "--closeifnoerrors")
                {
                    argCloseIfNoErrors = true;
                }
                if (args[i] == "--min")
                {
                    argMinimize = true;
                }
                if (args[i] == "--tray")
                {
                    argTray = true;
                }
            }

            // An explicit close action such as shutdown overrides the plain close options.
            if (argCloseAction != null)
            {
                argCloseIfNoErrors = argClose = false;
            }
            // Timer mode keeps the program running, so it cancels every close option. It is
            // applied last, so it wins over a close action too.
            if (argTimer)
            {
                argCloseAction = null;
                argClose = false;
                argCloseIfNoErrors = false;
            }
        }
        #endregion

        #region lists

        /// <summary>
        /// Sets the name column (sub-item 2) for every row whose address column (sub-item 1) equals
        /// the address, then re-sorts the list.
        /// </summary>
        public void UpdateName(string address, string name)
        {
            foreach (ListViewItem item in lstList.Items)
            {
                if (item.SubItems[1].Text == address)
                {
                    item.SubItems[2].Text = name;
                }
            }
            reSortList();
        }

        /// <summary>
        /// Marshals LoadBatch onto the UI thread, which owns the list view, and waits for it to
        /// finish.
        /// </summary>
        public void LoadBatchAsync(string address, string name)
        {
            Action act = delegate
            {
                LoadBatch(address, name);
            };
            this.Invoke(act);
        }

        /// <summary>
        /// Adds one address unless it is already listed. Columns are: running number, address,
        /// name, status, two empty columns and the display name. The number is the item count plus
        /// one at the time of adding.
        /// </summary>
        public void LoadBatch(string address, string name)
        {
            bool start = false;
            if (!isInList(address))
            {
                ListViewItem item = new ListViewItem((lstList.Items.Count + 1).ToString());
                item.SubItems.Add(address);
                item.SubItems.Add(name);
                item.SubItems.Add(s("Queued", "Jonossa"));
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                lstList.Items.Add(item);
                start = true;
            }

            resizeColumns();
            reSortList();
            // A download is started only when a row was actually added, so a duplicate address
            // does not start a new download.
            if (start)
            {
                downloadNext();
            }
            // Autosaves only for interactive runs. Runs driven by command-line options never write
            // the autosave list here.
            if (setAutoSave && arguments == false)
            {
                listSave(autosave);
            }
            updateTopic();
        }

        public void LoadBatchAsync(string listName, Dictionary<string, string> list)
        {
            Action act = delegate
            {
                LoadBatch(listName, list);
            };
            this.Invoke(act);
        }

        /// <summary>
        /// Adds every key not already listed. A value of the form "display|name" is split so that
        /// only its first two parts are used, and a value without '|' is the name alone, with an
        /// empty display name.
        /// </summary>
        public void LoadBatch(string listName, Dictionary<string, string> list)
        {
            bool start = false;

            foreach (var item in list)
            {
                if (!isInList(item.Key))
                {
                    string displayName = "";
                    string itemValue;

                    if (item.Value.Contains("|"))
                    {
                        displayName = item.Value.Split('|')[0];
                        itemValue = item.Value.Split('|')[1];
                    }
                    else
                    {
                        itemValue = item.Value;
                    }

                    // When the skip setting is on, entries whose name contains this marker text
                    // are recorded in the database as "Skip" and never queued.
                    if (setSkipUlkomailla && (itemValue.Contains("(katsottavissa ulkomailla)")))
                    {
                        SaveDb(item.Key, "Skip");
                        continue;
                    }

                    // Addresses that Ruutu.IsCoverPage accepts are passed straight to
                    // DownloadVideo instead of becoming a list row.
                    if (Ruutu.IsCoverPage(item.Key))
                    {
                        DownloadVideo(item.Key, null, null, false, false);
                    }
                    else
                    {
                        ListViewItem lvitem = new ListViewItem((lstList.Items.Count + 1).ToString());
                        lvitem.SubItems.Add(item.Key);
                        lvitem.SubItems.Add(itemValue);
                        lvitem.SubItems.Add(s("Queued", "Jonossa"));
                        lvitem.SubItems.Add("");
                        lvitem.SubItems.Add("");
                        lvitem.SubItems.Add(displayName);
                        lstList.Items.Add(lvitem);
                        start = true;
                    }
                }
                // Columns are resized and the list re-sorted after each entry, not once per batch.
                resizeColumns();
                reSortList();
            }
            if (start)
            {
                downloadNext();
            }
            if (setAutoSave && arguments == false)
            {
                listSave(autosave);
            }
            updateTopic();
        }

        public void LoadBatchAsync(string listName, List<string> list)
        {
            Action act = delegate
            {
                LoadBatch(listName, list);
            };
            this.Invoke(act);
        }

        /// <summary>
        /// Queues plain addresses with "..." as a placeholder name, which UpdateName can later
        /// replace with the real name.
        /// </summary>
        public void LoadBatch(string listName, List<string> list)
        {
            bool start = false;

            foreach (var item in list)
            {
                if (!isInList(item))
                {
                    ListViewItem lvitem = new ListViewItem((lstList.Items.Count + 1).ToString());
                    lvitem.SubItems.Add(item);
                    lvitem.SubItems.Add("...");
                    lvitem.SubItems.Add(s("Queued", "Jonossa"));
                    lvitem.SubItems.Add("");
                    lvitem.SubItems.Add("");
                    lvitem.SubItems.Add("");
                    lstList.Items.Add(lvitem);
                    start = true;
                }
                resizeColumns();
                reSortList();
            }
            if (start)
            {
                downloadNext();
            }
            if (setAutoSave && arguments == false)
            {
                listSave(autosave);
            }
            updateTopic();
        }
        #endregion
    }
}
