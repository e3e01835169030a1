#!/usr/bin/env bash
# Starts the example (the dialog FrmParameterFile2) on the current display, else under Xvfb.
# Needs what the test command (tests/run.sh) installs and sets up.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all PGHOST=localhost PGUSER=wcs PGPASSWORD=wcs
dotnet build -nologo -v q Example.csproj
if [ -n "$DISPLAY" ]; then
    mono bin/Debug/net48/Example.exe
else
    xvfb-run -a mono bin/Debug/net48/Example.exe
fi
