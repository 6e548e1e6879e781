#!/bin/sh
# Starts the backend stand-in (stubs/EcpServer, on 127.0.0.1 ports 8081, 8090 and 80), then
# the client (banbantong.exe) under Mono; under xvfb-run when there is no display.
cd "$(dirname "$0")"
[ -f 002_banbantong/bin/Debug/net48/banbantong.exe ] || dotnet build banbantong.sln -nologo -v q
mono stubs/EcpServer/bin/Debug/net48/EcpServer.exe 8081 8090 80 &
SERVER=$!
trap 'kill $SERVER' EXIT
sleep 2
cd 002_banbantong/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
    MONO_IOMAP=all mono banbantong.exe
else
    MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x800x24" mono banbantong.exe
fi
