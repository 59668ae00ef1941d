#!/bin/bash
# Starts what the libraries' example uses on this machine: Debian's PostgreSQL, with the role and
# database "etiquetas" (password "etiquetas"), and the local SMTP server (stubs/smtp). Run as root.
set -e
aqui=$(cd "$(dirname "$0")" && pwd)
versao=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_ctlcluster "$versao" main start 2>/dev/null || true
for i in 1 2 3 4 5 6 7 8 9 10; do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
cd /tmp
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='etiquetas'\"" | grep -q 1 ||
    su postgres -c "psql -qc \"CREATE ROLE etiquetas LOGIN PASSWORD 'etiquetas'\""
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='etiquetas'\"" | grep -q 1 ||
    su postgres -c "createdb -O etiquetas etiquetas"
"$aqui/../../stubs/smtp/iniciar.sh"
