#!/bin/bash
# Starts MELRENO against the device's stand-in (stubs/DeviceStandIn) over a socat pseudo-terminal
# pair, for trying the program without serial hardware. Run from the repo root after `dotnet build`:
#   bash stubs/start.sh            (or, without a display: xvfb-run -a bash stubs/start.sh)
set -eu
ROOT=$(cd "$(dirname "$0")/.." && pwd)
OUT="$ROOT/stubs/DeviceStandIn/bin/Debug/net48"
DIR=$(mktemp -d)
PIDS=""
trap 'kill $PIDS 2>/dev/null || true; rm -rf "$DIR"' EXIT
trap 'exit 130' INT TERM HUP

socat pty,raw,echo=0,link="$DIR/ttyDEVICE" pty,raw,echo=0,link="$DIR/ttyPROGRAM" &
PIDS="$!"
for i in $(seq 50); do
    [ -e "$DIR/ttyDEVICE" ] && [ -e "$DIR/ttyPROGRAM" ] && break
    sleep 0.1
done
mono "$OUT/DeviceStandIn.exe" "$DIR/ttyDEVICE" &
PIDS="$! $PIDS"

echo "=================================================================="
echo " In MELRENO use Connection > Connect and type this port:"
echo "   $DIR/ttyPROGRAM"
echo "=================================================================="
export FONTCONFIG_FILE="$ROOT/stubs/fonts.conf"
LD_PRELOAD="$OUT/libptyioctl.so" mono "$ROOT/src/MELRENO/bin/Debug/net48/MELRENO.exe"
