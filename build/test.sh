#!/usr/bin/env bash
# Builds every project and runs the tests with mono and xunit.runner.console under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Client.sln -nologo -v q -clp:ErrorsOnly\;NoSummary
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
display=:${TEST_DISPLAY:-97}
Xvfb "$display" -screen 0 1280x1024x24 >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null || true' EXIT
sleep 1
DISPLAY=$display mono "$runner" out/Tests/Tests.dll -parallel none -noshadow -noappdomain
