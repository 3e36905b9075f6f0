#!/bin/bash
# Builds the program, the certifier stand-in and the tests, starts the printer stand-in, then runs
# the tests under Mono and Xvfb. Installs Mono and Xvfb from Debian's packages when they are missing.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi
dotnet build toolbox.slnx -nologo -v q
# The print preview reads the default printer's paper sizes: start the printer stand-in.
bash stubs/printer.sh
runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
cd tests/toolbox.Tests/bin/Debug/net48
set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" toolbox.Tests.dll -parallel none -noappdomain | tee /tmp/toolbox-tests.log
rc=${PIPESTATUS[0]}
awk '/Total:/ { gsub(",", ""); t=$3; f=$7; s=$9 } END { if (t != "") printf "%d passed, %d failed, %d skipped\n", t - f - s, f, s }' /tmp/toolbox-tests.log
exit $rc
