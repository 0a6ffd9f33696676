#!/usr/bin/env bash
# Builds every project of the solution and runs the xunit tests under Mono and Xvfb.
# Installs what is missing first (install-deps.sh).
set -euo pipefail
cd "$(dirname "$0")"
bash ./install-deps.sh
export MONO_IOMAP=all
# A native crash of the test host (libgdiplus under Mono, now and then) ends it at once: Mono's
# crash dumper otherwise waits for the other threads and may wait for ever. Such a run, and only
# such a run, is run once more, after stopping the stand-ins the dead host had started.
export MONO_DEBUG=no-gdb-backtrace
# A test that hangs is stopped after 10 minutes, and the run names it; a test that fails or hangs
# still fails the run.
salida=$(mktemp)
for intento in 1 2; do
  rc=0
  xvfb-run -a dotnet test BRIRITOR.slnx -clp:ErrorsOnly --blame-hang-timeout 10m --blame-hang-dump-type none "$@" 2>&1 | tee "$salida" || rc=$?
  if [ "$intento" = 1 ] && grep -q "Test host process crashed" "$salida" && ! grep -q "inactivity time" "$salida"; then
    pkill -f "$PWD/stubs/|/briritor_" || true
    echo "The test host crashed: the tests run once more."
  else
    break
  fi
done
rm -f "$salida"
exit $rc
