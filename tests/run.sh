#!/bin/sh
# Builds the program and its tests, then runs the tests under Mono with an X display (Xvfb).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	tests/bin/Debug/net48/Tests.dll -parallel none "$@"
