#!/bin/sh
# Stops the middle tier that start.sh started, by the pids it wrote to 005_DalsaNex/run/.
run=$(cd "$(dirname "$0")/.." && pwd)/run
for f in nginx fastcgi; do
    [ -f "$run/$f.pid" ] && kill "$(cat "$run/$f.pid")" 2>/dev/null
    rm -f "$run/$f.pid"
done
true
