#!/bin/bash
# Makes the root, receiver and transmitter certificates for tries and tests in the folder given
# (never committed): root.cer (a CA named Brirelio), receiver.cer/receiver.pfx and transmitter.pfx,
# issued by it. These are not the distributor's test certificates: without a licence the transmitters refuse them.
set -e
dir=${1:?folder}; password=${2:-test}
mkdir -p "$dir"; cd "$dir"
ext=ext.cnf
printf '[ca]\nbasicConstraints=critical,CA:TRUE\nkeyUsage=keyCertSign,cRLSign\n[leaf]\nbasicConstraints=CA:FALSE\nkeyUsage=digitalSignature,keyEncipherment,dataEncipherment\nsubjectKeyIdentifier=hash\n' > $ext
openssl req -x509 -newkey rsa:2048 -nodes -keyout root.key -out root.pem -days 3650 -subj "/CN=Brirelio Test Root CA" -extensions ca -config <(printf '[req]\ndistinguished_name=dn\n[dn]\n'; cat $ext) 2>/dev/null
for who in receiver transmitter; do
  openssl req -newkey rsa:2048 -nodes -keyout $who.key -out $who.csr -subj "/CN=Brirelio Test $who" 2>/dev/null
  openssl x509 -req -in $who.csr -CA root.pem -CAkey root.key -set_serial $RANDOM$RANDOM -days 3650 -extfile $ext -extensions leaf -out $who.pem 2>/dev/null
  openssl pkcs12 -export -in $who.pem -inkey $who.key -out $who.pfx -passout pass:$password -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
  openssl x509 -in $who.pem -outform DER -out $who.cer
done
openssl x509 -in root.pem -outform DER -out root.cer
rm -f *.csr *.key $ext
