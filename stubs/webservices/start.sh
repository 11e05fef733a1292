#!/usr/bin/env bash
# Starts the web services stand-in on 127.0.0.1:PORT (default 8123), points velmelix at it (webServiceRedirect in
# section [misc] of its settings INI) and starts velmelix; when velmelix exits, the stand-in stops and the setting
# goes. Build first: dotnet build velmelix.sln
set -eu
cd "$(dirname "$0")/../.."
port=${1:-8123}
ini="${XDG_CONFIG_HOME:-$HOME/.config}/Velmelix/velmelix.ini"
mkdir -p "$(dirname "$ini")"
touch "$ini"
sed -i '/^webServiceRedirect=/d' "$ini"
if grep -q '^\[misc\]' "$ini"; then sed -i "/^\[misc\]/a webServiceRedirect=http://127.0.0.1:$port" "$ini"
else printf '[misc]\nwebServiceRedirect=http://127.0.0.1:%s\n' "$port" >> "$ini"; fi
mono stubs/webservices/bin/Debug/net48/webservices.exe "$port" &
standin=$!
trap 'kill $standin; sed -i "/^webServiceRedirect=/d" "$ini"' EXIT
sleep 1
cd src/bin/Debug/net48 && MONO_IOMAP=all mono velmelix.exe
