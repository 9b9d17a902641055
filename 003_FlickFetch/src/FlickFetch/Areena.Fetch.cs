/*
 * Turns an Areena program address into a flat string dictionary of metadata, subtitle links and a
 * playable manifest, and also answers page-type questions and runs text searches. Fetch is the
 * hub. It peels quality settings off a "?q=" suffix and reads the preview token and two page
 * sources. It then asks GetManifestKaltura to choose a stream flavor by height and bitrate limits,
 * falling back to the preview manifest and GetQualityLink when that yields nothing. IsCoverPage,
 * MediaType and IsPodcastCoverPage inspect page meta tags or embedded JSON, and IsCoverPage calls
 * Fetch as its last test. AreenaSearch strips inline directives from the query, calls the search
 * helper and filters its hits into a URL-to-label map.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static FlickFetch.AreenaUtils;

namespace FlickFetch
{
    public static partial class Areena
    {
        /// <summary>
        /// Returns the flavor list text and a manifest URL joined by "|", or "" when no web flavor
        /// is found or any step throws. qualities maps a height (360, 480, 576, 720 or 1080) to the
        /// highest bitrate wanted at that height. qualitySelected is the top height to consider. A
        /// non-null flavorSelected replaces the computed choice for video. Fetch splits the result
        /// on the "|".
        /// </summary>
        public static string GetManifestKaltura(string programUrl, string entryId, Dictionary<int, int> qualities, int qualitySelected, string flavorSelected, string mediaType)
        {
            try
            {
                // GetKalturaUrl and CleanJson supply the raw text for entryId; only the
                // flavorAssets array is used from it.
                string kalturaJson = AreenaUtils.CleanJson(AreenaUtils.GetKalturaUrl(entryId, programUrl));
                // Cuts out the flavorAssets array with a lazy regex and wraps it in braces so it
                // parses as one JSON object. If the pattern is absent, the text parses as "{}",
                // the index below yields null, the foreach throws, and the catch returns "".
                var flavorJson = JObject.Parse("{" + Regex.Match(kalturaJson, "\"flavorAssets\":\\[.*?\\]").Value + "}");

                // flavorList entries are "height|bitrate|id" strings, so later steps split on "|"
                // and read index 0, 1 or 2; flavorText is the human-readable form returned to the
                // caller.
                List<string> flavorList = new List<string>();
                string flavorText = "";

                foreach (JToken flavor in flavorJson["flavorAssets"])
                {
                    string isWeb = AreenaUtils.GetTokenAsString(flavor, "isWeb");
                    string height = AreenaUtils.GetTokenAsString(flavor, "height");
                    string bitrate = AreenaUtils.GetTokenAsString(flavor, "bitrate");
                    string flavorId = AreenaUtils.GetTokenAsString(flavor, "id");

                    // Only flavors whose isWeb value reads as "True" are kept, and every later
                    // choice draws from this filtered list.
                    if (isWeb == "True")
                    {
                        flavorText = flavorText + height + "P " + bitrate + " kbps (id: " + flavorId + ")" + Environment.NewLine;
                        flavorList.Add(height + "|" + bitrate + "|" + flavorId);
                    }
                }

                // ---------

                string selectedFlavorId = "";

                // Video content is picked by height and bitrate limits; anything else takes the
                // highest bitrate. Fetch passes the preview token's content type here, so
                // "VideoObject" takes this branch. A null mediaType throws and the method returns
                // "".
                if (mediaType.Contains("Video"))
                {
                    // The five height slots; the arrays below run parallel to it, one entry per
                    // slot.
                    int[] heights = { 360, 480, 576, 720, 1080 };
                    // -1 means no limit was given for the slot. Every flavor then counts as above
                    // the limit, so the smallest bitrate in that slot wins.
                    int[] bitrateLimits = { -1, -1, -1, -1, -1 };

                    // Per slot, the smallest bitrate over the limit and the largest at or under
                    // it, each with its flavorList index. 99999 and -1 mark an empty candidate, so
                    // a bitrate of 99999 or more is never recorded as an over-limit candidate.
                    int[] aboveBitrate = { 99999, 99999, 99999, 99999, 99999 };
                    int[] aboveIndex = { -1, -1, -1, -1, -1 };
                    int[] belowBitrate = { -1, -1, -1, -1, -1 };
                    int[] belowIndex = { -1, -1, -1, -1, -1 };

                    foreach (KeyValuePair<int, int> quality in qualities)
                    {
                        // Only keys that exactly equal a slot height are used; a key of 540, for
                        // example, finds no slot and is ignored.
                        int limitSlot = Array.IndexOf(heights, quality.Key);
                        if (limitSlot >= 0)
                            bitrateLimits[limitSlot] = quality.Value;
                    }

                    // ---------

                    for (int index = 0; index < flavorList.Count; index++)
                    {
                        // A height or bitrate that is not an integer throws here, and the whole
                        // method returns "" through the catch.
                        int flavorHeight = int.Parse(flavorList[index].Split('|')[0]);
                        int flavorBitrate = int.Parse(flavorList[index].Split('|')[1]);

                        // Puts the flavor in the first slot whose height is at least its own,
                        // capped at the last slot. A 540-line flavor lands in the 576 slot, and a
                        // 1440-line flavor goes to 1080.
                        int slot = 0;
                        while (slot < heights.Length - 1 && flavorHeight > heights[slot])
                            slot++;

                        // Example with a 720 limit of 3000 and flavors at 2500, 3500 and 5000.
                        // 2500 becomes the under-limit candidate and 3500 the over-limit one. 5000
                        // is neither, being above the limit but not below 3500.
                        if (flavorBitrate > bitrateLimits[slot] && flavorBitrate < aboveBitrate[slot])
                        {
                            aboveBitrate[slot] = flavorBitrate;
                            aboveIndex[slot] = index;
                        }
                        else if (flavorBitrate <= bitrateLimits[slot] && flavorBitrate > belowBitrate[slot])
                        {
                            belowBitrate[slot] = flavorBitrate;
                            belowIndex[slot] = index;
                        }
                    }

                    // no flavor within the limit: use the smallest one above it
                    for (int slot = 0; slot < heights.Length; slot++)
                    {
                        if (belowBitrate[slot] == -1 && aboveBitrate[slot] < 99999)
                        {
                            belowBitrate[slot] = aboveBitrate[slot];
                            belowIndex[slot] = aboveIndex[slot];
                        }
                    }

                    // ---------

                    int chosenIndex = -1;
                    // Walks down from the requested height until a slot has a candidate. With
                    // qualitySelected 1080 and only 720 and 480 flavors, the 720 candidate is
                    // taken. A qualitySelected that is not a slot height makes IndexOf return -1,
                    // so the loop never runs and no flavor is chosen.
                    for (int slot = Array.IndexOf(heights, qualitySelected); slot >= 0 && chosenIndex == -1; slot--)
                    {
                        if (belowIndex[slot] != -1)
                            chosenIndex = belowIndex[slot];
                    }

                    // A flavor id taken from the address overrides the computed one. When neither
                    // exists, selectedFlavorId is null and the return below leaves the manifest
                    // part empty.
                    if (flavorSelected == null && chosenIndex > -1)
                        selectedFlavorId = flavorList[chosenIndex].Split('|')[2];
                    else
                        selectedFlavorId = flavorSelected;
                }
                else
                {
                    // The non-video path takes the flavor with the greatest bitrate; on equal
                    // bitrates the first in list order stays. An empty list leaves the id as "".
                    string highestFlavorId = "";
                    int highestBitrate = -1;

                    foreach (string flavor in flavorList)
                    {
                        int flavorBitrate = int.Parse(flavor.Split('|')[1]);
                        string flavorId = flavor.Split('|')[2];

                        if (flavorBitrate > highestBitrate)
                        {
                            highestBitrate = flavorBitrate;
                            highestFlavorId = flavorId;
                        }
                    }

                    selectedFlavorId = highestFlavorId;
                }

                // ---------

                string manifestUrl;
                // The entry id and flavor id fill the {0} and {1} slots of a fixed play-manifest
                // URL; the video and audio forms differ in path and query.
                if (mediaType.Contains("Video"))
                    manifestUrl = string.Format("https://cdnapisec.kaltura.com/p/PARTNER_ID/sp/PARTNER_ID/playManifest/entryId/{0}/flavorIds/{1}/deliveryProfileId/14451/protocol/https/format/apple/http/a.m3u8?uiConfId=UI_CONF_ID&playSessionId=0ea26f16-3883-74c5-424f-0470479fdf6c:f21abacc-bc48-4204-57e2-35b838844a87&referrer=aHR0cHM6Ly9hcmVlbmEueWxlLmZpLzEtNTA0Mzc0MDQ=&clientTag=html5:v0.53.3", entryId, selectedFlavorId);
                else
                    manifestUrl = string.Format("https://cdnapisec.kaltura.com/p/PARTNER_ID/sp/PARTNER_ID00/playManifest/entryId/{0}/flavorIds/{1}/format/url/protocol/https/a.m3u8?referrer=aHR0cHM6Ly9hcmVlbmEueWxlLmZp&playSessionId=87b5cd92-9f9e-d706-c36d-9f9c8c101109&clientTag=html5:v2.63.3&uiConfId=UI_CONF_ID", entryId, selectedFlavorId);

                // The "|" separator is what Fetch splits on. flavorText lines hold no "|", so the
                // first "|" marks the boundary. With no flavor chosen the manifest part is left
                // empty, so Fetch keeps the flavor list and falls back to the preview manifest.
                if (flavorText != "")
                    return flavorText + "|" + (string.IsNullOrEmpty(selectedFlavorId) ? "" : manifestUrl);

                // With no web flavor at all, Fetch sees no "|" and leaves KalturaFlavors and
                // ManifestM3U8 to its fallbacks.
                return "";
            }
            catch (Exception e)
            {
                // Any failure is logged and reported as "", the same result as finding nothing.
                Log.AddError(e.Message, e.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// Diagnostic helper that fetches the page, parses the JSON inside its __NEXT_DATA__ script
        /// element, writes the whole tree to the log and then logs the address.
        /// </summary>
        public static void Test(string address)
        {
            string sourceCode = AreenaUtils.GetSourceCode(address);
            string scriptCode = AreenaUtils.GetRegex(sourceCode, @"(<script id=""__NEXT_DATA__"".*?>)(.*?)(</script>)", 2);
            var scriptJson = JObject.Parse(scriptCode);
            Log.Write("scriptJson", scriptJson.ToString());

            string episodesAddress = AreenaUtils.GetTokenAsString(scriptJson, "props|pageProps|view|tabs|0|content|0|source|uri");
            string programTitle = AreenaUtils.GetTokenAsString(scriptJson, "props|pageProps|view|title");
            string infoeepic = AreenaUtils.GetTokenAsString(scriptJson, "props|pageProps|view|header|labels|0|type");
            string apollotoken = AreenaUtils.GetRegex(episodesAddress, @"(token=)(.*?)(&)", 2);

            // ---------------------------

            Log.Write(null, "---------------------------------------------------------------");
            Log.Write(null, "address: " + address);
        }

        /// <summary>
        /// True when the first header label in the page's __NEXT_DATA__ JSON has type "generic";
        /// any other type gives false. The result is also written to the log.
        /// </summary>
        public static bool IsPodcastCoverPage(string address)
        {
            var sourceCode = AreenaUtils.GetSourceCode(address);
            var scriptJson = JObject.Parse(AreenaUtils.GetRegex(sourceCode, @"(<script id=""__NEXT_DATA__"".*?>)(.*?)(</script>)", 2));
            string infoeepic = AreenaUtils.GetTokenAsString(scriptJson, "props|pageProps|view|header|labels|0|type");
            bool isPodcastCoverPage = infoeepic == "generic";
            Log.Write(address, isPodcastCoverPage.ToString());
            return isPodcastCoverPage;
        }

        /// <summary>
        /// Classifies an address as "website", "video" or "audio", or null when the type is not
        /// recognised. The preview token is preferred. Only without it is the page's og:type meta
        /// tag used, and that fallback never yields "audio".
        /// </summary>
        public static string MediaType(string address)
        {
            string yleId = AreenaUtils.GetYleId(address);
            var previewToken = AreenaUtils.GetPreviewToken(yleId, address);
            if (previewToken == null)
            {
                var sourceCode = AreenaUtils.GetSourceCode(address);
                // Group 2 holds the content attribute together with its quotes, so Contains is
                // used rather than equality; "website" is tested before "video".
                string typeCode = Regex.Match(sourceCode, @"(<meta property=""og:type"" content=)(.*?)(/>)", RegexOptions.Singleline).Groups[2].Value;
                Log.Write(address, typeCode);
                if (typeCode.Contains("website"))
                    return "website";
                else if (typeCode.Contains("video"))
                    return "video";
                return null;
            }
            else
            {
                try
                {
                    // Maps the token's content type: "VideoObject" to video and "AudioObject" to
                    // audio; any other value gives null.
                    string contentType = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|content_type");
                    if (contentType == "website")
                        return "website";
                    else if (contentType == "VideoObject")
                        return "video";
                    else if (contentType == "AudioObject")
                        return "audio";
                    return null;
                }
                catch (Exception e)
                {
                    // Only the token branch is guarded here; an exception in the page-source
                    // branch reaches the caller.
                    Log.Error(address, e);
                    Log.AddError(e.Message, e.StackTrace);
                    return null;
                }
            }
        }

        /// <summary>
        /// Decides whether an address is a series or program cover page, trying the cheap tests
        /// first: the address path, then the og:type meta tag. Only then does it run a full Fetch,
        /// which makes several more requests.
        /// </summary>
        public static bool IsCoverPage(string address)
        {
            Log.Write(address);

            // ------------

            if (address.Contains("areena.yle.fi/tv/ohjelmat"))
                return true;

            // -------------------------

            var sourceCode = AreenaUtils.GetSourceCode(address);

            string metaTypeString = Regex.Match(sourceCode, @"(<meta property=""og:type"" content=)(.*?)(/>)", RegexOptions.Singleline).Groups[2].Value;

            Log.Write(address, "regex result: " + metaTypeString);

            // -------------------------

            if (metaTypeString.Contains("video.tv_show"))
            {
                return true;
            }

            // ----------------

            Dictionary<string, string> info = Fetch(address, null, 0, true, false);
            if (info["Id"] == info["SeriesId"])
                return true;

            return false;
        }

        /// <summary>
        /// Returns the series page address for an episode address, or the item's own address
        /// otherwise. When the page has a video:series meta tag, the path after the host in that
        /// tag replaces the id. Any exception returns the input unchanged.
        /// </summary>
        public static string GetMainAddress(string address)
        {
            try
            {
                string yleID = AreenaUtils.GetYleId(address);

                string sourceCode = GetSourceCode(address);
                string seriesRegexResult = Regex.Match(sourceCode, "(<meta property=\"video:series\" content=\"https://.*?\\.yle\\.fi/)(.*?)(\"/>)", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[2].Value;

                if (seriesRegexResult != "")
                {
                    yleID = seriesRegexResult;
                }

                // ---

                if (address.Contains("/podcastit/") || address.Contains("/poddar/"))
                    return "https://areena.yle.fi/podcastit/" + yleID;
                else
                    return "https://areena.yle.fi/" + yleID;
            }
            catch (Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
                return address;
            }
        }

        /// <summary>
        /// Builds the info dictionary for one episode or program address. Quality limits parsed
        /// from the address go into qualities and are passed on to GetManifestKaltura, and
        /// qualitySelected is the top height. With noError false, a missing media id throws
        /// Exception("NoLink").
        /// </summary>
        public static Dictionary<string, string> Fetch(string address, Dictionary<int, int> qualities, int qualitySelected, bool noError, bool trySubtitles)
        {
            Log.Write(address);

            // --------

            string flavor_selected = System.Text.RegularExpressions.Regex.Match(address, @"(.*)(\?q=)(\d_.+)").Groups[3].Value;
            if (flavor_selected == "") flavor_selected = null;


            try
            {
                // The same suffix may instead carry height:bitrate pairs and a selected height,
                // for example "?q=720:3000,selected:720".
                string videoqualityInfo = System.Text.RegularExpressions.Regex.Match(address, @"(.*)(\?q=)(.+)").Groups[3].Value;

                // TryParse leaves 0 when a pattern is missing or the number does not fit an int,
                // and zero values are skipped below.
                int.TryParse(System.Text.RegularExpressions.Regex.Match(videoqualityInfo, @"1080:(\d+)").Groups[1].Value, out int quality1080);
                int.TryParse(System.Text.RegularExpressions.Regex.Match(videoqualityInfo, @"720:(\d+)").Groups[1].Value, out int quality720);
                int.TryParse(System.Text.RegularExpressions.Regex.Match(videoqualityInfo, @"576:(\d+)").Groups[1].Value, out int quality576);
                int.TryParse(System.Text.RegularExpressions.Regex.Match(videoqualityInfo, @"480:(\d+)").Groups[1].Value, out int quality480);
                int.TryParse(System.Text.RegularExpressions.Regex.Match(videoqualityInfo, @"360:(\d+)").Groups[1].Value, out int quality360);

                int.TryParse(System.Text.RegularExpressions.Regex.Match(videoqualityInfo, @"selected:(\d+)").Groups[1].Value, out int qualityChoice);

                // Positive values overwrite entries in the caller's qualities dictionary, so the
                // changes are still there after Fetch returns. Continuing the example,
                // qualities[720] becomes 3000 and qualitySelected becomes 720.
                if (quality1080 > 0) qualities[1080] = quality1080;
                if (quality720 > 0) qualities[720] = quality720;
                if (quality576 > 0) qualities[576] = quality576;
                if (quality480 > 0) qualities[480] = quality480;
                if (quality360 > 0) qualities[360] = quality360;
                if (qualityChoice > 0) qualitySelected = qualityChoice;
            }
            catch (Exception e) { Log.AddError(e.Message, e.StackTrace); }

            // Removes everything from the first "?q=" onward, so every later request and the
            // stored Address use the plain page URL.
            address = System.Text.RegularExpressions.Regex.Replace(address, @"(\?q=)(.+)", "");


            // ---------

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("fi");

            // Both cultures of the current thread become Finnish and stay set after Fetch returns,
            // which affects later culture-sensitive formatting on that thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            // ---------

            Dictionary<string, string> info = new Dictionary<string, string>
			{
				{ "Id", null },

				{ "Program", null },
				{ "Program_filtered", null },
				{ "Title", null },
				{ "Season", null },
				{ "Episode", null },

				{ "Date", null },

				{ "Year", null },
				{ "Month", null },
				{ "Day", null },
				{ "Hour", null },
				{ "Min", null },
				{ "Sec", null },

				{ "Channel", null },
				{ "Type", null },

				{ "SeriesId", null },
				{ "SeriesDesc", null },

				{ "Address", null },
				{ "SeriesAddress", null },
				{ "MediaType", null },

				{ "Duration", null },
				{ "DurationMin", null },

				{ "Desc", null },

				{ "Age", null },

				{ "Picture", null },
				{ "SeriesPicture", null },

				{ "Manifest", null },
				{ "ManifestM3U8", null },
				{ "KalturaFlavors", null },

				// -------------------------------

				{ "MediaHDS", null },
				{ "MediaRTMP", null },
				{ "MediaId", null },
				{ "Protection", null },

				// -------------------------------


				{ ".fin", null },
				{ ".fih", null },
				{ ".swe", null },
				{ ".swh", null },
				{ ".sme", null },
				{ ".en", null },


				// -------------------------------
				{ "json_title", null },
				{ "json_itemTitle", null },
				{ "json_partOfSeries_title", null },

				{ "AudioIndex", null },
				{ "VideoIndex", null },
			};

            // ---------

            info[@"Address"] = address;

            // The keys were seeded with null above, so callers such as IsCoverPage can index "Id"
            // and "SeriesId" without a missing-key exception. Indexer writes such as
            // "OriginalTitle" add new keys.
            info[@"Id"] = AreenaUtils.GetYleId(address);

            // scriptCode is the series page found through GetMainAddress, and pageCode is the
            // address itself. The series description and picture come from the first; og:title and
            // og:type come from the second.
            string scriptCode = AreenaUtils.GetSourceCode(GetMainAddress(address));
            string pageCode = AreenaUtils.GetSourceCode(address);

            // -------------------------------

            var previewToken = AreenaUtils.GetPreviewToken(info["Id"], address);

            // ------------------

            string manifest = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|manifest_url");
            // The preview manifest URL, or media_url when it is absent, is kept for later: it
            // feeds GetQualityLink and is the last resort for ManifestM3U8.
            if (manifest == null)
                manifest = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|media_url");

            // --------------------------------
            // -----------

            info["Episode"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|episode_number");

            // ----------------- AGE

            info["Age"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|content_rating|age_restriction");

            // -----------------

            info["SeriesId"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|series|id");

            // Each language-aware read is given a Finnish path and a Swedish path.
            info["Title"] = AreenaUtils.GetTokenLangAsString(previewToken, "data|ongoing_ondemand|title|fin", "data|ongoing_ondemand|title|swe");
            info["Program"] = AreenaUtils.GetTokenLangAsString(previewToken, "data|ongoing_ondemand|series|title|fin", "data|ongoing_ondemand|series|title|swe");
            // OriginalTitle keeps the title as read, before the Program/Title comparison below may
            // clear Title.
            info["OriginalTitle"] = info["Title"];

            info["Desc"] = AreenaUtils.GetTokenLangAsString(previewToken, "data|ongoing_ondemand|description|fin", "data|ongoing_ondemand|description|swe");

            // metaTitle is used only by the season parse below.
            string metaTitle = GetRegex(pageCode, "(<meta property=\"og:title\" content=\")(.*?)(\"/>)", 2);

            info["SeriesDesc"] = GetRegex(scriptCode, "(<meta property=\"og:description\" content=\")(.*?)(\"/>)", 2);

            // The same image id goes into four keys; the block further down turns them into CDN
            // URLs.
            info["Picture"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|image|id");
            info["Picture_Resized"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|image|id");


            info["Poster"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|image|id");
            info["Poster_Resized"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|image|id");

            info["SeriesPicture"] = GetRegex(scriptCode, "(<meta property=\"og:image:url\" content=\")(.*?)(\" />)", 2);

            // Season is parsed from the description, with the page's og:title also passed to
            // ParseSeasonFromDescription.
            info["Season"] = AreenaUtils.ParseSeasonFromDescription(info["Desc"], metaTitle);

            // This pattern expects the quote right before "/>", so Type holds the bare og:type
            // value that the mapping below translates.
            info["Type"] = GetRegex(pageCode, "(<meta property=\"og:type\" content=\")(.*?)(\"/>)", 2);

            info["MediaType"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|content_type");

            info["Date"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|start_time");

            info["Protection"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|is_content_protected");
            info["MediaId"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|media_id");

            info["Channel"] = null;
            info["Duration"] = AreenaUtils.GetTokenAsString(previewToken, "data|ongoing_ondemand|duration|duration_in_seconds");

            // ---------

            if (info["Picture"] != null)
            {
                // The id becomes a full image URL, and the resized form keeps the literal segment
                // w_xxSIZExx in its path. When the token has no image id, all four keys stay null.
                info["Picture"] = "https://images.cdn.yle.fi/image/upload/" + info["Picture"] + ".jpg";
                info["Picture_Resized"] = "https://images.cdn.yle.fi/image/upload/w_xxSIZExx/" + info["Picture_Resized"] + ".jpg";
            }
            if (info["Poster"] != null)
            {
                info["Poster"] = "https://images.cdn.yle.fi/image/upload/" + info["Poster"] + ".jpg";
                info["Poster_Resized"] = "https://images.cdn.yle.fi/image/upload/w_xxSIZExx/" + info["Poster_Resized"] + ".jpg";
            }

            // Known og:type values become Finnish category words, and any other value passes
            // through unchanged. SeriesDesc is kept only for the "sarja" type.
            if (info["Type"] != null)
                info["Type"] = info["Type"].Replace(@"video.movie", "elokuva").Replace(@"video.episode", "sarja").Replace(@"video.other", "dokumentti");

            // ------------------

            if (info["Type"] != "sarja")
                info["SeriesDesc"] = null;

            // ------------------


            // .fin, .fih, .swe, .swh, .sme, .en
            try
            {
                // Reads each subtitle entry in two field layouts, lang/type and language/kind, and
                // keeps the last URI seen per key. A missing subtitles array throws, which is
                // logged and leaves all six subtitle keys null.
                foreach (JToken subtitleItem in previewToken["data"]["ongoing_ondemand"]["subtitles"])
                {
                    string subtitleUri = AreenaUtils.GetTokenAsString(subtitleItem, "uri");
                    string subtitleLang = AreenaUtils.GetTokenAsString(subtitleItem, "lang");
                    string subtitleType = AreenaUtils.GetTokenAsString(subtitleItem, "type");

                    if (subtitleLang == "fi" && subtitleType == "translation" && subtitleUri != "")
                        info[".fin"] = subtitleUri;
                    if (subtitleLang == "fih" && subtitleType == "hearingimpaired" && subtitleUri != "")
                        info[".fih"] = subtitleUri;

                    if (subtitleLang == "sv" && subtitleType == "translation" && subtitleUri != "")
                        info[".swe"] = subtitleUri;
                    if (subtitleLang == "svh" && subtitleType == "hearingimpaired" && subtitleUri != "")
                        info[".swh"] = subtitleUri;

                    if (subtitleLang == "sme" && subtitleType == "translation" && subtitleUri != "")
                        info[".sme"] = subtitleUri;

                    if (subtitleLang == "eng" && subtitleType == "translation" && subtitleUri != "")
                    {
                        info[".en"] = subtitleUri;
                    }



                    // The second layout uses three-letter language codes and "hardOfHearing"; a
                    // match here overwrites a value that the first layout set from the same item.
                    string trackLang = AreenaUtils.GetTokenAsString(subtitleItem, "language");
                    string trackKind = AreenaUtils.GetTokenAsString(subtitleItem, "kind");

                    if (trackLang == "fin" && trackKind == "translation" && subtitleUri != "")
                        info[".fin"] = subtitleUri;
                    if (trackLang == "fin" && trackKind == "hardOfHearing" && subtitleUri != "")
                        info[".fih"] = subtitleUri;

                    if (trackLang == "swe" && trackKind == "translation" && subtitleUri != "")
                        info[".swe"] = subtitleUri;
                    if (trackLang == "swe" && trackKind == "hardOfHearing" && subtitleUri != "")
                        info[".swh"] = subtitleUri;

                    if (trackLang == "sme" && trackKind == "translation" && subtitleUri != "")
                        info[".sme"] = subtitleUri;

                    if (trackLang == "eng" && trackKind == "translation" && subtitleUri != "")
                    {
                        info[".en"] = subtitleUri;
                    }

                }
            }
            catch (Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
            }

            // --------------------
            // Program över title

            if (info["Program"] == null)
            {
                // Without a series title, the episode title stands in as Program.
                info["Program"] = info["Title"];
            }

            // When they are equal, Title is cleared so a standalone item is named once: a film
            // with no series ends with Program set and Title null.
            if (info["Title"] != null && info["Program"] != null && info["Program"] == info["Title"])
            {
                info["Title"] = null;
            }

            // ------------------------------------

            info["Program_filtered"] = info["Program"];

            // ------

            if (info["Channel"] != null)
            {
                // Title-cases the channel with Finnish rules, then restores fixed spellings;
                // "ylex" becomes "Ylex" and then "YleX". Hyphens become spaces.
                try
                {
                    var textInfo = new System.Globalization.CultureInfo("fi-FI", false).TextInfo;
                    info["Channel"] = textInfo.ToTitleCase(info["Channel"]);

                    info["Channel"] = info["Channel"].Replace("X3m", "X3M").Replace("Ylex", "YleX").Replace("Tv", "TV").Replace("-", " ");
                }
                catch (Exception e)
                {
                    Log.AddError(e.Message, e.StackTrace);
                }
            }

            // ---------

            if (info["Age"] == "0" || info["Age"] == "1")
                info["Age"] = "S";

            // ---------

            if (info["Duration"] != null)
                info["DurationMin"] = AreenaUtils.ParseDurationMin(info["Duration"]);

            // ---------

            if (info["Date"] != null)
            {
                try
                {
                    // Expects six fields separated by '.', ':' or ' ', in the order day, month,
                    // year, hour, minute, second. It rewrites Date as "YYYY-MM-DD hh-mm-ss" with
                    // zero padding, so day 5 becomes "05". With fewer than six parts an index
                    // throws: the parts already assigned stay, and Date keeps its raw value.
                    string[] splitDate = info["Date"].Split(new char[] { '.', ':', ' ' });

                    info["Day"] = splitDate[0].PadLeft(2, '0');
                    info["Month"] = splitDate[1].PadLeft(2, '0');
                    info["Year"] = splitDate[2].PadLeft(4, '0');
                    info["Hour"] = splitDate[3].PadLeft(2, '0');
                    info["Min"] = splitDate[4].PadLeft(2, '0');
                    info["Sec"] = splitDate[5].PadLeft(2, '0');

                    info["Date"] = info["Year"] + "-" + info["Month"] + "-" + info["Day"] + " " + info["Hour"] + "-" + info["Min"] + "-" + info["Sec"];
                }
                catch (Exception e)
                {
                    Log.AddError(e.Message, e.StackTrace);
                }
            }

            // ---------

            if (!noError)
            {
                Log.Write(null, "MediaId not found");
                // The NoLink exception is not caught inside Fetch and reaches the caller.
                if (info["MediaId"] == null)
                    throw new Exception("NoLink");
            }

            // -------------------

            try
            {
                // Concatenating a null SeriesId yields the bare site root rather than throwing.
                info["SeriesAddress"] = "https://areena.yle.fi/" + info["SeriesId"];
            }
            catch (Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
            }

            // --------

            string setMediaId = null;

            if (info["MediaId"] != null && info["MediaId"] != "")
            {
                // Both prefixes are removed wherever they occur in the id, not only at its start.
                setMediaId = info["MediaId"].Replace("29-", "").Replace("55-", "");
            }

            // An id that still contains "6-" gets no GetManifestKaltura lookup, so the
            // preview-manifest path below applies.
            if (setMediaId != null && setMediaId.Contains(@"6-"))
                setMediaId = null;

            if (setMediaId != null)
            {
                var getManifestKaltura = GetManifestKaltura(address, setMediaId, qualities, qualitySelected, flavor_selected, info["MediaType"]);
                // Splitting on '|' gives the flavor text and the manifest URL, and each is stored
                // only when non-empty.
                if (getManifestKaltura != null && getManifestKaltura.Contains(@"|"))
                {
                    string flavors = getManifestKaltura.Split('|')[0];
                    string m3u8 = getManifestKaltura.Split('|')[1];

                    if (flavors != "")
                        info["KalturaFlavors"] = flavors;
                    if (m3u8 != "")
                        info["ManifestM3U8"] = m3u8;
                }
            }


            // --------

            if (info["ManifestM3U8"] == null && manifest != null && manifest.Contains(".m3u8"))
            {
                // Reached only when GetManifestKaltura set no ManifestM3U8 and the preview
                // manifest is an m3u8. Every returned entry is written into info, overwriting an
                // existing key or adding a new one.
                Dictionary<string, string> qualityLinks = AreenaUtils.GetQualityLink(manifest, qualitySelected);

                if (qualityLinks != null)
                {
                    foreach (KeyValuePair<string, string> qualityLink in qualityLinks)
                    {
                        if (info.ContainsKey(qualityLink.Key))
                        {
                            info[qualityLink.Key] = qualityLink.Value;
                        }
                        else
                        {
                            info.Add(qualityLink.Key, qualityLink.Value);
                        }
                    }
                }
            }


            // --------

            if (info[@"ManifestM3U8"] == null)
                info[@"ManifestM3U8"] = manifest;

            // -------------------------------------

            foreach (var listed in new List<string>(info.Keys))
            {
                // Iterating a copied key list lets values be replaced inside the loop; each
                // non-null value is trimmed.
                if (info[listed] != null)
                    info[listed] = info[listed].Trim();
            }

            // --------


            return info;
        }

        /// <summary>
        /// Searches Areena and returns a map from item URL to a "description|media type" label, or
        /// an empty map if anything throws. The query may carry a prefix choosing TV or radio and
        /// Swedish, a [hits:N] count, a [searchindescription] flag and {text} exclusions. All of
        /// these are stripped before the search call.
        /// </summary>
        public static Dictionary<string, string> AreenaSearch(string search)
        {
            try
            {
                Dictionary<string, string> results = new Dictionary<string, string>();

                // -------

                bool searchDesc = false;
                bool excludeDesc = false;

                List<string> excludedTitles = new List<string>();

                // ------

                string mediaFilter = "";

                string language = "";
                language = "fi";

                // ------
                // inputline configs

                if (search.Contains("areena:"))
                {
                    // The first prefix group sets only the media filter. The second group, checked
                    // independently, also switches the language to Swedish. "areenatvswe:" does
                    // not contain "areenatv:", so each prefix reaches its own branch.
                    mediaFilter = "";
                    search = search.Replace("areena:", "").Trim();
                }

                else if (search.Contains("areenatv:"))
                {
                    mediaFilter = "video";
                    search = search.Replace("areenatv:", "").Trim();
                }
                else if (search.Contains("areenaradio:"))
                {
                    mediaFilter = "audio";
                    search = search.Replace("areenaradio:", "").Trim();
                }

                // ----

                if (search.Contains("areenaswe:"))
                {
                    mediaFilter = "";
                    language = "sv";
                    search = search.Replace("areenaswe:", "").Trim();
                }

                else if (search.Contains("areenatvswe:"))
                {
                    mediaFilter = "video";
                    language = "sv";
                    search = search.Replace("areenatvswe:", "").Trim();
                }
                else if (search.Contains("areenaradioswe:"))
                {
                    mediaFilter = "audio";
                    language = "sv";
                    search = search.Replace("areenaradioswe:", "").Trim();
                }

                // --

                string getHits = System.Text.RegularExpressions.Regex.Match(search, @"(\[hits:)(.+?)(\])").Groups[2].Value;
                search = System.Text.RegularExpressions.Regex.Replace(search, @"(\[hits:)(.+?)(\])", "");
                int.TryParse(getHits, out int hitCount);
                if (hitCount < 1)
                {
                    hitCount = 500;
                }

                // --

                if (search.ToLower().Contains("[searchindescription]"))
                {
                    // With this flag every hit passes the word test, leaving only exclusions and
                    // the media filter to drop items.
                    searchDesc = true;
                }

                // --

                if (search.ToLower().Contains("[excludefromdescription]"))
                {
                    excludeDesc = true;
                }

                // -----

                if (search.Contains("{") && search.Contains("}"))
                {
                    System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("{(.*?)}", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);

                    foreach (System.Text.RegularExpressions.Match match in r.Matches(search))
                    {
                        // Each {...} body is an excluded phrase, and any item whose label contains
                        // it, ignoring case, is dropped. For "news {sport}" the exclusion list is
                        // ["sport"].
                        excludedTitles.Add(match.Groups[1].Value);
                    }
                }

                // ------

                search = System.Text.RegularExpressions.Regex.Replace(search, @"\[.*\]", "");
                // Both patterns are greedy, removing from the first opening bracket or brace to
                // the last closing one, so text between two directives goes too. Leftover double
                // spaces yield empty words, and every label contains the empty string, so they
                // pass.
                search = System.Text.RegularExpressions.Regex.Replace(search, @"{.*}", "");

                // ------
                // ------


                JToken json = AreenaUtils.GetSearch(search, language, hitCount);

                // -------


                foreach (JToken item in json[@"data"])
                {
                    // Fields of one search hit; a missing lead or creativetype is handled below.
                    string link_url = AreenaUtils.GetTokenAsString(item, "url|full");
                    string headline = AreenaUtils.GetTokenAsString(item, "headline");
                    string lead = AreenaUtils.GetTokenAsString(item, "lead");
                    string mediatype = AreenaUtils.GetTokenAsString(item, "creativetype");


                    // ------

                    bool badFilter = false;

                    // mediatype is null when the item has no creativetype. With a TV or radio
                    // filter active, such an item is filtered out.
                    if (mediaFilter == "video" && (mediatype == null || !mediatype.StartsWith("TV")))
                        badFilter = true;
                    if (mediaFilter == "audio" && (mediatype == null || !mediatype.StartsWith("Radio")))
                        badFilter = true;

                    // ------

                    string description = "";

                    // The label is "lead - headline", or the headline alone. Any '|' in it becomes
                    // '-', so the only '|' left is the one put before the media type.
                    if (lead == null || lead == "")
                    {
                        description = description + headline;
                    }
                    else
                    {
                        description = description + lead + " - " + headline;
                    }

                    description = description.Replace(@"|", "-");

                    if (mediatype != null)
                    {
                        // Adds a space after each "TV" or "Radio" in the media type for display.
                        description = description + "|" + mediatype.Replace("TV", "TV ").Replace("Radio", "Radio ");
                    }

                    // --------------------------
                    // --------------------------

                    List<string> searchWords = search.Split(' ').ToList();

                    // Every query word must occur in the label, including its media-type part,
                    // ignoring case.
                    bool checkBoolSearch = true;
                    bool checkBoolDesc = true;

                    foreach (var word in searchWords)
                    {
                        if (!description.ToLower().Contains(word.ToLower().Trim()))
                            checkBoolSearch = false;
                    }

                    if (!searchDesc)
                        checkBoolDesc = false;


                    // --------------------------
                    // ------------ EXCLUDINGS ----

                    bool checkBoolExcluded = false;
                    foreach (var word in excludedTitles)
                    {
                        if ((description).ToLower().Contains(word.ToLower()))
                            checkBoolExcluded = true;
                    }


                    // -------
                    // -------- COMBINE CHECKS ---------

                    if ((checkBoolSearch | checkBoolDesc) && !checkBoolExcluded && !badFilter && !results.ContainsKey(link_url))
                    {
                        // The first hit per URL is kept, and later duplicates are skipped.
                        results.Add(link_url, description);
                    }
                }
                return results;
            }
            catch (Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
                return new Dictionary<string, string> { };
            }
        }
    }
}
