#!/usr/bin/env bash
# ./run.sh start: installs what is missing, starts PostgreSQL, creates the database, builds and leaves the site
#                 running at http://127.0.0.1:8080/ (fastcgi-mono-server4 behind nginx).
# ./run.sh test:  the same, then runs the tests in tests/ against the site and stops what it started.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
run="$root/.run"
db=themvcchat

install() {
    if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null \
        || ! command -v pg_ctlcluster >/dev/null || [ ! -f /usr/lib/mono/gac/System.Web.Mvc/3.0.0.0__31bf3856ad364e35/System.Web.Mvc.dll ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light postgresql
    fi
}

database() {
    local version
    version=$(pg_lsclusters -h | awk '$2 == "main" { v = $1 } END { print v }')
    if ! pg_ctlcluster "$version" main status >/dev/null 2>&1; then
        # a server that is gone (a machine restored from a snapshot) leaves its socket lock, whose pid may be alive again
        rm -f /var/run/postgresql/.s.PGSQL.*.lock
        pg_ctlcluster "$version" main start
    fi
    for _ in $(seq 30); do su postgres -c "psql -qtAc 'SELECT 1'" >/dev/null 2>&1 && break; sleep 1; done
    if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = '$db'\"")" ]; then
        su postgres -c "psql -qc \"CREATE ROLE $db LOGIN PASSWORD '$db'\"" 2>/dev/null || true
        su postgres -c "psql -qc \"CREATE DATABASE $db OWNER $db\""
        PGPASSWORD=$db psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U $db -d $db -f "$root/src/App_Data/ASPNETDB.sql"
    fi
}

stop() {
    local pid
    for name in nginx fastcgi; do
        if [ -f "$run/$name.pid" ]; then
            pid=$(cat "$run/$name.pid")
            kill "$pid" 2>/dev/null || true
            while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done # its port is free only once it is gone
            rm -f "$run/$name.pid"
        fi
    done
}

start() {
    install
    database
    dotnet build "$root/src/TheMvcChat.csproj" -nologo -v q
    stop
    mkdir -p "$run/tmp"
    cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/tmp/body;
    fastcgi_temp_path $run/tmp/fastcgi;
    proxy_temp_path $run/tmp/proxy;
    uwsgi_temp_path $run/tmp/uwsgi;
    scgi_temp_path $run/tmp/scgi;
    server {
        listen 127.0.0.1:8080;
        root $root/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
    setsid nohup fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 >"$run/fastcgi.log" 2>&1 < /dev/null &
    echo $! > "$run/fastcgi.pid"
    setsid nohup nginx -c "$run/nginx.conf" -p "$run" >"$run/nginx.log" 2>&1 < /dev/null &
    for _ in $(seq 180); do
        if [ "$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/)" = 200 ]; then
            echo "The site is at http://127.0.0.1:8080/"
            return
        fi
        sleep 1
    done
    echo "The site did not start: see $run/fastcgi.log" >&2
    exit 1
}

case "${1:-}" in
    start) start ;;
    test) trap stop EXIT; start; dotnet test "$root/tests/TheMvcChat.Tests.csproj" -nologo ;;
    *) echo "usage: $0 start|test" >&2; exit 2 ;;
esac
