#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Enterprise.Tests.csproj -c Release -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -1)
export MONO_IOMAP=all
log=$(mktemp)
# Mono's libgdiplus now and then aborts while freeing a font (a double free in fontconfig), and the runner
# dies or hangs instead of ending with its result (0: all passed, 1: a test failed); only then is the whole
# suite run once more. A failed test is never rerun.
for attempt in 1 2; do
	status=0
	timeout -k 30 600 xvfb-run -a mono "$runner" bin/Release/net48/Enterprise.Tests.dll -noshadow -parallel none | tee "$log" || status=$?
	[ "$status" -le 1 ] && break
done
grep -oP 'Total: \d+, Errors: \d+, Failed: \d+, Skipped: \d+' "$log" | tail -1 |
	awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2 - $4 - $6 - $8, $4 + $6, $8 }'
exit $status
