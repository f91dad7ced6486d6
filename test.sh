#!/bin/sh
# Builds everything, runs the tests under Mono and Xvfb, and ends with the line "N passed, N failed".
# The runner's summary decides: Mono may still fail while finalizing windows after it is printed.
cd "$(dirname "$0")"
./build.sh || exit 1
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
MONO_IOMAP=all timeout 1800 xvfb-run -a mono "$runner" bin/Tests.dll -noshadow -noappdomain "$@" > bin/test-output.txt 2>&1
grep -v '^\s*at \|^$' bin/test-output.txt | sed -n '1,/=== TEST EXECUTION SUMMARY ===/p'
set -- $(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' bin/test-output.txt | tail -1)
if [ -z "$1" ]; then tail -20 bin/test-output.txt; echo "0 passed, 1 failed"; exit 1; fi
echo "$(($1 - $2 - $3 - $4)) passed, $(($2 + $3)) failed"
[ "$(($2 + $3))" -eq 0 ]
