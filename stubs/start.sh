#!/usr/bin/env bash
# Starts the stand-in update server (update_server.py) on 127.0.0.1:PORT in the background, serving
# stubs/updates/. Before that it makes the two files the folder can't ship: SmartUpdater.exe (the
# stand-in updater, compiled from SmartUpdater.cs) and SmartFFmpeg.exe (a copy of the program's
# own build, as the "new" main file). Stop it with: kill $(cat stubs/server.pid)
# Usage: bash stubs/start.sh PORT   (build src/SmartFFmpeg first)
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${1:?usage: bash stubs/start.sh PORT}
mcs -nologo -out:"$here/updates/SmartUpdater.exe" "$here/SmartUpdater.cs"
cp "$here/../src/SmartFFmpeg/bin/Debug/net48/SmartFFmpeg.exe" "$here/updates/SmartFFmpeg.exe"
python3 "$here/update_server.py" "$port" "$here/updates" &
echo $! > "$here/server.pid"
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
