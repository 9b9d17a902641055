using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FlickFetch
{
    /// <summary>
    /// Expands a file-name or tag template such as "%program% - &lt;%title% - &gt;%date%" with the
    /// values of one programme. The work is done by the main window's template helpers, so Main
    /// is set when the main window is built.
    /// </summary>
    public static class Tags
    {
        internal static FormMain Main;

        public static string ProcessString(string template, Dictionary<string, string> info)
        {
            return Main.ProcessTags(template, info);
        }
    }

    public partial class FormMain
    {
        /// <summary>
        /// A tag is a key of info in lower case between '%' marks. A tag with no value (unknown,
        /// null or empty) is removed with the text that belongs to it (RemoveTag), the others are
        /// replaced by their values, and then the "|alternative&gt;" parts and the remaining marks
        /// go (RemoveReplace, RemoveMarks). A null template gives null.
        /// </summary>
        internal string ProcessTags(string str, Dictionary<string, string> info)
        {
            if (str == null)
            {
                return null;
            }
            foreach (Match tag in Regex.Matches(str, "%([a-z0-9]+)%"))
            {
                string key = info.Keys.FirstOrDefault(k => k.ToLower() == tag.Groups[1].Value);
                if (key == null || string.IsNullOrEmpty(info[key]))
                {
                    str = RemoveTag(str, tag.Value);
                }
            }
            foreach (KeyValuePair<string, string> pair in info)
            {
                if (pair.Value != null)
                {
                    str = str.Replace("%" + pair.Key.ToLower() + "%", pair.Value);
                }
            }
            return RemoveMarks(RemoveReplace(str));
        }
    }
}
