#!/bin/bash
# Starts the program: builds 003_Xwin when needed, starts MariaDB (data under ./.data/mariadb, made on
# first use, port 3307 on 127.0.0.1), creates the database xwin when missing and runs Xwin.exe under
# Mono in its output folder (under xvfb-run when there is no DISPLAY). Waits for restarted instances
# of the program, then stops the MariaDB it started.
set -e
REPO="$(cd "$(dirname "$0")/.." && pwd)"
OUT="$REPO/003_Xwin/bin/Debug/net48"
EXE="$OUT/Xwin.exe"

if [ "$1" = "--run" ]; then
    cd "$OUT"
    MONO_IOMAP=all mono "$EXE" || true
    # Application.Restart and the updater start a new instance before the old one ends.
    while pgrep -f "$EXE" >/dev/null; do sleep 1; done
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
mariadb --socket="$SOCK" -u root -e "CREATE DATABASE IF NOT EXISTS xwin"

# The panel stand-in on 127.0.0.1:10001 (FrmChooseConnection's TCP default), its EEPROM kept in
# .data/panel.bin; PANEL_CLIENTE sets the customer code it answers with (0 = none set).
PANEL="$REPO/stubs/PanelDevice/bin/Debug/net48/PanelDevice.exe"
[ -f "$PANEL" ] || dotnet build "$REPO/stubs/PanelDevice/PanelDevice.csproj"
MONO_IOMAP=all mono "$PANEL" --port 10001 --cliente "${PANEL_CLIENTE:-0}" --image "$REPO/.data/panel.bin" >"$REPO/.data/panel.log" 2>&1 &
PANEL_PID=$!
trap 'kill $PANEL_PID 2>/dev/null; [ -n "$MARIADB_PID" ] && kill $MARIADB_PID 2>/dev/null; wait 2>/dev/null' EXIT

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
