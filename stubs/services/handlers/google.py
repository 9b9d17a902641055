# Service stand-in: www.google.com, which flickfetch asks only to see that the network answers.
import common

HOSTS = ["www.google.com", "google.com"]


def handle(req):
    if req.path != "/":
        return common.not_found()
    return common.reply_text("<html><head><title>Google</title></head><body></body></html>")
