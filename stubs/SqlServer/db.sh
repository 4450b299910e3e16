#!/usr/bin/env bash
# Stand-in for the SQL Server: a private MariaDB on 127.0.0.1 with the port, user and password of
# the connection string in src/App.config, its data folder outside git (.data/), database dbo so
# that dbo.X resolves, table names compared without case. Loads the schema and seed from db/.
# Usage: stubs/SqlServer/db.sh start   (start it; load db/ when it is new)
#        stubs/SqlServer/db.sh reload  (start it and load db/ afresh)
#        stubs/SqlServer/db.sh stop
set -e
root=$(cd "$(dirname "$0")/../.." && pwd)
data="$root/.data/mariadb"
sock="$data/mysqld.sock"
cs=$(grep -o 'connectionString="[^"]*"' "$root/src/App.config" | head -1 | cut -d'"' -f2)
val() { echo ";$cs" | grep -oiP ";\s*$1\s*=\K[^;]*"; }
port=$(val Port); user=$(val 'User ID'); pass=$(val Password)

client() { mariadb --no-defaults -uroot --socket="$sock" "$@"; }

load() {
    { echo "DROP DATABASE IF EXISTS dbo; CREATE DATABASE dbo; USE dbo;"
      for host in localhost 127.0.0.1; do
          echo "CREATE USER IF NOT EXISTS '$user'@'$host' IDENTIFIED BY '$pass'; GRANT ALL ON dbo.* TO '$user'@'$host';"
      done
      echo "SET @files = '$root/db/files/';"
      cat "$root"/db/*.sql; } | client
}

start() {
    client -e 'select 1' >/dev/null 2>&1 && return 0
    fresh=0
    if [ ! -d "$data/mysql" ]; then
        mkdir -p "$data"
        mariadb-install-db --no-defaults --user=root --datadir="$data" --auth-root-authentication-method=normal >/dev/null
        fresh=1
    fi
    mariadbd --no-defaults --user=root --datadir="$data" --socket="$sock" --port="$port" \
        --bind-address=127.0.0.1 --pid-file="$data/mysqld.pid" --lower-case-table-names=1 \
        --log-bin-trust-function-creators=1 --secure-file-priv="$root/db" \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --max-allowed-packet=64M --sql-mode=STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION >"$root/.data/mariadb.log" 2>&1 &
    for i in $(seq 120); do
        client -e 'select 1' >/dev/null 2>&1 && break
        sleep 0.5
    done
    client -e 'select 1' >/dev/null
    [ "$fresh" = 1 ] && load
    return 0
}

case "$1" in
    start) start ;;
    reload) start; load ;;
    stop) client -e 'shutdown' 2>/dev/null || true ;;
    *) echo "usage: $0 start|reload|stop"; exit 2 ;;
esac
