#!/usr/bin/env bash
# Starts flickfetch.exe (bin/) with the service stand-in and lists the catalog's addresses to try.
stubs=$(cd "$(dirname "$0")" && pwd)
python3 "$stubs/services/examples.py"
# Mono names a process after its runtime file, so flickfetch runs through a copy of that file named
# flickfetch: download.exe looks for flickfetch by that name. The copy stays outside bin/: update.exe
# closes each process of that name whose file is in its own folder, download.exe and itself included.
runtime=$(readlink -f "$(command -v mono)")
mkdir -p "$stubs/.cache"
if [ ! -e "$stubs/.cache/flickfetch" ] || [ "$runtime" -nt "$stubs/.cache/flickfetch" ]; then
    cp -p "$runtime" "$stubs/.cache/flickfetch"
fi
exec "$stubs/with-standins.sh" xvfb-run -a -s "-screen 0 1280x1024x24" "$stubs/.cache/flickfetch" "$stubs/../bin/flickfetch.exe" "$@"
