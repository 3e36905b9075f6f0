#!/bin/bash
# Starts the printer stand-in (stubs/printer.sh), then the program from its build output folder
# (DetailForm and the main window look for standard.ini beside the executable, which under Mono
# means the working folder). Builds first if needed, writes the certifier stand-in's sample job
# to ~/SampleJob if it isn't there, and uses Xvfb when there is no screen.
set -e
cd "$(dirname "$0")"
bash stubs/printer.sh
[ -f src/bin/Debug/net48/toolbox.exe ] && [ -f stubs/certifier/bin/Debug/net48/certifier.exe ] ||
  dotnet build toolbox.slnx -nologo -v q
[ -f "$HOME/SampleJob/job.ini" ] || mono stubs/certifier/bin/Debug/net48/certifier.exe "$HOME/SampleJob"
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  MONO_IOMAP=all exec mono toolbox.exe
else
  MONO_IOMAP=all exec xvfb-run -a mono toolbox.exe
fi
