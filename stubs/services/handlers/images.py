# Service stand-in for Yle's picture service images.cdn.yle.fi: /image/upload/[w_<width>/]<image id>.jpg for
# the Areena catalog's programmes (image id "13-" + programme id), a 16:9 JPEG of one colour per programme
# made with ffmpeg on first request.
import hashlib, os, re, subprocess
from handlers import areena
import common

HOSTS = ["images.cdn.yle.fi"]


def handle(req):
    match = re.fullmatch(r"/image/upload/(?:w_(\d+)/)?13-(\d+-\d+)\.jpg", req.path)
    if not match or areena.lookup(match.group(2)) is None:
        return common.not_found()
    width = min(int(match.group(1) or 640), 1920) // 2 * 2
    path = os.path.join(common.MEDIA, "images", "%s-%d.jpg" % (match.group(2), width))
    if not os.path.exists(path):
        os.makedirs(os.path.dirname(path), exist_ok=True)
        colour = hashlib.md5(match.group(2).encode()).hexdigest()[:6]
        subprocess.run(["ffmpeg", "-y", "-loglevel", "error", "-f", "lavfi", "-i",
                        "color=c=0x%s:s=%dx%d" % (colour, width, width * 9 // 16 // 2 * 2), "-frames:v", "1", path], check=True)
    return common.reply_file(path)
