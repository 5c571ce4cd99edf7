#!/bin/bash
# Builds and starts the site (start.sh), then runs the tests against it: xunit, then the browser test.
set -e
cd "$(dirname "$0")"
./start.sh
dotnet test tests/OdinWebCommon.Tests/OdinWebCommon.Tests.csproj
cd tests/browser
npm ci --no-audit --no-fund
npm test
