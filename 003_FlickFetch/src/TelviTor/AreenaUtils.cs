using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FlickFetch
{
    public static class AreenaConstants
    {
        public static string headerUserAgent = "Mozilla/5.0 (Linux; Android 4.0.4; Galaxy Nexus Build/IMM76B) AppleWebKit/535.19 (KHTML, like Gecko) Chrome/18.0.1025.133 Mobile Safari/535.19";
        public static string headerContentTypeHtml = "text/html; charset=UTF-8";
        public static string headerContentTypeJson = "application/json";   
    }

    public static class AreenaUtils
    {

        public static void Error(Exception ex)
        {
            Log.AddError(ex.Message, ex.StackTrace);
        }

        /// <summary>
        /// Returns null on any network or read failure after logging it, so callers must handle
        /// null.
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

        /// <summary>
        /// Walks a path like "items|0|title"; segments that parse as integers index arrays, others
        /// are property names.
        /// </summary>
        public static JToken GetToken(JToken obj, string str)
        {
            try
            {
                List<string> tmp = str.Split('|').ToList<string>();
                JToken exe = obj;
                for (int i = 0; i < tmp.Count; i++)
                {
                    int num = 0;
                    bool ok = false;
                    try
                    {
                        num = Convert.ToInt32(tmp[i]);
                        ok = true;
                    }
                    catch { ok = false; }
                    if (ok)
                    {
                        // A path that runs off the data throws here and yields null rather than an
                        // exception.
                        exe = exe[num];
                    }
                    else
                    {
                        exe = exe[tmp[i]];
                    }
                }
                return exe;
            }
            catch { return null; }
        }

        public static string GetTokenAsString(JToken obj, string str)
        {
            try
            {
                // A missing token makes ToString throw, which is caught and returned as null.
                return GetToken(obj, str).ToString();
            }
            catch { return null; }
        }

        /// <summary>
        /// The first token found of two paths, such as the Finnish and the Swedish text of a title.
        /// </summary>
        public static string GetTokenLangAsString(JToken obj, string str, string strSecond)
        {
            string text = GetTokenAsString(obj, str);
            if (text == null || text == "")
                text = GetTokenAsString(obj, strSecond);
            return text;
        }

        /// <summary>
        /// The given group of the first match, or "" when the source is null or nothing matches.
        /// </summary>
        public static string GetRegex(string source, string pattern, int group)
        {
            if (source == null)
                return "";
            return Regex.Match(source, pattern).Groups[group].Value;
        }

        /// <summary>
        /// The first "digits-digits" id in an address, so ".../1-50437404", ".../podcastit/1-123/",
        /// ".../tv/ohjelmat/30-123" and ".../1-123?q=720:2500" give the id alone; "" if none.
        /// </summary>
        public static string GetYleId(string address)
        {
            return GetRegex(address, @"(\d+-\d+)", 1);
        }

        /// <summary>
        /// The player preview of one programme ("data|ongoing_ondemand|..."), or null when the
        /// service has none for the id.
        /// </summary>
        public static JToken GetPreviewToken(string yleId, string address)
        {
            try
            {
                string language = address != null && address.Contains("arenan.yle.fi") ? "swe" : "fin";
                return JToken.Parse(GetSourceCode("https://player.api.yle.fi/v1/preview/" + yleId + ".json?language=" + language + "&ssl=true&countryCode=FI&host=areenaylefi&app_id=player_static_prod&app_key=APP_KEY&isPortabilityRegion=true"));
            }
            catch { return null; }
        }

        private static string ContentListAddress(string token, int offset)
        {
            return "https://areena.api.yle.fi/v1/ui/content/list?token=" + token + "&offset=" + offset + "&limit=100&app_id=areena-web-items&app_key=APP_KEY&client=yle-areena-web&language=fi&v=10";
        }

        /// <summary>
        /// One page (100 items from offset) of a season's episode list; season is the filter
        /// option's "path.season" value and token the page's episode-list token.
        /// </summary>
        public static JToken GetSeasonJson(string season, string token, int offset = 0)
        {
            return JToken.Parse(GetSourceCode(ContentListAddress(token, offset) + "&path.season=" + season));
        }

        /// <summary>
        /// One page of the episode list of a series without seasons.
        /// </summary>
        public static JToken GetSeasonlessJson(string token, int offset = 0)
        {
            return JToken.Parse(GetSourceCode(ContentListAddress(token, offset)));
        }

        /// <summary>
        /// The listing of a "30-"/"57-" package page, read with the token found in that page.
        /// </summary>
        public static JToken GetSeasonSeries30PageToken(string pageToken)
        {
            return JToken.Parse(GetSourceCode(ContentListAddress(pageToken, 0)));
        }

        /// <summary>
        /// One page of a podcast's episodes from the episodes URI of its page.
        /// </summary>
        public static JToken GetPodcastEpisodesToken(string episodesAddress, int offset)
        {
            string address = Regex.Replace(episodesAddress, @"&(offset|limit)=\d*", "");
            return JToken.Parse(GetSourceCode(address + "&offset=" + offset + "&limit=100&app_id=areena-web-items&app_key=APP_KEY"));
        }

        /// <summary>
        /// The Yle search API's hits for Areena ("data[]" with url.full, headline, lead and
        /// creativetype) in the language "fi" or "sv".
        /// </summary>
        public static JToken GetSearch(string search, string language, int hitCount)
        {
            return JToken.Parse(GetSourceCode("https://yle-fi-search.api.yle.fi/v1/search?app_id=hakuylefi_v2_prod&app_key=APP_KEY&language=" + language + "&limit=" + hitCount + "&offset=0&query=" + Uri.EscapeDataString(search.Trim()) + "&service=areena"));
        }

        /// <summary>
        /// Asks Kaltura for the playback context of an entry and returns the answer as text (the
        /// "flavorAssets" with id, height, bitrate and isWeb), or null on failure.
        /// </summary>
        public static string GetKalturaUrl(string entryId, string programUrl)
        {
            return GetSourceCode("https://cdnapisec.kaltura.com/api_v3/service/multirequest?format=1&1:service=session&1:action=startWidgetSession&1:widgetId=_PARTNER_ID&2:service=baseEntry&2:action=getPlaybackContext&2:ks=%7B1:result:ks%7D&2:entryId=" + entryId + "&2:contextDataParams:objectType=KalturaContextDataParams&2:contextDataParams:flavorTags=all&2:contextDataParams:referrer=" + Uri.EscapeDataString(programUrl ?? ""));
        }

        /// <summary>
        /// Rewrites JSON text compactly (no line breaks, no spaces between tokens), so single-line
        /// patterns such as "\"flavorAssets\":\[.*?\]" match it.
        /// </summary>
        public static string CleanJson(string json)
        {
            return JToken.Parse(json).ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Reads an HLS master playlist and picks the variant of the greatest height not above
        /// qualitySelected (the lowest one when none fits; the highest bandwidth among equal
        /// heights). Returns ManifestM3U8 with the program index of that variant as VideoIndex and
        /// AudioIndex, or null when the playlist can't be read or has no variants.
        /// </summary>
        public static Dictionary<string, string> GetQualityLink(string manifest, int qualitySelected)
        {
            string playlist = GetSourceCode(manifest);
            if (playlist == null)
                return null;

            int chosen = -1, chosenHeight = 0, chosenBandwidth = 0, index = 0;
            foreach (Match variant in Regex.Matches(playlist, @"#EXT-X-STREAM-INF:([^\r\n]*)"))
            {
                int.TryParse(GetRegex(variant.Groups[1].Value, @"RESOLUTION=\d+x(\d+)", 1), out int height);
                int.TryParse(GetRegex(variant.Groups[1].Value, @"(?<![-\w])BANDWIDTH=(\d+)", 1), out int bandwidth);
                bool fits = height <= qualitySelected, chosenFits = chosenHeight <= qualitySelected;
                if (chosen == -1
                    || (fits && (!chosenFits || height > chosenHeight))
                    || (!fits && !chosenFits && height < chosenHeight)
                    || (height == chosenHeight && bandwidth > chosenBandwidth))
                {
                    chosen = index;
                    chosenHeight = height;
                    chosenBandwidth = bandwidth;
                }
                index++;
            }
            if (chosen == -1)
                return null;

            return new Dictionary<string, string>
            {
                { "ManifestM3U8", manifest },
                { "VideoIndex", chosen.ToString() },
                { "AudioIndex", chosen.ToString() },
            };
        }

        /// <summary>
        /// An ISO 8601 duration such as "PT1H2M3S" in whole seconds ("3723"), or null if it isn't one.
        /// </summary>
        public static string ParseDuration(string duration)
        {
            try { return ((int)System.Xml.XmlConvert.ToTimeSpan(duration).TotalSeconds).ToString(); }
            catch { return null; }
        }

        /// <summary>
        /// Seconds as whole minutes, rounded to the nearest ("1530" gives "26").
        /// </summary>
        public static string ParseDurationMin(string seconds)
        {
            return ((int)Math.Round(double.Parse(seconds) / 60, MidpointRounding.AwayFromZero)).ToString();
        }

        /// <summary>
        /// The season number in a description, or failing that in a title: "Kausi 2", "Säsong 2"
        /// or "K2, J5". Null when neither names one.
        /// </summary>
        public static string ParseSeasonFromDescription(string description, string title = null)
        {
            foreach (string text in new string[] { description, title })
            {
                string season = GetRegex(text, @"\b(?:(?i:kausi|säsong)|K)\s?(\d+)\b", 1);
                if (season != "")
                    return season;
            }
            return null;
        }
    }
}
