/*
 * Checks the Ruutu and ElavaArkisto classes of the flickfetch assembly against fixed catalog
 * answers. The checks cover episode details, stream choice by resolution, series and search
 * listings, name lookups, and the paid, unknown and upcoming cases. Article pages are checked for
 * their clip lists. The class is in the collection named StandIn, so xUnit does not run it in
 * parallel with other classes of that collection.
 */
extern alias flickfetch;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using flickfetch::FlickFetch;
using Xunit;

namespace Tests.FlickFetch
{
    /// <summary>
    /// Ruutu, Supla and Elävä arkisto against the stand-in's catalog:
    /// Ruutu series 3029766 (season 1: three episodes over two pages; season 2: one free, one paid,
    /// one upcoming), Supla series 4001234, and the Elävä arkisto article with clips 26-80402 (TV)
    /// and 26-80403 (radio).
    /// </summary>
    [Collection("StandIn")]
    public class RuutuElavaTests
    {
        private const string Series = "https://www.ruutu.fi/ohjelmat/3029766";
        private const string Article = "https://yle.fi/aihe/artikkeli/1969/07/21/kuulento-suorana";

        [Fact]
        public void RuutuEpisodeIsFetchedWithItsHlsStream()
        {
            // The arguments are the address, a maximum resolution and a flag; 1080 allows the
            // highest variant the episode has.
            Dictionary<string, string> info = Ruutu.Fetch("https://www.ruutu.fi/video/3372102", 1080, false);
            Assert.Equal(new[] { "Saariston vartijat", "1", "2", "Hylky", "0", "2024", "02", "12", "20", "00", "6", "Kotimaiset sarjat", Series },
                new[] { info["Program"], info["Season"], info["Episode"], info["Title"], info["Paid"], info["Year"], info["Month"], info["Day"], info["Hour"], info["Min"], info["Duration"], info["Type"], info["SeriesAddress"] });
            Assert.Equal("https://nelonenmedia-vod.akamaized.net/hls/3372102/1080/index.m3u8", info["LinkFFmpeg"]);
            // Exactly 19 entries are expected, 14 of them checked above.
            Assert.Equal(19, info.Count);
        }

        [Theory]
        [InlineData(0, "master.m3u8")]
        [InlineData(720, "720/index.m3u8")]
        [InlineData(1000, "720/index.m3u8")]
        [InlineData(300, "master.m3u8")]
        public void RuutuStreamIsTheHighestVariantNotAboveTheLimit(int maxResolution, string expected)
        {
            // 0 means no limit and gives the master playlist. 1000 gives 720, the highest variant
            // not above it, and 300, like 0, expects the master playlist.
            Assert.Equal("https://nelonenmedia-vod.akamaized.net/hls/3372101/" + expected, Ruutu.Fetch("https://www.ruutu.fi/video/3372101", maxResolution, false)["LinkFFmpeg"]);
        }

        [Fact]
        public void RuutuSeriesListsEveryWatchableEpisodeOverSeasonsAndPages()
        {
            // An episode address still lists its whole series. The four keys, in season and
            // episode order, leave out the paid and upcoming episodes of season 2.
            Dictionary<string, string> episodes = Ruutu.GetAllEpisodes("https://www.ruutu.fi/video/3372103");
            Assert.Equal(new[] { "3372101", "3372102", "3372103", "3372201" }.Select(id => "https://www.ruutu.fi/video/" + id), episodes.Keys);
            // The value is the display name and the card description joined by |, with season and
            // episode padded to two digits.
            Assert.Equal("Saariston vartijat - Kausi 01 - Jakso 03 - Majakka|Kausi 1, jakso 3/3. Majakan valo sammuu keskellä yötä.", episodes["https://www.ruutu.fi/video/3372103"]);
        }

