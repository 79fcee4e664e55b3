#!/usr/bin/env bash
# Installs, when missing, what the tests and the start command need besides the dotnet SDK:
# Mono (to run the net48 assemblies), Xvfb (for the payment window) and openssl, from Debian's
# packages.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-devel libmono-system-servicemodel4.0a-cil libmono-system-windows-forms4.0-cil ca-certificates-mono xvfb openssl; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
# The bank's stand-in in stubs/ serves HTTPS with a self-signed certificate for localhost, which
# Mono is told to trust. Mono's BTLS store files a certificate under the hash of its subject and
# cert-sync drops what an earlier call trusted, so each certificate gets a subject of its own.
if [ ! -f stubs/cert.pem ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost/OU=$(openssl rand -hex 8)" \
        -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -keyout stubs/key.pem -out stubs/cert.pem
fi
cert-sync --user stubs/cert.pem
