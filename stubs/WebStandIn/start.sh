#!/usr/bin/env bash
# Starts the web stand-in (built by `dotnet build stubs/WebStandIn/WebStandIn.csproj`) in the background,
# makes Mono trust its CA for this user, points www.bing.com at 127.0.0.1 in /etc/hosts, and prints the
# proxy settings for the programs. `start.sh stop` stops it. Settings (environment):
#   WEBSTANDIN_PORT (8899), WEBSTANDIN_DATA (stubs/WebStandIn/data), WEBSTANDIN_STATE (stubs/WebStandIn/state:
#   the CA, host certificates, log and pid file).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=${WEBSTANDIN_PORT:-8899}
data=${WEBSTANDIN_DATA:-$here/data}
state=${WEBSTANDIN_STATE:-$here/state}
pidfile=$state/$port.pid
if [ "${1:-}" = stop ]; then
    [ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null; rm -f "$pidfile"; exit 0
fi
mkdir -p "$data" "$state"
if [ ! -f "$state/ca.pem" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=WebStandIn local CA" \
        -keyout "$state/ca.key" -out "$state/ca.pem" 2>/dev/null
fi
cert-sync --quiet --user "$state/ca.pem" >/dev/null
if ! grep -Eq '^127\.0\.0\.1[[:space:]].*\bwww\.bing\.com\b' /etc/hosts; then
    echo "127.0.0.1 www.bing.com" >> /etc/hosts || echo "could not add www.bing.com to /etc/hosts (not root?)" >&2
fi
if [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then
    echo "export http_proxy=http://127.0.0.1:$port https_proxy=http://127.0.0.1:$port"; exit 0  # already running
fi
nohup mono "$here/bin/Debug/net48/WebStandIn.exe" "$port" "$data" "$state" >> "$state/$port.log" 2>&1 &
echo $! > "$pidfile"
for _ in $(seq 50); do (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
kill -0 "$(cat "$pidfile")" 2>/dev/null || { echo "WebStandIn did not start; see $state/$port.log" >&2; exit 1; }
echo "export http_proxy=http://127.0.0.1:$port https_proxy=http://127.0.0.1:$port"
