#!/bin/bash
# Builds and runs the tests.
cd "$(dirname "$0")"
. ./setup.sh
dotnet test tests/Tests.csproj
