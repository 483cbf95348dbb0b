#!/bin/bash
# Builds the program, the tests and the stubs, then runs the tests under Xvfb with the module
# stand-in; prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/libptyioctl.so stubs/ptyioctl.c -ldl || exit 1
dotnet build tests/Tests.csproj -nologo -v q || exit 1
# Xvfb writes the display number to fd 3 only once it accepts connections.
ready=$(mktemp -u); mkfifo "$ready"
Xvfb :97 -displayfd 3 -screen 0 1280x800x24 3>"$ready" >/dev/null 2>&1 &
xvfb=$!
read -r -t 60 display <"$ready" || { echo "Xvfb did not start"; exit 1; }
rm -f "$ready"
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
DISPLAY=":$display" LD_PRELOAD="$PWD/stubs/libptyioctl.so" mono "$runner" tests/bin/Debug/net48/Tests.dll | tee /tmp/xunit-$$.log
status=${PIPESTATUS[0]}
kill $xvfb
summary=$(grep -E 'Total: [0-9]+' /tmp/xunit-$$.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(( $(sed -E 's/.*Errors: ([0-9]+), Failed: ([0-9]+).*/\1 + \2/' <<<"$summary") ))
echo "$(( total - failed )) passed, $failed failed"
exit $status
