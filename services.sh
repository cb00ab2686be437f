#!/usr/bin/env bash
# Starts what CP Reader talks to on this machine, each left running when it already is:
# MariaDB on 127.0.0.1:3306 with the feed_db database (feed_test for the tests), its user and the
# schema; the FTP server (python3-pyftpdlib) on 127.0.0.1:21 serving a copy of the sample feeds in
# stubs/feeds; the Flow stand-in, stubs/flow served over HTTP on localhost:80.
set -e
cd "$(dirname "$0")"
FTP_ROOT=${CPREADER_FTP_ROOT:-/tmp/cpreader-ftp}

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_for() { for _ in $(seq 50); do listening "$1" && return 0; sleep 0.2; done; echo "nothing on port $1" >&2; return 1; }

if ! listening 3306; then
  service mariadb start >/dev/null
  wait_for 3306
fi
for db in feed_db feed_test; do
  mariadb -uroot <<SQL
CREATE DATABASE IF NOT EXISTS $db CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'dbuser'@'localhost' IDENTIFIED BY 'feedpass';
CREATE USER IF NOT EXISTS 'dbuser'@'127.0.0.1' IDENTIFIED BY 'feedpass';
GRANT ALL ON $db.* TO 'dbuser'@'localhost';
GRANT ALL ON $db.* TO 'dbuser'@'127.0.0.1';
SQL
  mariadb -uroot $db < src/schema.sql
done

mkdir -p "$FTP_ROOT"
cp -rn stubs/feeds/. "$FTP_ROOT"
if ! listening 21; then
  nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -d "$FTP_ROOT" -u ftpuser -P ftppass >/tmp/cpreader-ftp.log 2>&1 &
  wait_for 21
fi

if ! listening 80; then
  nohup /usr/bin/python3 -m http.server 80 --bind 127.0.0.1 --directory stubs/flow >/tmp/cpreader-flow.log 2>&1 &
  wait_for 80
fi
