#!/usr/bin/env bash
# Installs Mono when it is missing, prepares and starts the stand-ins, builds everything and runs
# the tests, then stops the stand-in server.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null 2>&1; then
    apt-get update
    apt-get install -y mono-complete
fi

dotnet build CAManager.sln -c Release
bash stubs/setup-certs.sh

dotnet stubs/PkiStandIn/bin/Release/net10.0/PkiStandIn.dll stubs/certs --urls https://localhost:8443 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for _ in $(seq 50); do
    (echo >/dev/tcp/127.0.0.1/8443) 2>/dev/null && break
    sleep 0.2
done
kill -0 $server 2>/dev/null || { echo "the stand-in server did not start (is port 8443 taken?)" >&2; exit 1; }

dotnet test tests/CAManager.Tests/CAManager.Tests.csproj -c Release --no-build
