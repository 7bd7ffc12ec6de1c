#!/bin/sh
# Builds the program and its tests, then runs the tests under Mono with an X display (Xvfb).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# the program reads and writes its settings under $HOME: the tests get a home of their own;
# -noshadow: the program reads its language files beside its own assembly (Languages/)
home=$(mktemp -d)
trap 'rm -rf "$home"' EXIT
HOME="$home" xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow "$@"
