#!/usr/bin/env bash
# The test command: copies src/ to a throw-away folder with a fresh database made from exam.sql,
# starts the site on it with start.sh, runs the tests against it, and stops the site whatever the outcome.
set -u
cd "$(dirname "$0")/.."
port=${PORT:-8080}
site=$(mktemp -d)
cp -r src/. "$site"
rm -f "$site/App_Data/exam.db"
sqlite3 "$site/App_Data/exam.db" < src/App_Data/exam.sql || exit 1
./start.sh "$site" "$port" > "$site/host.log" 2>&1 &
host=$!
trap 'kill $host; wait $host; rm -rf "$site"' EXIT
for i in $(seq 60); do
    curl -sf -o /dev/null "http://127.0.0.1:$port/login.aspx" && break
    sleep 1
done
SITE_URL="http://127.0.0.1:$port/" dotnet test tests
