using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace FlickFetch
{
    /// <summary>
    /// The settings file shared by flickfetch.exe and download.exe: an XML file of
    /// &lt;setting key="…"&gt;value&lt;/setting&gt; elements, beside the exe unless CfgFile names
    /// another. Values keep their line breaks (written as entities) and any character.
    /// </summary>
    internal class Settings
    {
        private string cfgFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "settings.cfg");
        private Dictionary<string, string> store = new Dictionary<string, string>();

        public string CfgFile
        {
            get { return cfgFile; }
            // Null is ignored and the previous path stays.
            set { if (value != null) { cfgFile = value; } }
        }

        public void OpenSettings()
        {
            // This replaces the in-memory store entirely, so SetSetting and EraseSetting changes
            // not yet written are lost.
            store = Read();
        }

        public string GetSetting(string key)
        {
            string value;
            // A missing key and an empty value both return "".
            return store.TryGetValue(key, out value) ? value : "";
        }

        public dynamic GetSetting(string key, string type, string defaultValue)
        {
            return Convert(store, key, type, defaultValue);
        }

        public void SetSetting(string key, string value)
        {
            store[key] = value ?? "";
        }

        public void EraseSetting(string key)
        {
            store.Remove(key);
        }

        public void WriteSettings()
        {
            Write(store);
        }

        public string LoadSetting(string key)
        {
            string value;
            // This reads the file on every call and ignores the in-memory store.
            return Read().TryGetValue(key, out value) ? value : "";
        }

        public dynamic LoadSetting(string key, string type, string defaultValue)
        {
            return Convert(Read(), key, type, defaultValue);
        }

        public void SaveSetting(string key, string value)
        {
            // The file is read, one key is changed and the file is written back. The in-memory
            // store is left as it was, and other keys in the file are kept.
            var all = Read();
            all[key] = value ?? "";
            Write(all);
        }

        /// <summary>
        /// A missing key, or a value that does not parse as the type, gives the default parsed
        /// the same way ("true"/"True" and numbers alike).
        /// </summary>
        private static dynamic Convert(Dictionary<string, string> from, string key, string type, string defaultValue)
        {
            string value;
            if (!from.TryGetValue(key, out value))
            { value = defaultValue; }

            if (type == "bool")
            {
                bool b;
                if (bool.TryParse(value, out b)) { return b; }
                // A default that does not parse as bool throws FormatException here.
                return bool.Parse(defaultValue);
            }
            if (type == "int")
            {
                int i;
                if (int.TryParse(value, out i)) { return i; }
                // A default that is not an int in range throws here. An overflowing stored value
                // fails TryParse and also falls back to the default.
                return int.Parse(defaultValue);
            }
            return value;
        }

        private Dictionary<string, string> Read()
        {
            var all = new Dictionary<string, string>();
            if (!File.Exists(cfgFile))
            { return all; }

            // Only direct children named "setting" are read, and each needs a key attribute. A
            // repeated key keeps the value of its last element.
            foreach (XElement e in XDocument.Load(cfgFile).Root.Elements("setting"))
            { all[(string)e.Attribute("key")] = e.Value; }

            return all;
        }

        private void Write(Dictionary<string, string> all)
        {
            // GetFullPath comes first because GetDirectoryName of a bare name such as
            // "settings.cfg" is an empty string, and CreateDirectory rejects that.
            string folder = Path.GetDirectoryName(Path.GetFullPath(cfgFile));
            Directory.CreateDirectory(folder);

            var doc = new XDocument(new XElement("settings",
                all.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => new XElement("setting", new XAttribute("key", p.Key), p.Value))));
            // Entitize writes line breaks inside values as character references, so a later Read
            // returns them unchanged instead of normalized.
            var xmlSettings = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize };
            using (XmlWriter writer = XmlWriter.Create(cfgFile, xmlSettings))
            { doc.Save(writer); }
        }
    }
}
