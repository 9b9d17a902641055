# Service stand-in: www.appserver.example, the FlickFetch update server. It presents a folder of real
# program files (APPSERVER_RELEASE, default the built bin/) as a release one version above the
# files' own ProductVersion: nfo/ffver, nfo/ffverinfo (that head over appserver/ffverinfo.txt),
# nfo/md5_ff and nfo/md5_dl ("name|MD5" lines, computed from the files at each request), other
# nfo/<name> from appserver/<name>.txt, and app/<file name with its last letter replaced by _>.
# APPSERVER_VERSION=x.y.z presents that version instead; APPSERVER_DOWN=1 makes the host unreachable
# (502), as when the server is gone.
import datetime, hashlib, os
import common

HOSTS = ["www.appserver.example"]
NOTES = os.path.join(os.path.dirname(os.path.dirname(os.path.abspath(__file__))), "appserver")
DOWNLOADERS = ["ffmpeg.exe", "hdsdump.exe", "rtmpdump.exe", "ylelive.exe"]
PROGRAM_EXTENSIONS = (".exe", ".dll", ".config", ".so")


def release():
    return os.environ.get("APPSERVER_RELEASE") or os.path.join(os.path.dirname(common.STUBS), "bin")


def files(downloaders):
    """The release's file names of one list: the downloaders (md5_dl) or the program files (md5_ff)."""
    folder = release()
    names = sorted(n for n in os.listdir(folder) if os.path.isfile(os.path.join(folder, n)))
    if downloaders:
        return [n for n in names if n in DOWNLOADERS]
    return [n for n in names if n not in DOWNLOADERS and n.lower().endswith(PROGRAM_EXTENSIONS)]


def md5_list(downloaders):
    lines = []
    for name in files(downloaders):
        with open(os.path.join(release(), name), "rb") as f:
            lines.append(name + "|" + hashlib.md5(f.read()).hexdigest().upper())
    return "\r\n".join(lines)


def product_version(path):
    """The ProductVersion string of a .exe's version resource (UTF-16, after its key, 32-bit aligned)."""
    with open(path, "rb") as f:
        data = f.read()
    start = data.find("ProductVersion\0".encode("utf-16-le"))
    if start < 0:
        return None
    start += len("ProductVersion\0") * 2
    start += -start % 4
    end = start
    while data[end:end + 2] != b"\0\0":
        end += 2
    return data[start:end].decode("utf-16-le")


def version():
    """One above the release's own version (its last number raised by one), or APPSERVER_VERSION."""
    if os.environ.get("APPSERVER_VERSION"):
        return os.environ["APPSERVER_VERSION"]
    for name in ("flickfetch.exe", "update.exe"):
        path = os.path.join(release(), name)
        if os.path.isfile(path):
            parts = product_version(path).split(".")
            return ".".join(parts[:-1] + [str(int(parts[-1]) + 1)])
    return None


def history():
    """The version head (with the date of the release's newest file) over the release notes."""
    newest = max(os.path.getmtime(os.path.join(release(), n)) for n in files(False) + files(True))
    head = "v%s (%s)" % (version(), datetime.date.fromtimestamp(newest).strftime("%d.%m.%Y"))
    return "\r\n".join([head] + notes("ffverinfo").splitlines())


def notes(name):
    path = os.path.join(NOTES, name + ".txt")
    if not os.path.isfile(path):
        return None
    with open(path, encoding="utf-8") as f:
        return f.read().rstrip("\n")


def nfo(name):
    """The text of nfo/<name>, or None for a name the server doesn't have."""
    if name == "ffver":
        return version()
    if name == "ffverinfo":
        return history()
    if name in ("md5_ff", "md5_dl"):
        return md5_list(name == "md5_dl")
    text = notes(name)
    return None if text is None else "\r\n".join(text.splitlines())


def handle(req):
    if os.environ.get("APPSERVER_DOWN"):
        return common.reply_text(req.host + " is unreachable", "text/plain", 502)
    folder, _, name = req.path.lstrip("/").partition("/")
    if folder == "nfo" and "/" not in name:
        text = nfo(name)
        if text is not None:
            return common.reply_text(text, "text/plain; charset=utf-8")
    if folder == "etc" and name == "bug" and req.method == "POST":
        # The reports the bug window sends are kept in stubs/.cache/bug-reports.txt.
        with open(os.path.join(common.CACHE, "bug-reports.txt"), "ab") as f:
            f.write(req.body + b"\n")
        return common.reply_text("OK", "text/plain")
    if folder == "app":
        for listed in files(False) + files(True):
            if listed[:-1] + "_" == name:
                return common.reply_file(os.path.join(release(), listed))
    return common.not_found()
