#!/bin/sh
# Creates the accounts package's stand-in database (ACCOUNTS_DB, default Accounts) if missing: its tables, AA_* functions
# and own rows, open to the program's login (admin), which the link's connection uses. Connection through the usual libpq
# variables (PGHOST, PGPORT, PGUSER).
set -e
cd "$(dirname "$0")"
DB=${ACCOUNTS_DB:-Accounts}
[ -n "$(psql -d postgres -Atc "SELECT 1 FROM pg_database WHERE datname = '$DB'")" ] && exit 0
psql -d postgres -v ON_ERROR_STOP=1 -qc "CREATE DATABASE \"$DB\""
{ cat schema.sql data.sql; echo "GRANT ALL ON ALL TABLES IN SCHEMA public TO admin; GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO admin;"; } |
    psql -d "$DB" -v ON_ERROR_STOP=1 -q -1 || { psql -d postgres -qc "DROP DATABASE \"$DB\""; exit 1; }
