/*
 * Keeps a record of fetched addresses in a text file with one entry per line, in the form "address
 * | name | timestamp". The whole file is read when the object is built and rewritten whole by Save
 * after each Add or Remove that changes something. Check and Remove decide matches the same way.
 * Lines containing ".yle.fi/" match on an ID taken from the last path segment of the address.
 * Other lines match on the name, shortened to its season and episode part, or on the address when
 * no such part exists. GetName builds a display title from the metadata that Ruutu or Areena
 * return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace FlickFetch
{
    class Database
    {
        readonly string file;
        private List<string> database;

        public Database(string file)
        {
            this.file = file;
            // A missing file starts an empty list, and the file is only created on the first Save.
            database = File.Exists(file) ? File.ReadAllLines(file).ToList<string>() : new List<string>();
        }

        /// <summary>
        /// Returns null for addresses that are neither ruutu.fi nor yle.fi, and for any exception
        /// thrown by the fetch or by a missing dictionary key. For example, Program "X", Season
        /// "3", Episode "12" and a null Title give "X - Kausi 03 - Jakso 12".
        /// </summary>
        public string GetName(string address)
        {
            try
            {
                if (address.ToLower().Contains("ruutu.fi/"))
                {
                    Dictionary<string, string> title = Ruutu.Fetch(address, 0, true);
                    string restitle = title["Program"];
                    if (title["Season"] != null)
                        restitle = restitle + " - Kausi " + title["Season"].PadLeft(2, '0');
                    if (title["Episode"] != null)
                        restitle = restitle + " - Jakso " + title["Episode"].PadLeft(2, '0');
                    if (title["Title"] != null)
                        restitle = restitle + " - " + title["Title"];

                    return restitle;
                }
                else if (address.ToLower().Contains("yle.fi/"))
                {
                    Dictionary<string, string> title = Areena.Fetch(address, null, 0, true, false);

                    string restitle = title["Program"];
                    if (title["Season"] != null)
                        restitle = restitle + " - Kausi " + title["Season"].PadLeft(2, '0');
                    if (title["Episode"] != null)
                        restitle = restitle + " - Jakso " + title["Episode"].PadLeft(2, '0');
                    if (title["Title"] != null)
                        restitle = restitle + " - " + title["Title"];

                    return restitle;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public bool Save()
        {
            try
            {
                File.WriteAllLines(file, database);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Remove(string address, string name)
        {
            // Cuts "?q=" and everything after it, so an address with or without that query matches
            // the same entry.
            address = Regex.Replace(address, @"(\?q=)(.+)", "");
            name = name.Replace(Environment.NewLine, "");
            // For example, "Show - Kausi 02 - Jakso 05 - Pilot" shrinks to "Show - Kausi 02 -
            // Jakso 05", so an episode whose title text differs still matches. A name without both
            // words falls back to the address.
            if (name.Contains("Kausi") && name.Contains("Jakso"))
            {
                Regex rgx = new Regex("^.*?Kausi \\d+.*?Jakso \\d+", RegexOptions.IgnoreCase);
                Match fm = rgx.Match(name.Trim());
                if (fm.Value != null && fm.Value != "")
                    name = fm.Value;
                else
                    name = address;
            }
            else
                name = address;
            string YleId = GetYleId(address);
            List<string> lista = new List<string>();
            bool removed = false;
            foreach (string line in database)
            {
                bool save = false;
                // Lines containing ".yle.fi/" are matched only by ID, so they are all kept when
                // the given address yields no ID.
                if (!line.Contains(".yle.fi/"))
                {
                    if (line.Contains(name)) save = true;
                }
                else if (line.Contains(".yle.fi/") && YleId!=null)
                {
                    // The leading hyphen and trailing space tie the ID to the end of the stored
                    // address, which is followed by " | ".
                    if (line.Contains("-" + YleId + " ")) save = true;
                }
                if (!save)
                    lista.Add(line);
                else
                    removed = true;
            }

            database = lista;

            // Short-circuiting means Save runs only when at least one line matched, so no match
            // returns false without writing the file.
            return (removed && Save());
        }

        public bool Add(string address, string name)
        {
            address = Regex.Replace(address, @"(\?q=)(.+)", "");
            name = name.Replace(Environment.NewLine, "");
            // Also strips a lone \r or \n, since either would split the entry across lines in the
            // file.
            name = Regex.Replace(name, @"\r\n?|\n", "");
            bool added = false;
            // An entry that already matches is not added again, and the method then returns false
            // without saving.
            if (!Check(address,name))
            {
                database.Add(address + " | " + name + " | " + GetDate());
                added = true;
            }
            return (added && Save());
        }
        public bool Check(string address, string name)
        {
            address = Regex.Replace(address, @"(\?q=)(.+)", "");
            if (name.Contains("Kausi") && name.Contains("Jakso"))
            {
                Regex rgx = new Regex("^.*?Kausi \\d+.*?Jakso \\d+", RegexOptions.IgnoreCase);
                Match fm = rgx.Match(name.Trim());
                if (fm.Value != null && fm.Value != "")
                    name = fm.Value;
                else
                    name = address;
            }
            else
                name = address;
            bool added = false;
            string YleId = GetYleId(address);
            foreach (string s in database)
            {
                if (!s.Contains(".yle.fi/"))
                {
                    if (s.Contains(name)) added = true;
                }
                else if (s.Contains(".yle.fi/") && YleId!=null)
                {
                    if (s.Contains("-" + YleId + " ")) added = true;
                }
            }
            return added;
        }

        public string GetYleId(string address)
        {
            string YleId = null;
            string YleAddTemp = address;
            if(address.Contains(".yle.fi/"))
            {
                if (address.Substring(address.Length - 1) == "/")
                    YleAddTemp = address.Substring(0, address.Length - 1);
                int SplitLast = YleAddTemp.LastIndexOf("/");
                YleId = YleAddTemp.Substring(SplitLast + 1);
                if (YleId.IndexOf("1-") != -1)
                    YleId = YleId.Substring(2);

            }
            return YleId;
        }

        private string GetDate()
        {
            // The escaped separators keep the dots and colons literal whatever the current culture
            // is.
            return DateTime.Now.ToString(@"dd\.MM\.yyyy HH\:mm\:ss");
        }
    }
}
