#!/usr/bin/env bash
# Builds the native stand-in and every project (the stand-ins in stubs/ included), then runs all
# tests under Mono and Xvfb with what Mono needs to find the stand-ins.
set -e
cd "$(dirname "$0")"
make -s -C stubs/native
dotnet build Torritix.ControlPoint.slnx
dotnet build tests/Tests.csproj
export LD_LIBRARY_PATH="$PWD/out/native${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export PATH="$PWD/stubs/bin:$PATH"
export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$PWD/out/test-registry"
rm -rf "$MONO_REGISTRY_PATH"
xvfb-run -a dotnet test tests/Tests.csproj --no-build
