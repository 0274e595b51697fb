#!/bin/bash
# The test command: installs what is missing, then builds and runs the tests under Mono
# with the modem-lines shim, on an Xvfb display where none is set.
set -e
cd "$(dirname "$0")/.."
. stubs/setup.sh
if [ -z "$DISPLAY" ]; then
    LD_PRELOAD="$shim" xvfb-run -a dotnet test tests
else
    LD_PRELOAD="$shim" dotnet test tests
fi
