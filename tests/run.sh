#!/bin/bash
# Installs what is missing, makes the databases, builds the solution and runs the xunit tests
# by Mono under Xvfb. Run from the project's root: bash tests/run.sh
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update
    apt-get install -y mono-complete xvfb xauth postgresql
fi
service postgresql start || pg_ctlcluster --skip-systemctl-redirect "$(ls /etc/postgresql | head -1)" main start || true
bash db/create.sh
dotnet build IFS2008.slnx -c Release
# The runner is copied beside the tests, so that Application.StartupPath is the folder of the shipped files.
cd tests/IFS2008.Tests/bin/Release
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/*.* .
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe IFS2008.Tests.dll -parallel none -noshadow
