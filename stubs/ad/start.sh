#!/bin/sh
# AD stand-in: starts OpenLDAP slapd as the Active Directory stand-in (domain adm.local, base DN
# DC=adm,DC=local, admin CN=Administrator,CN=Users,DC=adm,DC=local / Passw0rd!) on 127.0.0.1 only.
# Usage: start.sh [--reset] [port]   (port also from $AD_PORT; default 3899). Stop it with stop.sh.
# Data lives in run/: built from ad.schema, seed.ldif and seed-config.ldif when absent (no
# run/slapd.conf yet), rebuilt by --reset.
set -e
D=$(cd "$(dirname "$0")" && pwd); R=$D/run
[ "$1" = --reset ] && { RESET=1; shift; }
PORT=${1:-${AD_PORT:-3899}}
if [ -f "$R/slapd.pid" ] && kill -0 "$(cat "$R/slapd.pid")" 2>/dev/null; then
  [ -z "$RESET" ] && { echo "AD stand-in already running (pid $(cat "$R/slapd.pid"))"; exit 0; }
  "$D/stop.sh"
fi
if [ -n "$RESET" ] || [ ! -f "$R/slapd.conf" ]; then
  rm -rf "$R"; mkdir -p "$R/domain" "$R/config"
  sed "s|@D@|$D|g; s|@R@|$R|g" "$D/slapd.conf" > "$R/new.conf"
  sed 's/MUST ( sn \$ cn )/MUST cn/; s/MAY ( userPassword \$ tele/MAY ( sn $ userPassword $ tele/' \
    /etc/ldap/schema/core.schema > "$R/core.schema"
  sed "s/127.0.0.1:3899/127.0.0.1:$PORT/" "$D/seed.ldif" | slapadd -q -f "$R/new.conf" -b DC=adm,DC=local
  slapadd -q -f "$R/new.conf" -b CN=Configuration,DC=adm,DC=local -l "$D/seed-config.ldif"
  mv "$R/new.conf" "$R/slapd.conf"
fi
slapd -f "$R/slapd.conf" -h "ldap://127.0.0.1:$PORT/" || { echo "slapd did not start (is port $PORT taken?)" >&2; exit 1; }
for i in $(seq 50); do
  if ldapsearch -x -H "ldap://127.0.0.1:$PORT" -s base -b "" -LLL dn >/dev/null 2>&1; then
    echo "AD stand-in up on 127.0.0.1:$PORT (pid $(cat "$R/slapd.pid"))"; exit 0
  fi
  sleep 0.2
done
echo "AD stand-in did not answer on 127.0.0.1:$PORT" >&2; exit 1
