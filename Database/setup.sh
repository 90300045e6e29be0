#!/bin/sh
# Loads the main database and the clocking database on the SQL Server replacement (stubs/SqlServer, started by
# its start.sh, which creates the databases it is told about): the schema, the stored procedures and the seed
# rows. Every table is dropped and made again, so running it again starts afresh.
#
# Settings (environment, the replacement's own, defaults in brackets):
#   TDS_PORT [14330]  TDS_USER [landaro]  TDS_PASSWORD [Landaro-1]
#   TDS_DATABASES [Landaro,KomOgGaa]  the main database, then the clocking database (KomOgGaaEntities)
#   TDS_PGPORT [54330]  TDS_PGUSER [postgres]  the PostgreSQL behind it; the procedures are PostgreSQL and go to
#                       the main database's PostgreSQL database (its name in lower case) directly.
set -eu
here=$(cd "$(dirname "$0")" && pwd)

port=${TDS_PORT:-14330}
user=${TDS_USER:-landaro}
password=${TDS_PASSWORD:-Landaro-1}
databases=${TDS_DATABASES:-Landaro,KomOgGaa}
main_db=$(printf '%s' "$databases" | cut -d, -f1 | tr -d ' ')
clock_db=$(printf '%s' "$databases" | cut -d, -f2 | tr -d ' ')
pg_port=${TDS_PGPORT:-54330}
pg_user=${TDS_PGUSER:-postgres}
pg_db=$(printf '%s' "$main_db" | tr '[:upper:]' '[:lower:]')

# run DATABASE FILE: the file's batches (separated by GO lines) through System.Data.SqlClient
run() {
    LOAD_CONNSTR="Data Source=127.0.0.1,$port;Initial Catalog=$1;User ID=$user;Password=$password;Pooling=false" \
    LOAD_FILE="$2" csharp -r:System.Data.dll "$here/load.csx"
}

run "$main_db" "$here/main_schema.sql"
PGPASSWORD=${TDS_PGPASSWORD:-} psql -h 127.0.0.1 -p "$pg_port" -U "$pg_user" -d "$pg_db" -v ON_ERROR_STOP=1 -q \
    -f "$here/main_procedures.sql"
run "$main_db" "$here/main_seed.sql"
run "$clock_db" "$here/clocking_schema.sql"

echo "setup: $main_db and $clock_db loaded (login: admin / landaro)"
