#!/bin/bash
# Starts the stand-in of the web SMS / e-mail tracking site (not part of the product) for tests and
# tries: the ASP.NET application in websms/ under Debian's mono-fastcgi-server4 (xsp4 of Debian
# does not start on Mono 6.8: its TLS types are gone from Mono.Security), behind Debian's nginx on
# 127.0.0.1:8080 at /websms, the addresses in 002_BulkEmail/app.config.
# Its data is the file $WEBSMS_DIR/websms.xml (default /tmp/bulkemail-websms); when missing it is
# made with one account: user test, password secret, sender id TESTID with 1000 points (more
# <Account> rows add users, sender ids and points). Needs: apt-get install mono-fastcgi-server4 nginx-light curl
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
export WEBSMS_DIR=${WEBSMS_DIR:-/tmp/bulkemail-websms}
PORT=8080 FCGI=9080
mkdir -p "$WEBSMS_DIR/tmp"
[ -f "$WEBSMS_DIR/websms.xml" ] || cat > "$WEBSMS_DIR/websms.xml" <<XML
<websms><Account><UserName>test</UserName><Password>secret</Password><SenderID>TESTID</SenderID><Points>1000</Points></Account></websms>
XML
# Stops a server this script started before, if its pid file still names it.
stop() { [ -f "$1" ] && grep -q "$2" "/proc/$(cat "$1")/cmdline" 2>/dev/null && kill "$(cat "$1")" && sleep 1; }
stop "$WEBSMS_DIR/fcgi.pid" fastcgi-mono-server || true
stop "$WEBSMS_DIR/nginx.pid" nginx || true
nohup fastcgi-mono-server4 /socket=tcp:127.0.0.1:$FCGI "/applications=/websms:$HERE/websms" > "$WEBSMS_DIR/fcgi.log" 2>&1 &
echo $! > "$WEBSMS_DIR/fcgi.pid"
sed -e "s#@DIR@#$WEBSMS_DIR#g" -e "s#@ROOT@#$HERE#g" -e "s#@PORT@#$PORT#g" -e "s#@FCGI@#$FCGI#g" "$HERE/websms-nginx.conf" > "$WEBSMS_DIR/nginx.conf"
nginx -c "$WEBSMS_DIR/nginx.conf"
for i in $(seq 100); do curl -sf -o /dev/null "http://127.0.0.1:$PORT/websms/emailservice.asmx?wsdl" && break; sleep 0.5; done
echo "web SMS stand-in up on 127.0.0.1:$PORT/websms, data in $WEBSMS_DIR"
