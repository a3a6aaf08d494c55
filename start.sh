#!/usr/bin/env bash
# Starts SIME as the README says: MariaDB, the SFTP exports and the herd-services stand-in, then the
# program (under Xvfb when no display is set). Run as root after `bash .ci/run`.
set -euo pipefail
cd "$(dirname "$0")"
service mariadb start >/dev/null 2>&1 || service mysql start
bash stubs/Sftp/preparer.sh
bash stubs/Troupeaux/demarrer.sh
# The program is written for the French culture (dates dd/MM/yyyy, decimal comma): Mono takes it from LANG.
export LANG=fr_FR.UTF-8
unset LC_ALL
if [ -n "${DISPLAY:-}" ]; then
  exec mono 002_sime/bin/Debug/sime.exe
fi
exec xvfb-run -a -s "-screen 0 1920x1080x24" mono 002_sime/bin/Debug/sime.exe
