#!/usr/bin/env bash
# Stand-in for the meter (a device, not available here): runs the meter simulator
# on one end of a socat pty pair, the other end is the program's serial port.
#   meter.sh build                         build bin/libptyshim.so and MeterSim.exe if needed
#   meter.sh shim                          print the absolute path of libptyshim.so
#   meter.sh start APPPORT SIMPORT [opts]  e.g. start /dev/ttyUSB9 /dev/ttyUSB8 --var --open 5
#   meter.sh stop APPPORT                  stop simulator and socat (the links go away)
#   meter.sh stopsim APPPORT               stop only the simulator (port stays, nothing answers)
# Files: /tmp/meter-<name>.pids ("SIMPID SOCATPID SIMPORT"), .out (sim stdout), .log (sim stderr, socat)
set -u
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
BIN="$HERE/bin"
SHIM="$BIN/libptyshim.so"

die() { echo "meter.sh: $*" >&2; exit 1; }
base() { echo "/tmp/meter-$(basename "$1")"; }
sim_exe() { find "$BIN" -name MeterSim.exe -path '*net48*' 2>/dev/null | head -n1; }

build() {
    mkdir -p "$BIN"
    if [ ! -f "$SHIM" ] || [ "$HERE/ptyshim.c" -nt "$SHIM" ]; then
        gcc -shared -fPIC -O2 -o "$SHIM" "$HERE/ptyshim.c" -ldl || die "shim build failed"
    fi
    if [ -z "$(sim_exe)" ]; then
        local out
        out="$(dotnet build "$HERE/MeterSim.csproj" -nologo -v q 2>&1)" || { echo "$out" >&2; die "simulator build failed"; }
    fi
    [ -n "$(sim_exe)" ] || die "MeterSim.exe not found after build"
}

# running and not a zombie (PID 1 here reaps orphans only every second or two)
alive() {
    [ -n "${1:-}" ] && [ -r "/proc/$1/stat" ] || return 1
    local st; st="$(sed 's/^.*) //' "/proc/$1/stat" 2>/dev/null | cut -d' ' -f1)"
    [ -n "$st" ] && [ "$st" != Z ] && [ "$st" != X ]
}

stop_pid() {   # TERM, wait up to 3 s, then KILL
    local p="$1" i
    alive "$p" || return 0
    kill "$p" 2>/dev/null
    for i in $(seq 30); do alive "$p" || return 0; sleep 0.1; done
    kill -9 "$p" 2>/dev/null
}

start() {
    [ $# -ge 2 ] || die "usage: meter.sh start APPPORT SIMPORT [simulator options]"
    local app="$1" sim="$2"; shift 2
    local b; b="$(base "$app")"
    [ -f "$b.pids" ] && stop "$app"
    build
    local l
    for l in "$app" "$sim"; do
        [ -L "$l" ] && [ ! -e "$l" ] && rm -f "$l"          # stale link from a killed socat
        [ -e "$l" ] && die "$l already exists"
    done
    : > "$b.out"; : > "$b.log"
    socat pty,raw,echo=0,link="$app" pty,raw,echo=0,link="$sim" </dev/null >>"$b.log" 2>&1 &
    local spid=$!
    local i
    for i in $(seq 50); do [ -e "$app" ] && [ -e "$sim" ] && break; sleep 0.1; done
    { [ -e "$app" ] && [ -e "$sim" ]; } || { stop_pid "$spid"; die "socat did not create $app / $sim"; }
    LD_PRELOAD="$SHIM" mono "$(sim_exe)" --port "$sim" "$@" </dev/null >>"$b.out" 2>>"$b.log" &
    local mpid=$!
    printf '%s %s %s\n' "$mpid" "$spid" "$sim" > "$b.pids"
    for i in $(seq 300); do            # mono start-up: up to 30 s
        grep -q READY "$b.out" && { echo "meter: $app <-> $sim (sim pid $mpid, socat pid $spid)"; return 0; }
        alive "$mpid" || break
        sleep 0.1
    done
    cat "$b.log" >&2
    stop "$app"
    die "simulator did not become ready"
}

stop() {
    [ $# -ge 1 ] || die "usage: meter.sh stop APPPORT"
    local b; b="$(base "$1")"
    [ -f "$b.pids" ] || { echo "meter: nothing running for $1"; return 0; }
    local mpid spid sim
    read -r mpid spid sim < "$b.pids"
    stop_pid "$mpid"; stop_pid "$spid"
    rm -f "$b.pids"
    # socat removes its links on exit; tidy up if it could not
    [ -L "$1" ] && rm -f "$1"
    [ -n "${sim:-}" ] && [ -L "$sim" ] && rm -f "$sim"
    return 0
}

stopsim() {
    [ $# -ge 1 ] || die "usage: meter.sh stopsim APPPORT"
    local b; b="$(base "$1")"
    [ -f "$b.pids" ] || die "nothing running for $1"
    local mpid spid sim
    read -r mpid spid sim < "$b.pids"
    stop_pid "$mpid"
    printf '%s %s %s\n' "-" "$spid" "$sim" > "$b.pids"
}

cmd="${1:-}"; [ $# -gt 0 ] && shift
case "$cmd" in
    build)   build; echo "$SHIM"; sim_exe ;;
    shim)    [ -f "$SHIM" ] || build >/dev/null; echo "$SHIM" ;;
    start)   start "$@" ;;
    stop)    stop "$@" ;;
    stopsim) stopsim "$@" ;;
    *) sed -n '2,9p' "$0" | sed 's/^# \{0,1\}//'; exit 2 ;;
esac
