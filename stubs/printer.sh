#!/bin/sh
# Stand-in for a printer: print preview needs an installed one. Starts CUPS with a cups-pdf queue.
pgrep -x cupsd >/dev/null || cupsd
lpstat -p PDF >/dev/null 2>&1 || {
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
    lpadmin -d PDF
}
