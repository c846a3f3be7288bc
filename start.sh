#!/usr/bin/env bash
# Starts the site: fastcgi-mono-server4 runs the site folder, nginx serves it on 127.0.0.1.
# Usage: ./start.sh [site folder, default src] [port, default 8080]. Ctrl-C (or ending the script) stops both.
set -eu
site=$(readlink -f "${1:-src}")
port=${2:-8080}
fastcgi_port=$((port + 1))
run=$(mktemp -d)
trap 'exit' INT TERM
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT

cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_max_body_size 10m;
    server {
        listen 127.0.0.1:$port;
        root $site;
        index login.aspx;
        location / {
            fastcgi_pass 127.0.0.1:$fastcgi_port;
            include /etc/nginx/fastcgi.conf;
            fastcgi_param PATH_INFO "";
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fastcgi_port &
nginx -c "$run/nginx.conf" -p "$run" &
echo "Site at http://127.0.0.1:$port/login.aspx"
wait
