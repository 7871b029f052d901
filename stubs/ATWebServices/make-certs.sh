#!/bin/bash
# Stand-in for AT's web services (which can't be reached from here): makes the certificates the
# stand-in and the library need and puts them into Mono's CurrentUser stores.
#   make-certs.sh [dir]      (dir defaults to stubs/ATWebServices/data)
# Makes: ca.crt (stand-in CA, trusted for Mono with cert-sync --user), server.pfx (TLS certificate for
# servicos.portaldasfinancas.gov.pt, signed by the CA), at.pfx/at.cer (AT encryption certificate; public
# part into TrustedPeople, private key kept by the stand-in), client.pfx (client certificate with key, into
# My). Re-running makes new ones and removes the previous ones from the stores.
# Prints the serials as X509Certificate2.SerialNumber shows them and writes them to <dir>/serials.env.
set -euo pipefail
DIR="${1:-$(cd "$(dirname "$0")" && pwd)/data}"
PASS=standin
mkdir -p "$DIR"
cd "$DIR"

# Mono's CurrentUser stores through Mono.Security (certmgr knows no TrustedPeople store and does not
# tie a PFX key to its certificate). With DEL set it removes every certificate issued by a stand-in CA.
monostores() {
	csharp -r:Mono.Security -e '
	var m = Mono.Security.X509.X509StoreManager.CurrentUser;
	var mine = "O=ATWebServices stand-in";
	if (System.Environment.GetEnvironmentVariable("DEL") == "1") {
		foreach (var st in new [] { m.TrustedRoot, m.Personal, m.Open("TrustedPeople", true) })
			foreach (Mono.Security.X509.X509Certificate c in new System.Collections.ArrayList(st.Certificates))
				if (c.IssuerName.Contains(mine)) {
					st.Remove(c);
					var csp = new System.Security.Cryptography.CspParameters { KeyContainerName = Mono.Security.Cryptography.CryptoConvert.ToHex(c.Hash) };
					new System.Security.Cryptography.RSACryptoServiceProvider(csp) { PersistKeyInCsp = false }.Clear();
				}
	} else {
		m.Open("TrustedPeople", true).Import(new Mono.Security.X509.X509Certificate(System.IO.File.ReadAllBytes("at.cer")));
		var p = Mono.Security.X509.PKCS12.LoadFromFile("client.pfx", System.Environment.GetEnvironmentVariable("PASS"));
		var cc = p.Certificates[0];
		cc.RSA = (System.Security.Cryptography.RSA) p.Keys[0];
		m.Personal.Import(cc);
	}'
}
# Removes the previous runs' certificates (legacy stores, then the BTLS trust store cert-sync fills)
DEL=1 monostores
BTLS="${XDG_CONFIG_HOME:-$HOME/.config}/.mono/new-certs/Trust"
for f in "$BTLS"/*; do
	if [ -f "$f" ] && openssl x509 -in "$f" -noout -subject 2>/dev/null | grep -q "ATWebServices stand-in"; then
		rm -f "$f"
	fi
done
rm -f ca.* server.* at.* client.* serials.env

# Random positive serial with an even number of hex digits and no leading zero byte, so openssl and
# .NET show it the same way
serial() { printf '%X%s' $((RANDOM % 7 + 1)) "$(openssl rand -hex 7 | tr a-f A-F | cut -c2-)"; }

SUBJ="/C=PT/O=ATWebServices stand-in"
openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 3650 -set_serial "0x$(serial)" \
	-subj "$SUBJ/CN=ATWebServices stand-in CA" \
	-addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null

# issue NAME CN EXT: key + certificate signed by the CA, and a PFX with both
issue() {
	openssl req -newkey rsa:2048 -nodes -keyout "$1.key" -out "$1.csr" -subj "$SUBJ/CN=$2" 2>/dev/null
	printf '%s\n' "$3" > "$1.ext"
	openssl x509 -req -in "$1.csr" -CA ca.crt -CAkey ca.key -set_serial "0x$4" -days 3650 -sha256 \
		-extfile "$1.ext" -out "$1.crt" 2>/dev/null
	openssl pkcs12 -export -in "$1.crt" -inkey "$1.key" -passout "pass:$PASS" -out "$1.pfx" \
		-certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
	rm -f "$1.csr" "$1.ext"
}
issue server servicos.portaldasfinancas.gov.pt "subjectAltName=DNS:servicos.portaldasfinancas.gov.pt
basicConstraints=CA:FALSE
keyUsage=critical,digitalSignature,keyEncipherment
extendedKeyUsage=serverAuth" "$(serial)"
AT_SN=$(serial)
issue at "AT encryption (stand-in)" "basicConstraints=CA:FALSE
keyUsage=critical,keyEncipherment,dataEncipherment" "$AT_SN"
CLIENT_SN=$(serial)
issue client "Software client (stand-in)" "basicConstraints=CA:FALSE
keyUsage=critical,digitalSignature,keyEncipherment
extendedKeyUsage=clientAuth" "$CLIENT_SN"
openssl x509 -in at.crt -outform der -out at.cer

# Mono's CurrentUser stores
cert-sync --quiet --user ca.crt
PASS="$PASS" monostores

printf 'AT_CERT_SN=%s\nCLIENT_CERT_SN=%s\n' "$AT_SN" "$CLIENT_SN" | tee serials.env
