#!/bin/bash
# Builds the site, starts MariaDB when it is not running, loads db/schema.sql, then serves
# src/ with fastcgi-mono-server4 behind nginx on http://127.0.0.1:8080 until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start || { mysqld_safe >/dev/null 2>&1 & }
  for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot < db/schema.sql
calisma=$(mktemp -d)
chmod 755 "$calisma"  # nginx workers (nobody) keep large uploads in its body/ folder
(cd src && exec fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000) &
mono=$!
nginx -p "$calisma/" -c "$PWD/nginx.conf" -g "daemon off;" &
web=$!
trap 'kill $web $mono 2>/dev/null; wait; rm -rf "$calisma"' EXIT
trap 'exit 0' INT TERM
echo "http://127.0.0.1:8080/ is up; Ctrl+C stops it."
wait -n $web $mono
