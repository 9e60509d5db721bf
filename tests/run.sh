#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono on a virtual display, one at a time
# (libgdiplus and pango, which the windows measure their text with, crash when two threads use them).
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/DORVIREL.Tests/DORVIREL.Tests.csproj -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
results=$(mktemp)
export MONO_IOMAP=all
rc=0
xvfb-run -a mono "$runner" tests/DORVIREL.Tests/bin/Release/net48/DORVIREL.Tests.dll -noshadow -parallel none -xml "$results" || rc=$?
grep -o '<assembly [^>]*>' "$results" | sed -E 's/.* passed="([0-9]+)" failed="([0-9]+)".*/\1 passed, \2 failed/'
exit $rc
