#!/usr/bin/env bash
# Builds every project of the solution and runs the xunit tests under Mono and Xvfb.
# Installs Debian's Mono, Xvfb and pyftpdlib first where they are missing.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v gcc >/dev/null || need+=(gcc)
/usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null || need+=(python3-pyftpdlib)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
export MONO_IOMAP=all
xvfb-run -a dotnet test BRIRITOR.slnx -clp:ErrorsOnly "$@"
