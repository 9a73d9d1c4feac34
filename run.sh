#!/usr/bin/env bash
# Starts the M3 host stand-in (stubs/M3Host) in the background, then M3_TestSoftware against it.
# Usage: ./run.sh [script.xml]   (a script given here is loaded and executed about 30 s after start)
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
exe="$root/src/bin/Debug/net48/M3_TestSoftware.exe"
host="$root/stubs/M3Host/bin/Debug/net48/M3Host.exe"

if [ ! -f "$exe" ] || [ ! -f "$host" ] || [ -n "$(find "$root/src" "$root/stubs" -name '*.cs*' -newer "$exe" -print -quit)" ]; then
    dotnet build "$root/M3_TestSoftware.sln"
fi

args=()
if [ $# -ge 1 ]; then
    args=("$(cd "$(dirname "$1")" && pwd)/$(basename "$1")")
fi

# The form's paths use backslashes; at Mono's default 96 dpi the 120 dpi layout loses its captions.
export MONO_IOMAP=all
XENVIRONMENT=$(mktemp)
export XENVIRONMENT
echo 'Xft.dpi: 120' > "$XENVIRONMENT"

mono "$host" &
host_pid=$!
trap 'kill "$host_pid" 2>/dev/null; rm -f "$XENVIRONMENT"' EXIT

cd "$(dirname "$exe")"
mono "$exe" "${args[@]}"
