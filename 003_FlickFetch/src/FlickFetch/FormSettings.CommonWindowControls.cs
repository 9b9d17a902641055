using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    { private void InitializeComponentPart2()
        {
            // 
            // lstColors
            // 
            lstColors.Location = new System.Drawing.Point(15, 29);
            lstColors.MultiSelect = false;
            lstColors.Name = "lstColors";
            lstColors.Size = new System.Drawing.Size(438, 353);
            lstColors.TabIndex = 0;
            lstColors.UseCompatibleStateImageBehavior = false;
            lstColors.View = System.Windows.Forms.View.Details;
            lstColors.SelectedIndexChanged += new System.EventHandler(this.lstColors_SelectedIndexChanged);
            // 
            // clmTarget
            // 
            clmTarget.Text = "Target";
            clmTarget.Width = 210;
            // 
            // clmColor
            // 
            clmColor.Text = "Color";
            clmColor.Width = 100;
            // 
            // clmStyle
            // 
            clmStyle.Text = "Style";
            clmStyle.Width = 100;
            // 
            // Icons
            // 
            Icons.Controls.Add(panelCommonIconsAndName);
            Icons.Location = new System.Drawing.Point(4, 22);
            Icons.Name = "Icons";
            Icons.Padding = new Padding(3);
            Icons.Size = new System.Drawing.Size(600, 413);
            Icons.TabIndex = 43;
            Icons.Text = "Icons";
            Icons.UseVisualStyleBackColor = true;
            // 
            // panelCommonIconsAndName
            // 
            panelCommonIconsAndName.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            panelCommonIconsAndName.Controls.Add(groupIconsAndName);
            panelCommonIconsAndName.Location = new System.Drawing.Point(0, 0);
            panelCommonIconsAndName.Name = "panelCommonIconsAndName";
            panelCommonIconsAndName.Size = new System.Drawing.Size(600, 413);
            panelCommonIconsAndName.TabIndex = 5;
            // 
            // groupIconsAndName
            // 
            groupIconsAndName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupIconsAndName.Controls.Add(linkGetNotifyIcon);
            groupIconsAndName.Controls.Add(linkGetAppIcon);
            groupIconsAndName.Controls.Add(txtUseCustomAppName);
            groupIconsAndName.Controls.Add(checkUseCustomAppName);
            groupIconsAndName.Controls.Add(txtUseCustomNotifyIcon);
            groupIconsAndName.Controls.Add(btnSelectNotifyIcon);
            groupIconsAndName.Controls.Add(txtUseCustomAppIcon);
            groupIconsAndName.Controls.Add(btnSelectAppIcon);
            groupIconsAndName.Controls.Add(checkUseCustomAppIcon);
            groupIconsAndName.Controls.Add(checkUseCustomNotifyIcon);
            groupIconsAndName.Location = new System.Drawing.Point(3, 3);
            groupIconsAndName.Name = "groupIconsAndName";
            groupIconsAndName.Size = new System.Drawing.Size(594, 209);
            groupIconsAndName.TabIndex = 33;
            groupIconsAndName.TabStop = false;
            groupIconsAndName.Text = "Icons and name";
            // 
            // linkGetNotifyIcon
            // 
            linkGetNotifyIcon.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            linkGetNotifyIcon.LinkColor = System.Drawing.Color.Black;
            linkGetNotifyIcon.Location = new System.Drawing.Point(343, 86);
            linkGetNotifyIcon.Name = "linkGetNotifyIcon";
            linkGetNotifyIcon.Size = new System.Drawing.Size(235, 17);
            linkGetNotifyIcon.TabIndex = 34;
            linkGetNotifyIcon.TabStop = true;
            linkGetNotifyIcon.Text = "Download notification icon to modify";
            linkGetNotifyIcon.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            linkGetNotifyIcon.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkGetNotifyIcon_LinkClicked);
            // 
            // linkGetAppIcon
            // 
            linkGetAppIcon.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            linkGetAppIcon.LinkColor = System.Drawing.Color.Black;
            linkGetAppIcon.Location = new System.Drawing.Point(343, 27);
            linkGetAppIcon.Name = "linkGetAppIcon";
            linkGetAppIcon.Size = new System.Drawing.Size(235, 17);
            linkGetAppIcon.TabIndex = 33;
            linkGetAppIcon.TabStop = true;
            linkGetAppIcon.Text = "Download application icon to modify";
            linkGetAppIcon.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            linkGetAppIcon.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkGetAppIcon_LinkClicked);
            // 
            // txtUseCustomAppName
            // 
            txtUseCustomAppName.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtUseCustomAppName.Location = new System.Drawing.Point(15, 170);
            txtUseCustomAppName.Name = "txtUseCustomAppName";
            txtUseCustomAppName.Size = new System.Drawing.Size(563, 20);
            txtUseCustomAppName.TabIndex = 32;
            // 
            // checkUseCustomAppName
            // 
            checkUseCustomAppName.AutoSize = true;
            checkUseCustomAppName.Location = new System.Drawing.Point(15, 147);
            checkUseCustomAppName.Name = "checkUseCustomAppName";
            checkUseCustomAppName.Size = new System.Drawing.Size(165, 17);
            checkUseCustomAppName.TabIndex = 31;
            checkUseCustomAppName.Text = "Use custom application name";
            checkUseCustomAppName.UseVisualStyleBackColor = true;
            checkUseCustomAppName.CheckedChanged += new System.EventHandler(this.checkUseCustomAppName_CheckedChanged);
            // 
            // txtUseCustomNotifyIcon
            // 
            txtUseCustomNotifyIcon.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtUseCustomNotifyIcon.Location = new System.Drawing.Point(15, 111);
            txtUseCustomNotifyIcon.Name = "txtUseCustomNotifyIcon";
            txtUseCustomNotifyIcon.Size = new System.Drawing.Size(446, 20);
            txtUseCustomNotifyIcon.TabIndex = 29;
            // 
            // btnSelectNotifyIcon
            // 
            btnSelectNotifyIcon.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnSelectNotifyIcon.Location = new System.Drawing.Point(467, 109);
            btnSelectNotifyIcon.Name = "btnSelectNotifyIcon";
            btnSelectNotifyIcon.Size = new System.Drawing.Size(111, 23);
            btnSelectNotifyIcon.TabIndex = 30;
            btnSelectNotifyIcon.Text = "Select icon...";
            btnSelectNotifyIcon.UseVisualStyleBackColor = true;
            btnSelectNotifyIcon.Click += new System.EventHandler(this.btnSelectNotifyIcon_Click);
            // 
            // txtUseCustomAppIcon
            // 
            txtUseCustomAppIcon.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtUseCustomAppIcon.Location = new System.Drawing.Point(15, 52);
            txtUseCustomAppIcon.Name = "txtUseCustomAppIcon";
            txtUseCustomAppIcon.Size = new System.Drawing.Size(446, 20);
            txtUseCustomAppIcon.TabIndex = 27;
            // 
            // btnSelectAppIcon
            // 
            btnSelectAppIcon.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnSelectAppIcon.Location = new System.Drawing.Point(467, 50);
            btnSelectAppIcon.Name = "btnSelectAppIcon";
            btnSelectAppIcon.Size = new System.Drawing.Size(111, 23);
            btnSelectAppIcon.TabIndex = 28;
            btnSelectAppIcon.Text = "Select icon...";
            btnSelectAppIcon.UseVisualStyleBackColor = true;
            btnSelectAppIcon.Click += new System.EventHandler(this.btnSelectAppIcon_Click);
            // 
            // checkUseCustomAppIcon
            // 
            checkUseCustomAppIcon.AutoSize = true;
            checkUseCustomAppIcon.Location = new System.Drawing.Point(15, 29);
            checkUseCustomAppIcon.Name = "checkUseCustomAppIcon";
            checkUseCustomAppIcon.Size = new System.Drawing.Size(159, 17);
            checkUseCustomAppIcon.TabIndex = 26;
            checkUseCustomAppIcon.Text = "Use custom application icon";
            checkUseCustomAppIcon.UseVisualStyleBackColor = true;
            checkUseCustomAppIcon.CheckedChanged += new System.EventHandler(this.checkUseCustomAppIcon_CheckedChanged);
            // 
            // checkUseCustomNotifyIcon
            // 
            checkUseCustomNotifyIcon.AutoSize = true;
            checkUseCustomNotifyIcon.Location = new System.Drawing.Point(15, 88);
            checkUseCustomNotifyIcon.Name = "checkUseCustomNotifyIcon";
            checkUseCustomNotifyIcon.Size = new System.Drawing.Size(159, 17);
            checkUseCustomNotifyIcon.TabIndex = 25;
            checkUseCustomNotifyIcon.Text = "Use custom notification icon";
            checkUseCustomNotifyIcon.UseVisualStyleBackColor = true;
            checkUseCustomNotifyIcon.CheckedChanged += new System.EventHandler(this.checkUseCustomNotifyIcon_CheckedChanged);
            // 
            // MainWindow
            // 
            MainWindow.Controls.Add(panelCommonMainWindow);
            MainWindow.Location = new System.Drawing.Point(4, 22);
            MainWindow.Name = "MainWindow";
            MainWindow.Padding = new Padding(3);
            MainWindow.Size = new System.Drawing.Size(600, 413);
            MainWindow.TabIndex = 47;
            MainWindow.Text = "MainWindow";
            MainWindow.UseVisualStyleBackColor = true;
            // 
            // panelCommonMainWindow
            // 
            panelCommonMainWindow.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            panelCommonMainWindow.Controls.Add(groupShowShutDown);
            panelCommonMainWindow.Controls.Add(groupMainWindow);
            panelCommonMainWindow.Location = new System.Drawing.Point(0, 0);
            panelCommonMainWindow.Name = "panelCommonMainWindow";
            panelCommonMainWindow.Size = new System.Drawing.Size(600, 413);
            panelCommonMainWindow.TabIndex = 4;
            // 
            // groupShowShutDown
            // 
            groupShowShutDown.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupShowShutDown.Controls.Add(radioCloseFF);
            groupShowShutDown.Controls.Add(radioNone);
            groupShowShutDown.Controls.Add(radioLogOff);
            groupShowShutDown.Controls.Add(radioSleep);
            groupShowShutDown.Controls.Add(radioHibernate);
            groupShowShutDown.Controls.Add(radioShutDown);
            groupShowShutDown.Location = new System.Drawing.Point(3, 269);
            groupShowShutDown.Name = "groupShowShutDown";
            groupShowShutDown.Size = new System.Drawing.Size(594, 81);
            groupShowShutDown.TabIndex = 35;
            groupShowShutDown.TabStop = false;
            groupShowShutDown.Text = "Show in main window";
            // 
            // radioCloseFF
            // 
            radioCloseFF.AutoSize = true;
            radioCloseFF.Location = new System.Drawing.Point(283, 51);
            radioCloseFF.Name = "radioCloseFF";
            radioCloseFF.Size = new System.Drawing.Size(103, 17);
            radioCloseFF.TabIndex = 43;
            radioCloseFF.TabStop = true;
            radioCloseFF.Text = "Close FlickFetch";
            radioCloseFF.UseVisualStyleBackColor = true;
            // 
            // radioNone
            // 
            radioNone.AutoSize = true;
            radioNone.Location = new System.Drawing.Point(12, 28);
            radioNone.Name = "radioNone";
            radioNone.Size = new System.Drawing.Size(51, 17);
            radioNone.TabIndex = 42;
            radioNone.TabStop = true;
            radioNone.Text = "None";
            radioNone.UseVisualStyleBackColor = true;
            // 
            // radioLogOff
            // 
            radioLogOff.AutoSize = true;
            radioLogOff.Location = new System.Drawing.Point(283, 28);
            radioLogOff.Name = "radioLogOff";
            radioLogOff.Size = new System.Drawing.Size(58, 17);
            radioLogOff.TabIndex = 41;
            radioLogOff.TabStop = true;
            radioLogOff.Text = "Log off";
            radioLogOff.UseVisualStyleBackColor = true;
            // 
            // radioSleep
            // 
            radioSleep.AutoSize = true;
            radioSleep.Location = new System.Drawing.Point(143, 51);
            radioSleep.Name = "radioSleep";
            radioSleep.Size = new System.Drawing.Size(52, 17);
            radioSleep.TabIndex = 40;
            radioSleep.TabStop = true;
            radioSleep.Text = "Sleep";
            radioSleep.UseVisualStyleBackColor = true;
            // 
            // radioHibernate
            // 
            radioHibernate.AutoSize = true;
            radioHibernate.Location = new System.Drawing.Point(143, 28);
            radioHibernate.Name = "radioHibernate";
            radioHibernate.Size = new System.Drawing.Size(71, 17);
            radioHibernate.TabIndex = 39;
            radioHibernate.TabStop = true;
            radioHibernate.Text = "Hibernate";
            radioHibernate.UseVisualStyleBackColor = true;
            // 
            // radioShutDown
            // 
            radioShutDown.AutoSize = true;
            radioShutDown.Location = new System.Drawing.Point(12, 51);
            radioShutDown.Name = "radioShutDown";
            radioShutDown.Size = new System.Drawing.Size(76, 17);
            radioShutDown.TabIndex = 38;
            radioShutDown.TabStop = true;
            radioShutDown.Text = "Shut down";
            radioShutDown.UseVisualStyleBackColor = true;
            // 
            // groupMainWindow
            // 
            groupMainWindow.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupMainWindow.Controls.Add(checkPopMinimizedOnly);
            groupMainWindow.Controls.Add(checkPopMainWindow);
            groupMainWindow.Controls.Add(checkDescLimit);
            groupMainWindow.Controls.Add(labelDescLimit);
            groupMainWindow.Controls.Add(numericDescLimit);
            groupMainWindow.Controls.Add(checkShowLinks);
            groupMainWindow.Controls.Add(checkMonitorClipToggle);
            groupMainWindow.Controls.Add(checkMonitorClip);
            groupMainWindow.Controls.Add(checkKeepOnTop);
            groupMainWindow.Controls.Add(checkRememberSize);
            groupMainWindow.Controls.Add(checkRememberWindow);
            groupMainWindow.Location = new System.Drawing.Point(3, 3);
            groupMainWindow.Name = "groupMainWindow";
            groupMainWindow.Size = new System.Drawing.Size(594, 260);
            groupMainWindow.TabIndex = 33;
            groupMainWindow.TabStop = false;
            groupMainWindow.Text = "Main window";
            // 
            // checkPopMinimizedOnly
            // 
            checkPopMinimizedOnly.AutoSize = true;
            checkPopMinimizedOnly.Location = new System.Drawing.Point(55, 154);
            checkPopMinimizedOnly.Name = "checkPopMinimizedOnly";
            checkPopMinimizedOnly.Size = new System.Drawing.Size(124, 17);
            checkPopMinimizedOnly.TabIndex = 43;
            checkPopMinimizedOnly.Text = "Only when minimized";
            checkPopMinimizedOnly.UseVisualStyleBackColor = true;
            // 
            // checkPopMainWindow
            // 
            checkPopMainWindow.AutoSize = true;
            checkPopMainWindow.Location = new System.Drawing.Point(35, 131);
            checkPopMainWindow.Name = "checkPopMainWindow";
            checkPopMainWindow.Size = new System.Drawing.Size(129, 17);
            checkPopMainWindow.TabIndex = 42;
            checkPopMainWindow.Text = "Activate main window";
            checkPopMainWindow.UseVisualStyleBackColor = true;
            checkPopMainWindow.CheckedChanged += new System.EventHandler(this.checkPopMainWindow_CheckedChanged);
            // 
            // checkDescLimit
            // 
            checkDescLimit.AutoSize = true;
            checkDescLimit.Location = new System.Drawing.Point(15, 220);
            checkDescLimit.Name = "checkDescLimit";
            checkDescLimit.Size = new System.Drawing.Size(223, 17);
            checkDescLimit.TabIndex = 41;
            checkDescLimit.Text = "Limit description length in main window to:";
            checkDescLimit.UseVisualStyleBackColor = true;
            checkDescLimit.CheckedChanged += new System.EventHandler(this.checkLimitDesc_CheckedChanged);
            // 
            // labelDescLimit
            // 
            labelDescLimit.AutoSize = true;
            labelDescLimit.Location = new System.Drawing.Point(334, 221);
            labelDescLimit.Name = "labelDescLimit";
            labelDescLimit.Size = new System.Drawing.Size(57, 13);
            labelDescLimit.TabIndex = 40;
            labelDescLimit.Text = "characters";
            // 
            // numericDescLimit
            // 
            numericDescLimit.Location = new System.Drawing.Point(282, 219);
            numericDescLimit.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            numericDescLimit.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericDescLimit.Name = "numericDescLimit";
            numericDescLimit.Size = new System.Drawing.Size(46, 20);
            numericDescLimit.TabIndex = 39;
            numericDescLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numericDescLimit.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // checkShowLinks
            // 
            checkShowLinks.AutoSize = true;
            checkShowLinks.Location = new System.Drawing.Point(15, 187);
            checkShowLinks.Name = "checkShowLinks";
            checkShowLinks.Size = new System.Drawing.Size(175, 17);
            checkShowLinks.TabIndex = 30;
            checkShowLinks.Text = "Show web links in main window";
            checkShowLinks.UseVisualStyleBackColor = true;
            // 
            // checkMonitorClipToggle
            // 
            checkMonitorClipToggle.AutoSize = true;
            checkMonitorClipToggle.Location = new System.Drawing.Point(35, 108);
            checkMonitorClipToggle.Name = "checkMonitorClipToggle";
            checkMonitorClipToggle.Size = new System.Drawing.Size(128, 17);
            checkMonitorClipToggle.TabIndex = 29;
            checkMonitorClipToggle.Text = "Show in main window";
            checkMonitorClipToggle.UseVisualStyleBackColor = true;
            // 
            // checkMonitorClip
            // 
            checkMonitorClip.AutoSize = true;
            checkMonitorClip.Location = new System.Drawing.Point(15, 85);
            checkMonitorClip.Name = "checkMonitorClip";
            checkMonitorClip.Size = new System.Drawing.Size(261, 17);
            checkMonitorClip.TabIndex = 28;
            checkMonitorClip.Text = "Monitor clipboard and paste address automatically";
            checkMonitorClip.UseVisualStyleBackColor = true;
            // 
            // checkKeepOnTop
            // 
            checkKeepOnTop.AutoSize = true;
            checkKeepOnTop.Location = new System.Drawing.Point(282, 29);
            checkKeepOnTop.Name = "checkKeepOnTop";
            checkKeepOnTop.Size = new System.Drawing.Size(206, 17);
            checkKeepOnTop.TabIndex = 27;
            checkKeepOnTop.Text = "Keep window on top of other windows";
            checkKeepOnTop.UseVisualStyleBackColor = true;
            checkKeepOnTop.Visible = false;
            // 
            // checkRememberSize
            // 
            checkRememberSize.AutoSize = true;
            checkRememberSize.Location = new System.Drawing.Point(15, 29);
            checkRememberSize.Name = "checkRememberSize";
            checkRememberSize.Size = new System.Drawing.Size(137, 17);
            checkRememberSize.TabIndex = 26;
            checkRememberSize.Text = "Remember window size";
            checkRememberSize.UseVisualStyleBackColor = true;
            // 
            // checkRememberWindow
            // 
            checkRememberWindow.AutoSize = true;
            checkRememberWindow.Location = new System.Drawing.Point(15, 52);
            checkRememberWindow.Name = "checkRememberWindow";
            checkRememberWindow.Size = new System.Drawing.Size(155, 17);
            checkRememberWindow.TabIndex = 25;
            checkRememberWindow.Text = "Remember window position";
            checkRememberWindow.UseVisualStyleBackColor = true;
            // 
            // Queue
            // 
            Queue.Controls.Add(panelCommonQueue);
            Queue.Location = new System.Drawing.Point(4, 22);
            Queue.Name = "Queue";
            Queue.Padding = new Padding(3);
            Queue.Size = new System.Drawing.Size(600, 413);
            Queue.TabIndex = 30;
            Queue.Text = "Queue";
            Queue.UseVisualStyleBackColor = true;
            // 
            // panelCommonQueue
            // 
            panelCommonQueue.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            panelCommonQueue.Controls.Add(groupQueue);
            panelCommonQueue.Location = new System.Drawing.Point(0, 0);
            panelCommonQueue.Name = "panelCommonQueue";
            panelCommonQueue.Size = new System.Drawing.Size(600, 413);
            panelCommonQueue.TabIndex = 3;
            // 
            // groupQueue
            // 
            groupQueue.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupQueue.Controls.Add(checkUseProgressBar);
            groupQueue.Controls.Add(checkAutoSizeColumns);
            groupQueue.Controls.Add(txtQFile);
            groupQueue.Controls.Add(labelQFile);
            groupQueue.Controls.Add(txtQFolder);
            groupQueue.Controls.Add(btnSelectQFolder);
            groupQueue.Controls.Add(labelQFolder);
            groupQueue.Controls.Add(checkTerminate);
            groupQueue.Controls.Add(checkRememberColumns);
            groupQueue.Controls.Add(checkAutoSave);
            groupQueue.Controls.Add(checkClearDownloaded);
            groupQueue.Location = new System.Drawing.Point(3, 3);
            groupQueue.Name = "groupQueue";
            groupQueue.Size = new System.Drawing.Size(594, 229);
            groupQueue.TabIndex = 33;
            groupQueue.TabStop = false;
            groupQueue.Text = "Queue";
            // 
            // checkUseProgressBar
            // 
            checkUseProgressBar.AutoSize = true;
            checkUseProgressBar.Location = new System.Drawing.Point(309, 85);
            checkUseProgressBar.Name = "checkUseProgressBar";
            checkUseProgressBar.Size = new System.Drawing.Size(197, 17);
            checkUseProgressBar.TabIndex = 38;
            checkUseProgressBar.Text = "Use progress bar in \"Status\" column";
            checkUseProgressBar.UseVisualStyleBackColor = true;
            // 
            // checkAutoSizeColumns
            // 
            checkAutoSizeColumns.AutoSize = true;
            checkAutoSizeColumns.Location = new System.Drawing.Point(15, 108);
            checkAutoSizeColumns.Name = "checkAutoSizeColumns";
            checkAutoSizeColumns.Size = new System.Drawing.Size(258, 17);
            checkAutoSizeColumns.TabIndex = 37;
            checkAutoSizeColumns.Text = "Automatically resize column \"Name\" to fit window";
            checkAutoSizeColumns.UseVisualStyleBackColor = true;
            // 
            // txtQFile
            // 
            txtQFile.Location = new System.Drawing.Point(138, 196);
            txtQFile.Name = "txtQFile";
            txtQFile.Size = new System.Drawing.Size(175, 20);
            txtQFile.TabIndex = 36;
            // 
            // labelQFile
            // 
            labelQFile.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelQFile.AutoSize = true;
            labelQFile.ForeColor = System.Drawing.SystemColors.ControlText;
            labelQFile.Location = new System.Drawing.Point(14, 199);
            labelQFile.Name = "labelQFile";
            labelQFile.Size = new System.Drawing.Size(84, 13);
            labelQFile.TabIndex = 35;
            labelQFile.Text = "Queue save file:";
            // 
            // txtQFolder
            // 
            txtQFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtQFolder.Location = new System.Drawing.Point(138, 170);
            txtQFolder.Name = "txtQFolder";
            txtQFolder.Size = new System.Drawing.Size(346, 20);
            txtQFolder.TabIndex = 32;
            // 
            // btnSelectQFolder
            // 
            btnSelectQFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnSelectQFolder.Location = new System.Drawing.Point(490, 168);
            btnSelectQFolder.Name = "btnSelectQFolder";
            btnSelectQFolder.Size = new System.Drawing.Size(90, 23);
            btnSelectQFolder.TabIndex = 33;
            btnSelectQFolder.Text = "Select folder...";
            btnSelectQFolder.UseVisualStyleBackColor = true;
            btnSelectQFolder.Click += new System.EventHandler(this.btnSelectQFolder_Click);
            // 
            // labelQFolder
            // 
            labelQFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelQFolder.AutoSize = true;
            labelQFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            labelQFolder.Location = new System.Drawing.Point(14, 173);
            labelQFolder.Name = "labelQFolder";
            labelQFolder.Size = new System.Drawing.Size(97, 13);
            labelQFolder.TabIndex = 34;
            labelQFolder.Text = "Queue save folder:";
            // 
            // checkTerminate
            // 
            checkTerminate.AutoSize = true;
            checkTerminate.Location = new System.Drawing.Point(15, 52);
            checkTerminate.Name = "checkTerminate";
            checkTerminate.Size = new System.Drawing.Size(256, 17);
            checkTerminate.TabIndex = 3;
            checkTerminate.Text = "Terminate downloads when closing main window";
            checkTerminate.UseVisualStyleBackColor = true;
            // 
            // checkRememberColumns
            // 
            checkRememberColumns.AutoSize = true;
            checkRememberColumns.Location = new System.Drawing.Point(15, 85);
            checkRememberColumns.Name = "checkRememberColumns";
            checkRememberColumns.Size = new System.Drawing.Size(200, 17);
            checkRememberColumns.TabIndex = 2;
            checkRememberColumns.Text = "Remember size and order of columns";
            checkRememberColumns.UseVisualStyleBackColor = true;
            // 
            // checkAutoSave
            // 
            checkAutoSave.AutoSize = true;
            checkAutoSave.Location = new System.Drawing.Point(15, 141);
            checkAutoSave.Name = "checkAutoSave";
            checkAutoSave.Size = new System.Drawing.Size(148, 17);
            checkAutoSave.TabIndex = 1;
            checkAutoSave.Text = "Save queue automatically";
            checkAutoSave.UseVisualStyleBackColor = true;
            // 
            // checkClearDownloaded
            // 
            checkClearDownloaded.AutoSize = true;
            checkClearDownloaded.Location = new System.Drawing.Point(15, 29);
            checkClearDownloaded.Name = "checkClearDownloaded";
            checkClearDownloaded.Size = new System.Drawing.Size(231, 17);
            checkClearDownloaded.TabIndex = 0;
            checkClearDownloaded.Text = "Clear successful downloads from the queue";
            checkClearDownloaded.UseVisualStyleBackColor = true;
            // 
            // Downloader
            // 
            Downloader.Controls.Add(panelCommonDownloader);
            Downloader.Location = new System.Drawing.Point(4, 22);
            Downloader.Name = "Downloader";
            Downloader.Padding = new Padding(3);
            Downloader.Size = new System.Drawing.Size(600, 413);
            Downloader.TabIndex = 1;
            Downloader.Text = "Downloader";
            Downloader.UseVisualStyleBackColor = true;
            // 
            // panelCommonDownloader
            // 
            panelCommonDownloader.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            panelCommonDownloader.Controls.Add(groupPercentOk);
            panelCommonDownloader.Controls.Add(groupDownloaderRetry);
            panelCommonDownloader.Controls.Add(groupDownloader);
            panelCommonDownloader.Controls.Add(groupDownloaderIconSize);
            panelCommonDownloader.Location = new System.Drawing.Point(0, 0);
            panelCommonDownloader.Name = "panelCommonDownloader";
            panelCommonDownloader.Size = new System.Drawing.Size(600, 413);
            panelCommonDownloader.TabIndex = 2;
            // 
            // groupPercentOk
            // 
            groupPercentOk.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupPercentOk.Controls.Add(labelPercentOk);
            groupPercentOk.Controls.Add(numericPercentOk);
            groupPercentOk.Location = new System.Drawing.Point(264, 279);
            groupPercentOk.Name = "groupPercentOk";
            groupPercentOk.Size = new System.Drawing.Size(333, 107);
            groupPercentOk.TabIndex = 36;
            groupPercentOk.TabStop = false;
            groupPercentOk.Text = "When download ends";
            // 
            // labelPercentOk
            // 
            labelPercentOk.AutoSize = true;
            labelPercentOk.Location = new System.Drawing.Point(12, 31);
            labelPercentOk.Name = "labelPercentOk";
            labelPercentOk.Size = new System.Drawing.Size(223, 13);
            labelPercentOk.TabIndex = 8;
            labelPercentOk.Text = "Mark download as ready, if percent is at least:";
            // 
            // numericPercentOk
            // 
            numericPercentOk.DecimalPlaces = 1;
            numericPercentOk.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numericPercentOk.Location = new System.Drawing.Point(15, 52);
            numericPercentOk.Name = "numericPercentOk";
            numericPercentOk.Size = new System.Drawing.Size(63, 20);
            numericPercentOk.TabIndex = 7;
            numericPercentOk.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupDownloaderRetry
            // 
            groupDownloaderRetry.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupDownloaderRetry.Controls.Add(labelTimeoutSeconds);
            groupDownloaderRetry.Controls.Add(numericTimeout);
            groupDownloaderRetry.Controls.Add(labelTimeout);
            groupDownloaderRetry.Controls.Add(numericRetries);
            groupDownloaderRetry.Controls.Add(labelRetries);
            groupDownloaderRetry.Location = new System.Drawing.Point(3, 184);
            groupDownloaderRetry.Name = "groupDownloaderRetry";
            groupDownloaderRetry.Size = new System.Drawing.Size(594, 89);
            groupDownloaderRetry.TabIndex = 35;
            groupDownloaderRetry.TabStop = false;
            groupDownloaderRetry.Text = "Retry options";
            // 
            // labelTimeoutSeconds
            // 
            labelTimeoutSeconds.AutoSize = true;
            labelTimeoutSeconds.Location = new System.Drawing.Point(295, 57);
            labelTimeoutSeconds.Name = "labelTimeoutSeconds";
            labelTimeoutSeconds.Size = new System.Drawing.Size(135, 13);
            labelTimeoutSeconds.TabIndex = 6;
            labelTimeoutSeconds.Text = "seconds     (0 = no timeout)";
            // 
            // numericTimeout
            // 
            numericTimeout.Location = new System.Drawing.Point(243, 55);
            numericTimeout.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numericTimeout.Name = "numericTimeout";
            numericTimeout.Size = new System.Drawing.Size(46, 20);
            numericTimeout.TabIndex = 5;
            numericTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelTimeout
            // 
            labelTimeout.AutoSize = true;
            labelTimeout.Location = new System.Drawing.Point(13, 57);
            labelTimeout.Name = "labelTimeout";
            labelTimeout.Size = new System.Drawing.Size(137, 13);
            labelTimeout.TabIndex = 4;
            labelTimeout.Text = "Timeout if download hangs:";
            // 
            // numericRetries
            // 
            numericRetries.Location = new System.Drawing.Point(243, 29);
            numericRetries.Name = "numericRetries";
            numericRetries.Size = new System.Drawing.Size(46, 20);
            numericRetries.TabIndex = 3;
            numericRetries.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelRetries
            // 
            labelRetries.AutoSize = true;
            labelRetries.Location = new System.Drawing.Point(13, 31);
            labelRetries.Name = "labelRetries";
            labelRetries.Size = new System.Drawing.Size(168, 13);
            labelRetries.TabIndex = 2;
            labelRetries.Text = "Number of retries if download fails:";
            // 
            // groupDownloader
            // 
            groupDownloader.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupDownloader.Controls.Add(checkRestartErrors);
            groupDownloader.Controls.Add(checkLog);
            groupDownloader.Controls.Add(checkLiveRecordMinimized);
            groupDownloader.Controls.Add(checkDownloaderHidden);
            groupDownloader.Controls.Add(checkOverwrite);
            groupDownloader.Controls.Add(checkKeepOnTopDownloader);
            groupDownloader.Controls.Add(checkRememberWindowDownloader);
            groupDownloader.Controls.Add(checkShowConsole);
            groupDownloader.Controls.Add(checkDownloaderMinimized);
            groupDownloader.Controls.Add(checkLeaveOpen);
            groupDownloader.Location = new System.Drawing.Point(3, 3);
            groupDownloader.Name = "groupDownloader";
            groupDownloader.Size = new System.Drawing.Size(594, 175);
            groupDownloader.TabIndex = 33;
            groupDownloader.TabStop = false;
            groupDownloader.Text = "Downloader options";
            // 
            // checkRestartErrors
            // 
            checkRestartErrors.AutoSize = true;
            checkRestartErrors.Location = new System.Drawing.Point(315, 141);
            checkRestartErrors.Name = "checkRestartErrors";
            checkRestartErrors.Size = new System.Drawing.Size(238, 17);
            checkRestartErrors.TabIndex = 10;
            checkRestartErrors.Text = "Restart download if errors detected (FFmpeg)";
            checkRestartErrors.UseVisualStyleBackColor = true;
            // 
            // checkLog
            // 
            checkLog.AutoSize = true;
            checkLog.Location = new System.Drawing.Point(315, 108);
            checkLog.Name = "checkLog";
            checkLog.Size = new System.Drawing.Size(126, 17);
            checkLog.TabIndex = 9;
            checkLog.Text = "Save downloader log";
            checkLog.UseVisualStyleBackColor = true;
            // 
            // checkLiveRecordMinimized
            // 
            checkLiveRecordMinimized.AutoSize = true;
            checkLiveRecordMinimized.Location = new System.Drawing.Point(315, 85);
            checkLiveRecordMinimized.Name = "checkLiveRecordMinimized";
            checkLiveRecordMinimized.Size = new System.Drawing.Size(192, 17);
            checkLiveRecordMinimized.TabIndex = 8;
            checkLiveRecordMinimized.Text = "Start live record windows minimized";
            checkLiveRecordMinimized.UseVisualStyleBackColor = true;
            // 
            // checkDownloaderHidden
            // 
            checkDownloaderHidden.AutoSize = true;
            checkDownloaderHidden.Location = new System.Drawing.Point(315, 52);
            checkDownloaderHidden.Name = "checkDownloaderHidden";
            checkDownloaderHidden.Size = new System.Drawing.Size(185, 17);
            checkDownloaderHidden.TabIndex = 7;
            checkDownloaderHidden.Text = "Start downloader windows hidden";
            checkDownloaderHidden.UseVisualStyleBackColor = true;
            checkDownloaderHidden.CheckedChanged += new System.EventHandler(this.checkDownloaderHidden_CheckedChanged);
            // 
            // checkOverwrite
            // 
            checkOverwrite.AutoSize = true;
            checkOverwrite.Location = new System.Drawing.Point(15, 141);
            checkOverwrite.Name = "checkOverwrite";
            checkOverwrite.Size = new System.Drawing.Size(130, 17);
            checkOverwrite.TabIndex = 6;
            checkOverwrite.Text = "Overwrite existing files";
            checkOverwrite.UseVisualStyleBackColor = true;
            // 
            // checkKeepOnTopDownloader
            // 
            checkKeepOnTopDownloader.AutoSize = true;
            checkKeepOnTopDownloader.Location = new System.Drawing.Point(15, 52);
            checkKeepOnTopDownloader.Name = "checkKeepOnTopDownloader";
            checkKeepOnTopDownloader.Size = new System.Drawing.Size(206, 17);
            checkKeepOnTopDownloader.TabIndex = 5;
            checkKeepOnTopDownloader.Text = "Keep window on top of other windows";
            checkKeepOnTopDownloader.UseVisualStyleBackColor = true;
            // 
            // checkRememberWindowDownloader
            // 
            checkRememberWindowDownloader.AutoSize = true;
            checkRememberWindowDownloader.Location = new System.Drawing.Point(15, 29);
            checkRememberWindowDownloader.Name = "checkRememberWindowDownloader";
            checkRememberWindowDownloader.Size = new System.Drawing.Size(155, 17);
            checkRememberWindowDownloader.TabIndex = 1;
            checkRememberWindowDownloader.Text = "Remember window position";
            checkRememberWindowDownloader.UseVisualStyleBackColor = true;
            // 
            // checkShowConsole
            // 
            checkShowConsole.AutoSize = true;
            checkShowConsole.Location = new System.Drawing.Point(15, 108);
            checkShowConsole.Name = "checkShowConsole";
            checkShowConsole.Size = new System.Drawing.Size(220, 17);
            checkShowConsole.TabIndex = 3;
            checkShowConsole.Text = "Show console inside downloader window";
            checkShowConsole.UseVisualStyleBackColor = true;
            // 
            // checkDownloaderMinimized
            // 
            checkDownloaderMinimized.AutoSize = true;
            checkDownloaderMinimized.Location = new System.Drawing.Point(315, 29);
            checkDownloaderMinimized.Name = "checkDownloaderMinimized";
            checkDownloaderMinimized.Size = new System.Drawing.Size(198, 17);
            checkDownloaderMinimized.TabIndex = 0;
            checkDownloaderMinimized.Text = "Start downloader windows minimized";
            checkDownloaderMinimized.UseVisualStyleBackColor = true;
            checkDownloaderMinimized.CheckedChanged += new System.EventHandler(this.checkDownloaderMinimized_CheckedChanged);
            // 
            // checkLeaveOpen
            // 
            checkLeaveOpen.AutoSize = true;
            checkLeaveOpen.Location = new System.Drawing.Point(15, 85);
            checkLeaveOpen.Name = "checkLeaveOpen";
            checkLeaveOpen.Size = new System.Drawing.Size(185, 17);
            checkLeaveOpen.TabIndex = 2;
            checkLeaveOpen.Text = "Leave downloader windows open";
            checkLeaveOpen.UseVisualStyleBackColor = true;
            // 
            // groupDownloaderIconSize
            // 
            groupDownloaderIconSize.Controls.Add(radioIcon24);
            groupDownloaderIconSize.Controls.Add(radioIcon16);
            groupDownloaderIconSize.Controls.Add(radioIcon32);
            groupDownloaderIconSize.Location = new System.Drawing.Point(3, 279);
            groupDownloaderIconSize.Name = "groupDownloaderIconSize";
            groupDownloaderIconSize.Size = new System.Drawing.Size(255, 108);
            groupDownloaderIconSize.TabIndex = 34;
            groupDownloaderIconSize.TabStop = false;
            groupDownloaderIconSize.Text = "Downloader taskbar icon size";
            // 
            // radioIcon24
            // 
            radioIcon24.AutoSize = true;
            radioIcon24.Location = new System.Drawing.Point(15, 52);
            radioIcon24.Margin = new Padding(10, 3, 3, 3);
            radioIcon24.Name = "radioIcon24";
            radioIcon24.Size = new System.Drawing.Size(109, 17);
            radioIcon24.TabIndex = 1;
            radioIcon24.TabStop = true;
            radioIcon24.Text = "Smaller (24 pixels)";
            radioIcon24.UseVisualStyleBackColor = true;
            // 
            // radioIcon16
            // 
            radioIcon16.AutoSize = true;
            radioIcon16.Location = new System.Drawing.Point(15, 75);
            radioIcon16.Margin = new Padding(10, 3, 3, 3);
            radioIcon16.Name = "radioIcon16";
            radioIcon16.Size = new System.Drawing.Size(114, 17);
            radioIcon16.TabIndex = 2;
            radioIcon16.TabStop = true;
            radioIcon16.Text = "Smallest (16 pixels)";
            radioIcon16.UseVisualStyleBackColor = true;
            // 
            // radioIcon32
            // 
            radioIcon32.AutoSize = true;
            radioIcon32.Location = new System.Drawing.Point(15, 29);
            radioIcon32.Name = "radioIcon32";
            radioIcon32.Size = new System.Drawing.Size(108, 17);
            radioIcon32.TabIndex = 0;
            radioIcon32.TabStop = true;
            radioIcon32.Text = "Normal (32 pixels)";
            radioIcon32.UseVisualStyleBackColor = true;
            // 
            // Scheduler
            // 
            Scheduler.Controls.Add(panelCommonScheduler);
            Scheduler.Location = new System.Drawing.Point(4, 22);
            Scheduler.Name = "Scheduler";
            Scheduler.Padding = new Padding(3);
            Scheduler.Size = new System.Drawing.Size(600, 413);
            Scheduler.TabIndex = 37;
            Scheduler.Text = "Scheduler";
            Scheduler.UseVisualStyleBackColor = true;
            // 
            // panelCommonScheduler
            // 
            panelCommonScheduler.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            panelCommonScheduler.Controls.Add(groupScheduler);
            panelCommonScheduler.Location = new System.Drawing.Point(0, 0);
            panelCommonScheduler.Name = "panelCommonScheduler";
            panelCommonScheduler.Size = new System.Drawing.Size(600, 413);
            panelCommonScheduler.TabIndex = 4;
            // 
            // groupScheduler
            // 
            groupScheduler.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupScheduler.Controls.Add(txtSFile);
            groupScheduler.Controls.Add(labelSFile);
            groupScheduler.Controls.Add(txtSFolder);
            groupScheduler.Controls.Add(btnSelectSFolder);
            groupScheduler.Controls.Add(labelSFolder);
            groupScheduler.Controls.Add(checkRememberSizeScheduler);
            groupScheduler.Controls.Add(checkRememberWindowScheduler);
            groupScheduler.Controls.Add(checkKeepOnTopScheduler);
            groupScheduler.Location = new System.Drawing.Point(3, 3);
            groupScheduler.Name = "groupScheduler";
            groupScheduler.Size = new System.Drawing.Size(594, 154);
            groupScheduler.TabIndex = 33;
            groupScheduler.TabStop = false;
            groupScheduler.Text = "Scheduler options";
            // 
            // txtSFile
            // 
            txtSFile.Location = new System.Drawing.Point(117, 115);
            txtSFile.Name = "txtSFile";
            txtSFile.Size = new System.Drawing.Size(175, 20);
            txtSFile.TabIndex = 31;
            // 
            // labelSFile
            // 
            labelSFile.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelSFile.AutoSize = true;
            labelSFile.ForeColor = System.Drawing.SystemColors.ControlText;
            labelSFile.Location = new System.Drawing.Point(12, 118);
            labelSFile.Name = "labelSFile";
            labelSFile.Size = new System.Drawing.Size(80, 13);
            labelSFile.TabIndex = 30;
            labelSFile.Text = "Program list file:";
            // 
            // txtSFolder
            // 
            txtSFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtSFolder.Location = new System.Drawing.Point(117, 89);
            txtSFolder.Name = "txtSFolder";
            txtSFolder.Size = new System.Drawing.Size(365, 20);
            txtSFolder.TabIndex = 27;
            // 
            // btnSelectSFolder
            // 
            btnSelectSFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnSelectSFolder.Location = new System.Drawing.Point(488, 87);
            btnSelectSFolder.Name = "btnSelectSFolder";
            btnSelectSFolder.Size = new System.Drawing.Size(90, 23);
            btnSelectSFolder.TabIndex = 28;
            btnSelectSFolder.Text = "Select folder...";
            btnSelectSFolder.UseVisualStyleBackColor = true;
            btnSelectSFolder.Click += new System.EventHandler(this.btnSelectSFolder_Click);
            // 
            // labelSFolder
            // 
            labelSFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelSFolder.AutoSize = true;
            labelSFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            labelSFolder.Location = new System.Drawing.Point(12, 92);
            labelSFolder.Name = "labelSFolder";
            labelSFolder.Size = new System.Drawing.Size(93, 13);
            labelSFolder.TabIndex = 29;
            labelSFolder.Text = "Program list folder:";
            // 
            // checkRememberSizeScheduler
            // 
            checkRememberSizeScheduler.AutoSize = true;
            checkRememberSizeScheduler.Location = new System.Drawing.Point(15, 29);
            checkRememberSizeScheduler.Name = "checkRememberSizeScheduler";
            checkRememberSizeScheduler.Size = new System.Drawing.Size(137, 17);
            checkRememberSizeScheduler.TabIndex = 26;
            checkRememberSizeScheduler.Text = "Remember window size";
            checkRememberSizeScheduler.UseVisualStyleBackColor = true;
            // 
            // checkRememberWindowScheduler
            // 
            checkRememberWindowScheduler.AutoSize = true;
            checkRememberWindowScheduler.Location = new System.Drawing.Point(15, 52);
            checkRememberWindowScheduler.Name = "checkRememberWindowScheduler";
            checkRememberWindowScheduler.Size = new System.Drawing.Size(155, 17);
            checkRememberWindowScheduler.TabIndex = 25;
            checkRememberWindowScheduler.Text = "Remember window position";
            checkRememberWindowScheduler.UseVisualStyleBackColor = true;
            // 
            // checkKeepOnTopScheduler
            // 
            checkKeepOnTopScheduler.AutoSize = true;
            checkKeepOnTopScheduler.Location = new System.Drawing.Point(215, 29);
            checkKeepOnTopScheduler.Name = "checkKeepOnTopScheduler";
            checkKeepOnTopScheduler.Size = new System.Drawing.Size(206, 17);
            checkKeepOnTopScheduler.TabIndex = 5;
            checkKeepOnTopScheduler.Text = "Keep window on top of other windows";
            checkKeepOnTopScheduler.UseVisualStyleBackColor = true;
            checkKeepOnTopScheduler.Visible = false;
            // 
            // ProgramList
            // 
            ProgramList.Controls.Add(panelCommonProgramList);
            ProgramList.Location = new System.Drawing.Point(4, 22);
            ProgramList.Name = "ProgramList";
            ProgramList.Padding = new Padding(3);
            ProgramList.Size = new System.Drawing.Size(600, 413);
            ProgramList.TabIndex = 28;
            ProgramList.Text = "ProgramList";
            ProgramList.UseVisualStyleBackColor = true;
            // 
            // panelCommonProgramList
            // 
            panelCommonProgramList.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);
            panelCommonProgramList.Controls.Add(groupSkip);
            panelCommonProgramList.Controls.Add(groupTimer);
            panelCommonProgramList.Controls.Add(groupProgramList);
            panelCommonProgramList.Location = new System.Drawing.Point(0, 0);
            panelCommonProgramList.Name = "panelCommonProgramList";
            panelCommonProgramList.Size = new System.Drawing.Size(600, 413);
            panelCommonProgramList.TabIndex = 3;
            // 
            // groupSkip
            // 
            groupSkip.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupSkip.Controls.Add(checkUlkomailla);
            groupSkip.Location = new System.Drawing.Point(3, 347);
            groupSkip.Name = "groupSkip";
            groupSkip.Size = new System.Drawing.Size(594, 63);
            groupSkip.TabIndex = 35;
            groupSkip.TabStop = false;
            groupSkip.Text = "Skip and mark episodes as downloaded";
            // 
            // checkUlkomailla
            // 
            checkUlkomailla.AutoSize = true;
            checkUlkomailla.Location = new System.Drawing.Point(15, 29);
            checkUlkomailla.Name = "checkUlkomailla";
            checkUlkomailla.Size = new System.Drawing.Size(240, 17);
            checkUlkomailla.TabIndex = 26;
            checkUlkomailla.Text = "If filename contains: (katsottavissa ulkomailla)";
            checkUlkomailla.UseVisualStyleBackColor = true;
            // 
            // groupTimer
            // 
            groupTimer.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupTimer.Controls.Add(labelTimerMinutes);
            groupTimer.Controls.Add(labelTimer);
            groupTimer.Controls.Add(numericTimer);
            groupTimer.Location = new System.Drawing.Point(3, 269);
            groupTimer.Name = "groupTimer";
            groupTimer.Size = new System.Drawing.Size(594, 72);
            groupTimer.TabIndex = 34;
            groupTimer.TabStop = false;
            groupTimer.Text = "Manual timer options";
            // 
            // labelTimerMinutes
            // 
            labelTimerMinutes.AutoSize = true;
            labelTimerMinutes.Location = new System.Drawing.Point(177, 32);
            labelTimerMinutes.Name = "labelTimerMinutes";
            labelTimerMinutes.Size = new System.Drawing.Size(43, 13);
            labelTimerMinutes.TabIndex = 2;
            labelTimerMinutes.Text = "minutes";
            // 
            // labelTimer
            // 
            labelTimer.AutoSize = true;
            labelTimer.Location = new System.Drawing.Point(12, 32);
            labelTimer.Name = "labelTimer";
            labelTimer.Size = new System.Drawing.Size(36, 13);
            labelTimer.TabIndex = 1;
            labelTimer.Text = "Timer:";
            // 
            // numericTimer
            // 
            numericTimer.Location = new System.Drawing.Point(117, 30);
            numericTimer.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            numericTimer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericTimer.Name = "numericTimer";
            numericTimer.Size = new System.Drawing.Size(53, 20);
            numericTimer.TabIndex = 0;
            numericTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numericTimer.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // groupProgramList
            // 
            groupProgramList.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            groupProgramList.Controls.Add(txtPLFilterFile);
            groupProgramList.Controls.Add(labelPLFilterFile);
            groupProgramList.Controls.Add(txtPLFilterFolder);
            groupProgramList.Controls.Add(btnSelectPLFilterFolder);
            groupProgramList.Controls.Add(labelPLFilterFolder);
            groupProgramList.Controls.Add(checkProgramListAutoSizeColumns);
            groupProgramList.Controls.Add(checkProgramListRememberColumns);
            groupProgramList.Controls.Add(checkGetAreenaNames);
            groupProgramList.Controls.Add(txtPLFile);
            groupProgramList.Controls.Add(labelPLFile);
            groupProgramList.Controls.Add(txtPLFolder);
            groupProgramList.Controls.Add(btnSelectPLFolder);
            groupProgramList.Controls.Add(labelPLFolder);
            groupProgramList.Controls.Add(checkRememberSizeProgramList);
            groupProgramList.Controls.Add(checkRememberWindowProgramList);
            groupProgramList.Controls.Add(checkKeepOnTopProgramList);
            groupProgramList.Location = new System.Drawing.Point(3, 3);
            groupProgramList.Name = "groupProgramList";
            groupProgramList.Size = new System.Drawing.Size(594, 260);
            groupProgramList.TabIndex = 33;
            groupProgramList.TabStop = false;
            groupProgramList.Text = "Program list options";
            // 
            // txtPLFilterFile
            // 
            txtPLFilterFile.Location = new System.Drawing.Point(111, 218);
            txtPLFilterFile.Name = "txtPLFilterFile";
            txtPLFilterFile.Size = new System.Drawing.Size(175, 20);
            txtPLFilterFile.TabIndex = 44;
            // 
            // labelPLFilterFile
            // 
            labelPLFilterFile.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelPLFilterFile.AutoSize = true;
            labelPLFilterFile.ForeColor = System.Drawing.SystemColors.ControlText;
            labelPLFilterFile.Location = new System.Drawing.Point(6, 221);
            labelPLFilterFile.Name = "labelPLFilterFile";
            labelPLFilterFile.Size = new System.Drawing.Size(48, 13);
            labelPLFilterFile.TabIndex = 43;
            labelPLFilterFile.Text = "Filter file:";
            // 
            // txtPLFilterFolder
            // 
            txtPLFilterFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtPLFilterFolder.Location = new System.Drawing.Point(111, 192);
            txtPLFilterFolder.Name = "txtPLFilterFolder";
            txtPLFilterFolder.Size = new System.Drawing.Size(365, 20);
            txtPLFilterFolder.TabIndex = 40;
            // 
            // btnSelectPLFilterFolder
            // 
            btnSelectPLFilterFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnSelectPLFilterFolder.Location = new System.Drawing.Point(482, 190);
            btnSelectPLFilterFolder.Name = "btnSelectPLFilterFolder";
            btnSelectPLFilterFolder.Size = new System.Drawing.Size(90, 23);
            btnSelectPLFilterFolder.TabIndex = 41;
            btnSelectPLFilterFolder.Text = "Select folder...";
            btnSelectPLFilterFolder.UseVisualStyleBackColor = true;
            btnSelectPLFilterFolder.Click += new System.EventHandler(this.btnSelectPLFilterFolder_Click);
            // 
            // labelPLFilterFolder
            // 
            labelPLFilterFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelPLFilterFolder.AutoSize = true;
            labelPLFilterFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            labelPLFilterFolder.Location = new System.Drawing.Point(6, 195);
            labelPLFilterFolder.Name = "labelPLFilterFolder";
            labelPLFilterFolder.Size = new System.Drawing.Size(61, 13);
            labelPLFilterFolder.TabIndex = 42;
            labelPLFilterFolder.Text = "Filter folder:";
            // 
            // checkProgramListAutoSizeColumns
            // 
            checkProgramListAutoSizeColumns.AutoSize = true;
            checkProgramListAutoSizeColumns.Location = new System.Drawing.Point(215, 85);
            checkProgramListAutoSizeColumns.Name = "checkProgramListAutoSizeColumns";
            checkProgramListAutoSizeColumns.Size = new System.Drawing.Size(258, 17);
            checkProgramListAutoSizeColumns.TabIndex = 39;
            checkProgramListAutoSizeColumns.Text = "Automatically resize column \"Name\" to fit window";
            checkProgramListAutoSizeColumns.UseVisualStyleBackColor = true;
            checkProgramListAutoSizeColumns.Visible = false;
            // 
            // checkProgramListRememberColumns
            // 
            checkProgramListRememberColumns.AutoSize = true;
            checkProgramListRememberColumns.Location = new System.Drawing.Point(15, 85);
            checkProgramListRememberColumns.Name = "checkProgramListRememberColumns";
            checkProgramListRememberColumns.Size = new System.Drawing.Size(200, 17);
            checkProgramListRememberColumns.TabIndex = 38;
            checkProgramListRememberColumns.Text = "Remember size and order of columns";
            checkProgramListRememberColumns.UseVisualStyleBackColor = true;
            // 
            // checkGetAreenaNames
            // 
            checkGetAreenaNames.AutoSize = true;
            checkGetAreenaNames.Location = new System.Drawing.Point(215, 52);
            checkGetAreenaNames.Name = "checkGetAreenaNames";
            checkGetAreenaNames.Size = new System.Drawing.Size(210, 17);
            checkGetAreenaNames.TabIndex = 32;
            checkGetAreenaNames.Text = "Get episode names from Areena (slow!)";
            checkGetAreenaNames.UseVisualStyleBackColor = true;
            checkGetAreenaNames.Visible = false;
            // 
            // txtPLFile
            // 
            txtPLFile.Location = new System.Drawing.Point(111, 151);
            txtPLFile.Name = "txtPLFile";
            txtPLFile.Size = new System.Drawing.Size(175, 20);
            txtPLFile.TabIndex = 31;
            // 
            // labelPLFile
            // 
            labelPLFile.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelPLFile.AutoSize = true;
            labelPLFile.ForeColor = System.Drawing.SystemColors.ControlText;
            labelPLFile.Location = new System.Drawing.Point(6, 154);
            labelPLFile.Name = "labelPLFile";
            labelPLFile.Size = new System.Drawing.Size(80, 13);
            labelPLFile.TabIndex = 30;
            labelPLFile.Text = "Program list file:";
            // 
            // txtPLFolder
            // 
            txtPLFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            txtPLFolder.Location = new System.Drawing.Point(111, 125);
            txtPLFolder.Name = "txtPLFolder";
            txtPLFolder.Size = new System.Drawing.Size(365, 20);
            txtPLFolder.TabIndex = 27;
            // 
            // btnSelectPLFolder
            // 
            btnSelectPLFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            btnSelectPLFolder.Location = new System.Drawing.Point(482, 123);
            btnSelectPLFolder.Name = "btnSelectPLFolder";
            btnSelectPLFolder.Size = new System.Drawing.Size(90, 23);
            btnSelectPLFolder.TabIndex = 28;
            btnSelectPLFolder.Text = "Select folder...";
            btnSelectPLFolder.UseVisualStyleBackColor = true;
            btnSelectPLFolder.Click += new System.EventHandler(this.btnSelectPLFolder_Click);
            // 
            // labelPLFolder
            // 
            labelPLFolder.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            labelPLFolder.AutoSize = true;
            labelPLFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            labelPLFolder.Location = new System.Drawing.Point(6, 128);
            labelPLFolder.Name = "labelPLFolder";
            labelPLFolder.Size = new System.Drawing.Size(93, 13);
            labelPLFolder.TabIndex = 29;
            labelPLFolder.Text = "Program list folder:";
            // 
            // checkRememberSizeProgramList
            // 
            checkRememberSizeProgramList.AutoSize = true;
            checkRememberSizeProgramList.Location = new System.Drawing.Point(15, 29);
            checkRememberSizeProgramList.Name = "checkRememberSizeProgramList";
            checkRememberSizeProgramList.Size = new System.Drawing.Size(137, 17);
            checkRememberSizeProgramList.TabIndex = 26;
            checkRememberSizeProgramList.Text = "Remember window size";
            checkRememberSizeProgramList.UseVisualStyleBackColor = true;
            // 
            // checkRememberWindowProgramList
            // 
            checkRememberWindowProgramList.AutoSize = true;
            checkRememberWindowProgramList.Location = new System.Drawing.Point(15, 52);
            checkRememberWindowProgramList.Name = "checkRememberWindowProgramList";
            checkRememberWindowProgramList.Size = new System.Drawing.Size(155, 17);
            checkRememberWindowProgramList.TabIndex = 25;
            checkRememberWindowProgramList.Text = "Remember window position";
            checkRememberWindowProgramList.UseVisualStyleBackColor = true;
            // 
            // checkKeepOnTopProgramList
            // 
            checkKeepOnTopProgramList.AutoSize = true;
            checkKeepOnTopProgramList.Location = new System.Drawing.Point(215, 29);
            checkKeepOnTopProgramList.Name = "checkKeepOnTopProgramList";
            checkKeepOnTopProgramList.Size = new System.Drawing.Size(206, 17);
            checkKeepOnTopProgramList.TabIndex = 5;
            checkKeepOnTopProgramList.Text = "Keep window on top of other windows";
            checkKeepOnTopProgramList.UseVisualStyleBackColor = true;
            checkKeepOnTopProgramList.Visible = false;
            // 
            // EpisodeList
            // 
            EpisodeList.Controls.Add(panelCommonEpisodeList);
            EpisodeList.Location = new System.Drawing.Point(4, 22);
            EpisodeList.Name = "EpisodeList";
            EpisodeList.Padding = new Padding(3);
            EpisodeList.Size = new System.Drawing.Size(600, 413);
            EpisodeList.TabIndex = 29;
            EpisodeList.Text = "EpisodeList";
            EpisodeList.UseVisualStyleBackColor = true;
            // 
            // panelCommonEpisodeList
            // 
            panelCommonEpisodeList.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            panelCommonEpisodeList.Controls.Add(groupEpisodeList);
            panelCommonEpisodeList.Location = new System.Drawing.Point(0, 0);
            panelCommonEpisodeList.Name = "panelCommonEpisodeList";
            panelCommonEpisodeList.Size = new System.Drawing.Size(600, 413);
            panelCommonEpisodeList.TabIndex = 4;
        }

    }
}
