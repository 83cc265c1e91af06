#!/usr/bin/env bash
# Runs a command with the stand-ins in place: starts the local stand-in server unless one is
# running (standin_server.py, on 127.0.0.1; it ends with the command), points
# http_proxy/https_proxy at it, puts stubs/bin (the cmd.exe stand-in) first on PATH and sets
# MONO_IOMAP=all. The browser reaches the WhatsApp Web stand-in, and the program the update and
# sync servers, over https, so the stand-in's own CA is made once and trusted under a HOME of the
# stand-in's (<state>/home): in the NSS store Chromium reads and in Mono's user store (cert-sync).
# Usage: bash stubs/run.sh COMMAND [ARGS...]
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${EVROTO_STANDIN_PORT:-8765}
state=${EVROTO_STANDIN_STATE:-${TMPDIR:-/tmp}/evroto-standin}
mkdir -p "$state/updates" "$state/home/.pki/nssdb"

if ! grep -q api-server.example "$state/site.ext" 2>/dev/null; then
  rm -rf "$state/home/.pki/nssdb" "$state/home/.config/.mono" && mkdir -p "$state/home/.pki/nssdb"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=EvroTo stand-in CA" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
    -keyout "$state/ca.key" -out "$state/ca.pem" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=web.whatsapp.com" -keyout "$state/site.key" -out "$state/site.csr" 2>/dev/null
  printf 'subjectAltName=DNS:web.whatsapp.com,DNS:*.whatsapp.com,DNS:updates.example,DNS:api-server.example\nextendedKeyUsage=serverAuth\n' > "$state/site.ext"
  openssl x509 -req -in "$state/site.csr" -CA "$state/ca.pem" -CAkey "$state/ca.key" -CAcreateserial -days 365 \
    -extfile "$state/site.ext" -out "$state/site.pem" 2>/dev/null
  certutil -N -d "sql:$state/home/.pki/nssdb" --empty-password
  certutil -A -d "sql:$state/home/.pki/nssdb" -n "EvroTo stand-in" -t "C,," -i "$state/ca.pem"
  HOME="$state/home" cert-sync --user "$state/ca.pem" >/dev/null
fi

if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  python3 "$here/standin_server.py" "$port" "$state" >>"$state/server.log" 2>&1 &
  server=$!
  for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
fi

export NUGET_PACKAGES="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
export DOTNET_CLI_HOME="${DOTNET_CLI_HOME:-$HOME}"
export HOME="$state/home"
export http_proxy="http://127.0.0.1:$port" https_proxy="http://127.0.0.1:$port" no_proxy="localhost,127.0.0.1"
export EVROTO_STANDIN="http://127.0.0.1:$port" EVROTO_STANDIN_STATE="$state"
export MONO_IOMAP=all PATH="$here/bin:$PATH"
[ -z "${server:-}" ] && exec "$@"
# The server started here ends with the command.
set +e
"$@"
rc=$?
kill "$server" 2>/dev/null
exit $rc
