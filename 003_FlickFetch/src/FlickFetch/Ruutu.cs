using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace FlickFetch
{
    /// <summary>
    /// Ruutu (video) and Supla (audio) share one site layout and one media service, so both go
    /// through these members: series pages "https://www.ruutu.fi/ohjelmat/ID" (www.supla.fi for
    /// Supla), episodes "/video/ID" or "/audio/ID", and each episode's media data from
    /// gatling.nelonenmedia.fi.
    /// </summary>
    public static class Ruutu
    {
        private const string MediaAddress = "https://gatling.nelonenmedia.fi/media-xml-cache?id=";

        private static readonly string[] keys = { "Program", "Season", "Episode", "Title", "Paid", "LinkFFmpeg", "Year", "Month", "Day", "Hour", "Min", "Sec", "Desc", "Duration", "Type", "Address", "SeriesAddress", "Picture", "SeriesPicture" };

        /// <summary>
        /// Reads one episode's media data. Every key is present, missing ones as null. Paid is "1"
        /// for Ruutu+ content (the service then hands out no stream). LinkFFmpeg is the stream for
        /// ffmpeg: of an HLS master playlist, the variant with the greatest height not above
        /// maxResolution; with maxResolution 0, or no variant low enough, the master itself. With
        /// noError set, a failure is not logged.
        /// </summary>
        public static Dictionary<string, string> Fetch(string address, int maxResolution, bool noError)
        {
            Dictionary<string, string> info = keys.ToDictionary(key => key, key => (string)null);
            info["Address"] = address;
            try
            {
                // The id is the first run of digits, as in the series cards.
                string id = AreenaUtils.GetRegex(address, "(\\d+)", 1);
                XElement xml = XDocument.Parse(RuutuUtils.GetSourceCode(MediaAddress + id)).Root;
                XElement program = xml.Element("Behavior").Element("Program");
                string Variable(string name) => (string)xml.Element("Clip").Element("PassthroughVariables").Elements("variable").FirstOrDefault(v => (string)v.Attribute("name") == name)?.Attribute("value");

                info["Program"] = Variable("series_name");
                info["Season"] = Variable("season_number");
                info["Episode"] = Variable("episode_number");
                info["Title"] = (string)program.Attribute("program_name");
                info["Desc"] = (string)program.Attribute("description");
                info["Type"] = Variable("themes");
                info["Paid"] = Variable("ns_st_cds") == "free" ? "0" : "1";
                info["Duration"] = (string)xml.Element("Clip").Element("Runtime");
                info["Picture"] = (string)xml.Element("Behavior").Element("Startpicture")?.Attribute("href");
                info["SeriesPicture"] = Variable("series_image");
                if (Variable("series_id") != null)
                {
                    info["SeriesAddress"] = new Uri(address).GetLeftPart(UriPartial.Authority) + "/ohjelmat/" + Variable("series_id");
                }

                DateTime date = DateTime.Parse((string)program.Attribute("date_start"));
                info["Year"] = date.ToString("yyyy");
                info["Month"] = date.ToString("MM");
                info["Day"] = date.ToString("dd");
                info["Hour"] = date.ToString("HH");
                info["Min"] = date.ToString("mm");
                info["Sec"] = date.ToString("ss");

                // AppleMediaFile (HLS) for video, HTTPMediaFile (mp3) for audio.
                string link = (string)xml.Element("Clip").Descendants().FirstOrDefault(e => e.Name.LocalName.EndsWith("MediaFile"));
                if (link != null && link.Contains(".m3u8") && maxResolution > 0)
                {
                    int best = 0;
                    string[] lines = RuutuUtils.GetSourceCode(link).Split('\n').Select(l => l.Trim()).ToArray();
                    for (int i = 0; i < lines.Length - 1; i++)
                    {
                        int.TryParse(AreenaUtils.GetRegex(lines[i], "#EXT-X-STREAM-INF:.*RESOLUTION=\\d+x(\\d+)", 1), out int height);
                        if (height > best && height <= maxResolution)
                        {
                            best = height;
                            info["LinkFFmpeg"] = new Uri(new Uri(link), lines[i + 1]).ToString();
                        }
                    }
                }
                if (info["LinkFFmpeg"] == null)
                {
                    info["LinkFFmpeg"] = link;
                }
            }
            catch (Exception ex)
            {
                if (!noError)
                {
                    Log.AddError(address + Environment.NewLine + ex.Message, ex.StackTrace);
                }
            }
            return info;
        }

        /// <summary>
        /// Every watchable episode of the series an address (series or episode page) belongs to,
        /// season by season: episode address -&gt; "Program - Kausi NN - Jakso NN - Title|description".
        /// </summary>
        public static Dictionary<string, string> GetAllEpisodes(string address)
        {
            Dictionary<string, string> episodes = new Dictionary<string, string>();
            try
            {
                foreach (Dictionary<string, string> details in RuutuUtils.GetDetailsFromTabsAddresses(RuutuUtils.GetTabAddresses(GetMainAddress(address))))
                {
                    string name = details["Program"];
                    if (details["Season"] != null) { name += " - Kausi " + details["Season"]; }
                    if (details["Episode"] != null) { name += " - Jakso " + details["Episode"]; }
                    name += " - " + details["Title"];
                    // "|" separates the name from the description in the picker.
                    if (!episodes.ContainsKey(details["Url"]))
                    {
                        episodes.Add(details["Url"], name.Replace("|", "-") + "|" + details["Desc"].Replace("|", "-"));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
            return episodes;
        }

        /// <summary>
        /// Ruutu search from "ruutu: words[hits:N][SearchInDescription][ExcludeFromDescription]{excluded}"
        /// (a "?q=" quality suffix is ignored): the episodes of the series the site's search finds,
        /// kept when every word is in the name (or, with [SearchInDescription], in the description)
        /// and no excluded word is in the name (or, with [ExcludeFromDescription], the
        /// description); at most N (default 500). Same form as GetAllEpisodes.
        /// </summary>
        public static Dictionary<string, string> GetSearch(string address)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();
            try
            {
                string search = Regex.Replace(address, @"\?q=.*", "").Replace("ruutu:", "").Trim();
                int.TryParse(AreenaUtils.GetRegex(search, @"\[hits:(.+?)\]", 1), out int hitCount);
                // Zero, negative or non-numeric hit counts fall back to 500.
                if (hitCount < 1)
                {
                    hitCount = 500;
                }
                bool searchDesc = search.ToLower().Contains("[searchindescription]");
                bool excludeDesc = search.ToLower().Contains("[excludefromdescription]");
                List<string> excluded = Regex.Matches(search, "{(.*?)}").Cast<Match>().Select(m => m.Groups[1].Value.ToLower()).ToList();
                search = Regex.Replace(Regex.Replace(search, @"\[.*\]", ""), "{.*}", "").Trim();
                List<string> words = search.ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                string source = RuutuUtils.ReplaceSpecialCharacters(RuutuUtils.GetSourceCode("https://www.ruutu.fi/haku?q=" + Uri.EscapeDataString(search)));
                foreach (string series in Regex.Matches(source, "\"href\":\"(/ohjelmat/\\d+)\"").Cast<Match>().Select(m => "https://www.ruutu.fi" + m.Groups[1].Value).Distinct())
                {
                    foreach (KeyValuePair<string, string> episode in GetAllEpisodes(series))
                    {
                        string name = episode.Value.Split('|')[0].ToLower();
                        string desc = episode.Value.Split('|')[1].ToLower();
                        bool found = words.All(w => name.Contains(w)) || (searchDesc && words.All(w => desc.Contains(w)));
                        bool isExcluded = excluded.Any(w => name.Contains(w) || (excludeDesc && desc.Contains(w)));
                        if (found && !isExcluded && results.Count < hitCount && !results.ContainsKey(episode.Key))
                        {
                            results.Add(episode.Key, episode.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
            }
            return results;
        }

        /// <summary>
        /// The series page of an address: a series address loses what follows its id, an episode
        /// address gives the series of its media data. Any other address comes back unchanged.
        /// </summary>
        public static string GetMainAddress(string address)
        {
            Match series = Regex.Match(address, @"^(.*?/ohjelmat/\d+)");
            if (series.Success)
            {
                return series.Groups[1].Value;
            }
            return Fetch(address, 0, true)["SeriesAddress"] ?? address;
        }

        /// <summary>
        /// True for a Ruutu or Supla series page; told from the address alone.
        /// </summary>
        public static bool IsCoverPage(string address)
        {
            return Regex.IsMatch(address, @"(ruutu|supla)\.fi/ohjelmat/\d+");
        }

        /// <summary>
        /// The series name, read from the series page's og:title; "" when the page gives none.
        /// </summary>
        public static string GetName(string address)
        {
            return AreenaUtils.GetRegex(RuutuUtils.ReplaceSpecialCharacters(RuutuUtils.GetSourceCode(address)), "<meta property=\"og:title\" content=\"(.*?)\"\\/>", 1);
        }
    }
}
