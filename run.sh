#!/usr/bin/env bash
# ./run.sh test             install what is missing, build, and run all the tests
# ./run.sh start [ADDRESS]  build and start the program with the stand-ins from stubs/
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for package in mono-complete xvfb ffmpeg fonts-liberation; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build tests -c Release -nologo -v quiet

# The stand-ins: the browser (stubs/xdg-open) first on PATH, the web through the proxy.
export PATH="$PWD/stubs:$PATH" MONO_IOMAP=all FONTCONFIG_FILE=$PWD/fonts.conf
port=${STUB_PORT:-8765}
www=$PWD/stubs/www
if [ "${1:-}" = test ]; then
    # The tests add pages of their own to a copy of the sample content.
    www=$(mktemp -d)/www
    cp -r stubs/www "$www"
    export STUB_WWW=$www XDG_OPEN_LOG=$(dirname "$www")/opened.txt XDG_DATA_HOME=$(dirname "$www")/data
fi
python3 stubs/webserver.py "$www" "$port" &
server=$!
trap 'kill $server' EXIT
export http_proxy=http://127.0.0.1:$port

gui() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1024x768x24" "$@"; fi; }
case "${1:-}" in
test)
    runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/nunit.consolerunner/*/tools/nunit3-console.exe | tail -n 1)
    cd tests/bin/Release/net48
    status=0
    gui mono "$runner" --noresult ClipExtractorAdvanced.Tests.dll | tee output.txt || status=$?
    # The closing line in the plain form: N passed, N failed.
    sed -n 's/^ *Test Count: [0-9]*, Passed: \([0-9]*\), Failed: \([0-9]*\).*/\1 passed, \2 failed/p' output.txt
    exit $status ;;
start)
    gui mono src/bin/Release/net48/ClipExtractorAdvanced.exe "${2:-}" ;;
*)
    echo "usage: $0 test | start [ADDRESS]" >&2; exit 2 ;;
esac
