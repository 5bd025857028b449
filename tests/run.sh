#!/usr/bin/env bash
# Buduje całe rozwiązanie, uruchamia zastępczy serwer SQL i testy (xunit pod Mono, w Xvfb)
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all RACHUNKI_SQL_PORT=${RACHUNKI_SQL_PORT:-14331}
dotnet build Rachunki.slnx -nologo -v q
log=$(mktemp)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$RACHUNKI_SQL_PORT" sql/schema.sql stubs/Sfera/tables.sql > "$log" 2>&1 &
srv=$!
trap 'kill $srv 2>/dev/null || true' EXIT
for i in $(seq 1 100); do grep -q listening "$log" && break; sleep 0.2; done
xml=tests/bin/wyniki.xml; rm -f "$xml"
set +e
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
  tests/bin/Debug/net48/Rachunki.Tests.dll -noshadow -xml "$xml" "$@"
rc=$?
set -e
python3 - "$xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors'))} failed, {a.get('skipped')} skipped")
PY
exit $rc
