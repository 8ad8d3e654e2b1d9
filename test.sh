#!/usr/bin/env bash
# Builds everything, serves the site on a port of its own, runs all tests against it, stops it.
set -e
cd "$(dirname "$0")"
export PORT=${PORT:-8180}
export SITE_URL="http://127.0.0.1:$PORT/"
dotnet build tests -v q -nologo
./serve.sh > serve.log 2>&1 &
server=$!
trap 'rc=$?; kill $server; wait $server || true; exit $rc' EXIT
for i in $(seq 60); do
    curl -sf -o /dev/null "${SITE_URL}Default.aspx" && break
    sleep 1
done
dotnet test tests --no-build || { cat serve.log; exit 1; }
