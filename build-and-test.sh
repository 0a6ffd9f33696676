#!/usr/bin/env bash
# Builds every project of the solution and runs the xunit tests under Mono and Xvfb.
# Installs what is missing first (install-deps.sh).
set -euo pipefail
cd "$(dirname "$0")"
bash ./install-deps.sh
export MONO_IOMAP=all
# A native crash in the test host (libgdiplus, seldom) ends it at once: Mono's crash dumper
# otherwise waits for the other threads and may wait for ever.
export MONO_DEBUG=no-gdb-backtrace
# A test that hangs is stopped after 10 minutes, and the run names it, rather than running on.
xvfb-run -a dotnet test BRIRITOR.slnx -clp:ErrorsOnly --blame-hang-timeout 10m --blame-hang-dump-type none "$@"
