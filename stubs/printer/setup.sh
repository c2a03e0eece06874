#!/bin/bash
# Stand-in for a printer: Debian's CUPS with the cups-pdf virtual printer "PDF" as the default
# destination. Every job printed to it comes out as a PDF in ~/PDF of the user who printed.
# Installs cups and printer-driver-cups-pdf when missing, starts the CUPS daemon when it is not
# running and adds the printer.
set -e
SUDO=""
[ "$(id -u)" != 0 ] && SUDO=sudo
if [ ! -x /usr/sbin/cupsd ] || [ ! -e /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd ]; then
  $SUDO apt-get update -qq
  $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends \
    cups printer-driver-cups-pdf >/dev/null
fi
running() { lpstat -r 2>/dev/null | grep -q "^scheduler is running"; }
running || $SUDO /usr/sbin/cupsd
for i in $(seq 20); do running && break; sleep 0.5; done
$SUDO lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
$SUDO lpadmin -d PDF
