#!/usr/bin/env bash
# Starts the panel with its stand-ins. The converter's stand-in (stubs/Drive) answers behind a
# pty at $ES_PORT (default /tmp/es-drive): type that port on Настройки. Its requests are logged
# to $ES_PORT.log. Arguments go to the drive stand-in, e.g. ./start.sh --model 514 0x3000=5000
set -e
cd "$(dirname "$0")"
dotnet build ESModbus.sln -nologo -v q
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
port=${ES_PORT:-/tmp/es-drive}
socat PTY,link="$port",raw,echo=0 EXEC:"mono $PWD/stubs/Drive/bin/Debug/net48/Drive.exe $*" 2>"$port.log" &
drive=$!
trap 'kill $drive 2>/dev/null' EXIT
LANG=ru_RU.UTF-8 LD_PRELOAD="$PWD/stubs/ptyshim.so" mono src/bin/Debug/net48/ESModbus.exe
