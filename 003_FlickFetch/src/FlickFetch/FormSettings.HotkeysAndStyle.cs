/*
 * Loads the hotkey list view from numbered "Hotkey" settings, each a pipe-separated string whose
 * first field is an action shown by name in the selected language and whose other fields become
 * subitems. A helper turns Finnish font style words into English ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {
        private void readHotkeys()
        {
            try
            {
                lstHotkeys.Items.Clear();
                lstHotkeys.BeginUpdate();
                // With no stored count this is 0, leaving the list empty.
                int hotkeyCount = settings.GetSetting("HotkeyCount", "int", "0");
                for (int i = 0; i < hotkeyCount; i++)
                {
                    List<string> values = settings.GetSetting("Hotkey" + i).Split('|').ToList();
                    ListViewItem item = new ListViewItem(HotkeyActions.GetName(values[0], comboLanguage.Text));
                    bool first = true;
                    foreach (string value in values)
                    {
                        // The first field already became the item text, so only later fields are
                        // added.
                        if (!first)
                            item.SubItems.Add(value);
                        first = false;
                    }
                    lstHotkeys.Items.Add(item);
                }
                lstHotkeys.EndUpdate();
                oldHotkeyCount = hotkeyCount;
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
        }
        private string saveStyle(string text)
        {
            // For example, "Lihavoitu Kursivoitu" becomes "Bold Italic".
            return text.Replace("Lihavoitu", "Bold").Replace("Normaali", "Normal").Replace("Kursivoitu", "Italic");
        }
    }
}
