#!/usr/bin/env bash
# Builds the site and serves src/ at http://127.0.0.1:$PORT/ (default 8080) until stopped:
# Mono's FastCGI server runs the ASP.NET pages, nginx in front of it.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1))}
dotnet build src -v q -nologo
run=$(mktemp -d)
mkdir -p "$run/temp"
sed -e "s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|; s|@ROOT@|$PWD/src|" nginx.conf > "$run/nginx.conf"
trap 'exit' INT TERM
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
nginx -p "$run" -c "$run/nginx.conf" -e stderr -g 'daemon off;' &
echo "serving http://127.0.0.1:$PORT/"
wait
