#!/bin/bash
# Builds everything and runs the tests under Mono and Xvfb, with the stand-ins they need.
# Prints one closing line "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
. stubs/standins.sh
dotnet build WeightSysDB.sln -v q -nologo
BIN=tests/WeightSysDB.Tests/bin/Debug/net48
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$BIN/"
DATA=$(mktemp -d)
trap 'stop_standins; rm -rf "$DATA"' EXIT
start_sql 14330 "$DATA/db"
start_scale "$DATA/scale.weight"
SCALE_PID="$SCALE_PID $(stubs/scale/scale.sh /dev/ttyUSB8 "$DATA/xk3106.weight" XK3106)"   # 收购检斤's XK3106 test
link_photos "$DATA/SamplePhoto" "$BIN"
set +e
(cd "$BIN" && MONO_IOMAP=all LD_PRELOAD=$SCALE_PRELOAD xvfb-run -a mono xunit.console.exe WeightSysDB.Tests.dll -noappdomain -xml "$DATA/result.xml" "$@")
python3 - "$DATA/result.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
    sys.exit(0 if a.get('failed') == '0' and a.get('errors', '0') == '0' else 1)
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
PY
