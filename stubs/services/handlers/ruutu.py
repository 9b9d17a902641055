# Service stand-in for Ruutu and Supla (Nelonen Media): the sites www.ruutu.fi and www.supla.fi (series
# pages with season tabs and paged episode cards, search), the media data gatling.nelonenmedia.fi, the
# streams at nelonenmedia-vod.akamaized.net and the pictures at images.nelonenmedia.fi, all built from
# the "ruutu" and "supla" sections of stubs/catalog.json.
import html, json, os, re, subprocess
from urllib.parse import quote
import common

HOSTS = ["www.ruutu.fi", "www.supla.fi", "gatling.nelonenmedia.fi", "nelonenmedia-vod.akamaized.net",
         "images.nelonenmedia.fi"]
PAGE_SIZE = 2        # episode cards per page, so a season of three has a second page
DURATION = 6         # seconds, the length of the media common.ensure_media makes
VOD = "https://nelonenmedia-vod.akamaized.net"
IMAGES = "https://images.nelonenmedia.fi"
HEIGHTS = {"360": "640x360", "720": "1280x720", "1080": "1920x1080"}


def sites():
    """(site section, series, season, number, episode) for every episode of the catalog."""
    cat = common.catalog()
    for site in ("ruutu", "supla"):
        for series in cat.get(site, {}).get("series", []):
            for season in series["seasons"]:
                for number, episode in enumerate(season["episodes"], 1):
                    yield site, series, season, number, episode


def find_series(site, series_id):
    return next((s for s in common.catalog().get(site, {}).get("series", []) if s["id"] == series_id), None)


def find_episode(episode_id):
    return next((e for e in sites() if e[4]["id"] == episode_id), None)


def push(obj):
    """One chunk of the page data the way the site streams it: a script pushing escaped JSON."""
    return "<script>self.__next_f.push([1,%s])</script>\n" % json.dumps(json.dumps(obj, ensure_ascii=False, separators=(",", ":")), ensure_ascii=False)


def card(href, title, description, data_type, plus=False):
    children = [["$", "a", None, {"href": href}],
                ["$", "h3", None, {"className": "CardExpanded_title__x2", "children": title}],
                ["$", "p", None, {"className": "CardExpanded_description__x3", "children": description}]]
    if plus:
        children.append(["$", "img", None, {"src": "/icons/icon-ruutuplus.png"}])
    return push(["$", "div", None, {"className": "CardExpanded_root__x1", "data-type": data_type, "children": children}])


def page(title, body, og_type="website", image=None):
    meta = '<meta property="og:title" content="%s"/>\n<meta property="og:type" content="%s"/>\n' % (html.escape(title), og_type)
    if image:
        meta += '<meta property="og:image" content="%s"/>\n' % image
    return common.reply_text("<!DOCTYPE html>\n<html><head>\n<title>%s</title>\n%s</head><body>\n%s</body></html>\n"
                             % (html.escape(title), meta, body))


def series_page(req, site):
    """/ohjelmat/ID, a season as ?t=CONTAINER~kausi-N, its later pages as &p=CONTAINER~PAGE."""
    m = re.fullmatch(r"/ohjelmat/(\d+)/?", req.path)
    series = m and find_series(site, m.group(1))
    if not series:
        return common.not_found()
    seasons = {"kausi-%d" % s["season"]: s for s in series["seasons"]}
    tab = req.query.get("t", series["container"] + "~" + next(iter(seasons))).split("~")
    paging = req.query.get("p", series["container"] + "~1").split("~")
    if tab[0] != series["container"] or tab[-1] not in seasons or paging[0] != series["container"] or not paging[-1].isdigit():
        return common.not_found()
    season, number = seasons[tab[-1]], int(paging[-1])
    episodes = list(enumerate(season["episodes"], 1))
    shown = episodes[(number - 1) * PAGE_SIZE:number * PAGE_SIZE]
    body = push({"tabs": {"containerId": series["container"],
                          "items": [{"tabId": t, "label": "Kausi %d" % s["season"]} for t, s in seasons.items()]}})
    body += push({"pagination": {"id": series["container"], "pageNumber": number,
                                 "hasNextPage": number * PAGE_SIZE < len(episodes)}})
    kind = "audio" if site == "supla" else "video"
    for n, e in shown:
        text = "Kausi %d, jakso %d/%d. %s" % (season["season"], n, len(episodes), e["description"])
        body += card("/%s/%s" % (kind, e["id"]), e["title"], text, "upcoming" if e.get("upcoming") else "episode", e.get("paid", False))
    return page(series["name"], body, "video.tv_show", "%s/%s.jpg" % (IMAGES, series["id"]))


def search_page(req):
    """/haku?q=WORDS: a card for each Ruutu series whose name or episode texts hold every word."""
    words = req.query.get("q", "").lower().split()
    body = ""
    for series in common.catalog().get("ruutu", {}).get("series", []):
        text = " ".join([series["name"]] + [e["title"] + " " + e["description"] for s in series["seasons"] for e in s["episodes"]]).lower()
        if words and all(w in text for w in words):
            body += card("/ohjelmat/" + series["id"], series["name"], series["themes"], "series")
    return page("Haku: " + " ".join(words), body)


