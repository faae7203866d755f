#!/usr/bin/env bash
# Builds the program, the kiosk stand-in and the tests, then runs every test under Mono. Forms need
# a display: without one, a virtual one (Xvfb) is started for the run.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build tests/BrareZo.Tests.csproj -c Release -nologo -v q

if [ -z "${DISPLAY:-}" ]; then
    n=97
    while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
    Xvfb :$n -screen 0 1280x1024x24 >/dev/null 2>&1 &
    xvfb=$!
    trap 'kill $xvfb' EXIT
    export DISPLAY=:$n
    sleep 1
fi

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
status=0
MONO_IOMAP=all mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/BrareZo.Tests.dll -noshadow -xml tests/bin/results.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
print("%s passed, %s failed, %s skipped" % (a.get("passed"), a.get("failed"), a.get("skipped")))
PY
exit $status
