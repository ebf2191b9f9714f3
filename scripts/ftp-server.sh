#!/bin/bash
# Starts the FTP server stand-in for the sync (scripts/ftp-server.py, pyftpdlib from Debian's
# python3-pyftpdlib) in the foreground on 127.0.0.1, with its folders under .data/ftp.
# Settings (environment): FTP_PORT (21), FTP_ROOT (<repo>/.data/ftp),
# FTP_DRAMEVAN_USER/FTP_DRAMEVAN_PASS (dramevan/dramevan), FTP_CUSTOMER_USER/FTP_CUSTOMER_PASS (cliente/cliente).
# Layout, as Config/init.xml names it: DRAMEVAN account  -> <root>/dramevan, Update_dir /update;
# Customer account -> <root>/cliente, Download_dir /download/$USER, Upload_dir /upload/$USER,
# one /<user code>/ folder per operator (ADMIN made here, the others by the admin's sync).
set -e
REPO="$(cd "$(dirname "$0")/.." && pwd)"
PORT="${FTP_PORT:-21}"
ROOT="${FTP_ROOT:-$REPO/.data/ftp}"
mkdir -p "$ROOT/dramevan/update" "$ROOT/cliente/ADMIN" "$ROOT/cliente/download/ADMIN" "$ROOT/cliente/upload"
exec /usr/bin/python3 "$REPO/scripts/ftp-server.py" 127.0.0.1 "$PORT" "$ROOT" \
    "${FTP_DRAMEVAN_USER:-dramevan}" "${FTP_DRAMEVAN_PASS:-dramevan}" \
    "${FTP_CUSTOMER_USER:-cliente}" "${FTP_CUSTOMER_PASS:-cliente}"
