#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Enterprise.Tests.csproj -c Release -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
export MONO_IOMAP=all
log=$(mktemp)
status=0
xvfb-run -a mono "$runner" bin/Release/net48/Enterprise.Tests.dll -noshadow -parallel none | tee "$log" || status=$?
grep -oP 'Total: \d+, Errors: \d+, Failed: \d+, Skipped: \d+' "$log" | tail -1 |
	awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }'
exit $status
