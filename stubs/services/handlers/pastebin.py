# Service stand-in: pastebin.com/KhTJVE4b, the paste FlickFetch falls back to when its update server
# can't be reached. The page holds [ffverinfo], [ffver], [md5_ff], [ffnews], [ffaddr] and [ffserver]
# sections, computed like the update server's own answers (handlers/appserver.py), each line in
# pastebin's numbered-list markup (<li class="li1"><div class="de1">…</div></li>, &nbsp; for an empty line).
import html
import common
from . import appserver

HOSTS = ["pastebin.com"]
PASTE = "/KhTJVE4b"
HOMEPAGE = "https://www.appserver.example/flickfetch/"
SERVER = "https://www.appserver.example/"


def sections():
    values = [(name, appserver.nfo(name)) for name in ("ffverinfo", "ffver", "md5_ff", "ffnews")]
    lines = []
    for name, text in values + [("ffaddr", HOMEPAGE), ("ffserver", SERVER)]:
        lines += ["[%s]" % name] + (text or "").splitlines() + ["[/%s]" % name, ""]
    return lines


def handle(req):
    if req.path != PASTE:
        return common.not_found()
    items = []
    for number, line in enumerate(sections()):
        kind = number % 2 + 1
        items.append('<li class="li%d"><div class="de%d">%s</div></li>' % (kind, kind, html.escape(line, False) or "&nbsp;"))
    page = ('<!DOCTYPE html>\n<html><head><title>FlickFetch - Pastebin.com</title></head><body>\n'
            '<div class="source text"><ol class="text">\n%s\n</ol></div>\n</body></html>' % "\n".join(items))
    return common.reply_text(page)
