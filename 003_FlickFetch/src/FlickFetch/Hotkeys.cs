using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FlickFetch
{
    /// <summary>
    /// Converts hotkeys between their two forms. The value list is the Keys values of the pressed
    /// keys, modifiers first, separated by commas ("131072,65536,83"); the key list is their names
    /// joined by " + " ("Control + Shift + S"), as the settings list shows and stores it in the
    /// second field of a Hotkey&lt;n&gt; value.
    /// </summary>
    public static class Hotkeys
    {
        private static readonly Keys[] modifierKeys = { Keys.Control, Keys.Shift, Keys.Alt };

        public static string ValueListToKeyList(string valueList)
        {
            if (String.IsNullOrEmpty(valueList))
                return "";
            return String.Join(" + ", valueList.Split(',').Select(value => ((Keys)Int32.Parse(value)).ToString()));
        }

        public static string KeyListToValueList(string keyList)
        {
            if (String.IsNullOrEmpty(keyList))
                return "";
            return String.Join(",", SplitKeyList(keyList).Select(name => ((int)Enum.Parse(typeof(Keys), name)).ToString()));
        }

        /// <summary>
        /// The key without modifiers, as its Keys name ("S").
        /// </summary>
        public static string GetHotkeyKey(string keyList)
        {
            return SplitKeyList(keyList).LastOrDefault(name => !modifierKeys.Any(m => m.ToString() == name));
        }

        /// <summary>
        /// The modifiers as KeyEventArgs.Modifiers shows them ("Shift, Control"); null when none.
        /// </summary>
        public static string GetHotkeyModifiers(string keyList)
        {
            Keys modifiers = Keys.None;
            foreach (string name in SplitKeyList(keyList))
            {
                foreach (Keys m in modifierKeys)
                {
                    if (m.ToString() == name)
                        modifiers |= m;
                }
            }
            if (modifiers == Keys.None)
                return null;
            return modifiers.ToString();
        }

        /// <summary>
        /// The modifiers as KeyPressedEventArgs.Modifier shows them ("Control, Shift"); null when
        /// none.
        /// </summary>
        public static string GetHotkeyModifiersGlobal(string keyList)
        {
            string mod = GetHotkeyModifiers(keyList);
            if (mod == null)
                return null;
            return ((ModifierKeys)GetGlobalHotkeyModNumber(mod)).ToString();
        }

        /// <summary>
        /// Turns GetHotkeyModifiers text into the ModifierKeys number RegisterHotKey takes.
        /// </summary>
        public static int GetGlobalHotkeyModNumber(string mod)
        {
            int number = 0;
            if (mod.Contains("Alt"))
                number |= (int)ModifierKeys.Alt;
            if (mod.Contains("Control"))
                number |= (int)ModifierKeys.Control;
            if (mod.Contains("Shift"))
                number |= (int)ModifierKeys.Shift;
            return number;
        }

        private static IEnumerable<string> SplitKeyList(string keyList)
        {
            return (keyList ?? "").Split(new[] { " + " }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>
    /// The actions a hotkey can run: the stored action name and its shown name in each language.
    /// </summary>
    public static class HotkeyActions
    {
        private static readonly string[,] actions =
        {
            { "Activate", "Activate window", "Aktivoi ikkuna" },
            { "ProgramList", "Program list", "Ohjelmalista" },
            { "Scheduler", "Scheduler", "Ajastin" },
            { "Settings", "Settings", "Asetukset" },
            { "Search", "Search", "Hae" },
            { "Paste&Download", "Paste & Download", "Liitä ja lataa" },
            { "OpenDownloadFolder", "Open download folder", "Avaa latauskansio" },
            { "AddToProgramList", "Add to program list", "Lisää ohjelmalistaan" }
        };

        public static string GetName(string action, string language)
        {
            for (int i = 0; i < actions.GetLength(0); i++)
            {
                if (actions[i, 0] == action)
                    return language == "Suomi" ? actions[i, 2] : actions[i, 1];
            }
            return action;
        }

        /// <summary>
        /// The stored action name for a name shown in either language.
        /// </summary>
        public static string GetAction(string name)
        {
            for (int i = 0; i < actions.GetLength(0); i++)
            {
                if (actions[i, 1] == name || actions[i, 2] == name)
                    return actions[i, 0];
            }
            return name;
        }

        /// <summary>
        /// The shown names of all actions in the given language, in list order.
        /// </summary>
        public static string[] GetNames(string language)
        {
            return Enumerable.Range(0, actions.GetLength(0)).Select(i => GetName(actions[i, 0], language)).ToArray();
        }
    }
}
