/*
 * Puts Finnish text on every visible caption of the settings dialog. It covers the window title,
 * the buttons, each node of the navigation tree, the placeholder and style menu items, the group
 * boxes, labels, check boxes, radio buttons and list column headers. It also sets the captions of
 * known rows in the color and subtitle lists. It only writes Text and Header properties and reads
 * no setting values, so it changes what the user sees without touching any stored configuration.
 * Tree nodes are found by string key and list rows by their Tag or first-column text, so the
 * controls, nodes, groups and rows these lookups name must already exist when it runs.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {
        /// <summary>
        /// Writes each caption once, section by section, in roughly the order the tree pages are
        /// listed. Most lines are direct Text assignments, which give the same result however often
        /// the method runs. The style column loop near the color list is different: it passes the
        /// column's current text to langStyle and stores the result, so its outcome depends on what
        /// the column held at the moment of the call.
        /// </summary>
        private void setLangFi()
        {
            // Otsikko
            if (formMain.ArgCfg != null) this.Text = "Asetukset - " + formMain.ArgCfg;
            else this.Text = "Asetukset - " + Path.Combine(appDir, "settings.cfg");
            // Only captions are assigned to the dialog buttons here; click handlers, enabled state
            // and other button properties are left as they are.
            btnCancel.Text = "Peruuta";
            btnSaveAs.Text = "Tallenna asetukset...";
            btnLoad.Text = "Lataa asetukset...";
            btnShortcut.Text = "Luo pikakuvake...";
            // Puu
            visualStylesTreeView1.Nodes["NodeCommon"].Text = "Yhteiset asetukset     ";
            // Child nodes are looked up under their parent's collection, not across the whole
            // tree, so a child moved under a different parent is no longer found by this chain.
            // Lookups go by Name rather than displayed Text, so these later lookups still work
            // after the Text has been localized.
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonGeneral"].Text = "Yleiset";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonFilenames"].Text = "Tiedostonimet";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonColors"].Text = "Värit";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonIconsAndName"].Text = "Kuvakkeet ja nimi";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonMainWindow"].Text = "Pääikkuna";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonQueue"].Text = "Jono";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonDownloader"].Text = "Lataaja";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonScheduler"].Text = "Ajastin";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonProgramList"].Text = "Ohjelmalista";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonEpisodeList"].Text = "Jaksolista";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonInfoWindow"].Text = "Jakson tiedot";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonUpdates"].Text = "Päivitykset";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonDate"].Text = "Päiväys";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonDatabase"].Text = "Tietokanta";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonLanguage"].Text = "Kieli";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonHotkeys"].Text = "Pikanäppäimet";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonTemplate"].Text = "Pohjat";
            visualStylesTreeView1.Nodes["NodeCommon"].Nodes["NodeCommonTweaks"].Text = "Viritykset";
            // Each source node below has its own set of children, and the key lists differ.
            // NodeAreenaTV and NodeRuutu have a Quality child, NodeAreenaTV alone has Subtitles,
            // and the two live nodes carry a Channels child. Each key must match the designer
            // exactly.
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Text = "Areena TV     ";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVQuality"].Text = "Laatu";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVBatch"].Text = "Komentojono";
            visualStylesTreeView1.Nodes["NodeAreenaTV"].Nodes["NodeAreenaTVSubtitles"].Text = "Tekstitykset";
            // The two live nodes follow the same parent-then-child lookup. A typo in either the
            // parent or the child key fails at the first missing step.
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Text = "Areena TV Suora    ";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveBatch"].Text = "Komentojono";
            visualStylesTreeView1.Nodes["NodeAreenaTVLive"].Nodes["NodeAreenaTVLiveChannels"].Text = "Kanavat";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Text = "Areena Radio     ";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioBatch"].Text = "Komentojono";
            // An ID3 child exists under four of the source nodes: NodeAreenaRadio,
            // NodeElavaArkistoRadio, NodeAreenaRadioLive and NodeSupla. The four captions are
            // identical, and labelAdditionalFiles below quotes that same caption text.
            visualStylesTreeView1.Nodes["NodeAreenaRadio"].Nodes["NodeAreenaRadioID3"].Text = "ID3-tagit";
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Text = "Elava Arkisto TV     ";
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Nodes["NodeElavaArkistoFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Nodes["NodeElavaArkistoParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeElavaArkisto"].Nodes["NodeElavaArkistoBatch"].Text = "Komentojono";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Text = "Elava Arkisto Radio     ";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioBatch"].Text = "Komentojono";
            visualStylesTreeView1.Nodes["NodeElavaArkistoRadio"].Nodes["NodeElavaArkistoRadioID3"].Text = "ID3-tagit";
            // The parent key here is NodeAreenaRadioLive, which is distinct from NodeAreenaRadio
            // above even though both hold similar children. Both keys must exist as separate
            // top-level nodes.
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Text = "Areena Radio Suora    ";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveBatch"].Text = "Komentojono";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveID3"].Text = "ID3-tagit";
            visualStylesTreeView1.Nodes["NodeAreenaRadioLive"].Nodes["NodeAreenaRadioLiveChannels"].Text = "Kanavat";
            // NodeRuutu has four children. NodeSupla, next, has Filename, Parameters, Batch and
            // ID3 but no Quality child.
            visualStylesTreeView1.Nodes["NodeRuutu"].Text = "Ruutu     ";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuQuality"].Text = "Laatu";
            visualStylesTreeView1.Nodes["NodeRuutu"].Nodes["NodeRuutuBatch"].Text = "Komentojono";
            visualStylesTreeView1.Nodes["NodeSupla"].Text = "Supla     ";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaFilename"].Text = "Tiedostonimi";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaParameters"].Text = "Parametrit";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaBatch"].Text = "Komentojono";
            visualStylesTreeView1.Nodes["NodeSupla"].Nodes["NodeSuplaID3"].Text = "ID3-tagit";
            // Muuttujat
            btnVariables.Text = "Kopioi muuttuja leikepöydälle...";
            menuItemProgram.Text = "%program% - Ohjelman nimi";
            menuItemDate.Text = "%date% - Tiedoston päivämäärä ja/tai kellonaika";
            menuItemSeason.Text = "%season% - Tuotantokauden numero";
            menuItemEpisode.Text = "%episode% - Jakson numero";
            menuItemTitle.Text = "%title% - Jakson nimi";
            menuItemTopic.Text = "%topic% - Sivun otsikko";
            menuItemChannel.Text = "%channel% - TV-kanava";
            // The %currentdate% caption sits beside %date% because the dialog has two separate
            // date-format groups, set further down as groupVideoDateTime and groupCurrentDateTime.
            menuItemCurrentDate.Text = "%currentdate% - Nykyinen päivämäärä ja/tai kellonaika";
            menuItemDesc.Text = "%desc% - Ohjelman kuvaus";
            menuItemAge.Text = "%age% - Ikäraja";
            menuItemLink.Text = "%link% - Tiedoston osoite (linkki jonka liitit osoitekenttään)";
            // The three name captions differ in scope. %name% keeps the folder, %nameonly% drops
            // both folder and extension, and %folder% further down keeps only the folder. The
            // series variants repeat the same three-way split.
            menuItemNamePath.Text = "%name% - Tiedoston nimi ja kansio, ei päätettä";
            menuItemNameOnly.Text = "%nameonly% - Pelkkä tiedoston nimi, ei päätettä, ei kansiota";
            menuItemDownload.Text = "%download% - Lataa tiedosto";
            menuItemSub.Text = "%subtitles% - Lisää tekstitykset kentän sisältö";
            menuItemId3.Text = "%id3% - Lisää tiedostoon ID3-tagit (vain jos konvertoitu mp3-muotoon)";
            menuItemYear.Text = "%year% - Vuosi";
            // The month, day, hour, minute and second captions state two-digit ranges, such as
            // 01-12 for the month and 00-59 for minutes, as text shown to the user.
            menuItemMonth.Text = "%month% - Kuukausi (01-12)";
            menuItemDay.Text = "%day% - Päivä (01-31)";
            menuItemHour.Text = "%hour% - Tunti (00-23)";
            menuItemMin.Text = "%min% - Minuutti (00-59)";
            menuItemSec.Text = "%sec% - Sekunti (00-59)";
            menuItemQuality.Text = "%quality% - Videon laatuvalinta";
            menuItemSchedulerName.Text = "%schedulername% - Nimikenttä ajastimesta";
            menuItemId.Text = "%id% - Jakson ID";
            menuItemSeriesId.Text = "%seriesid% - Sarjan ID";
            menuItemMediaType.Text = "%meditype% - Median tyyppi (VideoObject/AudioObject)";
            // Two captions describe the same duration in two units. A 150-second item would be
            // described as 150 by the first caption's unit and as minutes by the second; how the
            // minute value is rounded is decided elsewhere, not in these captions.
            menuItemDuration.Text = "%duration% - Kesto sekunneissa";
            menuItemDurationMin.Text = "%durationmin% - Kesto minuuteissa";
            menuItemType.Text = "%type% - Ohjelman tyyppi (Elokuva, Dokumentti, yms.)";
            menuItemSeriesDesc.Text = "%seriesdesc% - Sarjan kuvaus";
            menuItemFolder.Text = "%folder% - Kansio ilman tiedoston nimeä";
            menuItemSeriesName.Text = "%seriesname% - Sarjan tiedoston nimi ja kansio, ei päätettä";
            menuItemSeriesNameOnly.Text = "%seriesnameonly% - Sarjan pelkkä tiedoston nimi, ei päätettä, ei kansiota";
            menuItemSeriesFolder.Text = "%seriesfolder% - Sarjan kansio ilman tiedoston nimeä";
            menuItemVideoIndex.Text = "%videoindex% - Videoraidan indeksi";
            menuItemAudioIndex.Text = "%audioindex% - Audioraidan indeksi";
            // These three captions are for the Normal, Bold and Italic style choices rather than
            // placeholders, although they are set in the same block as the menu items above.
            menuItemNormal.Text = "Normaali";
            menuItemBold.Text = "Lihavoitu";
            menuItemItalic.Text = "Kursivoitu";
            // Latauskansio
            groupDownloadFolder.Text = "Kansio";
            labelFolder.Text = "Latauskansio:";
            btnSelectFolder.Text = "Valitse kansio...";
            // Yleiset asetukset
            groupOptions.Text = "Yleiset asetukset";
            // Each check box keeps its Checked state; only its caption is replaced. The same holds
            // for every check box and radio button in the rest of this method.
            checkStartMinimized.Text = "Käynnistä ohjelma pienennettynä";
            checkTrayIcon.Text = "Näytä kuvake tehtäväpalkin ilmoitusalueella";
            checkMinimizeToTray.Text = "Pienennä ilmoitusalueelle";
            checkBalloon.Text = "Näytä puhekupla ilmoitusalueella kun lataus alkaa";
            checkDRM.Text = "Älä näytä DRM-varoituksia";
            // This caption states its own scope: the option applies per folder and is not written
            // to the settings file. That wording should stay in line with how the option is
            // actually stored.
            checkMultiple.Text = "Salli useamman TelviTorin ajaminen samaan aikaan (kansiokohtainen asetus, ei tallenneta asetustiedostoon!)";
            // Lisätiedostot
            groupAdditionalFiles.Text = "Lisätiedostot";
            checkSaveDesc.Text = "Tallenna jakson kuvaus tekstitiedostoon";
            checkSaveSeriesDesc.Text = "Tallenna sarjan kuvaus tekstitiedostoon";
            checkSaveAddress.Text = "Sisällytä jakson osoite";
            checkSaveSeriesAddress.Text = "Sisällytä sarjan osoite";
            checkSavePicture.Text = "Tallenna jakson kuva tiedostoon";
            checkSaveSeriesPicture.Text = "Tallenna sarjan kuva tiedostoon";
            // The page name quoted in this label is the same text given to the four ID3 child
            // nodes in the tree above. Changing one caption without the other leaves the label
            // pointing at a page title that no longer appears.
            labelAdditionalFiles.Text = "Nämä asetukset radio-ohjelmille löytyy 'ID3-tagit' -sivuilta.";
            // Pääikkuna
            groupMainWindow.Text = "Pääikkunan asetukset";
            checkShowLinks.Text = "Näytä nettilinkit pääikkunassa";
            checkRememberSize.Text = "Muista ikkunan koko";
            checkRememberWindow.Text = "Muista ikkunan paikka ruudulla";
            checkKeepOnTop.Text = "Pidä ikkuna päällimmäisenä";
            // The clipboard option has a companion caption on the next line for showing the same
            // option in the main window. The activate option is paired with a "only if minimized"
            // caption in the same way.
            checkMonitorClip.Text = "Liitä osoite leikepöydältä automaattisesti";
            checkMonitorClipToggle.Text = "Näytä asetus pääikkunassa";
            checkPopMainWindow.Text = "Aktivoi pääikkuna";
            checkPopMinimizedOnly.Text = "Vain jos pienennetty";
            // The description-limit check box is followed by a unit label meaning characters. The
            // same unit word is assigned again to labelVariableLimit in the filenames section.
            checkDescLimit.Text = "Rajoita kuvauksen pituus pääikkunassa:";
            labelDescLimit.Text = "merkkiä";
            // Tiedostonimet
            groupFilenames.Text = "Tiedostonimet";
            // The clm fields are column headers, and ColumnHeader.Text sets the header caption.
            // The From/To pair belongs to the replacement list edited by the three buttons that
            // follow.
            clmFrom.Text = "Etsittävä";
            clmTo.Text = "Korvaava";
            btnAddReplace.Text = "Lisää";
            btnModifyReplace.Text = "Muokkaa";
            btnRemoveReplace.Text = "Poista";
            // The two space-replacement captions offer underscore or dot as alternatives. Only
            // their wording is set here; whether both can be checked at once is decided by other
            // handlers.
            checkReplaceSpacesUnder.Text = "Korvaa välit tiedostonimissä alaviivalla";
            checkReplaceSpacesDots.Text = "Korvaa välit tiedostonimissä pisteellä";
            checkReplaceColon.Text = "Korvaa kaksoispiste välin ja viivan yhdistelmällä";
            // The special-characters caption spells out what happens when the box is unchecked
            // (characters are removed entirely), so the caption describes both states of the
            // option.
            checkReplaceSpecialChars.Text = "Korvaa erikoismerkit väliviivalla (jos ei valittuna, poistetaan erikoismerkit kokonaan)";
            checkVariableLimit.Text = "Rajoita muuttujan pituus:";
            labelVariableLimit.Text = "merkkiä";
            // Värit
            groupColors.Text = "Väriasetukset";
            // The color list columns are Target, Color and Style. The style loop below writes into
            // SubItems[2], the third sub-item of each row.
            clmTarget.Text = "Kohde";
            clmColor.Text = "Väri";
            clmStyle.Text = "Tyyli";
            btnChangeColor.Text = "Vaihda väri";
            btnChangeStyle.Text = "Vaihda tyyli";
            btnRestoreDefault.Text = "Palauta oletus";
            // Värilistan nimikkeet
            foreach (ListViewGroup item in lstColors.Groups)
            {
                // String equality in C# is ordinal and case-sensitive, so a group named
                // grpprogramlist would not match this test.
                if (item.Name == "grpProgramList")
                {
                    item.Header = "Ohjelmalista";
                }
                if (item.Name == "grpEpisodeList")
                {
                    item.Header = "Jaksolista";
                }
                if (item.Name == "grpMainWindow")
                {
                    item.Header = "Pääikkuna";
                }
            }
            // Every row's Tag must be non-null, because Tag.ToString() is called without a check
            // and a null Tag throws a NullReferenceException. The tests are separate ifs rather
            // than else-ifs, so each row is compared with all eleven strings. Since the strings
            // are all different, at most one of them matches.
            foreach (ListViewItem item in lstColors.Items)
            {
                // The comparison is against the Tag's string form, so a Tag holding a non-string
                // object matches only if its ToString() returns exactly this text.
                if (item.Tag.ToString() == "plNewEpisodesFound")
                {
                    item.Text = "Uusia jaksoja löytynyt";
                }
                // Rows whose Tag matches none of the eleven strings keep whatever Text they
                // already had. A new color row therefore needs its own branch here to get a
                // Finnish caption.
                if (item.Tag.ToString() == "plDisabledEpisodes")
                {
                    item.Text = "Käytöstä poistetut sarjat";
                }
                if (item.Tag.ToString() == "elSelectedNotDownloaded")
                {
                    item.Text = "Valittu (ei ladattu)";
                }
                if (item.Tag.ToString() == "elSelectedDownloaded")
                {
                    item.Text = "Valittu (ladattu)";
                }
                if (item.Tag.ToString() == "elUnselectedNotDownloaded")
                {
                    item.Text = "Ei valittu (ei ladattu)";
                }
                if (item.Tag.ToString() == "elUnselectedDownloaded")
                {
                    item.Text = "Ei valittu (ladattu)";
                }
                // The mw-tagged rows sit together in the last part of the chain. Their captions
                // describe parts of the main window text, such as the name, the description,
                // subtitle info and error messages.
                if (item.Tag.ToString() == "mwAddedToList")
                {
                    item.Text = "Lisätty listaan";
                }
                if (item.Tag.ToString() == "mwName")
                {
                    item.Text = "Ohjelman nimi";
                }
                if (item.Tag.ToString() == "mwNormal")
                {
                    item.Text = "Kuvaus";
                }
                if (item.Tag.ToString() == "mwSubtitles")
                {
                    item.Text = "Tieto tekstityksestä";
                }
                if (item.Tag.ToString() == "mwError")
                {
                    item.Text = "Virheilmoitus";
                }
            }
            // This is a second pass over the same rows, run after the captions above are set. Each
            // row needs at least three sub-items, or SubItems[2] throws
            // ArgumentOutOfRangeException. The current Style text is read and the value langStyle
            // returns is written back in one step, so the result depends on what the column held
            // before this call.
            foreach (ListViewItem item in lstColors.Items)
            {
                item.SubItems[2].Text = langStyle(item.SubItems[2].Text);
            }
            // Kuvakkeet ja nimi
            groupIconsAndName.Text = "Kuvakkeet ja nimi";
            checkUseCustomAppIcon.Text = "Käytä muokattua ohjelman kuvaketta";
            // C# assignment is right-associative, so the string is stored in
            // btnSelectNotifyIcon.Text first, and that same value is then stored in
            // btnSelectAppIcon.Text. Both buttons end up with an identical caption.
            btnSelectAppIcon.Text = btnSelectNotifyIcon.Text = "Valitse kuvake...";
            checkUseCustomNotifyIcon.Text = "Käytä muokattua ilmoitusalueen kuvaketta";
            checkUseCustomAppName.Text = "Käytä muokattua ohjelman nimeä";
            // The two link captions offer to download the current icons for editing. They pair
            // with the two custom-icon check boxes above: one pair for the application icon and
            // one for the notification-area icon.
            linkGetAppIcon.Text = "Lataa ohjelman kuvake muokattavaksi";
            linkGetNotifyIcon.Text = "Lataa ilmoitusalueen kuvake muokattavaksi";
            // Jono
            groupQueue.Text = "Jonon asetukset";
            // The queue check boxes get captions only; their checked states, and the saving and
            // clearing behavior they describe, are handled elsewhere.
            checkClearDownloaded.Text = "Poista onnistuneet lataukset jonosta";
            checkTerminate.Text = "Lopeta lataukset kun pääikkuna suljetaan";
            checkRememberColumns.Text = "Muista sarakkeiden koko ja järjestys";
            checkAutoSizeColumns.Text = "Sovita sarakkeet ikkunan leveyteen";
            checkAutoSave.Text = "Tallenna jono automaattisesti";
            checkUseProgressBar.Text = "Näytä edistymispalkit";
            // The group caption explains that the chosen action runs when the queue finishes. The
            // six radio buttons that follow are the choices: none, shut down, hibernate, sleep,
            // log off and close.
            groupShowShutDown.Text = "Näytä toiminto pääikkunassa (suoritetaan kun jono on valmistunut)";
            radioNone.Text = "Ei mitään";
            radioShutDown.Text = "Sammuta";
            radioHibernate.Text = "Horrostila";
            radioSleep.Text = "Lepotila";
            radioLogOff.Text = "Kirjaudu ulos";
            radioCloseFF.Text = "Sulje TelviTor";
            // The queue folder and queue file labels are separate, so the folder and the file name
            // are presumably entered in two fields. Only the folder label has a browse button
            // caption here.
            labelQFolder.Text = "Jonon tallennuskansio:";
            labelQFile.Text = "Jonon tallennustiedosto:";
            btnSelectQFolder.Text = "Valitse kansio...";
            // Lataaja
            groupDownloader.Text = "Lataajan asetukset";
            // The downloader section repeats the remember-position and keep-on-top wording used
            // for the main window. The controls are distinct, so each window's options are
            // captioned independently.
            checkRememberWindowDownloader.Text = "Muista ikkunan paikka ruudulla";
            checkKeepOnTopDownloader.Text = "Pidä ikkuna päällimmäisenä";
            checkLeaveOpen.Text = "Jätä latausikkunat auki";
            checkShowConsole.Text = "Näytä konsoli latausikkunan sisällä";
            checkOverwrite.Text = "Tallenna olemassaolevien tiedostojen päälle";
            // Three of these captions describe how new windows start: minimized, hidden, or, for
            // live recordings, minimized. The wording states the option, not which combination
            // takes precedence.
            checkDownloaderMinimized.Text = "Käynnistä latausikkunat pienennettyinä";
            checkDownloaderHidden.Text = "Käynnistä latausikkunat piilotettuina";
            checkLiveRecordMinimized.Text = "Käynnistä nauhoitusikkunat pienennettyinä";
            checkLog.Text = "Tallenna lataajan konsolin loki";
            checkRestartErrors.Text = "Aloita lataus alusta jos huomataan virheitä (FFmpeg)";
            groupDownloaderRetry.Text = "Uudelleenyritysasetukset";
            // The retry and timeout labels sit inside groupDownloaderRetry. The seconds label
            // includes the text that a value of 0 means no timeout, written into the caption with
            // extra spaces before the parenthesis.
            labelRetries.Text = "Uudelleenyritysten määrä jos lataus keskeytyy:";
            labelTimeout.Text = "Aikakatkaisu jos lataus jumiutuu:";
            labelTimeoutSeconds.Text = "sekuntia      (0 = ei aikakatkaisua)";
            groupDownloaderIconSize.Text = "Lataajan tehtäväpalkin kuvakkeen koko";
            // Each radio caption states its pixel size (32, 24 or 16), so the pixel numbers must
            // be kept in the text when the wording is edited.
            radioIcon32.Text = "Normaali (32 pikseliä)";
            radioIcon24.Text = "Pienempi (24 pikseliä)";
            radioIcon16.Text = "Pienin (16 pikseliä)";
            groupPercentOk.Text = "Kun lataus päättyy";
            // This label asks for a minimum percentage at which a finished download is marked
            // complete. The numeric field it labels is not set here.
            labelPercentOk.Text = "Merkitse lataus valmiiksi, jos prosentti on vähintään:";
            // Ajastin
            groupScheduler.Text = "Ajastimen asetukset";
            // The scheduler section gets size, position and keep-on-top captions, plus labels for
            // its folder, browse button and file.
            checkRememberSizeScheduler.Text = "Muista ikkunan koko";
            checkRememberWindowScheduler.Text = "Muista ikkunan paikka ruudulla";
            checkKeepOnTopScheduler.Text = "Pidä ikkuna päällimmäisenä";
            labelSFolder.Text = "Ajastinkansio:";
            btnSelectSFolder.Text = "Valitse kansio...";
            labelSFile.Text = "Ajastintiedosto:";
            // Ohjelmalista
            groupProgramList.Text = "Ohjelmalistan asetukset";
            checkRememberSizeProgramList.Text = "Muista ikkunan koko";
            checkRememberWindowProgramList.Text = "Muista ikkunan paikka ruudulla";
            checkProgramListRememberColumns.Text = "Muista sarakkeiden koko ja järjestys";
            checkProgramListAutoSizeColumns.Text = "Sovita sarakkeet ikkunan leveyteen";
            checkKeepOnTopProgramList.Text = "Pidä ikkuna päällimmäisenä";
            // The caption itself warns that fetching names is much slower, so the user sees the
            // cost before enabling the option.
            checkGetAreenaNames.Text = "Hae jaksojen nimet Areenasta (hidastaa hakua huomattavasti)";
            labelPLFolder.Text = "Ohjelmalistakansio:";
            btnSelectPLFolder.Text = "Valitse kansio...";
            labelPLFile.Text = "Ohjelmalistatiedosto:";
            // The filter folder and filter file labels are separate from the program list folder
            // and file labels just above, although their wording is similar.
            labelPLFilterFolder.Text = "Suodatinkansio:";
            btnSelectPLFilterFolder.Text = "Valitse kansio...";
            labelPLFilterFile.Text = "Suodatintiedosto:";
            // The automatic-check group holds a time label and a minutes unit label for the check
            // interval.
            groupTimer.Text = "Automaattisen tarkistuksen asetukset";
            labelTimer.Text = "Aika:";
            labelTimerMinutes.Text = "minuuttia";
            groupSkip.Text = "Ohita ja merkitse jakso ladatuksi";
            // The skip group's check box caption quotes a text pattern in parentheses that the
            // file name is tested for; the pattern itself is part of the caption wording.
            checkUlkomailla.Text = "Jos tiedostonimi sisältää tekstin: (katsottavissa ulkomailla)";
            // Jaksolista
            groupEpisodeList.Text = "Jaksolistan asetukset";
            checkRememberSizeEpisodeList.Text = "Muista ikkunan koko";
            checkRememberWindowEpisodeList.Text = "Muista ikkunan paikka ruudulla";
            checkKeepOnTopEpisodeList.Text = "Pidä ikkuna päällimmäisenä";
            checkEpisodeListRememberColumns.Text = "Muista sarakkeiden koko ja järjestys";
            // labelPLFolder, btnSelectPLFolder and labelPLFile were already given these same
            // strings in the program list section. Because this assignment runs later, it is the
            // text that remains, and editing only the earlier copy would have no visible effect.
            labelPLFolder.Text = "Ohjelmalistakansio:";
            btnSelectPLFolder.Text = "Valitse kansio...";
            labelPLFile.Text = "Ohjelmalistatiedosto:";
            // Jakson tiedot
            groupInfoWindow.Text = "Jakson tietojen asetukset";
            // The info window section sets only two captions, for remembering its size and its
            // position.
            checkRememberSizeInfoWindow.Text = "Muista ikkunan koko";
            checkRememberWindowInfoWindow.Text = "Muista ikkunan paikka ruudulla";
            // Päivitykset
            groupUpdates.Text = "Päivitykset";
            // The two downloader check boxes on this page extend the checks above them: update
            // checks for the downloaders follow the program update option, and missing-downloader
            // checks follow the missing-files option.
            checkUpdates.Text = "Tarkista ohjelman päivitykset";
            checkDownloaderUpdates.Text = "Tarkista myös lataajien päivitykset";
            // The link caption only labels the manual check link; the check itself is triggered by
            // the link's own click handler, not here.
            linkCheck.Text = "Tarkista nyt";
            checkMissing.Text = "Tarkista puuttuvat tiedostot";
            checkMissingDownloaders.Text = "Tarkista myös puuttuvat lataajat";
            checkShowNews.Text = "Näytä uutisia käynnistettäessä";
            // Tiedoston päivämäärä ja kellonaika
            groupVideoDateTime.Text = "Tiedoston päivämäärä ja aika";
            // The two date groups use the same three captions: default, custom and use-custom. One
            // group is for the file's own date and the other for the current date, matching the
            // %date% and %currentdate% placeholders above.
            labelDefaultVideoDateString.Text = "Oletuspäiväys:";
            labelCustomVideoDateString.Text = "Muokattu päiväys:";
            checkUseCustomVideoDateString.Text = "Käytä muokattua";
            // Nykyinen päivämäärä ja kellonaika
            groupCurrentDateTime.Text = "Tämänhetkinen päivämäärä ja aika";
            labelDefaultCurrentDateString.Text = "Oletuspäiväys:";
            labelCustomCurrentDateString.Text = "Muokattu päiväys:";
            checkUseCustomCurrentDateString.Text = "Käytä muokattua";
            // Tietokanta
            groupDatabase.Text = "Tietokanta";
            checkRememberSizeDatabase.Text = "Muista ikkunan koko";
            checkRememberWindowDatabase.Text = "Muista ikkunan paikka ruudulla";
            checkDatabaseRememberColumns.Text = "Muista sarakkeiden koko ja järjestys";
            // The keep-database check box sits above two radio groups with identical choices:
            // download again, skip, or ask. The second group applies when a list is being run, as
            // its caption says.
            checkKeepDatabase.Text = "Pidä tietokantaa ladatuista tiedostoista";
            linkClearDatabase.Text = "Tyhjennä tietokanta";
            linkViewDatabase.Text = "Avaa tietokanta";
            groupVideoExist.Text = "Jos tiedosto löytyy tietokannasta";
            radioDatabaseAgain.Text = "Lataa uudelleen";
            radioDatabaseSkip.Text = "Ohita";
            radioDatabaseAsk.Text = "Kysy";
            groupVideoExistList.Text = "Jos tiedosto löytyy tietokannasta (kun ajetaan listaa)";
            radioDatabaseAgainList.Text = "Lataa uudelleen";
            radioDatabaseSkipList.Text = "Ohita";
            radioDatabaseAskList.Text = "Kysy";
            // The database folder, browse button and file captions follow the same label pattern
            // as the queue, scheduler and program list sections.
            labelDBFolder.Text = "Tietokantakansio:";
            btnSelectDBFolder.Text = "Valitse kansio...";
            labelDBFile.Text = "Tietokantatiedosto:";
            // Kieli
            groupLanguage.Text = "Kieli";
            // Only the caption of the language picker is set here; the list of languages and the
            // current selection are left unchanged.
            labelLanguage.Text = "Valitse kieli:";
            // Pikanäppäimet
            groupHotkeys.Text = "Pikanäppäimet";
            btnAddHotkey.Text = "Lisää";
            btnEditHotkey.Text = "Muokkaa";
            btnRemoveHotkey.Text = "Poista";
            // The hotkey list has five columns: action, key, global, activate and notification.
            // The warning check box below applies to global hotkeys already taken by another
            // program.
            clmAction.Text = "Toiminto";
            clmHotkey.Text = "Pikanäppäin";
            clmGlobal.Text = "Globaali";
            clmActivate.Text = "Aktivoi";
            clmNotification.Text = "Ilmoitus";
            checkGlobalKeyWarning.Text = "Näytä varoitus jos globaali pikanäppäin on toisen ohjelman käytössä";
            // Pohjat
            groupTemplateMovies.Text = "Elokuvat / Dokumentit";
            groupTemplateSeries.Text = "Sarjat";
            groupTemplateSeasons.Text = "Kaudet";
            groupTemplateEpisodes.Text = "Jaksot";
            // The four labels are assigned right to left in one chained statement, so all four
            // template groups show the same source-file caption. The next line does the same for
            // the target-file caption.
            labelInputMovies.Text = labelInputSeries.Text = labelInputEpisodes.Text = labelInputSeasons.Text = "Lähdetiedosto:";
            labelOutputMovies.Text = labelOutputSeries.Text = labelOutputEpisodes.Text = labelOutputSeasons.Text = "Kohdetiedosto:";
            // Pidä asema elossa
            groupKeepDiskAlive.Text = "Pidä asema elossa";
            // The keep-alive label asks for one file name with its folder per line. The interval
            // label further down tells the user that 0 turns the feature off.
            labelKeepAliveFiles.Text = "Lisää yksi tiedostonimi kansioineen per rivi:";
            labelSaveEvery.Text = "Tallenna joka:";
            labelSaveEveryMinutes.Text = "minuutti      (0 = pois käytöstä)";
            // Pidä järjestelmä elossa
            groupIdle.Text = "Pidä järjestelmä elossa";
            // Both idle options get captions only: one for disabling sleep and hibernation, the
            // other for disabling the screensaver.
            checkDisableSystemIdle.Text = "Poista lepotila ja horrostila käytöstä";
            checkDisableDisplayIdle.Text = "Poista näytönsäästäjä käytöstä";
            // Areena TV
            // Tiedostonimi
            groupAreenaFilename.Text = "Tiedostonimi";
            labelAreenaDefaultFilename.Text = "Oletusnimi:";
            labelAreenaCustomFilename.Text = "Muokattu nimi:";
            checkAreenaUseCustomFilename.Text = "Käytä muokattua nimeä";
            // The padding caption gives its rule as an example inside the text: numbers 1 to 9
            // become 01 to 09. The same sentence is used again for Ruutu and Supla.
            checkAreenaPadEpisode.Text = "Lisää kauden ja jakson numeron eteen nolla, jos numero on alle 10 (1-9 -> 01-09)";
            checkAreenaReplaceAvaraLuonto.Text = "Jakson nimen korvaus Avara luonto -sarjalle";
            groupAreenaSeriesFilename.Text = "Sarjan tiedostonimi";
            labelAreenaCustomSeriesFilename.Text = "Nimi:";
            checkAreenaUseCustomSeriesFilename.Text = "Käytä muokattua nimeä";
            // Parametrit
            labelAreenaFFmpegDefaultParameters.Text = "Oletusparametrit:";
            labelAreenaFFmpegCustomParameters.Text = "Muokatut parametrit:";
            checkAreenaFFmpegUseCustom.Text = "Käytä muokattuja";
            labelAreenaFFmpegSubtitles.Text = "Muuttuja %subtitles%:";
            labelAreenaHdsdumpDefaultParameters.Text = "Oletusparametrit:";
            labelAreenaHdsdumpCustomParameters.Text = "Muokatut parametrit:";
            checkAreenaHdsdumpUseCustom.Text = "Käytä muokattuja";
            // The two quality groups are tool-specific. The first sets upper limits by resolution
            // and bitrate and has max and restore buttons. The second offers high, medium and low
            // choices plus a label for the %quality% value.
            groupAreenaTVQualityFFmpeg.Text = "Videon laatu (FFmpeg)";
            labelAreenaResolution.Text = "Suurin resoluutio:";
            labelAreenaBitrate.Text = "Suurin bittinopeus:";
            btnAreenaQualityMax.Text = "Aseta paras laatu";
            btnAreenaQualityRestore.Text = "Palauta oletusarvot";
            groupAreenaTVQualityHDSDump.Text = "Videon laatu (HDSDump)";
            radioAreenaTVQualityHDSDumpHigh.Text = "Korkein laatu";
            radioAreenaTVQualityHDSDumpMedium.Text = "Keskimääräinen laatu";
            radioAreenaTVQualityHDSDumpLow.Text = "Matalin laatu";
            labelAreenaTVQualityHDSDumpParameters.Text = "Muuttujan %quality% arvo:";
            // Tekstitykset
            groupSubtitles.Text = "Tekstitykset";
            // The subtitle options separate downloading all tracks from downloading only the
            // default one. Adding the language extension and embedding into the video are both
            // captioned as applying to the default subtitles.
            checkAllSubtitles.Text = "Lataa kaikki saatavilla olevat tekstitykset";
            checkSubtitles.Text = "Lataa oletustekstitykset";
            checkSubtitlesAddExt.Text = "Lisää kieliversion pääte oletustekstityksiin";
            checkAddSubtitlesToVideo.Text = "Lisää oletustekstitykset videon sisään";
            // The label explains that the subtitle list order sets priority and that the first
            // track found is used. The list's order is not changed by this method.
            labelSelectSub.Text = "Valitse missä järjestyksessä saatavilla olevia tekstityksiä käytetään oletuksena (ensimmäinen joka löytyy):";
            // Tekstityslistan nimikkeet
            clmExt.Text = "Pääte";
            clmDesc.Text = "Kuvaus";
            // Rows are matched by their first-column Text, the extension, and only the second
            // column is rewritten, so each row needs at least two sub-items. The six extensions
            // are compared ordinally: a row ".swe" gets "Ruotsi", while ".SWE" or ".sv" keeps its
            // current description.
            foreach (ListViewItem item in lstSub.Items)
            {
                if (item.Text == ".fin")
                {
                    item.SubItems[1].Text = "Suomi";
                }
                if (item.Text == ".fih")
                {
                    item.SubItems[1].Text = "Suomi huonokuuloisille";
                }
                if (item.Text == ".swe")
                {
                    item.SubItems[1].Text = "Ruotsi";
                }
                if (item.Text == ".swh")
                {
                    item.SubItems[1].Text = "Ruotsi huonokuuloisille";
                }
                if (item.Text == ".sme")
                {
                    item.SubItems[1].Text = "Saame";
                }
                if (item.Text == ".en")
                {
                    item.SubItems[1].Text = "Englanti";
                }
            }
            // The encoding label and the dash-replacement option follow the subtitle list on the
            // same page and get captions only.
            labelSubEncoding.Text = "Koodaus:";
            checkSubtitlesDash.Text = "Korvaa pitkät väliviivat normaaleilla";
            // Areena TV Suora
            // Tiedostonimi
            groupAreenaTVLiveFilename.Text = "Tiedostonimi";
            labelAreenaTVLiveDefaultFilename.Text = "Oletusnimi:";
            labelAreenaTVLiveCustomFilename.Text = "Muokattu nimi:";
            checkAreenaTVLiveUseCustomFilename.Text = "Käytä muokattua nimeä";
            // Parametrit
            labelAreenaTVLiveHdsdumpDefaultParameters.Text = "Oletusparametrit:";
            labelAreenaTVLiveHdsdumpCustomParameters.Text = "Muokatut parametrit:";
            checkAreenaTVLiveHdsdumpUseCustom.Text = "Käytä muokattuja";
            labelAreenaTVLiveFFmpegDefaultParameters.Text = "Oletusparametrit:";
            labelAreenaTVLiveFFmpegCustomParameters.Text = "Muokatut parametrit:";
            checkAreenaTVLiveFFmpegUseCustom.Text = "Käytä muokattuja";
            // Kanavat
            groupAreenaTVLiveChannels.Text = "Kanavat";
            // A single chained statement gives the same caption to all ten default-address labels,
            // numbered 1 to 10. The next line does the same for the ten custom-address labels.
            // Adding an eleventh channel needs its labels added to both chains.
            labelDefaultAddress1.Text = labelDefaultAddress2.Text = labelDefaultAddress3.Text = labelDefaultAddress4.Text = labelDefaultAddress5.Text = labelDefaultAddress6.Text = labelDefaultAddress7.Text = labelDefaultAddress8.Text = labelDefaultAddress9.Text = labelDefaultAddress10.Text = "Oletusosoite:";
            labelCustomAddress1.Text = labelCustomAddress2.Text = labelCustomAddress3.Text = labelCustomAddress4.Text = labelCustomAddress5.Text = labelCustomAddress6.Text = labelCustomAddress7.Text = labelCustomAddress8.Text = labelCustomAddress9.Text = labelCustomAddress10.Text = "Muokattu osoite:";
            // The caption says custom addresses are used only when they are not empty. That rule
            // is stated to the user here, not enforced by this method.
            checkAreenaTVLiveChannelsUseCustom.Text = "Käytä muokattuja osoitteita (jos eivät ole tyhjiä)";
            // Areena Radio
            // Tiedostonimi
            groupAreenaRadioFilename.Text = "Tiedostonimi";
            labelAreenaRadioDefaultFilename.Text = "Oletusnimi:";
            labelAreenaRadioCustomFilename.Text = "Muokattu nimi:";
            checkAreenaRadioUseCustomFilename.Text = "Käytä muokattua nimeä";
            // Parametrit
            labelAreenaRadioFFmpegDefaultParameters.Text = "Oletusparametrit:";
            labelAreenaRadioFFmpegCustomParameters.Text = "Muokatut parametrit:";
            checkAreenaRadioFFmpegUseCustom.Text = "Käytä muokattuja";
            // ID3-tagit
            groupAreenaRadioId.Text = "ID3-tagit";
            labelAreenaRadioIdArtist.Text = "Artisti:";
            labelAreenaRadioIdAlbum.Text = "Albumi:";
            labelAreenaRadioIdTitle.Text = "Otsikko:";
            labelAreenaRadioIdYear.Text = "Vuosi:";
            labelAreenaRadioIdComment.Text = "Kommentti:";
            // Saving the picture into the tag and saving it to a separate file are two distinct
            // captions, and a third covers saving the description.
            checkAreenaRadioIdSaveIdPicture.Text = "Tallenna kuva ID3-tagiin";
            checkAreenaRadioSavePicture.Text = "Tallenna kuva tiedostoon";
            checkAreenaRadioIdSaveDesc.Text = "Tallenna ohjelman kuvaus tiedostoon";
            btnAreenaRadioIdRestore.Text = "Palauta oletukset";
            // Areena Radio Suora
            // Tiedostonimi
            groupAreenaRadioLiveFilename.Text = "Tiedostonimi";
            // The live radio page sets only its filename, parameter, ID3, restore and
            // channel-option captions.
            labelAreenaRadioLiveDefaultFilename.Text = "Oletusnimi:";
            labelAreenaRadioLiveCustomFilename.Text = "Muokattu nimi:";
            checkAreenaRadioLiveUseCustomFilename.Text = "Käytä muokattua nimeä";
            // Parametrit
            labelAreenaRadioLiveFFmpegDefaultParameters.Text = "Oletusparametrit:";
            labelAreenaRadioLiveFFmpegCustomParameters.Text = "Muokatut parametrit:";
            checkAreenaRadioLiveFFmpegUseCustom.Text = "Käytä muokattuja";
            // ID3-tagit
            groupAreenaRadioLiveId.Text = "ID3-tagit";
            labelAreenaRadioLiveIdArtist.Text = "Artisti:";
            labelAreenaRadioLiveIdAlbum.Text = "Albumi:";
            labelAreenaRadioLiveIdTitle.Text = "Otsikko:";
            labelAreenaRadioLiveIdYear.Text = "Vuosi:";
            labelAreenaRadioLiveIdComment.Text = "Kommentti:";
            // The live radio ID3 page has no picture or description check boxes here, only the
            // five field labels and the restore button.
            btnAreenaRadioLiveIdRestore.Text = "Palauta oletukset";
            // Kanavat
            groupAreenaRadioLiveChannels.Text = "Kanavat";
            checkAreenaRadioLiveChannelsUseCustom.Text = "Käytä muokattuja osoitteita (jos eivät ole tyhjiä)";
            // Elava Arkisto TV
            groupElavaFilename.Text = "Tiedostonimi";
            labelElavaDefaultFilename.Text = "Oletusnimi:";
            labelElavaCustomFilename.Text = "Muokattu nimi:";
            checkElavaUseCustomFilename.Text = "Käytä muokattua nimeä";
            // The extra-files group offers a shortcut to the article and a text conversion of it.
            // One chained statement gives both filename labels the same caption.
            groupElavaArkistoFiles.Text = "Ylimääräiset tiedostot";
            checkElavaArkistoShortcut.Text = "Tee pikakuvake artikkeliin";
            checkElavaArkistoArticle.Text = "Muunna artikkeli tekstitiedostoksi";
            labelElavaArkistoShortcutFilename.Text = labelElavaArkistoArticleFilename.Text = "Tiedostonimi:";
            labelElavaHdsdumpDefaultParameters.Text = "Oletusparametrit:";
            labelElavaHdsdumpCustomParameters.Text = "Muokatut parametrit:";
            checkElavaHdsdumpUseCustom.Text = "Käytä muokattuja";
            // Elava Arkisto Radio
            // Tiedostonimi
            groupElavaArkistoRadioFilename.Text = "Tiedostonimi";
            labelElavaArkistoRadioDefaultFilename.Text = "Oletusnimi:";
            labelElavaArkistoRadioCustomFilename.Text = "Muokattu nimi:";
            checkElavaArkistoRadioUseCustomFilename.Text = "Käytä muokattua nimeä";
            // Ylimääräiset tiedostot
            groupElavaArkistoRadioFiles.Text = "Ylimääräiset tiedostot";
            checkElavaArkistoRadioShortcut.Text = "Tee pikakuvake artikkeliin";
            checkElavaArkistoRadioArticle.Text = "Muunna artikkeli tekstitiedostoksi";
            labelElavaArkistoRadioShortcutFilename.Text = labelElavaArkistoRadioArticleFilename.Text = "Tiedostonimi:";
            // Parametrit
            labelElavaArkistoRadioRtmpdumpDefaultParameters.Text = "Oletusparametrit:";
            labelElavaArkistoRadioRtmpdumpCustomParameters.Text = "Muokatut parametrit:";
            checkElavaArkistoRadioRtmpdumpUseCustom.Text = "Käytä muokattuja";
            // ID3-tagit
            groupElavaArkistoRadioId.Text = "ID3-tagit";
            labelElavaArkistoRadioIdArtist.Text = "Artisti:";
            labelElavaArkistoRadioIdAlbum.Text = "Albumi:";
            labelElavaArkistoRadioIdTitle.Text = "Otsikko:";
            labelElavaArkistoRadioIdYear.Text = "Vuosi:";
            labelElavaArkistoRadioIdComment.Text = "Kommentti:";
            checkElavaArkistoRadioSaveIdPicture.Text = "Tallenna kuva ID3-tagiin";
            checkElavaArkistoRadioSavePicture.Text = "Tallenna kuva tiedostoon";
            checkElavaArkistoRadioSaveDesc.Text = "Tallenna ohjelman kuvaus tiedostoon";
            btnElavaArkistoRadioIdRestore.Text = "Palauta oletukset";
            // Ruutu
            // Tiedostonimi
            groupRuutuFilename.Text = "Tiedostonimi";
            labelRuutuDefaultFilename.Text = "Oletusnimi:";
            labelRuutuCustomFilename.Text = "Muokattu nimi:";
            checkRuutuUseCustomFilename.Text = "Käytä muokattua nimeä";
            checkRuutuPadEpisode.Text = "Lisää kauden ja jakson numeron eteen nolla, jos numero on alle 10 (1-9 -> 01-09)";
            groupRuutuSeriesFilename.Text = "Sarjan tiedostonimi";
            labelRuutuCustomSeriesFilename.Text = "Nimi:";
            checkRuutuUseCustomSeriesFilename.Text = "Käytä muokattua nimeä";
            // Parametrit
            labelRuutuFfmpegDefaultParameters.Text = "Oletusparametrit:";
            labelRuutuFfmpegCustomParameters.Text = "Muokatut parametrit:";
            checkRuutuFfmpegUseCustom.Text = "Käytä muokattuja";
            // Only the resolution label and the custom radio option are captioned in the Ruutu
            // quality group; the other resolution choices keep their existing text.
            groupRuutuQualityFFmpeg.Text = "Videon laatu (FFmpeg)";
            labelRuutuResolution.Text = "Suurin resoluutio:";
            radioRuutuQualityResolutionCustom.Text = "Muokattu:";
            // Supla
            // Tiedostonimi
            groupSuplaFilename.Text = "Tiedostonimi";
            labelSuplaDefaultFilename.Text = "Oletusnimi:";
            labelSuplaCustomFilename.Text = "Muokattu nimi:";
            checkSuplaUseCustomFilename.Text = "Käytä muokattua nimeä";
            checkSuplaPadEpisode.Text = "Lisää kauden ja jakson numeron eteen nolla, jos numero on alle 10 (1-9 -> 01-09)";
            // Parametrit
            labelSuplaFfmpegDefaultParameters.Text = "Oletusparametrit:";
            labelSuplaFfmpegCustomParameters.Text = "Muokatut parametrit:";
            checkSuplaFfmpegUseCustom.Text = "Käytä muokattuja";
            // ID3-tagit
            groupSuplaId.Text = "ID3-tagit";
            labelSuplaIdArtist.Text = "Artisti:";
            labelSuplaIdAlbum.Text = "Albumi:";
            labelSuplaIdTitle.Text = "Otsikko:";
            labelSuplaIdYear.Text = "Vuosi:";
            labelSuplaIdComment.Text = "Kommentti:";
            checkSuplaIdSaveIdPicture.Text = "Tallenna kuva ID3-tagiin";
            checkSuplaIdSavePicture.Text = "Tallenna kuva tiedostoon";
            checkSuplaIdSaveDesc.Text = "Tallenna ohjelman kuvaus tiedostoon";
            btnSuplaIdRestore.Text = "Palauta oletukset";
            // Komentojono
            groupSuplaBatch.Text = groupRuutuBatch.Text = groupAreenaBatch.Text = groupAreenaTVLiveBatch.Text = groupAreenaRadioBatch.Text = groupAreenaRadioLiveBatch.Text = groupElavaBatch.Text = groupElavaArkistoRadioBatch.Text = "Komentojono";
            checkSuplaBatch.Text = checkRuutuBatch.Text = checkAreenaBatch.Text = checkAreenaTVLiveBatch.Text = checkAreenaRadioBatch.Text = checkAreenaRadioLiveBatch.Text = checkElavaBatch.Text = checkElavaArkistoRadioBatch.Text = "Käytä komentojonoa";
            btnSuplaBatchRestore.Text = btnRuutuBatchRestore.Text = btnAreenaBatchRestore.Text = btnAreenaTVLiveBatchRestore.Text = btnAreenaRadioBatchRestore.Text = btnAreenaRadioLiveBatchRestore.Text = btnElavaBatchRestore.Text = btnElavaArkistoRadioBatchRestore.Text = "Palauta oletukset";
            // The filename editor button caption goes to six buttons: Supla, both TV pages, both
            // radio pages and Ruutu. The two live pages are not part of this chain.
            btnSuplaFilenameTest.Text = btnAreenaTvFilenameTest.Text = btnAreenaRadioFilenameTest.Text = btnRuutuFilenameTest.Text = btnElavaArkistoTvFilenameTest.Text = btnElavaArkistoRadioFilenameTest.Text = "Tiedostonimieditori...";
        }
    }
}
