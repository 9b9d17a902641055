/*
 * Routes one download request from an address to the right handling path, and keeps the form's
 * download list and a live radio recording launcher around it. DownloadVideo sorts the address
 * into a Service value by substring tests and normalizes single addresses. It then refines the
 * service through the Areena, Ruutu and ElavaArkisto helpers and does one of three things: starts
 * a download with InitDownload, opens FormSelectEpisodes with the episode ids it found, or turns a
 * thrown message string into output lines and a failed list row. getAreenaRadioLive expands name
 * and tag templates into a command line for download.exe. The list methods keep lstList's
 * numbering (column 0), address (column 1) and status (column 3) consistent; each *Async wrapper
 * runs its partner on the UI thread through Invoke, and the list round-trips through a
 * pipe-separated text file.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        /// <summary>
        /// Handles one address end to end; isList is true when the call comes from episode
        /// selection or a batch, which skips the started/completed notifications, the address
        /// rewrite and every cover-page check. Control calls go through the *Async helpers or
        /// Invoke because this work does not run on the UI thread.
        /// </summary>
        private void DownloadVideo(string address, string folder, string folder2, bool isList, bool force)
        {
            Thread.Sleep(100);

            // A path given on the command line replaces the configured download folder for this
            // and every later call.
            if (argPath != null)
            {
                setFolder = argPath;
            }

            // Paired with the DownloadCompletedAsync call at the end of the method; list runs
            // leave both to the caller.
            if (!isList)
            {
                DownloadStartedAsync(false);
            }

            // subsSaved is form-wide state, emptied so entries left by the previous address don't
            // carry into this one.
            subsSaved.Clear();

            // Refreshes currentDate, which later name templates read (getAreenaRadioLive does the
            // same before expanding %currentdate%).
            getCurrentDate();

            // The tests run in order and the first substring found wins, so an address is never
            // classed twice. Anything unmatched becomes Service.None and is still tried below as
            // an Areena media page and then as an unknown Ruutu video.
            if (address.IndexOf("www.ruutu.fi") != -1)
            {
                service = Service.Ruutu;
            }
            else if (address.IndexOf("www.supla.fi") != -1)
            {
                service = Service.Supla;
            }
            else if (address.IndexOf("yle.fi/aihe/artikkeli/") != -1)
            {
                service = Service.ElavaArkisto;
            }
            else if (address.IndexOf("areena.yle.fi/26-") != -1)
            {
                service = Service.ElavaArkisto;
            }
            else if (address.IndexOf("svenska.yle.fi/artikel/") != -1)
            {
                service = Service.ElavaArkisto;
            }
            else if (address.IndexOf("areena.yle.fi/57-") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("areena.yle.fi/1-") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("areena.yle.fi/s/1-") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("areena.yle.fi/lapset") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("arenan.yle.fi/barn") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("areena.yle.fi/tv/ohjelmat") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("areena.yle.fi/podcastit") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("areena.yle.fi/poddar") != -1)
            {
                service = Service.Areena;
            }
            else if (address.IndexOf("areena:") != -1)
            {
                service = Service.AreenaRss;
            }
            else if (address.IndexOf("areenatv:") != -1)
            {
                service = Service.AreenaRss;
            }
            else if (address.IndexOf("areenaradio:") != -1)
            {
                service = Service.AreenaRss;
            }
            else if (address.IndexOf("areenaswe:") != -1)
            {
                service = Service.AreenaRss;
            }
            else if (address.IndexOf("areenatvswe:") != -1)
            {
                service = Service.AreenaRss;
            }
            else if (address.IndexOf("areenaradioswe:") != -1)
            {
                service = Service.AreenaRss;
            }
            else if (address.IndexOf("ruutu:") != -1)
            {
                service = Service.RuutuRss;
            }
            else
            {
                service = Service.None;
            }

            Log.Write(address, "Service: " + service.ToString());

            if (service != Service.None && service != Service.AreenaRss && service != Service.RuutuRss && service != Service.AreenaHaku && isList == false)
            {
                if (address.Contains("?play="))
                {
                    address = "https://areena.yle.fi/" + address.Substring(address.IndexOf("?play=") + 6);
                }

                if ((!address.ToLower().Contains("?q")) && address.Contains("?"))
                {
                    address = address.Split('?')[0];
                }

                if (address.IndexOf("http://") != 0 && address.IndexOf("https://") != 0 && address.Length > 0)
                {
                    address = "http://" + address;
                }
                address = address.Trim();

                Action safeWrite = delegate { AddHttp(address); };
                Invoke(safeWrite);
            }

            // Every failure below is reported by throwing an Exception whose Message is a fixed
            // keyword ("NoLink", "NoHits" and those thrown by the helpers); the catch at the end
            // maps each keyword to its output text.
            try
            {
                // Service.Areena and Service.None (Areena addresses that no pattern above caught)
                // get their type worked out here, and whatever is still unknown drops through to
                // the Ruutu lookup at the end.
                if (service == Service.None || service == Service.Areena)
                {
                    string mediaType = null;
                    if(address.Contains("30-"))
                    {
                        service = Service.AreenaCoverPage;
                    }
                    else
                    {
                        mediaType = Areena.MediaType(address);
                    }

                    // The cover-page check runs only for a single address, so an address arriving
                    // from a list is always judged by its media type: "video" goes to AreenaTV,
                    // "audio" to AreenaRadio, and anything else, including a null type, falls back
                    // to None.
                    if((isList == false) && (Areena.IsCoverPage(address)))
                    {
                        service = Service.AreenaCoverPage;
                    }
                    else if(mediaType == "video")
                    {
                        service = Service.AreenaTV;
                    }
                    else if(mediaType == "audio")
                    {
                        service = Service.AreenaRadio;
                    }
                    else
                    {
                        service = Service.None;
                    }

                    // A podcast path overrides the media-type result: it becomes AreenaCoverPage
                    // when it is a single address that IsPodcastCoverPage accepts, and AreenaRadio
                    // in every other case.
                    if(address.Contains("/podcastit/") || address.Contains("/poddar/"))
                    {
                        if ((isList == false) && (Areena.IsPodcastCoverPage(address)))
                        {
                            service = Service.AreenaCoverPage;
                        }
                        else
                        {
                            service = Service.AreenaRadio;
                        }
                    }
                }
                else if (service == Service.Ruutu)
                {
                    if((isList == false) && (Ruutu.IsCoverPage(address)))
                    {
                        service = Service.RuutuCoverPage;
                    }
                    else
                    {
                        service = Service.RuutuTV;
                    }
                }
                else if (service == Service.Supla)
                {
                    // Supla addresses are tested with the Ruutu cover-page check and their episode
                    // list is later read with Ruutu.GetAllEpisodes as well.
                    if ((isList == false) && (Ruutu.IsCoverPage(address)))
                    {
                        service = Service.SuplaCoverPage;
                    }
                    else
                    {
                        service = Service.SuplaRadio;
                    }
                }
                else if(service == Service.ElavaArkisto)
                {
                    // sv selects the Swedish-language variant in each ElavaArkisto call.
                    bool sv = false;
                    if (address.Contains("svenska.yle"))
                    {
                        sv = true;
                    }

                    // The part after the first '#' is passed on as the media id and only the part
                    // before it is kept as the address. If MediaType returns neither "video" nor
                    // "audio", no download starts, service stays ElavaArkisto, none of the
                    // branches below match, and no message is written.
                    if(address.Contains("#"))
                    {
                        // ".../ohjelmat/life-untamed#1-50913549"
                        string youTubeId = address.Split('#')[1];
                        address = address.Split('#')[0];

                        string mediaType = ElavaArkisto.MediaType(address, youTubeId, sv);

                        if(mediaType == "video")
                        {
                            // These calls pass null for folder, so only folder2 reaches
                            // InitDownload for this service.
                            InitDownload(DL.ElavaArkistoTV, address, null, folder2, isList, force, youTubeId, sv);
                        }
                        else if (mediaType == "audio")
                        {
                            InitDownload(DL.ElavaArkistoRadio, address, null, folder2, isList, force, youTubeId, sv);
                        }
                    }
                    else if(isList == true)
                    {
                        string mediaType = ElavaArkisto.MediaType(address, sv);

                        if (mediaType == "video")
                        {
                            InitDownload(DL.ElavaArkistoTV, address, null, folder2, isList, force, null, sv);
                        }
                        else if (mediaType == "audio")
                        {
                            InitDownload(DL.ElavaArkistoRadio, address, null, folder2, isList, force, null, sv);
                        }
                    }
                    else
                    {
                        // A single address without '#' is treated as a page listing several clips
                        // and goes to the episode picker below.
                        service = Service.ElavaArkistoCoverPage;
                    }
                }

                // Each cover-page and search branch follows one pattern: fetch a dictionary of
                // ids, stop the animation and end the busy state before the modal
                // FormSelectEpisodes opens, then pass the shared settings on. An empty result
                // throws, so the catch writes the message and marks the row.
                if (service == Service.ElavaArkistoCoverPage)
                {
                    createBalloonAsync(s("Retrieving list of episodes...", "Haetaan listaa jaksoista..."), address);

                    bool sv = false;
                    if (address.Contains("svenska.yle"))
                    {
                        sv = true;
                    }

                    Dictionary<string, string> ids = ElavaArkisto.GetIds(address, sv);

                    animationStopAsync();
                    // The busy state ends before the dialog opens, so the main form is not left in
                    // its downloading state while the user picks episodes.
                    DownloadCompletedAsync();

                    if (ids.Count > 0)
                    {
                        animationStopAsync();
                        FormSelectEpisodes frm2 = new FormSelectEpisodes();
                        frm2.CfgFile = argCfg;
                        frm2.SetLang = setLang;
                        frm2.Ids = ids;
                        frm2.MainAddress = address;
                        frm2.Service = "ElavaArkisto";
                        frm2.SelectEpisodes = true;
                        frm2.Database = database;
                        frm2.SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution;
                        frm2.AreenaQuality = areenaQuality;
                        frm2.AreenaQualitySelected = areenaQualitySelected;
                        frm2.ShowDialog();
                        frm2.Dispose();
                    }
                    else
                    {
                        Log.Write(address, "Service: " + service.ToString() + " ids.Count: " + ids.Count.ToString());
                        throw new Exception("NoLink");
                    }
                }
                else if (service == Service.RuutuCoverPage)
                {
                    createBalloonAsync(s("Retrieving list of episodes...", "Haetaan listaa jaksoista..."), address);

                    // Supla cover pages below use this same Ruutu call and the same "Ruutu"
                    // service name for the picker.
                    Dictionary<string, string> ids = Ruutu.GetAllEpisodes(address);

                    animationStopAsync();
                    DownloadCompletedAsync();

                    if (ids.Count > 0)
                    {
                        FormSelectEpisodes frm2 = new FormSelectEpisodes();
                        frm2.CfgFile = argCfg;
                        frm2.SetLang = setLang;
                        frm2.Ids = ids;
                        frm2.Service = "Ruutu";
                        frm2.SelectEpisodes = true;
                        frm2.Database = database;
                        frm2.ShowDialog();
                        frm2.Dispose();
                    }
                    else
                    {
                        Log.Write(address, "Service: " + service.ToString() + " ids.Count: " + ids.Count.ToString());
                        throw new Exception("NoLink");
                    }
                }
                else if (service == Service.SuplaCoverPage)
                {
                    createBalloonAsync(s("Retrieving list of episodes...", "Haetaan listaa jaksoista..."), address);

                    Dictionary<string, string> ids = Ruutu.GetAllEpisodes(address);

                    animationStopAsync();
                    DownloadCompletedAsync();

                    if (ids.Count > 0)
                    {
                        FormSelectEpisodes frm2 = new FormSelectEpisodes();
                        frm2.CfgFile = argCfg;
                        frm2.SetLang = setLang;
                        frm2.Ids = ids;
                        frm2.Service = "Ruutu";
                        frm2.SelectEpisodes = true;
                        frm2.Database = database;
                        frm2.ShowDialog();
                        frm2.Dispose();
                    }
                    else
                    {
                        Log.Write(address, "Service: " + service.ToString() + " ids.Count: " + ids.Count.ToString());
                        throw new Exception("NoLink");
                    }
                }
                else if (service == Service.RuutuRss)
                {
                    // Search results differ from cover pages in two ways: no progress balloon is
                    // shown, and an empty result throws "NoHits", which the catch reports without
                    // marking the list row as failed.
                    Dictionary<string, string> ids = Ruutu.GetSearch(address);

                    animationStopAsync();
                    DownloadCompletedAsync();

                    if (ids.Count > 0)
                    {
                        FormSelectEpisodes frm2 = new FormSelectEpisodes();
                        frm2.CfgFile = argCfg;
                        frm2.SetLang = setLang;
                        frm2.Ids = ids;
                        frm2.Service = "Ruutu";
                        frm2.SelectEpisodes = true;
                        frm2.Database = database;
                        // ShowEpisodeButton is set only for the two search branches.
                        frm2.ShowEpisodeButton = true;
                        frm2.SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution;
                        frm2.AreenaQuality = areenaQuality;
                        frm2.AreenaQualitySelected = areenaQualitySelected;
                        frm2.ShowDialog();
                        frm2.Dispose();
                    }
                    else
                    {
                        Log.Write(address, "Service: " + service.ToString() + " ids.Count: " + ids.Count.ToString());
                        throw new Exception("NoHits");
                    }
                }
                else if (service == Service.AreenaCoverPage)
                {
                    createBalloonAsync(s("Retrieving list of episodes...", "Haetaan listaa jaksoista..."), address);

                    Dictionary<string, string> ids = Areena.GetIds(address);

                    animationStopAsync();
                    DownloadCompletedAsync();

                    if (ids.Count > 0)
                    {
                        FormSelectEpisodes frm2 = new FormSelectEpisodes();
                        frm2.CfgFile = argCfg;
                        frm2.SetLang = setLang;
                        frm2.Ids = ids;
                        frm2.Service = "Areena";
                        frm2.SelectEpisodes = true;
                        frm2.Database = database;
                        frm2.AreenaQuality = areenaQuality;
                        frm2.AreenaQualitySelected = areenaQualitySelected;
                        frm2.ShowDialog();
                        frm2.Dispose();
                    }
                    else
                    {
                        Log.Write(address, "Service: " + service.ToString() + " ids.Count: " + ids.Count.ToString());
                        throw new Exception("NoLink");
                    }
                }
                else if (service == Service.AreenaRss)
                {
                    // The regex drops "?q=" and everything after it before the search runs, for
                    // example "prefix:term?q=x" becomes "prefix:term".
                    Dictionary<string, string> ids = Areena.AreenaSearch(System.Text.RegularExpressions.Regex.Replace(address, @"(\?q=)(.+)", ""));

                    animationStopAsync();
                    DownloadCompletedAsync();

                    if (ids.Count > 0)
                    {
                        FormSelectEpisodes frm2 = new FormSelectEpisodes();
                        frm2.CfgFile = argCfg;
                        frm2.SetLang = setLang;
                        frm2.Ids = ids;
                        frm2.Service = "Areena";
                        frm2.SelectEpisodes = true;
                        frm2.Database = database;
                        frm2.ShowEpisodeButton = true;
                        frm2.SetRuutuQualityMaxResolution = setRuutuQualityMaxResolution;
                        frm2.AreenaQuality = areenaQuality;
                        frm2.AreenaQualitySelected = areenaQualitySelected;
                        frm2.ShowDialog();
                        frm2.Dispose();
                    }
                    else
                    {
                        Log.Write(address, "Service: " + service.ToString() + " ids.Count: " + ids.Count.ToString());
                        throw new Exception("NoHits");
                    }
                }
                else if (service == Service.AreenaTV)
                {
                    // Direct downloads hand over both folder arguments; the cover-page paths above
                    // never reach InitDownload themselves and leave it to the episode dialog.
                    InitDownload(DL.AreenaTV, address, folder, folder2, isList, force);
                }
                else if (service == Service.AreenaRadio)
                {
                    InitDownload(DL.AreenaRadio, address, folder, folder2, isList, force);
                }
                else if (service == Service.RuutuTV)
                {
                    InitDownload(DL.RuutuTV, address, folder, folder2, isList, force);
                }
                else if (service == Service.SuplaRadio)
                {
                    InitDownload(DL.SuplaRadio, address, folder, folder2, isList, force);
                }
                else if (service == Service.None)
                {
                    // Last fallback for addresses nothing above recognised; a null or empty result
                    // is reported as unsupported without throwing. As a result, this case adds
                    // "NotSupported" to inputBatchErrors and not the "NotFound" the catch adds.
                    Dictionary<string, string> ids = GetUnknownRuutuVideo(address);
                    if (ids != null && ids.Count > 0)
                    {
                        FormSelectEpisodes frm2 = new FormSelectEpisodes();
                        frm2.CfgFile = argCfg;
                        frm2.SetLang = setLang;
                        frm2.Ids = ids;
                        frm2.Service = "Ruutu";
                        frm2.SelectEpisodes = true;
                        frm2.Database = database;
                        frm2.ShowDialog();
                        frm2.Dispose();
                    }
                    else
                    {
                        Log.Write(address, "Service: " + service.ToString() + " ids.Count: " + (ids == null ? 0 : ids.Count).ToString());
                        AddEmptyLineAsync();
                        AddLineAsync("Address not supported.", "Osoite ei tuettu.", setErrorFont, setErrorColor);
                        inputBatchErrors.Add("NotSupported");
                        AddLineAsync(address);
                        setListErrorAsync(address);
                    }
                }

            }
            catch (System.Threading.ThreadAbortException e)
            {
                Log.AddError(e.Message, e.StackTrace);
            }
            catch (Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
                // Each keyword branch writes its own text; every branch except "NoHits" also puts
                // the address in the output and marks its list row as failed or skipped.
                if (e.Message == "Ruutu+")
                {
                    AddEmptyLineAsync();
                    AddLineAsync("Unable to download Ruutu+ videos.", "Ruutu+ videoita ei voida ladata.", setErrorFont, setErrorColor);
                    AddLineAsync(address);
                    setListErrorAsync(address);
                }
                else if (e.Message == "NoInfo")
                {
                    AddEmptyLineAsync();
                    AddLineAsync("Can't find any download links. Check the address.", "Latauslinkkejä ei löydy. Tarkista osoite.", setErrorFont, setErrorColor);
                    AddLineAsync(address);
                    setListErrorAsync(address);
                }
                else if (e.Message == "NoLink")
                {
                    AddEmptyLineAsync();
                    AddLineAsync("Can't find any download links. Check the address.", "Latauslinkkejä ei löydy. Tarkista osoite.", setErrorFont, setErrorColor);
                    AddLineAsync(address);
                    setListErrorAsync(address);
                }
                else if (e.Message == "NoHits")
                {
                    AddEmptyLineAsync();
                    AddLineAsync("No search results.", "Ei hakutuloksia.");
                }
                else if (e.Message == "drm")
                {
                    AddEmptyLineAsync();
                    AddLineAsync("Episode is DRM protected.", "Jakso on DRM-suojattu.", setErrorFont, setErrorColor);
                    AddLineAsync(address);
                    // The episode is recorded in the database as "DRM", which the list loader's
                    // CheckDb lookup can read later.
                    SaveDb(address, "DRM");

                    // The explanation dialog appears only for a single address and only until the
                    // user ticks its checkbox; the choice is stored as DontShowDRMWarning so it
                    // holds across runs.
                    if (setDRM == false && isList == false)
                    {
                        FormBaseMessageBox frm = new FormBaseMessageBox();
                        frm.TextTopic = s("DRM protected", "DRM-suojattu");
                        frm.TextName = s("Episode is DRM protected (Digital Rights Management)", "Jakso on DRM-suojattu (Digital Rights Management)");
                        frm.TextMsg = s("Episode is protected, so it's not possible to download it with any downloader.", "Jakso on suojattu, eli sitä ei ole mahdollista ladata millään lataajalla.");
                        frm.TextCheck = s("Don't show again", "Älä näytä uudestaan");
                        frm.TextCancel = "OK";
                        frm.ShowDialog();
                        if (frm.IsChecked == true)
                        {
                            setDRM = true;
                            settings.SaveSetting("DontShowDRMWarning", setDRM.ToString());
                        }
                        frm.Dispose();
                    }

                    setListErrorAsync(address);
                }
                else if (e.Message == "skip")
                {
                    AddEmptyLineAsync();
                    AddLineAsync("Episode skipped.", "Jakso ohitettu.", setErrorFont, setErrorColor);
                    AddLineAsync(address);
                    SaveDb(address, "Skip");
                    setListSkipAsync(address);
                }
                else
                {
                    // Unrecognised messages are reported in full with the stack trace only when
                    // checkConnection returns true; otherwise just a no-connection line is shown.
                    if (checkConnection() == true)
                    {
                        AddEmptyLineAsync();
                        AddLineAsync(s("An unknown error occurred:", "Tuntematon virhe:"), setErrorFont, setErrorColor);
                        AddLineAsync(e.Message + "\r\n" + e.StackTrace, setErrorFont, setErrorColor);
                        AddEmptyLineAsync();
                        AddLineAsync(s("You can send a bug report by clicking the link in the right upper corner.", "Voit halutessasi lähettää bugiraportin ikkunan oikeasta yläkulmasta löytyvällä linkillä."));
                        AddLineAsync(address);
                        setListErrorAsync(address);
                    }
                    else
                    {
                        AddEmptyLineAsync();
                        AddLineAsync(s("No internet connection.", "Ei internetyhteyttä."), setErrorFont, setErrorColor);
                        setListErrorAsync(address);
                    }
                }
                // Added for every exception handled here, whichever keyword it carried, including
                // "skip" and "NoHits".
                inputBatchErrors.Add("NotFound");
            }

            if (isList == false)
            {
                DownloadCompletedAsync();
            }
        }

        #region RadioLive

        /// <summary>
        /// Records one live radio channel by launching download.exe with a command line that wraps
        /// either ylelive.exe or ffmpeg.exe. name fills %schedulername% and may be null; endTime,
        /// when given, is passed on as both the end time and the audio duration.
        /// </summary>
        private void getAreenaRadioLive(string folder, RadioLiveService liveService, string name, string endTime)
        {
            string radioAddress = "";
            string radioName = "";
            string executable = null;
            string arguments = null;
            string ext = null;
            // An enum value not matched here leaves radioAddress and radioName empty, and the
            // empty values are still used below.
            if(liveService == RadioLiveService.YleRadio1)
            {
                radioAddress = setAreenaRadioLiveChannelsRadio1;
                radioName = "Yle Radio 1";
            }
            else if(liveService == RadioLiveService.RadioSuomi)
            {
                radioAddress = setAreenaRadioLiveChannelsRadioSuomi;
                radioName = "Radio Suomi";
            }
            else if (liveService == RadioLiveService.YleX)
            {
                radioAddress = setAreenaRadioLiveChannelsYleX;
                radioName = "YleX";
            }
            else if (liveService == RadioLiveService.YlePuhe)
            {
                radioAddress = setAreenaRadioLiveChannelsPuhe;
                radioName = "Yle Puhe";
            }
            else if (liveService == RadioLiveService.X3M)
            {
                radioAddress = setAreenaRadioLiveChannelsX3M;
                radioName = "X3M";
            }
            else if (liveService == RadioLiveService.YleKlassinen)
            {
                radioAddress = setAreenaRadioLiveChannelsKlassinen;
                radioName = "Yle Klassinen";
            }
            else if (liveService == RadioLiveService.RadioVega)
            {
                radioAddress = setAreenaRadioLiveChannelsVega;
                radioName = "Radio Vega";
            }

            getCurrentDate();

            string name_full = setAreenaRadioLiveNameString;
            // The areenaRadioLiveId* fields receive fresh copies of the configured templates on
            // each call, so the set* templates keep their placeholders while the fields hold this
            // recording's expanded values.
            areenaRadioLiveIdArtist = setAreenaRadioLiveIdArtist;
            areenaRadioLiveIdAlbum = setAreenaRadioLiveIdAlbum;
            areenaRadioLiveIdTitle = setAreenaRadioLiveIdTitle;
            areenaRadioLiveIdYear = setAreenaRadioLiveIdYear;
            areenaRadioLiveIdComment = setAreenaRadioLiveIdComment;
            areenaRadioLiveIdGenre = setAreenaRadioLiveIdGenre;

            // Without a scheduler name the tag is stripped from the file name template and,
            // through removeRadioLiveTags, from the tag fields, so no placeholder text is left
            // behind.
            if(name == null)
            {
                // Remove %schedulername%
                name_full = RemoveTag(name_full, "%schedulername%");
                removeRadioLiveTags("%schedulername%");
            }

            // The same three placeholders are expanded in the file name and in every tag; only the
            // file name also goes through CleanFileName. When name is null, Replace removes any
            // %schedulername% that is still there.
            name_full = CleanFileName(RemoveMarks(RemoveReplace(name_full.Replace("%channel%", radioName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name))));
            areenaRadioLiveIdArtist = RemoveMarks(RemoveReplace(areenaRadioLiveIdArtist.Replace("%channel%", radioName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name)));
            areenaRadioLiveIdAlbum = RemoveMarks(RemoveReplace(areenaRadioLiveIdAlbum.Replace("%channel%", radioName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name)));
            areenaRadioLiveIdTitle = RemoveMarks(RemoveReplace(areenaRadioLiveIdTitle.Replace("%channel%", radioName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name)));
            areenaRadioLiveIdYear = RemoveMarks(RemoveReplace(areenaRadioLiveIdYear.Replace("%channel%", radioName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name)));
            areenaRadioLiveIdComment = RemoveMarks(RemoveReplace(areenaRadioLiveIdComment.Replace("%channel%", radioName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name)));
            areenaRadioLiveIdGenre = RemoveMarks(RemoveReplace(areenaRadioLiveIdGenre.Replace("%channel%", radioName).Replace("%currentdate%", currentDate).Replace("%schedulername%", name)));

            // A leading backslash is dropped because a path starting with '\' is rooted, and
            // Path.Combine returns a rooted second argument unchanged. Left in, it would discard
            // setFolder or appDir in the step below.
            if (folder != null && folder.Length > 0)
            {
                folder = CleanFolder(folder);
                if (folder.Substring(0, 1) == "\\")
                {
                    folder = folder.Substring(1);
                }
                name_full = Path.Combine(folder, name_full);
            }

            // A folder without a drive (no ":\") is relative: "Radio" gives setFolder\Radio\name,
            // or appDir\Radio\name when no folder is set, while "D:\Rec" stays as given. With no
            // folder at all, the file goes directly into setFolder or appDir.
            if(folder == null || folder.Contains(":\\") == false)
            {
                if (setFolder.Length > 0)
                {
                    name_full = Path.Combine(setFolder, name_full);
                }
                else
                {
                    name_full = Path.Combine(appDir, name_full);
                }
            }

            // The cut is made before the extension is added, so a 250-character path becomes 235
            // characters and then 238 with ".ts".
            if (name_full.Length > 235)
            {
                name_full = name_full.Substring(0, 235);
            }

            if (Directory.Exists(Path.GetDirectoryName(name_full)) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(name_full));
            }

            // ylelive.exe always writes ".ts". With ffmpeg, the extension comes from the
            // configured template, whose %link%, %name%, %nameonly% and %folder% placeholders are
            // filled in here.
            if (setUseYleLiveRadio == true) // Use ylelive.exe
            {
                ext = ".ts";
                executable = Path.Combine(appDir, "ylelive.exe");
                arguments = "--in \"" + radioAddress + "\"" + " --out \"" + name_full + ext + "\"";
            }
            else
            {
                ext = GetExtension(setAreenaRadioLiveFFmpegString);
                executable = Path.Combine(appDir, "ffmpeg.exe");
                arguments = setAreenaRadioLiveFFmpegString.Replace("%link%", radioAddress).Replace("%name%", name_full).Replace("%nameonly%", Path.GetFileName(name_full)).Replace("%folder%", Path.GetDirectoryName(name_full));
            }

            // The inner tool's whole command line becomes one quoted --arg value, with each inner
            // double quote turned into \" so it survives as a single argument. The local arguments
            // string hides the form's arguments field, which the autosave checks below read.
            arguments = "--exe " + "\"" + executable + "\" " + "--arg " + "\"" + arguments.Replace("\"", "\\\"") + "\" " + "--filename " + "\"" + name_full + "\" " + "--ext " + "\"" + ext + "\" " + "--topic " + "\"" + radioName + "\" " + "--service AreenaRadioLive";

            // Each tag option is added only when its expanded value is not empty, with quotes
            // escaped the same way as in --arg.
            if(areenaRadioLiveIdArtist != "")
            {
                arguments = arguments + " --id3artist " + "\"" + areenaRadioLiveIdArtist.Replace("\"", "\\\"") + "\"";
            }

            if(areenaRadioLiveIdAlbum != "")
            {
                arguments = arguments + " --id3album " + "\"" + areenaRadioLiveIdAlbum.Replace("\"", "\\\"") + "\"";
            }

            if(areenaRadioLiveIdTitle != "")
            {
                arguments = arguments + " --id3title " + "\"" + areenaRadioLiveIdTitle.Replace("\"", "\\\"") + "\"";
            }

            if(areenaRadioLiveIdYear != "")
            {
                arguments = arguments + " --id3year " + "\"" + areenaRadioLiveIdYear.Replace("\"", "\\\"") + "\"";
            }

            if(areenaRadioLiveIdComment != "")
            {
                arguments = arguments + " --id3comment " + "\"" + areenaRadioLiveIdComment.Replace("\"", "\\\"") + "\"";
            }

            if (areenaRadioLiveIdGenre != "")
            {
                arguments = arguments + " --id3genre " + "\"" + areenaRadioLiveIdGenre.Replace("\"", "\\\"") + "\"";
            }

            if (setUseAreenaRadioLiveBatch)
            {
                arguments += " --batchmode";
            }

            if(endTime != null)
            {
                arguments = arguments + " --endtime " + "\"" + endTime + "\"";
                arguments = arguments + " --audiodurationsec " + endTime;
            }

            // sessionFile is passed as --id; sendMsg later parses that kind of id as an integer
            // window id.
            arguments = arguments + " --id " + sessionFile;
            if(argCfg != null)
            {
                arguments = arguments + " --cfg " + "\"" + argCfg + "\"";
            }

            // Until this point executable named the inner tool and reached download.exe only
            // through --exe; from here it names download.exe itself, which StartDownloader
            // launches.
            executable = Path.Combine(appDir, "download.exe");

            StartDownloader(executable, arguments);
        }
        #endregion RadioLive

        #region Messages
        /// <summary>
        /// id is parsed with Convert.ToInt32, so an empty string throws FormatException, and a null
        /// Tag makes the caller's ToString throw first. Callers catch and log both.
        /// </summary>
        public void sendMsg(string reason, string id)
        {
            MessageHelper msg = new MessageHelper();
            msg.sendWindowsStringMessage(Convert.ToInt32(id), 0, reason);
        }
        #endregion Messages

        #region ProgressBars
        /// <summary>
        /// Takes the progress bar embedded in column 3 of the given row off the list; a missing
        /// control or a failed cast is only logged.
        /// </summary>
        private void removeProgress(int index)
        {
            if (setUseProgressBar == true)
            {
                try
                {
                     NewProgressBar progressBar = (NewProgressBar)lstList.GetEmbeddedControl(3, index);
                     lstList.RemoveEmbeddedControl(progressBar);
                }
                catch (Exception e)
                {
                    Log.AddError(e.Message, e.StackTrace);
                }
            }
        }
        #endregion ProgressBars

        #region ListView
       
        /// <summary>
        /// The running download thread is aborted first, and an abort that fails is only logged, so
        /// the selected rows are still removed. Each row's process is then told to close through
        /// the id stored in its Tag, the list is autosaved unless the form was started with
        /// arguments, and the next queued item starts.
        /// </summary>
        private void deleteSelected()
        {
            if (lstList.SelectedItems.Count > 0)
            {
                try
                {
                    download.Abort();
                }
                catch (Exception e)
                {
                    Log.AddError(e.Message, e.StackTrace);
                }
                lstList.BeginUpdate();

                foreach (ListViewItem item in lstList.SelectedItems)
                {
                    try
                    {
                        // Rows added by addToList carry an empty Tag and rows loaded from a file
                        // carry null, so for those the message fails and is logged before the row
                        // is deleted anyway.
                        sendMsg("closeforce", item.Tag.ToString());
                    }
                    catch (Exception e)
                    {
                        Log.AddError(e.Message, e.StackTrace);
                    }
                    deleteFromList(item.Index);
                }
                lstList.EndUpdate();

                if (setAutoSave == true && arguments == false)
                {
                    listSave(autosave);
                }

                downloadNext();
            }
        }

        private void DeleteAddressFromListAsync(string address)
        {
            Action safeWrite = delegate { DeleteAddressFromList(address); };
            Invoke(safeWrite);
        }

        /// <summary>
        /// Only the first row whose address column matches exactly is deleted; the title is updated
        /// whether or not a row was found.
        /// </summary>
        private void DeleteAddressFromList(string address)
        {
            int i = -1;
            foreach (ListViewItem item in lstList.Items)
            {
                if (item.SubItems[1].Text == address)
                {
                    i = item.Index;
                    break;
                }
            }

            if (i > -1)
            {
                deleteFromList(i);
            }

            updateTopic();
        }

        /// <summary>
        /// Removes one row while keeping the selection, the numbering and the embedded progress
        /// bars in line with the rows; a negative index does nothing.
        /// </summary>
        private void deleteFromList(int index)
        {
            if (index > -1)
            {
                lstList.BeginUpdate();
                int selectedIndex = -1;
                if (lstList.SelectedItems.Count > 0)
                {
                    selectedIndex = lstList.SelectedItems[0].Index;
                }

                // The embedded bars are tied to row positions, so they are taken down before the
                // row goes and rebuilt after the renumbering.
                removeProgressBars();

                lstList.Items[index].Remove();

                // Focus does not stay
                if (selectedIndex > -1 && lstList.SelectedItems.Count == 0)
                {
                    if (lstList.Items.Count > index)
                    {
                        lstList.Items[index].Selected = true;
                    }
                    else if (lstList.Items.Count > 0)
                    {
                        lstList.Items[lstList.Items.Count - 1].Selected = true;
                    }
                }

                reCountList();
                recreateProgressBars();
                lstList.EndUpdate();
            }
        }

        /// <summary>
        /// Sorting leaves the old numbers in column 0 out of order, so the rows are numbered again
        /// afterwards.
        /// </summary>
        private void reSortList()
        {
            lstList.Sort();
            reCountList();
        }

        /// <summary>
        /// Writes 1-based positions into column 0 in the current display order.
        /// </summary>
        private void reCountList()
        {
            int i = 0;
            foreach (ListViewItem item in lstList.Items)
            {
                i += 1;
                item.SubItems[0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Overwrites the file with one line per unfinished row: number, address, name, status and
        /// the last three columns joined by '|'. A '|' inside any field would shift the columns
        /// when the file is read back. Failures are only logged.
        /// </summary>
        private void listSave(string file)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(file))
                {
                    if (lstList.Items.Count > 0)
                    {
                        int i1 = 1;
                        foreach (ListViewItem item in lstList.Items)
                        {
                            string s1 = i1.ToString();
                            string s2 = item.SubItems[1].Text;
                            string s3 = item.SubItems[2].Text;
                            string s4 = item.SubItems[3].Text;
                            string s5 = item.SubItems[4].Text;
                            string s6 = item.SubItems[5].Text;
                            string s7 = item.SubItems[6].Text;

                            // Rows caught in a transient state are saved as queued with columns 4
                            // and 5 blanked, so a reload queues them again.
                            if (s4 == s("Preparing...", "Valmistellaan...") || s4 == s("Connecting...", "Yhdistetään...") || s4 == s("Searching...", "Etsitään..."))
                            {
                                s4 = s("Queued", "Jonossa");
                                s5 = "";
                                s6 = "";
                            }

                            // Finished rows are left out, and the saved numbers count only the
                            // rows actually written.
                            if (s4 != s("Ready", "Valmis"))
                            {
                                string list = s1 + "|" + s2 + "|" + s3 + "|" + s4 + "|" + s5 + "|" + s6 + "|" + s7;
                                sw.WriteLine(list);
                                i1 += 1;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// The list is emptied even when the file is missing. A line with fewer than six fields
        /// throws, and the catch logs it and ends the load.
        /// </summary>
        private void listLoad(string file)
        {
            try
            {
                lstList.Items.Clear();
                if (File.Exists(file))
                {
                    using (StreamReader sr = File.OpenText(file))
                    {
                        lstList.BeginUpdate();
                        while (sr.Peek() >= 0)
                        {
                            List<string> st = sr.ReadLine().Split('|').ToList();
                            // A status holding '%' is a progress value from an interrupted
                            // session; CheckDb on the address decides whether it counts as ready
                            // or goes back to the queue.
                            if (st[3].Contains("%"))
                            {
                                if (CheckDb(st[1]) == false)
                                {
                                    st[3] = s("Queued", "Jonossa");
                                }
                                else
                                {
                                    st[3] = s("Ready", "Valmis");
                                }
                            }

                            // Ready rows are dropped here as well; a seventh field is optional and
                            // defaults to an empty column.
                            if (st[3] != s("Ready", "Valmis"))
                            {
                                ListViewItem item = new ListViewItem(st[0]);
                                item.Tag = null;
                                item.SubItems.Add(st[1]);
                                item.SubItems.Add(st[2]);
                                item.SubItems.Add(st[3]);
                                item.SubItems.Add(st[4]);
                                item.SubItems.Add(st[5]);
                                if (st.Count == 7)
                                {
                                    item.SubItems.Add(st[6]);
                                }
                                else
                                {
                                    item.SubItems.Add("");
                                }
                                lstList.Items.Add(item);
                            }
                        }
                        lstList.EndUpdate();
                        resizeColumns();
                        reCountList();
                        recreateProgressBars();
                    }
                }
            }
            catch(Exception e)
            {
                Log.AddError(e.Message, e.StackTrace);
            }
        }

        private void removeAlreadyLoadedAsync(string address)
        {
            Action safeWrite = delegate { removeAlreadyLoaded(address); };
            Invoke(safeWrite);
        }

        /// <summary>
        /// Removes only the first row with this address. Numbering, progress bars and the next
        /// download are refreshed even when no row matched.
        /// </summary>
        private void removeAlreadyLoaded(string address)
        {
            int currentIndexAlToRemove = -1;

            foreach (ListViewItem item in lstList.Items)
            {
                if (item.SubItems[1].Text == address)
                {
                    currentIndexAlToRemove = item.Index;
                    break;
                }
            }

            if (currentIndexAlToRemove > -1)
            {
                lstList.Items.RemoveAt(currentIndexAlToRemove);
            }

            reCountList();
            recreateProgressBars();
            downloadNext();
        }

        /// <summary>
        /// Exact, case-sensitive match on the address column.
        /// </summary>
        private bool isInList(string address)
        {
            foreach (ListViewItem item in lstList.Items)
            {
                if (item.SubItems[1].Text == address)
                {
                    return true;
                }
            }
            return false;
        }

        private void addToListAsync(string address, string name, string status)
        {
            Action safeWrite = delegate { addToList(address, name, status); };
            Invoke(safeWrite);
        }   

        /// <summary>
        /// A duplicate address adds no row, yet sorting, column sizing, autosave and the title
        /// update still run. New rows start with an empty Tag and three blank trailing columns.
        /// </summary>
        private void addToList(string address, string name, string status)
        {
            if (!isInList(address))
            {
                ListViewItem item = new ListViewItem((lstList.Items.Count + 1).ToString());
                item.Tag = "";
                item.SubItems.Add(address);
                item.SubItems.Add(name);
                item.SubItems.Add(status);
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                lstList.Items.Add(item);
            }
            reSortList();
                
            resizeColumns();

            if(setAutoSave == true && arguments == false)
            {
                listSave(autosave);
            }

            updateTopic();
        }

        private void setListErrorAsync(string address)
        {
            Action safeWrite = delegate { setListError(address); };
            Invoke(safeWrite);
        }

        /// <summary>
        /// Unlike the removal methods, every row with this address is marked, not just the first;
        /// the list is then re-sorted and the next queued download starts.
        /// </summary>
        private void setListError(string address)
        {
            foreach (ListViewItem item in lstList.Items)
            {
                if (item.SubItems[1].Text == address)
                {
                    item.SubItems[3].Text = s("Failed", "Epäonnistunut");
                }
            }
            reSortList();
            downloadNext();
        }

        /// <summary>
        /// Runs setListSkip on the UI thread; Invoke blocks the calling thread until it has
        /// finished.
        /// </summary>
        private void setListSkipAsync(string address)
        {
            Action safeWrite = delegate { setListSkip(address); };
            Invoke(safeWrite);
        }

        #endregion ListView

    }
}
