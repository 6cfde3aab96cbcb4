#!/usr/bin/python3
# Stand-in for a mail provider's SMTP server, for tests and tries (not part of the product):
# aiosmtpd on 127.0.0.1 with STARTTLS required, AUTH checked against the one account given on the
# command line, and every accepted message stored in a Maildir. The SSL context allows TLS 1.0 and
# DEFAULT:@SECLEVEL=0, since Mono's SmtpClient speaks only TLS 1.0.
import argparse
import mailbox
import os
import ssl
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword


class MaildirHandler:
    def __init__(self, path):
        for sub in ("tmp", "new", "cur"):
            os.makedirs(os.path.join(path, sub), exist_ok=True)
        self.box = mailbox.Maildir(path)

    async def handle_DATA(self, server, session, envelope):
        self.box.add(envelope.original_content)
        return "250 OK stored"


def main():
    p = argparse.ArgumentParser()
    p.add_argument("--port", type=int, default=10025)
    p.add_argument("--user", required=True)
    p.add_argument("--password", required=True)
    p.add_argument("--maildir", required=True)
    p.add_argument("--cert", required=True)
    p.add_argument("--key", required=True)
    a = p.parse_args()

    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.minimum_version = ssl.TLSVersion.TLSv1
    ctx.set_ciphers("DEFAULT:@SECLEVEL=0")
    ctx.load_cert_chain(a.cert, a.key)

    def check(server, session, envelope, mechanism, data):
        ok = (isinstance(data, LoginPassword) and data.login.decode() == a.user
              and data.password.decode() == a.password)
        return AuthResult(success=ok)

    Controller(MaildirHandler(a.maildir), hostname="127.0.0.1", port=a.port, tls_context=ctx,
               require_starttls=True, authenticator=check, auth_required=True,
               auth_require_tls=True).start()
    threading.Event().wait()


if __name__ == "__main__":
    main()
