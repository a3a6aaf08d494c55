#!/usr/bin/env bash
# Starts the herd-services stand-in (built with Sime.sln) in the background on 127.0.0.1:18730, the
# addresses of 002_sime/App.config, after ending the one it started before (process id in /tmp/troupeaux.pid);
# waits until it answers.
cd "$(dirname "$0")"
ancien=$(cat /tmp/troupeaux.pid 2>/dev/null)
if [ -n "$ancien" ] && grep -q Troupeaux.exe "/proc/$ancien/cmdline" 2>/dev/null; then
  kill "$ancien"
  while kill -0 "$ancien" 2>/dev/null; do sleep 0.2; done
fi
nohup mono bin/Debug/Troupeaux.exe troupeaux.xml http://127.0.0.1:18730/ > /tmp/troupeaux.log 2>&1 &
echo $! > /tmp/troupeaux.pid
for i in $(seq 50); do
  (echo > /dev/tcp/127.0.0.1/18730) 2>/dev/null && exit 0
  sleep 0.2
done
echo "the herd-services stand-in did not start: see /tmp/troupeaux.log" >&2
exit 1
