#!/usr/bin/env python3
"""Stand-in for the update server of 001_Update (ftp://updates.example/): Debian's FTP server (python3-pyftpdlib)
serving a folder read-only to the one login the updater sends. Unlike pyftpdlib's default it answers SIZE in ASCII
mode, as the FTP GetFileSize request of OnlineUpdate.download asks it there.
usage: ftp_server.py folder user password [port]"""
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class Handler(FTPHandler):
    def ftp_SIZE(self, path):
        kept, self._current_type = self._current_type, 'i'
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = kept


folder, user, password = sys.argv[1:4]
Handler.authorizer = DummyAuthorizer()
Handler.authorizer.add_user(user, password, folder)
FTPServer(('127.0.0.1', int(sys.argv[4]) if len(sys.argv) > 4 else 21), Handler).serve_forever()
