# Service stand-in for Yle's Elävä arkisto (Arkivet in Swedish): the article pages at yle.fi/aihe/artikkeli/…
# and svenska.yle.fi/artikel/…, the clip pages areena.yle.fi/26-… (the Areena handler hands those paths to
# clip_page), and the TV clips' HDS manifests at yleawodamd.akamaihd.net, served as HLS for the hdsdump
# stand-in; all built from the "elava" section of stubs/catalog.json. Radio clips name an RTMP address
# that is not served (the rtmpdump stand-in only prints).
import html, json, re
import common

HOSTS = ["yle.fi", "svenska.yle.fi", "yleawodamd.akamaihd.net"]
HDS = "https://yleawodamd.akamaihd.net/z/elava/%s/manifest.f4m"
RTMP = "rtmp://flashu.yle.fi/AreenaServer/mp3:elava/%s.mp3"
DURATION = "PT6S"    # the length of the media common.ensure_media makes


def articles():
    return common.catalog().get("elava", {}).get("articles", [])


def page(article, clips, lang):
    """The page with its __NEXT_DATA__: the article title and the clips with their streams."""
    media = [dict(clip, duration=DURATION, url=(HDS if clip["type"] == "video" else RTMP) % clip["id"]) for clip in clips]
    data = {"props": {"pageProps": {"article": {"title": article["title"], "media": media}}}}
    title = html.escape(article["title"].get(lang) or article["title"]["fi"])
    return common.reply_text(
        '<!DOCTYPE html>\n<html lang="%s"><head>\n<title>%s</title>\n<meta property="og:title" content="%s"/>\n'
        '<meta property="og:type" content="article"/>\n</head><body>\n<h1>%s</h1>\n'
        '<script id="__NEXT_DATA__" type="application/json">%s</script>\n</body></html>\n'
        % (lang, title, title, title, json.dumps(data, ensure_ascii=False).replace("</", "<\\/")))


def clip_page(req):
    """areena.yle.fi/26-ID: one clip, with the article it belongs to."""
    clip_id = req.path.strip("/")
    for article in articles():
        clips = [clip for clip in article["clips"] if clip["id"] == clip_id]
        if clips:
            return page(article, clips, "fi")
    return common.not_found()


def manifest(req):
    """/z/elava/ID/manifest.f4m and its segments: the made video, for a TV clip of the catalog."""
    m = re.fullmatch(r"/z/elava/([\d-]+)/(.+)", req.path)
    if not m or not any(c["id"] == m.group(1) and c["type"] == "video" for a in articles() for c in a["clips"]):
        return common.not_found()
    if m.group(2) == "manifest.f4m":
        status, _, body = common.reply_file(common.media_file("video/index.m3u8"))
        return status, "application/vnd.apple.mpegurl", body
    return common.reply_file(common.media_file("video/" + m.group(2)))


def handle(req):
    if req.host == "yleawodamd.akamaihd.net":
        return manifest(req)
    lang = "sv" if req.host == "svenska.yle.fi" else "fi"
    for article in articles():
        if article["paths"].get(lang) == req.path.rstrip("/"):
            return page(article, article["clips"], lang)
    return common.not_found()


def examples():
    """Lines naming the catalog's Elävä arkisto addresses to try in flickfetch."""
    lines = []
    for article in articles():
        lines.append("https://yle.fi%s  %s (its clips)" % (article["paths"]["fi"], article["title"]["fi"]))
        lines.append("https://svenska.yle.fi%s  %s" % (article["paths"]["sv"], article["title"]["sv"]))
        lines += ["https://areena.yle.fi/%s  %s" % (clip["id"], clip["title"]["fi"]) for clip in article["clips"]]
    return lines
