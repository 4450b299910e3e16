#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, loads the database replacement afresh, starts
# the REST replacement and runs all tests under Xvfb (a 1600x1000 screen) with the Office stand-ins on PATH (they log
# to .data/office.log, printing goes to .data/printer). The last line says: N passed, N failed.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
mkdir -p .data/printer
rm -f .data/office.log
dotnet build tests/OnDoc.Tests/OnDoc.Tests.csproj -v q -nologo
stubs/SqlServer/db.sh reload
stubs/RestApi/rest.sh start
export PATH="$PWD/stubs/bin:$PATH" ONDOC_OFFICE_LOG="$PWD/.data/office.log" ONDOC_PRINTER="$PWD/.data/printer"
packages=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')
set +e
xvfb-run -a -s "-screen 0 1600x1000x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/OnDoc.Tests/bin/Debug/net48/OnDoc.Tests.dll -parallel none -xml .data/results.xml
status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
try:
    a = [x.attrib for x in ET.parse('.data/results.xml').getroot().iter('assembly')]
    print("%d passed, %d failed" % (sum(int(x['passed']) for x in a), sum(int(x['failed']) + int(x['errors']) for x in a)))
except Exception:
    print("0 passed, 1 failed")
PY
exit $status
