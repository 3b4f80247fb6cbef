#!/usr/bin/env bash
# Builds the program, its native libraries and the tests, then runs the tests under Xvfb with a
# scratch HOME (the program writes under Documents = $HOME) and stubs/ on PATH.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Lottery.Tests.csproj
export HOME=$(mktemp -d) MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
xvfb-run -a mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/Lottery.Tests.dll -noshadow
