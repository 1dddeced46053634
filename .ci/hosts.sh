#!/usr/bin/env bash
# Starts (or stops) the hosts the programs and their tests use, each on loopback with its own data
# folder under $ROOT/.run: MariaDB, ActiveMQ (STOMP), CUPS with a cups-pdf queue, Xvfb, and the
# document-store stand-ins. Usage: .ci/hosts.sh start|stop
set -u
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
RUN="$ROOT/.run"
mkdir -p "$RUN"

pidof_file() { [ -f "$RUN/$1.pid" ] && cat "$RUN/$1.pid"; }

wait_port() { # host port seconds
  for _ in $(seq 1 "$3"); do
    (exec 3<>"/dev/tcp/$1/$2") 2>/dev/null && return 0
    sleep 1
  done
  echo "hosts: $1:$2 did not open" >&2; return 1
}

start_mariadb() {
  local dir="$RUN/mariadb"
  if [ ! -d "$dir/data/mysql" ]; then
    mkdir -p "$dir/data"
    mariadb-install-db --user=root --datadir="$dir/data" --auth-root-authentication-method=normal >"$dir/install.log" 2>&1
  fi
  mariadbd --user=root --datadir="$dir/data" --socket="$dir/mysqld.sock" --port=3306 \
    --bind-address=127.0.0.1 --pid-file="$dir/mysqld.pid" --log-error="$dir/error.log" \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --max-connections=500 &
  echo $! >"$RUN/mariadb.pid"
  wait_port 127.0.0.1 3306 60 || return 1
  mariadb --socket="$dir/mysqld.sock" -uroot -ppos -e "select 1" >/dev/null 2>&1 ||
  mariadb --socket="$dir/mysqld.sock" -uroot -e "
    ALTER USER 'root'@'localhost' IDENTIFIED BY 'pos';
    CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY 'pos';
    GRANT ALL PRIVILEGES ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;
    FLUSH PRIVILEGES;"
}

start_activemq() {
  [ -f "$ROOT/stubs/activemq/start-activemq.sh" ] || return 0
  bash "$ROOT/stubs/activemq/start-activemq.sh" "$RUN/activemq" 61613 >"$RUN/activemq.log" 2>&1
}

start_cups() {
  [ -f "$ROOT/stubs/cups/start-cups.sh" ] || return 0
  sh "$ROOT/stubs/cups/start-cups.sh" "$RUN" >"$RUN/cups.log" 2>&1
}

start_xvfb() {
  Xvfb :99 -screen 0 1024x768x24 -nolisten tcp >"$RUN/xvfb.log" 2>&1 &
  echo $! >"$RUN/xvfb.pid"
}

start_mongo() {
  if [ -f "$ROOT/stubs/mongo/start-mongo.js" ]; then
    node "$ROOT/stubs/mongo/start-mongo.js" 27017 >"$RUN/mongo.log" 2>&1 &
    echo $! >"$RUN/mongo.pid"
    wait_port 127.0.0.1 27017 60
  fi
  if [ -f "$ROOT/stubs/mongo-api/server.js" ]; then
    node "$ROOT/stubs/mongo-api/server.js" 5080 >"$RUN/mongo-api.log" 2>&1 &
    echo $! >"$RUN/mongo-api.pid"
    wait_port 127.0.0.1 5080 30
  fi
}

stop_all() {
  for name in mongo-api mongo xvfb mariadb; do
    pid=$(pidof_file $name) || continue
    kill -- "-$pid" 2>/dev/null || kill "$pid" 2>/dev/null
    rm -f "$RUN/$name.pid"
  done
  [ -f "$RUN/activemq/activemq.pid" ] && kill "$(cat "$RUN/activemq/activemq.pid")" 2>/dev/null
  [ -f "$RUN/cups/cupsd.pid" ] && kill "$(cat "$RUN/cups/cupsd.pid")" 2>/dev/null
  true
}

case "${1:-start}" in
  start) start_mariadb; start_activemq; start_cups; start_xvfb; start_mongo ;;
  stop) stop_all ;;
esac
