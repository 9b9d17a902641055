/*
 * Collects a program name, address and download folder in a dialog and, for Areena addresses,
 * keeps an optional "?q=" quality suffix in the address in step with five bitrate spinners and
 * five resolution radio buttons. The caller sets the properties, then Load localizes the texts and
 * copies them into the boxes. Shown loads the quality values, either parsed from the address or
 * from saved settings, and then sets the loaded flag. After that, quality edits rewrite the suffix
 * through checkCustomQuality and address edits parse it back through parseQualityFromAddress. OK
 * normalizes the address, looks up a blank name, rejects duplicates through the owning
 * FormProgramList, and writes the result into that form's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Globalization;

namespace FlickFetch
{
    public partial class FormAddProgram : Form
    {
        /// <summary>
        /// Owning list form: it answers the duplicate check and receives the accepted name, address
        /// and folder.
        /// </summary>
        readonly FormProgramList formProgramList;
        private string program;
        private string address;
        private string folder;
        private bool editMode;
        /// <summary>
        /// Only the exact value "Suomi" makes s() return Finnish; null or any other value gives
        /// English.
        /// </summary>
        private string setLang;
        /// <summary>
        /// Copied into settings on Load, before Shown reads any saved quality values.
        /// </summary>
        private string cfgFile;
        /// <summary>
        /// Hint text restored whenever the name box becomes blank; reset in Load so it holds the
        /// localized wording.
        /// </summary>
        string nameEmpty;
        /// <summary>
        /// Stays false until the end of Shown, so that spinner and radio changes made while filling
        /// the form do not rewrite the address suffix.
        /// </summary>
        bool loaded;
        /// <summary>
        /// Supplies the default bitrates and resolution when the address carries no "?q=" suffix.
        /// </summary>
        private Settings settings = new Settings();

        /// <summary>
        /// The caller sets these before showing the dialog; the edited values go back through
        /// formProgramList, not through these properties.
        /// </summary>
        public string Program { get { return program; } set { program = value; } }
        public string Address { get { return address; } set { address = value; } }
        public string Folder { get { return folder; } set { folder = value; } }
        public bool EditMode { get { return editMode; } set { editMode = value; } }
        public string SetLang { set { setLang = value; } }
        public string CfgFile { set { cfgFile = value; } }

        /// <summary>
        /// InitializeComponent must run first because addLines reads panel1 and ClientRectangle;
        /// nameEmpty starts as the designer hint text.
        /// </summary>
        public FormAddProgram(FormProgramList temp)
        {
            InitializeComponent();
            this.formProgramList = temp;
            addLines();
            nameEmpty = labelInfo.Text;
        }

        private string s(string en, string fi)
        {
            if (this.setLang == "Suomi")
            {
                return fi;
            }
            return en;
        }

        /// <summary>
        /// Converts a size designed at 96 DPI by reading AutoScaleDimensions.Height: 120, 144 and
        /// 192 give factors 1.25, 1.5 and 2, and any other value gives 1. For example scale(555) at
        /// 144 is 832.5, truncated to 832.
        /// </summary>
        private int scale(int i)
        {
            int curr = (int)this.AutoScaleDimensions.Height;
            double factor = 1;
            if (curr == 120)
            {
                factor = 1.25;
            }
            else if (curr == 144)
            {
                factor = 1.5;
            }
            else if (curr == 192)
            {
                factor = 2;
            }
            return (int)(i * factor);
        }

        /// <summary>
        /// Draws one rule under the header panel and one 51 scaled pixels above the bottom edge,
        /// above the OK/Cancel row.
        /// </summary>
        private void addLines()
        {
            line(panel1.Height, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            line(this.ClientRectangle.Height - scale(51), AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }

        /// <summary>
        /// A 2-pixel-high label with a Fixed3D border serves as a horizontal rule; BringToFront
        /// keeps it drawn over neighbouring controls.
        /// </summary>
        private void line(int top, AnchorStyles a)
        {
            Label l = new Label();
            l.Top = top;
            l.Left = 0;
            l.AutoSize = false;
            l.Height = 2;
            l.Width = panel1.Width + 1;
            l.BorderStyle = BorderStyle.Fixed3D;
            l.Anchor = a;
            this.Controls.Add(l);
            l.BringToFront();
        }

        private void FormAddProgram_Load(object sender, EventArgs e)
        {
            if (this.cfgFile != null)
            {
                this.settings.CfgFile = this.cfgFile;
            }
            this.Text = s("Programs", "Ohjelmat");
            labelName.Text = s("Name:", "Nimi:");
            labelAddress.Text = s("Address:", "Osoite:");
            this.labelFolder.Text = s("Folder:", "Kansio:");
            btnCancel.Text = s("Cancel", "Peruuta");
            labelInfo.Text = s("Program name will be retrieved automatically if left blank.", "Ohjelman nimi haetaan automaattisesti jos se jätetään tyhjäksi.");
            nameEmpty = labelInfo.Text;
            checkUseCustomQualityAreena.Text = s("Use custom quality settings (Areena only)", "Käytä muokattuja laatuasetuksia (vain Areena)");
            groupCustomQualityAreena.Text = s("Quality settings (Areena only)", "Laatuasetukset (vain Areena)");
            labelAreenaResolution.Text = s("Maximum resolution:", "Suurin resoluutio:");
            labelAreenaBitrate.Text = s("Maximum bitrate:", "Suurin bittinopeus:");
            if (!editMode)
            {
                labelTopic.Text = s("Add program", "Lisää ohjelma");
            }
            else
            {
                labelTopic.Text = s("Modify program", "Muokkaa ohjelmaa");
            }
            btnGetSearchString.Text = s("Modify search string...", "Muokkaa hakulauseketta...");
            // Setting these boxes raises their TextChanged handlers, so the quality checkbox and
            // the hint label update here too.
            txtProgram.Text = program;
            txtAddress.Text = address;
            txtFolder.Text = folder;
            // A name that is only whitespace still counts as blank, so the hint stays.
            if (this.txtProgram.Text.Trim().Length > 0)
            {
                labelInfo.Text = "";
            }
            // Sizes the form from the checkbox alone; checkCustomQuality would hide the group here
            // because loaded is still false.
            checkHeight();
        }

        private void FormAddProgram_Shown(object sender, EventArgs e)
        {
            // Places the caret at the end of the address.
            this.txtAddress.Select(this.txtAddress.TextLength, 0);
            this.txtAddress.Focus();
            // If only address is given quickly confirm
            if (txtAddress.Text != "" && txtProgram.Text == "")
            {
                // With the name blank, this runs the name-lookup branch of btnOk_Click, which
                // fills in the name but does not close the dialog.
                btnOk.PerformClick();
            }

            // A suffix already in the address takes priority; otherwise the saved settings are
            // used, with defaults of 5000/3000/2000/1000/1000 kbps and 1080 selected.
            if (this.txtAddress.Text.Contains("?q="))
            {
                this.parseQualityFromAddress();
            }
            else
            {
                numericAreenaQualityBitrate1080.Value = settings.LoadSetting("AreenaQualityBitrate1080", "int", "5000");
                numericAreenaQualityBitrate720.Value = settings.LoadSetting("AreenaQualityBitrate720", "int", "3000");
                numericAreenaQualityBitrate576.Value = settings.LoadSetting("AreenaQualityBitrate576", "int", "2000");
                numericAreenaQualityBitrate480.Value = settings.LoadSetting("AreenaQualityBitrate480", "int", "1000");
                numericAreenaQualityBitrate360.Value = settings.LoadSetting("AreenaQualityBitrate360", "int", "1000");
                radioAreenaQualityResolution1080.Checked = settings.LoadSetting("AreenaQualityResolution1080Checked", "bool", "true");
                radioAreenaQualityResolution720.Checked = settings.LoadSetting("AreenaQualityResolution720Checked", "bool", "false");
                radioAreenaQualityResolution576.Checked = settings.LoadSetting("AreenaQualityResolution576Checked", "bool", "false");
                radioAreenaQualityResolution480.Checked = settings.LoadSetting("AreenaQualityResolution480Checked", "bool", "false");
                radioAreenaQualityResolution360.Checked = settings.LoadSetting("AreenaQualityResolution360Checked", "bool", "false");
            }
            // Set before the final call so that checkCustomQuality may now rebuild the suffix and
            // resize the form.
            this.loaded = true;
            this.checkCustomQuality();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string msg1 = s("Address not defined.", "Osoitetta ei ole määritelty.");
            string msg2 = s("Program is already on list.", "Ohjelma on jo listalla.");
            string caption0 = s("Programs", "Ohjelmat");

            string msg3 = s("Retrieving program name...", "Etsitään ohjelman nimeä...");
            string msg4 = s("Program name not found.", "Ohjelman nimeä ei löydy.");

            // For yle.fi addresses, Areena.GetMainAddress shortens the address and the query is
            // re-attached. Splitting on '?' keeps only the text between the first and the second
            // '?'.
            if (txtAddress.Text != "")
            {
                if(txtAddress.Text.Contains("yle.fi"))
                {
                    this.btnOk.Enabled = false;
                    string strippedAddress = Areena.GetMainAddress(txtAddress.Text);
                    if (strippedAddress.Contains("yle.fi"))
                    {

                        string[] split = txtAddress.Text.Split(new[] {'?'});
                        if (split.Length > 1)
                        {
                            txtAddress.Text = strippedAddress + "?" + split[1];
                        }
                        else
                        {
                            txtAddress.Text = strippedAddress;
                        }
                    }
                    this.btnOk.Enabled = true;
                }
            }

            // The chain decides the outcome: an empty address warns, a blank name triggers a
            // lookup and leaves the dialog open, a duplicate warns, and only the last case accepts
            // and closes.
            if (txtAddress.Text == "")
            {
                MessageBox.Show(msg1, caption0, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (txtProgram.Text == "")
            {
                bool status = false;
                btnOk.Enabled = false;
                labelInfo.Text = msg3;
                // Lets the "Retrieving" text paint before the blocking network fetch.
                System.Windows.Forms.Application.DoEvents();

                try
                {
                    if (txtAddress.Text.Contains("yle.fi"))
                    {
                        // Older v3 tv/radio addresses are rewritten into the "1-" form before the
                        // main address is taken.
                        txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/tv/", "areena.yle.fi/1-");
                        txtAddress.Text = txtAddress.Text.Replace("areena-v3.yle.fi/radio/", "areena.yle.fi/1-");
                        // The "?q=" quality suffix is kept after the main address.
                        string quality = Regex.Match(txtAddress.Text, "(.*)(\\?q=.+)").Groups[2].Value;
                        // The suffix is removed before GetMainAddress and appended again
                        // afterwards. For example "...?q=1080:5000,selected:1080" yields quality
                        // "?q=1080:5000,selected:1080".
                        string mainAddress = Areena.GetMainAddress(Regex.Replace(txtAddress.Text, @"(\?q=)(.+)", ""));
                        txtAddress.Text = mainAddress + quality;

                        Dictionary<string, string> output = Areena.Fetch(mainAddress, null, 0, true, false);
                        if (txtProgram.Text == "")
                        {
                            txtProgram.Text = "Areena - " + output["Program"];
                        }
                        status = true;
                    }
                    else if (txtAddress.Text.Contains("areena:") || txtAddress.Text.Contains("areenatv:") || txtAddress.Text.Contains("areenaradio:") || txtAddress.Text.Contains("areenaswe:") || txtAddress.Text.Contains("areenatvswe:") || txtAddress.Text.Contains("areenaradioswe:"))
                    {
                        // Keyword entries need no network. Every known prefix is removed and the
                        // rest is title-cased, so "areena: uutiset" becomes "Areena - Uutiset".
                        TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
                        string temp = txtAddress.Text.Replace("areena:", "").Replace("areenatv:", "").Replace("areenaradio:", "").Replace("areenaswe:", "").Replace("areenatvswe:", "").Replace("areenaradioswe:", "").Trim();
                        txtProgram.Text = "Areena - " + textInfo.ToTitleCase(temp);
                        status = true;
                    }
                    else if (txtAddress.Text.Contains("ruutu:"))
                    {
                        TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
                        string temp = txtAddress.Text.Replace("ruutu:", "").Trim();
                        txtProgram.Text = "Ruutu - " + textInfo.ToTitleCase(temp);
                        status = true;
                    }
                    else if (txtAddress.Text.Contains("ruutu.fi"))
                    {
                        txtAddress.Text = Ruutu.GetMainAddress(txtAddress.Text);
                        txtProgram.Text = "Ruutu - " + Ruutu.GetName(txtAddress.Text);
                        status = true;
                    }
                }
                catch (Exception ex)
                {
                    Log.AddError(ex.Message, ex.StackTrace);
                }

                if (status)
                {
                    labelInfo.Text = "";
                }
                else
                {
                    labelInfo.Text = msg4;
                }
                btnOk.Enabled = true;
            }
            else if (this.formProgramList.ProgramExist(txtProgram.Text, txtAddress.Text, this.EditMode))
            {
                MessageBox.Show(msg2, caption0, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The result goes back by writing the owner's fields directly before Close.
                formProgramList.Program = txtProgram.Text;
                formProgramList.Address = txtAddress.Text;
                formProgramList.Folder = txtFolder.Text;
                Close();
            }
        }

        private void txtProgram_TextChanged(object sender, EventArgs e)
        {
            if (this.txtProgram.Text.Trim().Length == 0)
            {
                labelInfo.Text = nameEmpty;
            }
            else
            {
                labelInfo.Text = "";
            }
        }

        /// <summary>
        /// Shared by the name and address boxes; a typed '|' or '*' is dropped by marking the key
        /// handled.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '|' || e.KeyChar == '*')
            {
                // Illegal character
                e.Handled = true;
            }
        }

        private void txtFolder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '|')
            {
                // Illegal character
                e.Handled = true;
            }

            // A typed '/' becomes a backslash, and AppendText always adds it at the end of the
            // text, wherever the caret is.
            if (e.KeyChar == '/')
            {
                txtFolder.AppendText(@"\");
                e.Handled = true;
            }
        }

        private void checkUseCustomQualityAreena_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking removes the "?q=" suffix; checkCustomQuality then hides the group and
            // shrinks the form.
            if (this.checkUseCustomQualityAreena.Checked == false)
            {
                this.txtAddress.Text = System.Text.RegularExpressions.Regex.Replace(this.txtAddress.Text, @"(\?q=)(.+)", "");
            }
            this.checkCustomQuality();
        }

        /// <summary>
        /// Wired to all five spinners and all five radio buttons.
        /// </summary>
        private void AreenaQualityChanged(object sender, EventArgs e)
        {
            this.checkCustomQuality();
        }

        private void parseQualityFromAddress()
        {
            if (this.txtAddress.Text.Contains("?q="))
            {
                if (this.txtAddress.Text.Contains("areena") || this.txtAddress.Text.Contains("arenan"))
                {
                    // Setting Checked raises CheckedChanged only when the value actually changes,
                    // which in turn calls checkCustomQuality.
                    this.checkUseCustomQualityAreena.Checked = true;
                }
            }

            if (this.txtAddress.Text.Contains("?q="))
            {
                if (this.txtAddress.Text.Contains("areena") || this.txtAddress.Text.Contains("arenan"))
                {
                    try
                    {
                        // The greedy (.*) makes group 3 everything after the last "?q=". From
                        // "?q=1080:5000,720:3000,selected:720" the code reads 5000, 3000 and
                        // resolution 720, and keys that are missing parse to 0.
                        string quality = Regex.Match(this.txtAddress.Text, @"(.*)(\?q=)(.+)").Groups[3].Value;

                        int val1080 = 0;
                        int val720 = 0;
                        int val576 = 0;
                        int val480 = 0;
                        int val360 = 0;
                        int valResolution = 0;
                        int.TryParse(Regex.Match(quality, @"1080:(\d+)").Groups[1].Value, out val1080);
                        int.TryParse(Regex.Match(quality, @"720:(\d+)").Groups[1].Value, out val720);
                        int.TryParse(Regex.Match(quality, @"576:(\d+)").Groups[1].Value, out val576);
                        int.TryParse(Regex.Match(quality, @"480:(\d+)").Groups[1].Value, out val480);
                        int.TryParse(Regex.Match(quality, @"360:(\d+)").Groups[1].Value, out val360);
                        int.TryParse(Regex.Match(quality, @"selected:(\d+)").Groups[1].Value, out valResolution);
                        // Zero means absent, so that spinner keeps its value. A value above the
                        // spinner Maximum of 9999 makes the assignment throw, and the exception is
                        // caught and logged below.
                        if (val1080 > 0)
                        {
                            this.numericAreenaQualityBitrate1080.Value =  val1080;
                        }
                        if (val720 > 0)
                        {
                            this.numericAreenaQualityBitrate720.Value =  val720;
                        }
                        if (val576 > 0)
                        {
                            this.numericAreenaQualityBitrate576.Value =  val576;
                        }
                        if (val480 > 0)
                        {
                            this.numericAreenaQualityBitrate480.Value =  val480;
                        }
                        if (val360 > 0)
                        {
                            this.numericAreenaQualityBitrate360.Value =  val360;
                        }
                        // A selected value other than the five listed resolutions leaves the radio
                        // buttons unchanged.
                        if (valResolution > 0)
                        {
                            if (valResolution == 1080)
                            {
                                this.radioAreenaQualityResolution1080.Checked =  true;
                            }
                            else if (valResolution == 720)
                            {
                                this.radioAreenaQualityResolution720.Checked =  true;
                            }
                            else if (valResolution == 576)
                            {
                                this.radioAreenaQualityResolution576.Checked =  true;
                            }
                            else if (valResolution == 480)
                            {
                                this.radioAreenaQualityResolution480.Checked =  true;
                            }
                            else if (valResolution == 360)
                            {
                                this.radioAreenaQualityResolution360.Checked =  true;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Log.AddError(exc.Message, exc.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Before loaded is set, or while the checkbox is clear, this only hides the group and
        /// shrinks the form.
        /// </summary>
        private void checkCustomQuality()
        {
            if (this.checkUseCustomQualityAreena.Checked && this.loaded)
            {
                this.groupCustomQualityAreena.Visible = true;
                this.Height = this.scale(555);

                // Using the Shown defaults with 1080 checked, this builds
                // "?q=1080:5000,720:3000,576:2000,480:1000,360:1000,selected:1080"; if no radio is
                // checked, no selected part is added.
                string quality = "?q=" + "1080:" + this.numericAreenaQualityBitrate1080.Value.ToString() + ","
                                       + "720:" + this.numericAreenaQualityBitrate720.Value.ToString() + ","
                                       + "576:" + this.numericAreenaQualityBitrate576.Value.ToString() + ","
                                       + "480:" + this.numericAreenaQualityBitrate480.Value.ToString() + ","
                                       + "360:" + this.numericAreenaQualityBitrate360.Value.ToString();
                if (this.radioAreenaQualityResolution1080.Checked)
                {
                    quality += ",selected:1080";
                }
                else if (this.radioAreenaQualityResolution720.Checked)
                {
                    quality += ",selected:720";
                }
                else if (this.radioAreenaQualityResolution576.Checked)
                {
                    quality += ",selected:576";
                }
                else if (this.radioAreenaQualityResolution480.Checked)
                {
                    quality += ",selected:480";
                }
                else if (this.radioAreenaQualityResolution360.Checked)
                {
                    quality += ",selected:360";
                }

                // Each of the two assignments raises TextChanged and reparses the address. The
                // spinners and radios get back their current values, which raise no further change
                // events, so the cycle stops.
                this.txtAddress.Text = System.Text.RegularExpressions.Regex.Replace(this.txtAddress.Text, @"(\?q=)(.+)", "");
                this.txtAddress.Text += quality;
            }
            else
            {
                this.groupCustomQualityAreena.Visible = false;
                this.Height = this.scale(317);
            }
        }

        /// <summary>
        /// Same sizing as checkCustomQuality but without the loaded check or any address rewrite;
        /// Load uses it.
        /// </summary>
        private void checkHeight()
        {
            if (this.checkUseCustomQualityAreena.Checked)
            {
                this.groupCustomQualityAreena.Visible = true;
                this.Height = this.scale(555);
            }
            else
            {
                this.groupCustomQualityAreena.Visible = false;
                this.Height = this.scale(317);
            }
        }

        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
            // Unlike parseQualityFromAddress, this test ignores case. Clearing the checkbox for
            // non-Areena addresses strips the suffix through its CheckedChanged handler.
            if (this.txtAddress.Text.ToLower().Contains("areena") || this.txtAddress.Text.ToLower().Contains("arenan"))
            {
                this.checkUseCustomQualityAreena.Enabled = true;
            }
            else
            {
                this.checkUseCustomQualityAreena.Checked = false;
                this.checkUseCustomQualityAreena.Enabled = false;
            }
            // The search-string editor is offered only for addresses that are not http or https.
            if (this.txtAddress.Text.ToLower().Contains("http:") || this.txtAddress.Text.ToLower().Contains("https:"))
            {
                this.btnGetSearchString.Enabled = false;
            }
            else
            {
                this.btnGetSearchString.Enabled = true;
            }
            this.parseQualityFromAddress();
        }

        private void btnGetSearchString_Click(object sender, EventArgs e)
        {
            // The result is read from f.Result rather than from the ShowDialog return value, and a
            // null Search leaves the address unchanged.
            FormSearch f = new FormSearch();
            f.TextTopic = s("Search", "Haku");
            f.TextName = s("Modify search string", "Muokkaa hakulauseketta");
            f.TextCancel = s("Cancel", "Peruuta");
            f.SetLang = setLang;
            f.SearchString = this.txtAddress.Text;
            f.ShowDialog();
            if (f.Result == DialogResult.OK)
            {
                if (f.Search != null)
                {
                    // Assigning the address raises TextChanged, so the quality settings are parsed
                    // again.
                    this.txtAddress.Text = f.Search;
                }
            }
            f.Dispose();

        }
    }
}
