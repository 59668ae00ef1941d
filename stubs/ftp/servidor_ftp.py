#!/usr/bin/python3
"""Stand-in for the update FTP server: serves a folder (holding Etiquetas/Atualiza/) on port 21
of this machine with Debian's python3-pyftpdlib, for the user and password that frmAtualizador
sends. The host name in the code is pointed here by a hosts entry (see iniciar.sh)."""
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

pasta = sys.argv[1]
porta = int(sys.argv[2]) if len(sys.argv) > 2 else 21


class Tratador(FTPHandler):
    # The program asks SIZE before it sets binary mode, as servers of its day allowed.
    def ftp_SIZE(self, path):
        tipo, self._current_type = self._current_type, "i"
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = tipo


autorizador = DummyAuthorizer()
autorizador.add_user("<FTP_USUARIO>", "<FTP_SENHA>", pasta, perm="elr")
Tratador.authorizer = autorizador
FTPServer(("127.0.0.1", porta), Tratador).serve_forever()
