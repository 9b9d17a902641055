/*
 * Lays out the Areena TV settings pages: filename templates, download parameters, quality limits,
 * batch script, and a checkable subtitle language list with up/down buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FlickFetch
{
    public partial class FormSettings : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            ".fin",
            "Finnish"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            ".fih",
            "Finnish for hearing impaired"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            ".swe",
            "Swedish"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            ".swh",
            "Swedish for hearing impaired"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            ".sme",
            "Saame"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            ".en",
            "Englanti"}, -1);
            // 
            // labelSaveEvery
            // 
            this.labelSaveEvery.AutoSize = true;
            this.labelSaveEvery.Location = new System.Drawing.Point(12, 176);
            this.labelSaveEvery.Name = "labelSaveEvery";
            this.labelSaveEvery.Size = new System.Drawing.Size(64, 13);
            this.labelSaveEvery.TabIndex = 8;
            this.labelSaveEvery.Text = "Save every:";
            // 
            // numericSaveEvery
            // 
            this.numericSaveEvery.Location = new System.Drawing.Point(117, 174);
            this.numericSaveEvery.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericSaveEvery.Name = "numericSaveEvery";
            this.numericSaveEvery.Size = new System.Drawing.Size(53, 20);
            this.numericSaveEvery.TabIndex = 7;
            this.numericSaveEvery.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericSaveEvery.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // txtKeepAliveFiles
            // 
            this.txtKeepAliveFiles.AcceptsReturn = true;
            this.txtKeepAliveFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeepAliveFiles.Location = new System.Drawing.Point(14, 49);
            this.txtKeepAliveFiles.Multiline = true;
            this.txtKeepAliveFiles.Name = "txtKeepAliveFiles";
            this.txtKeepAliveFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtKeepAliveFiles.Size = new System.Drawing.Size(559, 99);
            this.txtKeepAliveFiles.TabIndex = 6;
            // 
            // labelKeepAliveFiles
            // 
            this.labelKeepAliveFiles.AutoSize = true;
            this.labelKeepAliveFiles.Location = new System.Drawing.Point(12, 30);
            this.labelKeepAliveFiles.Name = "labelKeepAliveFiles";
            this.labelKeepAliveFiles.Size = new System.Drawing.Size(97, 13);
            this.labelKeepAliveFiles.TabIndex = 1;
            this.labelKeepAliveFiles.Text = "Empty files to write:";
            // 
            // AreenaTVFilename
            // 
            this.AreenaTVFilename.Controls.Add(this.panelAreenaTVFilename);
            this.AreenaTVFilename.Location = new System.Drawing.Point(4, 22);
            this.AreenaTVFilename.Name = "AreenaTVFilename";
            this.AreenaTVFilename.Padding = new System.Windows.Forms.Padding(3);
            this.AreenaTVFilename.Size = new System.Drawing.Size(600, 413);
            this.AreenaTVFilename.TabIndex = 6;
            this.AreenaTVFilename.Text = "AreenaTVFilename";
            this.AreenaTVFilename.UseVisualStyleBackColor = true;
            // 
            // panelAreenaTVFilename
            // 
            this.panelAreenaTVFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAreenaTVFilename.Controls.Add(this.groupBox6);
            this.panelAreenaTVFilename.Controls.Add(this.groupAreenaSeriesFilename);
            this.panelAreenaTVFilename.Controls.Add(this.groupAreenaFilename);
            this.panelAreenaTVFilename.Location = new System.Drawing.Point(0, 0);
            this.panelAreenaTVFilename.Name = "panelAreenaTVFilename";
            this.panelAreenaTVFilename.Size = new System.Drawing.Size(600, 413);
            this.panelAreenaTVFilename.TabIndex = 7;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.checkBox2);
            this.groupBox6.Controls.Add(this.textBox2);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.checkBox1);
            this.groupBox6.Controls.Add(this.textBox1);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Location = new System.Drawing.Point(3, 255);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(594, 140);
            this.groupBox6.TabIndex = 14;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Picture";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(451, 55);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(111, 17);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = "Use custom name";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.Location = new System.Drawing.Point(117, 53);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(328, 20);
            this.textBox2.TabIndex = 4;
            this.textBox2.Text = "%folder%\\%nameonly%";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "Normal (resized):";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(451, 29);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(111, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Use custom name";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Location = new System.Drawing.Point(117, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(328, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "%folder%\\%nameonly%";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Normal:";
            // 
            // groupAreenaSeriesFilename
            // 
            this.groupAreenaSeriesFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAreenaSeriesFilename.Controls.Add(this.checkAreenaUseCustomSeriesFilename);
            this.groupAreenaSeriesFilename.Controls.Add(this.txtAreenaCustomSeriesFilename);
            this.groupAreenaSeriesFilename.Controls.Add(this.labelAreenaCustomSeriesFilename);
            this.groupAreenaSeriesFilename.Location = new System.Drawing.Point(3, 165);
            this.groupAreenaSeriesFilename.Name = "groupAreenaSeriesFilename";
            this.groupAreenaSeriesFilename.Size = new System.Drawing.Size(594, 84);
            this.groupAreenaSeriesFilename.TabIndex = 13;
            this.groupAreenaSeriesFilename.TabStop = false;
            this.groupAreenaSeriesFilename.Text = "Series filename";
            // 
            // checkAreenaUseCustomSeriesFilename
            // 
            this.checkAreenaUseCustomSeriesFilename.AutoSize = true;
            this.checkAreenaUseCustomSeriesFilename.Location = new System.Drawing.Point(117, 55);
            this.checkAreenaUseCustomSeriesFilename.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaUseCustomSeriesFilename.Name = "checkAreenaUseCustomSeriesFilename";
            this.checkAreenaUseCustomSeriesFilename.Size = new System.Drawing.Size(111, 17);
            this.checkAreenaUseCustomSeriesFilename.TabIndex = 3;
            this.checkAreenaUseCustomSeriesFilename.Text = "Use custom name";
            this.checkAreenaUseCustomSeriesFilename.UseVisualStyleBackColor = true;
            // 
            // txtAreenaCustomSeriesFilename
            // 
            this.txtAreenaCustomSeriesFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaCustomSeriesFilename.BackColor = System.Drawing.SystemColors.Window;
            this.txtAreenaCustomSeriesFilename.Location = new System.Drawing.Point(117, 27);
            this.txtAreenaCustomSeriesFilename.Name = "txtAreenaCustomSeriesFilename";
            this.txtAreenaCustomSeriesFilename.Size = new System.Drawing.Size(462, 20);
            this.txtAreenaCustomSeriesFilename.TabIndex = 1;
            this.txtAreenaCustomSeriesFilename.Text = "%program%";
            // 
            // labelAreenaCustomSeriesFilename
            // 
            this.labelAreenaCustomSeriesFilename.AutoSize = true;
            this.labelAreenaCustomSeriesFilename.Location = new System.Drawing.Point(11, 30);
            this.labelAreenaCustomSeriesFilename.Name = "labelAreenaCustomSeriesFilename";
            this.labelAreenaCustomSeriesFilename.Size = new System.Drawing.Size(38, 13);
            this.labelAreenaCustomSeriesFilename.TabIndex = 2;
            this.labelAreenaCustomSeriesFilename.Text = "Name:";
            // 
            // groupAreenaFilename
            // 
            this.groupAreenaFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAreenaFilename.Controls.Add(this.btnAreenaTvFilenameTest);
            this.groupAreenaFilename.Controls.Add(this.checkAreenaReplaceAvaraLuonto);
            this.groupAreenaFilename.Controls.Add(this.checkAreenaPadEpisode);
            this.groupAreenaFilename.Controls.Add(this.checkAreenaUseCustomFilename);
            this.groupAreenaFilename.Controls.Add(this.txtAreenaCustomFilename);
            this.groupAreenaFilename.Controls.Add(this.labelAreenaCustomFilename);
            this.groupAreenaFilename.Controls.Add(this.labelAreenaDefaultFilename);
            this.groupAreenaFilename.Controls.Add(this.txtAreenaDefaultFilename);
            this.groupAreenaFilename.Location = new System.Drawing.Point(3, 3);
            this.groupAreenaFilename.Name = "groupAreenaFilename";
            this.groupAreenaFilename.Size = new System.Drawing.Size(594, 156);
            this.groupAreenaFilename.TabIndex = 12;
            this.groupAreenaFilename.TabStop = false;
            this.groupAreenaFilename.Text = "Filename";
            // 
            // btnAreenaTvFilenameTest
            // 
            this.btnAreenaTvFilenameTest.Location = new System.Drawing.Point(451, 79);
            this.btnAreenaTvFilenameTest.Name = "btnAreenaTvFilenameTest";
            this.btnAreenaTvFilenameTest.Size = new System.Drawing.Size(128, 23);
            this.btnAreenaTvFilenameTest.TabIndex = 5;
            this.btnAreenaTvFilenameTest.Text = "Filename editor...";
            this.btnAreenaTvFilenameTest.UseVisualStyleBackColor = true;
            this.btnAreenaTvFilenameTest.Click += new System.EventHandler(this.btnAreenaTvFilenameTest_Click);
            // 
            // checkAreenaReplaceAvaraLuonto
            // 
            this.checkAreenaReplaceAvaraLuonto.AutoSize = true;
            this.checkAreenaReplaceAvaraLuonto.Location = new System.Drawing.Point(344, 128);
            this.checkAreenaReplaceAvaraLuonto.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaReplaceAvaraLuonto.Name = "checkAreenaReplaceAvaraLuonto";
            this.checkAreenaReplaceAvaraLuonto.Size = new System.Drawing.Size(220, 17);
            this.checkAreenaReplaceAvaraLuonto.TabIndex = 4;
            this.checkAreenaReplaceAvaraLuonto.Text = "Special replace for \"Avara luonto\" -series";
            this.checkAreenaReplaceAvaraLuonto.UseVisualStyleBackColor = true;
            this.checkAreenaReplaceAvaraLuonto.Visible = false;
            // 
            // checkAreenaPadEpisode
            // 
            this.checkAreenaPadEpisode.AutoSize = true;
            this.checkAreenaPadEpisode.Location = new System.Drawing.Point(14, 128);
            this.checkAreenaPadEpisode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaPadEpisode.Name = "checkAreenaPadEpisode";
            this.checkAreenaPadEpisode.Size = new System.Drawing.Size(171, 17);
            this.checkAreenaPadEpisode.TabIndex = 3;
            this.checkAreenaPadEpisode.Text = "Replace episodes 1-9 to 01-09";
            this.checkAreenaPadEpisode.UseVisualStyleBackColor = true;
            // 
            // checkAreenaUseCustomFilename
            // 
            this.checkAreenaUseCustomFilename.AutoSize = true;
            this.checkAreenaUseCustomFilename.Location = new System.Drawing.Point(117, 81);
            this.checkAreenaUseCustomFilename.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaUseCustomFilename.Name = "checkAreenaUseCustomFilename";
            this.checkAreenaUseCustomFilename.Size = new System.Drawing.Size(111, 17);
            this.checkAreenaUseCustomFilename.TabIndex = 2;
            this.checkAreenaUseCustomFilename.Text = "Use custom name";
            this.checkAreenaUseCustomFilename.UseVisualStyleBackColor = true;
            // 
            // txtAreenaCustomFilename
            // 
            this.txtAreenaCustomFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaCustomFilename.BackColor = System.Drawing.SystemColors.Window;
            this.txtAreenaCustomFilename.Location = new System.Drawing.Point(117, 53);
            this.txtAreenaCustomFilename.Name = "txtAreenaCustomFilename";
            this.txtAreenaCustomFilename.Size = new System.Drawing.Size(462, 20);
            this.txtAreenaCustomFilename.TabIndex = 1;
            // 
            // labelAreenaCustomFilename
            // 
            this.labelAreenaCustomFilename.AutoSize = true;
            this.labelAreenaCustomFilename.Location = new System.Drawing.Point(11, 56);
            this.labelAreenaCustomFilename.Name = "labelAreenaCustomFilename";
            this.labelAreenaCustomFilename.Size = new System.Drawing.Size(74, 13);
            this.labelAreenaCustomFilename.TabIndex = 2;
            this.labelAreenaCustomFilename.Text = "Custom name:";
            // 
            // labelAreenaDefaultFilename
            // 
            this.labelAreenaDefaultFilename.AutoSize = true;
            this.labelAreenaDefaultFilename.Location = new System.Drawing.Point(11, 30);
            this.labelAreenaDefaultFilename.Name = "labelAreenaDefaultFilename";
            this.labelAreenaDefaultFilename.Size = new System.Drawing.Size(73, 13);
            this.labelAreenaDefaultFilename.TabIndex = 1;
            this.labelAreenaDefaultFilename.Text = "Default name:";
            // 
            // txtAreenaDefaultFilename
            // 
            this.txtAreenaDefaultFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaDefaultFilename.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAreenaDefaultFilename.Location = new System.Drawing.Point(117, 27);
            this.txtAreenaDefaultFilename.Name = "txtAreenaDefaultFilename";
            this.txtAreenaDefaultFilename.ReadOnly = true;
            this.txtAreenaDefaultFilename.Size = new System.Drawing.Size(462, 20);
            this.txtAreenaDefaultFilename.TabIndex = 0;
            this.txtAreenaDefaultFilename.Text = "%program% - %date% - Kausi %season% - Jakso %episode% - %title%";
            // 
            // AreenaTVParameters
            // 
            this.AreenaTVParameters.Controls.Add(this.panelAreenaTVParameters);
            this.AreenaTVParameters.Location = new System.Drawing.Point(4, 22);
            this.AreenaTVParameters.Name = "AreenaTVParameters";
            this.AreenaTVParameters.Padding = new System.Windows.Forms.Padding(3);
            this.AreenaTVParameters.Size = new System.Drawing.Size(600, 413);
            this.AreenaTVParameters.TabIndex = 7;
            this.AreenaTVParameters.Text = "AreenaTVParameters";
            this.AreenaTVParameters.UseVisualStyleBackColor = true;
            // 
            // panelAreenaTVParameters
            // 
            this.panelAreenaTVParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAreenaTVParameters.Controls.Add(this.groupBox13);
            this.panelAreenaTVParameters.Controls.Add(this.groupBox7);
            this.panelAreenaTVParameters.Location = new System.Drawing.Point(0, 0);
            this.panelAreenaTVParameters.Name = "panelAreenaTVParameters";
            this.panelAreenaTVParameters.Size = new System.Drawing.Size(600, 413);
            this.panelAreenaTVParameters.TabIndex = 8;
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox13.Controls.Add(this.txtAreenaFFmpegSubtitles);
            this.groupBox13.Controls.Add(this.checkAreenaFFmpegUseCustom);
            this.groupBox13.Controls.Add(this.labelAreenaFFmpegSubtitles);
            this.groupBox13.Controls.Add(this.txtAreenaFFmpegCustom);
            this.groupBox13.Controls.Add(this.labelAreenaFFmpegCustomParameters);
            this.groupBox13.Controls.Add(this.labelAreenaFFmpegDefaultParameters);
            this.groupBox13.Controls.Add(this.txtAreenaFFmpegDefault);
            this.groupBox13.Location = new System.Drawing.Point(3, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(594, 231);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "FFmpeg";
            // 
            // txtAreenaFFmpegSubtitles
            // 
            this.txtAreenaFFmpegSubtitles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaFFmpegSubtitles.BackColor = System.Drawing.SystemColors.Window;
            this.txtAreenaFFmpegSubtitles.Location = new System.Drawing.Point(117, 194);
            this.txtAreenaFFmpegSubtitles.Name = "txtAreenaFFmpegSubtitles";
            this.txtAreenaFFmpegSubtitles.Size = new System.Drawing.Size(462, 20);
            this.txtAreenaFFmpegSubtitles.TabIndex = 1;
            this.txtAreenaFFmpegSubtitles.Text = "-i \"%subtitlefile%\"";
            // 
            // checkAreenaFFmpegUseCustom
            // 
            this.checkAreenaFFmpegUseCustom.AutoSize = true;
            this.checkAreenaFFmpegUseCustom.Location = new System.Drawing.Point(117, 161);
            this.checkAreenaFFmpegUseCustom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaFFmpegUseCustom.Name = "checkAreenaFFmpegUseCustom";
            this.checkAreenaFFmpegUseCustom.Size = new System.Drawing.Size(137, 17);
            this.checkAreenaFFmpegUseCustom.TabIndex = 2;
            this.checkAreenaFFmpegUseCustom.Text = "Use custom parameters";
            this.checkAreenaFFmpegUseCustom.UseVisualStyleBackColor = true;
            // 
            // labelAreenaFFmpegSubtitles
            // 
            this.labelAreenaFFmpegSubtitles.AutoSize = true;
            this.labelAreenaFFmpegSubtitles.Location = new System.Drawing.Point(11, 197);
            this.labelAreenaFFmpegSubtitles.Name = "labelAreenaFFmpegSubtitles";
            this.labelAreenaFFmpegSubtitles.Size = new System.Drawing.Size(73, 13);
            this.labelAreenaFFmpegSubtitles.TabIndex = 2;
            this.labelAreenaFFmpegSubtitles.Text = "Subtitle string:";
            // 
            // txtAreenaFFmpegCustom
            // 
            this.txtAreenaFFmpegCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaFFmpegCustom.BackColor = System.Drawing.SystemColors.Window;
            this.txtAreenaFFmpegCustom.Location = new System.Drawing.Point(117, 93);
            this.txtAreenaFFmpegCustom.Multiline = true;
            this.txtAreenaFFmpegCustom.Name = "txtAreenaFFmpegCustom";
            this.txtAreenaFFmpegCustom.Size = new System.Drawing.Size(462, 60);
            this.txtAreenaFFmpegCustom.TabIndex = 1;
            // 
            // labelAreenaFFmpegCustomParameters
            // 
            this.labelAreenaFFmpegCustomParameters.AutoSize = true;
            this.labelAreenaFFmpegCustomParameters.Location = new System.Drawing.Point(11, 96);
            this.labelAreenaFFmpegCustomParameters.Name = "labelAreenaFFmpegCustomParameters";
            this.labelAreenaFFmpegCustomParameters.Size = new System.Drawing.Size(100, 13);
            this.labelAreenaFFmpegCustomParameters.TabIndex = 2;
            this.labelAreenaFFmpegCustomParameters.Text = "Custom parameters:";
            // 
            // labelAreenaFFmpegDefaultParameters
            // 
            this.labelAreenaFFmpegDefaultParameters.AutoSize = true;
            this.labelAreenaFFmpegDefaultParameters.Location = new System.Drawing.Point(11, 30);
            this.labelAreenaFFmpegDefaultParameters.Name = "labelAreenaFFmpegDefaultParameters";
            this.labelAreenaFFmpegDefaultParameters.Size = new System.Drawing.Size(99, 13);
            this.labelAreenaFFmpegDefaultParameters.TabIndex = 1;
            this.labelAreenaFFmpegDefaultParameters.Text = "Default parameters:";
            // 
            // txtAreenaFFmpegDefault
            // 
            this.txtAreenaFFmpegDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaFFmpegDefault.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAreenaFFmpegDefault.Location = new System.Drawing.Point(117, 27);
            this.txtAreenaFFmpegDefault.Multiline = true;
            this.txtAreenaFFmpegDefault.Name = "txtAreenaFFmpegDefault";
            this.txtAreenaFFmpegDefault.ReadOnly = true;
            this.txtAreenaFFmpegDefault.Size = new System.Drawing.Size(462, 60);
            this.txtAreenaFFmpegDefault.TabIndex = 0;
            this.txtAreenaFFmpegDefault.Text = resources.GetString("txtAreenaFFmpegDefault.Text");
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.checkAreenaHdsdumpUseCustom);
            this.groupBox7.Controls.Add(this.txtAreenaHdsdumpCustom);
            this.groupBox7.Controls.Add(this.labelAreenaHdsdumpCustomParameters);
            this.groupBox7.Controls.Add(this.labelAreenaHdsdumpDefaultParameters);
            this.groupBox7.Controls.Add(this.txtAreenaHdsdumpDefault);
            this.groupBox7.Location = new System.Drawing.Point(6, 240);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(594, 107);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "HDSDump";
            this.groupBox7.Visible = false;
            // 
            // checkAreenaHdsdumpUseCustom
            // 
            this.checkAreenaHdsdumpUseCustom.AutoSize = true;
            this.checkAreenaHdsdumpUseCustom.Location = new System.Drawing.Point(117, 81);
            this.checkAreenaHdsdumpUseCustom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaHdsdumpUseCustom.Name = "checkAreenaHdsdumpUseCustom";
            this.checkAreenaHdsdumpUseCustom.Size = new System.Drawing.Size(137, 17);
            this.checkAreenaHdsdumpUseCustom.TabIndex = 2;
            this.checkAreenaHdsdumpUseCustom.Text = "Use custom parameters";
            this.checkAreenaHdsdumpUseCustom.UseVisualStyleBackColor = true;
            // 
            // txtAreenaHdsdumpCustom
            // 
            this.txtAreenaHdsdumpCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaHdsdumpCustom.BackColor = System.Drawing.SystemColors.Window;
            this.txtAreenaHdsdumpCustom.Location = new System.Drawing.Point(117, 53);
            this.txtAreenaHdsdumpCustom.Name = "txtAreenaHdsdumpCustom";
            this.txtAreenaHdsdumpCustom.Size = new System.Drawing.Size(462, 20);
            this.txtAreenaHdsdumpCustom.TabIndex = 1;
            // 
            // labelAreenaHdsdumpCustomParameters
            // 
            this.labelAreenaHdsdumpCustomParameters.AutoSize = true;
            this.labelAreenaHdsdumpCustomParameters.Location = new System.Drawing.Point(11, 56);
            this.labelAreenaHdsdumpCustomParameters.Name = "labelAreenaHdsdumpCustomParameters";
            this.labelAreenaHdsdumpCustomParameters.Size = new System.Drawing.Size(100, 13);
            this.labelAreenaHdsdumpCustomParameters.TabIndex = 2;
            this.labelAreenaHdsdumpCustomParameters.Text = "Custom parameters:";
            // 
            // labelAreenaHdsdumpDefaultParameters
            // 
            this.labelAreenaHdsdumpDefaultParameters.AutoSize = true;
            this.labelAreenaHdsdumpDefaultParameters.Location = new System.Drawing.Point(11, 30);
            this.labelAreenaHdsdumpDefaultParameters.Name = "labelAreenaHdsdumpDefaultParameters";
            this.labelAreenaHdsdumpDefaultParameters.Size = new System.Drawing.Size(99, 13);
            this.labelAreenaHdsdumpDefaultParameters.TabIndex = 1;
            this.labelAreenaHdsdumpDefaultParameters.Text = "Default parameters:";
            // 
            // txtAreenaHdsdumpDefault
            // 
            this.txtAreenaHdsdumpDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaHdsdumpDefault.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtAreenaHdsdumpDefault.Location = new System.Drawing.Point(117, 27);
            this.txtAreenaHdsdumpDefault.Name = "txtAreenaHdsdumpDefault";
            this.txtAreenaHdsdumpDefault.ReadOnly = true;
            this.txtAreenaHdsdumpDefault.Size = new System.Drawing.Size(462, 20);
            this.txtAreenaHdsdumpDefault.TabIndex = 0;
            this.txtAreenaHdsdumpDefault.Text = "--manifest \"%link%\" --outfile \"%name%.flv\" %quality% --useragent \"Mozilla/5.0 (W" +
    "indows NT 6.1; WOW64; rv:33.0) Gecko/20100101 Firefox/33.0\"";
            // 
            // AreenaTVQuality
            // 
            this.AreenaTVQuality.Controls.Add(this.panelAreenaTVQuality);
            this.AreenaTVQuality.Location = new System.Drawing.Point(4, 22);
            this.AreenaTVQuality.Name = "AreenaTVQuality";
            this.AreenaTVQuality.Size = new System.Drawing.Size(600, 413);
            this.AreenaTVQuality.TabIndex = 34;
            this.AreenaTVQuality.Text = "AreenaTVQuality";
            this.AreenaTVQuality.UseVisualStyleBackColor = true;
            // 
            // panelAreenaTVQuality
            // 
            this.panelAreenaTVQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAreenaTVQuality.Controls.Add(this.groupAreenaTVQualityFFmpeg);
            this.panelAreenaTVQuality.Controls.Add(this.groupAreenaTVQualityHDSDump);
            this.panelAreenaTVQuality.Location = new System.Drawing.Point(0, 0);
            this.panelAreenaTVQuality.Name = "panelAreenaTVQuality";
            this.panelAreenaTVQuality.Size = new System.Drawing.Size(600, 413);
            this.panelAreenaTVQuality.TabIndex = 9;
            // 
            // groupAreenaTVQualityFFmpeg
            // 
            this.groupAreenaTVQualityFFmpeg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.btnAreenaQualityMax);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.btnAreenaQualityRestore);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.numericAreenaQualityBitrate576);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.radioAreenaQualityResolution576);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.label7);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.numericAreenaQualityResolutionCustom);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.numericAreenaQualityBitrateCustom);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.numericAreenaQualityBitrate1080);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.numericAreenaQualityBitrate720);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.numericAreenaQualityBitrate480);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.numericAreenaQualityBitrate360);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.label5);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.radioAreenaQualityResolutionCustom);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.labelAreenaResolution);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.radioAreenaQualityResolution1080);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.radioAreenaQualityResolution720);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.radioAreenaQualityResolution480);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.radioAreenaQualityResolution360);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.labelAreenaBitrate);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.label14);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.label13);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.label12);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.label11);
            this.groupAreenaTVQualityFFmpeg.Controls.Add(this.label6);
            this.groupAreenaTVQualityFFmpeg.Location = new System.Drawing.Point(3, 3);
            this.groupAreenaTVQualityFFmpeg.Name = "groupAreenaTVQualityFFmpeg";
            this.groupAreenaTVQualityFFmpeg.Size = new System.Drawing.Size(594, 208);
            this.groupAreenaTVQualityFFmpeg.TabIndex = 9;
            this.groupAreenaTVQualityFFmpeg.TabStop = false;
            this.groupAreenaTVQualityFFmpeg.Text = "FFmpeg quality selection";
            // 
            // btnAreenaQualityMax
            // 
            this.btnAreenaQualityMax.Location = new System.Drawing.Point(404, 159);
            this.btnAreenaQualityMax.Name = "btnAreenaQualityMax";
            this.btnAreenaQualityMax.Size = new System.Drawing.Size(174, 23);
            this.btnAreenaQualityMax.TabIndex = 36;
            this.btnAreenaQualityMax.Text = "Set maximum quality";
            this.btnAreenaQualityMax.UseVisualStyleBackColor = true;
            this.btnAreenaQualityMax.Click += new System.EventHandler(this.btnAreenaQualityMax_Click);
            // 
            // btnAreenaQualityRestore
            // 
            this.btnAreenaQualityRestore.Location = new System.Drawing.Point(404, 130);
            this.btnAreenaQualityRestore.Name = "btnAreenaQualityRestore";
            this.btnAreenaQualityRestore.Size = new System.Drawing.Size(174, 23);
            this.btnAreenaQualityRestore.TabIndex = 35;
            this.btnAreenaQualityRestore.Text = "Restore default values";
            this.btnAreenaQualityRestore.UseVisualStyleBackColor = true;
            this.btnAreenaQualityRestore.Click += new System.EventHandler(this.btnAreenaQualityRestore_Click);
            // 
            // numericAreenaQualityBitrate576
            // 
            this.numericAreenaQualityBitrate576.Location = new System.Drawing.Point(158, 109);
            this.numericAreenaQualityBitrate576.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate576.Name = "numericAreenaQualityBitrate576";
            this.numericAreenaQualityBitrate576.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate576.TabIndex = 34;
            this.numericAreenaQualityBitrate576.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // radioAreenaQualityResolution576
            // 
            this.radioAreenaQualityResolution576.AutoSize = true;
            this.radioAreenaQualityResolution576.Location = new System.Drawing.Point(14, 109);
            this.radioAreenaQualityResolution576.Name = "radioAreenaQualityResolution576";
            this.radioAreenaQualityResolution576.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution576.TabIndex = 33;
            this.radioAreenaQualityResolution576.TabStop = true;
            this.radioAreenaQualityResolution576.Text = "576P";
            this.radioAreenaQualityResolution576.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(226, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "kbps";
            // 
            // numericAreenaQualityResolutionCustom
            // 
            this.numericAreenaQualityResolutionCustom.Location = new System.Drawing.Point(344, 53);
            this.numericAreenaQualityResolutionCustom.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityResolutionCustom.Name = "numericAreenaQualityResolutionCustom";
            this.numericAreenaQualityResolutionCustom.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityResolutionCustom.TabIndex = 31;
            this.numericAreenaQualityResolutionCustom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericAreenaQualityResolutionCustom.Visible = false;
            // 
            // numericAreenaQualityBitrateCustom
            // 
            this.numericAreenaQualityBitrateCustom.Location = new System.Drawing.Point(468, 53);
            this.numericAreenaQualityBitrateCustom.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrateCustom.Name = "numericAreenaQualityBitrateCustom";
            this.numericAreenaQualityBitrateCustom.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrateCustom.TabIndex = 30;
            this.numericAreenaQualityBitrateCustom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericAreenaQualityBitrateCustom.Visible = false;
            // 
            // numericAreenaQualityBitrate1080
            // 
            this.numericAreenaQualityBitrate1080.Location = new System.Drawing.Point(158, 162);
            this.numericAreenaQualityBitrate1080.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate1080.Name = "numericAreenaQualityBitrate1080";
            this.numericAreenaQualityBitrate1080.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate1080.TabIndex = 29;
            this.numericAreenaQualityBitrate1080.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericAreenaQualityBitrate720
            // 
            this.numericAreenaQualityBitrate720.Location = new System.Drawing.Point(158, 135);
            this.numericAreenaQualityBitrate720.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate720.Name = "numericAreenaQualityBitrate720";
            this.numericAreenaQualityBitrate720.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate720.TabIndex = 28;
            this.numericAreenaQualityBitrate720.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericAreenaQualityBitrate480
            // 
            this.numericAreenaQualityBitrate480.Location = new System.Drawing.Point(158, 83);
            this.numericAreenaQualityBitrate480.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate480.Name = "numericAreenaQualityBitrate480";
            this.numericAreenaQualityBitrate480.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate480.TabIndex = 27;
            this.numericAreenaQualityBitrate480.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numericAreenaQualityBitrate360
            // 
            this.numericAreenaQualityBitrate360.Location = new System.Drawing.Point(158, 56);
            this.numericAreenaQualityBitrate360.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericAreenaQualityBitrate360.Name = "numericAreenaQualityBitrate360";
            this.numericAreenaQualityBitrate360.Size = new System.Drawing.Size(62, 20);
            this.numericAreenaQualityBitrate360.TabIndex = 7;
            this.numericAreenaQualityBitrate360.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(405, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "P";
            this.label5.Visible = false;
            // 
            // radioAreenaQualityResolutionCustom
            // 
            this.radioAreenaQualityResolutionCustom.AutoSize = true;
            this.radioAreenaQualityResolutionCustom.Location = new System.Drawing.Point(324, 55);
            this.radioAreenaQualityResolutionCustom.Name = "radioAreenaQualityResolutionCustom";
            this.radioAreenaQualityResolutionCustom.Size = new System.Drawing.Size(14, 13);
            this.radioAreenaQualityResolutionCustom.TabIndex = 25;
            this.radioAreenaQualityResolutionCustom.TabStop = true;
            this.radioAreenaQualityResolutionCustom.UseVisualStyleBackColor = true;
            this.radioAreenaQualityResolutionCustom.Visible = false;
            // 
            // labelAreenaResolution
            // 
            this.labelAreenaResolution.AutoSize = true;
            this.labelAreenaResolution.Location = new System.Drawing.Point(11, 32);
            this.labelAreenaResolution.Name = "labelAreenaResolution";
            this.labelAreenaResolution.Size = new System.Drawing.Size(102, 13);
            this.labelAreenaResolution.TabIndex = 24;
            this.labelAreenaResolution.Text = "Maximum resolution:";
            // 
            // radioAreenaQualityResolution1080
            // 
            this.radioAreenaQualityResolution1080.AutoSize = true;
            this.radioAreenaQualityResolution1080.Location = new System.Drawing.Point(14, 162);
            this.radioAreenaQualityResolution1080.Name = "radioAreenaQualityResolution1080";
            this.radioAreenaQualityResolution1080.Size = new System.Drawing.Size(56, 17);
            this.radioAreenaQualityResolution1080.TabIndex = 23;
            this.radioAreenaQualityResolution1080.TabStop = true;
            this.radioAreenaQualityResolution1080.Text = "1080P";
            this.radioAreenaQualityResolution1080.UseVisualStyleBackColor = true;
            // 
            // radioAreenaQualityResolution720
            // 
            this.radioAreenaQualityResolution720.AutoSize = true;
            this.radioAreenaQualityResolution720.Location = new System.Drawing.Point(14, 135);
            this.radioAreenaQualityResolution720.Name = "radioAreenaQualityResolution720";
            this.radioAreenaQualityResolution720.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution720.TabIndex = 22;
            this.radioAreenaQualityResolution720.TabStop = true;
            this.radioAreenaQualityResolution720.Text = "720P";
            this.radioAreenaQualityResolution720.UseVisualStyleBackColor = true;
            // 
            // radioAreenaQualityResolution480
            // 
            this.radioAreenaQualityResolution480.AutoSize = true;
            this.radioAreenaQualityResolution480.Location = new System.Drawing.Point(14, 83);
            this.radioAreenaQualityResolution480.Name = "radioAreenaQualityResolution480";
            this.radioAreenaQualityResolution480.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution480.TabIndex = 21;
            this.radioAreenaQualityResolution480.TabStop = true;
            this.radioAreenaQualityResolution480.Text = "480P";
            this.radioAreenaQualityResolution480.UseVisualStyleBackColor = true;
            // 
            // radioAreenaQualityResolution360
            // 
            this.radioAreenaQualityResolution360.AutoSize = true;
            this.radioAreenaQualityResolution360.Location = new System.Drawing.Point(14, 56);
            this.radioAreenaQualityResolution360.Name = "radioAreenaQualityResolution360";
            this.radioAreenaQualityResolution360.Size = new System.Drawing.Size(50, 17);
            this.radioAreenaQualityResolution360.TabIndex = 20;
            this.radioAreenaQualityResolution360.TabStop = true;
            this.radioAreenaQualityResolution360.Text = "360P";
            this.radioAreenaQualityResolution360.UseVisualStyleBackColor = true;
            // 
            // labelAreenaBitrate
            // 
            this.labelAreenaBitrate.AutoSize = true;
            this.labelAreenaBitrate.Location = new System.Drawing.Point(155, 32);
            this.labelAreenaBitrate.Name = "labelAreenaBitrate";
            this.labelAreenaBitrate.Size = new System.Drawing.Size(86, 13);
            this.labelAreenaBitrate.TabIndex = 19;
            this.labelAreenaBitrate.Text = "Maximum bitrate:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(226, 164);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "kbps";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(226, 137);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "kbps";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(226, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "kbps";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(226, 58);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "kbps";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(536, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "kbps";
            this.label6.Visible = false;
            // 
            // groupAreenaTVQualityHDSDump
            // 
            this.groupAreenaTVQualityHDSDump.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAreenaTVQualityHDSDump.Controls.Add(this.labelAreenaTVQualityHDSDumpParameters);
            this.groupAreenaTVQualityHDSDump.Controls.Add(this.txtAreenaTVQualityHDSDumpParameters);
            this.groupAreenaTVQualityHDSDump.Controls.Add(this.radioAreenaTVQualityHDSDumpMedium);
            this.groupAreenaTVQualityHDSDump.Controls.Add(this.radioAreenaTVQualityHDSDumpLow);
            this.groupAreenaTVQualityHDSDump.Controls.Add(this.radioAreenaTVQualityHDSDumpHigh);
            this.groupAreenaTVQualityHDSDump.Location = new System.Drawing.Point(3, 217);
            this.groupAreenaTVQualityHDSDump.Name = "groupAreenaTVQualityHDSDump";
            this.groupAreenaTVQualityHDSDump.Size = new System.Drawing.Size(594, 102);
            this.groupAreenaTVQualityHDSDump.TabIndex = 7;
            this.groupAreenaTVQualityHDSDump.TabStop = false;
            this.groupAreenaTVQualityHDSDump.Text = "HDSDump quality selection";
            this.groupAreenaTVQualityHDSDump.Visible = false;
            // 
            // labelAreenaTVQualityHDSDumpParameters
            // 
            this.labelAreenaTVQualityHDSDumpParameters.AutoSize = true;
            this.labelAreenaTVQualityHDSDumpParameters.Location = new System.Drawing.Point(201, 29);
            this.labelAreenaTVQualityHDSDumpParameters.Name = "labelAreenaTVQualityHDSDumpParameters";
            this.labelAreenaTVQualityHDSDumpParameters.Size = new System.Drawing.Size(96, 13);
            this.labelAreenaTVQualityHDSDumpParameters.TabIndex = 9;
            this.labelAreenaTVQualityHDSDumpParameters.Text = "%quality% variable:";
            // 
            // txtAreenaTVQualityHDSDumpParameters
            // 
            this.txtAreenaTVQualityHDSDumpParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaTVQualityHDSDumpParameters.Location = new System.Drawing.Point(204, 47);
            this.txtAreenaTVQualityHDSDumpParameters.Name = "txtAreenaTVQualityHDSDumpParameters";
            this.txtAreenaTVQualityHDSDumpParameters.ReadOnly = true;
            this.txtAreenaTVQualityHDSDumpParameters.Size = new System.Drawing.Size(374, 20);
            this.txtAreenaTVQualityHDSDumpParameters.TabIndex = 8;
            // 
            // radioAreenaTVQualityHDSDumpMedium
            // 
            this.radioAreenaTVQualityHDSDumpMedium.AutoSize = true;
            this.radioAreenaTVQualityHDSDumpMedium.Location = new System.Drawing.Point(14, 48);
            this.radioAreenaTVQualityHDSDumpMedium.Name = "radioAreenaTVQualityHDSDumpMedium";
            this.radioAreenaTVQualityHDSDumpMedium.Size = new System.Drawing.Size(95, 17);
            this.radioAreenaTVQualityHDSDumpMedium.TabIndex = 7;
            this.radioAreenaTVQualityHDSDumpMedium.TabStop = true;
            this.radioAreenaTVQualityHDSDumpMedium.Text = "Medium quality";
            this.radioAreenaTVQualityHDSDumpMedium.UseVisualStyleBackColor = true;
            this.radioAreenaTVQualityHDSDumpMedium.CheckedChanged += new System.EventHandler(this.radioAreenaTVQualityHDSDumpMedium_CheckedChanged);
            // 
            // radioAreenaTVQualityHDSDumpLow
            // 
            this.radioAreenaTVQualityHDSDumpLow.AutoSize = true;
            this.radioAreenaTVQualityHDSDumpLow.Location = new System.Drawing.Point(14, 69);
            this.radioAreenaTVQualityHDSDumpLow.Name = "radioAreenaTVQualityHDSDumpLow";
            this.radioAreenaTVQualityHDSDumpLow.Size = new System.Drawing.Size(92, 17);
            this.radioAreenaTVQualityHDSDumpLow.TabIndex = 6;
            this.radioAreenaTVQualityHDSDumpLow.TabStop = true;
            this.radioAreenaTVQualityHDSDumpLow.Text = "Lowest quality";
            this.radioAreenaTVQualityHDSDumpLow.UseVisualStyleBackColor = true;
            this.radioAreenaTVQualityHDSDumpLow.CheckedChanged += new System.EventHandler(this.radioAreenaTVQualityHDSDumpLow_CheckedChanged);
            // 
            // radioAreenaTVQualityHDSDumpHigh
            // 
            this.radioAreenaTVQualityHDSDumpHigh.AutoSize = true;
            this.radioAreenaTVQualityHDSDumpHigh.Location = new System.Drawing.Point(14, 27);
            this.radioAreenaTVQualityHDSDumpHigh.Name = "radioAreenaTVQualityHDSDumpHigh";
            this.radioAreenaTVQualityHDSDumpHigh.Size = new System.Drawing.Size(94, 17);
            this.radioAreenaTVQualityHDSDumpHigh.TabIndex = 5;
            this.radioAreenaTVQualityHDSDumpHigh.TabStop = true;
            this.radioAreenaTVQualityHDSDumpHigh.Text = "Highest quality";
            this.radioAreenaTVQualityHDSDumpHigh.UseVisualStyleBackColor = true;
            this.radioAreenaTVQualityHDSDumpHigh.CheckedChanged += new System.EventHandler(this.radioAreenaTVQualityHDSDumpHigh_CheckedChanged);
            // 
            // AreenaTVBatch
            // 
            this.AreenaTVBatch.Controls.Add(this.panelAreenaTVBatch);
            this.AreenaTVBatch.Location = new System.Drawing.Point(4, 22);
            this.AreenaTVBatch.Name = "AreenaTVBatch";
            this.AreenaTVBatch.Padding = new System.Windows.Forms.Padding(3);
            this.AreenaTVBatch.Size = new System.Drawing.Size(600, 413);
            this.AreenaTVBatch.TabIndex = 8;
            this.AreenaTVBatch.Text = "AreenaTVBatch";
            this.AreenaTVBatch.UseVisualStyleBackColor = true;
            // 
            // panelAreenaTVBatch
            // 
            this.panelAreenaTVBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAreenaTVBatch.Controls.Add(this.groupAreenaBatch);
            this.panelAreenaTVBatch.Location = new System.Drawing.Point(0, 0);
            this.panelAreenaTVBatch.Name = "panelAreenaTVBatch";
            this.panelAreenaTVBatch.Size = new System.Drawing.Size(600, 413);
            this.panelAreenaTVBatch.TabIndex = 9;
            // 
            // groupAreenaBatch
            // 
            this.groupAreenaBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAreenaBatch.Controls.Add(this.btnAreenaBatchRestore);
            this.groupAreenaBatch.Controls.Add(this.checkAreenaBatch);
            this.groupAreenaBatch.Controls.Add(this.txtAreenaBatch);
            this.groupAreenaBatch.Location = new System.Drawing.Point(3, 3);
            this.groupAreenaBatch.Name = "groupAreenaBatch";
            this.groupAreenaBatch.Size = new System.Drawing.Size(594, 250);
            this.groupAreenaBatch.TabIndex = 15;
            this.groupAreenaBatch.TabStop = false;
            this.groupAreenaBatch.Text = "Batch";
            // 
            // btnAreenaBatchRestore
            // 
            this.btnAreenaBatchRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAreenaBatchRestore.Location = new System.Drawing.Point(467, 214);
            this.btnAreenaBatchRestore.Name = "btnAreenaBatchRestore";
            this.btnAreenaBatchRestore.Size = new System.Drawing.Size(112, 23);
            this.btnAreenaBatchRestore.TabIndex = 2;
            this.btnAreenaBatchRestore.Text = "Restore default";
            this.btnAreenaBatchRestore.UseVisualStyleBackColor = true;
            this.btnAreenaBatchRestore.Click += new System.EventHandler(this.btnAreenaBatchRestore_Click);
            // 
            // checkAreenaBatch
            // 
            this.checkAreenaBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkAreenaBatch.AutoSize = true;
            this.checkAreenaBatch.Location = new System.Drawing.Point(15, 216);
            this.checkAreenaBatch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaBatch.Name = "checkAreenaBatch";
            this.checkAreenaBatch.Size = new System.Drawing.Size(75, 17);
            this.checkAreenaBatch.TabIndex = 1;
            this.checkAreenaBatch.Text = "Use batch";
            this.checkAreenaBatch.UseVisualStyleBackColor = true;
            // 
            // txtAreenaBatch
            // 
            this.txtAreenaBatch.AcceptsReturn = true;
            this.txtAreenaBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaBatch.BackColor = System.Drawing.SystemColors.Window;
            this.txtAreenaBatch.Location = new System.Drawing.Point(15, 27);
            this.txtAreenaBatch.Multiline = true;
            this.txtAreenaBatch.Name = "txtAreenaBatch";
            this.txtAreenaBatch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAreenaBatch.Size = new System.Drawing.Size(564, 176);
            this.txtAreenaBatch.TabIndex = 0;
            this.txtAreenaBatch.Text = "@echo off\r\n%download%\r\nffmpeg -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.m" +
    "kv\"\r\ndel \"%name%.flv\"\r\nexit";
            // 
            // AreenaTVSubtitles
            // 
            this.AreenaTVSubtitles.Controls.Add(this.panelAreenaTVSubtitles);
            this.AreenaTVSubtitles.Location = new System.Drawing.Point(4, 22);
            this.AreenaTVSubtitles.Name = "AreenaTVSubtitles";
            this.AreenaTVSubtitles.Padding = new System.Windows.Forms.Padding(3);
            this.AreenaTVSubtitles.Size = new System.Drawing.Size(600, 413);
            this.AreenaTVSubtitles.TabIndex = 9;
            this.AreenaTVSubtitles.Text = "AreenaTVSubtitles";
            this.AreenaTVSubtitles.UseVisualStyleBackColor = true;
            // 
            // panelAreenaTVSubtitles
            // 
            this.panelAreenaTVSubtitles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAreenaTVSubtitles.Controls.Add(this.groupSubtitles);
            this.panelAreenaTVSubtitles.Location = new System.Drawing.Point(0, 0);
            this.panelAreenaTVSubtitles.Name = "panelAreenaTVSubtitles";
            this.panelAreenaTVSubtitles.Size = new System.Drawing.Size(600, 413);
            this.panelAreenaTVSubtitles.TabIndex = 10;
            // 
            // groupSubtitles
            // 
            this.groupSubtitles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSubtitles.Controls.Add(this.checkAddSubtitlesToVideo);
            this.groupSubtitles.Controls.Add(this.checkSubtitlesDash);
            this.groupSubtitles.Controls.Add(this.labelSubEncoding);
            this.groupSubtitles.Controls.Add(this.comboSubEncoding);
            this.groupSubtitles.Controls.Add(this.checkSubtitlesAddExt);
            this.groupSubtitles.Controls.Add(this.labelSelectSub);
            this.groupSubtitles.Controls.Add(this.btnDown);
            this.groupSubtitles.Controls.Add(this.btnUp);
            this.groupSubtitles.Controls.Add(this.lstSub);
            this.groupSubtitles.Controls.Add(this.checkSubtitles);
            this.groupSubtitles.Controls.Add(this.checkAllSubtitles);
            this.groupSubtitles.Location = new System.Drawing.Point(3, 3);
            this.groupSubtitles.Name = "groupSubtitles";
            this.groupSubtitles.Size = new System.Drawing.Size(594, 397);
            this.groupSubtitles.TabIndex = 16;
            this.groupSubtitles.TabStop = false;
            this.groupSubtitles.Text = "Subtitles";
            // 
            // checkAddSubtitlesToVideo
            // 
            this.checkAddSubtitlesToVideo.AutoSize = true;
            this.checkAddSubtitlesToVideo.Location = new System.Drawing.Point(34, 75);
            this.checkAddSubtitlesToVideo.Name = "checkAddSubtitlesToVideo";
            this.checkAddSubtitlesToVideo.Size = new System.Drawing.Size(196, 17);
            this.checkAddSubtitlesToVideo.TabIndex = 32;
            this.checkAddSubtitlesToVideo.Text = "Add default subtitles inside video file";
            this.checkAddSubtitlesToVideo.UseVisualStyleBackColor = true;
            // 
            // checkSubtitlesDash
            // 
            this.checkSubtitlesDash.AutoSize = true;
            this.checkSubtitlesDash.Location = new System.Drawing.Point(14, 305);
            this.checkSubtitlesDash.Name = "checkSubtitlesDash";
            this.checkSubtitlesDash.Size = new System.Drawing.Size(197, 17);
            this.checkSubtitlesDash.TabIndex = 31;
            this.checkSubtitlesDash.Text = "Replace long dash with normal dash";
            this.checkSubtitlesDash.UseVisualStyleBackColor = true;
            // 
            // labelSubEncoding
            // 
            this.labelSubEncoding.AutoSize = true;
            this.labelSubEncoding.Location = new System.Drawing.Point(11, 331);
            this.labelSubEncoding.Name = "labelSubEncoding";
            this.labelSubEncoding.Size = new System.Drawing.Size(55, 13);
            this.labelSubEncoding.TabIndex = 30;
            this.labelSubEncoding.Text = "Encoding:";
            // 
            // comboSubEncoding
            // 
            this.comboSubEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSubEncoding.FormattingEnabled = true;
            this.comboSubEncoding.Items.AddRange(new object[] {
            "-",
            "UTF-8 with BOM",
            "UTF-8 without BOM",
            "Windows-1252"});
            this.comboSubEncoding.Location = new System.Drawing.Point(14, 354);
            this.comboSubEncoding.Name = "comboSubEncoding";
            this.comboSubEncoding.Size = new System.Drawing.Size(274, 21);
            this.comboSubEncoding.TabIndex = 29;
            this.comboSubEncoding.SelectedIndexChanged += new System.EventHandler(this.comboSubEncoding_SelectedIndexChanged);
            // 
            // checkSubtitlesAddExt
            // 
            this.checkSubtitlesAddExt.AutoSize = true;
            this.checkSubtitlesAddExt.Location = new System.Drawing.Point(34, 52);
            this.checkSubtitlesAddExt.Name = "checkSubtitlesAddExt";
            this.checkSubtitlesAddExt.Size = new System.Drawing.Size(223, 17);
            this.checkSubtitlesAddExt.TabIndex = 28;
            this.checkSubtitlesAddExt.Text = "Add language extension to default subtitle";
            this.checkSubtitlesAddExt.UseVisualStyleBackColor = true;
            // 
            // labelSelectSub
            // 
            this.labelSelectSub.AutoSize = true;
            this.labelSelectSub.Location = new System.Drawing.Point(31, 100);
            this.labelSelectSub.Name = "labelSelectSub";
            this.labelSelectSub.Size = new System.Drawing.Size(321, 13);
            this.labelSelectSub.TabIndex = 27;
            this.labelSelectSub.Text = "Select the order of which available subtitles will be used as default:";
            // 
            // btnDown
            // 
            this.btnDown.Enabled = false;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(314, 196);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(35, 35);
            this.btnDown.TabIndex = 4;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Enabled = false;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(314, 155);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(35, 35);
            this.btnUp.TabIndex = 3;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lstSub
            // 
            this.lstSub.CheckBoxes = true;
            this.lstSub.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmExt,
            this.clmDesc});
            this.lstSub.DisableSelection = false;
            this.lstSub.FullRowSelect = true;
            this.lstSub.HideSelection = false;
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.Checked = true;
            listViewItem2.StateImageIndex = 1;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            this.lstSub.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.lstSub.Location = new System.Drawing.Point(34, 126);
            this.lstSub.MultiSelect = false;
            this.lstSub.Name = "lstSub";
            this.lstSub.Size = new System.Drawing.Size(274, 135);
            this.lstSub.TabIndex = 2;
            this.lstSub.UseCompatibleStateImageBehavior = false;
            this.lstSub.View = System.Windows.Forms.View.Details;
            this.lstSub.SelectedIndexChanged += new System.EventHandler(this.lstSub_SelectedIndexChanged);
            // 
            // clmExt
            // 
            this.clmExt.Text = "Extension";
            this.clmExt.Width = 70;
            // 
            // clmDesc
            // 
            this.clmDesc.Text = "Description";
            this.clmDesc.Width = 200;
            // 
            // checkSubtitles
            // 
            this.checkSubtitles.AutoSize = true;
            this.checkSubtitles.Location = new System.Drawing.Point(14, 29);
            this.checkSubtitles.Name = "checkSubtitles";
            this.checkSubtitles.Size = new System.Drawing.Size(150, 17);
            this.checkSubtitles.TabIndex = 1;
            this.checkSubtitles.Text = "Download default subtitles";
            this.checkSubtitles.UseVisualStyleBackColor = true;
            this.checkSubtitles.CheckedChanged += new System.EventHandler(this.checkSubtitles_CheckedChanged);
            // 
            // checkAllSubtitles
            // 
            this.checkAllSubtitles.AutoSize = true;
            this.checkAllSubtitles.Location = new System.Drawing.Point(14, 282);
            this.checkAllSubtitles.Name = "checkAllSubtitles";
            this.checkAllSubtitles.Size = new System.Drawing.Size(173, 17);
            this.checkAllSubtitles.TabIndex = 0;
            this.checkAllSubtitles.Text = "Download all available subtitles";
            this.checkAllSubtitles.UseVisualStyleBackColor = true;
            // 
            // AreenaTVLiveFilename
            // 
            this.AreenaTVLiveFilename.Controls.Add(this.panelAreenaTVLiveFilename);
            this.AreenaTVLiveFilename.Location = new System.Drawing.Point(4, 22);
            this.AreenaTVLiveFilename.Name = "AreenaTVLiveFilename";
            this.AreenaTVLiveFilename.Padding = new System.Windows.Forms.Padding(3);
            this.AreenaTVLiveFilename.Size = new System.Drawing.Size(600, 413);
            this.AreenaTVLiveFilename.TabIndex = 31;
            this.AreenaTVLiveFilename.Text = "AreenaTVLiveFilename";
            this.AreenaTVLiveFilename.UseVisualStyleBackColor = true;
            // 
            // panelAreenaTVLiveFilename
            // 
            this.panelAreenaTVLiveFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAreenaTVLiveFilename.Controls.Add(this.groupAreenaTVLiveFilename);
            this.panelAreenaTVLiveFilename.Location = new System.Drawing.Point(0, 0);
            this.panelAreenaTVLiveFilename.Name = "panelAreenaTVLiveFilename";
            this.panelAreenaTVLiveFilename.Size = new System.Drawing.Size(600, 413);
            this.panelAreenaTVLiveFilename.TabIndex = 8;
            // 
            // groupAreenaTVLiveFilename
            // 
            this.groupAreenaTVLiveFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAreenaTVLiveFilename.Controls.Add(this.checkAreenaTVLiveUseCustomFilename);
            this.groupAreenaTVLiveFilename.Controls.Add(this.txtAreenaTVLiveCustomFilename);
            this.groupAreenaTVLiveFilename.Controls.Add(this.labelAreenaTVLiveCustomFilename);
            this.groupAreenaTVLiveFilename.Controls.Add(this.labelAreenaTVLiveDefaultFilename);
            this.groupAreenaTVLiveFilename.Controls.Add(this.txtAreenaTVLiveDefaultFilename);
            this.groupAreenaTVLiveFilename.Location = new System.Drawing.Point(3, 3);
            this.groupAreenaTVLiveFilename.Name = "groupAreenaTVLiveFilename";
            this.groupAreenaTVLiveFilename.Size = new System.Drawing.Size(594, 107);
            this.groupAreenaTVLiveFilename.TabIndex = 12;
            this.groupAreenaTVLiveFilename.TabStop = false;
            this.groupAreenaTVLiveFilename.Text = "Filename";
            // 
            // checkAreenaTVLiveUseCustomFilename
            // 
            this.checkAreenaTVLiveUseCustomFilename.AutoSize = true;
            this.checkAreenaTVLiveUseCustomFilename.Location = new System.Drawing.Point(117, 81);
            this.checkAreenaTVLiveUseCustomFilename.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkAreenaTVLiveUseCustomFilename.Name = "checkAreenaTVLiveUseCustomFilename";
            this.checkAreenaTVLiveUseCustomFilename.Size = new System.Drawing.Size(111, 17);
            this.checkAreenaTVLiveUseCustomFilename.TabIndex = 2;
            this.checkAreenaTVLiveUseCustomFilename.Text = "Use custom name";
            this.checkAreenaTVLiveUseCustomFilename.UseVisualStyleBackColor = true;
            // 
            // txtAreenaTVLiveCustomFilename
            // 
            this.txtAreenaTVLiveCustomFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAreenaTVLiveCustomFilename.BackColor = System.Drawing.SystemColors.Window;
            this.txtAreenaTVLiveCustomFilename.Location = new System.Drawing.Point(117, 53);
            this.txtAreenaTVLiveCustomFilename.Name = "txtAreenaTVLiveCustomFilename";
            this.txtAreenaTVLiveCustomFilename.Size = new System.Drawing.Size(462, 20);
            this.txtAreenaTVLiveCustomFilename.TabIndex = 1;
            // 
            // labelAreenaTVLiveCustomFilename
            // 
            this.labelAreenaTVLiveCustomFilename.AutoSize = true;
            this.labelAreenaTVLiveCustomFilename.Location = new System.Drawing.Point(11, 56);
            this.labelAreenaTVLiveCustomFilename.Name = "labelAreenaTVLiveCustomFilename";
            this.labelAreenaTVLiveCustomFilename.Size = new System.Drawing.Size(74, 13);
            this.labelAreenaTVLiveCustomFilename.TabIndex = 2;
            this.labelAreenaTVLiveCustomFilename.Text = "Custom name:";
            // 
            // labelAreenaTVLiveDefaultFilename
            // 
            this.labelAreenaTVLiveDefaultFilename.AutoSize = true;
            this.labelAreenaTVLiveDefaultFilename.Location = new System.Drawing.Point(11, 30);
            this.labelAreenaTVLiveDefaultFilename.Name = "labelAreenaTVLiveDefaultFilename";
            this.labelAreenaTVLiveDefaultFilename.Size = new System.Drawing.Size(73, 13);
            this.labelAreenaTVLiveDefaultFilename.TabIndex = 1;
            this.labelAreenaTVLiveDefaultFilename.Text = "Default name:";
            // 
            // txtAreenaTVLiveDefaultFilename
            // 
            this.txtAreenaTVLiveDefaultFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
