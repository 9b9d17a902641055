#!/usr/bin/env bash
# Runs a command with the service stand-in (services/proxy.py) on this machine: starts the proxy on a
# free local port, has Mono trust its CA, points the lowercase proxy variables at it, runs the
# command and stops the proxy. Example: stubs/with-standins.sh xvfb-run -a mono bin/update.exe en
set -u
stubs=$(cd "$(dirname "$0")" && pwd)
ready=$(mktemp)
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
rm -f "$ready"
python3 "$stubs/services/proxy.py" --port "$port" --ready "$ready" &
proxy=$!
trap 'kill $proxy 2>/dev/null' EXIT
for _ in $(seq 1 600); do
    [ -s "$ready" ] && break
    kill -0 $proxy 2>/dev/null || { echo "the service stand-in did not start" >&2; exit 1; }
    sleep 0.1
done
rm -f "$ready"
cert-sync --quiet --user "$stubs/.cache/ca.crt" >/dev/null
export http_proxy="http://127.0.0.1:$port" https_proxy="http://127.0.0.1:$port" no_proxy=""
export MONO_IOMAP=all
"$@"
