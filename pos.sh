#!/usr/bin/env bash
# POS: build, start, stop and test the site on this machine.
#   ./pos.sh start   builds, then starts MariaDB (loading db/schema.sql into a new database), the
#                    SQL Server stand-in and the site (fastcgi-mono-server4 behind nginx)
#   ./pos.sh stop    stops them
#   ./pos.sh test    starts, runs the tests, stops
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
PORT=8080
DB_PORT=3307
TDS_PORT=1433
FCGI_PORT=9000
SOCK="$RUN/mariadb.sock"

build() {
    dotnet build "$ROOT/src/POS.csproj" -nologo -v q
    dotnet build "$ROOT/stubs/TdsServer/TdsServer.csproj" -nologo -v q -c Release
    dotnet build "$ROOT/tests/POS.Tests.csproj" -nologo -v q
}

wait_for() { # command... : retried for up to 60 s
    for _ in $(seq 120); do "$@" >/dev/null 2>&1 && return 0; sleep 0.5; done
    echo "timed out waiting for: $*" >&2; return 1
}

start() {
    mkdir -p "$RUN"
    if [ ! -d "$RUN/mariadb" ]; then
        mariadb-install-db --user=root --datadir="$RUN/mariadb" --auth-root-authentication-method=socket --skip-test-db >"$RUN/mariadb-install.log"
    fi
    mariadbd --user=root --datadir="$RUN/mariadb" --socket="$SOCK" --port="$DB_PORT" --bind-address=127.0.0.1 \
        --pid-file="$RUN/mariadb.pid" --log-error="$RUN/mariadb.log" &
    wait_for mariadb-admin --socket="$SOCK" ping
    if ! mariadb --socket="$SOCK" -e "USE POS" 2>/dev/null; then
        mariadb --socket="$SOCK" -e "CREATE DATABASE POS; CREATE USER IF NOT EXISTS 'pos'@'127.0.0.1' IDENTIFIED BY 'pos'; GRANT ALL ON POS.* TO 'pos'@'127.0.0.1';"
        mariadb --socket="$SOCK" POS <"$ROOT/db/schema.sql"
    fi

    POS_MARIADB="Server=127.0.0.1;Port=$DB_PORT;User ID=pos;Password=pos;Database=POS" \
        dotnet "$ROOT/stubs/TdsServer/bin/Release/net10.0/TdsServer.dll" "$TDS_PORT" >"$RUN/tds.log" 2>&1 &
    echo $! >"$RUN/tds.pid"
    wait_for bash -c "echo >/dev/tcp/127.0.0.1/$TDS_PORT"

    fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:"$FCGI_PORT" >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    mkdir -p "$RUN/nginx"
    cat >"$RUN/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
    access_log off;
    client_max_body_size 20m;
    client_body_temp_path $RUN/nginx/body;
    fastcgi_temp_path $RUN/nginx/fastcgi;
    proxy_temp_path $RUN/nginx/proxy;
    uwsgi_temp_path $RUN/nginx/uwsgi;
    scgi_temp_path $RUN/nginx/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $ROOT/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
    nginx -c "$RUN/nginx.conf" -p "$RUN"
    wait_for curl -sf -o /dev/null "http://127.0.0.1:$PORT/Login.aspx"
    echo "POS is running: http://127.0.0.1:$PORT/Login.aspx"
}

stop() {
    [ ! -f "$RUN/nginx.pid" ] || nginx -c "$RUN/nginx.conf" -p "$RUN" -s quit 2>/dev/null || true
    for name in fastcgi tds; do
        [ ! -f "$RUN/$name.pid" ] || kill "$(cat "$RUN/$name.pid")" 2>/dev/null || true
        rm -f "$RUN/$name.pid"
    done
    [ ! -f "$RUN/mariadb.pid" ] || kill "$(cat "$RUN/mariadb.pid")" 2>/dev/null || true
    sleep 1
}

case "${1:-}" in
    start) build && start ;;
    stop) stop ;;
    test)
        build
        stop
        start
        trap stop EXIT
        mono "$ROOT/tests/bin/xunit.console.exe" "$ROOT/tests/bin/POS.Tests.dll" -noshadow ;;
    *) echo "usage: $0 start|stop|test" >&2; exit 2 ;;
esac
