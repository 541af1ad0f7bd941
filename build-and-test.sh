#!/usr/bin/env bash
# Installs what is missing (Debian packages), builds both programs and the tests, runs the tests
# under Mono inside Xvfb and prints "N passed, N failed".
set -eu
cd "$(dirname "$0")"

paczki=""
command -v mono >/dev/null 2>&1 && [ -f /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] || paczki="$paczki mono-devel"
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/x86_64-linux-gnu/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || paczki="$paczki libgdiplus"
command -v xvfb-run >/dev/null 2>&1 || paczki="$paczki xvfb"
command -v xauth >/dev/null 2>&1 || paczki="$paczki xauth"
[ -d /usr/share/fonts/truetype/dejavu ] || paczki="$paczki fonts-dejavu-core"
command -v pdftotext >/dev/null 2>&1 || paczki="$paczki poppler-utils"
command -v xdg-open >/dev/null 2>&1 || paczki="$paczki xdg-utils"
if [ -n "$paczki" ]; then
    sudo=""; [ "$(id -u)" = 0 ] || sudo="sudo"
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $paczki >/dev/null
fi

dotnet build tests/Kancelista.Tests/Kancelista.Tests.csproj -nologo -v q

# each run gets its own HOME (Mono keeps the registry there) and temp folder
export HOME="$(mktemp -d)"
export TMPDIR="$HOME/tmp"; mkdir -p "$TMPDIR"
export KANCELISTA_SQLSERVER_DIR="$HOME/sqlserver"
export MONO_IOMAP=all
out=tests/Kancelista.Tests/bin/Debug/net48
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/xunit.console.exe" "$out/Kancelista.Tests.dll" -noshadow -noappdomain "$@" | tee "$HOME/wynik.txt"
kod=${PIPESTATUS[0]}
set -e
razem=$(grep -E "^=== TEST EXECUTION SUMMARY|Total: " "$HOME/wynik.txt" | grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" | tail -1)
total=$(echo "$razem" | sed -E 's/Total: ([0-9]+).*/\1/'); bledy=$(echo "$razem" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); failed=$(echo "$razem" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); pominiete=$(echo "$razem" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$(( ${total:-0} - ${failed:-0} - ${bledy:-0} - ${pominiete:-0} )) passed, $(( ${failed:-0} + ${bledy:-0} )) failed"
[ "$kod" = 0 ] && [ -n "$razem" ]
