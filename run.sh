#!/usr/bin/env bash
# Starts the site: MariaDB with the resume schema, the SQL Server stand-in (stubs/SqlServer),
# fastcgi-mono-server4 for src/ and nginx in front of it on 127.0.0.1:$PORT (default 8080). Logs go to run/.
#   bash run.sh        start them and leave them running
#   bash run.sh test   start them, load the tests' seed rows, run the tests, stop them, exit with the tests' status
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
missing=$(for p in mono-complete mono-fastcgi-server4 nginx mariadb-server; do dpkg -s $p > /dev/null 2>&1 || echo $p; done)
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

stop() {
    kill $(cat run/*.pid 2> /dev/null) 2> /dev/null || true
    rm -f run/*.pid
}
wait_port() {
    for i in $(seq 60); do (: < /dev/tcp/127.0.0.1/$1) 2> /dev/null && return 0; sleep 1; done
    echo "nothing listens on port $1" >&2
    return 1
}

mkdir -p run
stop
service mariadb start
mariadb < src/App_Data/OnlineJob.sql
dotnet build stubs/SqlServer -o run/stub
dotnet run/stub/SqlServer.dll > run/stub.log 2>&1 &
echo $! > run/stub.pid
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > run/fastcgi.log 2>&1 &
echo $! > run/fastcgi.pid
sed "s/8080/$PORT/" nginx.conf > run/nginx.conf
nginx -p "$PWD/" -c run/nginx.conf
wait_port 1433; wait_port 9000; wait_port $PORT

if [ "${1:-}" = test ]; then
    mariadb OnlineJob < tests/seed.sql
    status=0
    SITE=http://127.0.0.1:$PORT dotnet test tests || status=$?
    stop
    service mariadb stop
    exit $status
fi
echo "The site is at http://127.0.0.1:$PORT/Index.aspx"
