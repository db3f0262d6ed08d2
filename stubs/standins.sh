# Starts and stops the stand-ins the program and its tests need (sourced by start.sh and tests/run.sh).
# start_sql PORT DATADIR: the SQL Server stand-in with the three catalogs; the scale row is this machine's.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
SQL=$ROOT/WeightSysDB/sql

start_sql() {
    mkdir -p "$2"
    mono "$ROOT/stubs/SqlServer/bin/Debug/net48/SqlServer.exe" "$1" "$2" \
        "WeightSysDBSingle=$SQL/WeightSysDBSingle.sql,$SQL/SampleData.sql" \
        "WeightSysPicturesDB=$SQL/WeightSysPicturesDB.sql" \
        "WeightSysDBRemote=$SQL/WeightSysDBRemote.sql" > "$2/sqlserver.log" 2>&1 &
    SQL_PID=$!
    for i in $(seq 1 100); do
        grep -q "listening on" "$2/sqlserver.log" && break
        sleep 0.2
    done
    sqlite3 "$2/WeightSysDBSingle.db" "UPDATE T_Balance SET CName='$(hostname)' WHERE CName='WEIGHBRIDGE-PC'"
}

# start_scale WEIGHTFILE: the weighbridge indicator on /dev/ttyUSB9 (XK3190 frames of the weight in WEIGHTFILE);
# programs that read it run with LD_PRELOAD=$SCALE_PRELOAD.
start_scale() {
    SCALE_PID=$("$ROOT/stubs/scale/scale.sh" /dev/ttyUSB9 "$1" XK3190)
    export SCALE_WEIGHT=$1 SCALE_PRELOAD=$ROOT/stubs/scale/bin/libptyioctl.so
}

# link_photos FOLDER DIR: 收购检斤's photo folder d:\SamplePhoto is FOLDER for a program run in DIR. Under Mono its
# Directory calls take the name d:\SamplePhoto literally while file streams open d:/SamplePhoto/...: both are links.
link_photos() {
    mkdir -p "$1" "$2/d:"
    ln -sfn "$1" "$2/d:/SamplePhoto"
    ln -sfn "$1" "$2/d:\\SamplePhoto"
}

stop_standins() {
    [ -n "$SQL_PID" ] && kill "$SQL_PID" 2>/dev/null
    [ -n "$SCALE_PID" ] && kill $SCALE_PID 2>/dev/null
    return 0
}
