#!/usr/bin/env bash
# Starts P2x with the device stand-in (stubs/P2xDevice) on a socat pty pair. The program's end is
# /dev/ttyUSB0 (choose it in Extra > ComPort); the stand-in answers on the other end and prints
# every command with its answer. Arguments NAME=VALUE go to the stand-in, e.g. Rev="P26 Rev: 3.10".
set -eu
cd "$(dirname "$0")"
dotnet build -v q P2x.slnx >/dev/null
shim=$PWD/stubs/P2xDevice/bin/Debug/net48/libptyshim.so
socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=/tmp/p2x-device &
pids=$!
trap 'kill $pids 2>/dev/null' EXIT
sleep 1
LD_PRELOAD=$shim mono stubs/P2xDevice/bin/Debug/net48/P2xDevice.exe /tmp/p2x-device "$@" &
pids="$pids $!"
LD_PRELOAD=$shim MONO_IOMAP=all mono src/P2x/bin/Debug/net48/P2x.exe
