#!/usr/bin/env bash
# Builds the solution and runs every test under Mono; prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Cello.sln -c Debug -v q -nologo -clp:ErrorsOnly
# The database tests need PostgreSQL and the SQL Server stand-in (Cello/db/start.sh).
if [ -x Cello/db/start.sh ]; then Cello/db/start.sh; fi
# The outside web services' stand-in (stubs/Services).
stubs/Services/start.sh
out=tests/Cello.Tests/bin/Debug/net48
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# The tests get a home folder of their own: Mono's file dialog reopens the last folder that ~/.mono/mwf_config
# remembers, and stops on a message box when an earlier run's folder is gone.
home=$(mktemp -d)
set +e
timeout 1200 env HOME="$home" xvfb-run -a mono "$runner" "$out/Cello.Tests.dll" -xml $out/results.xml -noshadow
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('tests/Cello.Tests/bin/Debug/net48/results.xml').getroot().find('assembly')
total, failed = int(a.get('total')), int(a.get('failed')) + int(a.get('errors', 0))
print('%d passed, %d failed' % (int(a.get('passed')), failed))
PY
exit $rc
