/*
 * Shows a modal dialog that collects a recording request: a program name, a channel from a fixed
 * list, a folder, and a start and stop time taken either from date and time pickers or from the
 * "Start now" and "No stop" checkboxes. Load sets the labels in English or Finnish, depending on
 * SetLang, and ticks both boxes, which disables all four pickers. When a picker changes, the stop
 * pickers are pulled forward if they fall before the start. A valid OK copies the inputs into
 * fields that the getters expose, and Result tells the caller whether OK or Cancel was chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Win32;

namespace FlickFetch
{
  public class FormRecordNow : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label labelTopic;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Label labelName;
    private System.Windows.Forms.TextBox txtProgram;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TextBox txtFolder;
    private System.Windows.Forms.Label labelFolder;
    private System.Windows.Forms.DateTimePicker pickerStartDate;
    private System.Windows.Forms.DateTimePicker pickerStartTime;
    private System.Windows.Forms.GroupBox groupStart;
    private System.Windows.Forms.GroupBox groupStop;
    private System.Windows.Forms.DateTimePicker pickerStopDate;
    private System.Windows.Forms.DateTimePicker pickerStopTime;

    /// <summary>
    /// Stays DialogResult.None, the enum's zero value, unless OK passes validation or Cancel runs;
    /// closing through the title bar leaves it None.
    /// </summary>
    private System.Windows.Forms.DialogResult result;
    private string channel;
    private string program;
    private string folder;
    private System.Windows.Forms.ComboBox comboChannel;
    private System.Windows.Forms.Label labelChannel;
    private string setLang;
    private System.Windows.Forms.CheckBox checkStartNow;
    private System.Windows.Forms.CheckBox checkManualStop;

    private System.DateTime start;
    private System.DateTime stop;
    
    /// --------------------------------------------------------------------
    
    public System.Windows.Forms.DialogResult Result
    {
      get { return result; }
    }
        
    public string Channel
    {
      get { return channel; }
    }
    
    public string Program
    {
      get { return program; }
    }
    
    public string Folder
    {
      get { return folder; }
    }
    
    /// <summary>
    /// Write-only; s() reads it when the form loads, so it must be assigned before the form is
    /// shown. Any value other than "Suomi" gives English.
    /// </summary>
    public string SetLang
    {
      set { setLang = value; }
    }

    /// <summary>
    /// The time of OK when "Start now" is checked.
    /// </summary>
    public System.DateTime Start
    {
      get { return start; }
    }

    /// <summary>
    /// DateTime.MaxValue when "No stop" is checked.
    /// </summary>
    public System.DateTime Stop
    {
      get { return stop; }
    }
    /// --------------------------------------------------------------------
    
    private readonly string DATETIME_FORMAT = @"d.M.yyyy H\:mm\:ss"; // Format to DateTime.ParseExact 

    /// <summary>
    /// The escaped separators make ToString write literal dots and colons whatever the current
    /// culture. Joined with a space, the outputs match DATETIME_FORMAT, e.g. "5.3.2024" + " " +
    /// "9:05:00".
    /// </summary>
    private readonly string DATE_FORMAT = @"d\.M\.yyyy";             // Format to DateTime.ParseExact
    private readonly string TIME_FORMAT = @"H\:mm\:ss";              // Format to DateTime.ParseExact

    public FormRecordNow()
    {
      InitializeComponent();
      addLines();
    }
    
// ----------------------------------------------------------------------
    
    private string s(string en, string fi)
    {
      if (setLang == "Suomi") return fi;
      return en;    
    }
    
    /// <summary>
    /// Maps the AutoScaleDimensions height to a factor: 120 gives 1.25, 144 gives 1.5, 192 gives
    /// 2.0, anything else 1.0. The product is truncated, so scale(51) at 144 is 76 (76.5 cut).
    /// </summary>
    private int scale(int i) 
    {
        int h = (int)AutoScaleDimensions.Height;
        double s = 1.0;
        if (h == 120) s = 1.25;
        else if (h == 144) s = 1.5;
        else if (h == 192) s = 2.0;
        return (int)(i * s);
    }
    
    private void addLines()
    {
      // The first groove lies at the bottom edge of the header panel. The second lies 51 scaled
      // pixels above the client bottom, which at 376 pixels high puts it at 325, just above the
      // buttons at 340.
      line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      line(this.ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    }
    
    private void line(int top, AnchorStyles a)
    {
      // A 2-pixel Label with a Fixed3D border draws the groove. The anchor lets it stretch with
      // the form, and BringToFront keeps it above the controls added earlier.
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
    
    private void FormRecordNow_Load(object sender, System.EventArgs e)
    {         
      this.Text             = s("Record",         "Nauhoita");
      labelChannel.Text     = s("Channel:",       "Kanava:");
      labelName.Text        = s("Name:",          "Nimi:");
      labelFolder.Text      = s("Folder:",        "Kansio:");
      btnCancel.Text        = s("Cancel",         "Peruuta");
      groupStart.Text       = s("Start time",     "Aloitusaika");
      groupStop.Text        = s("Stop time",      "Lopetusaika");
      checkStartNow.Text    = s("Start now",      "Aloita heti");
      checkManualStop.Text  = s("No stop",        "Ei lopetusta"); 
      labelTopic.Text       = s("Record",         "Nauhoita");    
      
      // The designer leaves both boxes unchecked, so these assignments raise CheckedChanged and
      // disable the pickers. The dialog therefore opens set for an immediate recording with no
      // end.
      checkStartNow.Checked = true;
      checkManualStop.Checked = true;

      // Limits the start pickers to values from one day ago up to the moment of loading.
      pickerStartDate.MinDate = DateTime.Now.AddDays(-1);
      pickerStartDate.MaxDate = DateTime.Now;
      pickerStartTime.MinDate = DateTime.Now.AddDays(-1);
      pickerStartTime.MaxDate = DateTime.Now;
      
      comboChannel.Focus();
    }
    
    private void btnOk_Click(object sender, System.EventArgs e)
    {
      bool err=true;
      
      string s_name        = s("Program name not defined.", "Ohjelman nimeä ei ole määritelty.");
      string s_channel   = s("Channel not defined.", "Kanavaa ei ole määritelty.");
      string s_minut     = s("Preset duration must be at least one minute.", "Ajastuksen pituus täytyy olla vähintään minuutti.");

      string s_title       = s("Record", "Nauhoita");      

      // ts is the requested duration: the stop date and time pickers are joined into one DateTime,
      // and the start is either now or the joined start pickers. Example: 5.3.2024 10:00:00 minus
      // 5.3.2024 9:59:30 gives 0.5 minutes, which fails the one-minute check. It is computed even
      // when "No stop" is checked.
      TimeSpan ts = DateTime.ParseExact(pickerStopDate.Value.ToString(DATE_FORMAT) + " " + pickerStopTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture)
                  - (checkStartNow.Checked ? DateTime.Now : DateTime.ParseExact(pickerStartDate.Value.ToString(DATE_FORMAT) + " " + pickerStartTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture));

      // The checks run in the order name, channel, duration, and only the first failure is shown.
      // Clearing err keeps the dialog open.
      if (txtProgram.Text=="")
      {
        err = false;
        MessageBox.Show(s_name, s_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }      
      else if (comboChannel.Text=="")
      {
        err = false;
        MessageBox.Show(s_channel, s_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
        else if (!checkManualStop.Checked && ts.TotalMinutes<1)
      {
        err = false;
        MessageBox.Show(s_minut, s_title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      if (err)
      {
        channel = comboChannel.Text;
        
        program = txtProgram.Text;

        // Start is read again rather than taken from ts, so with "Start now" it is the moment of
        // this second DateTime.Now call.
        start = checkStartNow.Checked ? DateTime.Now : DateTime.ParseExact(pickerStartDate.Value.ToString(DATE_FORMAT) + " " + pickerStartTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
        stop = checkManualStop.Checked ? DateTime.MaxValue : DateTime.ParseExact(pickerStopDate.Value.ToString(DATE_FORMAT) + " " + pickerStopTime.Value.ToString(TIME_FORMAT), DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
        
        folder = txtFolder.Text;
        
        result = DialogResult.OK;
        Close();
      }
      
    }

    private void pickerStartDate_ValueChanged(object sender, System.EventArgs e)
    {
      checkStartDateTime();
    }

    private void pickerStartTime_ValueChanged(object sender, System.EventArgs e)
    {
      checkStartDateTime();
    }

    private void checkStartDateTime()
    {
      // Each picker's Value holds a full date and time. The day difference comes from the date
      // pickers and the seconds difference from the time pickers, and Convert.ToInt32 rounds each
      // to the nearest integer.
      DateTime startDate = pickerStartDate.Value;
      DateTime startTime = pickerStartTime.Value;
      DateTime stopDate = pickerStopDate.Value;
      DateTime stopTime = pickerStopTime.Value;

      TimeSpan TSdays = stopDate - startDate;
      TimeSpan TStime = stopTime - startTime;

      int days = Convert.ToInt32(TSdays.TotalDays);
      int seconds = Convert.ToInt32(TStime.TotalSeconds);

      if (days < 0)
      {
        // Setting Value raises pickerStopDate's ValueChanged, so checkStopDateTime runs with days
        // now 0 and can then correct the time. This branch cannot, because days was computed
        // before the change.
        stopDate = startDate;
        pickerStopDate.Value = stopDate;
      }

      // Same day but the stop time is earlier: the start time is copied, e.g. a start of 10:00:00
      // and a stop of 09:30:00 leaves the stop at 10:00:00.
      if ((days == 0) && (seconds < 0))
      {
        stopTime = startTime;
        pickerStopTime.Value = stopTime;
      }

    }

    private void pickerStopDate_ValueChanged(object sender, System.EventArgs e)
    {
      checkStopDateTime();
    }

    private void pickerStopTime_ValueChanged(object sender, System.EventArgs e)
    {
      checkStopDateTime();
    }

    /// <summary>
    /// Same logic as checkStartDateTime. Its own writes to the stop pickers raise ValueChanged
    /// again, so it reruns with the corrected values and then changes nothing.
    /// </summary>
    private void checkStopDateTime()
    {
      DateTime startDate = pickerStartDate.Value;
      DateTime startTime = pickerStartTime.Value;
      DateTime stopDate = pickerStopDate.Value;
      DateTime stopTime = pickerStopTime.Value;

      TimeSpan TSdays = stopDate - startDate;
      TimeSpan TStime = stopTime - startTime;

      int days = Convert.ToInt32(TSdays.TotalDays);
      int seconds = Convert.ToInt32(TStime.TotalSeconds);

      if (days < 0)
      {
        stopDate = startDate;
        pickerStopDate.Value = stopDate;
      }

      if ((days == 0) && (seconds < 0))
      {
        stopTime = startTime;
        pickerStopTime.Value = stopTime;
      }
    }

    private void CheckStartNow_CheckedChanged(object sender, EventArgs e)
    {
      // While "Start now" is ticked, the start pickers are locked, and btnOk_Click uses
      // DateTime.Now in place of their values.
      if (checkStartNow.Checked == true)
      {
        pickerStartDate.Enabled = false;
        pickerStartTime.Enabled = false;
      }
      else
      {
        pickerStartDate.Enabled = true;
        pickerStartTime.Enabled = true;
      }
    }

    private void CheckManualStop_CheckedChanged(object sender, EventArgs e)
    {
      // While "No stop" is ticked, the stop pickers are locked, and Stop becomes
      // DateTime.MaxValue.
      if (checkManualStop.Checked == true)
      {
        pickerStopDate.Enabled = false;
        pickerStopTime.Enabled = false;
      }
      else
      {
        pickerStopDate.Enabled = true;
        pickerStopTime.Enabled = true;
      }

    }

    private void BtnCancel_Click(object sender, System.EventArgs e)
    {
      // Esc also ends up here, because btnCancel is the form's CancelButton.
      result = DialogResult.Cancel;
      Close();
    }

    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// btnOk is the AcceptButton, so Enter runs the OK validation. comboChannel is a DropDownList,
    /// so its Text stays empty until a listed channel is chosen, which the empty-channel check
    /// relies on.
    /// </summary>
    void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecordNow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTopic = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.txtProgram = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.labelFolder = new System.Windows.Forms.Label();
            this.pickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.pickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.groupStart = new System.Windows.Forms.GroupBox();
            this.checkStartNow = new System.Windows.Forms.CheckBox();
            this.groupStop = new System.Windows.Forms.GroupBox();
            this.checkManualStop = new System.Windows.Forms.CheckBox();
            this.pickerStopDate = new System.Windows.Forms.DateTimePicker();
            this.pickerStopTime = new System.Windows.Forms.DateTimePicker();
            this.comboChannel = new System.Windows.Forms.ComboBox();
            this.labelChannel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupStart.SuspendLayout();
            this.groupStop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.labelTopic);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 51);
            this.panel1.TabIndex = 21;
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTopic.Location = new System.Drawing.Point(21, 18);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new System.Drawing.Size(74, 15);
            this.labelTopic.TabIndex = 0;
            this.labelTopic.Text = "Record now";
            this.labelTopic.UseMnemonic = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(186, 340);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(21, 76);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 16;
            this.labelName.Text = "Name:";
            // 
            // txtProgram
            // 
            this.txtProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProgram.Location = new System.Drawing.Point(76, 73);
            this.txtProgram.Name = "txtProgram";
            this.txtProgram.Size = new System.Drawing.Size(265, 20);
            this.txtProgram.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(267, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolder.Location = new System.Drawing.Point(76, 137);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(266, 20);
            this.txtFolder.TabIndex = 2;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(21, 140);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(39, 13);
            this.labelFolder.TabIndex = 23;
            this.labelFolder.Text = "Folder:";
            // 
            // pickerStartDate
            // 
            this.pickerStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pickerStartDate.CustomFormat = "dd.MM.yyyy";
            this.pickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pickerStartDate.Location = new System.Drawing.Point(22, 29);
            this.pickerStartDate.Name = "pickerStartDate";
            this.pickerStartDate.Size = new System.Drawing.Size(108, 20);
            this.pickerStartDate.TabIndex = 0;
            this.pickerStartDate.ValueChanged += new System.EventHandler(this.pickerStartDate_ValueChanged);
            // 
            // pickerStartTime
            // 
            this.pickerStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pickerStartTime.CustomFormat = "HH:mm:ss";
            this.pickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pickerStartTime.Location = new System.Drawing.Point(22, 61);
            this.pickerStartTime.Name = "pickerStartTime";
            this.pickerStartTime.ShowUpDown = true;
            this.pickerStartTime.Size = new System.Drawing.Size(108, 20);
            this.pickerStartTime.TabIndex = 1;
            this.pickerStartTime.ValueChanged += new System.EventHandler(this.pickerStartTime_ValueChanged);
            // 
            // groupStart
            // 
            this.groupStart.Controls.Add(this.checkStartNow);
            this.groupStart.Controls.Add(this.pickerStartDate);
            this.groupStart.Controls.Add(this.pickerStartTime);
            this.groupStart.Location = new System.Drawing.Point(25, 179);
            this.groupStart.Name = "groupStart";
            this.groupStart.Size = new System.Drawing.Size(151, 125);
            this.groupStart.TabIndex = 32;
            this.groupStart.TabStop = false;
            this.groupStart.Text = "Start time";
            // 
            // checkStartNow
            // 
            this.checkStartNow.AutoSize = true;
            this.checkStartNow.Location = new System.Drawing.Point(22, 92);
            this.checkStartNow.Name = "checkStartNow";
            this.checkStartNow.Size = new System.Drawing.Size(71, 17);
            this.checkStartNow.TabIndex = 2;
            this.checkStartNow.Text = "Start now";
            this.checkStartNow.UseVisualStyleBackColor = true;
            this.checkStartNow.CheckedChanged += new System.EventHandler(this.CheckStartNow_CheckedChanged);
            // 
            // groupStop
            // 
            this.groupStop.Controls.Add(this.checkManualStop);
            this.groupStop.Controls.Add(this.pickerStopDate);
            this.groupStop.Controls.Add(this.pickerStopTime);
            this.groupStop.Location = new System.Drawing.Point(190, 179);
            this.groupStop.Name = "groupStop";
            this.groupStop.Size = new System.Drawing.Size(151, 125);
            this.groupStop.TabIndex = 33;
            this.groupStop.TabStop = false;
            this.groupStop.Text = "Stop time";
            // 
            // checkManualStop
            // 
            this.checkManualStop.AutoSize = true;
            this.checkManualStop.Location = new System.Drawing.Point(22, 92);
            this.checkManualStop.Name = "checkManualStop";
            this.checkManualStop.Size = new System.Drawing.Size(84, 17);
            this.checkManualStop.TabIndex = 3;
            this.checkManualStop.Text = "Manual stop";
            this.checkManualStop.UseVisualStyleBackColor = true;
            this.checkManualStop.CheckedChanged += new System.EventHandler(this.CheckManualStop_CheckedChanged);
            // 
            // pickerStopDate
            // 
            this.pickerStopDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pickerStopDate.CustomFormat = "dd.MM.yyyy";
            this.pickerStopDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pickerStopDate.Location = new System.Drawing.Point(22, 29);
            this.pickerStopDate.Name = "pickerStopDate";
            this.pickerStopDate.Size = new System.Drawing.Size(108, 20);
            this.pickerStopDate.TabIndex = 0;
            this.pickerStopDate.ValueChanged += new System.EventHandler(this.pickerStopDate_ValueChanged);
            // 
            // pickerStopTime
            // 
            this.pickerStopTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pickerStopTime.CustomFormat = "HH:mm:ss";
            this.pickerStopTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pickerStopTime.Location = new System.Drawing.Point(22, 61);
            this.pickerStopTime.Name = "pickerStopTime";
            this.pickerStopTime.ShowUpDown = true;
            this.pickerStopTime.Size = new System.Drawing.Size(108, 20);
            this.pickerStopTime.TabIndex = 1;
            this.pickerStopTime.ValueChanged += new System.EventHandler(this.pickerStopTime_ValueChanged);
            // 
            // comboChannel
            // 
            this.comboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.comboChannel.Location = new System.Drawing.Point(76, 104);
            this.comboChannel.Name = "comboChannel";
            this.comboChannel.Size = new System.Drawing.Size(265, 21);
            this.comboChannel.TabIndex = 1;
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Location = new System.Drawing.Point(21, 108);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(49, 13);
            this.labelChannel.TabIndex = 36;
            this.labelChannel.Text = "Channel:";
            // 
            // FormRecordNow
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(368, 376);
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.comboChannel);
            this.Controls.Add(this.groupStop);
            this.Controls.Add(this.groupStart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.txtProgram);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.labelFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecordNow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Record";
            this.Load += new System.EventHandler(this.FormRecordNow_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupStart.ResumeLayout(false);
            this.groupStart.PerformLayout();
            this.groupStop.ResumeLayout(false);
            this.groupStop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
  }
}
