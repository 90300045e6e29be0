#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server: starts PostgreSQL (as the postgres user, on a local port) and the TDS server
# (stubs/SqlServer) in the background, then waits until the server listens.
# Settings (environment): TDS_PORT (14330), TDS_USER (landaro), TDS_PASSWORD (Landaro-1),
# TDS_DATABASES (Landaro,KomOgGaa), TDS_PGPORT (54330), TDS_STATE (folder for PostgreSQL data and logs,
# /tmp/landaro-sqlserver), TDS_LOG (file that gets every batch and its PostgreSQL text; unset = no log).
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export TDS_PORT="${TDS_PORT:-14330}"
export TDS_PGPORT="${TDS_PGPORT:-54330}"
export TDS_DATABASES="${TDS_DATABASES:-Landaro,KomOgGaa}"
STATE="${TDS_STATE:-/tmp/landaro-sqlserver}"
PGDATA_DIR="$STATE/pgdata"

if ! ls /usr/lib/postgresql/*/bin/pg_ctl >/dev/null 2>&1; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"

as_pg() {
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

mkdir -p "$STATE"
if [ "$(id -u)" = 0 ]; then chown postgres:postgres "$STATE"; fi
if [ ! -s "$PGDATA_DIR/PG_VERSION" ]; then
  as_pg mkdir -p "$PGDATA_DIR"
  as_pg "$PGBIN/initdb" -D "$PGDATA_DIR" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 \
    --locale-provider=icu --icu-locale=da-DK >"$STATE/initdb.log" 2>&1
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" status >/dev/null 2>&1; then
  as_pg "$PGBIN/pg_ctl" -D "$PGDATA_DIR" -l "$STATE/postgres.log" -w -t 60 \
    -o "-p $TDS_PGPORT -k $STATE -c listen_addresses=127.0.0.1 -c max_connections=300 -c fsync=off" start >/dev/null
fi

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$TDS_PORT") 2>/dev/null; }

if listening; then
  echo "SQL Server stand-in already listening on 127.0.0.1,$TDS_PORT"
  exit 0
fi

dotnet build "$HERE/SqlServer.csproj" -c Release -o "$HERE/bin/server" -nologo -v q >"$STATE/build.log" 2>&1 \
  || { cat "$STATE/build.log"; exit 1; }
nohup dotnet "$HERE/bin/server/SqlServerStandIn.dll" >"$STATE/server.log" 2>&1 &
echo $! >"$STATE/server.pid"
for _ in $(seq 1 120); do
  if listening; then
    echo "SQL Server stand-in listening on 127.0.0.1,$TDS_PORT (PostgreSQL on port $TDS_PGPORT)"
    exit 0
  fi
  if ! kill -0 "$(cat "$STATE/server.pid")" 2>/dev/null; then cat "$STATE/server.log"; exit 1; fi
  sleep 0.5
done
echo "SQL Server stand-in did not start; see $STATE/server.log" >&2
exit 1
