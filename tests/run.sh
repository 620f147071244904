#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono inside a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Connex.Tests/Connex.Tests.csproj -nologo -v:q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
runner=$(ls "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
result=$(mktemp)
status=0
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/Connex.Tests/bin/Debug/net48/Connex.Tests.dll -parallel none -noshadow -xml "$result" || status=$?
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print("%s passed, %s failed, %s skipped" % (a.get('passed'), int(a.get('failed')) + int(a.get('errors')), a.get('skipped')))
PY
exit $status
