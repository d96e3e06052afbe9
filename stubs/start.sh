#!/usr/bin/env bash
# Starts the program on the BMS stand-in: builds if needed, joins a virtual serial cable (socat pty
# pair) with one end at a free /dev/ttyUSBn that the program lists, runs the simulator with the sample
# register file on the other end, starts the program with the pty shim, and stops the cable and the
# simulator when the program exits. Needs a display (DISPLAY).
set -euo pipefail
cd "$(dirname "$0")/.."
[ -f 001_ModbusTXandTx/bin/Debug/net48/ModbusTXandTx.exe ] && [ -f stubs/BmsSimulator/bin/Debug/net48/BmsSimulator.exe ] || dotnet build
[ -f stubs/ptyshim.so ] || gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
n=0; while [ -e /dev/ttyUSB$n ]; do n=$((n + 1)); done
port=/dev/ttyUSB$n; device=/tmp/bms-stand-in-$$
socat pty,raw,echo=0,link=$port pty,raw,echo=0,link=$device & cable=$!
trap 'kill $sim $cable 2>/dev/null || true' EXIT
for i in $(seq 50); do [ -e $device ] && [ -e $port ] && break; sleep 0.1; done
mono stubs/BmsSimulator/bin/Debug/net48/BmsSimulator.exe $device stubs/BmsSimulator/sample-registers.txt & sim=$!
echo "BMS stand-in on $port"
MONO_IOMAP=all LD_PRELOAD=$PWD/stubs/ptyshim.so mono 001_ModbusTXandTx/bin/Debug/net48/ModbusTXandTx.exe
