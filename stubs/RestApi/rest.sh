#!/usr/bin/env bash
# Stand-in for the REST service at RESTURI: starts or stops stubs/RestApi with RESTURI, apikey and the
# connection string of src/App.config; mail goes to .data/mail, archived documents to .data/archive.
# Usage: stubs/RestApi/rest.sh start|stop
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
cfg="$root/src/App.config"
setting() { grep -o "key=\"$1\" value=\"[^\"]*\"" "$cfg" | head -1 | cut -d'"' -f4; }
uri=$(setting RESTURI); key=$(setting apikey)
cs=$(grep -o 'connectionString="[^"]*"' "$cfg" | head -1 | cut -d'"' -f2)
hostport=${uri#*://}; hostport=${hostport%%/*}
host=${hostport%:*}; port=${hostport##*:}
pidf="$root/.data/rest.pid"
exe="$here/bin/Debug/net48/RestApi.exe"

answers() { (exec 3<>"/dev/tcp/$host/$port") 2>/dev/null; }
running() { [ -f "$pidf" ] && kill -0 "$(cat "$pidf")" 2>/dev/null; }

start() {
    if running || answers; then return 0; fi
    if [ ! -f "$exe" ] || [ -n "$(find "$here" "$here/../PdfRenderer" -path '*/obj' -prune -o \( -name '*.cs' -o -name '*.csproj' \) -newer "$exe" -print)" ]; then
        dotnet build -v q "$here/RestApi.csproj" >"$root/.data/rest-build.log" 2>&1 || { cat "$root/.data/rest-build.log"; exit 1; }
        touch "$exe"
    fi
    mkdir -p "$root/.data/mail" "$root/.data/archive"
    nohup mono "$exe" "$uri" "$cs" "$key" "$root/.data/mail" "$root/.data/archive" >"$root/.data/rest.log" 2>&1 &
    echo $! >"$pidf"
    for i in $(seq 60); do
        answers && return 0
        running || break
        sleep 0.5
    done
    echo "RestApi did not start:"; cat "$root/.data/rest.log"; exit 1
}

case "$1" in
    start) mkdir -p "$root/.data"; start ;;
    stop) if running; then kill "$(cat "$pidf")"; fi; rm -f "$pidf" ;;
    *) echo "usage: $0 start|stop"; exit 2 ;;
esac
