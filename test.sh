#!/bin/bash
# Builds and starts the site (start.sh), then runs the tests against it.
set -e
cd "$(dirname "$0")"
./start.sh
dotnet test tests/OdinWebCommon.Tests/OdinWebCommon.Tests.csproj
