#!/bin/sh
# Starts the web services' stand-in (built by `dotnet build Cello.sln`) on 127.0.0.1:PORT unless it already runs;
# returns once it listens. Usage: [SERVICES_PORT=14340] [SERVICES_DATA=/tmp/cello-services] stubs/Services/start.sh
DIR=$(cd "$(dirname "$0")" && pwd)
PORT=${SERVICES_PORT:-14340} DATA=${SERVICES_DATA:-/tmp/cello-services}
mkdir -p "$DATA"
[ -f "$DATA/pid" ] && kill -0 "$(cat "$DATA/pid")" 2>/dev/null && exit 0
rm -f "$DATA/log"
nohup mono "$DIR/bin/Debug/net48/ServicesStandIn.exe" "$PORT" "$DATA" > "$DATA/log" 2>&1 &
echo $! > "$DATA/pid"
for i in $(seq 60); do
    grep -qs listening "$DATA/log" && exit 0
    kill -0 $! 2>/dev/null || break
    sleep 1
done
cat "$DATA/log" >&2; exit 1
