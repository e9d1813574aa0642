#!/bin/bash
# Stand-in SMTP server for the program's e-mail action and tests: makes the TLS certificate.
# Makes a self-signed certificate for "localhost" (and 127.0.0.1) with its key in CERT_DIR
# (default /usr/local/share/oversite-smtp, outside the repo), copies the certificate to
# /usr/local/share/ca-certificates/oversite-smtp-localhost.crt and runs update-ca-certificates,
# whose ca-certificates-mono hook (cert-sync) puts it into Mono's store /usr/share/.mono/certs/Trust,
# so Mono's SmtpClient trusts the stub. Idempotent: a valid certificate is kept.
# Run as root (CI) or with sudo:   stubs/smtp/make-cert.sh [CERT_DIR]
set -euo pipefail

CERT_DIR=${1:-/usr/local/share/oversite-smtp}
TRUSTED=/usr/local/share/ca-certificates/oversite-smtp-localhost.crt
MONO_TRUST=/usr/share/.mono/certs/Trust
crt=$CERT_DIR/localhost.crt
key=$CERT_DIR/localhost.key

for tool in openssl update-ca-certificates cert-sync; do
    command -v "$tool" >/dev/null || { echo "make-cert.sh: $tool missing (apt-get install openssl ca-certificates ca-certificates-mono)" >&2; exit 1; }
done

cert_ok() {
    [ -s "$crt" ] && [ -s "$key" ] \
    && openssl x509 -in "$crt" -noout -checkend 2592000 >/dev/null 2>&1 \
    && openssl x509 -in "$crt" -noout -ext subjectAltName 2>/dev/null | grep -q 'DNS:localhost' \
    && [ "$(openssl x509 -in "$crt" -noout -pubkey)" = "$(openssl pkey -in "$key" -pubout)" ]
}

mkdir -p "$CERT_DIR"
if ! cert_ok; then
    echo "make-cert.sh: making $crt"
    ( umask 077
      openssl req -x509 -newkey rsa:2048 -sha256 -nodes -days 3650 \
          -keyout "$key" -out "$crt" -subj "/CN=localhost" \
          -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" \
          -addext "extendedKeyUsage=serverAuth" 2>/dev/null )
    chmod 644 "$crt"
    # Under sudo, let the calling user start the server.
    [ -n "${SUDO_USER:-}" ] && chown "$SUDO_USER" "$key" || true
fi

in_mono_store() {
    local der f
    der=$(mktemp)
    openssl x509 -in "$crt" -outform DER -out "$der"
    for f in "$MONO_TRUST"/*.cer; do
        [ -e "$f" ] && cmp -s "$der" "$f" && { rm -f "$der"; return 0; }
    done
    rm -f "$der"
    return 1
}

if ! cmp -s "$crt" "$TRUSTED" || ! in_mono_store; then
    install -m 644 "$crt" "$TRUSTED"
    out=$(update-ca-certificates 2>&1) || { echo "$out" >&2; exit 1; }
fi
if ! in_mono_store; then
    echo "make-cert.sh: update-ca-certificates did not put the certificate in $MONO_TRUST; running cert-sync" >&2
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null || true
    in_mono_store || { echo "make-cert.sh: certificate not in Mono's store" >&2; exit 1; }
fi
echo "make-cert.sh: $crt trusted by the system and by Mono ($MONO_TRUST)"
