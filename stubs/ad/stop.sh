#!/bin/sh
# AD stand-in: stops the slapd that start.sh started (the Active Directory stand-in), by its pid file.
R=$(cd "$(dirname "$0")" && pwd)/run
[ -f "$R/slapd.pid" ] || { echo "AD stand-in not running"; exit 0; }
P=$(cat "$R/slapd.pid")
kill "$P" 2>/dev/null || true
for i in $(seq 50); do kill -0 "$P" 2>/dev/null || break; sleep 0.2; done
rm -f "$R/slapd.pid"
echo "AD stand-in stopped"
