#!/bin/bash
# Stand-in for the weighbridge indicator on a serial line (stubs/scale). socat makes a pty linked at PORT, a
# name Mono's SerialPort.GetPortNames() lists (/dev/ttyS*, /dev/ttyUSB*, /dev/ttyACM*), and bin/scalefeed
# writes an indicator frame of the weight held in WEIGHTFILE into it every 100 ms (see scalefeed.c).
#   start:  pid=$(stubs/scale/scale.sh [PORT] [WEIGHTFILE] [XK3190|XK3106])
#           defaults /dev/ttyUSB9 /tmp/scale.weight XK3190; prints socat's PID once PORT exists
#   weight: echo 25000 > WEIGHTFILE   (any time)
#   stop:   kill $pid                 (socat removes PORT; scalefeed ends with it)
#   read:   LD_PRELOAD=<this folder>/bin/libptyioctl.so mono ...   (see ptyioctl.c)
# Needs socat and a C compiler; as root it installs them (Debian) when missing.
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-/dev/ttyUSB9}
weight=${2:-/tmp/scale.weight}
format=${3:-XK3190}
case "$format" in
    XK3190|XK3106) ;;
    *) echo "usage: $0 [PORT] [WEIGHTFILE] [XK3190|XK3106]" >&2; exit 2 ;;
esac

if ! command -v socat >/dev/null || ! command -v cc >/dev/null; then
    apt-get update -qq >&2
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq socat gcc libc6-dev >&2
fi
mkdir -p "$here/bin"
build() {   # build OUT SRC [CC ARGS...], when OUT is missing or older than SRC
    local out=$1 src=$2
    shift 2
    if [ ! "$here/bin/$out" -nt "$here/$src" ]; then
        cc -O2 -o "$here/bin/$out.$$" "$here/$src" "$@"
        mv -f "$here/bin/$out.$$" "$here/bin/$out"
    fi
}
build scalefeed scalefeed.c
build libptyioctl.so ptyioctl.c -shared -fPIC -ldl

[ -e "$weight" ] || echo 0 > "$weight"
if [ -L "$port" ]; then rm -f "$port"; fi   # left by a socat that was killed hard
socat -U PTY,link="$port",raw,echo=0 EXEC:"$here/bin/scalefeed $port $weight $format" </dev/null >/dev/null 2>&1 &
pid=$!
for i in $(seq 50); do
    [ -e "$port" ] && break
    sleep 0.1
done
if [ ! -e "$port" ]; then
    kill "$pid" 2>/dev/null || true
    echo "scale.sh: $port did not appear" >&2
    exit 1
fi
echo "$pid"
