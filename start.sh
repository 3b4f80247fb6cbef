#!/usr/bin/env bash
# Builds and starts the program with the stand-ins of stubs/: Notepad and 7za on PATH, and the
# update server on 127.0.0.1 as the web proxy, so the program's download addresses reach it.
set -e
cd "$(dirname "$0")"
dotnet build src/Lottery_C_Sharp.csproj
port=${UPDATE_PORT:-8765}
python3 stubs/update_server.py "$port" & server=$!
trap 'kill $server' EXIT
export MONO_IOMAP=all PATH="$PWD/stubs:$PATH" http_proxy=http://127.0.0.1:$port
mono src/bin/Debug/net48/Lottery_C_Sharp.exe
