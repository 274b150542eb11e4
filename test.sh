#!/usr/bin/env bash
# Builds the library, the stand-ins, the example and the tests, then runs the tests under mono with
# xunit's console runner. Ends with the line "P passed, F failed" and exits non-zero on any failure.
set -u
cd "$(dirname "$0")"
dotnet build tests/IXVEVO.Interop.Tests.csproj -nologo -v q || exit 1
dotnet build example/IXVEVO.Interop.Example.csproj -nologo -v q || exit 1
out=tests/bin/Debug/net48
log=$(mktemp)
mono "$out/runner/xunit.console.exe" "$out/IXVEVO.Interop.Tests.dll" -noshadow -noappdomain 2>&1 | tee "$log"
line=$(grep -E 'Total: [0-9]+' "$log" | tail -n 1)
rm -f "$log"
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
if [ -z "$line" ]; then total=0; errors=1; failed=0; skipped=0; fi
bad=$((failed + errors))
echo "$((total - failed - skipped)) passed, $bad failed"
[ "$bad" -eq 0 ] && [ "$total" -gt 0 ]