def media_xml(req):
    """media-xml-cache?id=ID: the clip's details; a stream only for free, published episodes."""
    found = find_episode(req.query.get("id", ""))
    if not found:
        return common.not_found()
    site, series, season, number, e = found
    a = lambda v: html.escape(str(v), quote=True)
    variables = {"series_id": series["id"], "series_name": series["name"], "series_image": "%s/%s.jpg" % (IMAGES, series["id"]),
                 "season_number": season["season"], "episode_number": number, "themes": series["themes"],
                 "ns_st_cds": "ruutuplus" if e.get("paid") else "free"}
    files = ""
    if not e.get("paid") and not e.get("upcoming"):
        files = ("<HTTPMediaFiles><HTTPMediaFile>%s/audio/%s.mp3</HTTPMediaFile></HTTPMediaFiles>" if site == "supla" else
                 "<AppleMediaFiles><AppleMediaFile>%s/hls/%s/master.m3u8</AppleMediaFile></AppleMediaFiles>") % (VOD, e["id"])
    xml = ('<?xml version="1.0" encoding="UTF-8"?>\n<Playerdata>\n<Behavior>\n'
           '<Program program_id="%s" program_name="%s" description="%s" date_start="%s"/>\n'
           '<Startpicture href="%s/%s.jpg"/>\n</Behavior>\n<Clip>\n<SourceId>%s</SourceId>\n<Runtime>%d</Runtime>\n'
           '<PassthroughVariables>\n%s</PassthroughVariables>\n%s\n</Clip>\n</Playerdata>\n') % (
        a(e["id"]), a(e["title"]), a(e["description"]), a(e["date"]), IMAGES, a(e["id"]), a(e["id"]), DURATION,
        "".join('<variable name="%s" value="%s"/>\n' % (k, a(v)) for k, v in variables.items()), files)
    return common.reply_text(xml, "text/xml; charset=utf-8")


def vod(req):
    """/hls/ID/master.m3u8 with 360/720/1080 variants (all the made video), /audio/ID.mp3."""
    m = re.fullmatch(r"/(hls|audio)/(\d+)(?:\.mp3|/(.+))", req.path)
    found = m and find_episode(m.group(2))
    if not found or found[4].get("paid") or found[4].get("upcoming") or (m.group(1) == "audio") != (found[0] == "supla"):
        return common.not_found()
    if m.group(1) == "audio":
        return common.reply_file(common.media_file("audio.mp3"))
    rest = m.group(3) or ""
    if rest == "master.m3u8":
        lines = ["#EXTM3U"]
        for height, size in HEIGHTS.items():
            lines += ["#EXT-X-STREAM-INF:BANDWIDTH=%d,RESOLUTION=%s" % (int(height) * 2000, size), height + "/index.m3u8"]
        return common.reply_text("\n".join(lines) + "\n", "application/vnd.apple.mpegurl")
    height, _, name = rest.partition("/")
    return common.reply_file(common.media_file("video/" + name) if height in HEIGHTS else None)


def picture(req):
    """/ID.jpg for a catalog series or episode: a plain picture made once with ffmpeg."""
    m = re.fullmatch(r"/(\d+)\.jpg", req.path)
    if not m or not (find_episode(m.group(1)) or any(find_series(s, m.group(1)) for s in ("ruutu", "supla"))):
        return common.not_found()
    path = os.path.join(common.MEDIA, "nelonen.jpg")
    if not os.path.exists(path):
        subprocess.run(["ffmpeg", "-y", "-loglevel", "error", "-f", "lavfi", "-i", "color=c=navy:s=320x180",
                        "-frames:v", "1", path], check=True)
    return common.reply_file(path)


def handle(req):
    if req.host == "gatling.nelonenmedia.fi" and req.path == "/media-xml-cache":
        return media_xml(req)
    if req.host == "nelonenmedia-vod.akamaized.net":
        return vod(req)
    if req.host == "images.nelonenmedia.fi":
        return picture(req)
    site = "supla" if req.host == "www.supla.fi" else "ruutu"
    if req.path.startswith("/ohjelmat/"):
        return series_page(req, site)
    if site == "ruutu" and req.path == "/haku":
        return search_page(req)
    # An episode page: the site shows the clip by its media data.
    m = re.fullmatch(r"/(video|audio)/(\d+)/?", req.path)
    found = m and find_episode(m.group(2))
    if not found or found[0] != site:
        return common.not_found()
    return page(found[4]["title"], "", "video.episode", "%s/%s.jpg" % (IMAGES, found[4]["id"]))


def examples():
    """Lines naming the catalog's Ruutu and Supla addresses to try in flickfetch."""
    lines, seen = [], set()
    for site, series, season, number, episode in sites():
        if series["id"] not in seen:
            seen.add(series["id"])
            lines.append("https://www.%s.fi/ohjelmat/%s  %s (all episodes)" % (site, series["id"], series["name"]))
        lines.append("https://www.%s.fi/%s/%s  %s, %s%s" % (site, "video" if site == "ruutu" else "audio", episode["id"],
                     series["name"], episode["title"], " (paid)" if episode.get("paid") else ""))
    return lines + ["ruutu: vartijat  (Ruutu search)"]
