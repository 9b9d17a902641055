# Service stand-in for Yle Areena: the pages of areena.yle.fi / arenan.yle.fi (with __NEXT_DATA__, og: meta
# tags and the older podcast page state), the episode-list API areena.api.yle.fi, the player preview API
# player.api.yle.fi and the search API yle-fi-search.api.yle.fi, all built from the "areena" section of
# stubs/catalog.json. Elävä arkisto clip pages (areena.yle.fi/26-…) are handed on to handlers/elava.py (clip_page).
import base64, html, importlib, json, re
from datetime import datetime
import common

HOSTS = ["areena.yle.fi", "arenan.yle.fi", "areena.api.yle.fi", "player.api.yle.fi", "yle-fi-search.api.yle.fi"]
API = "https://areena.api.yle.fi/v1/ui/content/list"
IMAGES = "https://images.cdn.yle.fi/image/upload/"
KALTURA = "https://cdnapisec.kaltura.com/p/PARTNER_ID/sp/PARTNER_ID00/playManifest/entryId/"


# ---------------------------------------------------------------- catalog

def programmes():
    """Every series and package of the catalog, and every episode enriched with its series, season
    number and episode number, keyed by id."""
    section = common.catalog().get("areena", {})
    found = {}
    for series in section.get("series", []):
        found[series["id"]] = {"kind": "series", **series}
        seasons = series.get("seasons") or [{"number": None, "episodes": series.get("episodes", [])}]
        for season in seasons:
            for number, episode in enumerate(season["episodes"], 1):
                found[episode["id"]] = {"kind": "episode", **episode, "series": series,
                                        "season": season["number"], "number": number}
    for package in section.get("packages", []):
        found[package["id"]] = {"kind": "package", **package}
    return found


def lookup(yle_id):
    return programmes().get(yle_id)


def entry_id(episode):
    """The Kaltura entry id of an episode: "1-4100011" → "1_4100011"."""
    return episode["id"].replace("-", "_", 1)


def episode_for_entry(entry):
    found = lookup(entry.replace("_", "-", 1))
    return found if found and found["kind"] == "episode" and found.get("stream") != "akamai" else None


def media_kind(episode):
    return "audio" if episode["series"]["type"] == "podcast" else "video"


def text(item, key, sv):
    return item.get(key + "_sv") or item[key] if sv else item[key]


def episode_description(episode, sv=False):
    season = ("Säsong %d, avsnitt %d. " if sv else "Kausi %d, jakso %d. ") % (episode["season"], episode["number"]) \
        if episode["season"] else ("Avsnitt %d. " if sv else "Jakso %d. ") % episode["number"]
    return season + text(episode, "description", sv)


