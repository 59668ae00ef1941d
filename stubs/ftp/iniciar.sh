#!/bin/bash
# Stand-in for the update FTP server (see servidor_ftp.py): points arquivos.example at this machine
# with a hosts entry, creates $FTP_PASTA/Etiquetas/Atualiza (default /tmp/ftp-etiquetas) and
# serves $FTP_PASTA on 127.0.0.1:21 in the background. Run as root.
set -e
aqui=$(cd "$(dirname "$0")" && pwd)
pasta="${FTP_PASTA:-/tmp/ftp-etiquetas}"
grep -q "arquivos.example" /etc/hosts || echo "127.0.0.1 arquivos.example" >> /etc/hosts
mkdir -p "$pasta/Etiquetas/Atualiza"
if ! (echo > /dev/tcp/127.0.0.1/21) 2>/dev/null; then
    nohup /usr/bin/python3 "$aqui/servidor_ftp.py" "$pasta" > /tmp/servidor_ftp.log 2>&1 &
    sleep 1
fi
echo "ftp://arquivos.example/ -> $pasta"
