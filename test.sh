#!/usr/bin/env bash
# Builds everything and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"
source stubs/stubs.sh
dotnet build QuaveDor.sln
if [ -n "${DISPLAY:-}" ]; then
    dotnet test tests/QuaveDor.Tests.csproj --no-build
else
    xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/QuaveDor.Tests.csproj --no-build
fi
