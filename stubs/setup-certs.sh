#!/usr/bin/env bash
# Makes the stand-ins' certificates with openssl, once, in stubs/certs/:
#   ca.crt/ca.key          the stand-ins' CA (CN=CAManager Stand-in CA ...), which signs everything below and what the services issue
#   server.crt/server.key  the stand-in server's certificate for localhost
#   ra.pfx                 the RA client certificate (CN=CAManagerTestRA), as a legacy PFX
# and installs them for Mono: it trusts the CA for TLS (cert-sync --user) and puts the RA
# certificate, with its key, into Mono's LocalMachine My store, replacing one from an older CA.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p certs
cd certs
RA_PASSWORD=camanager-ra

if [ ! -f ca.crt ]; then
    # A name of its own for each CA made: Mono's trust store keeps one CA for each name.
    openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 3650 -subj "/CN=CAManager Stand-in CA $(date +%s)" \
        -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign"
    rm -f server.crt ra.pfx
fi
if [ ! -f server.crt ]; then
    openssl req -newkey rsa:2048 -nodes -keyout server.key -out server.csr -subj "/CN=localhost"
    openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out server.crt -days 825 \
        -extfile <(printf "subjectAltName=DNS:localhost\nextendedKeyUsage=serverAuth\n")
fi
# Mono can't use an RSA key whose private exponent or CRT values are shorter, in bytes, than full
# length (about one key in thirty), so the RA key is made again until it has none.
full_length() {
    openssl rsa -in "$1" -noout -text | python3 -c 'import re, sys
text = sys.stdin.read()
size = lambda name: len(bytes.fromhex(re.sub(r"[\s:]", "", re.search(name + r":\s*((?:[0-9a-f]{2}:?\s*)+)", text).group(1))).lstrip(b"\0"))
n = size("modulus")
sys.exit(0 if size("privateExponent") == n and all(size(v) == n // 2 for v in ("exponent1", "exponent2", "coefficient")) else 1)'
}
if [ ! -f ra.pfx ]; then
    until openssl genrsa -out ra.key 2048 2>/dev/null && full_length ra.key; do :; done
    openssl req -new -key ra.key -out ra.csr -subj "/CN=CAManagerTestRA"
    openssl x509 -req -in ra.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out ra.crt -days 825 \
        -extfile <(printf "extendedKeyUsage=clientAuth\n")
    openssl pkcs12 -export -legacy -in ra.crt -inkey ra.key -out ra.pfx -passout "pass:$RA_PASSWORD"
fi

cert-sync --user ca.crt >/dev/null
# Remove any RA certificate of an earlier run, then add this one with its key.
for hash in $(certmgr -list -c -m My | grep -A3 "CN=CAManagerTestRA" | sed -n 's/.*Unique Hash: *//p'); do
    certmgr -del -c -m My "$hash" >/dev/null
done
certmgr -add -c -m -p "$RA_PASSWORD" My ra.pfx >/dev/null
echo "stand-in certificates ready in $(pwd)"
