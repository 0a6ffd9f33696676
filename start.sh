#!/usr/bin/env bash
# Starts the program under Mono, with the stand-ins for the printer and servers (stubs/).
#   bash start.sh [workdir]        (default workdir: ./run)
# The working folder holds the program's data: C:\BRIRITOR\... folders (Mono keeps such a path
# as a name in the working folder), and a profile folder ($HOME) whose printers.xml names the
# printer stand-in at 127.0.0.1:9900 and whose Configuration.xml names the repository stand-in.
# Runs under the current display, or under xvfb-run -a when there is none.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
w="${1:-$root/run}"
mkdir -p "$w"; w="$(cd "$w" && pwd)"
bash "$root/install-deps.sh"
exe="$root/BRIRITOR.Editor.Interface.Desktop/bin/Debug/net48/BRIRITOR.Editor.Interface.Desktop.exe"
[ -f "$exe" ] || dotnet build "$root/BRIRITOR.slnx" -clp:ErrorsOnly
[ -f "$root/stubs/BRIRITOR.Devices/bin/Debug/net48/BRIRITOR.Devices.exe" ] || dotnet build "$root/stubs/BRIRITOR.Devices/BRIRITOR.Devices.csproj" -clp:ErrorsOnly

export HOME="$w/home" XDG_CONFIG_HOME="$w/home/AppData/Roaming" XDG_DATA_HOME="$w/home/AppData/Local" MONO_IOMAP=all
mkdir -p "$XDG_CONFIG_HOME" "$XDG_DATA_HOME"
# The per-user folder: two levels above ApplicationData where the OS major version is 6 or more
# (under Mono, the kernel's), else one; named after the assembly (it has no product name).
profile="$w/home"; [ "$(uname -r | cut -d. -f1)" -ge 6 ] || profile="$w/home/AppData"
profile="$profile/BRIRITOR.Editor.Interface.Desktop"
mkdir -p "$profile"
[ -s "$profile/printers.xml" ] || cp "$root/stubs/data/printers.xml" "$profile/printers.xml"
[ -s "$profile/Configuration.xml" ] || cp "$root/stubs/data/Configuration.xml" "$profile/Configuration.xml"
# The HR render's install folder, which its stand-in has none of: the program unpacks each object's
# package there (pc/app/imagen.zip) before sending it to the render. The advanced ink consumption
# screen lists its waveforms (wve, named <model>_<any>_<ink><colour>_l<drop>_f<frequency>_<date>; the
# code reads only the names, so they are empty), copies the chosen one to pc/app/data/ph and writes
# the label's JSON to pc/data/jsons.
hr="$HOME/BRIRITOR Designer/BRIRITOR_HR_PC"
mkdir -p "$hr/pc/app/data/ph" "$hr/pc/data/jsons"
cp -rn "$root/stubs/data/BRIRITOR_HR_PC/wve" "$hr/"

bash "$root/stubs/start-standins.sh" "$w/standins"
trap 'bash "$root/stubs/start-standins.sh" stop "$w/standins" >/dev/null' EXIT
bash "$root/mono-paths.sh" "$w"
cd "$w"
if [ -n "${DISPLAY:-}" ]; then mono "$exe"; else xvfb-run -a mono "$exe"; fi
