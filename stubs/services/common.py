# Service stand-in: helpers shared by the handler modules (catalog, media made with ffmpeg, replies).
import json, mimetypes, os, subprocess

STUBS = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
CACHE = os.path.join(STUBS, ".cache")
MEDIA = os.path.join(CACHE, "media")


def catalog():
    """The programmes every handler answers from (stubs/catalog.json), read anew on each call."""
    with open(os.path.join(STUBS, "catalog.json"), encoding="utf-8") as f:
        return json.load(f)


def ensure_media():
    """Makes the HLS media once with ffmpeg: MEDIA/video (H.264 + AAC) and MEDIA/audio (AAC),
    each an index.m3u8 with 2-second segments, and MEDIA/audio.mp3."""
    jobs = {
        "video/index.m3u8": ["-f", "lavfi", "-i", "testsrc=duration=6:size=320x240:rate=10",
                             "-f", "lavfi", "-i", "sine=duration=6", "-c:v", "libx264", "-pix_fmt", "yuv420p",
                             "-c:a", "aac", "-g", "10", "-f", "hls", "-hls_time", "2", "-hls_list_size", "0"],
        "audio/index.m3u8": ["-f", "lavfi", "-i", "sine=duration=6", "-c:a", "aac",
                             "-f", "hls", "-hls_time", "2", "-hls_list_size", "0"],
        "audio.mp3": ["-f", "lavfi", "-i", "sine=duration=6", "-c:a", "libmp3lame"],
    }
    for target, args in jobs.items():
        path = os.path.join(MEDIA, target)
        if os.path.exists(path):
            continue
        os.makedirs(os.path.dirname(path), exist_ok=True)
        subprocess.run(["ffmpeg", "-y", "-loglevel", "error", *args, path], check=True)


def media_file(relative):
    """A file of the made media, or None when it doesn't exist (or leaves the media folder)."""
    path = os.path.normpath(os.path.join(MEDIA, relative))
    if not path.startswith(MEDIA + os.sep) or not os.path.isfile(path):
        return None
    return path


def reply_file(path):
    if path is None or not os.path.isfile(path):
        return not_found()
    ctype = {".m3u8": "application/vnd.apple.mpegurl", ".ts": "video/mp2t"}.get(
        os.path.splitext(path)[1], mimetypes.guess_type(path)[0] or "application/octet-stream")
    with open(path, "rb") as f:
        return 200, ctype, f.read()


def reply_json(obj, status=200):
    return status, "application/json; charset=utf-8", json.dumps(obj, ensure_ascii=False).encode("utf-8")


def reply_text(text, ctype="text/html; charset=utf-8", status=200):
    return status, ctype, text.encode("utf-8")


def not_found():
    return reply_text("<html><body><h1>404 Not Found</h1></body></html>", status=404)
