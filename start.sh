#!/bin/bash
# Starts the built site on http://127.0.0.1:${PORT:-8080}/ (fastcgi-mono-server4 behind nginx); Ctrl-C stops it.
cd "$(dirname "$0")"
site=$PWD/src/Term_Project
port=${PORT:-8080}
run=/tmp/term_project.$port
mkdir -p "$run"
[ -f "$site/App_Data/site.db" ] || sqlite3 "$site/App_Data/site.db" < "$site/App_Data/schema.sql"
sed "s#RUN#$run#g; s#PORT#$port#g; s#SITE#$site#g" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$site" /socket=unix:"$run/fcgi.sock" &
nginx -c "$run/nginx.conf" -p "$run" &
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
wait
