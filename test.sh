#!/bin/sh
# Builds everything and runs all tests under Mono (xvfb gives Windows Forms a display).
set -e
cd "$(dirname "$0")"
dotnet build banbantong.sln -nologo -v q
runner=$(ls ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/banbantong.Tests/bin/Debug/net48/banbantong.Tests.dll -parallel none "$@"
