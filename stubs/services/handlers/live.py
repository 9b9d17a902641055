# Service stand-in for Yle's streaming hosts: the live TV channels (yletv.akamaized.net) and live radio
# channels (yleradiolive.akamaized.net) of the "live" section of stubs/catalog.json as rolling HLS
# playlists, and on yletv.akamaized.net also the HLS of Areena episodes not played from Kaltura
# (/hls/vod/<id>/…) and the episodes' subtitle files (/subtitles/<id>/<lang>.srt).
import re, subprocess, time
from handlers import areena
import common

HOSTS = ["yletv.akamaized.net", "yleradiolive.akamaized.net"]
START = time.time()
WINDOW = 3          # segments in a live playlist
VOD_HEIGHTS = [360, 720, 1080]


def channel(req):
    """The catalog's live channel whose address is the folder of the asked path, and the rest of the path."""
    for item in common.catalog().get("live", {}).get("tv", []) + common.catalog().get("live", {}).get("radio", []):
        base = re.sub(r"^https://[^/]+", "", item["url"].rsplit("/", 1)[0]) + "/"
        if item["url"].startswith("https://" + req.host + "/") and req.path.startswith(base):
            return item, base, req.path[len(base):]
    return None, None, None


def base_segments(kind):
    """(file, duration) of the made media of a kind ("video" or "audio")."""
    with open(common.media_file(kind + "/index.m3u8"), encoding="utf-8") as f:
        return [(name, float(d)) for d, name in re.findall(r"#EXTINF:([\d.]+),\s*\n(\S+)", f.read())]


def live_playlist(kind, prefix):
    """A rolling media playlist: the made media repeated for ever, its sequence numbers following the clock."""
    segments = base_segments(kind)
    cycle = sum(d for _, d in segments)
    now_seq = int((time.time() - START) / (cycle / len(segments))) + WINDOW
    first = now_seq - WINDOW + 1
    lines = ["#EXTM3U", "#EXT-X-VERSION:3", "#EXT-X-TARGETDURATION:%d" % max(round(d + 0.5) for _, d in segments),
             "#EXT-X-MEDIA-SEQUENCE:%d" % first]
    for seq in range(first, now_seq + 1):
        lines += ["#EXTINF:%.6f," % segments[seq % len(segments)][1], "%sseg%d.ts" % (prefix, seq)]
    return 200, "application/vnd.apple.mpegurl", ("\n".join(lines) + "\n").encode()


def live_segment(kind, seq):
    """Segment seq: the made media's segment seq % n, its timestamps moved on so they keep rising."""
    segments = base_segments(kind)
    name, _ = segments[seq % len(segments)]
    offset = (seq // len(segments)) * sum(d for _, d in segments) + sum(d for _, d in segments[:seq % len(segments)])
    data = subprocess.run(["ffmpeg", "-loglevel", "error", "-i", common.media_file(kind + "/" + name), "-c", "copy",
                           "-output_ts_offset", "%.3f" % offset, "-f", "mpegts", "-"], capture_output=True, check=True).stdout
    return 200, "video/mp2t", data


def live(req):
    item, base, rest = channel(req)
    if item is None:
        return common.not_found()
    kind = "video" if req.host == "yletv.akamaized.net" else "audio"
    master = item["url"].rsplit("/", 1)[1]
    if rest == master:
        if kind == "video":
            lines = ["#EXTM3U", '#EXT-X-STREAM-INF:BANDWIDTH=1200000,RESOLUTION=640x360,CODECS="avc1.42c00d,mp4a.40.2"', "360/index.m3u8",
                     '#EXT-X-STREAM-INF:BANDWIDTH=3000000,RESOLUTION=1280x720,CODECS="avc1.42c00d,mp4a.40.2"', "720/index.m3u8"]
        else:
            lines = ["#EXTM3U", '#EXT-X-STREAM-INF:BANDWIDTH=128000,CODECS="mp4a.40.2"', "128/index.m3u8"]
        return 200, "application/vnd.apple.mpegurl", ("\n".join(lines) + "\n").encode()
    match = re.fullmatch(r"(\d+)/(?:index\.m3u8|seg(\d+)\.ts)", rest)
    if not match or match.group(1) not in (["360", "720"] if kind == "video" else ["128"]):
        return common.not_found()
    return live_segment(kind, int(match.group(2))) if match.group(2) else live_playlist(kind, "")


def vod(req):
    match = re.fullmatch(r"/hls/vod/(\d+-\d+)/(master\.m3u8|(\d+)/([\w.]+))", req.path)
    episode = areena.lookup(match.group(1)) if match else None
    if episode is None or episode["kind"] != "episode" or episode.get("stream") != "akamai":
        return common.not_found()
    if match.group(2) == "master.m3u8":
        lines = ["#EXTM3U"]
        for height in VOD_HEIGHTS:
            lines += ['#EXT-X-STREAM-INF:BANDWIDTH=%d,RESOLUTION=%dx%d,CODECS="avc1.42c00d,mp4a.40.2"' % (height * 5000, height * 16 // 9, height),
                      "%d/index.m3u8" % height]
        return 200, "application/vnd.apple.mpegurl", ("\n".join(lines) + "\n").encode()
    if int(match.group(3)) not in VOD_HEIGHTS:
        return common.not_found()
    return common.reply_file(common.media_file("video/" + match.group(4)))


def subtitles(req):
    match = re.fullmatch(r"/subtitles/(\d+-\d+)/(\w+)\.srt", req.path)
    episode = areena.lookup(match.group(1)) if match else None
    if episode is None or episode["kind"] != "episode" or match.group(2) not in episode.get("subtitles", []):
        return common.not_found()
    sv = match.group(2) == "sv"
    srt = "1\n00:00:00,500 --> 00:00:02,500\n%s\n\n2\n00:00:03,000 --> 00:00:05,500\n%s\n" % (
        areena.text(episode, "title", sv), areena.text(episode, "description", sv))
    return common.reply_text(srt, "application/x-subrip; charset=utf-8")


def handle(req):
    if req.host == "yletv.akamaized.net" and req.path.startswith("/hls/vod/"):
        return vod(req)
    if req.host == "yletv.akamaized.net" and req.path.startswith("/subtitles/"):
        return subtitles(req)
    return live(req)
