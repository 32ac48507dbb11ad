#!/usr/bin/env bash
# Starts Bing4Free on this machine with its stand-ins: builds it (with stubs/user32.c as
# libuser32.so beside the exe), serves stubs/pictures through stubs/picture_server.py on
# 127.0.0.1:8765 (as a proxy it asks for user "user", password "secret"), and points the
# program's picture server setting there, or at $BING4FREE_SERVER when that is set.
# Arguments go to the program, such as: minimize
set -e
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q
python3 stubs/picture_server.py 8765 stubs/pictures user secret &
trap 'kill $!' EXIT

server="${BING4FREE_SERVER:-http://127.0.0.1:8765}"
settings="${XDG_CONFIG_HOME:-$HOME/.config}/Bing4Free/settings.xml"
if [ -f "$settings" ]; then
  sed -i "s#<Server>.*</Server>#<Server>$server</Server>#" "$settings"
else
  mkdir -p "$(dirname "$settings")"
  echo "<Bing4FreeSettings><Server>$server</Server></Bing4FreeSettings>" > "$settings"
fi

mono src/bin/Debug/net48/Bing4Free.exe "$@"
