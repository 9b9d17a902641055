/*
 * Downloads Ruutu web pages and pulls data out of them with string replacement and regular
 * expressions. GetTabAddresses reads a series page for its season tabs and builds one address per
 * tab. GetDetailsFromTabsAddresses then fetches each tab through GetTabSource, which follows
 * "hasNextPage" pagination recursively and concatenates the pages, and scrapes each episode card
 * into a dictionary. GetJsonFromSource and ParseJson extract and parse JSON embedded in a page. A
 * download failure is logged and becomes a null or empty result.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FlickFetch
{
    public static class RuutuUtils
    {

        public static string GetJsonFromSource(string source) {

            if (source == null)
            {
                return null;
            }

            source = source.Replace("&quot;", "\"");
            source = source.Replace("&amp;", "&");
            source = source.Replace("&#39;", "'");
            // Turns a double-escaped quote (\\") into a single-escaped one (\") so the embedded
            // JSON string can be parsed.
            source = source.Replace("\\\\\"", "\\\"");

            if (source.Contains("[CDATA["))
            {
                // Both patterns are greedy and lack Singleline, so each runs to the last closing
                // marker on the same line; no match gives an empty string, not null.
                Regex r2 = new Regex(@"(<!\[CDATA\[)(.*)(\]\]></script>)");
                string tmp = r2.Match(source).Groups[2].Value;
                Regex r1 = new Regex(@"(""json"":"")(.*)(""}},""userrole)");
                tmp = r1.Match(tmp).Groups[2].Value;
                return tmp;
            }
            else
            {
                return source;
            }
        }

        public static JToken ParseJson(string json) {
            try
            {
                if (json != null)
                {
                    // The text must be a JSON object; an array or invalid text is logged and gives
                    // null.
                    return JObject.Parse(json);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Same as AreenaUtils.GetSourceCode: the page text, or null after logging any failure.
        /// </summary>
        public static string GetSourceCode(string address)
        {
            try
            {
                using (CustomWebClientRuutu client = new CustomWebClientRuutu())
                {
                    client.Headers.Add("Content-Type", AreenaConstants.headerContentTypeHtml);
                    client.Headers.Add("User-Agent", AreenaConstants.headerUserAgent);

                    System.IO.Stream data = client.OpenRead(address);
                    System.IO.StreamReader reader = new System.IO.StreamReader(data);
                    string source = reader.ReadToEnd();
                    data.Close();
                    return source;
                }
            }
            catch (Exception ex)
            {
                Log.AddError(ex.Message, ex.StackTrace);
                return null;
            }
        }

        public static string ReplaceSpecialCharacters(string source)
        {

            if (source == null)
            {
                return null;
            }

            source = source.Replace("&quot;", "\"");
            source = source.Replace("&amp;", "&");
            source = source.Replace("&#39;", "'");
            source = source.Replace("\\\\\"", "\\\"");
            // Runs after the previous replacement, so both escape levels end as plain quotes: \\"
            // becomes \" and then ".
            source = source.Replace("\\\"", "\"");
            return source;
        }

        public static List<string> GetTabAddresses(string address)
        {

            var source = ReplaceSpecialCharacters(GetSourceCode(address));
            var tabAddresses = new List<string>();
            // A failed download gives no tabs.
            if (source == null)
            {
                return tabAddresses;
            }
            // Each tab address has the form address + "?t=" + containerId + "~kausi-N", for
            // example "...?t=123~kausi-2"; every tabId match adds one address, duplicates
            // included.
            var containerId = AreenaUtils.GetRegex(source, "\"containerId\":\"(\\d+)\"", 1);
            var r = new Regex("\"tabId\":\"(kausi-\\d+)\"");
            foreach (Match m in r.Matches(source))
            {
                var tabId = m.Groups[1].Value;
                var tabAddress = address + "?t=" + containerId + "~" + tabId;
                tabAddresses.Add(tabAddress);
            }
            return tabAddresses;
        }

        public static List<Dictionary<String, String>> GetDetailsFromTabsAddresses(List<String> tabAddresses)
        {

            var details = new List<Dictionary<String, String>>();

            foreach (string tabAddress in tabAddresses)
            {
                // The text of every page of the tab, joined, so cards from all pages are matched
                // below.
                var tabSource = GetTabSource(tabAddress);
                // Card links are site-relative: a Supla series gives Supla addresses.
                var ruutuRoot = new Uri(tabAddress).GetLeftPart(UriPartial.Authority);

                var programTitle = AreenaUtils.GetRegex(tabSource, "<meta property=\"og:title\" content=\"(.*?)\"\\/>", 1);

                // Each card is one inline script without a "<" inside it; all fields are read from
                // that script text alone.
                Regex r = new Regex("<script>[^<]*CardExpanded_root[^<]*<\\/script>");
                foreach (Match m in r.Matches(tabSource))
                {

                    var url = AreenaUtils.GetRegex(m.Value, "{\"href\":\"(.*?)\"}", 1);
                    // The first run of digits in the href, so an href holding several numbers
                    // yields only the first.
                    var id = AreenaUtils.GetRegex(url, "(\\d+)", 1);
                    var title = AreenaUtils.GetRegex(m.Value, "CardExpanded_title.*?\"children\":\"(.*?)\"}", 1);
                    var desc = AreenaUtils.GetRegex(m.Value, "CardExpanded_description.*?\"children\":\"(.*?)\"}", 1);
                    var (season, episode) = ParseEpisodeAndSeasonNumberFromDescription(desc);

                    var isComing = AreenaUtils.GetRegex(m.Value, "(\"data-type\":\"upcoming\")", 1);
                    var isFilePlus = AreenaUtils.GetRegex(m.Value, "(icon-ruutuplus.png)", 1);
                    // Upcoming cards and cards with the ruutuplus icon are still built but not
                    // added.
                    var areAvailable = String.IsNullOrEmpty(isComing) && String.IsNullOrEmpty(isFilePlus);

                    var episodeDetails = new Dictionary<String, String>()
                    {
                        {"Url", ruutuRoot + url},
                        {"Id", id},
                        {"Title", title},
                        {"Desc", desc},
                        {"Season", season},
                        {"Episode", episode},
                        {"Program", programTitle}
                    };
                    
                    if (areAvailable)
                    {
                        details.Add(episodeDetails);
                    }
                }
            }
            return details;
        }

        public static string GetTabSource(string tabAddress)
        {
            // An empty string, rather than null, on failure lets the callers' regexes simply find
            // nothing.
            var source = ReplaceSpecialCharacters(GetSourceCode(tabAddress));
            if (source == null)
            {
                return string.Empty;
            }

            Regex r = new Regex("<script>[^<]*hasNextPage[^<]*<\\/script>");
            var pagination = r.Match(source).Value;

            var containerId = AreenaUtils.GetRegex(pagination, "\"id\":\"(.*?)\"[,}]", 1);
            var hasNextPage = AreenaUtils.GetRegex(pagination, "\"hasNextPage\":(.*?)[,}]", 1);
            var currentPage = AreenaUtils.GetRegex(pagination, "\"pageNumber\":(.*?)[,}]", 1);

            // Any "&p=" part and everything after it is cut before the next page is added:
            // "...?t=9~kausi-1&p=9~2" with pageNumber 2 becomes "...?t=9~kausi-1&p=9~3". Recursion
            // goes on until a page lacks a true hasNextPage, and each page's whole HTML is
            // appended.
            if (hasNextPage == "true")
            {
                int indexOfPNumber = tabAddress.IndexOf("&p=");
                if (indexOfPNumber > -1)
                {
                    tabAddress = tabAddress.Substring(0, indexOfPNumber);
                }
                int nextPage = Int32.Parse(currentPage) + 1;
                var newTabAddress = tabAddress + "&p=" + containerId + "~" + nextPage;
                var nextTabSource = GetTabSource(newTabAddress);
                return source + nextTabSource;
            }
            else
            {
                return source;
            }
        }

        private static (string Season, string Episode) ParseEpisodeAndSeasonNumberFromDescription(string desc)
        {
            // "Kausi 3, jakso 12/20. Text" gives season "03" and episode "12"; a missing number or
            // 0 gives null, and values are padded to two digits, so "123" stays as it is.
            var regex = new Regex(@"kausi (\d*)\W jakso (\d*)/\d*\W\s*", RegexOptions.IgnoreCase);
            var match = regex.Match(desc);
            var season = match.Groups[1].Value;
            var episode = match.Groups[2].Value;
            if (season == "" || season == "0") season = null;
            if (episode == "" || episode == "0") episode = null;
            if (season != null) season = season.PadLeft(2, '0');
            if (episode != null) episode = episode.PadLeft(2, '0');
            return (season, episode);
        }
    }
}
