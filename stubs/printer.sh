#!/bin/bash
# Stand-in for the printer (a device): installs CUPS with the cups-pdf driver from Debian's
# packages, starts cupsd if it is not running, and makes a "cups-pdf" queue the default printer.
# Printed pages land as PDF files in ~/PDF.
set -e
if ! command -v cupsd >/dev/null || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null
fi
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
if ! lpstat -p cups-pdf >/dev/null 2>&1; then
  lpadmin -p cups-pdf -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd ||
    lpadmin -p cups-pdf -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d cups-pdf
mkdir -p "$HOME/PDF"
