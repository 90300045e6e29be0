#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server: stops the TDS server and the PostgreSQL that start.sh started.
set -uo pipefail
STATE="${TDS_STATE:-/tmp/landaro-sqlserver}"
if [ -f "$STATE/server.pid" ]; then
  kill "$(cat "$STATE/server.pid")" 2>/dev/null
  rm -f "$STATE/server.pid"
fi
PGBIN="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
if [ -n "$PGBIN" ] && [ -s "$STATE/pgdata/PG_VERSION" ]; then
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$PGBIN/pg_ctl" -D "$STATE/pgdata" -m fast stop >/dev/null 2>&1
  else "$PGBIN/pg_ctl" -D "$STATE/pgdata" -m fast stop >/dev/null 2>&1; fi
fi
exit 0
