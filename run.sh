#!/usr/bin/env bash
# Starts dalreRex with the stand-ins it needs: builds, starts the SQL Server stand-in on 127.0.0.1:$PORT with its
# demo data, points SYSTEM.XML's SERVERNAME at it (first start: terminal 1, company 1) and runs the program under
# $DISPLAY, or under a 240x320 Xvfb screen (the handheld's) when there is none.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-14330}
dotnet build dalreRex.sln -v q -nologo
BIN=001_dalreRex/bin/Debug/net48
SRV=stubs/SqlServer/bin/Debug/net48
mono $SRV/SqlServerStub.exe "$PORT" "$BIN/server.db" $SRV/demo.sql &
trap "kill $! 2>/dev/null" EXIT
python3 - "$BIN/SYSTEM.XML" "$PORT" <<'PY'
import os, sys, xml.etree.ElementTree as ET
path, port = sys.argv[1], sys.argv[2]
root = ET.parse(path).getroot() if os.path.exists(path) else ET.Element("NewDataSet")
values = {s.findtext("Key"): s for s in root.findall("Settings")}
first = {"SERVERNAME": "127.0.0.1," + port, "DATABASE": "DALREREX", "SQLUSERNAME": "sa", "SQLUSERPASS": "sa",
         "TERMINALNO": "1", "COMPANYID": "1"}
for key, value in first.items():
    if key not in values:
        s = ET.SubElement(root, "Settings"); ET.SubElement(s, "Key").text = key; ET.SubElement(s, "Value")
        values[key] = s
    if key == "SERVERNAME" or not values[key].findtext("Value"):
        values[key].find("Value").text = value
ET.ElementTree(root).write(path, encoding="utf-8", xml_declaration=True)
PY
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono $BIN/dalreRex.exe; else xvfb-run -a -s "-screen 0 240x320x24" mono $BIN/dalreRex.exe; fi
