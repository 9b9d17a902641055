/*
 * Builds the episode list of a series or podcast and turns it into address-to-label pairs. GetIds
 * calls GetEpisodes, which picks one of four fetchers from the address path, the MediaType result
 * and the id. Each fetcher reads a token or endpoint from the program page, pages through results
 * 100 at a time where it pages at all, and returns a map from episode id to a dictionary of
 * fields. GetIds indexes those fields directly, so every fetcher adds the same core keys even when
 * their values are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace FlickFetch
{
    public static partial class Areena
    {
        /// <summary>
        /// Chooses the fetcher. Podcast-path addresses go to GetInfo with the address itself, and
        /// audio items go to GetInfoPodcast. Ids containing neither "30-" nor "57-" go to GetInfo
        /// by id, and the rest go to GetInfo30. MediaType is requested first on every path, even
        /// when the address path alone decides.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> GetEpisodes(string address)
        {
            string mediaType = MediaType(address);
            string yleid = AreenaUtils.GetYleId(address);
            Log.Write("PERKELE ======================", address);
            Dictionary<string, Dictionary<string, string>> episodeList;
            if (address.Contains("/podcastit/") || address.Contains("/poddar/"))
            {
                episodeList = GetInfo(yleid, address);
            }
            else if (mediaType == "audio")
            {
                episodeList = GetInfoPodcast(yleid);
            }
            else if (!yleid.Contains("30-") && !yleid.Contains("57-"))
            {
                episodeList = GetInfo(yleid);
            }
            else
            {
                episodeList = GetInfo30(yleid);
            }
            return episodeList;
        }

        /// <summary>
        /// Reads the program page's __NEXT_DATA__ JSON and pages through episodes season by season,
        /// or as one listing when the page offers no season options. An address, when given,
        /// replaces the page URL built from yleId. Episodes whose on-demand status is not "current"
        /// are dropped.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> GetInfo(string yleId, string address = null)
        {
            string url = address != null ? address : "https://areena.yle.fi/" + yleId;
            Log.Write(url);

            var sourceCode = AreenaUtils.GetSourceCode(url);
            var scriptJson = Newtonsoft.Json.Linq.JObject.Parse(AreenaUtils.GetRegex(sourceCode, @"(<script id=""__NEXT_DATA__"".*?>)(.*?)(</script>)", 2));

            // The first tab's first content source URI carries the token used for every episode
            // request; the token is the text between "token=" and the next "&".
            string episodesAddress = AreenaUtils.GetTokenAsString(scriptJson, "props|pageProps|view|tabs|0|content|0|source|uri");
            string programTitle = AreenaUtils.GetTokenAsString(scriptJson, "props|pageProps|view|title");
            string apollotoken = AreenaUtils.GetRegex(episodesAddress, @"(token=)(.*?)(&)", 2);

            // ---------------------------

            List<string> availableSeasons = new List<string>();
            try
            {
                // Each option of the first filter names one season through its "path.season"
                // parameter. A page without filters throws here; the catch leaves the list empty,
                // which selects the seasonless branch.
                foreach (var filterObject in AreenaUtils.GetToken(scriptJson, "props|pageProps|view|tabs|0|content|0|filters|0|options"))
                {
                    string item = AreenaUtils.GetTokenAsString(filterObject, "parameters|path.season");
                    availableSeasons.Add(item);
                }
            }
            catch (Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
            }

            Dictionary<string, Dictionary<string, string>> episodeList = new Dictionary<string, Dictionary<string, string>>();

            if (availableSeasons.Count > 0)
            {
                foreach (string season in availableSeasons)
                {
                    var json = AreenaUtils.GetSeasonJson(season, apollotoken);

                    float loopLimit = 0;
                    // count / 100, floored, gives the last page index, with 100 items per page. A
                    // count of 250 gives 2, so offsets 0, 100 and 200 are read. If count is
                    // missing or unparsable, only the first page is read.
                    try { loopLimit = (float)Math.Floor(float.Parse(json["meta"]["count"].ToString()) / 100); }
                    catch (Exception e) { Log.AddError(e.Message, e.StackTrace); }

                    for (var i = 0; i <= loopLimit; i++)
                    {
                        // Page 0 reuses the response already fetched above, and later pages are
                        // requested at offset i * 100.
                        if (i > 0) json = AreenaUtils.GetSeasonJson(season, apollotoken, i * 100);

                        foreach (var data in json["data"])
                        {
                            var info = new Dictionary<string, string>();

                            // --------------------------------

                            string Id = null;
                            string SeriesId = null;
                            string MediaId = null;

                            string Title = null;
                            string Season = null;
                            string Episode = null;

                            string Desc = null;
                            string MediaType = null;
                            string Duration = null;

                            string Protection = null;
                            string Channel = null;
                            string Age = null;

                            // ---------------------------

                            string Year = null;
                            string Month = null;
                            string Day = null;
                            string Hour = null;
                            string Min = null;
                            string Sec = null;
                            // ---------------------------

                            bool filter = true;

                            // ---------------------------

                            string episodeid = AreenaUtils.GetTokenAsString(data, "pointer|uri");
                            if (episodeid != null)
                            {
                                // The episode id is the last '/'-separated segment of the pointer
                                // URI: "a/b/xyz" gives "xyz".
                                var split = episodeid.Split('/');
                                Id = split[split.Length - 1];
                            }

                            Title = AreenaUtils.GetTokenAsString(data, "title");
                            Desc = AreenaUtils.GetTokenAsString(data, "description");

                            // The second label's formatted text is put before the description as
                            // "label - description", or used alone when there is no description.
                            string labelsFormatted = AreenaUtils.GetTokenAsString(data, "labels|1|formatted");

                            // MediaType comes from the second publication event's media type.
                            MediaType = AreenaUtils.GetTokenAsString(data, "publicationEvent|1|media|type");

                            // Season is parsed from the description as read, before the label
                            // prefix is added to it.
                            Season = AreenaUtils.ParseSeasonFromDescription(Desc);

                            // The first label's raw value is taken as the duration and normalised
                            // by ParseDuration.
                            Duration = AreenaUtils.GetTokenAsString(data, "labels|0|raw");
                            if (Duration != null) Duration = AreenaUtils.ParseDuration(Duration);

                            if (Desc != null && labelsFormatted != null) Desc = labelsFormatted + " - " + Desc;
                            else if (labelsFormatted != null) Desc = labelsFormatted;

                            // ---------------------------
                            try
                            {
                                // Any ondemandStatus label other than "current" clears filter. If
                                // the card labels are missing, the exception is logged and the
                                // episode is kept.
                                foreach (var filterLabels in AreenaUtils.GetToken(data, "cards|0|labels"))
                                {
                                    if (AreenaUtils.GetTokenAsString(filterLabels, "type") == "ondemandStatus" && AreenaUtils.GetTokenAsString(filterLabels, "raw") != "current")
                                        filter = false;
                                }
                            }
                            catch (Exception e)
                            {
                                Log.AddError(e.Message, e.StackTrace);
                            }

                            // --------------------------------

                            info.Add("Id", Id);
                            info.Add("SeriesId", SeriesId);

                            // programTitle, read once from the page, is shared by every episode.
                            info.Add("Program", programTitle);
                            info.Add("Title", Title);
                            info.Add("Season", Season);
                            info.Add("Episode", Episode);
                            info.Add("Desc", Desc);

                            info.Add("MediaType", MediaType);
                            info.Add("Duration", Duration);
                            info.Add("Protection", Protection);
                            info.Add("MediaId", MediaId);
                            info.Add("Channel", Channel);
                            info.Add("Age", Age);
                            info.Add("Year", Year);
                            info.Add("Month", Month);
                            info.Add("Day", Day);
                            info.Add("Hour", Hour);
                            info.Add("Min", Min);
                            info.Add("Sec", Sec);

                            // --------------------------------

                            if (!string.IsNullOrEmpty(Id) & filter == true && !episodeList.ContainsKey(Id)) episodeList.Add(Id, info);
                        }
                    }
                }
            }
            else
            {
                // Without seasons, one token-based listing is paged instead. A response whose
                // cardOptionsTemplate is not "episodes" throws, and GetIds turns that into an
                // empty result.
                var json = AreenaUtils.GetSeasonlessJson(apollotoken);

                float loopLimit = 0;
                if (AreenaUtils.GetTokenAsString(json, "meta|cardOptionsTemplate") != "episodes")
                    throw new Exception();

                // Same floor(count / 100) page rule as the season loop above.
                try { loopLimit = (float)Math.Floor(float.Parse(json["meta"]["count"].ToString()) / 100); }
                catch (Exception e) { Log.AddError(e.Message, e.StackTrace); }

                for (var i = 0; i <= loopLimit; i++)
                {
                    if (i > 0) json = AreenaUtils.GetSeasonlessJson(apollotoken, i * 100);

                    foreach (var data in json["data"])
                    {
                        // Seasonless items are built exactly as in the season loop, with the same
                        // fields, filter and first-id-wins rule.
                        var info = new Dictionary<string, string>();

                        // --------------------------------

                        string Id = null;
                        string SeriesId = null;
                        string MediaId = null;

                        string Title = null;
                        string Season = null;
                        string Episode = null;

                        string Desc = null;
                        string MediaType = null;
                        string Duration = null;

                        string Protection = null;
                        string Channel = null;
                        string Age = null;

                        // ---------------------------

                        string Year = null;
                        string Month = null;
                        string Day = null;
                        string Hour = null;
                        string Min = null;
                        string Sec = null;
                        // ---------------------------

                        bool filter = true;

                        // ---------------------------

                        string episodeid = AreenaUtils.GetTokenAsString(data, "pointer|uri");
                        if (episodeid != null)
                        {
                            var split = episodeid.Split('/');
                            Id = split[split.Length - 1];
                        }


                        Title = AreenaUtils.GetTokenAsString(data, "title");

                        Desc = AreenaUtils.GetTokenAsString(data, "description");

                        string labelsFormatted = AreenaUtils.GetTokenAsString(data, "labels|1|formatted");

                        MediaType = AreenaUtils.GetTokenAsString(data, "publicationEvent|1|media|type");

                        Season = AreenaUtils.ParseSeasonFromDescription(Desc);

                        Duration = AreenaUtils.GetTokenAsString(data, "labels|0|raw");
                        if (Duration != null) Duration = AreenaUtils.ParseDuration(Duration);

                        if (Desc != null && labelsFormatted != null) Desc = labelsFormatted + " - " + Desc;
                        else if (labelsFormatted != null) Desc = labelsFormatted;

                        // ---------------------------
                        try
                        {
                            foreach (var filterLabels in AreenaUtils.GetToken(data, "cards|0|labels"))
                            {
                                if (AreenaUtils.GetTokenAsString(filterLabels, "type") == "ondemandStatus" && AreenaUtils.GetTokenAsString(filterLabels, "raw") != "current")
                                    filter = false;
                            }
                        }
                        catch (Exception e)
                        {
                            Log.AddError(e.Message, e.StackTrace);
                        }

                        // --------------------------------

                        info.Add("Id", Id);
                        info.Add("SeriesId", SeriesId);

                        info.Add("Program", programTitle);
                        info.Add("Title", Title);
                        info.Add("Season", Season);
                        info.Add("Episode", Episode);
                        info.Add("Desc", Desc);

                        info.Add("MediaType", MediaType);
                        info.Add("Duration", Duration);
                        info.Add("Protection", Protection);
                        info.Add("MediaId", MediaId);
                        info.Add("Channel", Channel);
                        info.Add("Age", Age);
                        info.Add("Year", Year);
                        info.Add("Month", Month);
                        info.Add("Day", Day);
                        info.Add("Hour", Hour);
                        info.Add("Min", Min);
                        info.Add("Sec", Sec);

                        // --------------------------------

                        if (!string.IsNullOrEmpty(Id) & filter == true && !episodeList.ContainsKey(Id)) episodeList.Add(Id, info);
                    }
                }
            }
            return episodeList;
        }

        /// <summary>
        /// The audio variant reads the server-state JSON embedded in the podcast page, takes the
        /// episode source URI and the og title, then pages GetPodcastEpisodesToken in steps of 100.
        /// Each episode gets MediaType "audio".
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> GetInfoPodcast(string yleId)
        {
            // The podcast page embeds its state in a window.STORE_STATE_FROM_SERVER script. Its
            // JSON has a different shape from the __NEXT_DATA__ used by GetInfo, hence the
            // viewStore paths.
            var scriptJson = Newtonsoft.Json.Linq.JObject.Parse(AreenaUtils.GetRegex(AreenaUtils.GetSourceCode("https://areena.yle.fi/podcastit/" + yleId), @"(<script>window.STORE_STATE_FROM_SERVER=)(.*?)(</script>)", 2));
            string episodesAddress = AreenaUtils.GetTokenAsString(scriptJson, "viewStore|viewPageView|tabs|0|allContent|0|source|uri");
            string programTitle = AreenaUtils.GetTokenAsString(scriptJson, "viewStore|viewPageView|meta|ogTitle");

            // ---------------------------

            Dictionary<string, Dictionary<string, string>> episodeList = new Dictionary<string, Dictionary<string, string>>();

            float loopLimit = 0;

            var json = AreenaUtils.GetPodcastEpisodesToken(episodesAddress, 0);
            // Same floor(count / 100) page count as GetInfo, with offset i * 100 for each later
            // page.
            try { loopLimit = (float)Math.Floor(float.Parse(json["meta"]["count"].ToString()) / 100); }
            catch (Exception e) { Log.AddError(e.Message, e.StackTrace); }
            for (var i = 0; i <= loopLimit; i++)
            {
                if (i > 0) json = AreenaUtils.GetPodcastEpisodesToken(episodesAddress, i * 100);
                foreach (var data in json["data"])
                {
                    var info = new Dictionary<string, string>();

                    // ---------------------------

                    string Id = null;
                    string SeriesId = null;
                    string MediaId = null;

                    string Title = null;
                    string Season = null;
                    string Episode = null;

                    string Desc = null;
                    string MediaType = null;
                    string Duration = null;

                    string Protection = null;
                    string Channel = null;
                    string Age = null;

                    // ---------------------------

                    string Year = null;
                    string Month = null;
                    string Day = null;
                    string Hour = null;
                    string Min = null;
                    string Sec = null;
                    // ---------------------------

                    bool filter = true;

                    // ---------------------------

                    string episodeid = AreenaUtils.GetTokenAsString(data, "pointer|uri");
                    if (episodeid != null)
                    {
                        var split = episodeid.Split('/');
                        Id = split[split.Length - 1];
                    }

                    Title = AreenaUtils.GetTokenAsString(data, "title");

                    Desc = AreenaUtils.GetTokenAsString(data, "description");
                    // MediaType is fixed to "audio" for every episode from this source.
                    MediaType = "audio";

                    Season = AreenaUtils.ParseSeasonFromDescription(Desc);

                    try
                    {
                        // Labels are scanned once for both the availability filter and the
                        // duration; with several duration labels, the last one wins.
                        foreach (var label in AreenaUtils.GetToken(data, "labels"))
                        {
                            if (AreenaUtils.GetTokenAsString(label, "type") == "ondemandStatus" && AreenaUtils.GetTokenAsString(label, "raw") != "current")
                                filter = false;
                            if (AreenaUtils.GetTokenAsString(label, "type") == "duration")
                                Duration = AreenaUtils.GetTokenAsString(label, "raw");
                        }
                    }
                    catch (Exception e)
                    {
                        Log.AddError(e.Message, e.StackTrace);
                    }
                    // ParseDuration is applied once, after the loop, to the chosen raw value.
                    if (Duration != null)
                        Duration = AreenaUtils.ParseDuration(Duration);

                    // --------------------------------

                    info.Add("Id", Id);
                    info.Add("SeriesId", SeriesId);

                    info.Add("Program", programTitle);
                    info.Add("Title", Title);
                    info.Add("Season", Season);
                    info.Add("Episode", Episode);
                    info.Add("Desc", Desc);

                    info.Add("MediaType", MediaType);
                    info.Add("Duration", Duration);
                    info.Add("Protection", Protection);
                    info.Add("MediaId", MediaId);
                    info.Add("Channel", Channel);
                    info.Add("Age", Age);
                    info.Add("Year", Year);
                    info.Add("Month", Month);
                    info.Add("Day", Day);
                    info.Add("Hour", Hour);
                    info.Add("Min", Min);
                    info.Add("Sec", Sec);

                    // --------------------------------

                    if (!string.IsNullOrEmpty(Id) & filter == true && !episodeList.ContainsKey(Id)) episodeList.Add(Id, info);
                }
            }

            return episodeList;
        }

        /// <summary>
        /// Lists items for ids not routed to GetInfo. It reads a token from the tv/ohjelmat page
        /// source and makes one request with it, with no paging and no availability filter. Item
        /// fields come from labels, and a release date is split into parts the same way Fetch does.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetInfo30(string yleId)
        {
            string url = "https://areena.yle.fi/tv/ohjelmat/" + yleId;
            string scriptCode = AreenaUtils.GetSourceCode(url);
            string pageToken = null;
            // A null page source leaves the token null, and it is still passed on.
            if (scriptCode != null)
                pageToken = Regex.Match(scriptCode, "(token=)(.*?)(&)").Groups[2].Value;
            // The single response is read once, and its data array holds every item this method
            // returns.
            var json = AreenaUtils.GetSeasonSeries30PageToken(pageToken);

            Dictionary<string, Dictionary<string, string>> episodes = new Dictionary<string, Dictionary<string, string>>();

            foreach (var dataArr in json["data"])
            {
                var info = new Dictionary<string, string>();

                // ---------------------------

                string Id = null;
                string SeriesId = null;
                string MediaId = null;

                string Title = null;
                string Program = null;
                string Season = null;
                string Episode = null;

                string Desc = null;
                string MediaType = null;
                string Duration = null;

                string Protection = null;
                string Channel = null;

                // ---------------------------

                string Date = null;

                string Age = null;

                string Year = null;
                string Month = null;
                string Day = null;
                string Hour = null;
                string Min = null;
                string Sec = null;
                // ---------------------------

                Program = AreenaUtils.GetTokenAsString(dataArr, "title");
                Title = AreenaUtils.GetTokenAsString(dataArr, "description");
                Desc = AreenaUtils.GetTokenAsString(dataArr, "description");

                string uri = AreenaUtils.GetTokenAsString(dataArr, "pointer|uri");
                if (uri != null)
                {
                    // The id is the first "digits-digits" run in the URI plus any following
                    // characters up to a '/' or newline: "a/12-34b/c" gives "12-34b". An itemId
                    // label, if present, replaces it.
                    Id = Regex.Match(uri, @"(.*?)(\d+-\d+[^\/\n]*)").Groups[2].Value;
                }

                foreach (var labels in dataArr[@"labels"])
                {
                    try
                    {
                        // Each label's type, rawType and raw are read first. If any of them is
                        // missing, ToString on null throws, and the whole label is skipped after
                        // logging.
                        string labelType = labels["type"].ToString();
                        string labelRawType = labels["rawType"].ToString();
                        string labelRaw = labels["raw"].ToString();

                        if (labelType == "itemId")
                            Id = labelRaw;

                        // Duration stays as the raw label value here; unlike in the other
                        // fetchers, it is not passed to ParseDuration.
                        if (labelType == "duration" || labelRawType == "duration")
                            Duration = labelRaw;

                        if (labelType == "releaseDate")
                            Date = labelRaw;

                        if (labelType == "mediaType")
                            MediaType = labelRaw;
                    }
                    catch (Exception e)
                    {
                        Log.AddError(e.Message, e.StackTrace);
                    }

                }

                if (Date != null)
                {
                    try
                    {
                        // Same six-field split as in Fetch, giving "YYYY-MM-DD hh-mm-ss"; with too
                        // few parts, Date keeps its raw value.
                        string[] splitDate = Date.Split(new char[] { '.', ':', ' ' });
                        Day = splitDate[0].PadLeft(2, '0');
                        Month = splitDate[1].PadLeft(2, '0');
                        Year = splitDate[2].PadLeft(4, '0');
                        Hour = splitDate[3].PadLeft(2, '0');
                        Min = splitDate[4].PadLeft(2, '0');
                        Sec = splitDate[5].PadLeft(2, '0');
                        Date = Year + "-" + Month + "-" + Day + " " + Hour + "-" + Min + "-" + Sec;
                    }
                    catch (Exception e)
                    {
                        Log.AddError(e.Message, e.StackTrace);
                    }
                }

                // --------------------------------

                info.Add("Id", Id);
                info.Add("SeriesId", SeriesId);

                info.Add("Program", Program);
                info.Add("Title", Title);
                info.Add("Season", Season);
                info.Add("Episode", Episode);
                info.Add("Desc", Desc);

                info.Add("MediaType", MediaType);
                info.Add("Duration", Duration);
                info.Add("Protection", Protection);
                info.Add("MediaId", MediaId);
                info.Add("Channel", Channel);
                // Unlike the other fetchers, this one also adds a "Date" key.
                info.Add("Date", Date);
                info.Add("Age", Age);
                info.Add("Year", Year);
                info.Add("Month", Month);
                info.Add("Day", Day);
                info.Add("Hour", Hour);
                info.Add("Min", Min);
                info.Add("Sec", Sec);

                // --------------------------------

                if (!string.IsNullOrEmpty(Id) && !episodes.ContainsKey(Id)) episodes.Add(Id, info);
            }

            return episodes;
        }

        /// <summary>
        /// Turns the episode map from GetEpisodes into address-to-label pairs, one per episode id.
        /// Any exception, including the seasonless-listing check in GetInfo, is logged and yields
        /// an empty map.
        /// </summary>
        public static Dictionary<string, string> GetIds(string address)
        {
            try
            {
                Dictionary<string, string> dataDictionary = new Dictionary<string, string>();

                // --------------------------------

                Dictionary<string, string> dictionaryOfStuff = new Dictionary<string, string>();

                // GetEpisodes makes network requests, and any failure in them ends in the catch
                // below.
                var results = GetEpisodes(address);

                foreach (KeyValuePair<string, Dictionary<string, string>> episode in results)
                {
                    // -----------------------------

                    string tempString1 = "";

                    string tempUrl = null;

                    // -----------------------------

                    Dictionary<string, string> info = episode.Value;

                    // PROGRAM holds the episode id, which is used to build the episode address.
                    string PROGRAM = info["Id"];
                    string SERIES = info["Season"];
                    string EPISODE = info["Episode"];

                    // -------------------------------------------------

                    tempUrl = "https://areena.yle.fi/" + PROGRAM;

                    // -------------------------------------------------

                    if (SERIES == "")
                    {
                        SERIES = null;
                    }

                    if (EPISODE == "")
                    {
                        EPISODE = null;
                    }

                    // ---------------------------

                    if (SERIES != null)
                    {
                        // Season and episode numbers are padded to two digits, so "3" becomes
                        // "03". Empty strings were turned into null just above, so they are left
                        // out of the label.
                        SERIES = SERIES.PadLeft(2, '0');
                    }

                    if (EPISODE != null)
                    {
                        EPISODE = EPISODE.PadLeft(2, '0');
                    }

                    // ---------------------------

                    bool titleFilter = true;

                    // titleFilter stays true until some part is written, and each later part
                    // checks it to decide whether a separator goes first. Program "P", season "2",
                    // episode "5", title "T" and no date give "P - Kausi 02 - Jakso 05 - T".
                    if (info["Program"] != null)
                    {
                        tempString1 = tempString1 + $"{info["Program"]}";
                        titleFilter = false;
                    }

                    // Date parts are joined with a plain "-" after a " - " that follows the
                    // program, giving "P - YYYY-MM-DD". Of the fetchers, only GetInfo30 fills
                    // these parts.
                    if (info["Year"] != null)
                    {
                        if (titleFilter == false)
                        {
                            tempString1 = tempString1 + " - ";
                        }

                        tempString1 = tempString1 + $"{info["Year"]}";
                        titleFilter = false;
                    }

                    if (info["Month"] != null)
                    {
                        if (titleFilter == false)
                        {
                            tempString1 = tempString1 + "-";
                        }

                        tempString1 = tempString1 + $"{info["Month"]}";
                        titleFilter = false;
                    }

                    if (info["Day"] != null)
                    {
                        if (titleFilter == false)
                        {
                            tempString1 = tempString1 + "-";
                        }

                        tempString1 = tempString1 + $"{info["Day"]}";
                        titleFilter = false;
                    }

                    if (SERIES != null)
                    {
                        if (titleFilter == false)
                        {
                            tempString1 = tempString1 + " - ";
                        }

                        tempString1 = tempString1 + $"Kausi {SERIES}";
                        titleFilter = false;
                    }

                    if (EPISODE != null)
                    {
                        if (titleFilter == false)
                        {
                            tempString1 = tempString1 + " - ";
                        }

                        tempString1 = tempString1 + $"Jakso {EPISODE}";
                        titleFilter = false;
                    }

                    if (info["Title"] != null)
                    {
                        if (titleFilter == false)
                        {
                            tempString1 = tempString1 + " - ";
                        }

                        tempString1 = tempString1 + $"{info["Title"]}";
                        titleFilter = false;
                    }

                    if (info["Desc"] != null)
                    {
                        // The description follows a "|" with no separator check, so a label with
                        // nothing before it starts with "|".
                        tempString1 = tempString1 + $"|{info["Desc"]}";
                    }

                    // --------------------------------

                    if (!dictionaryOfStuff.ContainsKey(tempUrl))
                    {
                        // The first label per address is kept.
                        dictionaryOfStuff.Add(tempUrl, tempString1);
                    }
                }

                // ---------------------------

                foreach (var item in dictionaryOfStuff)
                {
                    // Entries are copied into the returned dictionary in the order they were
                    // enumerated.
                    dataDictionary.Add(item.Key, item.Value);
                }

                return dataDictionary;
            }
            catch (Exception e)
            {
                // Any failure in fetching or formatting is logged and reported as an empty map.
                Log.AddError(e.Message, e.StackTrace);
                return new Dictionary<string, string> { };
            }
        }
    }
}
