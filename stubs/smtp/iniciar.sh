#!/bin/bash
# Starts the local SMTP server (servidor_smtp.py) on 127.0.0.1:${SMTP_PORTA:-2525} with a
# certificate made here for "localhost", user ${SMTP_USUARIO:-etiquetas} / ${SMTP_SENHA:-etiquetas},
# keeping the messages in ${SMTP_PASTA:-/tmp/smtp-etiquetas}/caixa.
set -e
aqui=$(cd "$(dirname "$0")" && pwd)
pasta="${SMTP_PASTA:-/tmp/smtp-etiquetas}"
porta="${SMTP_PORTA:-2525}"
mkdir -p "$pasta/caixa"
if [ ! -f "$pasta/cert.pem" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=localhost" \
        -keyout "$pasta/key.pem" -out "$pasta/cert.pem" 2>/dev/null
fi
if ! (echo > "/dev/tcp/127.0.0.1/$porta") 2>/dev/null; then
    nohup /usr/bin/python3 "$aqui/servidor_smtp.py" "$porta" "$pasta/cert.pem" "$pasta/key.pem" \
        "${SMTP_USUARIO:-etiquetas}" "${SMTP_SENHA:-etiquetas}" "$pasta/caixa" > "$pasta/servidor.log" 2>&1 &
    for i in 1 2 3 4 5 6 7 8 9 10; do (echo > "/dev/tcp/127.0.0.1/$porta") 2>/dev/null && break; sleep 1; done
fi
echo "smtp://127.0.0.1:$porta (certificate $pasta/cert.pem, messages in $pasta/caixa)"
