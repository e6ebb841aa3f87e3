#!/usr/bin/env bash
# Builds and runs all tests under Xvfb. The tests start and stop the meter's stand-in themselves.
set -eu
cd "$(dirname "$0")"
bash stubs/Meter/meter.sh build >/dev/null
xvfb-run -a -s "-screen 0 1280x1024x24" env MONO_IOMAP=all LD_PRELOAD="$(bash stubs/Meter/meter.sh shim)" \
    dotnet test AT4500.slnx "$@"
