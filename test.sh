#!/bin/bash
# Builds and starts the site with start.sh, runs the tests against it, then stops the site.
cd "$(dirname "$0")"
./start.sh & site=$!
for i in $(seq 120); do
  kill -0 $site 2>/dev/null || break
  (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/9000) 2>/dev/null && break
  sleep 1
done
dotnet test tests; sonuc=$?
kill $site; wait $site
exit $sonuc
