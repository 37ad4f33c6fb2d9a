#!/usr/bin/env bash
# ./site.sh start: installs what is missing, builds, loads the seed data and serves the site until Ctrl-C.
# ./site.sh test:  the same, then runs the tests against the site and stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
port=${PORT:-8080}
run=/tmp/helpdesk-site

missing=""
for package in mono-complete mono-fastcgi-server4 nginx-light mariadb-server curl; do
    dpkg -s $package > /dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
dotnet build src -nologo -v q

fastcgi=""
stop() {
    [ -f $run/nginx.pid ] && kill "$(cat $run/nginx.pid)" 2> /dev/null || true
    kill $fastcgi 2> /dev/null || true
    service mariadb stop > /dev/null || true
}
trap stop EXIT
service mariadb start
mysql < src/App_Data/tickets.sql

mkdir -p $run
cat > $run/nginx.conf <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    server {
        listen localhost:$port;
        root $root/src;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:$root/src /socket=tcp:127.0.0.1:9000 > $run/fastcgi.log 2>&1 &
fastcgi=$!
nginx -c $run/nginx.conf
site=http://localhost:$port
# The first request compiles the run-time views.
curl -sf --retry 30 --retry-delay 2 --retry-all-errors -o /dev/null $site/Home/Login

if [ "${1:-}" = test ]; then
    SITE=$site dotnet test tests -nologo
else
    echo "The site is at $site/Home/Login (sign in as asha, password asha123); Ctrl-C stops it."
    wait $fastcgi
fi
