#!/usr/bin/python3
# FTP server for runs and tests of the sync (stands in for the DRAMEVAN and the customer FTP
# servers): pyftpdlib (Debian: python3-pyftpdlib) with two accounts, each in its own folder.
# Usage: ftp-server.py HOST PORT ROOT DRAMEVAN_USER DRAMEVAN_PASS CUSTOMER_USER CUSTOMER_PASS
import logging
import os
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


def main():
    host, port, root, d_user, d_pass, c_user, c_pass = sys.argv[1:8]
    authorizer = DummyAuthorizer()
    # the program only reads the update folder of the DRAMEVAN account
    authorizer.add_user(d_user, d_pass, os.path.join(root, "dramevan"), perm="elr")
    authorizer.add_user(c_user, c_pass, os.path.join(root, "cliente"), perm="elradfmw")
    handler = FTPHandler
    handler.authorizer = authorizer
    logging.basicConfig(level=logging.INFO, format="%(asctime)s %(message)s")
    server = FTPServer((host, int(port)), handler)
    server.serve_forever()


if __name__ == "__main__":
    main()
