#!/bin/sh
# Stand-in for the label printer: starts this machine's CUPS (Debian's cups) and adds the raw
# queue "Etiquetas", whose device appends what it receives to $ETIQUETAS_SAIDA
# (default /tmp/etiquetas/Etiquetas.prn), so that what the printer got can be read back.
# Run as root. Usage: stubs/impressora/iniciar.sh
set -e
aqui=$(cd "$(dirname "$0")" && pwd)
saida="${ETIQUETAS_SAIDA:-/tmp/etiquetas/Etiquetas.prn}"
install -m 0755 "$aqui/etiquetafile" /usr/lib/cups/backend/etiquetafile
mkdir -p "$(dirname "$saida")"
chmod 1777 "$(dirname "$saida")"
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    /usr/sbin/cupsd
    for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
fi
lpadmin -p Etiquetas -E -v "etiquetafile:$saida" -m raw 2>/dev/null || lpadmin -p Etiquetas -E -v "etiquetafile:$saida"
cupsenable Etiquetas
cupsaccept Etiquetas
lpadmin -d Etiquetas
echo "Etiquetas -> $saida"
