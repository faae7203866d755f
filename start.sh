#!/usr/bin/env bash
# Starts the program on this machine with its stand-ins: the kiosk and web stand-in on 127.0.0.1,
# the program pointed at them through its own user settings (IPAddress, PortNo, WebServiceURL),
# then `mono BrareZo.exe`. Without a desktop it runs under Xvfb with a tray (trayer).
set -euo pipefail
cd "$(dirname "$0")"
KIOSK_PORT=${KIOSK_PORT:-9080}
WEB_PORT=${WEB_PORT:-9081}

dotnet build src/BrareZo.csproj -c Release -nologo -v q
dotnet build stubs/kiosk/KioskStub.csproj -c Release -nologo -v q

mono stubs/kiosk/bin/KioskStub.exe --port "$KIOSK_PORT" --web-port "$WEB_PORT" &
pids=$!
trap 'kill $pids 2>/dev/null' EXIT

# Mono keeps a program's user settings under the program's company and the hash of its path.
exe=$PWD/src/bin/Release/net48/BrareZo.exe
dir=$HOME/.local/share/BrareZo/BrareZo.exe_Url_$(printf 'file://%s' "$exe" | sha1sum | cut -c1-40)
mkdir -p "$dir"
python3 - "$dir/user.config" "$KIOSK_PORT" "http://127.0.0.1:$WEB_PORT" <<'PY'
import os, sys
import xml.etree.ElementTree as ET
path, port, web = sys.argv[1:]
section = "TaskTrayApplication.Properties.Settings"
if os.path.exists(path):
    root = ET.parse(path).getroot()
else:
    # The section is declared in BrareZo.exe.config; declared here too, Mono saves a broken file.
    root = ET.fromstring('<configuration><userSettings><%s /></userSettings></configuration>' % section)
settings = root.find("userSettings/" + section)
for name, value in (("IPAddress", "127.0.0.1"), ("PortNo", port), ("WebServiceURL", web)):
    setting = settings.find("setting[@name='%s']" % name)
    if setting is None:
        setting = ET.SubElement(settings, "setting", name=name, serializeAs="String")
        ET.SubElement(setting, "value")
    setting.find("value").text = value
ET.ElementTree(root).write(path, encoding="utf-8", xml_declaration=True)
PY

if [ -z "${DISPLAY:-}" ]; then
    n=90
    while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
    Xvfb :$n -screen 0 1280x1024x24 >/dev/null 2>&1 &
    pids="$pids $!"
    export DISPLAY=:$n
    sleep 1
    trayer --edge bottom --align right --widthtype pixel --width 120 --height 32 >/dev/null 2>&1 &
    pids="$pids $!"
    echo "DISPLAY=$DISPLAY"
fi

cd "$(dirname "$exe")"
MONO_IOMAP=all mono BrareZo.exe
