#!/usr/bin/env bash
# Builds every project of the solution and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/flood/libflood.so stubs/flood/flood.c
dotnet build VrfDesign.slnx -v:q -nologo
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)
MONO_IOMAP=all xvfb-run -a mono "$runner/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noappdomain "$@"
