#!/bin/bash
# Makes the vendor stand-in's self-signed certificate (server.example, servis.example) if missing, and adds it to the system's CA store.
# Usage: trust-cert.sh [CERT_FOLDER]   (default: the CertFolder of appsettings.json, stubs/VendorServer/cert)
set -e
dir="${1:-$(cd "$(dirname "$0")" && pwd)/cert}"
mkdir -p "$dir"
if [ ! -f "$dir/vendor.crt" ] || [ ! -f "$dir/vendor.key" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 1825 -subj "/CN=server.example" \
        -addext "subjectAltName=DNS:server.example,DNS:servis.example" \
        -addext "basicConstraints=critical,CA:TRUE,pathlen:0" \
        -addext "keyUsage=critical,digitalSignature,keyEncipherment,keyCertSign" \
        -addext "extendedKeyUsage=serverAuth" \
        -keyout "$dir/vendor.key" -out "$dir/vendor.crt" 2>/dev/null
fi
mkdir -p /usr/local/share/ca-certificates
cp "$dir/vendor.crt" /usr/local/share/ca-certificates/fenvelia-vendor.crt
update-ca-certificates >/dev/null
echo "trusted $dir/vendor.crt"
