#!/usr/bin/env bash
# Installs what is missing, builds, loads the databases and starts MariaDB, the SQL Server
# stand-in and the site (nginx and fastcgi-mono-server4 serving web/ on 127.0.0.1:$PORT).
# Run it again to replace what it started before.
set -euo pipefail
cd "$(dirname "$0")"
run=/tmp/bookshop
port=${PORT:-8080}
mkdir -p "$run"

packages="mono-devel mono-fastcgi-server4 nginx-light mariadb-server libgdiplus"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $packages
fi

dotnet build bookshop.sln -nologo -v q

wait_port() {
  for _ in $(seq 1 120); do
    (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
    sleep 0.5
  done
  echo "nothing answers on port $1" >&2
  return 1
}

stop() {
  if [ -f "$run/$1.pid" ]; then
    kill "$(cat "$run/$1.pid")" 2>/dev/null || true
    rm -f "$run/$1.pid"
  fi
}

# MariaDB and the two databases in db/
service mariadb start >/dev/null
wait_port 3306
for script in db/*.sql; do mysql < "$script"; done

# The SQL Server stand-in (its port is the Port setting in stubs/SqlServer/App.config)
stop sqlserver
sleep 0.5
nohup mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe > "$run/sqlserver.log" 2>&1 &
echo $! > "$run/sqlserver.pid"
wait_port 1433

# The site: fastcgi-mono-server4 behind nginx
stop fastcgi
stop nginx
sleep 0.5
nohup fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid.nginx;
error_log $run/nginx-error.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$port;
    charset utf-8;
    location = / { return 302 /index.aspx; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME $PWD/web\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
nohup nginx -c "$run/nginx.conf" > "$run/nginx.log" 2>&1 &
echo $! > "$run/nginx.pid"
wait_port 9000
wait_port "$port"
curl -s -o /dev/null --max-time 120 "http://127.0.0.1:$port/index.aspx"
echo "The site is running on http://127.0.0.1:$port/"
