#!/bin/bash
# Starts the program: builds 003_Xwin when needed, starts MariaDB (data under ./.data/mariadb, made on
# first use, port 3307 on 127.0.0.1), creates the database xwin when missing and runs Xwin.exe under
# Mono in its output folder (under xvfb-run when there is no DISPLAY), with the FTP server of the sync
# (scripts/ftp-server.sh). Waits for restarted instances of the program, then stops the servers it started.
set -e
REPO="$(cd "$(dirname "$0")/.." && pwd)"
OUT="$REPO/003_Xwin/bin/Debug/net48"
EXE="$OUT/Xwin.exe"

if [ "$1" = "--run" ]; then
    cd "$OUT"
    MONO_IOMAP=all mono "$EXE" || true
    # Application.Restart and the updater (AutoUpdate.exe, which starts the program again after it
    # ends) run on in this folder: wait while a Mono process works here.
    cd /
    in_uso() { for p in $(pgrep mono); do [ "$(readlink /proc/$p/cwd)" = "$OUT" ] && return 0; done; return 1; }
    while in_uso; do sleep 1; done
    exit 0
fi

if [ ! -f "$EXE" ] || [ -n "$(find "$REPO/001_CoreLib" "$REPO/002_Xtream6" "$REPO/003_Xwin" "$REPO/stubs" \
        -newer "$EXE" -type f -not -path '*/bin/*' -not -path '*/obj/*' 2>/dev/null | head -n 1)" ]; then
    dotnet build "$REPO/003_Xwin/Xwin.csproj"
fi

DATA="$REPO/.data/mariadb"
SOCK="$DATA/sock"
MARIADB_PID=""
if [ ! -d "$DATA/mysql" ]; then
    mkdir -p "$DATA"
    mariadb-install-db --user=root --datadir="$DATA" --auth-root-authentication-method=normal >"$REPO/.data/mariadb-install.log" 2>&1
fi
if ! mariadb-admin --socket="$SOCK" -u root ping >/dev/null 2>&1; then
    mariadbd --user=root --datadir="$DATA" --port=3307 --bind-address=127.0.0.1 --socket="$SOCK" >"$REPO/.data/mariadb.log" 2>&1 &
    MARIADB_PID=$!
    trap 'kill $MARIADB_PID 2>/dev/null; wait $MARIADB_PID 2>/dev/null' EXIT
    for i in $(seq 60); do
        mariadb-admin --socket="$SOCK" -u root ping >/dev/null 2>&1 && break
        sleep 0.5
    done
fi
# A new database gets the first run's Sync\IN too (the panel models), as a fresh output folder does.
if [ -z "$(mariadb --socket="$SOCK" -u root -N -e "SHOW DATABASES LIKE 'xwin'")" ]; then
    mariadb --socket="$SOCK" -u root -e "CREATE DATABASE xwin"
    mkdir -p "$OUT/Sync/IN"
    cp -f "$REPO/003_Xwin/Sync/IN/"* "$OUT/Sync/IN/"
fi

# The panel stand-in on 127.0.0.1:10001 (FrmChooseConnection's TCP default), its EEPROM kept in
# .data/panel.bin; PANEL_CLIENTE sets the customer code it answers with (0 = none set).
PANEL="$REPO/stubs/PanelDevice/bin/Debug/net48/PanelDevice.exe"
[ -f "$PANEL" ] || dotnet build "$REPO/stubs/PanelDevice/PanelDevice.csproj"
MONO_IOMAP=all mono "$PANEL" --port 10001 --cliente "${PANEL_CLIENTE:-0}" --image "$REPO/.data/panel.bin" >"$REPO/.data/panel.log" 2>&1 &
PANEL_PID=$!

# The XWeb stand-in on 127.0.0.1:$XWEB_PORT (default 10080) with password $XWEB_PASSWORD (default
# xweb), keeping what is published in .data/xweb: FrmXWebUploadFile's host is http://127.0.0.1:10080.
XWEB="$REPO/stubs/XWebServer/bin/Debug/net48/XWebServer.exe"
[ -f "$XWEB" ] || dotnet build "$REPO/stubs/XWebServer/XWebServer.csproj"
mono "$XWEB" "${XWEB_PORT:-10080}" "${XWEB_PASSWORD:-xweb}" "$REPO/.data/xweb" >"$REPO/.data/xweb.log" 2>&1 &
XWEB_PID=$!

# The FTP server of the sync, at the port of init.xml's Ftp.Customer.Port (Ftp.DRAMEVAN names the same).
FTP_PORT=$(sed -n '/<Customer>/,/<\/Customer>/s:.*<Port>\([0-9]*\)</Port>.*:\1:p' "$OUT/Config/init.xml")
FTP_PORT="${FTP_PORT:-2121}" "$REPO/scripts/ftp-server.sh" >"$REPO/.data/ftp.log" 2>&1 &
FTP_PID=$!
trap 'kill $PANEL_PID $XWEB_PID $FTP_PID $MARIADB_PID 2>/dev/null; wait 2>/dev/null' EXIT

# The printer (CUPS with the cups-pdf printer "PDF", the default destination) for the print job.
"$REPO/scripts/printer.sh" || echo "start.sh: no printer (CUPS, cups-pdf)" >&2

# ctrlFonie's "Registra Fonia" starts the Sound Recorder of the system folder, which under Mono is the
# root (\SoundRecorder.exe): where the machine has none, the stand-in over sox goes there.
REC="$REPO/stubs/SoundRecorder/bin/Debug/net48/SoundRecorder.exe"
[ -f "$REC" ] || dotnet build "$REPO/stubs/SoundRecorder/SoundRecorder.csproj"
[ -e /sndrec32.exe ] || cp -f "$REC" /SoundRecorder.exe 2>/dev/null || true

if [ -n "$DISPLAY" ]; then
    "$0" --run
else
    xvfb-run -a "$0" --run
fi
