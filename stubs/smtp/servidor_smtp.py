#!/usr/bin/python3
"""Local SMTP server for the libraries' example and tests (Debian's python3-aiosmtpd): STARTTLS
with the given certificate, AUTH (LOGIN/PLAIN) for one user, required before sending, and every
message received written to the given folder as a .eml file.
Usage: servidor_smtp.py PORT CERT KEY USER PASSWORD FOLDER"""
import os
import ssl
import sys
import time
import uuid

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

porta, certificado, chave, usuario, senha, pasta = sys.argv[1:7]
os.makedirs(pasta, exist_ok=True)


class Caixa:
    async def handle_DATA(self, server, session, envelope):
        nome = os.path.join(pasta, "%d-%s.eml" % (time.time(), uuid.uuid4().hex[:8]))
        with open(nome, "wb") as f:
            f.write(envelope.original_content or envelope.content)
        return "250 OK"


def autenticar(server, session, envelope, mechanism, auth_data):
    ok = auth_data.login.decode() == usuario and auth_data.password.decode() == senha
    # handled=False: a refused login is answered with 535 at once, as a real server does.
    return AuthResult(success=ok, handled=False)


tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
# Mono's TLS client offers only older signature algorithms, which OpenSSL 3 refuses by default.
tls.set_ciphers("DEFAULT:@SECLEVEL=0")
tls.load_cert_chain(certificado, chave)
controlador = Controller(Caixa(), hostname="127.0.0.1", port=int(porta), tls_context=tls,
                         require_starttls=True, authenticator=autenticar, auth_require_tls=True,
                         auth_required=True)
controlador.start()
try:
    while True:
        time.sleep(3600)
finally:
    controlador.stop()
