#!/bin/sh
# Starts Compress360 under Mono (built by the README's build command): "./run.sh" opens the main
# window, "./run.sh -y PATH" / "./run.sh -j PATH" the right-click compress / extract windows.
here=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
export PATH="$here/stubs:$PATH"
port=${VENDOR_PORT:-8765}
python3 "$here/stubs/vendor-server.py" "$port" >/dev/null &
server=$!
export http_proxy="http://127.0.0.1:$port"
sleep 0.5
mono "$here/src/LANRONOR/bin/Debug/net48/Compress360.exe" "$@"
status=$?
kill "$server"
exit $status
