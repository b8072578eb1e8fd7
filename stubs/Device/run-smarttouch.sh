#!/usr/bin/env bash
# Starts Smart_Touch against the Smart Touch board stand-in (smarttouch_board.py): builds the ioctl
# shim (ptyshim.c), lays out the Windows file names the code opens (SmartTouch\<chip>.SET), starts
# a socat pty pair whose near end is the file COM7 beside the exe (Mono opens a port named COM7 as
# that file; the System.Management stand-in lists it), runs the simulator on the far end, then
# Smart_Touch under xvfb-run (or on the current $DISPLAY with --display).
# The board's channel is touched while the file $run/touch exists.
# Usage: stubs/Device/run-smarttouch.sh [--display]   (env: ST_CHIP=PMS160B|PMS161|PMS163|PMS164|PFC161|PFC460)
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
exe=$root/003_SmartTouch2023H1/bin/Debug/net48/Smart_Touch.exe
run=${TMPDIR:-/tmp}/smarttouch-device
mkdir -p "$run"
[ -f "$exe" ] || dotnet build "$root/003_SmartTouch2023H1/Smart_Touch.csproj"
cd "$(dirname "$exe")"
"$root/stubs/Tools/layout.sh"
for f in SmartTouch/*.SET; do ln -sf "$f" "SmartTouch\\${f#SmartTouch/}"; done
cc -shared -fPIC -o "$run/ptyshim.so" "$here/ptyshim.c" -ldl
socat pty,raw,echo=0,link=COM7 pty,raw,echo=0,link="$run/far" &
socat_pid=$!
trap 'kill $sim_pid $socat_pid 2>/dev/null' EXIT
for i in $(seq 50); do [ -e "$run/far" ] && [ -e COM7 ] && break; sleep 0.1; done
python3 "$here/smarttouch_board.py" "$run/far" --chip "${ST_CHIP:-PMS160B}" --touch-file "$run/touch" &
sim_pid=$!
# Ctrl+R starts a new Smart_Touch.exe and kills the old one: wait (inside the X session) until none is left.
wait_st='mono "$0"; while pgrep -f "^[^ ]*mono[^ ]* $0" >/dev/null; do sleep 1; done'
if [ "$1" = "--display" ] && [ -n "$DISPLAY" ]; then
  env LD_PRELOAD="$run/ptyshim.so" sh -c "$wait_st" "$exe"
else
  xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$run/ptyshim.so" sh -c "$wait_st" "$exe"
fi
