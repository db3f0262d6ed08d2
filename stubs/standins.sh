# Starts and stops the stand-ins the program and its tests need (sourced by start.sh and tests/run.sh).
# start_sql PORT DATADIR: the SQL Server stand-in with the three catalogs; the scale row is this machine's.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
SQL=$ROOT/004_WeightSysDB/sql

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

stop_standins() {
    [ -n "$SQL_PID" ] && kill "$SQL_PID" 2>/dev/null
    return 0
}
