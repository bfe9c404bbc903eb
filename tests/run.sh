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
# A run that ends by a signal or by the time limit (libgdiplus's rare abort, see README) is made once more.
run() { MONO_IOMAP=all xvfb-run -a timeout -k 30 1200 mono xunit.console.exe IFS2008.Tests.dll -parallel none -noshadow; }
rc=0; run || rc=$?
if [ "$rc" -ge 124 ]; then
    echo "The test run ended with $rc (signal or time limit): it is made once more." >&2
    bash ../../../../db/create.sh
    run
else
    exit "$rc"
fi
