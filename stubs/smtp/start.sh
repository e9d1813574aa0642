#!/bin/bash
# Stand-in SMTP server for the program's e-mail action and tests: starts it in the background.
# Starts smtp_stub.py on 127.0.0.1:PORT, storing one .eml file per message in MAILDIR, and
# returns once the port answers with the SMTP greeting (220). Prints the server's pid and writes
# it to PIDFILE; stop it with: kill "$(cat PIDFILE)". Log: MAILDIR/../smtp-stub-PORT.log unless LOG is set.
# Needs the certificate from make-cert.sh.
#   stubs/smtp/start.sh [PORT=2525] [MAILDIR=/tmp/oversite-smtp-mail] [PIDFILE=/tmp/oversite-smtp-PORT.pid]
set -euo pipefail

HERE=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
PORT=${1:-2525}
MAILDIR=${2:-/tmp/oversite-smtp-mail}
PIDFILE=${3:-/tmp/oversite-smtp-$PORT.pid}
mkdir -p "$MAILDIR"
MAILDIR=$(cd "$MAILDIR" && pwd)
LOG=${LOG:-$(dirname "$MAILDIR")/smtp-stub-$PORT.log}
CERT_DIR=${CERT_DIR:-/usr/local/share/oversite-smtp}

if { exec 3<>"/dev/tcp/127.0.0.1/$PORT"; } 2>/dev/null; then
    exec 3<&- 3>&-
    echo "start.sh: port $PORT is already in use" >&2; exit 1
fi

/usr/bin/python3 -u "$HERE/smtp_stub.py" --port "$PORT" --maildir "$MAILDIR" --cert-dir "$CERT_DIR" \
    </dev/null >"$LOG" 2>&1 &
pid=$!
echo "$pid" >"$PIDFILE"

for _ in $(seq 1 100); do
    if ! kill -0 "$pid" 2>/dev/null; then
        echo "start.sh: SMTP stub exited; log $LOG:" >&2; cat "$LOG" >&2; exit 1
    fi
    if { exec 3<>"/dev/tcp/127.0.0.1/$PORT"; } 2>/dev/null; then
        banner=""
        read -r -t 2 banner <&3 || true
        exec 3<&- 3>&-
        if [[ $banner == 220* ]]; then
            echo "$pid"
            exit 0
        fi
    fi
    sleep 0.1
done
echo "start.sh: SMTP stub did not answer on port $PORT within 10 s; log $LOG" >&2
kill "$pid" 2>/dev/null || true
exit 1
