#!/usr/bin/python3
# Stands in for two FTP servers the program logs in to: the printer's FTP (formats,
# configurations, images, fonts, loader and firmware upgrades; Rebex Ftp in 001/004) and the
# update server's FTP listing (FtpWebRequest on ftp://updates.example/RELEASE_NOTES_OLD/).
# Debian's pyftpdlib serves <root>; the accounts are the user/password pairs the program sends,
# read from a file of "user<TAB>password" lines (a user may have several passwords).
import argparse
import logging
from pyftpdlib.authorizers import DummyAuthorizer, AuthenticationFailed
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class Authorizer(DummyAuthorizer):
    def __init__(self, passwords):
        super().__init__()
        self.passwords = passwords

    def validate_authentication(self, username, password, handler):
        if username == "anonymous" and self.has_user("anonymous"):
            return
        if password not in self.passwords.get(username, ()):
            raise AuthenticationFailed("Authentication failed.")


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=21)
    ap.add_argument("--root", required=True)
    ap.add_argument("--users", required=True)
    ap.add_argument("--anonymous", default="elradfmwMT", help="permissions of anonymous ('' for none)")
    a = ap.parse_args()
    passwords = {}
    with open(a.users, encoding="utf-8") as f:
        for line in f:
            line = line.rstrip("\n")
            if line and not line.startswith("#") and "\t" in line:
                user, password = line.split("\t", 1)
                passwords.setdefault(user, set()).add(password)
    auth = Authorizer(passwords)
    for user in passwords:
        auth.add_user(user, "", a.root, perm="elradfmwMT")
    if a.anonymous:
        auth.add_anonymous(a.root, perm=a.anonymous)
    handler = FTPHandler
    handler.authorizer = auth
    handler.permit_foreign_addresses = True
    logging.basicConfig(level=logging.INFO)
    FTPServer((a.host, a.port), handler).serve_forever()


if __name__ == "__main__":
    main()
