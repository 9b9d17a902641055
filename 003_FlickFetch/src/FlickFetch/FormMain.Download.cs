/*
 * Turns one program address into a launched download. InitDownload picks a fetcher by the DL value
 * to get a metadata dictionary, then adds date and genre fields, builds the output and series
 * paths, checks for duplicates, writes the XML, picture, description and subtitle side files, and
 * starts download.exe with the real tool (ffmpeg, hdsdump or rtmpdump) passed through --exe. The
 * TV branches build download.exe's arguments through PrepareDownload. The three radio branches
 * build them inline and add ID3 options from form fields filled earlier in the same call. Each
 * %link% value goes through EncodeLink and most option values through QuoteArgument, and
 * GetExtension reads the output extension from the user's command templates. With dontDownload
 * set, the missing-link checks of the Areena and ElavaArkisto branches are skipped,
 * StartDownloader launches nothing, and DeleteAddressFromListAsync runs at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Collections.Generic;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        /// <summary>
        /// Handles a single address end to end. force skips the queue test further down.
        /// folderSelected, when non-empty, replaces the folder parts of the naming templates.
        /// folderProgramList is used only when folderSelected is empty. elavaArkistoID and
        /// elavaArkistoSwedish are used only by the ElavaArkisto branches. The method throws
        /// Exception("NoLink") or Exception("Ruutu+") when a fetch gives nothing usable, and
        /// returns early without launching anything for duplicates and queued items.
        /// </summary>
        private void InitDownload(DL dl, string address, string folderProgramList, string folderSelected, bool isList, bool force, string elavaArkistoID, bool elavaArkistoSwedish)
        {
            Log.Write(address, "DL: " + dl.ToString());

            // For a dl value outside the six handled cases, info stays empty and the info["Year"]
            // lookup below throws KeyNotFoundException. The fetchers must return every key that is
            // read with the indexer, such as Manifest, Season, Episode, Year, Program, Desc, Type
            // and Duration, even when its value is null, because the indexer throws on a missing
            // key.
            Dictionary<string, string> info = new Dictionary<string, string>();
            // setFilename and setDatabaseFilename hold naming templates for Tags.ProcessString.
            // Only AreenaTV and RuutuTV set a series template, so the other services keep null
            // here.
            string setFilename = null;
            string setDatabaseFilename = null;
            string dbName = null;
            string filename = null;
            string parameters = null;
            string ext = null;
            string listAddedString = null;
            string listAddedAddress = null;
            string listAddedDesc = null;
            string listAddedSubtitleString = null;
            // These three are captured and changed by the CheckSub local function in the AreenaTV
            // download branch. subMethodDefaultFound makes sure at most one subtitle becomes the
            // default.
            bool subMethodDefaultFound = false;
            string subMethodFilename = "";
            string subMethodSubs = "";

            if (dl == DL.AreenaTV)
            {
                info = Areena.Fetch(address, areenaQuality, areenaQualitySelected, false, true);
                setFilename = setAreenaTVNameString;
                setDatabaseFilename = setAreenaTVSeriesString;
                // A missing link is an error only when neither the HDS nor the HLS manifest is
                // present. With dontDownload set, the check is skipped so metadata can still be
                // processed.
                if (!dontDownload && info["Manifest"] == null && info["ManifestM3U8"] == null)
                {
                    throw new Exception("NoLink");
                }
                // A Kaltura manifest holds only the chosen flavour, so its streams are program 0.
                if (info["KalturaFlavors"] != null && info["VideoIndex"] == null) { info["VideoIndex"] = info["AudioIndex"] = "0"; }
                // PadLeft only adds zeros to reach two characters: "3" becomes "03", while "12"
                // and "123" stay as they are.
                if (info["Season"] != null && setAreenaPadEpisode) { info["Season"] = info["Season"].PadLeft(2, '0'); }
                if (info["Episode"] != null && setAreenaPadEpisode) { info["Episode"] = info["Episode"].PadLeft(2, '0'); }
            }
            else if (dl == DL.AreenaRadio)
            {
                // Radio passes no quality settings. The Tags.ProcessString results are stored in
                // the areenaRadioId* form fields, which the AreenaRadio download branch later in
                // this call turns into --id3 options.
                info = Areena.Fetch(address, null, 0, false, false);
                setFilename = setAreenaRadioNameString;
                if (!dontDownload && info["Manifest"] == null && info["ManifestM3U8"] == null)
                {
                    throw new Exception("NoLink");
                }    
                if (info["Season"] != null && setAreenaPadEpisode) { info["Season"] = info["Season"].PadLeft(2, '0'); }
                if (info["Episode"] != null && setAreenaPadEpisode) { info["Episode"] = info["Episode"].PadLeft(2, '0'); }
                //Process tags for ID3
                areenaRadioIdArtist = Tags.ProcessString(setAreenaRadioIdArtist, info);
                areenaRadioIdAlbum = Tags.ProcessString(setAreenaRadioIdAlbum, info);
                areenaRadioIdTitle = Tags.ProcessString(setAreenaRadioIdTitle, info);
                areenaRadioIdYear = Tags.ProcessString(setAreenaRadioIdYear, info);
                areenaRadioIdComment = Tags.ProcessString(setAreenaRadioIdComment, info);
                areenaRadioIdGenre = Tags.ProcessString(setAreenaRadioIdGenre, info);
            }
            else if (dl == DL.ElavaArkistoTV)
            {
                // Only the ElavaArkisto branches assign the service field.
                service = Service.ElavaArkistoTV;
                info = ElavaArkisto.Fetch(address, elavaArkistoID, elavaArkistoSwedish);
                setFilename = setElavaArkistoTVNameString;
                // Fetch above already received the unsplit address. Here an address such as
                // "page#42" with no explicit ID becomes address "page" and elavaArkistoID "42",
                // and both are used later in the duplicate, list and download keys.
                if (elavaArkistoID == null && address.Contains("#"))
                {
                    elavaArkistoID = address.Split('#')[1];
                    address = address.Split('#')[0];
                }
                // ElavaArkistoTV needs an HDS manifest, while ElavaArkistoRadio below needs an
                // RTMP one.
                if (!dontDownload && info["ManifestHDS"] == null)
                {
                    throw new Exception("NoLink");
                }
            }
            else if (dl == DL.ElavaArkistoRadio)
            {
                service = Service.ElavaArkistoRadio;
                info = ElavaArkisto.Fetch(address, elavaArkistoID, elavaArkistoSwedish);
                setFilename = setElavaArkistoRadioNameString;
                if (elavaArkistoID == null && address.Contains("#"))
                {
                    elavaArkistoID = address.Split('#')[1];
                    address = address.Split('#')[0];
                }
                if (!dontDownload && info["ManifestRTMP"] == null)
                {
                    throw new Exception("NoLink");
                }
                elavaArkistoRadioIdArtist = Tags.ProcessString(setElavaArkistoRadioIdArtist, info);
                elavaArkistoRadioIdAlbum = Tags.ProcessString(setElavaArkistoRadioIdAlbum, info);
                elavaArkistoRadioIdTitle = Tags.ProcessString(setElavaArkistoRadioIdTitle, info);
                elavaArkistoRadioIdYear = Tags.ProcessString(setElavaArkistoRadioIdYear, info);
                elavaArkistoRadioIdComment = Tags.ProcessString(setElavaArkistoRadioIdComment, info);
                elavaArkistoRadioIdGenre = Tags.ProcessString(setElavaArkistoRadioIdGenre, info);
            }
            else if (dl == DL.RuutuTV)
            {
                // RuutuTV passes the maximum-resolution setting, and SuplaRadio below uses the
                // same fetcher with 0.
                info = Ruutu.Fetch(address, setRuutuQualityMaxResolution, false);
                setFilename = setRuutuNameString;
                setDatabaseFilename = setRuutuSeriesString;
                // The paid test comes before the link test, so paid content for which R.Check()
                // returns false reports "Ruutu+" even when a link exists. Unlike the Areena and
                // ElavaArkisto branches, neither check is skipped under dontDownload.
                if (info["Paid"] == "1" && !R.Check())
                {
                    throw new Exception("Ruutu+");
                }
                else if (info["LinkFFmpeg"] == null)
                {
                    throw new Exception("NoLink");
                }
                if (info["Season"] != null && setRuutuPadEpisode) { info["Season"] = info["Season"].PadLeft(2, '0'); }
                if (info["Episode"] != null && setRuutuPadEpisode) { info["Episode"] = info["Episode"].PadLeft(2, '0'); }
            }
            else if (dl == DL.SuplaRadio)
            {
                info = Ruutu.Fetch(address, 0, false);
                setFilename = setSuplaNameString;
                if (info["Paid"] == "1" && !R.Check())
                {
                    throw new Exception("Ruutu+");
                }
                else if (info["LinkFFmpeg"] == null)
                {
                    throw new Exception("NoLink");
                }
                if (info["Season"] != null && setSuplaPadEpisode) { info["Season"] = info["Season"].PadLeft(2, '0'); }
                if (info["Episode"] != null && setSuplaPadEpisode) { info["Episode"] = info["Episode"].PadLeft(2, '0'); }
                //Process tags for ID3
                suplaIdArtist = Tags.ProcessString(setSuplaIdArtist, info);
                suplaIdAlbum = Tags.ProcessString(setSuplaIdAlbum, info);
                suplaIdTitle = Tags.ProcessString(setSuplaIdTitle, info);
                suplaIdYear = Tags.ProcessString(setSuplaIdYear, info);
                suplaIdComment = Tags.ProcessString(setSuplaIdComment, info);
                suplaIdGenre = Tags.ProcessString(setSuplaIdGenre, info);
            }

            // limitLen shortens these three values before any template uses them, so file names
            // built from them are shortened too. ContainsKey keeps services without a given key
            // from throwing.
            if (setUseVariableLimit)
            {
                if (info.ContainsKey("Program")) { info["Program"] = limitLen(info["Program"], setVariableLimit); }
                if (info.ContainsKey("Title")) { info["Title"] = limitLen(info["Title"], setVariableLimit); }
                if (info.ContainsKey("Topic")) { info["Topic"] = limitLen(info["Topic"], setVariableLimit); }
            }

            // dateVideoString is a form field, so the chosen template also stays in place after
            // this call.
            if (setUseCustomVideoDate)
            {
                dateVideoString = setCustomVideoDate;
            }
            else
            {
                dateVideoString = "%year%-%month%-%day%";
            }

            if (dl == DL.ElavaArkistoTV || dl == DL.ElavaArkistoRadio)
            {
                
                // ElavaArkisto supplies only date parts, so videoDate is built from year, month
                // and day alone. The time tags are then removed from the shared dateVideoString
                // template.
                videoDate = dateVideoString.Replace("%year%", info["Year"]).Replace("%month%", info["Month"]).Replace("%day%", info["Day"]);
                dateVideoString = RemoveTag(dateVideoString, "%hour%");
                dateVideoString = RemoveTag(dateVideoString, "%min%");
                dateVideoString = RemoveTag(dateVideoString, "%sec%");
            }
            else
            {
                // With the default template "%year%-%month%-%day%", the date is the Year, Month
                // and Day values joined by hyphens. A custom template can also use the three time
                // tags.
                videoDate = dateVideoString.Replace("%year%", info["Year"]).Replace("%month%", info["Month"]).Replace("%day%", info["Day"]).Replace("%hour%", info["Hour"]).Replace("%min%", info["Min"]).Replace("%sec%", info["Sec"]);
            }

            info["Date"] = videoDate;
            // Dictionary.Add throws ArgumentException if a fetcher already returned any of these
            // keys, so this set of keys belongs to this method alone.
            info.Add("CurrentDate", currentDate);
            info.Add("IsMovieOrDocument", "false");
            info.Add("IsMovie", "false");
            info.Add("IsDocument", "false");
            info.Add("IsSerie", "false");
            info.Add("GenreFi1", "");
            info.Add("GenreFi2", "");
            info.Add("GenreEn1", "");
            info.Add("GenreEn2", "");
            // "elokuva" is tested first, so a type containing both words counts as a movie. Any
            // other non-null type counts as a series, and a missing or null Type keeps every flag
            // "false" and the genre fields empty.
            if (info.ContainsKey("Type") && info["Type"] != null)
            {
                string type = info["Type"];
                if (type.ToLower().Contains("elokuva"))
                {
                    info["IsMovieOrDocument"] = "true";
                    info["IsMovie"] = "true";
                    info["GenreFi1"] = "Elokuva";
                    info["GenreFi2"] = "Elokuvat";
                    info["GenreEn1"] = "Movie";
                    info["GenreEn2"] = "Movies";
                }
                else if (type.ToLower().Contains("dokumentti"))
                {
                    info["IsMovieOrDocument"] = "true";
                    info["IsDocument"] = "true";
                    info["GenreFi1"] = "Dokumentti";
                    info["GenreFi2"] = "Dokumentit";
                    info["GenreEn1"] = "Document";
                    info["GenreEn2"] = "Documents";
                }
                else //All other type information will be considered as Serie
                {
                    info["IsSerie"] = "true";
                    info["GenreFi1"] = "Sarja";
                    info["GenreFi2"] = "Sarjat";
                    info["GenreEn1"] = "Serie";
                    info["GenreEn2"] = "Series";
                }
            }

            // Combine all files with folder from settings, download.exe path
            string nameString = Tags.ProcessString(setFilename, info);
            // CleanFileName runs on the template output before any folder is added, so the root
            // folders combined below are not passed through it.
            nameString = CleanFileName(nameString);
            string seriesString = Tags.ProcessString(setDatabaseFilename, info);
            seriesString = CleanFileName(seriesString);
            // A selected folder keeps only the last path part of each template result, which drops
            // any subfolders the template produced.
            if (folderSelected != null && folderSelected.Length > 0)
            {
                nameString = Path.GetFileName(nameString);
                nameString = Path.Combine(folderSelected, nameString);
                if (seriesString != "" && seriesString != null)
                {
                    seriesString = Path.GetFileName(seriesString);
                    seriesString = Path.Combine(folderSelected, seriesString);
                }
            }
            else
            {
                if (folderProgramList != null && folderProgramList.Length > 0)
                {
                    // A leading backslash is removed because Path.Combine returns a rooted second
                    // argument unchanged. Without this, the program-list folder would replace
                    // setFolder or appDir instead of being nested under it.
                    folderProgramList = CleanFolder(folderProgramList);
                    if (folderProgramList.Substring(0, 1) == "\\")
                    {
                        folderProgramList = folderProgramList.Substring(1);
                    }
                    nameString = Path.Combine(folderProgramList, nameString);
                    if (seriesString != "" && seriesString != null)
                    {
                        seriesString = Path.Combine(folderProgramList, seriesString);
                    }
                }
                // A folder containing ":\" is taken as drive-rooted and used as it is. Otherwise
                // setFolder, or appDir when setFolder is empty, is put in front. For example,
                // "Series\X" with setFolder "D:\Video" gives "D:\Video\Series\X\<name>".
                if (folderProgramList == null || !folderProgramList.Contains(":\\"))
                {
                    if (setFolder.Length > 0)
                    {
                        nameString = Path.Combine(setFolder, nameString);
                    }
                    else
                    {
                        nameString = Path.Combine(appDir, nameString);
                    }
                    if (seriesString != "" && seriesString != null)
                    {
                        if (setFolder.Length > 0)
                        {
                            seriesString = Path.Combine(setFolder, seriesString);
                        }
                        else
                        {
                            seriesString = Path.Combine(appDir, seriesString);
                        }
                    }
                }
            }

            // The 255-character cap applies to the whole path, so a long folder can cut into the
            // file name itself.
            if (nameString.Length > 255)
            {
                nameString = nameString.Substring(0, 255);
            }

            if (!Directory.Exists(Path.GetDirectoryName(nameString)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(nameString));
            }

            // From here on, the value returned by FileExist is the output path used for the side
            // files and for the downloader.
            nameString = FileExist(nameString);

            if (seriesString!="" && seriesString != null)
            {
                if (seriesString.Length > 255)
                {
                    seriesString = seriesString.Substring(0, 255);
                }
                if (!Directory.Exists(Path.GetDirectoryName(seriesString)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(seriesString));
                }

                seriesString = FileExist(seriesString);
            }
            // Services without a series template fall back to the cleaned program name inside the
            // episode's folder. For example, "D:\Video\Show - 01" with Program "Show" gives
            // "D:\Video\Show".
            if (seriesString == "" || seriesString == null)
            {
                string program = info["Program"];
                program = CleanFileName(program);
                seriesString = Path.Combine(Path.GetDirectoryName(nameString), program);
            }

            // Each service passes a different duplicate key to CheckAndDownload. When the call
            // returns false, the item is taken out of the already-loaded state and the method
            // stops before anything is queued or started.
            if (dl == DL.AreenaTV || dl == DL.AreenaRadio)
            {
                if (!CheckAndDownload(Path.GetFileName(nameString), address, isList))
                {
                    removeAlreadyLoadedAsync(address);
                    // The regex strips "?q=" and everything after it from the displayed address,
                    // so "abc?q=term" is shown as "abc".
                    AddLineAsync(Regex.Replace(address, @"(\?q=)(.+)", ""));
                    return;
                }
            }
            else if (dl == DL.ElavaArkistoTV || dl == DL.ElavaArkistoRadio)
            {
                // The key is the address plus "#" plus the ID. A null ID adds nothing after the
                // "#", so the key then ends in "#", while the cleanup below uses the bare address.
                if (!CheckAndDownload(Path.GetFileName(nameString), address + "#" + elavaArkistoID, isList))
                {
                    if (elavaArkistoID != null)
                    {
                        removeAlreadyLoadedAsync(address + "#" + elavaArkistoID);
                        if (isList) { AddLineAsync(address + "#" + elavaArkistoID); }
                    }
                    else
                    {
                        removeAlreadyLoadedAsync(address);
                        if (isList) { AddLineAsync(address); }
                    }
                    return;
                }
            }
            else if (dl == DL.RuutuTV || dl == DL.SuplaRadio)
            {
                dbName = nameString;
                string address_to_check = address;
                // When Program, Season and Episode are all present, the episode label replaces the
                // address as the duplicate key and as the --dbname value. For example, "Show",
                // "01" and "03" give "Show - Kausi 01 - Jakso 03". Otherwise dbName stays the full
                // output path.
                if (info["Program"] != null && info["Season"] != null && info["Episode"] != null)
                {
                    //  Program - Kausi XX - Jakso XX
                    dbName = info["Program"] + " - Kausi " + info["Season"] + " - Jakso " + info["Episode"];
                    address_to_check = dbName;
                }

                if (!CheckAndDownload(Path.GetFileName(nameString), address_to_check, isList))
                {
                    removeAlreadyLoadedAsync(address);
                    if (isList) { AddLineAsync(address); }
                    return;
                }
            }

            // && binds tighter than ||, so the item is only listed as queued when queue is 0,
            // force is false, and either downloaderActive is set or runQueue is off. In that case
            // the side files are not written and no process is started.
            if (queue == 0 && downloaderActive && !force || queue == 0 && !runQueue && !force)
            {
                if (elavaArkistoID != null)
                {
                    addToListAsync(address + "#" + elavaArkistoID, Path.GetFileName(nameString), s("Queued", "Jonossa"));
                }
                else
                {
                    addToListAsync(address, Path.GetFileName(nameString), s("Queued", "Jonossa"));
                }
                if (!isList) { createBalloonAsync(s("Added to list", "Lisätty listaan"), Path.GetFileName(nameString)); }
                AddEmptyLineAsync();
                AddLineAsync(s("Added to list at " + DateTime.Now.ToString("H\\:mm\\:ss"), "Lisätty listaan klo " + DateTime.Now.ToString("H\\:mm\\:ss")), setAddedToListFont, setAddedToListColor);
                AddLineAsync(Path.GetFileName(nameString), setNameFont, setNameColor);
                if (info["Desc"] != null) { AddLineAsync(limitDescLen(info["Desc"], setDescLimit), setNormalFont, setNormalColor); }
                AddLineAsync(Regex.Replace(address, @"(\?q=)(.+)", ""));
                return;
            }

            // From here on the download starts now. The list entry uses the same "#ID" key form as
            // the queued path above.
            if (elavaArkistoID != null)
            {
                addToListAsync(address + "#" + elavaArkistoID, Path.GetFileName(nameString), s("Connecting...", "Yhdistetään..."));
            }
            else
            {
                addToListAsync(address, Path.GetFileName(nameString), s("Connecting...", "Yhdistetään..."));
            }
            if (!isList) { createBalloonAsync(s("Downloading", "Ladataan"), Path.GetFileName(nameString)); }
            listAddedString = s("Download started at " + DateTime.Now.ToString("H\\:mm\\:ss"), "Lataus aloitettu klo " + DateTime.Now.ToString("H\\:mm\\:ss"));
            listAddedAddress = Path.GetFileName(nameString);

            //Export to xml file
            ProcessXml(info, nameString, seriesString);

            //Save picture
            if (info.ContainsKey("Picture") && info["Picture"] != null)
            {
                // TV and radio services each use their own picture writer. A dl value outside both
                // groups writes no picture.
                if (dl == DL.AreenaTV || dl == DL.ElavaArkistoTV || dl == DL.RuutuTV) { savePicture(info["Picture"], nameString); }
                else if (dl == DL.AreenaRadio || dl == DL.ElavaArkistoRadio || dl == DL.SuplaRadio)
                {
                    saveRadioPicture(info["Picture"], nameString);
                }
            }

            //Save series picture
            if (info.ContainsKey("SeriesPicture") && info["SeriesPicture"] != null)
            {
                // A series picture is written only for series types and only for AreenaTV and
                // RuutuTV. Reading info["Type"] needs the key to exist, which every fetcher has to
                // provide.
                if (info["Type"] != null && !info["Type"].ToLower().Contains("elokuva") && !info["Type"].ToLower().Contains("dokumentti"))
                {
                    if (dl == DL.AreenaTV || dl == DL.RuutuTV) { saveSeriesPicture(info["SeriesPicture"], seriesString); }
                }
            }

            //Save description
            if (info.ContainsKey("Desc") && info["Desc"] != null)
            {
                // info["Address"] is read with the indexer, so every fetcher that returns a
                // description must also return an Address key.
                if (dl == DL.AreenaTV || dl == DL.ElavaArkistoTV || dl == DL.RuutuTV) { saveDescription(info["Desc"], nameString, info["Address"]); }
                else if (dl == DL.AreenaRadio || dl == DL.ElavaArkistoRadio || dl == DL.SuplaRadio) { saveRadioDescription(info["Desc"], nameString, info["Address"]); }
                // listAddedDesc stays null when there is no description, and it is still passed to
                // AddLineAsync at the end.
                listAddedDesc = limitDescLen(info["Desc"], setDescLimit);
            }

            //Save series description
            if (info.ContainsKey("SeriesDesc") && info["SeriesDesc"] != null)
            {
                if (info["Type"] != null && !info["Type"].ToLower().Contains("elokuva") && !info["Type"].ToLower().Contains("dokumentti"))
                {
                    // The same series-only and service-only limits as for the series picture apply
                    // here, with SeriesAddress as the link.
                    if (dl == DL.AreenaTV || dl == DL.RuutuTV) { saveSeriesDescription(info["SeriesDesc"], seriesString, info["SeriesAddress"]); }
                }
            }

            // Only AreenaTV handles subtitles. subsSaved is a form field that CheckSub adds to,
            // and it later decides whether subtitles are burned in and whether the subtitle line
            // is logged.
            if (dl == DL.AreenaTV)
            {
                // CheckSub takes one subtitle code that is a key in info. HLS subtitles (a .m3u8
                // link) are never saved here. Instead they are collected for the downloader, while
                // other links are written at once by SaveSub.
                void CheckSub(string sub, bool subUse)
                {
                    if (info[sub] == null) { return; }
                    bool hls = info[sub].Contains(".m3u8");
                    // Each HLS subtitle with a non-null link is appended as "|code:link", for
                    // example "|fin:<link>", whether or not it is also chosen. The downloader
                    // receives the whole string through --subs.
                    if (hls) { subMethodSubs += "|" + sub + ":" + info[sub]; }
                    // The first enabled subtitle becomes the default, and its file name is the
                    // output path plus ".srt", with the code inserted before ".srt" when
                    // setSubtitlesAddExt is set. Later subtitles are saved only when
                    // setAllSubtitles is on, and then always with their code in the name.
                    if (setSubtitles && subUse && !subMethodDefaultFound)
                    {
                        if (setSubtitlesAddExt)
                        {
                            subMethodFilename = nameString + sub + ".srt";
                        }
                        else
                        {
                            subMethodFilename = nameString + ".srt";
                        }
                        subMethodDefaultFound = true;
                        subsSaved.Add(sub);
                        if (!hls) { SaveSub(info[sub], nameString, sub, setSubtitlesAddExt); }
                    }
                    else if (setAllSubtitles)
                    {
                        subsSaved.Add(sub);
                        if (!hls) { SaveSub(info[sub], nameString, sub, true); }
                    }
                }
                // The call order sets the priority, so setSub1 wins the default whenever it is
                // enabled and present.
                CheckSub(setSub1, setSub1Use);
                CheckSub(setSub2, setSub2Use);
                CheckSub(setSub3, setSub3Use);
                CheckSub(setSub4, setSub4Use);
                CheckSub(setSub5, setSub5Use);
                CheckSub(setSub6, setSub6Use);
                listAddedSubtitleString = ListSavedSubs(isList);

                //Download this
                if (info["ManifestM3U8"] != null && info["ManifestM3U8"] != "")
                {
                    ext = GetExtension(setAreenaTVFFmpegString);
                    filename = Path.Combine(appDir, "ffmpeg.exe");
                    parameters = setAreenaTVFFmpegString;
                    // The subtitle template is spliced in only when subtitles are on, burning in
                    // is requested, and at least one subtitle was recorded.
                    if (setSubtitles && setAddSubtitlesToVideo && subsSaved.Count > 0)
                    {
                        parameters = parameters.Replace("%subtitles%", setAreenaTVFFmpegSubtitles);
                    }
                    else
                    {
                        // Replacing " %subtitles% " with one space first keeps a double space from
                        // being left behind. For example, "a %subtitles% b" becomes "a b", and any
                        // remaining bare token is then dropped.
                        parameters = parameters.Replace(" %subtitles% ", " ").Replace("%subtitles%", "");
                    }

                    // The placeholders are filled in this order. %subtitlefile% is empty when no
                    // default subtitle was chosen. VideoIndex and AudioIndex may be "0" from the
                    // Kaltura rule above.
                    parameters = parameters.Replace("%link%", EncodeLink(info["ManifestM3U8"]))
                        .Replace("%videoindex%", info["VideoIndex"])
                        .Replace("%audioindex%", info["AudioIndex"])
                        .Replace("%name%", nameString)
                        .Replace("%nameonly%", Path.GetFileName(nameString))
                        .Replace("%folder%", Path.GetDirectoryName(nameString))
                        .Replace("%subtitlefile%", subMethodFilename);
                }
                else
                {
                    // Without an HLS link, the method falls back to hdsdump and the HDS manifest,
                    // and the subtitle placeholders are not handled.
                    ext = GetExtension(setAreenaHDSDumpString);
                    filename = Path.Combine(appDir, "hdsdump.exe");
                    parameters = setAreenaHDSDumpString.Replace("%link%", EncodeLink(info["Manifest"]))
                        .Replace("%videoindex%", info["VideoIndex"])
                        .Replace("%audioindex%", info["AudioIndex"])
                        .Replace("%name%", nameString)
                        .Replace("%nameonly%", Path.GetFileName(nameString))
                        .Replace("%folder%", Path.GetDirectoryName(nameString));
                }

                // An empty subtitle collection is passed on as null.
                if (subMethodSubs == "")
                {
                    subMethodSubs = null;
                }
                // PrepareDownload wraps ffmpeg or hdsdump and its arguments into a command line
                // for download.exe. The tool itself is passed as --exe, and download.exe is what
                // StartDownloader launches.
                Dictionary<string, string> areenaTvDl = PrepareDownload(address, nameString, seriesString, info["Program"], "Areena", setUseAreenaTVBatch, Path.GetFileName(nameString), filename, parameters, ext, subMethodSubs, info["VideoIndex"], info["AudioIndex"]);
                StartDownloader(areenaTvDl["Filename"], areenaTvDl["Parameters"]);
            }
            else if (dl == DL.AreenaRadio)
            {
                // The ffmpeg template is filled only when an HLS link exists. Otherwise filename,
                // parameters and ext keep their earlier values, and QuoteArgument turns any null
                // among them into "".
                if (info["ManifestM3U8"] != null && info["ManifestM3U8"] != "")
                {
                    ext = GetExtension(setAreenaRadioFFmpegString);
                    filename = Path.Combine(appDir, "ffmpeg.exe");
                    parameters = setAreenaRadioFFmpegString.Replace("%link%", EncodeLink(info["ManifestM3U8"]))
                        .Replace("%name%", nameString)
                        .Replace("%nameonly%", Path.GetFileName(nameString))
                        .Replace("%folder%", Path.GetDirectoryName(nameString));
                }

                // The radio branches build download.exe's arguments inline instead of through
                // PrepareDownload. They leave out --seriesfile, --subs and the stream indexes, and
                // add ID3 tags and the duration. --dbname here is the output file name only.
                parameters = "--exe " + QuoteArgument(filename) + " --arg " + QuoteArgument(parameters) + " --filename " + QuoteArgument(nameString) + " --ext " + QuoteArgument(ext) + " --dbname " + QuoteArgument(Path.GetFileName(nameString)) + " --topic " + QuoteArgument(info["Program"]) + " --address " + QuoteArgument(address) + " --service AreenaRadio";
                if (areenaRadioIdArtist != null)
                {
                    parameters += " --id3artist " + QuoteArgument(areenaRadioIdArtist);
                }
                if (areenaRadioIdAlbum != null)
                {
                    parameters += " --id3album " + QuoteArgument(areenaRadioIdAlbum);
                }
                if (areenaRadioIdTitle != null)
                {
                    parameters += " --id3title " + QuoteArgument(areenaRadioIdTitle);
                }
                if (areenaRadioIdYear != null)
                {
                    parameters += " --id3year " + QuoteArgument(areenaRadioIdYear);
                }
                if (areenaRadioIdComment != null)
                {
                    parameters += " --id3comment " + QuoteArgument(areenaRadioIdComment);
                }
                if (areenaRadioIdGenre != null)
                {
                    parameters += " --id3genre " + QuoteArgument(areenaRadioIdGenre);
                }
                if (setUseAreenaRadioBatch)
                {
                    parameters += " --batchmode";
                }
                if (setKeepDatabase)
                {
                    parameters += " --savedb";
                }
                // sessionFile is appended without QuoteArgument, as is the --service value.
                parameters += " --id " + sessionFile;
                if (argCfg != null)
                {
                    parameters += " --cfg " + QuoteArgument(argCfg);
                }
                if (info["Duration"] != null)
                {
                    parameters += " --audiodurationsec " + QuoteArgument(info["Duration"]);
                }
                // filename is reassigned only after its earlier value, the ffmpeg path, has been
                // embedded in --exe.
                filename = Path.Combine(appDir, "download.exe");
                StartDownloader(filename, parameters);
            }
            else if (dl == DL.ElavaArkistoTV)
            {
                //Download this
                ext = GetExtension(setElavaArkistoTVHDSDumpString);
                filename = Path.Combine(appDir, "hdsdump.exe");
                parameters = setElavaArkistoTVHDSDumpString.Replace("%link%", EncodeLink(info["ManifestHDS"]))
                    .Replace("%name%", nameString)
                    .Replace("%nameonly%", Path.GetFileName(nameString))
                    .Replace("%folder%", Path.GetDirectoryName(nameString));
                // The "#ID" suffix is added to address here so that --address matches the key used
                // for the list entry. The closing log line also uses this longer form.
                if (elavaArkistoID != null)
                {
                    address = address + "#" + elavaArkistoID;
                }
                // ElavaArkisto passes no subtitles or stream indexes, so those options are sent as
                // "".
                Dictionary<string, string> elavaArkistoDl = PrepareDownload(address, nameString, seriesString, info["Program"], "ElavaArkisto", setUseElavaArkistoTVBatch, Path.GetFileName(nameString), filename, parameters, ext, null, null, null);
                StartDownloader(elavaArkistoDl["Filename"], elavaArkistoDl["Parameters"]);
            }
            else if (dl == DL.ElavaArkistoRadio)
            {
                //Download this
                ext = GetExtension(setElavaArkistoRadioRTMPDumpString);
                filename = Path.Combine(appDir, "rtmpdump.exe");
                parameters = setElavaArkistoRadioRTMPDumpString.Replace("%link%", EncodeLink(info["ManifestRTMP"]))
                    .Replace("%name%", nameString)
                    .Replace("%nameonly%", Path.GetFileName(nameString))
                    .Replace("%folder%", Path.GetDirectoryName(nameString));
                if (elavaArkistoID != null)
                {
                    address = address + "#" + elavaArkistoID;
                }

                // This has the same shape as the AreenaRadio command, but with the
                // elavaArkistoRadioId* tag fields and the service name ElavaArkistoRadio.
                parameters = "--exe " + QuoteArgument(filename) + " --arg " + QuoteArgument(parameters) + " --filename " + QuoteArgument(nameString) + " --ext " + QuoteArgument(ext) + " --dbname " + QuoteArgument(Path.GetFileName(nameString)) + " --topic " + QuoteArgument(info["Program"]) + " --address " + QuoteArgument(address) + " --service ElavaArkistoRadio";
                if (elavaArkistoRadioIdArtist != null)
                {
                    parameters += " --id3artist " + QuoteArgument(elavaArkistoRadioIdArtist);
                }
                if (elavaArkistoRadioIdAlbum != null)
                {
                    parameters += " --id3album " + QuoteArgument(elavaArkistoRadioIdAlbum);
                }
                if (elavaArkistoRadioIdTitle != null)
                {
                    parameters += " --id3title " + QuoteArgument(elavaArkistoRadioIdTitle);
                }
                if (elavaArkistoRadioIdYear != null)
                {
                    parameters += " --id3year " + QuoteArgument(elavaArkistoRadioIdYear);
                }
                if (elavaArkistoRadioIdComment != null)
                {
                    parameters += " --id3comment " + QuoteArgument(elavaArkistoRadioIdComment);
                }
                if (elavaArkistoRadioIdGenre != null)
                {
                    parameters += " --id3genre " + QuoteArgument(elavaArkistoRadioIdGenre);
                }
                if (setUseElavaArkistoRadioBatch)
                {
                    parameters += " --batchmode";
                }
                if (setKeepDatabase)
                {
                    parameters += " --savedb";
                }
                parameters += " --id " + sessionFile;
                if (argCfg != null)
                {
                    parameters += " --cfg " + QuoteArgument(argCfg);
                }
                if (info["Duration"] != null)
                {
                    parameters += " --audiodurationsec " + QuoteArgument(info["Duration"]);
                }
                filename = Path.Combine(appDir, "download.exe");
                StartDownloader(filename, parameters);
            }
            else if (dl == DL.RuutuTV)
            {
                ext = GetExtension(setRuutuFFmpegString);
                filename = Path.Combine(appDir, "ffmpeg.exe");
                parameters = setRuutuFFmpegString.Replace("%link%", EncodeLink(info["LinkFFmpeg"]))
                    .Replace("%name%", nameString)
                    .Replace("%nameonly%", Path.GetFileName(nameString))
                    .Replace("%folder%", Path.GetDirectoryName(nameString));
                // RuutuTV passes dbName, which is either the episode label or the full output
                // path, instead of the file name used by the other TV services.
                Dictionary<string, string> ruutuDl = PrepareDownload(address, nameString, seriesString, info["Program"], "Ruutu", setUseRuutuBatch, dbName, filename, parameters, ext, null, null, null);
                StartDownloader(ruutuDl["Filename"], ruutuDl["Parameters"]);
            }
            else if (dl == DL.SuplaRadio)
            {
                ext = GetExtension(setSuplaFFmpegString);
                filename = Path.Combine(appDir, "ffmpeg.exe");
                parameters = setSuplaFFmpegString.Replace("%link%", EncodeLink(info["LinkFFmpeg"]))
                    .Replace("%name%", nameString)
                    .Replace("%nameonly%", Path.GetFileName(nameString))
                    .Replace("%folder%", Path.GetDirectoryName(nameString));
                // Supla uses dbName for --dbname, the same way as RuutuTV.
                parameters = "--exe " + QuoteArgument(filename) + " --arg " + QuoteArgument(parameters) + " --filename " + QuoteArgument(nameString) + " --ext " + QuoteArgument(ext) + " --dbname " + QuoteArgument(dbName) + " --topic " + QuoteArgument(info["Program"]) + " --address " + QuoteArgument(address) + " --service Supla";
                if (suplaIdArtist != null)
                {
                    parameters += " --id3artist " + QuoteArgument(suplaIdArtist);
                }
                if (suplaIdAlbum != null)
                {
                    parameters += " --id3album " + QuoteArgument(suplaIdAlbum);
                }
                if (suplaIdTitle != null)
                {
                    parameters += " --id3title " + QuoteArgument(suplaIdTitle);
                }
                if (suplaIdYear != null)
                {
                    parameters += " --id3year " + QuoteArgument(suplaIdYear);
                }
                if (suplaIdComment != null)
                {
                    parameters += " --id3comment " + QuoteArgument(suplaIdComment);
                }
                if (suplaIdGenre != null)
                {
                    parameters += " --id3genre " + QuoteArgument(suplaIdGenre);
                }
                if (setUseSuplaBatch)
                {
                    parameters += " --batchmode";
                }
                if (setKeepDatabase)
                {
                    parameters += " --savedb";
                }
                parameters += " --id " + sessionFile;
                if (argCfg != null)
                {
                    parameters += " --cfg " + QuoteArgument(argCfg);
                }
                if (info["Duration"] != null)
                {
                    parameters += " --audiodurationsec " + QuoteArgument(info["Duration"]);
                }
                filename = Path.Combine(appDir, "download.exe");
                StartDownloader(filename, parameters);
            }
            // These log lines are written for every started download, even when dontDownload or
            // cancelled kept StartDownloader from launching anything.
            AddEmptyLineAsync();
            AddLineAsync(listAddedString, setAddedToListFont, setAddedToListColor);
            AddLineAsync(listAddedAddress, setNameFont, setNameColor);
            AddLineAsync(listAddedDesc, setNormalFont, setNormalColor);
            // subsSaved is checked as a shared field, so only AreenaTV adds to it here.
            if (subsSaved.Count > 0)
            {
                AddLineAsync(listAddedSubtitleString, setSubtitleFont, setSubtitleColor);
            }
            AddLineAsync(Regex.Replace(address, @"(\?q=)(.+)", ""));
            // Under dontDownload the address is removed through DeleteAddressFromListAsync after
            // its metadata and side files have been written.
            if (dontDownload)
            {
                DeleteAddressFromListAsync(address);
            }
        }

        /// <summary>
        /// The greedy first group anchors on the last %name% or %nameonly% token, and group 4 takes
        /// the shortest run starting with "." that ends at whitespace or at the end of the string.
        /// For example, "-c copy \"%name%.mp4\"" yields ".mp4\"" and, after quotes are removed,
        /// ".mp4". With no match the result is "".
        /// </summary>
        private string GetExtension(string parameters)
        {
            Regex regex = new Regex(@"(.*)(%name%|%nameonly%)(.*?)(\..*?)(\z|\s)");
            return regex.Match(parameters).Groups[4].Value.Replace("\"", "").Trim();
        }

        /// <summary>
        /// Builds the download.exe command line for the TV services. The real tool and its filled
        /// template go in as --exe and --arg, followed by path, naming and stream options and then
        /// the optional flags. The returned dictionary always has exactly the keys "Parameters" and
        /// "Filename", with Filename pointing at appDir's download.exe.
        /// </summary>
        private Dictionary<string, string> PrepareDownload(string address, string nameString, string seriesString, string name, string serv, bool setUseBatch, string dbName, string filename, string parameters, string ext, string subs, string videoIndex, string audioIndex)
        {
            parameters = "--exe " + QuoteArgument(filename) + " --arg " + QuoteArgument(parameters) + " --filename " + QuoteArgument(nameString) + " --seriesfile " + QuoteArgument(seriesString) + " --ext " + QuoteArgument(ext) + " --topic " + QuoteArgument(name) + " --dbname " + QuoteArgument(dbName) + " --address " + QuoteArgument(address) + " --service " + serv + " --subs " + QuoteArgument(subs) + " --videoindex " + QuoteArgument(videoIndex) + " --audioindex " + QuoteArgument(audioIndex);
            if (setUseBatch)
            {
                parameters += " --batchmode";
            }
            if (setKeepDatabase)
            {
                parameters += " --savedb";
            }
            parameters += " --id " + sessionFile;
            if (argCfg != null)
            {
                parameters += " --cfg " + QuoteArgument(argCfg);
            }
            filename = Path.Combine(appDir, "download.exe");
            return new Dictionary<string, string>() { { "Parameters", parameters }, { "Filename", filename } };
        }

        /// <summary>
        /// Quotes one value under the usual Windows command-line parsing rules, so it reaches
        /// download.exe as a single argument. A null value becomes an empty quoted argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Backslashes just before a double quote are doubled and the quote is escaped. For
            // example, a"b becomes a\"b, and x\"y becomes x\\\"y.
            string escaped = Regex.Replace(value ?? "", @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they do not escape the closing quote. For
            // example, C:\dir\ ends up as "C:\dir\\".
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// Percent-encodes the quote, space, tab, CR and LF characters so a stream link cannot
        /// break out of the quoted template it is placed in. Other characters are left as they are,
        /// and null stays null.
        /// </summary>
        private static string EncodeLink(string link)
        {
            return link?.Replace("\"", "%22").Replace(" ", "%20").Replace("\t", "%09").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        /// <summary>
        /// Launches the process without waiting for it and without keeping the returned Process.
        /// The cancelled and dontDownload flags make this a no-op, which is how dry runs still go
        /// through the rest of InitDownload.
        /// </summary>
        private void StartDownloader(string filename, string parameters)
        {
            if (!cancelled && !dontDownload)
            {
                ProcessStartInfo proc = new ProcessStartInfo();
                proc.UseShellExecute = false;
                proc.FileName = filename;
                proc.Arguments = parameters;
                // && binds tighter than ||, so the window is minimized when setDownloaderMinimized
                // is set, or when argMinimize and arguments are both set.
                if (setDownloaderMinimized || argMinimize && arguments)
                {
                    proc.WindowStyle = ProcessWindowStyle.Minimized;
                }
                Process.Start(proc);
            }
        }

        /// <summary>
        /// SetLogOpen and SetLogClosed only set the check mark on the Show Log menu item, which
        /// lets the log window report its state back to the form.
        /// </summary>
        public void SetLogOpen()
        {
            menuShowLog.Checked = true;
        }

        public void SetLogClosed()
        {
            menuShowLog.Checked = false;
        }
    }
}
