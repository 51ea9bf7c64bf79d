#!/usr/bin/env bash
# Builds every part and runs the tests under Mono and Xvfb; installs what it needs on a clean machine.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for c in mono:mono-devel xvfb-run:xvfb xauth:xauth xdotool:xdotool gcc:gcc; do
	command -v "${c%%:*}" >/dev/null || need="$need ${c#*:}"
done
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need="$need libgdiplus"
if [ -n "$need" ]; then
	apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build VelvaDex.slnx -nologo -v q
out=tests/bin/Debug/net48
home=$(mktemp -d)/home/tester
mkdir -p "$home"
log=$(mktemp)
set +e
HOME="$home" USER=tester MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24 -noreset" \
	mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe "$out/VelvaDex.Tests.dll" -noshadow -noappdomain "$@" 2>&1 | tee "$log"
set -e
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then total=0; failed=1; errors=0; skipped=0; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ]
