#!/usr/bin/env bash
# Installs, when missing, what the tests and the start command need besides the dotnet SDK:
# Mono (to run the net48 assemblies) and Xvfb (for the payment window), from Debian's packages.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-devel libmono-system-servicemodel4.0a-cil libmono-system-windows-forms4.0-cil ca-certificates-mono xvfb; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
