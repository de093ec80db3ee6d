#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono and Xvfb (extra arguments go to
# the xunit runner, e.g. -class Restore.Tests.WizardTests) and ends with "N passed, N failed".
cd "$(dirname "$0")/.." || exit 1
dotnet build tests/Restore.Tests.csproj -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/Restore.Tests.dll "$@" 2>&1 | tee tests/bin/output.txt
summary=$(grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" tests/bin/output.txt | tail -1)
set -- $(echo "$summary" | tr -dc '0-9 ')
if [ $# -lt 4 ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$(($1 - $2 - $3 - $4)) passed, $(($2 + $3)) failed"
[ $(($2 + $3)) -eq 0 ] && [ $1 -gt 0 ]
