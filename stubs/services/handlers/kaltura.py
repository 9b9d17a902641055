# Service stand-in for Kaltura (cdnapisec.kaltura.com), the video platform Yle Areena plays from: the API's
# playback context with the entry's flavour list (multirequest), the playManifest HLS for chosen flavours,
# and the HLS media itself. Entries are the Areena catalog's episodes ("1-4100011" ↔ entry "1_4100011"):
# video flavours for TV, MP3 audio flavours for podcasts.
import json, os, re, subprocess
from handlers import areena
import common

HOSTS = ["cdnapisec.kaltura.com"]
BASE = "https://cdnapisec.kaltura.com"
VIDEO = [(360, 800, True), (576, 1500, True), (720, 2500, True), (720, 3500, True), (1080, 5000, True), (1080, 9000, False)]
AUDIO = [(0, 64, True), (0, 128, True)]
MP3_HLS = "audio-mp3/index.m3u8"


def ensure_mp3_hls():
    """MP3 in HLS (audio flavours are MP3, so a radio download can copy them into an .mp3 file)."""
    path = os.path.join(common.MEDIA, MP3_HLS)
    if not os.path.exists(path):
        os.makedirs(os.path.dirname(path), exist_ok=True)
        subprocess.run(["ffmpeg", "-y", "-loglevel", "error", "-f", "lavfi", "-i", "sine=duration=6", "-c:a", "libmp3lame",
                        "-f", "hls", "-hls_time", "2", "-hls_list_size", "0", path], check=True)


ensure_mp3_hls()


def flavours(episode):
    """(flavour id, height, bitrate, isWeb) of an entry: the id is the entry id and the flavour's number."""
    entry = areena.entry_id(episode)
    table = AUDIO if areena.media_kind(episode) == "audio" else VIDEO
    return [("%s_f%d" % (entry, i), height, bitrate, web) for i, (height, bitrate, web) in enumerate(table)]


def flavour_asset(episode, flavour):
    fid, height, bitrate, web = flavour
    audio = height == 0
    return {"flavorParamsId": 487000 + int(fid.rsplit("f", 1)[1]), "width": height * 16 // 9, "height": height,
            "bitrate": bitrate, "frameRate": 0 if audio else 25, "isOriginal": not web, "isWeb": web,
            "containerFormat": "mp3" if audio else "isom", "videoCodecId": "" if audio else "avc1",
            "status": 2, "language": "Finnish", "id": fid, "entryId": areena.entry_id(episode),
            "size": bitrate * episode["duration"] // 8, "tags": ("audio,web" if audio else "mobile,web,mbr,iso") if web else "source",
            "fileExt": "mp3" if audio else "mp4", "description": "", "objectType": "KalturaFlavorAsset"}


def multirequest(req):
    """The answer to startWidgetSession + baseEntry.getPlaybackContext, pretty-printed like the real API."""
    params = dict(req.query)
    if req.method == "POST" and req.body:
        try:
            params.update({"%s:%s" % (k, sk): sv for k, v in json.loads(req.body).items() if isinstance(v, dict)
                           for sk, sv in v.items() if isinstance(sv, str)})
        except ValueError:
            pass
    widget = params.get("1:widgetId", "_0")
    results = [{"partnerId": widget.lstrip("_"), "ks": "standin-widget-session-" + widget.lstrip("_"), "userId": 0,
                "objectType": "KalturaStartWidgetSessionResponse"}]
    entry = params.get("2:entryId", "")
    episode = areena.episode_for_entry(entry)
    if episode is None:
        results.append({"code": "ENTRY_ID_NOT_FOUND", "message": 'Entry id "%s" not found' % entry,
                        "objectType": "KalturaAPIException", "args": {"ENTRY_ID": entry}})
    else:
        assets = [flavour_asset(episode, f) for f in flavours(episode)]
        web = ",".join(a["id"] for a in assets if a["isWeb"])
        results.append({"sources": [{"deliveryProfileId": 14451, "format": "applehttp", "protocols": "http,https",
                                     "flavorIds": web, "url": manifest_url(entry, web), "drm": [],
                                     "objectType": "KalturaPlaybackSource"}],
                        "playbackCaptions": [], "flavorAssets": assets, "actions": [], "messages": [],
                        "objectType": "KalturaPlaybackContext"})
    return 200, "application/json", json.dumps(results, indent=2, ensure_ascii=False).encode("utf-8")


def manifest_url(entry, flavour_ids):
    return "%s/p/0/sp/0/playManifest/entryId/%s/flavorIds/%s/format/applehttp/protocol/https/a.m3u8" % (BASE, entry, flavour_ids)


def play_manifest(req):
    """A master playlist of the asked flavours (all web flavours if none are named)."""
    match = re.search(r"/playManifest/entryId/([^/]+)(?:/flavorIds/([^/]+))?/", req.path)
    episode = areena.episode_for_entry(match.group(1)) if match else None
    if episode is None:
        return common.not_found()
    known = {f[0]: f for f in flavours(episode)}
    wanted = match.group(2).split(",") if match.group(2) else [f for f in known if known[f][3]]
    if not all(f in known for f in wanted):
        return common.not_found()
    lines = ["#EXTM3U"]
    for fid in wanted:
        _, height, bitrate, _ = known[fid]
        if height:
            lines.append('#EXT-X-STREAM-INF:BANDWIDTH=%d,RESOLUTION=%dx%d,CODECS="avc1.42c00d,mp4a.40.2"' % (bitrate * 1000, height * 16 // 9, height))
        else:
            lines.append('#EXT-X-STREAM-INF:BANDWIDTH=%d,CODECS="mp4a.40.34"' % (bitrate * 1000))
        lines.append("%s/hls/%s/%s/index.m3u8" % (BASE, match.group(1), fid))
    return 200, "application/vnd.apple.mpegurl", ("\n".join(lines) + "\n").encode()


def media(req):
    """/hls/<entry>/<flavour>/<file>: the made media of the flavour's kind."""
    match = re.fullmatch(r"/hls/([^/]+)/([^/]+)/([\w.]+)", req.path)
    episode = areena.episode_for_entry(match.group(1)) if match else None
    if episode is None or match.group(2) not in {f[0] for f in flavours(episode)}:
        return common.not_found()
    folder = "audio-mp3" if areena.media_kind(episode) == "audio" else "video"
    return common.reply_file(common.media_file(folder + "/" + match.group(3)))


def handle(req):
    if req.path.startswith("/api_v3/service/multirequest") or req.path.startswith("/api_v3/index.php"):
        return multirequest(req)
    if "/playManifest/" in req.path:
        return play_manifest(req)
    if req.path.startswith("/hls/"):
        return media(req)
    return common.not_found()
