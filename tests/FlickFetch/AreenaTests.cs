/*
 * Checks the Areena class and AreenaUtils against the catalog described below. Fetch builds one
 * episode's info dictionary, GetIds and AreenaSearch list episode addresses, and GetMainAddress
 * and IsCoverPage map an episode to its series page. GetManifestKaltura and GetQualityLink pick a
 * stream by height and bitrate, and the rest test the small parsers. The class shares an xUnit
 * collection with DownloadFlowTests, so their tests never run in parallel.
 */
extern alias flickfetch;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using flickfetch::FlickFetch;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.FlickFetch
{
    /// <summary>
    /// Yle Areena against the stand-in's catalog: TV series 1-4100001
    /// (two seasons, episodes 1-4100011/12 and 1-4100021/22, the last without a Kaltura entry), TV
    /// series 1-4200001 without seasons, podcast 1-4300001, and package 30-4400001.
    /// </summary>
    [Collection("StandIn")]
    public class AreenaTests
    {
        private const string Areena1 = "https://areena.yle.fi/";

        /// <summary>
        /// Takes the id between /flavorIds/ and the next slash, e.g. …/flavorIds/1_4100011_f2/…
        /// gives 1_4100011_f2. A null manifest, or one without that part, gives an empty string.
        /// </summary>
        private static string FlavourOf(string manifest)
        {
            return Regex.Match(manifest ?? "", "/flavorIds/([^/]*)/").Groups[1].Value;
        }

        [Fact]
        public void TvEpisodeWithSubtitlesAndTheKalturaStream()
        {
            // Height to bitrate limit; with 720 selected and a limit of 3000, flavour f2 is
            // expected.
            var qualities = new Dictionary<int, int> { { 360, 1000 }, { 480, 1000 }, { 576, 2000 }, { 720, 3000 }, { 1080, 6000 } };
            Dictionary<string, string> info = Areena.Fetch(Areena1 + "1-4100011", qualities, 720, false, true);
            // Duration is in seconds and DurationMin in minutes (1560, 26). VideoIndex is expected
            // null here, unlike the preview-manifest cases below.
            Assert.Equal(new[] { "Metsän väki", "Karhu", "1", "1", "2024", "03", "05", "7", "sarja", "1560", "26", null, Areena1 + "1-4100001" },
                new[] { info["Program"], info["Title"], info["Season"], info["Episode"], info["Year"], info["Month"], info["Day"], info["Age"], info["Type"], info["Duration"], info["DurationMin"], info["VideoIndex"], info["SeriesAddress"] });
            Assert.Equal("Luontosarja suomalaisen metsän eläimistä.", info["SeriesDesc"]);
            Assert.Equal("https://images.cdn.yle.fi/image/upload/13-1-4100001.jpg", info["SeriesPicture"]);
            Assert.Equal("https://yletv.akamaized.net/subtitles/1-4100011/sv.srt", info[".swe"]);
            Assert.NotNull(info[".fin"]);
            Assert.Equal("1_4100011_f2", FlavourOf(info["ManifestM3U8"]));
            // The flavour list starts with the lowest one, f0, although f2 was picked.
            Assert.StartsWith("360P 800 kbps (id: 1_4100011_f0)", info["KalturaFlavors"]);
        }

        [Fact]
        public void EpisodeWithoutKalturaEntryUsesThePreviewManifestsVariant()
        {
            // With no qualities and no Kaltura entry, the preview master manifest is used.
            // VideoIndex 1 matches what HlsVariantByHeight expects for 720.
            Dictionary<string, string> info = Areena.Fetch(Areena1 + "1-4100022", new Dictionary<int, int>(), 720, false, true);
            Assert.Equal(new[] { "https://yletv.akamaized.net/hls/vod/1-4100022/master.m3u8", "1", "1", null },
                new[] { info["ManifestM3U8"], info["VideoIndex"], info["AudioIndex"], info["KalturaFlavors"] });
        }

        [Fact]
        public void PodcastEpisodeTakesTheHighestAudioFlavour()
        {
            string address = Areena1 + "podcastit/1-4300012";
            Assert.Equal("audio", Areena.MediaType(address));
            Assert.False(Areena.IsPodcastCoverPage(address));
            // Audio needs no qualities or height; the highest audio flavour, f1, is expected as a
            // /format/url/ address.
            Dictionary<string, string> info = Areena.Fetch(address, null, 0, false, false);
            Assert.Equal(new[] { "Tiedeikkuna", "Mustat aukot", "2", "AudioObject", "2460" },
                new[] { info["Program"], info["Title"], info["Episode"], info["MediaType"], info["Duration"] });
            Assert.Equal("1_4300012_f1", FlavourOf(info["ManifestM3U8"]));
            Assert.Contains("/format/url/", info["ManifestM3U8"]);
        }

        [Theory]
        // seasons: one list per season filter option
        [InlineData("1-4100001", new[] { "1-4100011", "1-4100012", "1-4100021", "1-4100022" }, "Metsän väki - Kausi 01 - Karhu|5.3.2024 - Kausi 1, jakso 1. Karhu herää talviuniltaan.")]
        // no seasons: the one episode list
        [InlineData("1-4200001", new[] { "1-4200011", "1-4200012" }, "Keittiön kautta - Karjalanpiirakat|8.1.2025 - Jakso 1. Joensuussa leivotaan piirakoita.")]
        // a podcast address reads the page's __NEXT_DATA__, a plain one the older page state
        [InlineData("podcastit/1-4300001", new[] { "1-4300011", "1-4300012" }, "Tiedeikkuna - Revontulet|3.2.2025 - Jakso 1. Mistä revontulet syntyvät?")]
        [InlineData("1-4300001", new[] { "1-4300011", "1-4300012" }, "Tiedeikkuna - Revontulet|Jakso 1. Mistä revontulet syntyvät?")]
        // a package: GetInfo30, the date from the releaseDate label
        [InlineData("tv/ohjelmat/30-4400001", new[] { "1-4100011", "1-4100021", "1-4200011" }, "Metsän väki - 2024-03-05 - Karhu|Karhu")]
        [InlineData("1-9999999", new string[0], null)]
        public void AllEpisodesOfASeries(string path, string[] ids, string first)
        {
            // Keys are full episode addresses, compared in order, and each value is a name and a
            // description joined by a bar. An unknown series gives no entries, so FirstOrDefault
            // is null.
            Dictionary<string, string> episodes = Areena.GetIds(Areena1 + path);
            Assert.Equal(ids.Select(id => Areena1 + id), episodes.Keys);
            Assert.Equal(first, episodes.Values.FirstOrDefault());
        }

        [Theory]
        [InlineData("areenatv: karhu", new[] { "1-4100011" })]
        [InlineData("areenaradio: revontulet", new[] { "1-4300011" })]
        [InlineData("areena: tiedeikkuna", new[] { "1-4300001", "1-4300011", "1-4300012" })]
        [InlineData("areena: metsän[hits:2]", new[] { "1-4100001", "1-4100011" })]
        [InlineData("areenaswe: skogens folk{karhu}", new[] { "1-4100001", "1-4100012", "1-4100021", "1-4100022" })]
        [InlineData("areenatvswe: tiedeikkuna", new string[0])]
        public void SearchInFinnishAndSwedish(string search, string[] ids)
        {
            string host = search.Contains("swe:") ? "https://arenan.yle.fi/" : Areena1;
            // Swedish prefixes give arenan addresses, and [hits:2] caps the results at two. Braces
            // drop matching episodes, so Karhu (1-4100011) is absent, and a TV-only search finds
            // no podcast.
            Assert.Equal(ids.Select(id => host + id), Areena.AreenaSearch(search).Keys);
        }

        [Theory]
        [InlineData("https://areena.yle.fi/1-4100012", "https://areena.yle.fi/1-4100001", false)]
        [InlineData("https://arenan.yle.fi/1-4100012", "https://areena.yle.fi/1-4100001", false)]
        [InlineData("https://areena.yle.fi/podcastit/1-4300011", "https://areena.yle.fi/podcastit/1-4300001", false)]
        [InlineData("https://areena.yle.fi/1-4200001", "https://areena.yle.fi/1-4200001", true)]
        [InlineData("https://areena.yle.fi/tv/ohjelmat/30-4400001", "https://areena.yle.fi/30-4400001", true)]
        public void AddressTypedIntoSearchResolvesToItsSeries(string address, string main, bool isCover)
        {
            Assert.Equal(isCover, Areena.IsCoverPage(address));
            // Episodes on either host, and podcast episodes, resolve to the Finnish series page. A
            // package drops its tv/ohjelmat path, and the result is itself a cover page.
            Assert.Equal(main, Areena.GetMainAddress(address));
            Assert.True(Areena.IsCoverPage(main));
        }

        [Fact]
        public void NamesForTheProgramListAndTheDatabase()
        {
            Assert.Equal("Metsän väki", Areena.Fetch(Areena.GetMainAddress(Areena1 + "1-4100012"), null, 0, true, false)["Program"]);
            // GetTempFileName makes an empty file, so GetName runs over a database with no
            // entries.
            string file = Path.GetTempFileName();
            Assert.Equal("Metsän väki - Kausi 01 - Jakso 02 - Ilves", new Database(file).GetName(Areena1 + "1-4100012"));
            File.Delete(file);
        }

        [Fact]
        public void UnknownEpisodeHasNoPreviewAndNoLink()
        {
            Assert.Null(AreenaUtils.GetPreviewToken("1-9999999", Areena1 + "1-9999999"));
            // Assert.Throws needs exactly Exception, not a subclass, with the message NoLink.
            Assert.Equal("NoLink", Assert.Throws<Exception>(() => Areena.Fetch(Areena1 + "1-9999999", null, 0, false, false)).Message);
        }

        [Fact]
        public void KalturaEpisodeWithoutAFlavourOfTheHeightUsesThePreviewManifestsVariant()
        {
            // No flavour reaches height 5000, so the manifest carries no flavour id and the
            // preview manifest's variant 4 is used. The flavour list is still filled.
            Dictionary<string, string> info = Areena.Fetch(Areena1 + "1-4100011", new Dictionary<int, int>(), 5000, false, true);
            Assert.Equal(new[] { "", "4" }, new[] { FlavourOf(info["ManifestM3U8"]), info["VideoIndex"] });
            Assert.StartsWith("360P 800 kbps (id: 1_4100011_f0)", info["KalturaFlavors"]);
        }

        [Theory]
        // the highest bitrate within the height's limit
        [InlineData(720, 3000, 720, null, "1_4100011_f2")]
        [InlineData(720, 4000, 720, null, "1_4100011_f3")]
        // nothing within the limit: the lowest above it
        [InlineData(720, 2000, 720, null, "1_4100011_f2")]
        // not a web flavour (9000) is never taken
        [InlineData(1080, 99000, 1080, null, "1_4100011_f4")]
        // no flavour of the height: the next lower height
        [InlineData(1080, 6000, 480, null, "1_4100011_f0")]
        // a flavour named in the address wins
        [InlineData(1080, 6000, 1080, "1_4100011_f0", "1_4100011_f0")]
        public void KalturaFlavourByHeightAndBitrate(int height, int limit, int selected, string named, string expected)
        {
            // Only the second bar-separated field of the result, the manifest, is checked.
            string result = Areena.GetManifestKaltura(Areena1 + "1-4100011", "1_4100011", new Dictionary<int, int> { { height, limit } }, selected, named, "VideoObject");
            Assert.Equal(expected, FlavourOf(result.Split('|')[1]));
        }

        [Theory]
        [InlineData(720, "1")]
        [InlineData(1080, "2")]
        [InlineData(5000, "2")]
        [InlineData(240, "0")]
        public void HlsVariantByHeight(int selected, string index)
        {
            // 240 is below every variant and gets 0, while 5000 is above all and gets 2. An
            // unknown episode's manifest gives null.
            Dictionary<string, string> link = AreenaUtils.GetQualityLink("https://yletv.akamaized.net/hls/vod/1-4100022/master.m3u8", selected);
            Assert.Equal(index, link["VideoIndex"]);
            Assert.Null(AreenaUtils.GetQualityLink("https://yletv.akamaized.net/hls/vod/1-9999999/master.m3u8", selected));
        }

        [Theory]
        [InlineData("https://areena.yle.fi/1-50437404", "1-50437404")]
        [InlineData("https://areena.yle.fi/1-50437404/", "1-50437404")]
        [InlineData("areena.yle.fi/1-50437404?q=720:2500", "1-50437404")]
        [InlineData("https://areena.yle.fi/podcastit/1-4300001", "1-4300001")]
        [InlineData("https://arenan.yle.fi/poddar/1-4300001", "1-4300001")]
        [InlineData("https://areena.yle.fi/tv/ohjelmat/30-4400001", "30-4400001")]
        [InlineData("https://areena.yle.fi/tv", "")]
        public void YleIdFromAddress(string address, string id)
        {
            // The scheme, trailing slash, query and path prefixes are ignored, and a 30- package
            // id counts. An address without an id gives an empty string.
            Assert.Equal(id, AreenaUtils.GetYleId(address));
        }

        [Theory]
        [InlineData("PT26M", "1560", "26")]
        [InlineData("PT1H2M3S", "3723", "62")]
        [InlineData("PT26M30S", "1590", "27")]
        [InlineData("26 min", null, null)]
        public void DurationParsing(string raw, string seconds, string minutes)
        {
            // ISO 8601 durations: PT1H2M3S is 3600 + 120 + 3 = 3723 s. Minutes round to nearest
            // with halves going up: 1590 s is 26.5, giving 27, and 3723 s is 62.05, giving 62.
            // Other text gives null.
            Assert.Equal(seconds, AreenaUtils.ParseDuration(raw));
            if (seconds != null)
                Assert.Equal(minutes, AreenaUtils.ParseDurationMin(seconds));
        }

        [Theory]
        [InlineData("Kausi 2, jakso 1. Susi.", null, "2")]
        [InlineData("Säsong 3, avsnitt 1.", null, "3")]
        [InlineData("Jakso 1. Susi.", "K4, J2: Susi | Metsän väki", "4")]
        [InlineData("Kausi 12", "K4, J2", "12")]
        [InlineData("OK 5 minuuttia", null, null)]
        [InlineData(null, null, null)]
        public void SeasonFromDescriptionThenTitle(string description, string title, string season)
        {
            // Kausi or Säsong in the description wins, and K4 in the title is the fallback. The K
            // inside OK 5 does not count.
            Assert.Equal(season, AreenaUtils.ParseSeasonFromDescription(description, title));
        }

        [Theory]
        [InlineData("a|b|0", "1")]
        [InlineData("a|c", null)]
        [InlineData("a|b|5", null)]
        [InlineData("x|y|z", null)]
        public void MissingTokenGivesNull(string path, string value)
        {
            JObject json = JObject.Parse("{\"a\":{\"b\":[1],\"fin\":\"\",\"swe\":\"sv\"}}");
            // Paths are bar-separated keys, with numeric indexes into arrays. A missing key, an
            // out-of-range index or a missing root gives null.
            Assert.Equal(value, AreenaUtils.GetTokenAsString(json, path));
            // An empty first value falls back to the second path, and GetRegex on null input gives
            // an empty string.
            Assert.Equal("sv", AreenaUtils.GetTokenLangAsString(json, "a|fin", "a|swe"));
            Assert.Equal("", AreenaUtils.GetRegex(null, "(x)", 1));
        }
    }
}
