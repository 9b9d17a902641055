#!/usr/bin/env bash
# Starts flickfetch.exe (bin/) with the service stand-in and lists the catalog's addresses to try.
stubs=$(cd "$(dirname "$0")" && pwd)
python3 "$stubs/services/examples.py"
exec "$stubs/with-standins.sh" xvfb-run -a -s "-screen 0 1280x1024x24" mono "$stubs/../bin/flickfetch.exe" "$@"
