/*
 * Translates English font-style words in a string to Finnish when the language box shows "Suomi",
 * otherwise returning the text unchanged.
 */
using System;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {
        private string readStyle(string text)
        {
            if (comboLanguage.Text == "Suomi")
            {
                // Case-sensitive and applied to every occurrence, so "Bold, Italic" becomes
                // "Lihavoitu, Kursivoitu".
                return text.Replace("Bold", "Lihavoitu")
                           .Replace("Normal", "Normaali")
                           .Replace("Italic", "Kursivoitu");
            }

            return text;
        }
    }
}
