#!/usr/bin/env bash
# Installs what a new machine lacks to build, test and run the program: Debian's Mono, Xvfb,
# pyftpdlib (the printer's FTP stand-in), gcc (the native stand-ins) and libzint-dev (the Zint wrapper's stand-in and the barcode control's).
set -euo pipefail
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
/usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null || need+=(python3-pyftpdlib)
command -v gcc >/dev/null || need+=(gcc)
[ -f /usr/include/zint.h ] || need+=(libzint-dev)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
