#!/usr/bin/env bash
# Stand-in for the Windows time zone database: the program asks TimeZoneInfo.FindSystemTimeZoneById for
# Windows names ("Pacific Standard Time"), which Mono on Linux looks up as files in the zoneinfo folder.
# This makes a folder DIR holding the system's zoneinfo plus one link per Windows name, to an Olson zone of
# that name in app_docs/TimeZones.xml; point Mono at it with `export TZDIR=DIR`.
set -eu
dir=${1:?usage: make.sh DIR}
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$dir"
for f in /usr/share/zoneinfo/*; do ln -sfn "$f" "$dir/"; done
sed -nE 's/.*ZoneName_Olson="([^"]*)".*ZoneName_Windows="([^"]*)".*/\2|\1/p' "$here/../../EarthAlerts/app_docs/TimeZones.xml" |
while IFS='|' read -r windows olson; do
    target=/usr/share/zoneinfo/${olson// /_}
    [ -e "$dir/$windows" ] || [ ! -f "$target" ] || ln -s "$target" "$dir/$windows"
done
