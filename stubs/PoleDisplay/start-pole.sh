#!/bin/sh
# Starts the pole display stand-in: a pseudo-terminal linked at <dir>/<port> (the name that
# PeripheralService's SerialPort opens, relative to its working directory), whose other end
# appends every byte written to it to <dir>/<port>.out. A second process holds the terminal open,
# so the recorder keeps running between the service's opens and closes.
# The service must run with LD_PRELOAD=<libmodemctl.so> (built next to PeripheralService.exe).
# Usage: start-pole.sh <dir> [port, default COM3]   Stop: kill $(cat <dir>/<port>.pids)
set -e
DIR=$(mkdir -p "$1" && cd "$1" && pwd)
PORT=${2:-COM3}
socat -u pty,raw,echo=0,link="$DIR/$PORT" OPEN:"$DIR/$PORT.out",creat,append &
echo $! > "$DIR/$PORT.pids"
for i in $(seq 50); do [ -e "$DIR/$PORT" ] && break; sleep 0.1; done
sleep 100000000 < "$DIR/$PORT" &
echo $! >> "$DIR/$PORT.pids"
echo "pole display $DIR/$PORT -> $DIR/$PORT.out"
