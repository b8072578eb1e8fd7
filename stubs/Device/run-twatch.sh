#!/usr/bin/env bash
# Starts T_Watch against the T-Watch board stand-in (twatch_board.py): builds the ioctl shim
# (ptyshim.c), starts a socat pty pair whose near end is linked at /dev/ttyUSB9, where Mono's
# SerialPort.GetPortNames() lists it, runs the simulator on the far end, then T_Watch under
# xvfb-run (or on the current $DISPLAY with --display).
# Usage: stubs/Device/run-twatch.sh [--display]   (env: TWATCH_PORT, TWATCH_CHANNELS)
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
exe=$root/006_TWatch/bin/Debug/net48/T_Watch.exe
port=${TWATCH_PORT:-/dev/ttyUSB9}
run=${TMPDIR:-/tmp}/twatch-device
mkdir -p "$run"
[ -f "$exe" ] || dotnet build "$root/006_TWatch/T_Watch.csproj"
cc -shared -fPIC -o "$run/ptyshim.so" "$here/ptyshim.c" -ldl
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$run/far" &
socat_pid=$!
trap 'kill $sim_pid $socat_pid 2>/dev/null' EXIT
for i in $(seq 50); do [ -e "$run/far" ] && [ -e "$port" ] && break; sleep 0.1; done
python3 "$here/twatch_board.py" "$run/far" --channels "${TWATCH_CHANNELS:-10}" &
sim_pid=$!
cd "$(dirname "$exe")"
if [ "$1" = "--display" ] && [ -n "$DISPLAY" ]; then
  env LD_PRELOAD="$run/ptyshim.so" mono "$exe"
else
  xvfb-run -a -s "-screen 0 1600x1000x24" env LD_PRELOAD="$run/ptyshim.so" mono "$exe"
fi
