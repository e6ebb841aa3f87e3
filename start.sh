#!/usr/bin/env bash
# Starts the program with the meter's stand-in on a pty pair: ./start.sh [simulator options]
# e.g. ./start.sh --var --open 5. The program's port is /dev/ttyUSB9; the stand-in stops when
# the program exits.
set -eu
cd "$(dirname "$0")"
dotnet build src/AT4500.csproj -nologo -v q "-clp:ErrorsOnly;NoSummary"
bash stubs/Meter/meter.sh start /dev/ttyUSB9 /dev/ttyUSB8 "$@"
trap 'bash stubs/Meter/meter.sh stop /dev/ttyUSB9' EXIT
MONO_IOMAP=all LD_PRELOAD="$(bash stubs/Meter/meter.sh shim)" mono src/bin/Debug/net48/AT4500.exe
