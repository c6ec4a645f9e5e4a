#!/usr/bin/env bash
# Builds everything and runs all tests: under Mono, in a Russian culture, with the pty shim
# preloaded, and under Xvfb when no display is set. The tests start their own drive stand-ins.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
export LANG=ru_RU.UTF-8 DOTNET_CLI_UI_LANGUAGE=en LD_PRELOAD="$PWD/stubs/ptyshim.so"
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a dotnet test ESModbus.sln
fi
exec dotnet test ESModbus.sln
