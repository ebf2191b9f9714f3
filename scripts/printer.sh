#!/bin/bash
# The printer of the print job (a device): Debian's CUPS with the cups-pdf printer "PDF" as the
# default destination; each job lands as a PDF in the printing user's ~/PDF (cups-pdf.conf "Out").
# Installs the packages when missing, starts cupsd when it isn't running, adds the printer once.
set -e
missing=""
for p in cups printer-driver-cups-pdf; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update >/dev/null
    apt-get install -y --no-install-recommends $missing >/dev/null
fi
if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
    cupsd
    for i in $(seq 40); do
        lpstat -r 2>/dev/null | grep -q "scheduler is running" && break
        sleep 0.5
    done
fi
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpstat -d 2>/dev/null | grep -q ": PDF$" || lpadmin -d PDF
