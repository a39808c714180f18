#!/bin/sh
# Creates database Cello if missing and loads the schema, functions and seed.
# Connection through the usual libpq variables (PGHOST, PGPORT, PGUSER, PGPASSWORD); DB overrides the name.
set -e
cd "$(dirname "$0")"
DB=${DB:-Cello}
[ -n "$(psql -d postgres -Atc "SELECT 1 FROM pg_database WHERE datname = '$DB'")" ] && exit 0
psql -d postgres -v ON_ERROR_STOP=1 -qc "CREATE DATABASE \"$DB\""
cat schema.sql functions/*.sql seed.sql | psql -d "$DB" -v ON_ERROR_STOP=1 -q -1 ||
    { psql -d postgres -qc "DROP DATABASE \"$DB\""; exit 1; }