        [Theory]
        [InlineData("ruutu: majakka?q=720", new[] { "3372103" })]
        [InlineData("ruutu: vartijat[hits:2]", new[] { "3372101", "3372102" })]
        [InlineData("ruutu: vartijat{hylky}{majakka}", new[] { "3372101", "3372201" })]
        [InlineData("ruutu: sukeltajat", new string[0])]
        [InlineData("ruutu: sukeltajat[SearchInDescription]", new[] { "3372102" })]
        [InlineData("ruutu: vartijat{saaristoon}[ExcludeFromDescription]", new[] { "3372101", "3372102", "3372103" })]
        [InlineData("ruutu: lentokone", new string[0])]
        public void RuutuSearchKeepsMatchingEpisodesOfTheSeriesFound(string search, string[] expected)
        {
            // The expected keys show the search options. A query after ? is kept, [hits:2] keeps
            // the first two, and each {term} drops episodes whose titles hold it.
            // [SearchInDescription] also matches descriptions, and [ExcludeFromDescription]
            // applies exclusions to descriptions.
            Assert.Equal(expected.Select(id => "https://www.ruutu.fi/video/" + id), Ruutu.GetSearch(search).Keys);
        }

        [Fact]
        public void SuplaSeriesAndEpisodeGoThroughTheSameMembers()
        {
            // A Supla series address goes through the same Ruutu methods and yields audio episode
            // addresses.
            Dictionary<string, string> episodes = Ruutu.GetAllEpisodes("https://www.supla.fi/ohjelmat/4001234");
            Assert.Equal(new[] { "https://www.supla.fi/audio/4101001", "https://www.supla.fi/audio/4101002" }, episodes.Keys);
            // With limit 0, an audio episode gives a direct file link rather than a playlist.
            Dictionary<string, string> info = Ruutu.Fetch(episodes.Keys.First(), 0, false);
            Assert.Equal(new[] { "Aamun vieras", "Kalastaja", "0", "https://nelonenmedia-vod.akamaized.net/audio/4101001.mp3" },
                new[] { info["Program"], info["Title"], info["Paid"], info["LinkFFmpeg"] });
        }

        [Fact]
        public void NamesForTheProgramListAndTheDatabase()
        {
            // FormAddProgram: the main address of an episode, then the series name.
            string main = Ruutu.GetMainAddress("https://www.ruutu.fi/video/3372201");
            Assert.Equal(Series, main);
            Assert.Equal("Saariston vartijat", Ruutu.GetName(main));
            string file = Path.GetTempFileName();
            // Database is built on an empty temporary file; GetName still returns the series,
            // season, episode and title name for a known episode address.
            Assert.Equal("Saariston vartijat - Kausi 02 - Jakso 01 - Uusi kesä", new Database(file).GetName("https://www.ruutu.fi/video/3372201"));
            File.Delete(file);
        }

        [Fact]
        public void PaidEpisodeHasNoStreamAndNoKeyPassesIt()
        {
            Dictionary<string, string> info = Ruutu.Fetch("https://www.ruutu.fi/video/3372202", 1080, false);
            Assert.Equal("1", info["Paid"]);
            // A paid episode still returns its details, and the LinkFFmpeg key is present with a
            // null value.
            Assert.Null(info["LinkFFmpeg"]);
            Assert.False(R.Check());
        }

        [Theory]
        [InlineData("https://www.ruutu.fi/video/9999999")]
        [InlineData("https://www.ruutu.fi/video/3372203")]
        public void UnknownOrUpcomingEpisodeGivesNoStream(string address)
        {
            // The address is returned in the dictionary even when no stream is found.
            Dictionary<string, string> info = Ruutu.Fetch(address, 0, true);
            Assert.Null(info["LinkFFmpeg"]);
            Assert.Equal(address, info["Address"]);
            // A series id absent from the catalog gives an empty list rather than an exception.
            Assert.Empty(Ruutu.GetAllEpisodes("https://www.ruutu.fi/ohjelmat/1"));
        }

        [Theory]
        [InlineData("https://www.ruutu.fi/ohjelmat/3029766?t=9001~kausi-2", true, Series)]
        [InlineData("https://www.supla.fi/ohjelmat/4001234/", true, "https://www.supla.fi/ohjelmat/4001234")]
        [InlineData("https://www.ruutu.fi/video/3372101", false, Series)]
        public void CoverPageAndMainAddressAreToldFromTheAddress(string address, bool cover, string main)
        {
            // A series address counts as a cover page. Query and trailing slash are dropped from
            // its main address, and an episode address maps to its series.
            Assert.Equal(cover, Ruutu.IsCoverPage(address));
            Assert.Equal(main, Ruutu.GetMainAddress(address));
        }

