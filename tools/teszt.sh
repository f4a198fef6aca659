#!/usr/bin/env bash
# Builds Ber and runs its tests (PostgreSQL on this machine, windows under Xvfb).
set -e
cd "$(dirname "$0")/.."
bash tools/kornyezet.sh
dotnet build src/Ber.csproj -nologo -v q
xvfb-run -a dotnet test tests/Ber.Tests/Ber.Tests.csproj -nologo
