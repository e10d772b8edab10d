#!/bin/bash
# Builds both programs and runs every test (the README's test command).
set -euo pipefail
cd "$(dirname "$0")"
export ALSOFT_DRIVERS=null
dotnet build src/Maison.csproj -c Release
dotnet build tests/Desktop.Tests/Desktop.Tests.csproj -c Release
xvfb-run -a mono tests/Desktop.Tests/bin/Release/net48/Desktop.Tests.exe
