#!/bin/sh
# Starts a local PostgreSQL 15 cluster (DATA, PGPORT), loads the schema once, and starts the TDS stand-in on 14330
# (built by `dotnet build Cello.sln`); returns once it listens. Does nothing that is already running.
# Usage: [DATA=dir] [PGPORT=5432] [CELLO_PORT=14330] [STANDIN="mono .../SqlServerStandIn.exe 14330 ..."] Cello/db/start.sh
set -e
DIR=$(cd "$(dirname "$0")" && pwd)
BIN=/usr/lib/postgresql/15/bin
# As root the cluster runs as postgres, so its folder is in postgres's home.
AS=""; OWNER=$HOME; [ "$(id -u)" = 0 ] && AS="runuser -u postgres --" && OWNER=$(getent passwd postgres | cut -d: -f6)
DATA=${DATA:-$OWNER/.cello-pg}
export PGPORT=${PGPORT:-5432} PGHOST=${PGHOST:-/tmp} PGUSER=postgres
STANDIN=${STANDIN:-"mono $DIR/../../stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe ${CELLO_PORT:-14330} Host=127.0.0.1;Port=$PGPORT"}
if [ ! -f "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA"; [ -n "$AS" ] && chown postgres "$DATA"
    $AS $BIN/initdb -D "$DATA" -U postgres --auth-local=trust --auth-host=scram-sha-256 >/dev/null
fi
$AS $BIN/pg_ctl -D "$DATA" -o "-p $PGPORT -k /tmp -c listen_addresses=127.0.0.1" -l "$DATA/log" -w status >/dev/null 2>&1 ||
    $AS $BIN/pg_ctl -D "$DATA" -o "-p $PGPORT -k /tmp -c listen_addresses=127.0.0.1" -l "$DATA/log" -w start
$AS env PGPORT=$PGPORT PGHOST=$PGHOST PGUSER=postgres sh "$DIR/load.sh"
$AS env PGPORT=$PGPORT PGHOST=$PGHOST PGUSER=postgres sh "$DIR/../../stubs/AccountsDatabase/load.sh"
[ -f "$DATA/standin.pid" ] && kill -0 "$(cat "$DATA/standin.pid")" 2>/dev/null && exit 0
rm -f "$DATA/standin.log"
nohup $STANDIN > "$DATA/standin.log" 2>&1 &
echo $! > "$DATA/standin.pid"
for i in $(seq 60); do
    grep -qs listening "$DATA/standin.log" && exit 0
    kill -0 $! 2>/dev/null || break
    sleep 1
done
cat "$DATA/standin.log" >&2; exit 1
