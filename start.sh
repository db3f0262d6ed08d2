#!/bin/bash
# Starts WeightSysDB as its users run it: builds it, starts the SQL Server stand-in (catalogs kept in data/),
# then runs the program under Mono on $DISPLAY, or under Xvfb when there is no display. Ends the stand-ins on exit.
set -e
cd "$(dirname "$0")"
. stubs/standins.sh
dotnet build WeightSysDB.sln -v q -nologo > /dev/null
trap stop_standins EXIT
start_sql 14330 "$PWD/data"
start_scale "$PWD/data/scale.weight"   # echo 25000 > data/scale.weight sets the reading
link_photos "$PWD/data/SamplePhoto" WeightSysDB/bin/Debug/net48
cd WeightSysDB/bin/Debug/net48
export MONO_IOMAP=all LD_PRELOAD=$SCALE_PRELOAD
if [ -n "$DISPLAY" ]; then mono WeightSysDB.exe; else xvfb-run -a -s "-screen 0 1280x800x24" mono WeightSysDB.exe; fi
