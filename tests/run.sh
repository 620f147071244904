#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono inside a virtual X display,
# each test class in a runner of its own.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Connex.Tests/Connex.Tests.csproj -nologo -v:q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
runner=$(ls "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
work=$(mktemp -d)
status=0

# Runs one test class; returns 3 when the runtime crashed and the runner was stopped, 4 when the
# class did not end within 15 minutes. Mono's drawing library (libgdiplus) can, rarely, abort the
# process with a corrupted heap, and the runtime's crash reporter may then hang: such a runner is
# stopped and its class run again.
run_class() {
	local log="$work/$1.log"
	MONO_IOMAP=all xvfb-run -a mono "$runner" tests/Connex.Tests/bin/Debug/net48/Connex.Tests.dll \
		-class "Connex.Tests.$1" -parallel none -noshadow -xml "$work/$1.xml" >"$log" 2>&1 &
	local pid=$! waited=0
	while kill -0 $pid 2>/dev/null; do
		local crashed=0
		grep -q 'Native Crash Reporting' "$log" && crashed=1
		if [ $crashed -eq 1 ] || [ $waited -ge 900 ]; then
			sleep 5
			pkill -KILL -f "^mono .*Connex.Tests.$1 " 2>/dev/null || true
			wait $pid 2>/dev/null || true
			cat "$log"
			[ $crashed -eq 1 ] && return 3
			echo "$1: stopped after 15 minutes"
			return 4
		fi
		sleep 1
		waited=$((waited + 1))
	done
	local rc=0
	wait $pid || rc=$?
	cat "$log"
	return $rc
}

for class in $(sed -n 's/^\t*public class \([A-Za-z]*Tests\)\b.*/\1/p' tests/Connex.Tests/*.cs); do
	for attempt in 1 2 3; do
		rm -f "$work/$class.xml"
		rc=0
		run_class "$class" || rc=$?
		[ $rc -eq 3 ] || { [ $rc -ne 4 ] && [ ! -s "$work/$class.xml" ]; } || break
		echo "$class: the runtime crashed (attempt $attempt); the class runs again"
	done
	[ $rc -eq 0 ] || status=1
done

python3 - "$work" <<'PY'
import sys, glob, xml.etree.ElementTree as ET
n = {'passed': 0, 'failed': 0, 'skipped': 0}
for f in glob.glob(sys.argv[1] + '/*.xml'):
	a = ET.parse(f).getroot().find('assembly')
	n['passed'] += int(a.get('passed'))
	n['failed'] += int(a.get('failed')) + int(a.get('errors'))
	n['skipped'] += int(a.get('skipped'))
print("%(passed)s passed, %(failed)s failed, %(skipped)s skipped" % n)
PY
rm -rf "$work"
exit $status
