#!/usr/bin/env bash
# Starts everything with start.sh, runs the tests and prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
bash start.sh || exit 1
dotnet test bookshop.sln --no-build -nologo 2>&1 | tee /tmp/bookshop-test.log
status=${PIPESTATUS[0]}
summary=$(grep -E "^(Passed|Failed)!" /tmp/bookshop-test.log | tail -1)
passed=$(sed -E 's/.*Passed: *([0-9]+).*/\1/' <<< "$summary")
failed=$(sed -E 's/.*Failed: *([0-9]+),.*/\1/' <<< "$summary")
echo "${passed:-0} passed, ${failed:-0} failed"
[ -n "$summary" ] && exit "$status" || exit 1
