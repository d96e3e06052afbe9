#!/usr/bin/env bash
# Builds the pty shim (ptyshim.c) and runs the tests under Xvfb with it preloaded; the tests start
# their own virtual serial cable and BMS stand-in.
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
LD_PRELOAD=$PWD/stubs/ptyshim.so xvfb-run -a -s "-screen 0 1920x1080x24" dotnet test "$@"
