/*
 * Sets layout, default templates and click handlers for the filename, parameter, quality, batch
 * and ID3 settings pages of three sources.
 */
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, System.Windows.Forms.IMessageFilter
    {
		/// <summary>
		/// Only sets properties on existing fields, so every control must already be constructed
		/// before this runs.
		/// </summary>
		private void InitializeComponentPart7()
		{
			groupElavaArkistoRadioFilename.Text = "Filename";

			btnElavaArkistoRadioFilenameTest.Location = new System.Drawing.Point(451, 79);
			btnElavaArkistoRadioFilenameTest.Name = "btnElavaArkistoRadioFilenameTest";
			btnElavaArkistoRadioFilenameTest.Size = new System.Drawing.Size(128, 23);
			btnElavaArkistoRadioFilenameTest.TabIndex = 8;
			btnElavaArkistoRadioFilenameTest.Text = "Filename editor...";
			btnElavaArkistoRadioFilenameTest.UseVisualStyleBackColor = true;
			btnElavaArkistoRadioFilenameTest.Click += new System.EventHandler(btnElavaArkistoRadioFilenameTest_Click);

			checkElavaArkistoRadioUseCustomFilename.AutoSize = true;
			checkElavaArkistoRadioUseCustomFilename.Location = new System.Drawing.Point(117, 81);
			checkElavaArkistoRadioUseCustomFilename.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkElavaArkistoRadioUseCustomFilename.Name = "checkElavaArkistoRadioUseCustomFilename";
			checkElavaArkistoRadioUseCustomFilename.Size = new System.Drawing.Size(111, 17);
			checkElavaArkistoRadioUseCustomFilename.TabIndex = 2;
			checkElavaArkistoRadioUseCustomFilename.Text = "Use custom name";
			checkElavaArkistoRadioUseCustomFilename.UseVisualStyleBackColor = true;

			txtElavaArkistoRadioCustomFilename.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			txtElavaArkistoRadioCustomFilename.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioCustomFilename.Location = new System.Drawing.Point(117, 53);
			txtElavaArkistoRadioCustomFilename.Name = "txtElavaArkistoRadioCustomFilename";
			txtElavaArkistoRadioCustomFilename.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioCustomFilename.TabIndex = 1;


			labelElavaArkistoRadioCustomFilename.AutoSize = true;
			labelElavaArkistoRadioCustomFilename.Location = new System.Drawing.Point(11, 56);
			labelElavaArkistoRadioCustomFilename.Name = "labelElavaArkistoRadioCustomFilename";
			labelElavaArkistoRadioCustomFilename.Size = new System.Drawing.Size(74, 13);
			labelElavaArkistoRadioCustomFilename.TabIndex = 2;
			labelElavaArkistoRadioCustomFilename.Text = "Custom name:";

			labelElavaArkistoRadioDefaultFilename.AutoSize = true;
			labelElavaArkistoRadioDefaultFilename.Location = new System.Drawing.Point(11, 30);
			labelElavaArkistoRadioDefaultFilename.Name = "labelElavaArkistoRadioDefaultFilename";
			labelElavaArkistoRadioDefaultFilename.Size = new System.Drawing.Size(73, 13);
			labelElavaArkistoRadioDefaultFilename.TabIndex = 1;
			labelElavaArkistoRadioDefaultFilename.Text = "Default name:";

			txtElavaArkistoRadioDefaultFilename.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			txtElavaArkistoRadioDefaultFilename.BackColor = System.Drawing.SystemColors.ControlLight;
			txtElavaArkistoRadioDefaultFilename.Location = new System.Drawing.Point(117, 27);
			txtElavaArkistoRadioDefaultFilename.Name = "txtElavaArkistoRadioDefaultFilename";
			txtElavaArkistoRadioDefaultFilename.ReadOnly = true;
			txtElavaArkistoRadioDefaultFilename.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioDefaultFilename.TabIndex = 0;
			txtElavaArkistoRadioDefaultFilename.Text = "%topic%\\%program% - %date% - %title%";

			ElavaArkistoRadioParameters.Controls.Add(this.panelElavaArkistoRadioParameters);
			ElavaArkistoRadioParameters.Location = new System.Drawing.Point(4, 22);
			ElavaArkistoRadioParameters.Name = "ElavaArkistoRadioParameters";
			ElavaArkistoRadioParameters.Padding = new System.Windows.Forms.Padding(3);
			ElavaArkistoRadioParameters.Size = new System.Drawing.Size(600, 413);
			ElavaArkistoRadioParameters.TabIndex = 25;
			ElavaArkistoRadioParameters.Text = "ElavaArkistoRadioParameters";
			ElavaArkistoRadioParameters.UseVisualStyleBackColor = true;

			panelElavaArkistoRadioParameters.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelElavaArkistoRadioParameters.Controls.Add(this.groupBox2);
			panelElavaArkistoRadioParameters.Location = new System.Drawing.Point(0, 0);
			panelElavaArkistoRadioParameters.Name = "panelElavaArkistoRadioParameters";
			panelElavaArkistoRadioParameters.Size = new System.Drawing.Size(600, 413);
			panelElavaArkistoRadioParameters.TabIndex = 13;

			groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupBox2.Controls.Add(this.checkElavaArkistoRadioRtmpdumpUseCustom);
			groupBox2.Controls.Add(this.txtElavaArkistoRadioRtmpdumpCustom);
			groupBox2.Controls.Add(this.labelElavaArkistoRadioRtmpdumpCustomParameters);
			groupBox2.Controls.Add(this.labelElavaArkistoRadioRtmpdumpDefaultParameters);
			groupBox2.Controls.Add(this.txtElavaArkistoRadioRtmpdumpDefault);
			groupBox2.Location = new System.Drawing.Point(3, 3);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(594, 107);
			groupBox2.TabIndex = 15;
			groupBox2.TabStop = false;
			groupBox2.Text = "RTMPDump";

			checkElavaArkistoRadioRtmpdumpUseCustom.AutoSize = true;
			checkElavaArkistoRadioRtmpdumpUseCustom.Location = new System.Drawing.Point(117, 81);
			checkElavaArkistoRadioRtmpdumpUseCustom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkElavaArkistoRadioRtmpdumpUseCustom.Name = "checkElavaArkistoRadioRtmpdumpUseCustom";
			checkElavaArkistoRadioRtmpdumpUseCustom.Size = new System.Drawing.Size(137, 17);
			checkElavaArkistoRadioRtmpdumpUseCustom.TabIndex = 2;
			checkElavaArkistoRadioRtmpdumpUseCustom.Text = "Use custom parameters";
			checkElavaArkistoRadioRtmpdumpUseCustom.UseVisualStyleBackColor = true;

			txtElavaArkistoRadioRtmpdumpCustom.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioRtmpdumpCustom.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioRtmpdumpCustom.Location = new System.Drawing.Point(117, 53);
			txtElavaArkistoRadioRtmpdumpCustom.Name = "txtElavaArkistoRadioRtmpdumpCustom";
			txtElavaArkistoRadioRtmpdumpCustom.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioRtmpdumpCustom.TabIndex = 1;

			labelElavaArkistoRadioRtmpdumpCustomParameters.AutoSize = true;
			labelElavaArkistoRadioRtmpdumpCustomParameters.Location = new System.Drawing.Point(11, 56);
			labelElavaArkistoRadioRtmpdumpCustomParameters.Name = "labelElavaArkistoRadioRtmpdumpCustomParameters";
			labelElavaArkistoRadioRtmpdumpCustomParameters.Size = new System.Drawing.Size(100, 13);
			labelElavaArkistoRadioRtmpdumpCustomParameters.TabIndex = 2;
			labelElavaArkistoRadioRtmpdumpCustomParameters.Text = "Custom parameters:";

			labelElavaArkistoRadioRtmpdumpDefaultParameters.AutoSize = true;
			labelElavaArkistoRadioRtmpdumpDefaultParameters.Location = new System.Drawing.Point(11, 30);
			labelElavaArkistoRadioRtmpdumpDefaultParameters.Name = "labelElavaArkistoRadioRtmpdumpDefaultParameters";
			labelElavaArkistoRadioRtmpdumpDefaultParameters.Size = new System.Drawing.Size(99, 13);
			labelElavaArkistoRadioRtmpdumpDefaultParameters.TabIndex = 1;
			labelElavaArkistoRadioRtmpdumpDefaultParameters.Text = "Default parameters:";

			txtElavaArkistoRadioRtmpdumpDefault.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioRtmpdumpDefault.BackColor = System.Drawing.SystemColors.ControlLight;
			txtElavaArkistoRadioRtmpdumpDefault.Location = new System.Drawing.Point(117, 27);
			txtElavaArkistoRadioRtmpdumpDefault.Name = "txtElavaArkistoRadioRtmpdumpDefault";
			txtElavaArkistoRadioRtmpdumpDefault.ReadOnly = true;
			txtElavaArkistoRadioRtmpdumpDefault.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioRtmpdumpDefault.TabIndex = 0;
			txtElavaArkistoRadioRtmpdumpDefault.Text = "%link% -o \"%name%.flv\"";

			ElavaArkistoRadioBatch.Controls.Add(this.panelElavaArkistoRadioBatch);
			ElavaArkistoRadioBatch.Location = new System.Drawing.Point(4, 22);
			ElavaArkistoRadioBatch.Name = "ElavaArkistoRadioBatch";
			ElavaArkistoRadioBatch.Padding = new System.Windows.Forms.Padding(3);
			ElavaArkistoRadioBatch.Size = new System.Drawing.Size(600, 413);
			ElavaArkistoRadioBatch.TabIndex = 26;
			ElavaArkistoRadioBatch.Text = "ElavaArkistoRadioBatch";
			ElavaArkistoRadioBatch.UseVisualStyleBackColor = true;

			panelElavaArkistoRadioBatch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelElavaArkistoRadioBatch.Controls.Add(this.groupElavaArkistoRadioBatch);
			panelElavaArkistoRadioBatch.Location = new System.Drawing.Point(0, 0);
			panelElavaArkistoRadioBatch.Name = "panelElavaArkistoRadioBatch";
			panelElavaArkistoRadioBatch.Size = new System.Drawing.Size(600, 413);
			panelElavaArkistoRadioBatch.TabIndex = 14;

			groupElavaArkistoRadioBatch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupElavaArkistoRadioBatch.Controls.Add(this.btnElavaArkistoRadioBatchRestore);
			groupElavaArkistoRadioBatch.Controls.Add(this.checkElavaArkistoRadioBatch);
			groupElavaArkistoRadioBatch.Controls.Add(this.txtElavaArkistoRadioBatch);
			groupElavaArkistoRadioBatch.Location = new System.Drawing.Point(3, 3);
			groupElavaArkistoRadioBatch.Name = "groupElavaArkistoRadioBatch";
			groupElavaArkistoRadioBatch.Size = new System.Drawing.Size(594, 250);
			groupElavaArkistoRadioBatch.TabIndex = 18;
			groupElavaArkistoRadioBatch.TabStop = false;
			groupElavaArkistoRadioBatch.Text = "Batch";

			btnElavaArkistoRadioBatchRestore.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btnElavaArkistoRadioBatchRestore.Location = new System.Drawing.Point(467, 214);
			btnElavaArkistoRadioBatchRestore.Name = "btnElavaArkistoRadioBatchRestore";
			btnElavaArkistoRadioBatchRestore.Size = new System.Drawing.Size(112, 23);
			btnElavaArkistoRadioBatchRestore.TabIndex = 2;
			btnElavaArkistoRadioBatchRestore.Text = "Restore default";
			btnElavaArkistoRadioBatchRestore.UseVisualStyleBackColor = true;
			btnElavaArkistoRadioBatchRestore.Click += new System.EventHandler(btnElavaArkistoRadioBatchRestore_Click);

			checkElavaArkistoRadioBatch.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			checkElavaArkistoRadioBatch.AutoSize = true;
			checkElavaArkistoRadioBatch.Location = new System.Drawing.Point(15, 216);
			checkElavaArkistoRadioBatch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkElavaArkistoRadioBatch.Name = "checkElavaArkistoRadioBatch";
			checkElavaArkistoRadioBatch.Size = new System.Drawing.Size(75, 17);
			checkElavaArkistoRadioBatch.TabIndex = 1;
			checkElavaArkistoRadioBatch.Text = "Use batch";
			checkElavaArkistoRadioBatch.UseVisualStyleBackColor = true;

			txtElavaArkistoRadioBatch.AcceptsReturn = true;
			txtElavaArkistoRadioBatch.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioBatch.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioBatch.Location = new System.Drawing.Point(15, 27);
			txtElavaArkistoRadioBatch.Multiline = true;
			txtElavaArkistoRadioBatch.Name = "txtElavaArkistoRadioBatch";
			txtElavaArkistoRadioBatch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtElavaArkistoRadioBatch.Size = new System.Drawing.Size(564, 176);
			txtElavaArkistoRadioBatch.TabIndex = 0;
			txtElavaArkistoRadioBatch.Text = "@echo off\r\n%download%\r\nffmpeg -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\n" +
				"del \"%name%.flv\"\r\nexit\r\n";

			ElavaArkistoRadioID3.Controls.Add(this.panelElavaArkistoRadioID3);
			ElavaArkistoRadioID3.Location = new System.Drawing.Point(4, 22);
			ElavaArkistoRadioID3.Name = "ElavaArkistoRadioID3";
			ElavaArkistoRadioID3.Padding = new System.Windows.Forms.Padding(3);
			ElavaArkistoRadioID3.Size = new System.Drawing.Size(600, 413);
			ElavaArkistoRadioID3.TabIndex = 27;
			ElavaArkistoRadioID3.Text = "ElavaArkistoRadioID3";
			ElavaArkistoRadioID3.UseVisualStyleBackColor = true;

			panelElavaArkistoRadioID3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelElavaArkistoRadioID3.Controls.Add(this.groupElavaArkistoRadioId);
			panelElavaArkistoRadioID3.Location = new System.Drawing.Point(0, 0);
			panelElavaArkistoRadioID3.Name = "panelElavaArkistoRadioID3";
			panelElavaArkistoRadioID3.Size = new System.Drawing.Size(600, 413);
			panelElavaArkistoRadioID3.TabIndex = 21;

			groupElavaArkistoRadioId.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupElavaArkistoRadioId.Controls.Add(this.checkElavaArkistoRadioSaveDesc);
			groupElavaArkistoRadioId.Controls.Add(this.btnElavaArkistoRadioIdRestore);
			groupElavaArkistoRadioId.Controls.Add(this.txtElavaArkistoRadioIdGenre);
			groupElavaArkistoRadioId.Controls.Add(this.labelElavaArkistoRadioIdGenre);
			groupElavaArkistoRadioId.Controls.Add(this.checkElavaArkistoRadioSavePicture);
			groupElavaArkistoRadioId.Controls.Add(this.txtElavaArkistoRadioIdComment);
			groupElavaArkistoRadioId.Controls.Add(this.labelElavaArkistoRadioIdComment);
			groupElavaArkistoRadioId.Controls.Add(this.checkElavaArkistoRadioSaveIdPicture);
			groupElavaArkistoRadioId.Controls.Add(this.labelElavaArkistoRadioIdYear);
			groupElavaArkistoRadioId.Controls.Add(this.txtElavaArkistoRadioIdYear);
			groupElavaArkistoRadioId.Controls.Add(this.labelElavaArkistoRadioIdAlbum);
			groupElavaArkistoRadioId.Controls.Add(this.txtElavaArkistoRadioIdAlbum);
			groupElavaArkistoRadioId.Controls.Add(this.txtElavaArkistoRadioIdTitle);
			groupElavaArkistoRadioId.Controls.Add(this.labelElavaArkistoRadioIdTitle);
			groupElavaArkistoRadioId.Controls.Add(this.labelElavaArkistoRadioIdArtist);
			groupElavaArkistoRadioId.Controls.Add(this.txtElavaArkistoRadioIdArtist);
			groupElavaArkistoRadioId.Location = new System.Drawing.Point(3, 3);
			groupElavaArkistoRadioId.Name = "groupElavaArkistoRadioId";
			groupElavaArkistoRadioId.Size = new System.Drawing.Size(594, 295);
			groupElavaArkistoRadioId.TabIndex = 17;
			groupElavaArkistoRadioId.TabStop = false;
			groupElavaArkistoRadioId.Text = "ID3 tag";

			checkElavaArkistoRadioSaveDesc.AutoSize = true;
			checkElavaArkistoRadioSaveDesc.Location = new System.Drawing.Point(17, 262);
			checkElavaArkistoRadioSaveDesc.Name = "checkElavaArkistoRadioSaveDesc";
			checkElavaArkistoRadioSaveDesc.Size = new System.Drawing.Size(174, 17);
			checkElavaArkistoRadioSaveDesc.TabIndex = 9;
			checkElavaArkistoRadioSaveDesc.Text = "Save program description to file";
			checkElavaArkistoRadioSaveDesc.UseVisualStyleBackColor = true;

			btnElavaArkistoRadioIdRestore.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnElavaArkistoRadioIdRestore.Location = new System.Drawing.Point(466, 185);
			btnElavaArkistoRadioIdRestore.Name = "btnElavaArkistoRadioIdRestore";
			btnElavaArkistoRadioIdRestore.Size = new System.Drawing.Size(112, 23);
			btnElavaArkistoRadioIdRestore.TabIndex = 6;
			btnElavaArkistoRadioIdRestore.Text = "Restore defaults";
			btnElavaArkistoRadioIdRestore.UseVisualStyleBackColor = true;
			btnElavaArkistoRadioIdRestore.Click += new System.EventHandler(btnElavaArkistoRadioIdRestore_Click);

			txtElavaArkistoRadioIdGenre.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioIdGenre.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioIdGenre.Location = new System.Drawing.Point(117, 157);
			txtElavaArkistoRadioIdGenre.Name = "txtElavaArkistoRadioIdGenre";
			txtElavaArkistoRadioIdGenre.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioIdGenre.TabIndex = 5;

			labelElavaArkistoRadioIdGenre.AutoSize = true;
			labelElavaArkistoRadioIdGenre.Location = new System.Drawing.Point(11, 160);
			labelElavaArkistoRadioIdGenre.Name = "labelElavaArkistoRadioIdGenre";
			labelElavaArkistoRadioIdGenre.Size = new System.Drawing.Size(39, 13);
			labelElavaArkistoRadioIdGenre.TabIndex = 32;
			labelElavaArkistoRadioIdGenre.Text = "Genre:";

			checkElavaArkistoRadioSavePicture.AutoSize = true;
			checkElavaArkistoRadioSavePicture.Location = new System.Drawing.Point(17, 239);
			checkElavaArkistoRadioSavePicture.Name = "checkElavaArkistoRadioSavePicture";
			checkElavaArkistoRadioSavePicture.Size = new System.Drawing.Size(114, 17);
			checkElavaArkistoRadioSavePicture.TabIndex = 8;
			checkElavaArkistoRadioSavePicture.Text = "Save picture to file";
			checkElavaArkistoRadioSavePicture.UseVisualStyleBackColor = true;

			txtElavaArkistoRadioIdComment.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioIdComment.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioIdComment.Location = new System.Drawing.Point(117, 131);
			txtElavaArkistoRadioIdComment.Name = "txtElavaArkistoRadioIdComment";
			txtElavaArkistoRadioIdComment.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioIdComment.TabIndex = 4;
			txtElavaArkistoRadioIdComment.Text = "%desc%";

			labelElavaArkistoRadioIdComment.AutoSize = true;
			labelElavaArkistoRadioIdComment.Location = new System.Drawing.Point(11, 134);
			labelElavaArkistoRadioIdComment.Name = "labelElavaArkistoRadioIdComment";
			labelElavaArkistoRadioIdComment.Size = new System.Drawing.Size(54, 13);
			labelElavaArkistoRadioIdComment.TabIndex = 30;
			labelElavaArkistoRadioIdComment.Text = "Comment:";

			checkElavaArkistoRadioSaveIdPicture.AutoSize = true;
			checkElavaArkistoRadioSaveIdPicture.Location = new System.Drawing.Point(17, 206);
			checkElavaArkistoRadioSaveIdPicture.Name = "checkElavaArkistoRadioSaveIdPicture";
			checkElavaArkistoRadioSaveIdPicture.Size = new System.Drawing.Size(136, 17);
			checkElavaArkistoRadioSaveIdPicture.TabIndex = 7;
			checkElavaArkistoRadioSaveIdPicture.Text = "Save picture to ID3 tag";
			checkElavaArkistoRadioSaveIdPicture.UseVisualStyleBackColor = true;

			labelElavaArkistoRadioIdYear.AutoSize = true;
			labelElavaArkistoRadioIdYear.Location = new System.Drawing.Point(11, 108);
			labelElavaArkistoRadioIdYear.Name = "labelElavaArkistoRadioIdYear";
			labelElavaArkistoRadioIdYear.Size = new System.Drawing.Size(32, 13);
			labelElavaArkistoRadioIdYear.TabIndex = 8;
			labelElavaArkistoRadioIdYear.Text = "Year:";

			txtElavaArkistoRadioIdYear.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioIdYear.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioIdYear.Location = new System.Drawing.Point(117, 105);
			txtElavaArkistoRadioIdYear.Name = "txtElavaArkistoRadioIdYear";
			txtElavaArkistoRadioIdYear.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioIdYear.TabIndex = 3;
			txtElavaArkistoRadioIdYear.Text = "%date%";

			labelElavaArkistoRadioIdAlbum.AutoSize = true;
			labelElavaArkistoRadioIdAlbum.Location = new System.Drawing.Point(11, 56);
			labelElavaArkistoRadioIdAlbum.Name = "labelElavaArkistoRadioIdAlbum";
			labelElavaArkistoRadioIdAlbum.Size = new System.Drawing.Size(39, 13);
			labelElavaArkistoRadioIdAlbum.TabIndex = 6;
			labelElavaArkistoRadioIdAlbum.Text = "Album:";

			txtElavaArkistoRadioIdAlbum.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioIdAlbum.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioIdAlbum.Location = new System.Drawing.Point(117, 53);
			txtElavaArkistoRadioIdAlbum.Name = "txtElavaArkistoRadioIdAlbum";
			txtElavaArkistoRadioIdAlbum.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioIdAlbum.TabIndex = 1;
			txtElavaArkistoRadioIdAlbum.Text = "Kausi %season% - Jakso %episode%";

			txtElavaArkistoRadioIdTitle.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioIdTitle.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioIdTitle.Location = new System.Drawing.Point(117, 79);
			txtElavaArkistoRadioIdTitle.Name = "txtElavaArkistoRadioIdTitle";
			txtElavaArkistoRadioIdTitle.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioIdTitle.TabIndex = 2;
			txtElavaArkistoRadioIdTitle.Text = "%title%";

			labelElavaArkistoRadioIdTitle.AutoSize = true;
			labelElavaArkistoRadioIdTitle.Location = new System.Drawing.Point(11, 82);
			labelElavaArkistoRadioIdTitle.Name = "labelElavaArkistoRadioIdTitle";
			labelElavaArkistoRadioIdTitle.Size = new System.Drawing.Size(30, 13);
			labelElavaArkistoRadioIdTitle.TabIndex = 2;
			labelElavaArkistoRadioIdTitle.Text = "Title:";

			labelElavaArkistoRadioIdArtist.AutoSize = true;
			labelElavaArkistoRadioIdArtist.Location = new System.Drawing.Point(11, 30);
			labelElavaArkistoRadioIdArtist.Name = "labelElavaArkistoRadioIdArtist";
			labelElavaArkistoRadioIdArtist.Size = new System.Drawing.Size(33, 13);
			labelElavaArkistoRadioIdArtist.TabIndex = 1;
			labelElavaArkistoRadioIdArtist.Text = "Artist:";

			txtElavaArkistoRadioIdArtist.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtElavaArkistoRadioIdArtist.BackColor = System.Drawing.SystemColors.Window;
			txtElavaArkistoRadioIdArtist.Location = new System.Drawing.Point(117, 27);
			txtElavaArkistoRadioIdArtist.Name = "txtElavaArkistoRadioIdArtist";
			txtElavaArkistoRadioIdArtist.Size = new System.Drawing.Size(462, 20);
			txtElavaArkistoRadioIdArtist.TabIndex = 0;
			txtElavaArkistoRadioIdArtist.Text = "%program%";

			RuutuFilename.Controls.Add(this.panelRuutuFilename);
			RuutuFilename.Location = new System.Drawing.Point(4, 22);
			RuutuFilename.Name = "RuutuFilename";
			RuutuFilename.Padding = new System.Windows.Forms.Padding(3);
			RuutuFilename.Size = new System.Drawing.Size(600, 413);
			RuutuFilename.TabIndex = 14;
			RuutuFilename.Text = "RuutuFilename";
			RuutuFilename.UseVisualStyleBackColor = true;

			panelRuutuFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelRuutuFilename.Controls.Add(this.groupRuutuSeriesFilename);
			panelRuutuFilename.Controls.Add(this.groupRuutuFilename);
			panelRuutuFilename.Location = new System.Drawing.Point(0, 0);
			panelRuutuFilename.Name = "panelRuutuFilename";
			panelRuutuFilename.Size = new System.Drawing.Size(600, 413);
			panelRuutuFilename.TabIndex = 14;

			groupRuutuSeriesFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupRuutuSeriesFilename.Controls.Add(this.checkRuutuUseCustomSeriesFilename);
			groupRuutuSeriesFilename.Controls.Add(this.txtRuutuCustomSeriesFilename);
			groupRuutuSeriesFilename.Controls.Add(this.labelRuutuCustomSeriesFilename);
			groupRuutuSeriesFilename.Location = new System.Drawing.Point(3, 165);
			groupRuutuSeriesFilename.Name = "groupRuutuSeriesFilename";
			groupRuutuSeriesFilename.Size = new System.Drawing.Size(594, 84);
			groupRuutuSeriesFilename.TabIndex = 14;
			groupRuutuSeriesFilename.TabStop = false;
			groupRuutuSeriesFilename.Text = "Series filename";

			checkRuutuUseCustomSeriesFilename.AutoSize = true;
			checkRuutuUseCustomSeriesFilename.Location = new System.Drawing.Point(117, 55);
			checkRuutuUseCustomSeriesFilename.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkRuutuUseCustomSeriesFilename.Name = "checkRuutuUseCustomSeriesFilename";
			checkRuutuUseCustomSeriesFilename.Size = new System.Drawing.Size(111, 17);
			checkRuutuUseCustomSeriesFilename.TabIndex = 3;
			checkRuutuUseCustomSeriesFilename.Text = "Use custom name";
			checkRuutuUseCustomSeriesFilename.UseVisualStyleBackColor = true;

			txtRuutuCustomSeriesFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtRuutuCustomSeriesFilename.BackColor = System.Drawing.SystemColors.Window;
			txtRuutuCustomSeriesFilename.Location = new System.Drawing.Point(117, 27);
			txtRuutuCustomSeriesFilename.Name = "txtRuutuCustomSeriesFilename";
			txtRuutuCustomSeriesFilename.Size = new System.Drawing.Size(462, 20);
			txtRuutuCustomSeriesFilename.TabIndex = 1;
			txtRuutuCustomSeriesFilename.Text = "%program%";

			labelRuutuCustomSeriesFilename.AutoSize = true;
			labelRuutuCustomSeriesFilename.Location = new System.Drawing.Point(11, 30);
			labelRuutuCustomSeriesFilename.Name = "labelRuutuCustomSeriesFilename";
			labelRuutuCustomSeriesFilename.Size = new System.Drawing.Size(38, 13);
			labelRuutuCustomSeriesFilename.TabIndex = 2;
			labelRuutuCustomSeriesFilename.Text = "Name:";

			groupRuutuFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupRuutuFilename.Controls.Add(this.btnRuutuFilenameTest);
			groupRuutuFilename.Controls.Add(this.checkRuutuPadEpisode);
			groupRuutuFilename.Controls.Add(this.checkRuutuUseCustomFilename);
			groupRuutuFilename.Controls.Add(this.txtRuutuCustomFilename);
			groupRuutuFilename.Controls.Add(this.labelRuutuCustomFilename);
			groupRuutuFilename.Controls.Add(this.labelRuutuDefaultFilename);
			groupRuutuFilename.Controls.Add(this.txtRuutuDefaultFilename);
			groupRuutuFilename.Location = new System.Drawing.Point(3, 3);
			groupRuutuFilename.Name = "groupRuutuFilename";
			groupRuutuFilename.Size = new System.Drawing.Size(594, 156);
			groupRuutuFilename.TabIndex = 5;
			groupRuutuFilename.TabStop = false;
			groupRuutuFilename.Text = "Filename";

			btnRuutuFilenameTest.Location = new System.Drawing.Point(451, 79);
			btnRuutuFilenameTest.Name = "btnRuutuFilenameTest";
			btnRuutuFilenameTest.Size = new System.Drawing.Size(128, 23);
			btnRuutuFilenameTest.TabIndex = 8;
			btnRuutuFilenameTest.Text = "Filename editor...";
			btnRuutuFilenameTest.UseVisualStyleBackColor = true;
			btnRuutuFilenameTest.Click += new System.EventHandler(btnRuutuFilenameTest_Click);

			checkRuutuPadEpisode.AutoSize = true;
			checkRuutuPadEpisode.Location = new System.Drawing.Point(14, 128);
			checkRuutuPadEpisode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkRuutuPadEpisode.Name = "checkRuutuPadEpisode";
			checkRuutuPadEpisode.Size = new System.Drawing.Size(171, 17);
			checkRuutuPadEpisode.TabIndex = 4;
			checkRuutuPadEpisode.Text = "Replace episodes 1-9 to 01-09";
			checkRuutuPadEpisode.UseVisualStyleBackColor = true;

			checkRuutuUseCustomFilename.AutoSize = true;
			checkRuutuUseCustomFilename.Location = new System.Drawing.Point(117, 81);
			checkRuutuUseCustomFilename.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkRuutuUseCustomFilename.Name = "checkRuutuUseCustomFilename";
			checkRuutuUseCustomFilename.Size = new System.Drawing.Size(111, 17);
			checkRuutuUseCustomFilename.TabIndex = 2;
			checkRuutuUseCustomFilename.Text = "Use custom name";
			checkRuutuUseCustomFilename.UseVisualStyleBackColor = true;

			txtRuutuCustomFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtRuutuCustomFilename.BackColor = System.Drawing.SystemColors.Window;
			txtRuutuCustomFilename.Location = new System.Drawing.Point(117, 53);
			txtRuutuCustomFilename.Name = "txtRuutuCustomFilename";
			txtRuutuCustomFilename.Size = new System.Drawing.Size(462, 20);
			txtRuutuCustomFilename.TabIndex = 1;

			labelRuutuCustomFilename.AutoSize = true;
			labelRuutuCustomFilename.Location = new System.Drawing.Point(11, 56);
			labelRuutuCustomFilename.Name = "labelRuutuCustomFilename";
			labelRuutuCustomFilename.Size = new System.Drawing.Size(74, 13);
			labelRuutuCustomFilename.TabIndex = 2;
			labelRuutuCustomFilename.Text = "Custom name:";

			labelRuutuDefaultFilename.AutoSize = true;
			labelRuutuDefaultFilename.Location = new System.Drawing.Point(11, 30);
			labelRuutuDefaultFilename.Name = "labelRuutuDefaultFilename";
			labelRuutuDefaultFilename.Size = new System.Drawing.Size(73, 13);
			labelRuutuDefaultFilename.TabIndex = 1;
			labelRuutuDefaultFilename.Text = "Default name:";

			txtRuutuDefaultFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtRuutuDefaultFilename.BackColor = System.Drawing.SystemColors.ControlLight;
			txtRuutuDefaultFilename.Location = new System.Drawing.Point(117, 27);
			txtRuutuDefaultFilename.Name = "txtRuutuDefaultFilename";
			txtRuutuDefaultFilename.ReadOnly = true;
			txtRuutuDefaultFilename.Size = new System.Drawing.Size(462, 20);
			txtRuutuDefaultFilename.TabIndex = 0;
			txtRuutuDefaultFilename.Text = "%program% - %date% - Kausi %season% - Jakso %episode% - %title%";

			RuutuParameters.Controls.Add(this.panelRuutuParameters);
			RuutuParameters.Location = new System.Drawing.Point(4, 22);
			RuutuParameters.Name = "RuutuParameters";
			RuutuParameters.Padding = new System.Windows.Forms.Padding(3);
			RuutuParameters.Size = new System.Drawing.Size(600, 413);
			RuutuParameters.TabIndex = 15;
			RuutuParameters.Text = "RuutuParameters";
			RuutuParameters.UseVisualStyleBackColor = true;

			panelRuutuParameters.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelRuutuParameters.Controls.Add(this.groupBox3);
			panelRuutuParameters.Location = new System.Drawing.Point(0, 0);
			panelRuutuParameters.Name = "panelRuutuParameters";
			panelRuutuParameters.Size = new System.Drawing.Size(600, 413);
			panelRuutuParameters.TabIndex = 15;

			groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupBox3.Controls.Add(this.checkRuutuFfmpegUseCustom);
			groupBox3.Controls.Add(this.txtRuutuFfmpegCustom);
			groupBox3.Controls.Add(this.labelRuutuFfmpegCustomParameters);
			groupBox3.Controls.Add(this.labelRuutuFfmpegDefaultParameters);
			groupBox3.Controls.Add(this.txtRuutuFfmpegDefault);
			groupBox3.Location = new System.Drawing.Point(3, 3);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(594, 107);
			groupBox3.TabIndex = 0;
			groupBox3.TabStop = false;
			groupBox3.Text = "FFmpeg";

			checkRuutuFfmpegUseCustom.AutoSize = true;
			checkRuutuFfmpegUseCustom.Location = new System.Drawing.Point(117, 81);
			checkRuutuFfmpegUseCustom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkRuutuFfmpegUseCustom.Name = "checkRuutuFfmpegUseCustom";
			checkRuutuFfmpegUseCustom.Size = new System.Drawing.Size(137, 17);
			checkRuutuFfmpegUseCustom.TabIndex = 2;
			checkRuutuFfmpegUseCustom.Text = "Use custom parameters";
			checkRuutuFfmpegUseCustom.UseVisualStyleBackColor = true;

			txtRuutuFfmpegCustom.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtRuutuFfmpegCustom.BackColor = System.Drawing.SystemColors.Window;
			txtRuutuFfmpegCustom.Location = new System.Drawing.Point(117, 53);
			txtRuutuFfmpegCustom.Name = "txtRuutuFfmpegCustom";
			txtRuutuFfmpegCustom.Size = new System.Drawing.Size(462, 20);
			txtRuutuFfmpegCustom.TabIndex = 1;

			labelRuutuFfmpegCustomParameters.AutoSize = true;
			labelRuutuFfmpegCustomParameters.Location = new System.Drawing.Point(11, 56);
			labelRuutuFfmpegCustomParameters.Name = "labelRuutuFfmpegCustomParameters";
			labelRuutuFfmpegCustomParameters.Size = new System.Drawing.Size(100, 13);
			labelRuutuFfmpegCustomParameters.TabIndex = 2;
			labelRuutuFfmpegCustomParameters.Text = "Custom parameters:";

			labelRuutuFfmpegDefaultParameters.AutoSize = true;
			labelRuutuFfmpegDefaultParameters.Location = new System.Drawing.Point(11, 30);
			labelRuutuFfmpegDefaultParameters.Name = "labelRuutuFfmpegDefaultParameters";
			labelRuutuFfmpegDefaultParameters.Size = new System.Drawing.Size(99, 13);
			labelRuutuFfmpegDefaultParameters.TabIndex = 1;
			labelRuutuFfmpegDefaultParameters.Text = "Default parameters:";

			txtRuutuFfmpegDefault.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtRuutuFfmpegDefault.BackColor = System.Drawing.SystemColors.ControlLight;
			txtRuutuFfmpegDefault.Location = new System.Drawing.Point(117, 27);
			txtRuutuFfmpegDefault.Name = "txtRuutuFfmpegDefault";
			txtRuutuFfmpegDefault.ReadOnly = true;
			txtRuutuFfmpegDefault.Size = new System.Drawing.Size(462, 20);
			txtRuutuFfmpegDefault.TabIndex = 0;
			txtRuutuFfmpegDefault.Text = "-y -i \"%link%\" -c copy \"%name%.mkv\"";

			RuutuQuality.Controls.Add(this.panelRuutuQuality);
			RuutuQuality.Location = new System.Drawing.Point(4, 22);
			RuutuQuality.Name = "RuutuQuality";
			RuutuQuality.Size = new System.Drawing.Size(600, 413);
			RuutuQuality.TabIndex = 35;
			RuutuQuality.Text = "RuutuQuality";
			RuutuQuality.UseVisualStyleBackColor = true;

			panelRuutuQuality.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelRuutuQuality.Controls.Add(this.groupRuutuQualityFFmpeg);
			panelRuutuQuality.Location = new System.Drawing.Point(0, 0);
			panelRuutuQuality.Name = "panelRuutuQuality";
			panelRuutuQuality.Size = new System.Drawing.Size(600, 413);
			panelRuutuQuality.TabIndex = 10;

			groupRuutuQualityFFmpeg.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupRuutuQualityFFmpeg.Controls.Add(this.radioRuutuQualityResolution1080);
			groupRuutuQualityFFmpeg.Controls.Add(this.radioRuutuQualityResolution576);
			groupRuutuQualityFFmpeg.Controls.Add(this.numericRuutuQualityResolutionCustom);
			groupRuutuQualityFFmpeg.Controls.Add(this.labelRuutuResolution);
			groupRuutuQualityFFmpeg.Controls.Add(this.radioRuutuQualityResolutionCustom);
			groupRuutuQualityFFmpeg.Controls.Add(this.radioRuutuQualityResolution720);
			groupRuutuQualityFFmpeg.Controls.Add(this.radioRuutuQualityResolution480);
			groupRuutuQualityFFmpeg.Controls.Add(this.radioRuutuQualityResolution360);
			groupRuutuQualityFFmpeg.Controls.Add(this.label16);
			groupRuutuQualityFFmpeg.Location = new System.Drawing.Point(3, 3);
			groupRuutuQualityFFmpeg.Name = "groupRuutuQualityFFmpeg";
			groupRuutuQualityFFmpeg.Size = new System.Drawing.Size(594, 231);
			groupRuutuQualityFFmpeg.TabIndex = 10;
			groupRuutuQualityFFmpeg.TabStop = false;
			groupRuutuQualityFFmpeg.Text = "FFmpeg quality selection";

			radioRuutuQualityResolution1080.AutoSize = true;
			radioRuutuQualityResolution1080.Location = new System.Drawing.Point(14, 161);
			radioRuutuQualityResolution1080.Name = "radioRuutuQualityResolution1080";
			radioRuutuQualityResolution1080.Size = new System.Drawing.Size(56, 17);
			radioRuutuQualityResolution1080.TabIndex = 34;
			radioRuutuQualityResolution1080.TabStop = true;
			radioRuutuQualityResolution1080.Text = "1080P";
			radioRuutuQualityResolution1080.UseVisualStyleBackColor = true;

			radioRuutuQualityResolution576.AutoSize = true;
			radioRuutuQualityResolution576.Location = new System.Drawing.Point(14, 109);
			radioRuutuQualityResolution576.Name = "radioRuutuQualityResolution576";
			radioRuutuQualityResolution576.Size = new System.Drawing.Size(50, 17);
			radioRuutuQualityResolution576.TabIndex = 33;
			radioRuutuQualityResolution576.TabStop = true;
			radioRuutuQualityResolution576.Text = "576P";
			radioRuutuQualityResolution576.UseVisualStyleBackColor = true;

			numericRuutuQualityResolutionCustom.Location = new System.Drawing.Point(103, 186);
			numericRuutuQualityResolutionCustom.Maximum = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			numericRuutuQualityResolutionCustom.Name = "numericRuutuQualityResolutionCustom";
			numericRuutuQualityResolutionCustom.Size = new System.Drawing.Size(62, 20);
			numericRuutuQualityResolutionCustom.TabIndex = 29;
			numericRuutuQualityResolutionCustom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			labelRuutuResolution.AutoSize = true;
			labelRuutuResolution.Location = new System.Drawing.Point(11, 32);
			labelRuutuResolution.Name = "labelRuutuResolution";
			labelRuutuResolution.Size = new System.Drawing.Size(102, 13);
			labelRuutuResolution.TabIndex = 24;
			labelRuutuResolution.Text = "Maximum resolution:";

			radioRuutuQualityResolutionCustom.AutoSize = true;
			radioRuutuQualityResolutionCustom.Location = new System.Drawing.Point(14, 187);
			radioRuutuQualityResolutionCustom.Name = "radioRuutuQualityResolutionCustom";
			radioRuutuQualityResolutionCustom.Size = new System.Drawing.Size(63, 17);
			radioRuutuQualityResolutionCustom.TabIndex = 23;
			radioRuutuQualityResolutionCustom.TabStop = true;
			radioRuutuQualityResolutionCustom.Text = "Custom:";
			radioRuutuQualityResolutionCustom.UseVisualStyleBackColor = true;

			radioRuutuQualityResolution720.AutoSize = true;
			radioRuutuQualityResolution720.Location = new System.Drawing.Point(14, 135);
			radioRuutuQualityResolution720.Name = "radioRuutuQualityResolution720";
			radioRuutuQualityResolution720.Size = new System.Drawing.Size(50, 17);
			radioRuutuQualityResolution720.TabIndex = 22;
			radioRuutuQualityResolution720.TabStop = true;
			radioRuutuQualityResolution720.Text = "720P";
			radioRuutuQualityResolution720.UseVisualStyleBackColor = true;

			radioRuutuQualityResolution480.AutoSize = true;
			radioRuutuQualityResolution480.Location = new System.Drawing.Point(14, 83);
			radioRuutuQualityResolution480.Name = "radioRuutuQualityResolution480";
			radioRuutuQualityResolution480.Size = new System.Drawing.Size(50, 17);
			radioRuutuQualityResolution480.TabIndex = 21;
			radioRuutuQualityResolution480.TabStop = true;
			radioRuutuQualityResolution480.Text = "480P";
			radioRuutuQualityResolution480.UseVisualStyleBackColor = true;

			radioRuutuQualityResolution360.AutoSize = true;
			radioRuutuQualityResolution360.Location = new System.Drawing.Point(14, 56);
			radioRuutuQualityResolution360.Name = "radioRuutuQualityResolution360";
			radioRuutuQualityResolution360.Size = new System.Drawing.Size(50, 17);
			radioRuutuQualityResolution360.TabIndex = 20;
			radioRuutuQualityResolution360.TabStop = true;
			radioRuutuQualityResolution360.Text = "360P";
			radioRuutuQualityResolution360.UseVisualStyleBackColor = true;

			label16.AutoSize = true;
			label16.Location = new System.Drawing.Point(168, 189);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(14, 13);
			label16.TabIndex = 18;
			label16.Text = "P";

			RuutuBatch.Controls.Add(this.panelRuutuBatch);
			RuutuBatch.Location = new System.Drawing.Point(4, 22);
			RuutuBatch.Name = "RuutuBatch";
			RuutuBatch.Padding = new System.Windows.Forms.Padding(3);
			RuutuBatch.Size = new System.Drawing.Size(600, 413);
			RuutuBatch.TabIndex = 16;
			RuutuBatch.Text = "RuutuBatch";
			RuutuBatch.UseVisualStyleBackColor = true;

			panelRuutuBatch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelRuutuBatch.Controls.Add(this.groupRuutuBatch);
			panelRuutuBatch.Location = new System.Drawing.Point(0, 0);
			panelRuutuBatch.Name = "panelRuutuBatch";
			panelRuutuBatch.Size = new System.Drawing.Size(600, 413);
			panelRuutuBatch.TabIndex = 16;

			groupRuutuBatch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupRuutuBatch.Controls.Add(this.btnRuutuBatchRestore);
			groupRuutuBatch.Controls.Add(this.checkRuutuBatch);
			groupRuutuBatch.Controls.Add(this.txtRuutuBatch);
			groupRuutuBatch.Location = new System.Drawing.Point(3, 3);
			groupRuutuBatch.Name = "groupRuutuBatch";
			groupRuutuBatch.Size = new System.Drawing.Size(594, 250);
			groupRuutuBatch.TabIndex = 14;
			groupRuutuBatch.TabStop = false;
			groupRuutuBatch.Text = "Batch";

			btnRuutuBatchRestore.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btnRuutuBatchRestore.Location = new System.Drawing.Point(467, 214);
			btnRuutuBatchRestore.Name = "btnRuutuBatchRestore";
			btnRuutuBatchRestore.Size = new System.Drawing.Size(112, 23);
			btnRuutuBatchRestore.TabIndex = 2;
			btnRuutuBatchRestore.Text = "Restore default";
			btnRuutuBatchRestore.UseVisualStyleBackColor = true;
			btnRuutuBatchRestore.Click += new System.EventHandler(btnRuutuBatchRestore_Click);

			checkRuutuBatch.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			checkRuutuBatch.AutoSize = true;
			checkRuutuBatch.Location = new System.Drawing.Point(15, 216);
			checkRuutuBatch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkRuutuBatch.Name = "checkRuutuBatch";
			checkRuutuBatch.Size = new System.Drawing.Size(75, 17);
			checkRuutuBatch.TabIndex = 1;
			checkRuutuBatch.Text = "Use batch";
			checkRuutuBatch.UseVisualStyleBackColor = true;

			txtRuutuBatch.AcceptsReturn = true;
			txtRuutuBatch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			txtRuutuBatch.BackColor = System.Drawing.SystemColors.Window;
			txtRuutuBatch.Location = new System.Drawing.Point(15, 27);
			txtRuutuBatch.Multiline = true;
			txtRuutuBatch.Name = "txtRuutuBatch";
			txtRuutuBatch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtRuutuBatch.Size = new System.Drawing.Size(564, 176);
			txtRuutuBatch.TabIndex = 0;
			txtRuutuBatch.Text = "@echo off\r\n%download%\r\nffmpeg -i \"%name%.flv\" -vcodec copy -acodec copy \"%name%.mkv\"\r\n" +
				"del \"%name%.flv\"\r\nexit\r\n";

			SuplaFilename.Controls.Add(this.panelSuplaFilename);
			SuplaFilename.Location = new System.Drawing.Point(4, 22);
			SuplaFilename.Name = "SuplaFilename";
			SuplaFilename.Padding = new System.Windows.Forms.Padding(3);
			SuplaFilename.Size = new System.Drawing.Size(600, 413);
			SuplaFilename.TabIndex = 50;
			SuplaFilename.Text = "SuplaFilename";
			SuplaFilename.UseVisualStyleBackColor = true;

			panelSuplaFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelSuplaFilename.Controls.Add(this.groupSuplaFilename);
			panelSuplaFilename.Location = new System.Drawing.Point(0, 0);
			panelSuplaFilename.Name = "panelSuplaFilename";
			panelSuplaFilename.Size = new System.Drawing.Size(600, 413);
			panelSuplaFilename.TabIndex = 15;

			groupSuplaFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupSuplaFilename.Controls.Add(this.btnSuplaFilenameTest);
			groupSuplaFilename.Controls.Add(this.checkSuplaPadEpisode);
			groupSuplaFilename.Controls.Add(this.checkSuplaUseCustomFilename);
			groupSuplaFilename.Controls.Add(this.txtSuplaCustomFilename);
			groupSuplaFilename.Controls.Add(this.labelSuplaCustomFilename);
			groupSuplaFilename.Controls.Add(this.labelSuplaDefaultFilename);
			groupSuplaFilename.Controls.Add(this.txtSuplaDefaultFilename);
			groupSuplaFilename.Location = new System.Drawing.Point(3, 3);
			groupSuplaFilename.Name = "groupSuplaFilename";
			groupSuplaFilename.Size = new System.Drawing.Size(594, 156);
			groupSuplaFilename.TabIndex = 5;
			groupSuplaFilename.TabStop = false;
			groupSuplaFilename.Text = "Filename";

			btnSuplaFilenameTest.Location = new System.Drawing.Point(451, 79);
			btnSuplaFilenameTest.Name = "btnSuplaFilenameTest";
			btnSuplaFilenameTest.Size = new System.Drawing.Size(128, 23);
			btnSuplaFilenameTest.TabIndex = 8;
			btnSuplaFilenameTest.Text = "Filename editor...";
			btnSuplaFilenameTest.UseVisualStyleBackColor = true;
			btnSuplaFilenameTest.Click += new System.EventHandler(this.BtnSuplaFilenameTest_Click);

			checkSuplaPadEpisode.AutoSize = true;
			checkSuplaPadEpisode.Location = new System.Drawing.Point(14, 128);
			checkSuplaPadEpisode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkSuplaPadEpisode.Name = "checkSuplaPadEpisode";
			checkSuplaPadEpisode.Size = new System.Drawing.Size(171, 17);
			checkSuplaPadEpisode.TabIndex = 4;
			checkSuplaPadEpisode.Text = "Replace episodes 1-9 to 01-09";
			checkSuplaPadEpisode.UseVisualStyleBackColor = true;

			checkSuplaUseCustomFilename.AutoSize = true;
			checkSuplaUseCustomFilename.Location = new System.Drawing.Point(117, 81);
			checkSuplaUseCustomFilename.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkSuplaUseCustomFilename.Name = "checkSuplaUseCustomFilename";
			checkSuplaUseCustomFilename.Size = new System.Drawing.Size(111, 17);
			checkSuplaUseCustomFilename.TabIndex = 2;
			checkSuplaUseCustomFilename.Text = "Use custom name";
			checkSuplaUseCustomFilename.UseVisualStyleBackColor = true;

			txtSuplaCustomFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			txtSuplaCustomFilename.BackColor = System.Drawing.SystemColors.Window;
			txtSuplaCustomFilename.Location = new System.Drawing.Point(117, 53);
			txtSuplaCustomFilename.Name = "txtSuplaCustomFilename";
			txtSuplaCustomFilename.Size = new System.Drawing.Size(462, 20);
			txtSuplaCustomFilename.TabIndex = 1;

			labelSuplaCustomFilename.AutoSize = true;
			labelSuplaCustomFilename.Location = new System.Drawing.Point(11, 56);
			labelSuplaCustomFilename.Name = "labelSuplaCustomFilename";
			labelSuplaCustomFilename.Size = new System.Drawing.Size(74, 13);
			labelSuplaCustomFilename.TabIndex = 2;
			labelSuplaCustomFilename.Text = "Custom name:";

			labelSuplaDefaultFilename.AutoSize = true;
			labelSuplaDefaultFilename.Location = new System.Drawing.Point(11, 30);
			labelSuplaDefaultFilename.Name = "labelSuplaDefaultFilename";
			labelSuplaDefaultFilename.Size = new System.Drawing.Size(73, 13);
			labelSuplaDefaultFilename.TabIndex = 1;
			labelSuplaDefaultFilename.Text = "Default name:";

			txtSuplaDefaultFilename.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			txtSuplaDefaultFilename.BackColor = System.Drawing.SystemColors.ControlLight;
			txtSuplaDefaultFilename.Location = new System.Drawing.Point(117, 27);
			txtSuplaDefaultFilename.Name = "txtSuplaDefaultFilename";
			txtSuplaDefaultFilename.ReadOnly = true;
			txtSuplaDefaultFilename.Size = new System.Drawing.Size(462, 20);
			txtSuplaDefaultFilename.TabIndex = 0;
			txtSuplaDefaultFilename.Text = "%program% - %date% - %title%";

			SuplaParameters.Controls.Add(this.panelSuplaParameters);
			SuplaParameters.Location = new System.Drawing.Point(4, 22);
			SuplaParameters.Name = "SuplaParameters";
			SuplaParameters.Size = new System.Drawing.Size(600, 413);
			SuplaParameters.TabIndex = 51;
			SuplaParameters.Text = "SuplaParameters";
			SuplaParameters.UseVisualStyleBackColor = true;

			panelSuplaParameters.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelSuplaParameters.Controls.Add(this.groupBox4);
			panelSuplaParameters.Location = new System.Drawing.Point(0, 0);
			panelSuplaParameters.Name = "panelSuplaParameters";
			panelSuplaParameters.Size = new System.Drawing.Size(600, 413);
			panelSuplaParameters.TabIndex = 16;

			groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupBox4.Controls.Add(this.checkSuplaFfmpegUseCustom);
			groupBox4.Controls.Add(this.txtSuplaFfmpegCustom);
			groupBox4.Controls.Add(this.labelSuplaFfmpegCustomParameters);
			groupBox4.Controls.Add(this.labelSuplaFfmpegDefaultParameters);
			groupBox4.Controls.Add(this.txtSuplaFfmpegDefault);
			groupBox4.Location = new System.Drawing.Point(3, 3);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(594, 107);
			groupBox4.TabIndex = 0;
			groupBox4.TabStop = false;
			groupBox4.Text = "FFmpeg";

			checkSuplaFfmpegUseCustom.AutoSize = true;
			checkSuplaFfmpegUseCustom.Location = new System.Drawing.Point(117, 81);
			checkSuplaFfmpegUseCustom.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			checkSuplaFfmpegUseCustom.Name = "checkSuplaFfmpegUseCustom";
			checkSuplaFfmpegUseCustom.Size = new System.Drawing.Size(137, 17);
			checkSuplaFfmpegUseCustom.TabIndex = 2;
			checkSuplaFfmpegUseCustom.Text = "Use custom parameters";
			checkSuplaFfmpegUseCustom.UseVisualStyleBackColor = true;

			txtSuplaFfmpegCustom.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtSuplaFfmpegCustom.BackColor = System.Drawing.SystemColors.Window;
			txtSuplaFfmpegCustom.Location = new System.Drawing.Point(117, 53);
			txtSuplaFfmpegCustom.Name = "txtSuplaFfmpegCustom";
			txtSuplaFfmpegCustom.Size = new System.Drawing.Size(462, 20);
			txtSuplaFfmpegCustom.TabIndex = 1;

			labelSuplaFfmpegCustomParameters.AutoSize = true;
			labelSuplaFfmpegCustomParameters.Location = new System.Drawing.Point(11, 56);
			labelSuplaFfmpegCustomParameters.Name = "labelSuplaFfmpegCustomParameters";
			labelSuplaFfmpegCustomParameters.Size = new System.Drawing.Size(100, 13);
			labelSuplaFfmpegCustomParameters.TabIndex = 2;
			labelSuplaFfmpegCustomParameters.Text = "Custom parameters:";

			labelSuplaFfmpegDefaultParameters.AutoSize = true;
			labelSuplaFfmpegDefaultParameters.Location = new System.Drawing.Point(11, 30);
			labelSuplaFfmpegDefaultParameters.Name = "labelSuplaFfmpegDefaultParameters";
			labelSuplaFfmpegDefaultParameters.Size = new System.Drawing.Size(99, 13);
			labelSuplaFfmpegDefaultParameters.TabIndex = 1;
			labelSuplaFfmpegDefaultParameters.Text = "Default parameters:";

			txtSuplaFfmpegDefault.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			txtSuplaFfmpegDefault.BackColor = System.Drawing.SystemColors.ControlLight;
			txtSuplaFfmpegDefault.Location = new System.Drawing.Point(117, 27);
			txtSuplaFfmpegDefault.Name = "txtSuplaFfmpegDefault";
			txtSuplaFfmpegDefault.ReadOnly = true;
			txtSuplaFfmpegDefault.Size = new System.Drawing.Size(462, 20);
			txtSuplaFfmpegDefault.TabIndex = 0;
			txtSuplaFfmpegDefault.Text = "-y -i \"%link%\" -c copy \"%name%.mp3\"";

			SuplaBatch.Controls.Add(this.panelSuplaBatch);
			SuplaBatch.Location = new System.Drawing.Point(4, 22);
			SuplaBatch.Name = "SuplaBatch";
			SuplaBatch.Size = new System.Drawing.Size(600, 413);
			SuplaBatch.TabIndex = 52;
			SuplaBatch.Text = "SuplaBatch";
			SuplaBatch.UseVisualStyleBackColor = true;

			panelSuplaBatch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                |  System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			panelSuplaBatch.Controls.Add(this.groupSuplaBatch);
			panelSuplaBatch.Location = new System.Drawing.Point(0, 0);
			panelSuplaBatch.Name = "panelSuplaBatch";
			panelSuplaBatch.Size = new System.Drawing.Size(600, 413);
			panelSuplaBatch.TabIndex = 17;

			groupSuplaBatch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                |  System.Windows.Forms.AnchorStyles.Right)));
			groupSuplaBatch.Controls.Add(this.btnSuplaBatchRestore);
			groupSuplaBatch.Controls.Add(this.checkSuplaBatch);
			groupSuplaBatch.Controls.Add(this.txtSuplaBatch);
			groupSuplaBatch.Location = new System.Drawing.Point(3, 3);
			groupSuplaBatch.Name = "groupSuplaBatch";
			groupSuplaBatch.Size = new System.Drawing.Size(594, 250);
			groupSuplaBatch.TabIndex = 14;
			groupSuplaBatch.TabStop = false;
			groupSuplaBatch.Text = "Batch";
		}

	}
}
