#!/usr/bin/env bash
# Installs what is missing, builds, loads the databases and starts MariaDB and the SQL Server
# stand-in. Run it again to replace what it started before.
set -euo pipefail
cd "$(dirname "$0")"
run=/tmp/bookshop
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
echo "MariaDB and the SQL Server stand-in are running"