        [Theory]
        [InlineData("Kausi 3, jakso 7/12. Teksti", "03", "07")]
        [InlineData("kausi 123, jakso 4/5: ", "123", "04")]
        [InlineData("Kausi 0, jakso 0/0. ", null, null)]
        [InlineData("Elokuva", null, null)]
        public void SeasonAndEpisodeFromCardDescription(string desc, string season, string episode)
        {
            // The parser is private and static, so it is reached by reflection; it returns a pair
            // of strings.
            var parse = typeof(RuutuUtils).GetMethod("ParseEpisodeAndSeasonNumberFromDescription", BindingFlags.NonPublic | BindingFlags.Static);
            // Numbers are padded to at least two digits (3 gives 03, 123 stays). Season 0 with
            // episode 0, or text without the pattern, gives two nulls.
            Assert.Equal((season, episode), ((string, string))parse.Invoke(null, new object[] { desc }));
        }

        [Fact]
        public void ElavaArkistoClipByIdTvAndRadio()
        {
            Assert.Equal("video", ElavaArkisto.MediaType(Article, "26-80402", false));
            Dictionary<string, string> tv = ElavaArkisto.Fetch(Article, "26-80402", false);
            // A TV clip gives an HDS manifest and no RTMP link, along with date parts, topic,
            // program, title and duration.
            Assert.Equal(new[] { "https://yleawodamd.akamaihd.net/z/elava/26-80402/manifest.f4m", null, "1969", "07", "21", "Kuulento suorana", "Yle Uutiset", "Kotka on laskeutunut", "6" },
                new[] { tv["ManifestHDS"], tv["ManifestRTMP"], tv["Year"], tv["Month"], tv["Day"], tv["Topic"], tv["Program"], tv["Title"], tv["Duration"] });
            // MediaType also accepts a clip address alone, without a separate id.
            Assert.Equal("audio", ElavaArkisto.MediaType("https://areena.yle.fi/26-80403", false));
            // The id may follow # in the article address with a null id argument. The radio clip
            // gives only an RTMP link, and Address is the article without the fragment.
            Dictionary<string, string> radio = ElavaArkisto.Fetch(Article + "#26-80403", null, false);
            Assert.Equal(new[] { null, "rtmp://flashu.yle.fi/AreenaServer/mp3:elava/26-80403.mp3", "22", Article },
                new[] { radio["ManifestHDS"], radio["ManifestRTMP"], radio["Day"], radio["Address"] });
        }

        [Theory]
        [InlineData(Article, false, "Kotka on laskeutunut|Televisio näytti kuulennon suorana.")]
        [InlineData("https://svenska.yle.fi/artikel/1969/07/21/manlandningen-direkt", true, "Örnen har landat|Televisionen visade månlandningen direkt.")]
        public void ElavaArkistoArticleListsItsClips(string address, bool sv, string first)
        {
            // The flag selects the Swedish-language page. Both pages list the same ids in the same
            // order, each valued title|description.
            Dictionary<string, string> ids = ElavaArkisto.GetIds(address, sv);
            Assert.Equal(new[] { "26-80402", "26-80403" }, ids.Keys);
            Assert.Equal(first, ids["26-80402"]);
        }

        [Fact]
        public void ElavaArkistoMissingPageOrClip()
        {
            // A missing page gives an empty list. An unknown clip id gives a null media type and a
            // null manifest rather than an exception.
            Assert.Empty(ElavaArkisto.GetIds("https://yle.fi/aihe/artikkeli/2000/01/01/ei-ole", false));
            Assert.Null(ElavaArkisto.MediaType(Article, "26-99999", false));
            Assert.Null(ElavaArkisto.Fetch(Article, "26-99999", false)["ManifestHDS"]);
        }
    }
}
