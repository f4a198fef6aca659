#!/usr/bin/env bash
# Starts Ber: PostgreSQL started, the sample data of stubs/ loaded into an empty database, the main window opened.
set -e
cd "$(dirname "$0")/.."
bash tools/kornyezet.sh
dotnet build src/Ber.csproj -nologo -v q
cd src/bin/Debug/net48
if [ -n "$DISPLAY" ]; then mono Ber.exe ../../../../stubs/mintaadatok.sql; else xvfb-run -a mono Ber.exe ../../../../stubs/mintaadatok.sql; fi
