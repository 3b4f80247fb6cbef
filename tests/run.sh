#!/usr/bin/env bash
# Builds the program, its native libraries and the tests, then runs the tests under Xvfb with a
# scratch HOME (the program writes under Documents = $HOME), stubs/ on PATH, and the update
# server stand-in on 127.0.0.1 as the web proxy.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Lottery.Tests.csproj
port=${UPDATE_PORT:-8765}
python3 stubs/update_server.py "$port" & server=$!
trap 'kill $server' EXIT
export HOME=$(mktemp -d) MONO_IOMAP=all PATH="$PWD/stubs:$PATH" http_proxy=http://127.0.0.1:$port
xvfb-run -a mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/Lottery.Tests.dll -noshadow
