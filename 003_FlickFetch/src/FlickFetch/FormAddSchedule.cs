/*
 * Collects a schedule entry through a dialog: channel, program name, folder, start and stop
 * date-time, repeat weekdays and an auto-remove flag. The caller fills the public properties, and
 * Load copies them into the controls with English or Finnish texts. OK validates the input, writes
 * the control values back into the same backing fields and closes the form. Cancel closes without
 * touching those fields. While the dialog is open, the picker handlers keep the stop moment from
 * falling before the start, and checking any weekday disables the auto-remove box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Globalization;

namespace FlickFetch
{
    /// <summary>
    /// Set Repeat to a non-null string and set Start and Stop before showing the form, because Load
    /// reads all three. Start and Stop must lie inside the DateTimePicker's allowed range, since
    /// assigning Value outside MinDate and MaxDate throws.
    /// </summary>
    public class FormAddSchedule : Form
    {
        // DateTime pickers
        readonly string DATETIME_FORMAT = @"d.M.yyyy H\:mm\:ss";
        /// <summary>
        /// Each date and time pair is merged by formatting the date picker with DATE_FORMAT and the
        /// time picker with TIME_FORMAT. The two parts are joined with a space and parsed back with
        /// DATETIME_FORMAT in invariant culture, so all three patterns must stay consistent.
        /// </summary>
        readonly string DATE_FORMAT = @"d\.M\.yyyy";
        readonly string TIME_FORMAT = @"H\:mm\:ss";

        // Backing fields
        string channel;
        string program;
        string folder;
        /// <summary>
        /// Holds digits 1 to 7 for Monday to Sunday, written in ascending order by OK. An empty
        /// string means no repeat.
        /// </summary>
        string repeat;
        bool clear;
        bool editMode;
        /// <summary>
        /// Only the exact value "Suomi" selects Finnish texts. Any other value, including null,
        /// gives English.
        /// </summary>
        string setLang;
        DateTime start;
        DateTime stop;

        // Controls
        private IContainer components = null;
        private Panel panel1;
        private Label labelTopic;
        private Button btnOk;
        private Label labelName;
        private TextBox txtProgram;
        private Button btnCancel;
        private TextBox txtFolder;
        private Label labelFolder;
        private DateTimePicker pickerStartDate;
        private DateTimePicker pickerStartTime;
        private GroupBox groupStart;
        private GroupBox groupStop;
        private DateTimePicker pickerStopDate;
        private DateTimePicker pickerStopTime;
        private GroupBox groupRepeat;
        private CheckBox checkSunday;
        private CheckBox checkSaturday;
        private CheckBox checkFriday;
        private CheckBox checkThursday;
        private CheckBox checkWednesday;
        private CheckBox checkTuesday;
        private CheckBox checkMonday;
        private ComboBox comboChannel;
        private Label labelChannel;
        private CheckBox checkClear;

        public string Channel { get => channel; set => channel = value; }

        public string Program { get => program; set => program = value; }

        public string Folder { get => folder; set => folder = value; }

        public string Repeat { get => repeat; set => repeat = value; }

        public bool Clear { get => clear; set => clear = value; }

        public bool EditMode { get => editMode; set => editMode = value; }

        /// <summary>
        /// Write-only, and read only during Load, so it must be set before the form is shown.
        /// </summary>
        public string SetLang { set => setLang = value; }

        public DateTime Start { get => start; set => start = value; }
        
        public DateTime Stop { get => stop; set => stop = value; }

        // Constructor
        public FormAddSchedule()
        {
            // InitializeComponent must run first, because addLines reads the sizes of panel1 and
            // the client area.
            InitializeComponent();
            addLines();
        }

        // Switch between English and Finnish
        private string s(string en, string fi)
        {
            if (setLang == "Suomi") return fi;
            else return en;
        }

        // DPI adjust
        private int scale(int i)
        {
            // Maps the height of AutoScaleDimensions to a factor: 120 gives 1.25, 144 gives 1.5
            // and 192 gives 2. Any other value keeps 1. The cast truncates, so scale(51) at 144
            // gives 76.
            int ScaleDPI = (int)AutoScaleDimensions.Height;
            Double ScaleFactor = 1;
            if (ScaleDPI == 120) ScaleFactor = 1.25;
            if (ScaleDPI == 144) ScaleFactor = 1.5;
            if (ScaleDPI == 192) ScaleFactor = 2;

            return (int)(i * ScaleFactor);
        }

        // Move lines according to window height
        private void addLines()
        {
            // Adds two separators. The top one sits just under the header panel and stays at the
            // top. The bottom one sits 51 scaled pixels above the client bottom and is anchored
            // there, above the buttons.
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            line(ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }

        private void line(int top, System.Windows.Forms.AnchorStyles a)
        {
            // A Label with AutoSize off, height 2 and a Fixed3D border draws as a sunken line.
            // BringToFront keeps it drawn above any control it overlaps.
            System.Windows.Forms.Label panel2 = new Label();
            panel2.Top = top;
            panel2.Left = 0;
            panel2.AutoSize = false;
            panel2.Height = 2;
            panel2.Width = panel1.Width + 1;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel2.Anchor = a;
            Controls.Add(panel2);
            panel2.BringToFront();
        }

        // Form Load
        private void FormAddSchedule_Load(object sender, System.EventArgs e)
        {
            // Localise controls and texts
            this.Text = s("Scheduler", "Ajastin");
            this.labelChannel.Text = s("Channel:", "Kanava:");
            this.labelName.Text = s("Name:", "Nimi:");
            this.labelFolder.Text = s("Folder:", "Kansio:");
            this.btnCancel.Text = s("Cancel", "Peruuta");
            this.groupStart.Text = s("Start time", "Aloitusaika");
            this.groupStop.Text = s("Stop time", "Lopetusaika");
            this.groupRepeat.Text = s("Repeat every", "Toista joka");
            this.checkMonday.Text = s("Monday", "Maanantai");
            this.checkTuesday.Text = s("Tuesday", "Tiistai");
            this.checkWednesday.Text = s("Wednesday", "Keskiviikko");
            this.checkThursday.Text = s("Thursday", "Torstai");
            this.checkFriday.Text = s("Friday", "Perjantai");
            this.checkSaturday.Text = s("Saturday", "Lauantai");
            this.checkSunday.Text = s("Sunday", "Sunnuntai");
            this.checkClear.Text = s("Automatically remove schedule from list when outdated", "Poista ajastus listalta automaattisesti kun se on vanhentunut");
            // The heading depends on EditMode, which must therefore also be set before showing.
            if (!editMode) this.labelTopic.Text = s("Add schedule", "Lisää ajastus"); else this.labelTopic.Text = s("Edit schedule", "Muokkaa ajastusta");

            // Set objects and variables
            comboChannel.Text = channel;
            // comboChannel is a DropDownList, so setting Text selects the matching item. A channel
            // not in the list leaves the box empty, and OK will then report the channel as
            // missing.
            txtProgram.Text = program;
            txtFolder.Text = folder;
            checkClear.Checked = clear;
            // Both pickers of a pair receive the full value, and each one displays only its own
            // part. Each assignment fires the ValueChanged checks, so the stop pickers may be
            // clamped while the start loads. The stop assignments below then replace that.
            pickerStartDate.Value = start;
            pickerStartTime.Value = start;
            pickerStopDate.Value = stop;
            pickerStopTime.Value = stop;
            // Set repeat checkboxes
            if (repeat.Contains("1")) checkMonday.Checked = true;
            if (repeat.Contains("2")) checkTuesday.Checked = true;
            if (repeat.Contains("3")) checkWednesday.Checked = true;
            if (repeat.Contains("4")) checkThursday.Checked = true;
            if (repeat.Contains("5")) checkFriday.Checked = true;
            if (repeat.Contains("6")) checkSaturday.Checked = true;
            if (repeat.Contains("7")) checkSunday.Checked = true;

            // Check repeat state
            checkDay();

            // Focus
            comboChannel.Focus();
        }

        // Ok / Cancel ===========================================
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Check for errors
            bool ok = true;
            string msg1 = s("Program name not defined.", "Ohjelman nimeä ei ole määritelty.");
            string msg2 = s("Channel not defined.", "Kanavaa ei ole määritelty.");
            string msg3 = s("Preset duration must be at least one minute.", "Ajastuksen pituus täytyy olla vähintään minuutti.");
            string msg4 = s("Scheduler", "Ajastin");
            // Seconds are kept in the duration. Start 21:00:00 and stop 21:00:59 on the same day
            // give 0.98 minutes, which fails the one-minute check below.
            TimeSpan duration = DateTime.ParseExact(pickerStopDate.Value.ToString(DATE_FORMAT) + " " + pickerStopTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, CultureInfo.InvariantCulture) - DateTime.ParseExact(pickerStartDate.Value.ToString(DATE_FORMAT) + " " + pickerStartTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, CultureInfo.InvariantCulture);
            // The checks run in order, and only the first failure is shown. On any failure ok is
            // false, so the form stays open with the input untouched.
            if (txtProgram.Text == "") { ok = false; MessageBox.Show(msg1, msg4, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
            else if (comboChannel.Text == "") { ok = false; MessageBox.Show(msg2, msg4, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
            else if (duration.TotalMinutes < 1) { ok = false; MessageBox.Show(msg3, msg4, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }

            if (ok)
            {
                // Ok
                channel = comboChannel.Text;
                program = txtProgram.Text;
                // Each picker carries a full DateTime. Only the date part of the date picker and
                // the time part of the time picker are used.
                start = DateTime.ParseExact(pickerStartDate.Value.ToString(DATE_FORMAT) + " " + pickerStartTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, CultureInfo.InvariantCulture);
                stop = DateTime.ParseExact(pickerStopDate.Value.ToString(DATE_FORMAT) + " " + pickerStopTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, CultureInfo.InvariantCulture);

                // Repeat days
                repeat = "";
                if (checkMonday.Checked) repeat += "1";
                if (checkTuesday.Checked) repeat += "2";
                if (checkWednesday.Checked) repeat += "3";
                if (checkThursday.Checked) repeat += "4";
                if (checkFriday.Checked) repeat += "5";
                if (checkSaturday.Checked) repeat += "6";
                if (checkSunday.Checked) repeat += "7";

                // Clear
                clear = checkClear.Checked;
                // The auto-remove value is saved even when the box is disabled by a repeat day, so
                // its last state is kept.
                folder = txtFolder.Text;

                // Close
                Close();
            }
        }

        // Start date and time ===============================================
        private void pickerStartDate_ValueChanged(object sender, System.EventArgs e)
        {
            checkStartDateTime();
        }

        private void pickerStartTime_ValueChanged(object sender, System.EventArgs e)
        {
            checkStartDateTime();
        }

        /// <summary>
        /// Dates and times are compared separately. The date pickers also carry a time of day, so
        /// Convert.ToInt32 rounds the day difference to the nearest whole number. A gap of -0.4
        /// days counts as the same day and is left alone.
        /// </summary>
        private void checkStartDateTime()
        {
            DateTime startDate = pickerStartDate.Value;
            DateTime startTime = pickerStartTime.Value;
            DateTime stopDate = pickerStopDate.Value;
            DateTime stopTime = pickerStopTime.Value;
            TimeSpan totalDate = stopDate - startDate;
            TimeSpan totalTime = stopTime - startTime;
            int dateDays = Convert.ToInt32(totalDate.TotalDays);
            int timeSeconds = Convert.ToInt32(totalTime.TotalSeconds);
            // Adjust stop date
            if (dateDays < 0)
            {
                // Assigning the stop picker fires checkStopDateTime, which runs the same tests
                // against the new value.
                stopDate = startDate;
                pickerStopDate.Value = stopDate;
            }
            // Adjust stop time
            if (dateDays == 0 && timeSeconds < 0)
            {
                stopTime = startTime;
                pickerStopTime.Value = stopTime;
            }
        }

        // Stop date and time ===============================================
        private void pickerStopDate_ValueChanged(object sender, System.EventArgs e)
        {
            checkStopDateTime();
        }

        private void pickerStopTime_ValueChanged(object sender, System.EventArgs e)
        {
            checkStopDateTime();
        }

        /// <summary>
        /// Applies the same rules as checkStartDateTime. A stop value moved before the start is
        /// pulled up to the start, and the start itself is never changed.
        /// </summary>
        private void checkStopDateTime()
        {
            DateTime startDate = pickerStartDate.Value;
            DateTime startTime = pickerStartTime.Value;
            DateTime stopDate = pickerStopDate.Value;
            DateTime stopTime = pickerStopTime.Value;
            TimeSpan totalDate = stopDate - startDate;
            TimeSpan totalTime = stopTime - startTime;
            int dateDays = Convert.ToInt32(totalDate.TotalDays);
            int timeSeconds = Convert.ToInt32(totalTime.TotalSeconds);
            // Adjust stop date
            if (dateDays < 0)
            {
                stopDate = startDate;
                pickerStopDate.Value = stopDate;
            }
            // Adjust stop time
            if (dateDays == 0 && timeSeconds < 0)
            {
                stopTime = startTime;
                pickerStopTime.Value = stopTime;
            }
        }

        // Check repeat state
        private void Day_CheckedChanged(object sender, System.EventArgs e)
        {
            checkDay();
        }

        private void checkDay()
        {
            // Any ticked weekday disables the auto-remove box, and it is enabled again only when
            // all seven are clear.
            if (checkMonday.Checked || checkTuesday.Checked || checkWednesday.Checked || checkThursday.Checked || checkFriday.Checked || checkSaturday.Checked || checkSunday.Checked)
                checkClear.Enabled = false;
            else
                checkClear.Enabled = true;
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from managed code and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Designer layout ===============================================
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAddSchedule));
            this.panel1 = new Panel();
            this.labelTopic = new Label();
            this.btnOk = new Button();
            this.labelName = new Label();
            this.txtProgram = new TextBox();
            this.btnCancel = new Button();
            this.txtFolder = new TextBox();
            this.labelFolder = new Label();
            this.pickerStartDate = new DateTimePicker();
            this.pickerStartTime = new DateTimePicker();
            this.groupStart = new GroupBox();
            this.groupStop = new GroupBox();
            this.pickerStopDate = new DateTimePicker();
            this.pickerStopTime = new DateTimePicker();
            this.groupRepeat = new GroupBox();
            this.checkSunday = new CheckBox();
            this.checkSaturday = new CheckBox();
            this.checkFriday = new CheckBox();
            this.checkThursday = new CheckBox();
            this.checkWednesday = new CheckBox();
            this.checkTuesday = new CheckBox();
            this.checkMonday = new CheckBox();
            this.comboChannel = new ComboBox();
            this.labelChannel = new Label();
            this.checkClear = new CheckBox();
            this.panel1.SuspendLayout();
            this.groupStart.SuspendLayout();
            this.groupStop.SuspendLayout();
            this.groupRepeat.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelTopic);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(368, 51);
            this.panel1.TabIndex = 21;
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new Size(81, 15);
            this.labelTopic.TabIndex = 0;
            this.labelTopic.Text = "Add schedule";
            this.labelTopic.UseMnemonic = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(186, 505);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(21, 76);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(38, 13);
            this.labelName.TabIndex = 16;
            this.labelName.Text = "Name:";
            // 
            // txtProgram
            // 
            this.txtProgram.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProgram.Location = new Point(76, 73);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Size = new Size(265, 20);
            this.txtProgram.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(267, 505);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtFolder
            // 
            this.txtFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFolder.Location = new Point(76, 137);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(266, 20);
            this.txtFolder.TabIndex = 2;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new Point(21, 140);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new Size(39, 13);
            this.labelFolder.TabIndex = 23;
            this.labelFolder.Text = "Folder:";
            // 
            // pickerStartDate
            // 
            this.pickerStartDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pickerStartDate.CustomFormat = "dd.MM.yyyy";
            this.pickerStartDate.Format = DateTimePickerFormat.Custom;
            this.pickerStartDate.Location = new Point(22, 29);
            this.pickerStartDate.Name = "pickerStartDate";
            this.pickerStartDate.Size = new Size(108, 20);
            this.pickerStartDate.TabIndex = 0;
            this.pickerStartDate.ValueChanged += new EventHandler(this.pickerStartDate_ValueChanged);
            // 
            // pickerStartTime
            // 
            this.pickerStartTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pickerStartTime.CustomFormat = "HH:mm:ss";
            this.pickerStartTime.Format = DateTimePickerFormat.Custom;
            this.pickerStartTime.Location = new Point(22, 61);
            this.pickerStartTime.Name = "pickerStartTime";
            this.pickerStartTime.ShowUpDown = true;
            this.pickerStartTime.Size = new Size(108, 20);
            this.pickerStartTime.TabIndex = 1;
            this.pickerStartTime.ValueChanged += new EventHandler(this.pickerStartTime_ValueChanged);
            // 
            // groupStart
            // 
            this.groupStart.Controls.Add(this.pickerStartDate);
            this.groupStart.Controls.Add(this.pickerStartTime);
            this.groupStart.Location = new Point(25, 179);
            this.groupStart.Name = "groupStart";
            this.groupStart.Size = new Size(151, 102);
            this.groupStart.TabIndex = 32;
            this.groupStart.TabStop = false;
            this.groupStart.Text = "Start time";
            // 
            // groupStop
            // 
            this.groupStop.Controls.Add(this.pickerStopDate);
            this.groupStop.Controls.Add(this.pickerStopTime);
            this.groupStop.Location = new Point(190, 179);
            this.groupStop.Name = "groupStop";
            this.groupStop.Size = new Size(151, 102);
            this.groupStop.TabIndex = 33;
            this.groupStop.TabStop = false;
            this.groupStop.Text = "Stop time";
            // 
            // pickerStopDate
            // 
            this.pickerStopDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pickerStopDate.CustomFormat = "dd.MM.yyyy";
            this.pickerStopDate.Format = DateTimePickerFormat.Custom;
            this.pickerStopDate.Location = new Point(22, 29);
            this.pickerStopDate.Name = "pickerStopDate";
            this.pickerStopDate.Size = new Size(108, 20);
            this.pickerStopDate.TabIndex = 0;
            this.pickerStopDate.ValueChanged += new EventHandler(this.pickerStopDate_ValueChanged);
            // 
            // pickerStopTime
            // 
            this.pickerStopTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pickerStopTime.CustomFormat = "HH:mm:ss";
            this.pickerStopTime.Format = DateTimePickerFormat.Custom;
            this.pickerStopTime.Location = new Point(22, 61);
            this.pickerStopTime.Name = "pickerStopTime";
            this.pickerStopTime.ShowUpDown = true;
            this.pickerStopTime.Size = new Size(108, 20);
            this.pickerStopTime.TabIndex = 1;
            this.pickerStopTime.ValueChanged += new EventHandler(this.pickerStopTime_ValueChanged);
            // 
            // groupRepeat
            // 
            this.groupRepeat.Controls.Add(this.checkSunday);
            this.groupRepeat.Controls.Add(this.checkSaturday);
            this.groupRepeat.Controls.Add(this.checkFriday);
            this.groupRepeat.Controls.Add(this.checkThursday);
            this.groupRepeat.Controls.Add(this.checkWednesday);
            this.groupRepeat.Controls.Add(this.checkTuesday);
            this.groupRepeat.Controls.Add(this.checkMonday);
            this.groupRepeat.Location = new Point(25, 287);
            this.groupRepeat.Name = "groupRepeat";
            this.groupRepeat.Size = new Size(316, 154);
            this.groupRepeat.TabIndex = 34;
            this.groupRepeat.TabStop = false;
            this.groupRepeat.Text = "Repeat every";
            // 
            // checkSunday
            // 
            this.checkSunday.AutoSize = true;
            this.checkSunday.Location = new Point(187, 52);
            this.checkSunday.Name = "checkSunday";
            this.checkSunday.Size = new Size(62, 17);
            this.checkSunday.TabIndex = 6;
            this.checkSunday.Text = "Sunday";
            this.checkSunday.UseVisualStyleBackColor = true;
            this.checkSunday.CheckedChanged += new EventHandler(this.Day_CheckedChanged);
            // 
            // checkSaturday
            // 
            this.checkSaturday.AutoSize = true;
            this.checkSaturday.Location = new Point(187, 29);
            this.checkSaturday.Name = "checkSaturday";
            this.checkSaturday.Size = new Size(68, 17);
            this.checkSaturday.TabIndex = 5;
            this.checkSaturday.Text = "Saturday";
            this.checkSaturday.UseVisualStyleBackColor = true;
            this.checkSaturday.CheckedChanged += new EventHandler(this.Day_CheckedChanged);
            // 
            // checkFriday
            // 
            this.checkFriday.AutoSize = true;
            this.checkFriday.Location = new Point(22, 121);
            this.checkFriday.Name = "checkFriday";
            this.checkFriday.Size = new Size(54, 17);
            this.checkFriday.TabIndex = 4;
            this.checkFriday.Text = "Friday";
            this.checkFriday.UseVisualStyleBackColor = true;
            this.checkFriday.CheckedChanged += new EventHandler(this.Day_CheckedChanged);
            // 
            // checkThursday
            // 
            this.checkThursday.AutoSize = true;
            this.checkThursday.Location = new Point(22, 98);
            this.checkThursday.Name = "checkThursday";
            this.checkThursday.Size = new Size(70, 17);
            this.checkThursday.TabIndex = 3;
            this.checkThursday.Text = "Thursday";
            this.checkThursday.UseVisualStyleBackColor = true;
            this.checkThursday.CheckedChanged += new EventHandler(this.Day_CheckedChanged);
            // 
            // checkWednesday
            // 
            this.checkWednesday.AutoSize = true;
            this.checkWednesday.Location = new Point(22, 75);
            this.checkWednesday.Name = "checkWednesday";
            this.checkWednesday.Size = new Size(83, 17);
            this.checkWednesday.TabIndex = 2;
            this.checkWednesday.Text = "Wednesday";
            this.checkWednesday.UseVisualStyleBackColor = true;
            this.checkWednesday.CheckedChanged += new EventHandler(this.Day_CheckedChanged);
            // 
            // checkTuesday
            // 
            this.checkTuesday.AutoSize = true;
            this.checkTuesday.Location = new Point(22, 52);
            this.checkTuesday.Name = "checkTuesday";
            this.checkTuesday.Size = new Size(67, 17);
            this.checkTuesday.TabIndex = 1;
            this.checkTuesday.Text = "Tuesday";
            this.checkTuesday.UseVisualStyleBackColor = true;
            this.checkTuesday.CheckedChanged += new EventHandler(this.Day_CheckedChanged);
            // 
            // checkMonday
            // 
            this.checkMonday.AutoSize = true;
            this.checkMonday.Location = new Point(22, 29);
            this.checkMonday.Name = "checkMonday";
            this.checkMonday.Size = new Size(64, 17);
            this.checkMonday.TabIndex = 0;
            this.checkMonday.Text = "Monday";
            this.checkMonday.UseVisualStyleBackColor = true;
            this.checkMonday.CheckedChanged += new EventHandler(this.Day_CheckedChanged);
            // 
            // comboChannel
            // 
            this.comboChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboChannel.FormattingEnabled = true;
            this.comboChannel.Items.AddRange(new object[] {
            "Yle TV1",
            "Yle TV2",
            "Yle Teema Fem",
            "Yle Radio 1",
            "Yle Radio Suomi",
            "YleX",
            "Yle Puhe",
            "Yle X3M",
            "Yle Klassinen",
            "Yle Radio Vega"});
            this.comboChannel.Location = new Point(76, 104);
            this.comboChannel.Name = "comboChannel";
            this.comboChannel.Size = new Size(265, 21);
            this.comboChannel.TabIndex = 1;
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Location = new Point(21, 108);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new Size(49, 13);
            this.labelChannel.TabIndex = 36;
            this.labelChannel.Text = "Channel:";
            // 
            // checkClear
            // 
            this.checkClear.AutoSize = true;
            this.checkClear.Checked = true;
            this.checkClear.CheckState = CheckState.Checked;
            this.checkClear.Location = new Point(25, 454);
            this.checkClear.Name = "checkClear";
            this.checkClear.Size = new Size(253, 17);
            this.checkClear.TabIndex = 7;
            this.checkClear.Text = "Automatically clear this schedule when outdated";
            this.checkClear.UseVisualStyleBackColor = true;
            // 
            // FormAddSchedule
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(368, 541);
            this.Controls.Add(this.checkClear);
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.comboChannel);
            this.Controls.Add(this.groupRepeat);
            this.Controls.Add(this.groupStop);
            this.Controls.Add(this.groupStart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.txtProgram);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.labelFolder);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddSchedule";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scheduler";
            this.Load += new EventHandler(this.FormAddSchedule_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupStart.ResumeLayout(false);
            this.groupStop.ResumeLayout(false);
            this.groupRepeat.ResumeLayout(false);
            this.groupRepeat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
