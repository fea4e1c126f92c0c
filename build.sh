#!/usr/bin/env bash
# Builds every project of the solution and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/flood/libflood.so stubs/flood/flood.c
dotnet build VrfDesign.slnx -v:q -nologo
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)
# The test classes that start the program in application domains of their own run each in a process
# of its own: Mono's Windows Forms does not outlive several such domains in one process.
isolated=(CatalogueTests Tests.LanriDor.Background.BackgroundTests Tests.LanriDor.Print.PrintTests
  Tests.LanriDor.Commands.SystemCommandsTests Tests.LanriDor.DrawingPanels.DrawingTests
  Tests.LanriDor.Main.MainWindowDialogsTests Tests.LanriDor.Dialogs.DialogsTests
  Tests.LanriDor.Persistence.PersistenceTests Tests.LanriDor.Start.StartTests)
runs=("$(printf -- '-noclass %s ' "${isolated[@]}")")
for c in "${isolated[@]}"; do runs+=("-class $c"); done
total=0 failed=0 errors=0 skipped=0 rc=0
for filter in "${runs[@]}"; do
  # shellcheck disable=SC2086
  out=$(MONO_IOMAP=all xvfb-run -a mono "$runner/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noappdomain $filter "$@" 2>&1) || rc=1
  echo "$out"
  line=$(grep -E 'Total: [0-9]+' <<<"$out" | tail -1 || true)
  if [ -z "$line" ]; then errors=$((errors + 1)); rc=1; continue; fi
  total=$((total + $(sed -nE 's/.*Total: ([0-9]+).*/\1/p' <<<"$line")))
  failed=$((failed + $(sed -nE 's/.*Failed: ([0-9]+).*/\1/p' <<<"$line")))
  errors=$((errors + $(sed -nE 's/.*Errors: ([0-9]+).*/\1/p' <<<"$line")))
  skipped=$((skipped + $(sed -nE 's/.*Skipped: ([0-9]+).*/\1/p' <<<"$line")))
done
echo "=== ALL TEST RUNS ==="
echo "   Tests  Total: $total, Errors: $errors, Failed: $failed, Skipped: $skipped"
exit $rc
