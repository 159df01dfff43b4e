#!/usr/bin/env bash
# Stand-in for the serial DMX programmer on a COM port: starts dmxsim.py (the simulated programmer
# with a driver) on a pseudo-terminal, links the pty slave as COMn, builds libptyshim.so (so Mono's
# SerialPort works on the pty) and writes Mono's registry entry that lists the port in the
# connection dialog (HKLM\HARDWARE\DEVICEMAP\SERIALCOMM).
#
# Usage: start.sh [start|stop|status|build]   (default: start; start restarts a running stand-in)
# Settings (environment):
#   DMX_PORT            link to create; a bare name (COM3) is made in the current folder and is
#                       the port name the program must be given (run it from that folder);
#                       a path (/tmp/x/COM3) is used as the port name itself. Default: COM3
#   DMX_SIM_STATE       JSON state file of the simulated device. Default: $DMX_RUN_DIR/dmxsim_state.json
#   DMX_RUN_DIR         folder for pid, log and registry. Default: <this folder>/run
#   MONO_REGISTRY_PATH  Mono registry folder to write. Default: $DMX_RUN_DIR/registry
#   DMX_SIM_GAP_MS      idle gap (ms) that ends a DMX packet. Default: 10
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
RUN_DIR="${DMX_RUN_DIR:-$HERE/run}"
PORT="${DMX_PORT:-COM3}"
STATE="${DMX_SIM_STATE:-$RUN_DIR/dmxsim_state.json}"
REG="${MONO_REGISTRY_PATH:-$RUN_DIR/registry}"
SHIM="$HERE/libptyshim.so"
PIDFILE="$RUN_DIR/dmxsim.pid"
LOG="$RUN_DIR/dmxsim.log"

build() {
  if [ ! -f "$SHIM" ] || [ "$HERE/ptyshim.c" -nt "$SHIM" ]; then
    gcc -shared -fPIC -O2 -o "$SHIM" "$HERE/ptyshim.c" -ldl
  fi
}

running() { [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null; }

stop() {
  if running; then
    pid="$(cat "$PIDFILE")"
    kill "$pid"
    for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  fi
  rm -f "$PIDFILE"
}

case "${1:-start}" in
  build) build; echo "$SHIM"; exit 0 ;;
  stop) stop; echo "DMX programmer stand-in stopped"; exit 0 ;;
  status) if running; then echo "running, pid $(cat "$PIDFILE")"; else echo "stopped"; exit 1; fi; exit 0 ;;
  start) ;;
  *) echo "usage: $0 [start|stop|status|build]" >&2; exit 2 ;;
esac

mkdir -p "$RUN_DIR" "$(dirname "$STATE")"
build
stop
LINK="$(realpath -ms "$PORT")"
rm -f "$LINK"
setsid python3 "$HERE/dmxsim.py" --port "$LINK" --state "$STATE" --gap-ms "${DMX_SIM_GAP_MS:-10}" \
  --pidfile "$PIDFILE" >"$LOG" 2>&1 < /dev/null &
for _ in $(seq 100); do [ -L "$LINK" ] && [ -s "$PIDFILE" ] && break; sleep 0.05; done
if [ ! -L "$LINK" ] || [ ! -s "$PIDFILE" ]; then echo "DMX programmer stand-in failed to start, see $LOG" >&2; cat "$LOG" >&2; exit 1; fi

# Mono's registry: <MONO_REGISTRY_PATH>/LocalMachine/<key path in lower case>/values.xml
mkdir -p "$REG/LocalMachine/hardware/devicemap/serialcomm"
printf '<values>\n<value name="\\Device\\VCom0" type="string">%s</value>\n</values>\n' "$PORT" \
  > "$REG/LocalMachine/hardware/devicemap/serialcomm/values.xml"

echo "DMX programmer stand-in running, pid $(cat "$PIDFILE"), $LINK -> $(readlink "$LINK")"
echo "Port name: $PORT"
echo "export LD_PRELOAD=$SHIM"
echo "export MONO_REGISTRY_PATH=$REG"
echo "export DMX_SIM_STATE=$STATE"
echo "Log: $LOG"
echo "Stop: $HERE/start.sh stop"
