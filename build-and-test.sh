#!/usr/bin/env bash
# Builds every project of the solution and runs the xunit tests under Mono and Xvfb.
# Installs what is missing first (install-deps.sh).
set -euo pipefail
cd "$(dirname "$0")"
bash ./install-deps.sh
export MONO_IOMAP=all
xvfb-run -a dotnet test BRIRITOR.slnx -clp:ErrorsOnly "$@"
