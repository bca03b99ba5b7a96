#!/usr/bin/env bash
# ./run.sh start : builds, creates the database when missing, starts the site on 127.0.0.1:8080
# ./run.sh test  : builds, loads a fresh test database, starts the site on 127.0.0.1:8081, runs the tests
# ./run.sh stop  : stops the site
# start and test also start the synchronisation stand-in on 127.0.0.1:8092 (stubs/sync)
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run

as_postgres() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else sudo -u postgres "$@"; fi; }

database() { # name, fresh (1 drops it first)
  pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
  as_postgres psql -qtc "SELECT 1 FROM pg_roles WHERE rolname='cfe'" | grep -q 1 || as_postgres psql -qc "CREATE ROLE cfe LOGIN PASSWORD 'cfe'"
  [ "$2" = 1 ] && as_postgres psql -qc "DROP DATABASE IF EXISTS $1"
  if ! as_postgres psql -qtc "SELECT 1 FROM pg_database WHERE datname='$1'" | grep -q 1; then
    as_postgres psql -qc "CREATE DATABASE $1 OWNER cfe"
    cat db/schema.sql db/data.sql | PGPASSWORD=cfe psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U cfe -d "$1" >/dev/null
  fi
}

site() { # port, fastcgi port, database
  mkdir -p "$RUN/tmp-$1"
  stop_site "$1"
  cat > "$RUN/nginx-$1.conf" <<CONF
worker_processes 1;
pid $RUN/nginx-$1.pid;
error_log $RUN/nginx-$1.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/tmp-$1; fastcgi_temp_path $RUN/tmp-$1; proxy_temp_path $RUN/tmp-$1;
  uwsgi_temp_path $RUN/tmp-$1; scgi_temp_path $RUN/tmp-$1;
  types { image/gif gif; application/vnd.openxmlformats-officedocument.spreadsheetml.sheet xlsx; application/pdf pdf; }
  server {
    listen 127.0.0.1:$1;
    root $ROOT/web;
    location = / { return 302 /wwfacturaelectronica.aspx; }
    location ~ \.aspx\$ {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$2;
    }
  }
}
CONF
  CFE_CONNECTION="Host=127.0.0.1;Port=5432;Database=$3;Username=cfe;Password=cfe" MONO_IOMAP=all \
    nohup fastcgi-mono-server4 --applications=/:"$ROOT/web" --socket=tcp:127.0.0.1:"$2" > "$RUN/mono-$1.log" 2>&1 &
  echo $! > "$RUN/mono-$1.pid"
  nginx -c "$RUN/nginx-$1.conf"
  for _ in $(seq 1 60); do
    curl -s -o /dev/null "http://127.0.0.1:$1/notauthorized.aspx" && return 0
    sleep 1
  done
  echo "the site did not start: see $RUN/mono-$1.log" >&2; return 1
}

stop_site() {
  [ -f "$RUN/nginx-$1.pid" ] && kill "$(cat "$RUN/nginx-$1.pid")" 2>/dev/null || true
  [ -f "$RUN/mono-$1.pid" ] && kill "$(cat "$RUN/mono-$1.pid")" 2>/dev/null || true
  rm -f "$RUN/nginx-$1.pid" "$RUN/mono-$1.pid"
}

sync_server() { # start DATAFILE | stop : the synchronisation stand-in (stubs/sync) on 127.0.0.1:8092
  [ -f "$RUN/sync.pid" ] && kill "$(cat "$RUN/sync.pid")" 2>/dev/null || true
  rm -f "$RUN/sync.pid"
  [ "$1" = start ] || return 0
  dotnet build stubs/sync/sync.csproj -nologo -v q -o "$RUN/sync" >/dev/null
  nohup mono "$RUN/sync/sync.exe" 8092 "$2" > "$RUN/sync.log" 2>&1 &
  echo $! > "$RUN/sync.pid"
  for _ in $(seq 1 30); do curl -s -o /dev/null http://127.0.0.1:8092/ && return 0; sleep 1; done
  echo "the synchronisation stand-in did not start: see $RUN/sync.log" >&2; return 1
}

build() { mkdir -p "$RUN"; dotnet build cfe.csproj -nologo -v q; }

case "${1:-}" in
  start)
    build; database cfe 0; site 8080 9000 cfe; sync_server start "$RUN/sync.xml"
    echo "The invoice list: http://127.0.0.1:8080/wwfacturaelectronica.aspx" ;;
  test)
    build; database cfe_test 1; site 8081 9001 cfe_test
    trap 'stop_site 8081; sync_server stop' EXIT
    rm -f "$RUN/sync-test.xml"; sync_server start "$RUN/sync-test.xml"
    CFE_SYNC_FILE=$RUN/sync-test.xml CFE_URL=http://127.0.0.1:8081/ CFE_CONNECTION="Host=127.0.0.1;Port=5432;Database=cfe_test;Username=cfe;Password=cfe" \
      dotnet test tests/cfe.tests.csproj -nologo ;;
  stop)
    stop_site 8080; sync_server stop ;;
  *)
    echo "usage: ./run.sh start|test|stop" >&2; exit 2 ;;
esac
