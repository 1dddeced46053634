#!/bin/bash
# Starts a private ActiveMQ 5.17 broker (Debian package `activemq`) in the background with one STOMP
# connector on 127.0.0.1:<stomp-port>, its data, log and PID file under <rundir>, and waits until the
# port answers. Stop it with: kill "$(cat <rundir>/activemq.pid)"
# Usage: start-activemq.sh <rundir> <stomp-port>
set -e
[ -n "$1" ] || { echo "usage: $0 <rundir> <stomp-port>" >&2; exit 2; }
mkdir -p "$1"
RUN=$(cd "$1" && pwd)
PORT=${2:-61613}
HERE=$(cd "$(dirname "$0")" && pwd)
AMQ=/usr/share/activemq
java -Xms64m -Xmx512m -Dactivemq.home=$AMQ -Dactivemq.base="$RUN" -Dactivemq.conf="$RUN" \
    -Dactivemq.data="$RUN/data" -Dactivemq.classpath=$AMQ/lib -Dstomp.port="$PORT" \
    -jar $AMQ/bin/activemq.jar start "xbean:file:$HERE/activemq.xml" >"$RUN/activemq.log" 2>&1 </dev/null &
echo $! >"$RUN/activemq.pid"
for _ in $(seq 1 90); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
        echo "ActiveMQ (pid $(cat "$RUN/activemq.pid")) has STOMP on 127.0.0.1:$PORT"
        exit 0
    fi
    kill -0 "$(cat "$RUN/activemq.pid")" 2>/dev/null || break
    sleep 1
done
echo "ActiveMQ did not open 127.0.0.1:$PORT; see $RUN/activemq.log" >&2
exit 1
