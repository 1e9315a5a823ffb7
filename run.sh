#!/bin/sh
# Starts Compress360 under Mono: "./run.sh" opens the main window, "./run.sh -y PATH" /
# "./run.sh -j PATH" the right-click compress / extract windows.
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/src/LANRONOR/bin/Debug/net48/Compress360.exe"
[ -f "$exe" ] || dotnet build "$here/src/LANRONOR" >/dev/null || exit 1
export MONO_IOMAP=all
export PATH="$here/stubs:$PATH"
port=${VENDOR_PORT:-8765}
python3 "$here/stubs/vendor-server.py" "$port" >/dev/null &
server=$!
export http_proxy="http://127.0.0.1:$port"
sleep 0.5
mono "$exe" "$@"
status=$?
kill "$server"
exit $status
