#!/bin/bash
# Starts the local mail servers for tests and tries (not part of the product), all on 127.0.0.1:
#   IMAP 10143 (STARTTLS) / 10993 (SSL), POP3 10110 / 10995 (SSL): dovecot, user test / secret
#   SMTP 10025 (STARTTLS, AUTH test@localhost.com / secret): smtp_sink.py, mail kept in $DIR/smtp
# A self-signed certificate for localhost and 127.0.0.1 is made once and trusted by Mono.
# State folder: $MAIL_STUB_DIR (default /tmp/bulkemail-mail). Needs root (dovecot drops to nobody).
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
DIR=${MAIL_STUB_DIR:-/tmp/bulkemail-mail}
mkdir -p "$DIR/run" "$DIR/state" "$DIR/home/test/Maildir/new" "$DIR/home/test/Maildir/cur" "$DIR/home/test/Maildir/tmp"
if [ ! -f "$DIR/cert.pem" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 365 -keyout "$DIR/key.pem" -out "$DIR/cert.pem" \
    -subj /CN=localhost -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" 2>/dev/null
fi
cert-sync --user "$DIR/cert.pem" >/dev/null
echo 'test:{PLAIN}secret::::::' > "$DIR/users"
chown -R nobody:nogroup "$DIR/home"
chmod -R a+rwX "$DIR/home"
sed -e "s#@DIR@#$DIR#g" -e "s#@UID@#$(id -u nobody)#g" -e "s#@GID@#$(id -g nobody)#g" "$HERE/dovecot.conf" > "$DIR/dovecot.conf"
# Stops a server this script started before, if its pid file still names it.
stop() { [ -f "$1" ] && grep -q "$2" "/proc/$(cat "$1")/cmdline" 2>/dev/null && kill "$(cat "$1")" && sleep 1; }
stop "$DIR/run/master.pid" dovecot || true
stop "$DIR/smtp.pid" smtp_sink || true
dovecot -c "$DIR/dovecot.conf"
nohup /usr/bin/python3 "$HERE/smtp_sink.py" --port 10025 --user test@localhost.com --password secret \
  --maildir "$DIR/smtp" --cert "$DIR/cert.pem" --key "$DIR/key.pem" > "$DIR/smtp.log" 2>&1 &
echo $! > "$DIR/smtp.pid"
for port in 10143 10993 10110 10995 10025; do
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
done
echo "mail servers up in $DIR"
