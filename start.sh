#!/usr/bin/env bash
# Starts the program with what it needs from stubs/: the database and REST replacements and the
# Office stand-ins on PATH. Without a display it runs under xvfb-run. Arguments go to the program, e.g.
# ./start.sh "ondoc::?funktion=showdoc&id=OD00000001"
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
mkdir -p .data/printer
dotnet build src/OnDoc.csproj -v q -nologo
stubs/SqlServer/db.sh start
stubs/RestApi/rest.sh start
export PATH="$PWD/stubs/bin:$PATH" ONDOC_OFFICE_LOG="$PWD/.data/office.log" ONDOC_PRINTER="$PWD/.data/printer"
if [ -n "$DISPLAY" ]; then
    exec mono src/bin/Debug/net48/OnDoc.exe "$@"
else
    exec xvfb-run -a mono src/bin/Debug/net48/OnDoc.exe "$@"
fi
