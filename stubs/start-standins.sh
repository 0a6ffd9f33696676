#!/usr/bin/env bash
# Starts the stand-ins for the printers and servers the program talks to, on loopback, in the
# background, for a working folder; writes their PIDs to <workdir>/standins.pids.
#   stubs/start-standins.sh <workdir>         start all
#   stubs/start-standins.sh stop <workdir>    stop the ones listed in <workdir>/standins.pids
# Stand-ins (settings by environment):
#   printer     127.0.0.1:${PRINTER_PORT:-9900}  model ${PRINTER_MODEL:-aplink} (aplink|mr2|tjx|hr),
#               ${PRINTER_HEADS:-1} heads, folder <workdir>/printer (also its FTP root)
#   printer FTP 127.0.0.1:21    pyftpdlib, accounts from stubs/data/ftp-users.txt
#   repository  127.0.0.1:${REPOSITORY_PORT:-9100}  (REPOSITORY setting "127.0.0.1;9100;<name>")
#   HR render   127.0.0.1:9901
#   update web  127.0.0.2:80 (python3 -m http.server) and its FTP 127.0.0.2:21, over <workdir>/www;
#               /etc/hosts gets "127.0.0.2 updates.example downloads.example updates.vendor.example"
#               (its own loopback address, because the printer FTP holds 127.0.0.1:21 and both
#               are logged in to with the same account)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
PY=/usr/bin/python3

if [ "${1:-}" = "stop" ]; then
  w="$(cd "${2:?workdir}" && pwd)"
  if [ -f "$w/standins.pids" ]; then
    while read -r pid name; do kill "$pid" 2>/dev/null && echo "stopped $name ($pid)" || true; done < "$w/standins.pids"
    rm -f "$w/standins.pids"
  fi
  exit 0
fi

w="${1:?usage: start-standins.sh <workdir> | stop <workdir>}"
mkdir -p "$w"; w="$(cd "$w" && pwd)"
[ -f "$w/standins.pids" ] && "$0" stop "$w"
exe="$(ls "$here"/BRIRITOR.Devices/bin/*/net48/BRIRITOR.Devices.exe 2>/dev/null | head -1 || true)"
if [ -z "$exe" ]; then
  dotnet build "$here/BRIRITOR.Devices/BRIRITOR.Devices.csproj" -clp:ErrorsOnly >/dev/null
  exe="$(ls "$here"/BRIRITOR.Devices/bin/*/net48/BRIRITOR.Devices.exe | head -1)"
fi

mkdir -p "$w/printer" "$w/repository" "$w/render" "$w/www/TEST" "$w/logs"
cp -r "$here/www/." "$w/www/"
cp -r "$here/www/UPDATE" "$here/www/ubsdesigner.txt" "$w/www/TEST/"
# A 1x1 GIF for each advertising image named in publicityLink.txt.
cut -d= -f1 "$w/www/ADVERTISING/publicityLink.txt" | while read -r img; do
  [ -n "$img" ] && echo 'R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==' | base64 -d > "$w/www/ADVERTISING/$img.gif"
done
[ -f "$w/printers.xml" ] || cp "$here/data/printers.xml" "$w/printers.xml"

hostsline="127.0.0.2 updates.example downloads.example updates.vendor.example"
if ! grep -q "updates.vendor.example" /etc/hosts 2>/dev/null; then
  if [ -w /etc/hosts ]; then echo "$hostsline" >> /etc/hosts; else echo "warning: cannot add to /etc/hosts: $hostsline" >&2; fi
fi

pids="$w/standins.pids"; : > "$pids"
start() { # name, command...
  local name="$1"; shift
  "$@" > "$w/logs/$name.log" 2>&1 &
  echo "$! $name" >> "$pids"
}
start printer mono "$exe" printer --dir "$w/printer" --port "${PRINTER_PORT:-9900}" --model "${PRINTER_MODEL:-aplink}" --heads "${PRINTER_HEADS:-1}"
start repository mono "$exe" repository --dir "$w/repository" --port "${REPOSITORY_PORT:-9100}"
start render mono "$exe" render --dir "$w/render" --port 9901
start printer-ftp $PY "$here/ftp-standin.py" --host 127.0.0.1 --port 21 --root "$w/printer" --users "$here/data/ftp-users.txt"
start update-ftp $PY "$here/ftp-standin.py" --host 127.0.0.2 --port 21 --root "$w/www" --users "$here/data/ftp-users.txt" --anonymous elr
start update-web $PY -m http.server 80 --bind 127.0.0.2 --directory "$w/www"

# Wait until every port answers.
for hp in "127.0.0.1 ${PRINTER_PORT:-9900}" "127.0.0.1 ${REPOSITORY_PORT:-9100}" "127.0.0.1 9901" "127.0.0.1 21" "127.0.0.2 21" "127.0.0.2 80"; do
  set -- $hp
  for _ in $(seq 100); do (exec 3<>"/dev/tcp/$1/$2") 2>/dev/null && break; sleep 0.1; done
  (exec 3<>"/dev/tcp/$1/$2") 2>/dev/null || { echo "stand-in on $1:$2 did not start (see $w/logs)" >&2; exit 1; }
done
echo "stand-ins running; PIDs in $pids"
