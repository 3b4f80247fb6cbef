#!/usr/bin/env bash
# Builds and starts the program with the stand-ins of stubs/ (Notepad, 7za).
set -e
cd "$(dirname "$0")"
dotnet build src/Lottery_C_Sharp.csproj
export MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
exec mono src/bin/Debug/net48/Lottery_C_Sharp.exe
