#!/bin/bash
# Starts the site: PostgreSQL with its data (App_Data/OdinWeb.sql), the build, fastcgi-mono-server4
# and nginx on 127.0.0.1:$PORT (8080 by default), then prints the page's address.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
SITE=$PWD/src/product/OdinWebCommon
RUN=$PWD/.run
mkdir -p "$RUN/tmp"

service postgresql start >/dev/null
su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1" < "$SITE/App_Data/OdinWeb.sql"
dotnet build src/OdinWebCommon.csproj -nologo -v q

for pidfile in "$RUN/fastcgi.pid" "$RUN/nginx.pid"; do
    if [ -f "$pidfile" ]; then kill "$(cat "$pidfile")" 2>/dev/null || true; rm -f "$pidfile"; fi
done
sleep 1
nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
    access_log off;
    client_body_temp_path $RUN/tmp;
    fastcgi_temp_path $RUN/tmp;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c "$RUN/nginx.conf"

URL=http://127.0.0.1:$PORT/Tablet/SecurityInfoTablet.aspx
for i in $(seq 1 60); do
    if curl -sf -o /dev/null "$URL"; then break; fi
    sleep 2
done
curl -sf -o /dev/null "$URL"
echo "$URL"
