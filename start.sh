#!/usr/bin/env bash
# Builds the program and the SQL Server stand-in, starts the stand-in on 127.0.0.1:14330
# (data kept in ./data) and the FTP, WhatsApp API and SMTP stand-ins, and runs the program
# (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src >/dev/null
dotnet build stubs/SqlServer >/dev/null
mkdir -p data
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll 14330 data db > data/sqlserver.log 2>&1 &
server=$!
# The FTP, WhatsApp API and SMTP stand-ins, on the ports of src/App.config's settings.
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" src/App.config; }
mkdir -p data/ftp/Whatsappfiles data/mail && cp -r stubs/Ftp/. data/ftp/
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$(setting FtpHost | cut -d: -f2)" -w -d data/ftp -u "$(setting FtpUser)" -P "$(setting FtpPassword)" 2> data/ftp.log &
ftp=$!
/usr/bin/python3 stubs/WhatsApp/whatsapp.py "$(setting WhatsAppApiUrl | sed 's#.*:\([0-9]*\)/.*#\1#')" data/whatsapp.log > /dev/null &
whatsapp=$!
/usr/bin/python3 stubs/Smtp/smtp.py "$(setting SmtpPort)" data/mail > /dev/null &
smtp=$!
trap 'kill $server $ftp $whatsapp $smtp 2>/dev/null' EXIT
until grep -q LISTENING data/sqlserver.log; do
  kill -0 $server 2>/dev/null || { cat data/sqlserver.log; exit 1; }
  sleep 0.5
done
export MONO_IOMAP=all LANG=en_GB.UTF-8
if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/BranchApp.exe; else xvfb-run -a mono src/bin/Debug/net48/BranchApp.exe; fi
