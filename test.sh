#!/bin/bash
# Builds both programs and runs every test (the README's test command).
set -euo pipefail
cd "$(dirname "$0")"
export ALSOFT_DRIVERS=null
dotnet build src/Maison.csproj -c Release
dotnet build tests/Desktop.Tests/Desktop.Tests.csproj -c Release
xvfb-run -a mono tests/Desktop.Tests/bin/Release/net48/Desktop.Tests.exe
dotnet build tests/Game.Tests -c Release
xvfb-run -a -s "-screen 0 1280x720x24" dotnet test tests/Game.Tests -c Release --no-build
