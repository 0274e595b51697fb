#!/bin/bash
# The start command: the program against the board stand-in (stubs/device) on a
# pseudo-terminal pair, the program's end linked at /dev/ttyUSB0.
# usage: bash stubs/run.sh [battery mV] [accel x y z (thousandths)] [gyro x y z (tenths)]
set -e
cd "$(dirname "$0")/.."
. stubs/setup.sh
dotnet build src/gimbal.csproj -nologo -v q
dotnet build stubs/device/device.csproj -nologo -v q
board=/tmp/gimbal-board
rm -f $board
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=$board &
socat_pid=$!
while [ ! -e $board ]; do sleep 0.1; done
mono stubs/device/bin/Debug/net48/device.exe $board "$@" &
device_pid=$!
trap 'kill $device_pid $socat_pid 2>/dev/null' EXIT
LD_PRELOAD="$shim" mono src/bin/Debug/net48/gimbal.exe
