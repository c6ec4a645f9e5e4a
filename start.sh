#!/usr/bin/env bash
# Starts the panel with its stand-ins. The converter's stand-in (stubs/Drive) answers behind a
# pty at $ES_PORT (default /tmp/es-drive): type that port on Настройки. Its requests are logged
# to $ES_PORT.log. Arguments go to the drive stand-in, e.g. ./start.sh --model 514 0x3000=5000
# The Telegram Bot API stand-in listens on 127.0.0.1:$TELEGRAM_PORT (default 8081): a line typed
# in this terminal is a chat message to the bot, and the bot's replies appear here.
set -e
cd "$(dirname "$0")"
dotnet build ESModbus.sln -nologo -v q
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
port=${ES_PORT:-/tmp/es-drive}
api_port=${TELEGRAM_PORT:-8081}
socat PTY,link="$port",raw,echo=0 EXEC:"mono $PWD/stubs/Drive/bin/Debug/net48/Drive.exe $*" 2>"$port.log" &
drive=$!
mono stubs/TelegramBotApi/bin/Debug/net48/TelegramBotApi.exe "$api_port" 2>"$port.telegram.log" <&0 &
api=$!
trap 'kill $drive $api 2>/dev/null' EXIT
LANG=ru_RU.UTF-8 LD_PRELOAD="$PWD/stubs/ptyshim.so" TELEGRAM_API_URL="http://127.0.0.1:$api_port" \
    mono src/bin/Debug/net48/ESModbus.exe
