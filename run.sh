#!/usr/bin/env bash
# WRLJOB administrator panel: build, start, stop and test the site.
#   ./run.sh start           build, then start the site with the sample rows of stubs/sample.sql and print its address
#   ./run.sh up DATA.sql...  start the site (no build) with these data files; the tests call this
#   ./run.sh stop            stop the site
#   ./run.sh test            build, then run the tests (each test class starts and stops the site itself)
# Settings: SITE_PORT (8080) and FASTCGI_PORT (9000), on 127.0.0.1; the SQL Server stand-in's port is the one
# that the connection string in src/web.config names.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
SITE_PORT=${SITE_PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
DB_PORT=$(sed -n 's/.*Data Source=127\.0\.0\.1,\([0-9]*\).*/\1/p' src/web.config)
RUN=${RUN_DIR:-/tmp/wrljob-run}

wait_for_port() {
    for _ in $(seq 1 150); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.1
    done
    echo "nothing answers on 127.0.0.1:$1; see $RUN/*.log" >&2
    exit 1
}

stop() {
    for name in nginx fastcgi sqlserver; do
        if [ -f "$RUN/$name.pid" ]; then
            pid=$(cat "$RUN/$name.pid")
            if grep -q "$name" "/proc/$pid/cmdline" 2>/dev/null; then
                kill "$pid"
                while kill -0 "$pid" 2>/dev/null; do sleep 0.1; done
            fi
            rm -f "$RUN/$name.pid"
        fi
    done
}

up() {
    stop
    mkdir -p "$RUN"
    setsid python3 stubs/sqlserver.py "$DB_PORT" src/App_Data/WRLJOB.sql "$@" > "$RUN/sqlserver.log" 2>&1 &
    echo $! > "$RUN/sqlserver.pid"
    (cd src && MONO_IOMAP=all exec setsid fastcgi-mono-server4 --applications=/:"$ROOT/src" \
        --socket=tcp:127.0.0.1:"$FASTCGI_PORT" > "$RUN/fastcgi.log" 2>&1) &
    echo $! > "$RUN/fastcgi.pid"
    sed -e "s#@RUN@#$RUN#g; s#@SRC@#$ROOT/src#g; s#@SITE_PORT@#$SITE_PORT#g; s#@FASTCGI_PORT@#$FASTCGI_PORT#g" \
        host/nginx.conf > "$RUN/nginx.conf"
    setsid nginx -c "$RUN/nginx.conf" > "$RUN/nginx.log" 2>&1 &
    echo $! > "$RUN/nginx.pid"
    wait_for_port "$DB_PORT"
    wait_for_port "$FASTCGI_PORT"
    wait_for_port "$SITE_PORT"
}

case "${1:-}" in
    start)
        dotnet build src/WRLJOB.csproj -nologo -v q
        up stubs/sample.sql
        echo "WRLJOB administrator panel: http://127.0.0.1:$SITE_PORT/Home.aspx (sign in as admin / admin123; ./run.sh stop ends it)"
        ;;
    up) shift; up "$@" ;;
    stop) stop ;;
    test)
        dotnet build src/WRLJOB.csproj -nologo -v q
        dotnet test tests/WRLJOB.Tests.csproj -nologo
        ;;
    *) sed -n '2,8p' "$0"; exit 2 ;;
esac
