# Stands in for the shop's web API hosting: points the app's own domains at this machine (hosts entry),
# makes a self-signed certificate for them and trusts it, so the replacement server answers on https://...:443.
# Idempotent. Needs root and the apt packages openssl and ca-certificates.
# Prints the paths; the server reads SHOPAPI_CERT / SHOPAPI_KEY (defaults below).
set -euo pipefail

NAMES="api.shop.example apiv1x.shop.example apiv1.shop.example api-v1.shop.example shop.example cdn.shop.example"
# The Amazon Pay page model names its own host: take it from the app's code.
APP="$(cd "$(dirname "$0")/../.." && pwd)/011_JaldazoXamarinApp/src/ViewModels/CheckoutAmazonPayPageModel.cs"
AMAZON=$(grep -o 'RequestUrl = "https://[^/"]*' "$APP" 2>/dev/null | head -1 | sed 's|.*https://||')
[ -n "$AMAZON" ] && NAMES="$NAMES $AMAZON"
DIR="${SHOPAPI_CERT_DIR:-/etc/shopapi}"
CERT="$DIR/shopapi.crt"
KEY="$DIR/shopapi.key"

# 1. hosts entry: one line owned by this script, replaced when the names change
if ! grep -qx "127.0.0.1 $NAMES # shopapi" /etc/hosts; then
  grep -v ' # shopapi$' /etc/hosts > /tmp/hosts.shopapi || true
  echo "127.0.0.1 $NAMES # shopapi" >> /tmp/hosts.shopapi
  # /etc/hosts may be a bind mount: write in place rather than replacing the file
  cat /tmp/hosts.shopapi > /etc/hosts
  rm -f /tmp/hosts.shopapi
fi

# 2. self-signed certificate with every name as a SAN (made once)
mkdir -p "$DIR"
if [ ! -s "$CERT" ] || [ ! -s "$KEY" ]; then
  SAN=$(for n in $NAMES; do printf 'DNS:%s,' "$n"; done)
  openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 3650 \
    -keyout "$KEY" -out "$CERT" -subj "/CN=api.shop.example" \
    -addext "subjectAltName=${SAN%,}" \
    -addext "basicConstraints=critical,CA:TRUE" \
    -addext "keyUsage=critical,digitalSignature,keyEncipherment,keyCertSign" \
    -addext "extendedKeyUsage=serverAuth" 2>/dev/null
  chmod 600 "$KEY"
fi

# 3. trust it on this machine (Debian store; .NET on Linux and curl read the OpenSSL bundle)
if ! cmp -s "$CERT" /usr/local/share/ca-certificates/shopapi.crt; then
  cp "$CERT" /usr/local/share/ca-certificates/shopapi.crt
  update-ca-certificates >/dev/null
fi

echo "SHOPAPI_CERT=$CERT"
echo "SHOPAPI_KEY=$KEY"
