/*
 * Lays out the settings form's common option tabs and wires their event handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace FlickFetch
{
	public partial class FormSettings : Form, IMessageFilter
	{

		/// <summary>
		/// Creates no controls, so every control must already be instantiated before this runs.
		/// </summary>
		private void InitializeComponentPart3() {
				// 
				// groupEpisodeList
				// 
				groupEpisodeList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupEpisodeList.Controls.Add(checkEpisodeListRememberColumns);
				groupEpisodeList.Controls.Add(checkRememberSizeEpisodeList);
				groupEpisodeList.Controls.Add(checkRememberWindowEpisodeList);
				groupEpisodeList.Controls.Add(checkKeepOnTopEpisodeList);
				groupEpisodeList.Location = new Point(3, 3);
				groupEpisodeList.Name = "groupEpisodeList";
				groupEpisodeList.Size = new Size(594, 141);
				groupEpisodeList.TabIndex = 33;
				groupEpisodeList.TabStop = false;
				groupEpisodeList.Text = "Episode list options";
				// 
				// checkEpisodeListRememberColumns
				// 
				checkEpisodeListRememberColumns.AutoSize = true;	
				checkEpisodeListRememberColumns.Location = new Point(15, 108);
				checkEpisodeListRememberColumns.Name = "checkEpisodeListRememberColumns";
				checkEpisodeListRememberColumns.Size = new Size(200, 17);
				checkEpisodeListRememberColumns.TabIndex = 39;
				checkEpisodeListRememberColumns.Text = "Remember size and order of columns";
				checkEpisodeListRememberColumns.UseVisualStyleBackColor = true;				
				// 
				// checkRememberSizeEpisodeList
				// 
				checkRememberSizeEpisodeList.AutoSize = true;
				checkRememberSizeEpisodeList.Location = new Point(15, 29);
				checkRememberSizeEpisodeList.Name = "checkRememberSizeEpisodeList";
				checkRememberSizeEpisodeList.Size = new Size(137, 17);
				checkRememberSizeEpisodeList.TabIndex = 26;
				checkRememberSizeEpisodeList.Text = "Remember window size";
				checkRememberSizeEpisodeList.UseVisualStyleBackColor = true;
				// 
				// checkRememberWindowEpisodeList
				// 
				checkRememberWindowEpisodeList.AutoSize = true;
				checkRememberWindowEpisodeList.Location = new Point(15, 52);
				checkRememberWindowEpisodeList.Name = "checkRememberWindowEpisodeList";
				checkRememberWindowEpisodeList.Size = new Size(155, 17);
				checkRememberWindowEpisodeList.TabIndex = 25;
				checkRememberWindowEpisodeList.Text = "Remember window position";
				checkRememberWindowEpisodeList.UseVisualStyleBackColor = true;
				// 
				// checkKeepOnTopEpisodeList
				// 
				checkKeepOnTopEpisodeList.AutoSize = true;
				checkKeepOnTopEpisodeList.Location = new Point(15, 75);
				checkKeepOnTopEpisodeList.Name = "checkKeepOnTopEpisodeList";
				checkKeepOnTopEpisodeList.Size = new Size(206, 17);
				checkKeepOnTopEpisodeList.TabIndex = 5;
				checkKeepOnTopEpisodeList.Text = "Keep window on top of other windows";
				checkKeepOnTopEpisodeList.UseVisualStyleBackColor = true;
				
				// 
				// InfoWindow
				// 
				InfoWindow.Controls.Add(panelCommonInfoWindow);
				InfoWindow.Location = new Point(4, 22);
				InfoWindow.Name = "InfoWindow";
				InfoWindow.Padding = new Padding(3);
				InfoWindow.Size = new Size(600, 413);
				InfoWindow.TabIndex = 46;
				InfoWindow.Text = "InfoWindow";
				InfoWindow.UseVisualStyleBackColor = true;
				// 
				// panelCommonInfoWindow
				// 
				panelCommonInfoWindow.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonInfoWindow.Controls.Add(groupInfoWindow);
				panelCommonInfoWindow.Location = new Point(0, 0);
				panelCommonInfoWindow.Name = "panelCommonInfoWindow";
				panelCommonInfoWindow.Size = new Size(600, 413);
				panelCommonInfoWindow.TabIndex = 5;
				// 
				// groupInfoWindow
				//
				groupInfoWindow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupInfoWindow.Controls.Add(checkRememberSizeInfoWindow);
				groupInfoWindow.Controls.Add(checkRememberWindowInfoWindow);
				groupInfoWindow.Location = new Point(3, 3);
				groupInfoWindow.Name = "groupInfoWindow";
				groupInfoWindow.Size = new Size(594, 83);
				groupInfoWindow.TabIndex = 33;
				groupInfoWindow.TabStop = false;
				groupInfoWindow.Text = "Info window options";
				// 
				// checkRememberSizeInfoWindow
				// 
				checkRememberSizeInfoWindow.AutoSize = true;
				checkRememberSizeInfoWindow.Location = new Point(15, 29);
				checkRememberSizeInfoWindow.Name = "checkRememberSizeInfoWindow";
				checkRememberSizeInfoWindow.Size = new Size(137, 17);
				checkRememberSizeInfoWindow.TabIndex = 26;
				checkRememberSizeInfoWindow.Text = "Remember window size";
				checkRememberSizeInfoWindow.UseVisualStyleBackColor = true;
				// 
				// checkRememberWindowInfoWindow
				// 
				checkRememberWindowInfoWindow.AutoSize = true;
				checkRememberWindowInfoWindow.Location = new Point(15, 52);
				checkRememberWindowInfoWindow.Name = "checkRememberWindowInfoWindow";
				checkRememberWindowInfoWindow.Size = new Size(155, 17);
				checkRememberWindowInfoWindow.TabIndex = 25;
				checkRememberWindowInfoWindow.Text = "Remember window position";
				checkRememberWindowInfoWindow.UseVisualStyleBackColor = true;
								

				// 
				// Updates
				// 
				Updates.Controls.Add(panelCommonUpdates);
				Updates.Location = new Point(4, 22);
				Updates.Name = "Updates";
				Updates.Padding = new Padding(3);
				Updates.Size = new Size(600, 413);
				Updates.TabIndex = 2;
				Updates.Text = "Updates";
				Updates.UseVisualStyleBackColor = true;
				// 
				// panelCommonUpdates
				// 
				panelCommonUpdates.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonUpdates.Controls.Add(groupUpdates);
				panelCommonUpdates.Location = new Point(0, 0);
				panelCommonUpdates.Name = "panelCommonUpdates";
				panelCommonUpdates.Size = new Size(600, 413);
				panelCommonUpdates.TabIndex = 3;
				// 
				// groupUpdates
				//
				groupUpdates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupUpdates.Controls.Add(checkShowNews);
				groupUpdates.Controls.Add(checkDownloaderUpdates);
				groupUpdates.Controls.Add(linkCheck);
				groupUpdates.Controls.Add(checkMissingDownloaders);
				groupUpdates.Controls.Add(checkUpdates);
				groupUpdates.Controls.Add(checkMissing);
				groupUpdates.Location = new Point(3, 3);
				groupUpdates.Name = "groupUpdates";
				groupUpdates.Size = new Size(594, 209);
				groupUpdates.TabIndex = 33;
				groupUpdates.TabStop = false;
				groupUpdates.Text = "Updates";
				// 
				// checkShowNews
				// 
				checkShowNews.AutoSize = true;
				checkShowNews.Location = new Point(15, 174);
				checkShowNews.Name = "checkShowNews";
				checkShowNews.Size = new Size(131, 17);
				checkShowNews.TabIndex = 5;
				checkShowNews.Text = "Show news on startup";
				checkShowNews.UseVisualStyleBackColor = true;
				// 
				// checkDownloaderUpdates
				// 
				checkDownloaderUpdates.AutoSize = true;
				checkDownloaderUpdates.Location = new Point(35, 52);
				checkDownloaderUpdates.Name = "checkDownloaderUpdates";
				checkDownloaderUpdates.Size = new Size(193, 17);
				checkDownloaderUpdates.TabIndex = 4;
				checkDownloaderUpdates.Text = "Also check for downloader updates";
				checkDownloaderUpdates.UseVisualStyleBackColor = true;
				// 
				// linkCheck
				// 
				linkCheck.AutoSize = true;
				linkCheck.LinkColor = Color.Black;
				linkCheck.Location = new Point(31, 77);
				linkCheck.Name = "linkCheck";
				linkCheck.Size = new Size(61, 13);
				linkCheck.TabIndex = 1;
				linkCheck.TabStop = true;
				linkCheck.Text = "Check now";
				linkCheck.LinkClicked += new LinkLabelLinkClickedEventHandler(linkCheck_LinkClicked);
				// 
				// checkMissingDownloaders
				// 
				checkMissingDownloaders.AutoSize = true;				
				checkMissingDownloaders.Location = new Point(35, 141);
				checkMissingDownloaders.Name = "checkMissingDownloaders";
				checkMissingDownloaders.Size = new Size(194, 17);
				checkMissingDownloaders.TabIndex = 3;
				checkMissingDownloaders.Text = "Also check for missing downloaders";
				checkMissingDownloaders.UseVisualStyleBackColor = true;
				// 
				// checkUpdates
				// 
				checkUpdates.AutoSize = true;
				checkUpdates.Location = new Point(15, 29);
				checkUpdates.Name = "checkUpdates";
				checkUpdates.Size = new Size(154, 17);
				checkUpdates.TabIndex = 0;
				checkUpdates.Text = "Check for program updates";
				checkUpdates.UseVisualStyleBackColor = true;
				checkUpdates.CheckedChanged += new EventHandler(checkUpdates_CheckedChanged);
				// 
				// checkMissing
				// 
				checkMissing.AutoSize = true;
				checkMissing.Location = new Point(15, 118);
				checkMissing.Name = "checkMissing";
				checkMissing.Size = new Size(130, 17);
				checkMissing.TabIndex = 2;
				checkMissing.Text = "Check for missing files";
				checkMissing.UseVisualStyleBackColor = true;
				checkMissing.CheckedChanged += new EventHandler(checkMissing_CheckedChanged);

				// 
				// Date
				// 
				Date.Controls.Add(panelCommonDate);
				Date.Location = new Point(4, 22);
				Date.Name = "Date";
				Date.Padding = new Padding(3);
				Date.Size = new Size(600, 413);
				Date.TabIndex = 3;
				Date.Text = "Date";
				Date.UseVisualStyleBackColor = true;
				// 
				// panelCommonDate
				// 
				panelCommonDate.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonDate.Controls.Add(groupVideoDateTime);
				panelCommonDate.Controls.Add(groupCurrentDateTime);
				panelCommonDate.Location = new Point(0, 0);
				panelCommonDate.Name = "panelCommonDate";
				panelCommonDate.Size = new Size(600, 413);
				panelCommonDate.TabIndex = 5;
				// 
				// groupVideoDateTime
				// 
				groupVideoDateTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupVideoDateTime.Controls.Add(checkUseCustomVideoDateString);
				groupVideoDateTime.Controls.Add(txtCustomVideoDateString);
				groupVideoDateTime.Controls.Add(labelCustomVideoDateString);
				groupVideoDateTime.Controls.Add(labelDefaultVideoDateString);
				groupVideoDateTime.Controls.Add(txtDefaultVideoDateString);
				groupVideoDateTime.Location = new Point(3, 3);
				groupVideoDateTime.Name = "groupVideoDateTime";
				groupVideoDateTime.Size = new Size(594, 107);
				groupVideoDateTime.TabIndex = 0;
				groupVideoDateTime.TabStop = false;
				groupVideoDateTime.Text = "Video date and time string";
				// 
				// checkUseCustomVideoDateString
				// 
				checkUseCustomVideoDateString.AutoSize = true;
				checkUseCustomVideoDateString.Location = new Point(117, 81);
				checkUseCustomVideoDateString.Margin = new Padding(3, 5, 3, 3);
				checkUseCustomVideoDateString.Name = "checkUseCustomVideoDateString";
				checkUseCustomVideoDateString.Size = new Size(106, 17);
				checkUseCustomVideoDateString.TabIndex = 2;
				checkUseCustomVideoDateString.Text = "Use custom date";
				checkUseCustomVideoDateString.UseVisualStyleBackColor = true;
				// 
				// txtCustomVideoDateString
				// 
				txtCustomVideoDateString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtCustomVideoDateString.BackColor = SystemColors.Window;
				txtCustomVideoDateString.Location = new Point(117, 53);
				txtCustomVideoDateString.Name = "txtCustomVideoDateString";
				txtCustomVideoDateString.Size = new Size(462, 20);
				txtCustomVideoDateString.TabIndex = 1;
				// 
				// labelCustomVideoDateString
				// 
				labelCustomVideoDateString.AutoSize = true;
				labelCustomVideoDateString.Location = new Point(11, 56);
				labelCustomVideoDateString.Name = "labelCustomVideoDateString";
				labelCustomVideoDateString.Size = new Size(69, 13);
				labelCustomVideoDateString.TabIndex = 2;
				labelCustomVideoDateString.Text = "Custom date:";
				// 
				// labelDefaultVideoDateString
				// 
				labelDefaultVideoDateString.AutoSize = true;
				labelDefaultVideoDateString.Location = new Point(11, 30);
				labelDefaultVideoDateString.Name = "labelDefaultVideoDateString";
				labelDefaultVideoDateString.Size = new Size(68, 13);
				labelDefaultVideoDateString.TabIndex = 1;
				labelDefaultVideoDateString.Text = "Default date:";
				// 
				// txtDefaultVideoDateString
				// 
				txtDefaultVideoDateString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtDefaultVideoDateString.BackColor = SystemColors.ControlLight;
				txtDefaultVideoDateString.Location = new Point(117, 27);
				txtDefaultVideoDateString.Name = "txtDefaultVideoDateString";
				txtDefaultVideoDateString.ReadOnly = true;
				txtDefaultVideoDateString.Size = new Size(462, 20);
				txtDefaultVideoDateString.TabIndex = 0;
				txtDefaultVideoDateString.Text = "%year%-%month%-%day%";
				// 
				// groupCurrentDateTime
				// 
				groupCurrentDateTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupCurrentDateTime.Controls.Add(checkUseCustomCurrentDateString);
				groupCurrentDateTime.Controls.Add(txtCustomCurrentDateString);
				groupCurrentDateTime.Controls.Add(labelCustomCurrentDateString);
				groupCurrentDateTime.Controls.Add(labelDefaultCurrentDateString);
				groupCurrentDateTime.Controls.Add(txtDefaultCurrentDateString);
				groupCurrentDateTime.Location = new Point(3, 116);
				groupCurrentDateTime.Name = "groupCurrentDateTime";
				groupCurrentDateTime.Size = new Size(594, 107);
				groupCurrentDateTime.TabIndex = 1;
				groupCurrentDateTime.TabStop = false;
				groupCurrentDateTime.Text = "Current date and time string";
				// 
				// checkUseCustomCurrentDateString
				// 
				checkUseCustomCurrentDateString.AutoSize = true;
				checkUseCustomCurrentDateString.Location = new Point(117, 81);
				checkUseCustomCurrentDateString.Margin = new Padding(3, 5, 3, 3);
				checkUseCustomCurrentDateString.Name = "checkUseCustomCurrentDateString";
				checkUseCustomCurrentDateString.Size = new Size(106, 17);
				checkUseCustomCurrentDateString.TabIndex = 2;
				checkUseCustomCurrentDateString.Text = "Use custom date";
				checkUseCustomCurrentDateString.UseVisualStyleBackColor = true;
				// 
				// txtCustomCurrentDateString
				// 
				txtCustomCurrentDateString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtCustomCurrentDateString.BackColor = SystemColors.Window;
				txtCustomCurrentDateString.Location = new Point(117, 53);
				txtCustomCurrentDateString.Name = "txtCustomCurrentDateString";
				txtCustomCurrentDateString.Size = new Size(462, 20);
				txtCustomCurrentDateString.TabIndex = 1;
				// 
				// labelCustomCurrentDateString
				// 
				labelCustomCurrentDateString.AutoSize = true;
				labelCustomCurrentDateString.Location = new Point(11, 56);
				labelCustomCurrentDateString.Name = "labelCustomCurrentDateString";
				labelCustomCurrentDateString.Size = new Size(69, 13);
				labelCustomCurrentDateString.TabIndex = 2;
				labelCustomCurrentDateString.Text = "Custom date:";
				// 
				// labelDefaultCurrentDateString
				// 
				labelDefaultCurrentDateString.AutoSize = true;
				labelDefaultCurrentDateString.Location = new Point(11, 30);
				labelDefaultCurrentDateString.Name = "labelDefaultCurrentDateString";
				labelDefaultCurrentDateString.Size = new Size(68, 13);
				labelDefaultCurrentDateString.TabIndex = 1;
				labelDefaultCurrentDateString.Text = "Default date:";
				// 
				// txtDefaultCurrentDateString
				// 
				txtDefaultCurrentDateString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtDefaultCurrentDateString.BackColor = SystemColors.ControlLight;
				txtDefaultCurrentDateString.Location = new Point(117, 27);
				txtDefaultCurrentDateString.Name = "txtDefaultCurrentDateString";
				txtDefaultCurrentDateString.ReadOnly = true;
				txtDefaultCurrentDateString.Size = new Size(462, 20);
				txtDefaultCurrentDateString.TabIndex = 0;
				txtDefaultCurrentDateString.Text = "%year%-%month%-%day% %hour%-%min%-%sec%";
				// 
				// Database1
				// 
				Database1.Controls.Add(panelCommonDatabase);
				Database1.Location = new Point(4, 22);
				Database1.Name = "Database1";
				Database1.Padding = new Padding(3);
				Database1.Size = new Size(600, 413);
				Database1.TabIndex = 4;
				Database1.Text = "Database";
				Database1.UseVisualStyleBackColor = true;
				// 
				// panelCommonDatabase
				// 
				panelCommonDatabase.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonDatabase.Controls.Add(groupDatabase);
				panelCommonDatabase.Controls.Add(groupVideoExistList);
				panelCommonDatabase.Controls.Add(groupVideoExist);
				panelCommonDatabase.Location = new Point(0, 0);
				panelCommonDatabase.Name = "panelCommonDatabase";
				panelCommonDatabase.Size = new Size(600, 413);
				panelCommonDatabase.TabIndex = 4;
				// 
				// groupDatabase
				// 
				groupDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupDatabase.Controls.Add(checkDatabaseRememberColumns);
				groupDatabase.Controls.Add(checkRememberSizeDatabase);
				groupDatabase.Controls.Add(checkRememberWindowDatabase);
				groupDatabase.Controls.Add(txtDBFile);
				groupDatabase.Controls.Add(labelDBFile);
				groupDatabase.Controls.Add(txtDBFolder);
				groupDatabase.Controls.Add(btnSelectDBFolder);
				groupDatabase.Controls.Add(labelDBFolder);
				groupDatabase.Controls.Add(linkViewDatabase);
				groupDatabase.Controls.Add(checkKeepDatabase);
				groupDatabase.Controls.Add(linkClearDatabase);
				groupDatabase.Location = new Point(3, 3);
				groupDatabase.Name = "groupDatabase";
				groupDatabase.Size = new Size(594, 295);
				groupDatabase.TabIndex = 0;
				groupDatabase.TabStop = false;
				groupDatabase.Text = "Database";
				// 
				// checkDatabaseRememberColumns
				// 
				checkDatabaseRememberColumns.AutoSize = true;
				checkDatabaseRememberColumns.Location = new Point(15, 85);
				checkDatabaseRememberColumns.Name = "checkDatabaseRememberColumns";
				checkDatabaseRememberColumns.Size = new Size(200, 17);
				checkDatabaseRememberColumns.TabIndex = 41;
				checkDatabaseRememberColumns.Text = "Remember size and order of columns";
				checkDatabaseRememberColumns.UseVisualStyleBackColor = true;
				// 
				// checkRememberSizeDatabase
				// 
				checkRememberSizeDatabase.AutoSize = true;
				checkRememberSizeDatabase.Location = new Point(15, 29);
				checkRememberSizeDatabase.Name = "checkRememberSizeDatabase";
				checkRememberSizeDatabase.Size = new Size(137, 17);
				checkRememberSizeDatabase.TabIndex = 40;
				checkRememberSizeDatabase.Text = "Remember window size";
				checkRememberSizeDatabase.UseVisualStyleBackColor = true;
				// 
				// checkRememberWindowDatabase
				// 
				checkRememberWindowDatabase.AutoSize = true;
				checkRememberWindowDatabase.Location = new Point(15, 52);
				checkRememberWindowDatabase.Name = "checkRememberWindowDatabase";
				checkRememberWindowDatabase.Size = new Size(155, 17);
				checkRememberWindowDatabase.TabIndex = 39;
				checkRememberWindowDatabase.Text = "Remember window position";
				checkRememberWindowDatabase.UseVisualStyleBackColor = true;
				// 
				// txtDBFile
				// 
				txtDBFile.Location = new Point(115, 237);
				txtDBFile.Name = "txtDBFile";
				txtDBFile.Size = new Size(175, 20);
				txtDBFile.TabIndex = 26;
				// 
				// labelDBFile
				// 
				labelDBFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				labelDBFile.AutoSize = true;
				labelDBFile.ForeColor = SystemColors.ControlText;
				labelDBFile.Location = new Point(10, 240);
				labelDBFile.Name = "labelDBFile";
				labelDBFile.Size = new Size(72, 13);
				labelDBFile.TabIndex = 25;
				labelDBFile.Text = "Database file:";
				// 
				// txtDBFolder
				// 
				txtDBFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtDBFolder.Location = new Point(115, 211);
				txtDBFolder.Name = "txtDBFolder";
				txtDBFolder.Size = new Size(365, 20);
				txtDBFolder.TabIndex = 22;
				// 
				// btnSelectDBFolder
				// 
				btnSelectDBFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				btnSelectDBFolder.Location = new Point(486, 209);
				btnSelectDBFolder.Name = "btnSelectDBFolder";
				btnSelectDBFolder.Size = new Size(90, 23);
				btnSelectDBFolder.TabIndex = 23;
				btnSelectDBFolder.Text = "Select folder...";
				btnSelectDBFolder.UseVisualStyleBackColor = true;
				btnSelectDBFolder.Click += new EventHandler(btnSelectDBFolder_Click);
				// 
				// labelDBFolder
				// 
				labelDBFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				labelDBFolder.AutoSize = true;
				labelDBFolder.ForeColor = SystemColors.ControlText;
				labelDBFolder.Location = new Point(10, 214);
				labelDBFolder.Name = "labelDBFolder";
				labelDBFolder.Size = new Size(85, 13);
				labelDBFolder.TabIndex = 24;
				labelDBFolder.Text = "Database folder:";
				// 
				// linkViewDatabase
				// 
				linkViewDatabase.AutoSize = true;
				linkViewDatabase.LinkColor = Color.Black;
				linkViewDatabase.Location = new Point(31, 175);
				linkViewDatabase.Name = "linkViewDatabase";
				linkViewDatabase.Size = new Size(77, 13);
				linkViewDatabase.TabIndex = 2;
				linkViewDatabase.TabStop = true;
				linkViewDatabase.Text = "View database";
				linkViewDatabase.LinkClicked += new LinkLabelLinkClickedEventHandler(linkViewDatabase_LinkClicked);
				// 
				// checkKeepDatabase
				// 
				checkKeepDatabase.AutoSize = true;
				checkKeepDatabase.Location = new Point(15, 118);
				checkKeepDatabase.Name = "checkKeepDatabase";
				checkKeepDatabase.Size = new Size(205, 17);
				checkKeepDatabase.TabIndex = 0;
				checkKeepDatabase.Text = "Keep database of downloaded videos";
				checkKeepDatabase.UseVisualStyleBackColor = true;
				// 
				// linkClearDatabase
				// 
				linkClearDatabase.AutoSize = true;
				linkClearDatabase.LinkColor = Color.Black;
				linkClearDatabase.Location = new Point(31, 152);
				linkClearDatabase.Name = "linkClearDatabase";
				linkClearDatabase.Size = new Size(78, 13);
				linkClearDatabase.TabIndex = 1;
				linkClearDatabase.TabStop = true;
				linkClearDatabase.Text = "Clear database";
				linkClearDatabase.LinkClicked += new LinkLabelLinkClickedEventHandler(linkClearDatabase_LinkClicked);
				// 
				// groupVideoExistList
				// 
				groupVideoExistList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupVideoExistList.Controls.Add(radioDatabaseAskList);
				groupVideoExistList.Controls.Add(radioDatabaseSkipList);
				groupVideoExistList.Controls.Add(radioDatabaseAgainList);
				groupVideoExistList.Location = new Point(307, 304);
				groupVideoExistList.Name = "groupVideoExistList";
				groupVideoExistList.Size = new Size(290, 106);
				groupVideoExistList.TabIndex = 2;
				groupVideoExistList.TabStop = false;
				groupVideoExistList.Text = "If video exist in database (while running list)";
				// 
				// radioDatabaseAskList
				// 
				radioDatabaseAskList.AutoSize = true;
				radioDatabaseAskList.Location = new Point(15, 72);
				radioDatabaseAskList.Name = "radioDatabaseAskList";
				radioDatabaseAskList.Size = new Size(96, 17);
				radioDatabaseAskList.TabIndex = 2;
				radioDatabaseAskList.TabStop = true;
				radioDatabaseAskList.Text = "Ask what to do";
				radioDatabaseAskList.UseVisualStyleBackColor = true;
				// 
				// radioDatabaseSkipList
				// 
				radioDatabaseSkipList.AutoSize = true;
				radioDatabaseSkipList.Location = new Point(15, 49);
				radioDatabaseSkipList.Name = "radioDatabaseSkipList";
				radioDatabaseSkipList.Size = new Size(46, 17);
				radioDatabaseSkipList.TabIndex = 1;
				radioDatabaseSkipList.TabStop = true;
				radioDatabaseSkipList.Text = "Skip";
				radioDatabaseSkipList.UseVisualStyleBackColor = true;
				// 
				// radioDatabaseAgainList
				// 
				radioDatabaseAgainList.AutoSize = true;
				radioDatabaseAgainList.Location = new Point(15, 26);
				radioDatabaseAgainList.Name = "radioDatabaseAgainList";
				radioDatabaseAgainList.Size = new Size(102, 17);
				radioDatabaseAgainList.TabIndex = 0;
				radioDatabaseAgainList.TabStop = true;
				radioDatabaseAgainList.Text = "Download again";
				radioDatabaseAgainList.UseVisualStyleBackColor = true;
				// 
				// groupVideoExist
				// 
				groupVideoExist.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupVideoExist.Controls.Add(radioDatabaseAsk);
				groupVideoExist.Controls.Add(radioDatabaseSkip);
				groupVideoExist.Controls.Add(radioDatabaseAgain);
				groupVideoExist.Location = new Point(3, 304);
				groupVideoExist.Name = "groupVideoExist";
				groupVideoExist.Size = new Size(290, 106);
				groupVideoExist.TabIndex = 1;
				groupVideoExist.TabStop = false;
				groupVideoExist.Text = "If video exist in database";
				// 
				// radioDatabaseAsk
				// 
				radioDatabaseAsk.AutoSize = true;
				radioDatabaseAsk.Location = new Point(15, 72);
				radioDatabaseAsk.Name = "radioDatabaseAsk";
				radioDatabaseAsk.Size = new Size(96, 17);
				radioDatabaseAsk.TabIndex = 2;
				radioDatabaseAsk.TabStop = true;
				radioDatabaseAsk.Text = "Ask what to do";
				radioDatabaseAsk.UseVisualStyleBackColor = true;
				// 
				// radioDatabaseSkip
				// 
				radioDatabaseSkip.AutoSize = true;
				radioDatabaseSkip.Location = new Point(15, 49);
				radioDatabaseSkip.Name = "radioDatabaseSkip";
				radioDatabaseSkip.Size = new Size(46, 17);
				radioDatabaseSkip.TabIndex = 1;
				radioDatabaseSkip.TabStop = true;
				radioDatabaseSkip.Text = "Skip";
				radioDatabaseSkip.UseVisualStyleBackColor = true;
				// 
				// radioDatabaseAgain
				// 
				radioDatabaseAgain.AutoSize = true;
				radioDatabaseAgain.Location = new Point(15, 26);
				radioDatabaseAgain.Name = "radioDatabaseAgain";
				radioDatabaseAgain.Size = new Size(102, 17);
				radioDatabaseAgain.TabIndex = 0;
				radioDatabaseAgain.TabStop = true;
				radioDatabaseAgain.Text = "Download again";
				radioDatabaseAgain.UseVisualStyleBackColor = true;
				// 
				// Language
				// 
				Language.Controls.Add(panelCommonLanguage);
				Language.Location = new Point(4, 22);
				Language.Name = "Language";
				Language.Padding = new Padding(3);
				Language.Size = new Size(600, 413);
				Language.TabIndex = 5;
				Language.Text = "Language";
				Language.UseVisualStyleBackColor = true;
				// 
				// panelCommonLanguage
				// 
				panelCommonLanguage.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonLanguage.Controls.Add(labelHotkeyChangeWarningn);
				panelCommonLanguage.Controls.Add(groupLanguage);
				panelCommonLanguage.Location = new Point(0, 0);
				panelCommonLanguage.Name = "panelCommonLanguage";
				panelCommonLanguage.Size = new Size(600, 413);
				panelCommonLanguage.TabIndex = 6;
				// 
				// labelHotkeyChangeWarningn
				// 
				labelHotkeyChangeWarningn.Location = new Point(18, 85);
				labelHotkeyChangeWarningn.Name = "labelHotkeyChangeWarningn";
				labelHotkeyChangeWarningn.Size = new Size(562, 73);
				labelHotkeyChangeWarningn.TabIndex = 33;
				// 
				// groupLanguage
				// 
				groupLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupLanguage.Controls.Add(comboLanguage);
				groupLanguage.Controls.Add(labelLanguage);
				groupLanguage.Location = new Point(3, 3);
				groupLanguage.Name = "groupLanguage";
				groupLanguage.Size = new Size(594, 68);
				groupLanguage.TabIndex = 32;
				groupLanguage.TabStop = false;
				groupLanguage.Text = "Language";
				// 
				// comboLanguage
				//	
				comboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
				comboLanguage.FormattingEnabled = true;
				comboLanguage.Items.AddRange(new object[] {
							"English",
							"Suomi"});
				comboLanguage.Location = new Point(117, 26);
				comboLanguage.Name = "comboLanguage";
				comboLanguage.Size = new Size(121, 21);
				comboLanguage.TabIndex = 0;
				comboLanguage.SelectedIndexChanged += new EventHandler(comboLanguage_SelectedIndexChanged);
				// 
				// labelLanguage
				// 
				labelLanguage.AutoSize = true;
				labelLanguage.Location = new Point(12, 30);
				labelLanguage.Name = "labelLanguage";
				labelLanguage.Size = new Size(87, 13);
				labelLanguage.TabIndex = 0;
				labelLanguage.Text = "Select language:";

				// 
				// Hotkeys
				// 
				Hotkeys.Controls.Add(panelCommonHotkeys);
				this.Hotkeys.Location = new Point(4, 22);
				this.Hotkeys.Name = "Hotkeys";
				this.Hotkeys.Padding = new Padding(3);
				this.Hotkeys.Size = new Size(600, 413);
				this.Hotkeys.TabIndex = 45;
				this.Hotkeys.Text = "Hotkeys";
				this.Hotkeys.UseVisualStyleBackColor = true;
				// 
				// panelCommonHotkeys
				// 
				panelCommonHotkeys.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonHotkeys.Controls.Add(groupHotkeys);
				panelCommonHotkeys.Location = new Point(0, 0);
				panelCommonHotkeys.Name = "panelCommonHotkeys";
				panelCommonHotkeys.Size = new Size(600, 413);
				panelCommonHotkeys.TabIndex = 7;
				// 
				// groupHotkeys
				// 
				groupHotkeys.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				groupHotkeys.Controls.Add(checkGlobalKeyWarning);
				groupHotkeys.Controls.Add(lstHotkeys);
				groupHotkeys.Controls.Add(btnEditHotkey);
				groupHotkeys.Controls.Add(btnRemoveHotkey);
				groupHotkeys.Controls.Add(btnAddHotkey);
				groupHotkeys.Location = new Point(3, 3);
				groupHotkeys.Name = "groupHotkeys";
				groupHotkeys.Size = new Size(594, 407);
				groupHotkeys.TabIndex = 32;
				groupHotkeys.TabStop = false;
				groupHotkeys.Text = "Hotkeys";
				// 
				// checkGlobalKeyWarning
				// 
				checkGlobalKeyWarning.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				checkGlobalKeyWarning.AutoSize = true;
				checkGlobalKeyWarning.Location = new Point(15, 379);
				checkGlobalKeyWarning.Name = "checkGlobalKeyWarning";
				checkGlobalKeyWarning.Size = new Size(319, 17);
				checkGlobalKeyWarning.TabIndex = 40;
				checkGlobalKeyWarning.Text = "Show a warning if global hotkey is used by another application";
				checkGlobalKeyWarning.TextAlign = ContentAlignment.BottomLeft;
				checkGlobalKeyWarning.UseVisualStyleBackColor = true;
				// 
				// lstHotkeys
				// 
				lstHotkeys.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);				
				lstHotkeys.Columns.AddRange(new ColumnHeader[] { clmAction, clmHotkey, clmGlobal, clmActivate, clmNotification });
				lstHotkeys.DisableSelection = false;
				lstHotkeys.FullRowSelect = true;
				lstHotkeys.HideSelection = false;
				lstHotkeys.Location = new Point(14, 61);
				lstHotkeys.MultiSelect = false;
				lstHotkeys.Name = "lstHotkeys";
				lstHotkeys.Size = new Size(565, 304);
				lstHotkeys.Sorting = SortOrder.Ascending;
				lstHotkeys.TabIndex = 10;
				lstHotkeys.UseCompatibleStateImageBehavior = false;
				lstHotkeys.View = View.Details;
				lstHotkeys.SelectedIndexChanged += new EventHandler(lstHotkeys_SelectedIndexChanged);
				// 
				// clmAction
				// 
				clmAction.Text = "Action";
				clmAction.Width = 194;
				// 
				// clmHotkey
				// 
				clmHotkey.Text = "Hotkey";
				clmHotkey.Width = 148;
				// 
				// clmGlobal
				// 
				clmGlobal.Text = "Global";
				// 
				// clmActivate
				// 
				clmActivate.Text = "Activate";
				// 
				// clmNotification
				// 
				clmNotification.Text = "Notification";
				// 
				// btnEditHotkey
				// 
				btnEditHotkey.Enabled = false;
				btnEditHotkey.Location = new Point(120, 25);
				btnEditHotkey.Name = "btnEditHotkey";
				btnEditHotkey.Size = new Size(100, 23);
				btnEditHotkey.TabIndex = 9;
				btnEditHotkey.Text = "Edit hotkey...";
				btnEditHotkey.UseVisualStyleBackColor = true;
				btnEditHotkey.Click += new EventHandler(btnEditHotkey_Click);
				// 
				// btnRemoveHotkey
				// 
				btnRemoveHotkey.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				btnRemoveHotkey.Enabled = false;
				btnRemoveHotkey.Location = new Point(479, 25);
				btnRemoveHotkey.Name = "btnRemoveHotkey";
				btnRemoveHotkey.Size = new Size(100, 23);
				btnRemoveHotkey.TabIndex = 8;
				btnRemoveHotkey.Text = "Remove hotkey";
				btnRemoveHotkey.UseVisualStyleBackColor = true;
				btnRemoveHotkey.Click += new EventHandler(btnRemoveHotkey_Click);
				// 
				// btnAddHotkey
				// 
				btnAddHotkey.Location = new Point(14, 25);
				btnAddHotkey.Name = "btnAddHotkey";
				btnAddHotkey.Size = new Size(100, 23);
				btnAddHotkey.TabIndex = 7;
				btnAddHotkey.Text = "Add hotkey...";
				btnAddHotkey.UseVisualStyleBackColor = true;
				btnAddHotkey.Click += new EventHandler(btnAddHotkey_Click);

				// 
				// Genres
				// 
				Genres.Controls.Add(panelCommonGenres);
				Genres.Location = new Point(4, 22);
				Genres.Name = "Genres";
				Genres.Padding = new Padding(3);
				Genres.Size = new Size(600, 413);
				Genres.TabIndex = 54;
				Genres.Text = "Genres";
				Genres.UseVisualStyleBackColor = true;
				// 
				// panelCommonGenres
				// 
				panelCommonGenres.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonGenres.Controls.Add(groupBox5);
				panelCommonGenres.Controls.Add(groupBox1);
				panelCommonGenres.Controls.Add(groupGenres);
				panelCommonGenres.Location = new Point(0, 0);
				panelCommonGenres.Name = "panelCommonGenres";
				panelCommonGenres.Size = new Size(600, 413);
				panelCommonGenres.TabIndex = 8;
				// 
				// groupBox5
				// 
				groupBox5.Controls.Add(txtGenreType);
				groupBox5.Location = new Point(311, 3);
				groupBox5.Name = "groupBox5";
				groupBox5.Size = new Size(286, 303);
				groupBox5.TabIndex = 34;
				groupBox5.TabStop = false;
				groupBox5.Text = "Associated types";
				// 
				// txtGenreType
				// 
				txtGenreType.AcceptsReturn = true;
				txtGenreType.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				txtGenreType.Enabled = false;
				txtGenreType.Location = new Point(14, 25);
				txtGenreType.Multiline = true;
				txtGenreType.Name = "txtGenreType";
				txtGenreType.Size = new Size(257, 258);
				txtGenreType.TabIndex = 12;
				txtGenreType.TextChanged += new EventHandler(txtGenre_TextChanged);
				// 
				// groupBox1
				// 
				groupBox1.Controls.Add(label8);
				groupBox1.Controls.Add(txtGenreDestination);
				groupBox1.Controls.Add(txtGenreSource);
				groupBox1.Controls.Add(label9);
				groupBox1.Location = new Point(3, 312);
				groupBox1.Name = "groupBox1";
				groupBox1.Size = new Size(594, 98);
				groupBox1.TabIndex = 33;
				groupBox1.TabStop = false;
				groupBox1.Text = "Templates";
				// 
				// label8
				// 
				label8.AutoSize = true;
				label8.Location = new Point(18, 58);
				label8.Name = "label8";
				label8.Size = new Size(90, 13);
				label8.TabIndex = 12;
				label8.Text = "Destination file(s):";
				// 
				// txtGenreDestination
				// 
				txtGenreDestination.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtGenreDestination.Location = new Point(123, 55);
				txtGenreDestination.Name = "txtGenreDestination";
				txtGenreDestination.Size = new Size(456, 20);
				txtGenreDestination.TabIndex = 10;
				// 
				// txtGenreSource
				// 
				txtGenreSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtGenreSource.Location = new Point(123, 29);
				txtGenreSource.Name = "txtGenreSource";
				txtGenreSource.Size = new Size(456, 20);
				txtGenreSource.TabIndex = 9;
				// 
				// label9
				// 
				label9.AutoSize = true;
				label9.Location = new Point(18, 32);
				label9.Name = "label9";
				label9.Size = new Size(71, 13);
				label9.TabIndex = 11;
				label9.Text = "Source file(s):";
				// 
				// groupGenres
				// 
				groupGenres.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				groupGenres.Controls.Add(lstGenre);
				groupGenres.Controls.Add(btnEditGenre);
				groupGenres.Controls.Add(btnRemoveGenre);
				groupGenres.Controls.Add(btnAddGenre);
				groupGenres.Location = new Point(3, 3);
				groupGenres.Name = "groupGenres";
				groupGenres.Size = new Size(294, 303);
				groupGenres.TabIndex = 32;
				groupGenres.TabStop = false;
				groupGenres.Text = "Genres";
				// 
				// lstGenre
				// 
				lstGenre.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				lstGenre.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
				lstGenre.HeaderStyle = ColumnHeaderStyle.None;
				lstGenre.HideSelection = false;
				lstGenre.LabelEdit = true;
				lstGenre.Location = new Point(14, 61);
				lstGenre.MultiSelect = false;
				lstGenre.Name = "lstGenre";
				lstGenre.Size = new Size(265, 222);
				lstGenre.TabIndex = 13;
				lstGenre.UseCompatibleStateImageBehavior = false;
				lstGenre.View = View.Details;
				lstGenre.AfterLabelEdit += new LabelEditEventHandler(lstGenre_AfterLabelEdit);
				lstGenre.SelectedIndexChanged += new EventHandler(lstGenre_SelectedIndexChanged);
				lstGenre.DoubleClick += new EventHandler(lstGenre_DoubleClick);
				// 
				// columnHeader1
				// 
				columnHeader1.Width = 200;
				// 
				// btnEditGenre
				// 
				btnEditGenre.Enabled = false;
				btnEditGenre.Location = new Point(95, 25);
				btnEditGenre.Name = "btnEditGenre";
				btnEditGenre.Size = new Size(75, 23);
				btnEditGenre.TabIndex = 9;
				btnEditGenre.Text = "Rename";
				btnEditGenre.UseVisualStyleBackColor = true;
				btnEditGenre.Click += new EventHandler(btnEditGenre_Click);
				// 
				// btnRemoveGenre
				// 
				btnRemoveGenre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				btnRemoveGenre.Enabled = false;
				btnRemoveGenre.Location = new Point(204, 25);
				btnRemoveGenre.Name = "btnRemoveGenre";
				btnRemoveGenre.Size = new Size(75, 23);
				btnRemoveGenre.TabIndex = 8;
				btnRemoveGenre.Text = "Remove";
				btnRemoveGenre.UseVisualStyleBackColor = true;
				btnRemoveGenre.Click += new EventHandler(btnRemoveGenre_Click);
				// 
				// btnAddGenre
				// 
				btnAddGenre.Location = new Point(14, 25);
				btnAddGenre.Name = "btnAddGenre";
				btnAddGenre.Size = new Size(75, 23);
				btnAddGenre.TabIndex = 7;
				btnAddGenre.Text = "Add";
				btnAddGenre.UseVisualStyleBackColor = true;
				btnAddGenre.Click += new EventHandler(btnAddGenre_Click);

				// 
				// Template
				// 
				Template.Controls.Add(panelCommonTemplate);
				Template.Location = new Point(4, 22);
				Template.Name = "Template";
				Template.Padding = new Padding(3);
				Template.Size = new Size(600, 413);
				Template.TabIndex = 48;
				Template.Text = "Template";
				Template.UseVisualStyleBackColor = true;
				// 
				// panelCommonTemplate
				// 
				panelCommonTemplate.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonTemplate.Controls.Add(groupTemplateSeasons);
				panelCommonTemplate.Controls.Add(groupTemplateEpisodes);
				panelCommonTemplate.Controls.Add(groupTemplateSeries);
				panelCommonTemplate.Controls.Add(groupTemplateMovies);
				panelCommonTemplate.Location = new Point(3, 3);
				panelCommonTemplate.Name = "panelCommonTemplate";
				panelCommonTemplate.Size = new Size(594, 407);
				panelCommonTemplate.TabIndex = 7;
				// 
				// groupTemplateSeasons
				// 
				groupTemplateSeasons.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
				groupTemplateSeasons.Controls.Add(labelOutputSeasons);
				groupTemplateSeasons.Controls.Add(txtOutputSeasons);
				groupTemplateSeasons.Controls.Add(txtInputSeasons);
				groupTemplateSeasons.Controls.Add(labelInputSeasons);
				groupTemplateSeasons.Location = new Point(3, 205);
				groupTemplateSeasons.Name = "groupTemplateSeasons";
				groupTemplateSeasons.Size = new Size(588, 95);
				groupTemplateSeasons.TabIndex = 33;
				groupTemplateSeasons.TabStop = false;
				groupTemplateSeasons.Text = "Seasons";
				// 
				// labelOutputSeasons
				// 
				labelOutputSeasons.AutoSize = true;
				labelOutputSeasons.Location = new Point(12, 56);
				labelOutputSeasons.Name = "labelOutputSeasons";
				labelOutputSeasons.Size = new Size(79, 13);
				labelOutputSeasons.TabIndex = 20;
				labelOutputSeasons.Text = "Destination file:";
				// 
				// txtOutputSeasons
				// 
				txtOutputSeasons.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtOutputSeasons.Location = new Point(117, 53);
				txtOutputSeasons.Name = "txtOutputSeasons";
				txtOutputSeasons.Size = new Size(456, 20);
				txtOutputSeasons.TabIndex = 1;
				// 
				// txtInputSeasons
				// 
				txtInputSeasons.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtInputSeasons.Location = new Point(117, 27);
				txtInputSeasons.Name = "txtInputSeasons";
				txtInputSeasons.Size = new Size(456, 20);
				txtInputSeasons.TabIndex = 0;
				// 
				// labelInputSeasons
				// 
				labelInputSeasons.AutoSize = true;
				labelInputSeasons.Location = new Point(12, 30);
				labelInputSeasons.Name = "labelInputSeasons";
				labelInputSeasons.Size = new Size(60, 13);
				labelInputSeasons.TabIndex = 17;
				labelInputSeasons.Text = "Source file:";
				// 
				// groupTemplateEpisodes
				// 
				groupTemplateEpisodes.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
				groupTemplateEpisodes.Controls.Add(labelOutputEpisodes);
				groupTemplateEpisodes.Controls.Add(txtOutputEpisodes);
				groupTemplateEpisodes.Controls.Add(txtInputEpisodes);
				groupTemplateEpisodes.Controls.Add(labelInputEpisodes);
				groupTemplateEpisodes.Location = new Point(3, 306);
				groupTemplateEpisodes.Name = "groupTemplateEpisodes";
				groupTemplateEpisodes.Size = new Size(588, 95);
				groupTemplateEpisodes.TabIndex = 33;
				groupTemplateEpisodes.TabStop = false;
				groupTemplateEpisodes.Text = "Episodes";
				// 
				// labelOutputEpisodes
				// 
				labelOutputEpisodes.AutoSize = true;
				labelOutputEpisodes.Location = new Point(12, 56);
				labelOutputEpisodes.Name = "labelOutputEpisodes";
				labelOutputEpisodes.Size = new Size(79, 13);
				labelOutputEpisodes.TabIndex = 16;
				labelOutputEpisodes.Text = "Destination file:";
				// 
				// txtOutputEpisodes
				// 
				txtOutputEpisodes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtOutputEpisodes.Location = new Point(117, 53);
				txtOutputEpisodes.Name = "txtOutputEpisodes";
				txtOutputEpisodes.Size = new Size(456, 20);
				txtOutputEpisodes.TabIndex = 1;
				// 
				// txtInputEpisodes
				// 
				txtInputEpisodes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtInputEpisodes.Location = new Point(117, 27);
				txtInputEpisodes.Name = "txtInputEpisodes";
				txtInputEpisodes.Size = new Size(456, 20);
				txtInputEpisodes.TabIndex = 0;
				// 
				// labelInputEpisodes
				// 
				labelInputEpisodes.AutoSize = true;
				labelInputEpisodes.Location = new Point(12, 30);
				labelInputEpisodes.Name = "labelInputEpisodes";
				labelInputEpisodes.Size = new Size(60, 13);
				labelInputEpisodes.TabIndex = 13;
				labelInputEpisodes.Text = "Source file:";
				// 
				// groupTemplateSeries
				// 
				groupTemplateSeries.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
				groupTemplateSeries.Controls.Add(labelOutputSeries);
				groupTemplateSeries.Controls.Add(txtOutputSeries);
				groupTemplateSeries.Controls.Add(txtInputSeries);
				groupTemplateSeries.Controls.Add(labelInputSeries);
				groupTemplateSeries.Location = new Point(3, 104);
				groupTemplateSeries.Name = "groupTemplateSeries";
				groupTemplateSeries.Size = new Size(588, 95);
				groupTemplateSeries.TabIndex = 34;
				groupTemplateSeries.TabStop = false;
				groupTemplateSeries.Text = "Series";
				// 
				// labelOutputSeries
				// 
				labelOutputSeries.AutoSize = true;
				labelOutputSeries.Location = new Point(12, 56);
				labelOutputSeries.Name = "labelOutputSeries";
				labelOutputSeries.Size = new Size(79, 13);
				labelOutputSeries.TabIndex = 8;
				labelOutputSeries.Text = "Destination file:";
				// 
				// txtOutputSeries
				// 
				txtOutputSeries.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtOutputSeries.Location = new Point(117, 53);
				txtOutputSeries.Name = "txtOutputSeries";
				txtOutputSeries.Size = new Size(456, 20);
				txtOutputSeries.TabIndex = 1;
				// 
				// txtInputSeries
				// 
				txtInputSeries.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtInputSeries.Location = new Point(117, 27);
				txtInputSeries.Name = "txtInputSeries";
				txtInputSeries.Size = new Size(456, 20);
				txtInputSeries.TabIndex = 0;
				// 
				// labelInputSeries
				// 
				labelInputSeries.AutoSize = true;
				labelInputSeries.Location = new Point(12, 30);
				labelInputSeries.Name = "labelInputSeries";
				labelInputSeries.Size = new Size(60, 13);
				labelInputSeries.TabIndex = 1;
				labelInputSeries.Text = "Source file:";
				// 
				// groupTemplateMovies
				// 
				groupTemplateMovies.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
				groupTemplateMovies.Controls.Add(labelOutputMovies);
				groupTemplateMovies.Controls.Add(txtOutputMovies);
				groupTemplateMovies.Controls.Add(txtInputMovies);
				groupTemplateMovies.Controls.Add(labelInputMovies);
				groupTemplateMovies.Location = new Point(3, 3);
				groupTemplateMovies.Name = "groupTemplateMovies";
				groupTemplateMovies.Size = new Size(588, 95);
				groupTemplateMovies.TabIndex = 32;
				groupTemplateMovies.TabStop = false;
				groupTemplateMovies.Text = "Movies / Documents";				
				// 
				// labelOutputMovies
				// 
				labelOutputMovies.AutoSize = true;
				labelOutputMovies.Location = new Point(12, 56);
				labelOutputMovies.Name = "labelOutputMovies";
				labelOutputMovies.Size = new Size(79, 13);
				labelOutputMovies.TabIndex = 8;
				labelOutputMovies.Text = "Destination file:";
				// 
				// txtOutputMovies
				// 
				txtOutputMovies.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtOutputMovies.Location = new Point(117, 53);
				txtOutputMovies.Name = "txtOutputMovies";
				txtOutputMovies.Size = new Size(456, 20);
				txtOutputMovies.TabIndex = 1;
				// 
				// txtInputMovies
				// 
				txtInputMovies.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				txtInputMovies.Location = new Point(117, 27);
				txtInputMovies.Name = "txtInputMovies";
				txtInputMovies.Size = new Size(456, 20);
				txtInputMovies.TabIndex = 0;
				// 
				// labelInputMovies
				// 
				labelInputMovies.AutoSize = true;
				labelInputMovies.Location = new Point(12, 30);
				labelInputMovies.Name = "labelInputMovies";
				labelInputMovies.Size = new Size(60, 13);
				labelInputMovies.TabIndex = 1;
				labelInputMovies.Text = "Source file:";

				// 
				// Tweaks
				// 
				Tweaks.Controls.Add(panelCommonTweaks);
				Tweaks.Location = new Point(4, 22);
				Tweaks.Name = "Tweaks";
				Tweaks.Padding = new Padding(3);
				Tweaks.Size = new Size(600, 413);
				Tweaks.TabIndex = 49;
				Tweaks.Text = "Tweaks";
				Tweaks.UseVisualStyleBackColor = true;
				// 
				// panelCommonTweaks
				// 
				panelCommonTweaks.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
				panelCommonTweaks.Controls.Add(groupIdle);
				panelCommonTweaks.Controls.Add(groupKeepDiskAlive);
				panelCommonTweaks.Location = new Point(0, 0);
				panelCommonTweaks.Name = "panelCommonTweaks";
				panelCommonTweaks.Size = new Size(594, 407);
				panelCommonTweaks.TabIndex = 8;
				// 
				// groupIdle
				// 
				groupIdle.Controls.Add(checkDisableDisplayIdle);
				groupIdle.Controls.Add(checkDisableSystemIdle);
				groupIdle.Location = new Point(6, 225);
				groupIdle.Name = "groupIdle";
				groupIdle.Size = new Size(585, 89);
				groupIdle.TabIndex = 33;
				groupIdle.TabStop = false;
				groupIdle.Text = "Idle";
				// 
				// checkDisableDisplayIdle
				// 
				checkDisableDisplayIdle.AutoSize = true;
				checkDisableDisplayIdle.Location = new Point(15, 52);
				checkDisableDisplayIdle.Name = "checkDisableDisplayIdle";
				checkDisableDisplayIdle.Size = new Size(115, 17);
				checkDisableDisplayIdle.TabIndex = 1;
				checkDisableDisplayIdle.Text = "Disable display idle";
				checkDisableDisplayIdle.UseVisualStyleBackColor = true;
				// 
				// checkDisableSystemIdle
				// 
				checkDisableSystemIdle.AutoSize = true;
				checkDisableSystemIdle.Location = new Point(15, 29);
				checkDisableSystemIdle.Name = "checkDisableSystemIdle";
				checkDisableSystemIdle.Size = new Size(115, 17);
				checkDisableSystemIdle.TabIndex = 0;
				checkDisableSystemIdle.Text = "Disable system idle";
				checkDisableSystemIdle.UseVisualStyleBackColor = true;
				
				// 
				// groupKeepDiskAlive
				// 
				groupKeepDiskAlive.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				groupKeepDiskAlive.Controls.Add(labelSaveEveryMinutes);
				groupKeepDiskAlive.Controls.Add(labelSaveEvery);
				groupKeepDiskAlive.Controls.Add(numericSaveEvery);
				groupKeepDiskAlive.Controls.Add(txtKeepAliveFiles);
				groupKeepDiskAlive.Controls.Add(labelKeepAliveFiles);
				groupKeepDiskAlive.Location = new Point(3, 3);
				groupKeepDiskAlive.Name = "groupKeepDiskAlive";
				groupKeepDiskAlive.Size = new Size(588, 216);
				groupKeepDiskAlive.TabIndex = 32;
				groupKeepDiskAlive.TabStop = false;
				groupKeepDiskAlive.Text = "Keep disk alive";
				// 
				// labelSaveEveryMinutes
				// 
				labelSaveEveryMinutes.AutoSize = true;
				labelSaveEveryMinutes.Location = new Point(177, 176);
				labelSaveEveryMinutes.Name = "labelSaveEveryMinutes";
				labelSaveEveryMinutes.Size = new Size(43, 13);
				labelSaveEveryMinutes.TabIndex = 9;
				labelSaveEveryMinutes.Text = "minutes";
		}
	}
}
