#!/bin/sh
# Starts the middle tier: fastcgi-mono-server4 serving 005_DalsaNex (DalsaNex.asmx) behind nginx,
# on 127.0.0.1 only. PROSPERO_PORT (default 8080) is the HTTP port, PROSPERO_FASTCGI_PORT
# (default 9000) the port between nginx and Mono. Logs and pids go to 005_DalsaNex/run/.
set -e
site=$(cd "$(dirname "$0")/.." && pwd)
run="$site/run"
port=${PROSPERO_PORT:-8080}
fcgi_port=${PROSPERO_FASTCGI_PORT:-9000}
mkdir -p "$run"
# A fresh install: the database is made from db/schema.sql when there is none.
if [ ! -f "$site/App_Data/prospero.db" ]; then
    mkdir -p "$site/App_Data"
    csharp -r:"$site/bin/DalsaNex.dll" -r:"$site/bin/System.Data.SQLite.dll" -e \
        "System.Data.SqlClient.SqlServerDatabase.Create(\"Data Source=$site/App_Data/prospero.db\", \"$site/db/schema.sql\");"
fi
export MONO_IOMAP=all
nohup fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:"$fcgi_port" \
    /logfile="$run/fastcgi.log" > "$run/fastcgi.out" 2>&1 &
echo $! > "$run/fastcgi.pid"
sed -e "s|@RUN@|$run|g; s|@SITE@|$site|g; s|@PORT@|$port|g; s|@FCGI_PORT@|$fcgi_port|g" \
    "$site/host/nginx.conf" > "$run/nginx.conf"
nginx -c "$run/nginx.conf" -p "$run" -e "$run/nginx-error.log"
echo "middle tier: http://127.0.0.1:$port/DalsaNex.asmx"
