/*
 * Edits one named filter preset: three date conditions (last checked, found and changed), each
 * with an optional "less than" and "more than" day count. The caller sets PresetFile, SetLang,
 * EditMode and Preset before showing the dialog, because the Load handler reads all of them. Load
 * translates the labels, then reads the preset file, fills the controls from the line whose first
 * field matches Preset, and gathers the other names. OK writes the edited line back and exposes
 * the new name through Preset and Result.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace FlickFetch
{
	public partial class FormAddPreset : Form
	{
		string preset;
		bool editMode;
		string setLang;
		string cfgFile;
		string presetFile;
		string oldName;
		DialogResult result;
		/// <summary>
		/// Each entry is one file line of 13 '|'-separated fields: name, then six checkbox/number
		/// pairs.
		/// </summary>
		List<string> presets = new List<string>();
		/// <summary>
		/// Names of every preset except the one being edited, so renaming to an existing name is
		/// blocked but keeping the current name is allowed.
		/// </summary>
		List<string> names = new List<string>();

		public FormAddPreset()
		{
			InitializeComponent();
			addLines();
		}

		public string Preset
		{
			get { return preset; }
			set { preset = value; }
		}

		public DialogResult Result
		{
			get { return result; }
		}

		public bool EditMode
		{
			get { return editMode; }
			set { editMode = value; }
		}

		public string SetLang
		{
			set { setLang = value; }
		}

		public string CfgFile
		{
			set { cfgFile = value; }
		}

		public string PresetFile
		{
			set { presetFile = value; }
		}

		/// <summary>
		/// Picks the Finnish text only when SetLang is exactly "Suomi"; any other value, including
		/// null, gives English.
		/// </summary>
		string s(string en, string fi)
		{
			if (setLang == "Suomi")
				return fi;
			return en;
		}

		/// <summary>
		/// Maps the form's DPI to a multiplier, e.g. at 120 DPI scale(51) returns (int)(51 * 1.25)
		/// = 63; unlisted DPIs keep factor 1.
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

		void addLines()
		{
			line(panel1.Height, AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
			// Draws the second separator 51 scaled pixels above the bottom edge, anchored to the
			// bottom so it stays above the buttons.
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
			l.BringToFront();
		}

		void FormAddPreset_Load(object sender, EventArgs e)
		{
			// Captured before loading so savePresets can find the original line after the user
			// renames the preset.
			oldName = preset;
			Text = s("Filters", "Suodattimet");
			if (editMode)
				labelTopic.Text = s("Modify filter", "Muokkaa suodatinta");
			else
				labelTopic.Text = s("Add filter", "Lisää suodatin");
			labelName.Text = s("Name:", "Nimi:");
			btnCancel.Text = s("Cancel", "Peruuta");
			groupLastChecked.Text = s("Last checked", "Viimeksi tarkistettu");
			groupLastFound.Text = s("Last found", "Viimeksi löydetty");
			groupLastChanged.Text = s("Last modified", "Viimeksi muokattu");
			checkLastChangedLess.Text = checkLastCheckedLess.Text = checkLastFoundLess.Text = s("Less than", "Vähemmän kuin");
			checkLastChangedMore.Text = checkLastCheckedMore.Text = checkLastFoundMore.Text = s("More than", "Enemmän kuin");
			labelLastChangedLess.Text = labelLastCheckedLess.Text = labelLastFoundLess.Text = s("days ago", "päivää sitten");
			labelLastChangedMore.Text = labelLastCheckedMore.Text = labelLastFoundMore.Text = s("days ago", "päivää sitten");
			loadPresets();
			// An empty name, such as when no line matched in add mode, must not be saved.
			if (txtPreset.Text == "")
				btnOk.Enabled = false;
		}

		void loadPresets()
		{
			try
			{
				if (File.Exists(presetFile))
					presets = File.ReadAllLines(presetFile).ToList();
				foreach (string set in presets)
				{
					List<string> settings = set.Split('|').ToList();
					// A line with fewer than 13 fields or an unparsable value throws here, and the
					// catch below stops reading the remaining lines.
					if (settings[0] == preset)
					{
						txtPreset.Text = settings[0];
						checkLastCheckedLess.Checked = Convert.ToBoolean(settings[1]);
						numericLastCheckedLess.Value = Convert.ToInt32(settings[2]);
						checkLastCheckedMore.Checked = Convert.ToBoolean(settings[3]);
						numericLastCheckedMore.Value = Convert.ToInt32(settings[4]);
						checkLastFoundLess.Checked = Convert.ToBoolean(settings[5]);
						numericLastFoundLess.Value = Convert.ToInt32(settings[6]);
						checkLastFoundMore.Checked = Convert.ToBoolean(settings[7]);
						numericLastFoundMore.Value = Convert.ToInt32(settings[8]);
						checkLastChangedLess.Checked = Convert.ToBoolean(settings[9]);
						numericLastChangedLess.Value = Convert.ToInt32(settings[10]);
						checkLastChangedMore.Checked = Convert.ToBoolean(settings[11]);
						numericLastChangedMore.Value = Convert.ToInt32(settings[12]);
					}
					else
						names.Add(settings[0]);
				}
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
		}

		void savePresets()
		{
			try
			{
				// '|' is stripped from the name, since it would shift every following field.
				string set = txtPreset.Text.Replace("|", "") + "|" + checkLastCheckedLess.Checked.ToString()
							+ "|" + numericLastCheckedLess.Value.ToString() + "|" + checkLastCheckedMore.Checked.ToString()
							+ "|" + numericLastCheckedMore.Value.ToString() + "|" + checkLastFoundLess.Checked.ToString()
							+ "|" + numericLastFoundLess.Value.ToString() + "|" + checkLastFoundMore.Checked.ToString()
							+ "|" + numericLastFoundMore.Value.ToString() + "|" + checkLastChangedLess.Checked.ToString()
							+ "|" + numericLastChangedLess.Value.ToString() + "|" + checkLastChangedMore.Checked.ToString()
							+ "|" + numericLastChangedMore.Value.ToString();
				if (editMode)
				{
					for (int i = 0; i < presets.Count; i++)
					{
						List<string> settings = presets[i].Split('|').ToList();
						// Every line still carrying the old name is replaced, so duplicates in the
						// file all become the new line.
						if (settings[0] == oldName)
							presets[i] = set;
					}
				}
				else
					presets.Add(set);
				// The whole file is rewritten in sorted order, not appended.
				presets.Sort();
				File.WriteAllLines(presetFile, presets);
			}
			catch (Exception ex)
			{
				Log.AddError(ex.Message, ex.StackTrace);
			}
		}

		void btnOk_Click(object sender, EventArgs e)
		{
			savePresets();
			preset = txtPreset.Text;
			result = DialogResult.OK;
			Close();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			result = DialogResult.Cancel;
			Close();
		}

		void txtPreset_TextChanged(object sender, EventArgs e)
		{
			// The duplicate check is exact and case-sensitive.
			if (txtPreset.Text == "" || (names.Contains(txtPreset.Text)))
				btnOk.Enabled = false;
			else
				btnOk.Enabled = true;
		}
	}
}
