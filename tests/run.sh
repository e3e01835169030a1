#!/usr/bin/env bash
# The test command: installs what is missing (Debian packages), sets up the databases, builds and runs all tests
# under Mono and Xvfb. The last line of output is "N passed, N failed"; the exit code is 1 on any failure.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-complete libgdiplus xvfb xauth postgresql; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
bash ../stubs/db/setup.sh
dotnet build -nologo -v q WCSProject.Tests.csproj
export MONO_IOMAP=all PGHOST=localhost PGUSER=wcs PGPASSWORD=wcs
xvfb-run -a mono bin/Debug/net48/WCSProject.Tests.exe