def iso_duration(seconds):
    return "PT%dM%dS" % (seconds // 60, seconds % 60) if seconds % 60 else "PT%dM" % (seconds // 60)


def published(episode):
    return datetime.fromisoformat(episode["published"])


def token_for(list_id):
    return base64.urlsafe_b64encode(json.dumps({"list": list_id}).encode()).decode().rstrip("=")


def list_of_token(token):
    try:
        return json.loads(base64.urlsafe_b64decode(token + "=" * (-len(token) % 4)))["list"]
    except (ValueError, KeyError, TypeError):
        return None


# ---------------------------------------------------------------- pages

def page(title, og_type, description, image, next_data, series_url=None, store_state=None, lang="fi"):
    attr = lambda value: html.escape(value, quote=True)
    meta = ['<meta property="og:title" content="%s"/>' % attr(title),
            '<meta property="og:type" content="%s"/>' % og_type,
            '<meta property="og:description" content="%s"/>' % attr(description),
            '<meta property="og:image:url" content="%s" />' % attr(image)]
    if series_url:
        meta.append('<meta property="video:series" content="%s"/>' % series_url)
    scripts = '<script id="__NEXT_DATA__" type="application/json">%s</script>' % json.dumps(next_data, ensure_ascii=False)
    if store_state:
        scripts += "\n<script>window.STORE_STATE_FROM_SERVER=%s</script>" % json.dumps(store_state, ensure_ascii=False)
    return common.reply_text('<!DOCTYPE html>\n<html lang="%s"><head><meta charset="utf-8"/>\n<title>%s</title>\n%s\n'
                             '</head><body><div id="__next"></div>\n%s\n</body></html>'
                             % (lang, html.escape(title), "\n".join(meta), scripts))


def next_data(view, path):
    return {"props": {"pageProps": {"view": view}}, "page": "/[...slug]", "query": {"slug": path.strip("/").split("/")},
            "buildId": "standin"}


def list_uri(list_id, lang):
    return "%s?token=%s&language=%s&v=10&client=yle-areena-web" % (API, token_for(list_id), lang)


def series_page(series, path, sv):
    lang = "sv" if sv else "fi"
    title = text(series, "title", sv)
    content = {"type": "list", "title": "Avsnitt" if sv else "Jaksot", "source": {"uri": list_uri(series["id"], lang)}}
    if series.get("seasons"):
        content["filters"] = [{"type": "select", "options": [
            {"title": ("Säsong %d" if sv else "Kausi %d") % s["number"], "parameters": {"path.season": s["id"]}}
            for s in series["seasons"]]}]
    kind = "Podcast" if series["type"] == "podcast" else "TV-sarja"
    view = {"type": "view", "title": title,
            "header": {"title": title, "description": text(series, "description", sv),
                       "labels": [{"type": "generic", "formatted": kind}]},
            "tabs": [{"title": content["title"], "content": [content]}]}
    store_state = None
    if series["type"] == "podcast":
        store_state = {"viewStore": {"viewPageView": {"meta": {"ogTitle": title},
                                                      "tabs": [{"allContent": [{"source": {"uri": content["source"]["uri"]}}]}]}}}
    return page(title + " | Yle Areena", "video.tv_show", text(series, "description", sv), IMAGES + "13-" + series["id"] + ".jpg",
                next_data(view, path), store_state=store_state, lang=lang)


def episode_page(episode, path, sv):
    series = episode["series"]
    title = text(episode, "title", sv)
    view = {"type": "view", "title": title,
            "header": {"title": title, "description": episode_description(episode, sv),
                       "labels": [{"type": "duration", "raw": iso_duration(episode["duration"]),
                                   "formatted": "%d min" % round(episode["duration"] / 60)}]},
            "tabs": []}
    host = "https://arenan.yle.fi/" if sv else "https://areena.yle.fi/"
    og_title = "%s: %s | %s | Yle Areena" % (episode_description(episode, sv).split(".")[0], title, text(series, "title", sv))
    return page(og_title, "video.episode", episode_description(episode, sv), IMAGES + "13-" + episode["id"] + ".jpg",
                next_data(view, path), series_url=host + series["id"], lang="sv" if sv else "fi")


def package_page(package, path, sv):
    content = {"type": "list", "title": package["title"], "source": {"uri": list_uri(package["id"], "sv" if sv else "fi")}}
    view = {"type": "view", "title": package["title"],
            "header": {"title": package["title"], "labels": [{"type": "generic", "formatted": "Paketti"}]},
            "tabs": [{"title": package["title"], "content": [content]}]}
    return page(package["title"] + " | Yle Areena", "website", package["description"],
                IMAGES + "13-" + package["id"] + ".jpg", next_data(view, path))


def not_found_page(path):
    view = {"type": "notFound", "title": "Sivua ei löytynyt"}
    status, ctype, body = page("Sivua ei löytynyt | Yle Areena", "website", "", "", next_data(view, path))
    return 404, ctype, body


def site(req):
    if req.path.startswith("/26-"):
        return importlib.import_module("handlers.elava").clip_page(req)
    sv = req.host == "arenan.yle.fi"
    match = re.fullmatch(r"/(?:(?:podcastit|poddar|tv/ohjelmat|s)/)?(\d+-\d+)/?", req.path)
    found = lookup(match.group(1)) if match else None
    if found is None:
        return not_found_page(req.path)
    if found["kind"] == "series":
        return series_page(found, req.path, sv)
    if found["kind"] == "package":
        return package_page(found, req.path, sv)
    return episode_page(found, req.path, sv)


# ---------------------------------------------------------------- episode lists

def episode_card(episode):
    date = published(episode)
    status = {"type": "ondemandStatus", "rawType": "status", "raw": "current", "formatted": "Katsottavissa"}
    media = "AudioObject" if media_kind(episode) == "audio" else "VideoObject"
    return {"type": "card", "presentation": "episodeCard", "title": episode["title"],
            "description": episode_description(episode),
            "pointer": {"type": "program", "uri": "yleareena://items/" + episode["id"]},
            "labels": [{"type": "duration", "rawType": "duration", "raw": iso_duration(episode["duration"]),
                        "formatted": "%d min" % round(episode["duration"] / 60)},
                       {"type": "generic", "rawType": "broadcastDate", "raw": episode["published"],
                        "formatted": "%d.%d.%d" % (date.day, date.month, date.year)}, status],
            "publicationEvent": [{"type": "firstRun", "start": episode["published"]},
                                 {"type": "ondemand", "start": episode["published"], "media": {"type": media}}],
            "cards": [{"labels": [status]}]}


def package_card(episode):
    card = episode_card(episode)
    date = published(episode)
    card.update(title=episode["series"]["title"], description=episode["title"], presentation="packageCard")
    card["labels"] = [card["labels"][0],
                      {"type": "releaseDate", "rawType": "date", "raw": "%d.%d.%d %s" % (date.day, date.month, date.year, date.strftime("%H:%M:%S")),
                       "formatted": card["labels"][1]["formatted"]},
                      {"type": "mediaType", "rawType": "string", "raw": media_kind(episode)},
                      {"type": "itemId", "rawType": "string", "raw": episode["id"]}]
    return card


def content_list(req):
    found = lookup(list_of_token(req.query.get("token", "")) or "")
    if found is None or found["kind"] == "episode":
        return common.reply_json({"error": {"code": 400, "message": "invalid token"}}, 400)
    everything = programmes()
    if found["kind"] == "package":
        cards, template = [package_card(everything[i]) for i in found["items"] if i in everything], "default"
    else:
        seasons = found.get("seasons") or [{"id": None, "episodes": found.get("episodes", [])}]
        wanted = req.query.get("path.season")
        cards = [episode_card(everything[e["id"]]) for s in seasons if not wanted or s["id"] == wanted for e in s["episodes"]]
        template = "episodes"
    offset, limit = int(req.query.get("offset") or 0), int(req.query.get("limit") or 10)
    return common.reply_json({"apiVersion": "1.0", "meta": {"offset": offset, "limit": limit, "count": len(cards),
                                                            "cardOptionsTemplate": template},
                              "data": cards[offset:offset + limit]})


# ---------------------------------------------------------------- player preview

def preview(req):
    match = re.fullmatch(r"/v1/preview/(\d+-\d+)\.json", req.path)
    episode = lookup(match.group(1)) if match else None
    if episode is None:
        return common.reply_json({"meta": {"id": match.group(1) if match else None},
                                  "notifications": [{"code": 404, "message": "Content not found"}]}, 404)
    sv = req.query.get("language") == "swe"
    both = lambda key, item: {"fin": item[key], "swe": item.get(key + "_sv") or item[key]}
    if episode["kind"] != "episode":
        # a series or package: its own title as the series, and no media
        cover = {"title": both("title", episode), "description": both("description", episode),
                 "series": {"id": episode["id"], "title": both("title", episode)},
                 "image": {"id": "13-" + episode["id"], "available": True}}
        if episode.get("type"):
            cover["content_type"] = "AudioObject" if episode["type"] == "podcast" else "VideoObject"
        return common.reply_json({"meta": {"id": episode["id"], "language": "swe" if sv else "fin"},
                                  "data": {"ongoing_ondemand": cover}})
    series = episode["series"]
    audio = media_kind(episode) == "audio"
    if episode.get("stream") == "akamai":
        media_id, manifest = "6-" + episode["id"].split("-")[1], "https://yletv.akamaized.net/hls/vod/%s/master.m3u8" % episode["id"]
    else:
        media_id = ("55-" if audio else "29-") + entry_id(episode)
        manifest = KALTURA + entry_id(episode) + "/format/applehttp/protocol/https/a.m3u8"
    subtitles = []
    for lang in episode.get("subtitles", []):
        uri = "https://yletv.akamaized.net/subtitles/%s/%s.srt" % (episode["id"], lang)
        # the preview API gives subtitles in two forms: lang/type and language/kind
        subtitles.append({"uri": uri, "lang": lang, "type": "translation"} if lang == "fi"
                         else {"uri": uri, "language": {"sv": "swe", "en": "eng"}.get(lang, lang), "kind": "translation"})
    ondemand = {
        "content_type": "AudioObject" if audio else "VideoObject",
        "title": both("title", episode),
        "description": {"fin": episode_description(episode), "swe": episode_description(episode, True)},
        "series": {"id": series["id"], "title": both("title", series)},
        "episode_number": episode["number"],
        "content_rating": {"age_restriction": series.get("age", 0)},
        "image": {"id": "13-" + episode["id"], "available": True},
        "start_time": episode["published"],
        "is_content_protected": False,
        "media_id": media_id,
        "manifest_url": manifest,
        "duration": {"duration_in_seconds": episode["duration"]},
        "subtitles": subtitles,
        "region": "World",
    }
    return common.reply_json({"meta": {"id": episode["id"], "language": "swe" if sv else "fin"},
                              "data": {"ongoing_ondemand": ondemand}})


# ---------------------------------------------------------------- search

def search(req):
    if req.path != "/v1/search":
        return common.not_found()
    sv = req.query.get("language") == "sv"
    words = [w for w in req.query.get("query", "").lower().split() if w]
    host = "https://arenan.yle.fi/" if sv else "https://areena.yle.fi/"
    hits = []
    for item in programmes().values():
        if item["kind"] == "package":
            continue
        if item["kind"] == "series":
            headline, lead = text(item, "title", sv), text(item, "description", sv)
            creative = ("Radio" if item["type"] == "podcast" else "TV") + "Series"
        else:
            headline, lead = text(item["series"], "title", sv) + ": " + text(item, "title", sv), episode_description(item, sv)
            creative = ("Radio" if item["series"]["type"] == "podcast" else "TV") + "Program"
        if not words or any(w in (headline + " " + lead).lower() for w in words):
            hits.append({"type": "areena", "headline": headline, "lead": lead, "creativetype": creative,
                         "url": {"full": host + item["id"], "short": host + item["id"]}})
    offset, limit = int(req.query.get("offset") or 0), int(req.query.get("limit") or 10)
    return common.reply_json({"meta": {"count": len(hits), "offset": offset, "limit": limit},
                              "data": hits[offset:offset + limit]})


def examples():
    """Lines naming the catalog's Areena addresses to try in flickfetch."""
    lines = []
    for item in programmes().values():
        if item["kind"] == "episode":
            what = "%s, %s" % (item["series"]["title"], item["title"])
            path = ("podcastit/" if item["series"]["type"] == "podcast" else "") + item["id"]
        else:
            what = "%s (%s: all episodes)" % (item["title"], "package" if item["kind"] == "package" else item["type"] + " series")
            path = ("tv/ohjelmat/" if item["kind"] == "package" else "podcastit/" if item.get("type") == "podcast" else "") + item["id"]
        lines.append("https://areena.yle.fi/%s  %s" % (path, what))
    return lines + ["areenatv: karhu  (Areena search; areenaradio:, areenaswe: … likewise)"]


def handle(req):
    if req.host == "areena.api.yle.fi":
        return content_list(req) if req.path == "/v1/ui/content/list" else common.not_found()
    if req.host == "player.api.yle.fi":
        return preview(req)
    if req.host == "yle-fi-search.api.yle.fi":
        return search(req)
    return site(req)
