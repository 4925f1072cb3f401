#!/usr/bin/env bash
# Starts the server stand-in, then the player on the first scene; the player reads commands on standard input.
set -e
cd "$(dirname "$0")"
export TELNEZO_SERVER="${TELNEZO_SERVER:-127.0.0.1:18080}"
dotnet build stubs/GameServer -v q -nologo >/dev/null
dotnet build stubs/Player -v q -nologo >/dev/null
dotnet run --project stubs/GameServer --no-build >/dev/null &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 2
dotnet run --project stubs/Player --no-build -- "$@"
