#!/usr/bin/env bash
# Test certificates of LORVIRA (012) and its portal stand-in, made once: the bailiff's and each
# portal user's (banks.txt) RSA key and self-signed certificate, as PFX (password "test") in the
# legacy 3DES/SHA1 form that Mono loads, plus the certificate alone (.cer, DER).
set -e
D="$1"; mkdir -p "$D"; cd "$D"
for n in bailiff $(grep -v '^#' "$2" | cut -d';' -f1); do
  [ -f "$n.pfx" ] && continue
  openssl req -x509 -newkey rsa:2048 -nodes -keyout "$n.key" -out "$n.pem" -days 3650 -subj "/CN=lorvira-test-$n" 2>/dev/null
  openssl pkcs12 -export -in "$n.pem" -inkey "$n.key" -out "$n.pfx" -passout pass:test \
    -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
  openssl x509 -in "$n.pem" -outform der -out "$n.cer"
  rm -f "$n.key" "$n.pem"
done
