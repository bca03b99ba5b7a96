#!/usr/bin/env bash
# ./run.sh start : builds, creates the database when missing, starts the site on 127.0.0.1:8080
# ./run.sh test  : builds, loads a fresh test database, starts the site on 127.0.0.1:8081, runs the tests
# ./run.sh stop  : stops the site
# start and test also make the company's signing certificate when missing and start the stand-ins
# of the DGI (127.0.0.1:8091, stubs/dgi) and of the remote installation (127.0.0.1:8092, stubs/sync)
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

build() {
  mkdir -p "$RUN"; dotnet build cfe.csproj -nologo -v q
  dotnet build stubs/dgi/dgi.csproj -nologo -v q; dotnet build stubs/sync/sync.csproj -nologo -v q
}

# The self-signed certificate named in the company's row (db/data.sql), password cfe.
cert() {
  [ -f "$RUN/cert/empresa1.pfx" ] && return 0
  mkdir -p "$RUN/cert"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Empresa Demo S.A./serialNumber=210000000012" \
    -keyout "$RUN/cert/empresa1.key" -out "$RUN/cert/empresa1.crt" 2>/dev/null
  # Mono reads only the older PKCS#12 encryption.
  openssl pkcs12 -export -in "$RUN/cert/empresa1.crt" -inkey "$RUN/cert/empresa1.key" -out "$RUN/cert/empresa1.pfx" \
    -passout pass:cfe -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
  rm -f "$RUN/cert/empresa1.key" "$RUN/cert/empresa1.crt"
}

stand_in() { # name, port, its arguments: a stand-in server of stubs/ on 127.0.0.1:port, logging to .run/name.log
  stop_stand_in "$1"
  nohup mono "$RUN/$1/$1.exe" "${@:3}" > "$RUN/$1.log" 2>&1 &
  echo $! > "$RUN/$1.pid"
  for _ in $(seq 1 30); do
    curl -s -o /dev/null "http://127.0.0.1:$2/" && return 0
    sleep 0.5
  done
  echo "the stand-in $1 did not start: see $RUN/$1.log" >&2; return 1
}

stop_stand_in() {
  [ -f "$RUN/$1.pid" ] && kill "$(cat "$RUN/$1.pid")" 2>/dev/null || true
  rm -f "$RUN/$1.pid"
}

stop_all() { stop_site "$1"; stop_stand_in dgi; stop_stand_in sync; }

case "${1:-}" in
  start)
    build; cert; database cfe 0; site 8080 9000 cfe
    stand_in dgi 8091 http://127.0.0.1:8091/; stand_in sync 8092 8092 "$RUN/sync.xml"
    echo "The invoice list: http://127.0.0.1:8080/wwfacturaelectronica.aspx" ;;
  test)
    build; cert; database cfe_test 1; trap 'stop_all 8081' EXIT; site 8081 9001 cfe_test
    rm -f "$RUN/sync-test.xml"; stand_in dgi 8091 http://127.0.0.1:8091/; stand_in sync 8092 8092 "$RUN/sync-test.xml"
    CFE_SYNC_FILE=$RUN/sync-test.xml CFE_URL=http://127.0.0.1:8081/ CFE_CONNECTION="Host=127.0.0.1;Port=5432;Database=cfe_test;Username=cfe;Password=cfe" \
      dotnet test tests/cfe.tests.csproj -nologo ;;
  stop)
    stop_all 8080 ;;
  *)
    echo "usage: ./run.sh start|test|stop" >&2; exit 2 ;;
esac
