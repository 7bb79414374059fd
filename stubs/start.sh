#!/usr/bin/env bash
# Starts the built Control Point (bin/) under Mono with the stand-ins: a fresh copy of the sample
# host folder stubs/host (or the folder DCP_HOST_ROOT names), the native stand-in library, the
# program stand-ins on PATH with the system manager running, and the installers' registry entries.
# Arguments go to the Control Point (-show opens its window).
set -e
repo=$(cd "$(dirname "$0")/.." && pwd)
if [ -z "$DCP_HOST_ROOT" ]; then
    export DCP_HOST_ROOT="$repo/out/host"
    rm -rf "$DCP_HOST_ROOT"
    cp -r "$repo/stubs/host" "$DCP_HOST_ROOT"
fi
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$repo/out/registry}"
export MONO_IOMAP=all
export LD_LIBRARY_PATH="$repo/out/native${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export PATH="$repo/stubs/bin:$PATH"
bash "$repo/stubs/install-registry.sh"
DCPSysMgr.exe
exec mono "$repo/bin/Torritix.ControlPoint.exe" "$@"
