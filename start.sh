#!/bin/bash
# Builds ElroLix and starts it: fastcgi-mono-server4 (the site "/" and the HC7API stand-in "/HC7API")
# behind nginx on port 80. "./start.sh stop" stops both.
set -e
cd "$(dirname "$0")"
ROOT="$(pwd)"
RUN="$ROOT/.run"

stop() {
    [ -f "$RUN/nginx.pid" ] && nginx -p "$RUN/" -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
    [ -f "$RUN/mono.pid" ] && kill "$(cat "$RUN/mono.pid")" 2>/dev/null || true
    rm -f "$RUN/mono.pid"
    sleep 1
}

stop
[ "$1" = "stop" ] && exit 0

dotnet build ElroLix.csproj -nologo -v q
mkdir -p "$RUN/logs" "$RUN/temp"
sed "s|ROOT|$ROOT|" conf/nginx.conf > "$RUN/nginx.conf"
export MONO_IOMAP=all
nohup fastcgi-mono-server4 /applications=/:"$ROOT/src/",/HC7API:"$ROOT/stubs/HC7API/" \
    /socket=tcp:127.0.0.1:9000 > "$RUN/logs/mono.log" 2>&1 &
echo $! > "$RUN/mono.pid"
nginx -p "$RUN/" -c "$RUN/nginx.conf"
for i in $(seq 1 60); do
    curl -sf -o /dev/null http://localhost/Contents.aspx && break
    sleep 1
done
echo "http://localhost/Main.aspx"
