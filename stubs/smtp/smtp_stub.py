#!/usr/bin/python3
# Stand-in SMTP server for the program's e-mail action (SmtpClient, EnableSsl=true) and its tests.
# A real SMTP server (Debian's python3-aiosmtpd) on 127.0.0.1: it offers STARTTLS with the
# localhost certificate made by make-cert.sh, requires STARTTLS and then AUTH, accepts any
# AUTH LOGIN/PLAIN user and password, and stores each message as one .eml file in MAILDIR
# (written under a hidden temporary name, then renamed, so counting *.eml never sees half a file).
# Each file: X-Stub-MailFrom, X-Stub-RcptTo, X-Stub-Auth-Login and X-Stub-TLS lines, then the
# message as received. Give the program the server name "localhost" (Mono does not accept the
# certificate for "127.0.0.1").
#
#   /usr/bin/python3 smtp_stub.py [--port 2525] [--maildir DIR] [--cert-dir /usr/local/share/oversite-smtp]
#
# Use /usr/bin/python3: the apt package is not visible to other interpreters (e.g. pyenv).
import argparse
import itertools
import logging
import os
import signal
import ssl
import threading
import time

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

DEFAULT_CERT_DIR = "/usr/local/share/oversite-smtp"


class SaveToFolder:
    def __init__(self, maildir):
        self.maildir = maildir
        self.counter = itertools.count(1)

    async def handle_DATA(self, server, session, envelope):
        n = next(self.counter)
        name = "%d-%04d.eml" % (time.time_ns(), n)
        auth = session.auth_data
        login = auth.login.decode("utf-8", "replace") if auth is not None else ""
        tls = server.transport.get_extra_info("ssl_object")
        tls = "%s %s" % (tls.version(), tls.cipher()[0]) if tls else "none"
        head = ("X-Stub-MailFrom: %s\r\nX-Stub-RcptTo: %s\r\nX-Stub-Auth-Login: %s\r\nX-Stub-TLS: %s\r\n"
                % (envelope.mail_from, ", ".join(envelope.rcpt_tos), login, tls)).encode("utf-8")
        tmp = os.path.join(self.maildir, ".tmp-" + name)
        with open(tmp, "wb") as f:
            f.write(head + envelope.original_content)
        os.replace(tmp, os.path.join(self.maildir, name))
        print("stored %s from %s to %s" % (name, envelope.mail_from, envelope.rcpt_tos), flush=True)
        return "250 Message accepted for delivery"


def accept_any_login(server, session, envelope, mechanism, auth_data):
    return AuthResult(success=True, auth_data=auth_data)  # auth_data: LoginPassword


def main():
    p = argparse.ArgumentParser(description="Stand-in SMTP server (STARTTLS + any AUTH login).")
    p.add_argument("port", nargs="?", type=int, default=2525)
    p.add_argument("maildir", nargs="?", default="/tmp/oversite-smtp-mail")
    p.add_argument("--port", dest="port_opt", type=int)
    p.add_argument("--maildir", dest="maildir_opt")
    p.add_argument("--cert-dir", default=DEFAULT_CERT_DIR,
                   help="folder with localhost.crt and localhost.key (make-cert.sh)")
    a = p.parse_args()
    port = a.port_opt or a.port
    maildir = os.path.abspath(a.maildir_opt or a.maildir)
    os.makedirs(maildir, exist_ok=True)
    # aiosmtpd 1.4 itself logs this on every successful AUTH.
    logging.getLogger("mail.log").addFilter(lambda r: "login_data is deprecated" not in r.getMessage())

    ctx = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    # Mono's SmtpClient offers only SHA-1 signature algorithms: under Debian's default
    # SECLEVEL=2 the handshake fails with NO_SUITABLE_SIGNATURE_ALGORITHM.
    ctx.set_ciphers("DEFAULT:@SECLEVEL=0")
    ctx.load_cert_chain(os.path.join(a.cert_dir, "localhost.crt"),
                        os.path.join(a.cert_dir, "localhost.key"))

    controller = Controller(SaveToFolder(maildir), hostname="127.0.0.1", port=port,
                            server_hostname="localhost", tls_context=ctx,
                            require_starttls=True, auth_required=True,
                            auth_require_tls=True, authenticator=accept_any_login)
    controller.start()
    print("SMTP stub listening on 127.0.0.1:%d (STARTTLS, any AUTH), messages in %s"
          % (port, maildir), flush=True)

    stop = threading.Event()
    for sig in (signal.SIGTERM, signal.SIGINT):
        signal.signal(sig, lambda *_: stop.set())
    stop.wait()
    controller.stop()


if __name__ == "__main__":
    main()
