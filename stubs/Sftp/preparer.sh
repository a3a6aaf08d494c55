#!/usr/bin/env bash
# Stand-in for the SFTP server of the herd exports (FTPHelper: host sftp.example, account aldaren,
# folders /utou/aldaren/export/{alladin,porsta,equins,aster}), which cannot be had here. Debian's
# openssh-server does the serving on this machine: this script (run as root, by .ci/run and start.sh)
# points the host name at 127.0.0.1 in /etc/hosts, creates the account with the password FTPHelper
# sends, lays the export files of stubs/Sftp/export in its folders and starts sshd.
# The ASTER export holds one row per animal and day of presence: ASTER_<year>.csv is made for the
# current year from export/aster/animaux.csv (entry date in column 7, culling date in column 15).
# FTPHelper trusts the server only by its host key in ~/.ssh/known_hosts, which is written last.
set -euo pipefail
cd "$(dirname "$0")"
command -v sshd >/dev/null || [ -x /usr/sbin/sshd ] || { apt-get update -q; DEBIAN_FRONTEND=noninteractive apt-get install -y -q openssh-server; }

grep -q ' sftp.example$' /etc/hosts || echo '127.0.0.1 sftp.example' >> /etc/hosts
id aldaren >/dev/null 2>&1 || useradd -m -s /bin/bash aldaren
echo 'aldaren:<SFTP_PASSWORD>' | chpasswd

depot=/utou/aldaren/export
mkdir -p "$depot"/{alladin,porsta,equins,aster}
cp export/alladin/*.csv "$depot/alladin/"
cp export/porsta/*.csv "$depot/porsta/"
cp export/equins/*.csv "$depot/equins/"
python3 - export/aster/animaux.csv "$depot/aster" <<'PY'
import datetime, sys
lignes = open(sys.argv[1], encoding="utf-8").read().splitlines()
annee = datetime.date.today().year
jour, fin = datetime.date(annee, 1, 1), datetime.date(annee, 12, 31)
with open(f"{sys.argv[2]}/ASTER_{annee}.csv", "w", encoding="utf-8") as sortie:
    sortie.write(lignes[0] + "\n")
    while jour <= fin:
        for ligne in lignes[1:]:
            champs = ligne.split(";")
            entree = datetime.date.fromisoformat(champs[6])
            reforme = datetime.date.fromisoformat(champs[14]) if champs[14] else None
            if entree <= jour and (reforme is None or jour < reforme):
                champs[10] = jour.isoformat()
                sortie.write(";".join(champs) + "\n")
        jour += datetime.timedelta(days=1)
PY
chown -R aldaren "$depot"

mkdir -p /run/sshd
pgrep -x sshd >/dev/null || /usr/sbin/sshd
mkdir -p ~/.ssh
ssh-keygen -R sftp.example >/dev/null 2>&1 || true
ssh-keyscan sftp.example >> ~/.ssh/known_hosts 2>/dev/null
