#!/usr/bin/env bash
# PingGu on Debian: installs what is missing, starts MariaDB (the server) and the CUPS-PDF printer,
# creates the databases from db/ and builds. Then `test` runs the tests and `start` starts the
# program. Run as root, or with sudo at hand.
set -euo pipefail
cd "$(dirname "$0")"
as_root() { if [ "$(id -u)" = 0 ]; then "$@"; else sudo "$@"; fi; }

packages="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth fonts-wqy-microhei
  mariadb-server mariadb-client cups printer-driver-cups-pdf poppler-utils gcc"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  as_root apt-get update
  as_root env DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi

# The server: MariaDB on this machine, with one database for the program and one for the tests.
as_root mysqladmin ping >/dev/null 2>&1 || as_root service mariadb start
as_root mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS pinggu CHARACTER SET utf8mb4;
DROP DATABASE IF EXISTS pinggu_test;
CREATE DATABASE pinggu_test CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'pinggu'@'localhost' IDENTIFIED BY 'pinggu';
GRANT ALL ON pinggu.* TO 'pinggu'@'localhost';
GRANT ALL ON pinggu_test.* TO 'pinggu'@'localhost';
SQL
as_root mysql pinggu < db/schema.sql
as_root mysql pinggu_test < db/schema.sql

# The printer: CUPS-PDF as the default printer writes each job as a PDF to ~/PDF.
lpstat -r 2>/dev/null | grep -q "is running" || as_root service cups start
lpstat -v PDF >/dev/null 2>&1 || as_root lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
as_root lpadmin -d PDF

export MONO_IOMAP=all
case "${1:-test}" in
  test)
    dotnet build tests/PingGu.Tests.csproj
    xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/PingGu.Tests.csproj --no-build
    ;;
  start)
    dotnet build src/PingGu.csproj
    if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/PingGu.exe; else xvfb-run -a mono src/bin/Debug/net48/PingGu.exe; fi
    ;;
esac
