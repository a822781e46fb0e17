#!/bin/sh
# Builds the solution and runs every test assembly with xunit's console runner under Mono
# (under Xvfb when no display is set); the last line reads "N passed, N failed".
set -e
cd "$(dirname "$0")"
dotnet build GenDaq.sln -nologo -v q -clp:ErrorsOnly
PACKAGES=$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')
RUNNER="$PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
[ -n "$DISPLAY" ] || XVFB="xvfb-run -a"
set +e
$XVFB mono "$RUNNER" tests/*/bin/Debug/net48/*.Tests.dll -noappdomain -parallel none | tee /tmp/gendaq-tests.log
awk '/Total: /{gsub(",", ""); for (i = 1; i < NF; i++) if ($i == "Total:") t += $(i+1); else if ($i == "Errors:" || $i == "Failed:") f += $(i+1); else if ($i == "Skipped:") s += $(i+1)}
     END {print t - f - s " passed, " f " failed"; exit (f > 0 || t == 0)}' /tmp/gendaq-tests.log
