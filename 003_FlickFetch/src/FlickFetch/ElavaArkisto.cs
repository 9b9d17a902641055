using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace FlickFetch
{
    /// <summary>
    /// Elävä arkisto (Arkivet in Swedish): an article page (yle.fi/aihe/artikkeli/…,
    /// svenska.yle.fi/artikel/…) or a clip page (areena.yle.fi/26-…) carries its clips in the
    /// page's __NEXT_DATA__ JSON under props|pageProps|article: the article title and a media
    /// list of clips (id, type "video"/"audio", program, title, description, published, duration
    /// and the stream: an HDS manifest for TV, an RTMP address for radio). Texts are language maps;
    /// sv picks the Swedish ones.
    /// </summary>
    public static class ElavaArkisto
    {
        private static JToken GetArticle(string address)
        {
            string source = AreenaUtils.GetSourceCode(address);
            return AreenaUtils.GetToken(JObject.Parse(AreenaUtils.GetRegex(source, @"(<script id=""__NEXT_DATA__"".*?>)(.*?)(</script>)", 2)), "props|pageProps|article");
        }

        /// <summary>
        /// The clip with the id, or the first clip when id is null.
        /// </summary>
        private static JToken GetClip(JToken article, string id)
        {
            return article["media"].FirstOrDefault(clip => id == null || (string)clip["id"] == id);
        }

        /// <summary>
        /// "video" or "audio" for the clip id of the page; null when the page or clip is missing.
        /// </summary>
        public static string MediaType(string address, string id, bool sv)
        {
            try
            {
                return AreenaUtils.GetTokenAsString(GetClip(GetArticle(address), id), "type");
            }
            catch (Exception ex)
            {
                Log.AddError(address + Environment.NewLine + ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// The media type of the page's first clip.
        /// </summary>
        public static string MediaType(string address, bool sv)
        {
            return MediaType(address, null, sv);
        }

        /// <summary>
        /// The clips of the page: id -&gt; "title|description"; empty when the page cannot be read.
        /// </summary>
        public static Dictionary<string, string> GetIds(string address, bool sv)
        {
            Dictionary<string, string> ids = new Dictionary<string, string>();
            string lang = sv ? "sv" : "fi";
            try
            {
                foreach (JToken clip in GetArticle(address)["media"])
                {
                    string title = AreenaUtils.GetTokenAsString(clip, "title|" + lang) ?? "";
                    string desc = AreenaUtils.GetTokenAsString(clip, "description|" + lang) ?? "";
                    ids[(string)clip["id"]] = title.Replace("|", "-") + "|" + desc.Replace("|", "-");
                }
            }
            catch (Exception ex)
            {
                Log.AddError(address + Environment.NewLine + ex.Message, ex.StackTrace);
            }
            return ids;
        }

        /// <summary>
        /// One clip's details: ManifestHDS (TV) or ManifestRTMP (radio), Year, Month, Day, Topic
        /// (the page title), Program, Title, Desc, Duration (seconds) and Address; missing ones are
        /// null. With id null, an "#id" ending of the address names the clip, else the first clip
        /// is taken.
        /// </summary>
        public static Dictionary<string, string> Fetch(string address, string id, bool sv)
        {
            Dictionary<string, string> info = new[] { "ManifestHDS", "ManifestRTMP", "Year", "Month", "Day", "Topic", "Program", "Title", "Desc", "Duration", "Address" }.ToDictionary(key => key, key => (string)null);
            if (id == null && address.Contains("#"))
            {
                id = address.Split('#')[1];
                address = address.Split('#')[0];
            }
            info["Address"] = address;
            string lang = sv ? "sv" : "fi";
            try
            {
                JToken article = GetArticle(address);
                JToken clip = GetClip(article, id);
                info["Topic"] = AreenaUtils.GetTokenAsString(article, "title|" + lang);
                info["Program"] = AreenaUtils.GetTokenAsString(clip, "program");
                info["Title"] = AreenaUtils.GetTokenAsString(clip, "title|" + lang);
                info["Desc"] = AreenaUtils.GetTokenAsString(clip, "description|" + lang);
                DateTime date = DateTime.Parse((string)clip["published"]);
                info["Year"] = date.ToString("yyyy");
                info["Month"] = date.ToString("MM");
                info["Day"] = date.ToString("dd");
                // ISO 8601 durations such as "PT2M30S".
                info["Duration"] = ((int)XmlConvert.ToTimeSpan((string)clip["duration"]).TotalSeconds).ToString();
                info[(string)clip["type"] == "video" ? "ManifestHDS" : "ManifestRTMP"] = (string)clip["url"];
            }
            catch (Exception ex)
            {
                Log.AddError(address + Environment.NewLine + ex.Message, ex.StackTrace);
            }
            return info;
        }
    }
}
