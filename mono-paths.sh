#!/usr/bin/env bash
# Makes the program's Windows folders work under Mono on Linux, in a working folder.
# The code names them both as "C:/BRIRITOR/FORMAT" (folders C:, BRIRITOR, FORMAT) and as
# "C:\BRIRITOR\FORMAT" (one name holding backslashes): each backslash name is made a link to the
# folder of the same path (with and without a closing backslash), so both spellings reach the
# same files.
# "C:/BRIRITOR/Configuration" is the CONFIGURATION folder, as on Windows.
#   bash mono-paths.sh <workdir>
set -euo pipefail
cd "${1:?workdir}"
for sub in "" IMAGES FORMAT FORMATLCX CONFIGURATION BITMAPS tmp lastSend CONNECTIONS CUSTOMDATES vars; do
  mkdir -p "C:/BRIRITOR/$sub"
  name='C:\BRIRITOR'; [ -n "$sub" ] && name="$name\\$sub"
  for n in "$name" "$name\\"; do
    [ -L "$n" ] || { rmdir "$n" 2>/dev/null || true; [ -e "$n" ] || ln -s "C:/BRIRITOR/$sub" "$n"; }
  done
done
# Windows names are not case-sensitive: "Configuration" is the CONFIGURATION folder.
[ -e C:/BRIRITOR/Configuration ] || ln -s CONFIGURATION C:/BRIRITOR/Configuration
