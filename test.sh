#!/bin/sh
# Builds everything and runs all tests under Mono (xvfb gives Windows Forms a display). The
# tests start the backend stand-in (stubs/EcpServer) themselves.
set -e
cd "$(dirname "$0")"
dotnet build banbantong.sln -nologo -v q
out=tests/banbantong.Tests/bin/Debug/net48
cp ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit* $out/
cd $out
MONO_IOMAP=all xvfb-run -a -s "-noreset -screen 0 1280x800x24" mono xunit.console.exe banbantong.Tests.dll -parallel none -noshadow "$@"
