#!/usr/bin/env bash
# Installs Mono when it is missing, prepares the stand-ins, builds everything and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null 2>&1; then
    apt-get update
    apt-get install -y mono-complete
fi

dotnet build CAManager.sln -c Release
dotnet test tests/CAManager.Tests/CAManager.Tests.csproj -c Release --no-build
