#!/bin/bash
# EvneTia: "bash run.sh start" serves the site at http://localhost/ until stopped;
# "bash run.sh test" does the same on a fresh database, runs the tests and stops.
set -e
cd "$(dirname "$0")"
ROOT=$PWD RUN=$PWD/.run WEB=$PWD/EvneTia.WebEvneTia/src

install() {
  local need=""
  command -v mono >/dev/null || need="$need mono-complete"
  command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
  command -v nginx >/dev/null || need="$need nginx-light"
  command -v mariadbd >/dev/null || need="$need mariadb-server"
  command -v curl >/dev/null || need="$need curl"
  if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
  fi
}

stop() {
  for p in nginx fastcgi mysqld; do
    [ -f $RUN/$p.pid ] && kill $(cat $RUN/$p.pid) 2>/dev/null || true
    rm -f $RUN/$p.pid
  done
  sleep 1
}

start_db() {
  mkdir -p $RUN
  cat > $RUN/my.cnf <<CNF
[mysqld]
user=root
datadir=$RUN/db
socket=$RUN/mysqld.sock
pid-file=$RUN/mysqld.pid
log-error=$RUN/mysqld.log
bind-address=127.0.0.1
port=3306
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
CNF
  local new=""
  if [ ! -d $RUN/db ]; then
    mariadb-install-db --defaults-file=$RUN/my.cnf >/dev/null
    new=1
  fi
  mariadbd --defaults-file=$RUN/my.cnf &
  for i in $(seq 60); do mariadb --socket=$RUN/mysqld.sock -uroot -e "select 1" >/dev/null 2>&1 && break; sleep 1; done
  if [ -n "$new" ]; then
    mariadb --socket=$RUN/mysqld.sock -uroot <<SQL
create database evnetia character set utf8mb4 collate utf8mb4_general_ci;
create user 'evnetia'@'127.0.0.1' identified by 'evnetia';
create user 'evnetia'@'localhost' identified by 'evnetia';
grant all on evnetia.* to 'evnetia'@'127.0.0.1';
grant all on evnetia.* to 'evnetia'@'localhost';
SQL
    for f in database/*.sql; do mariadb --socket=$RUN/mysqld.sock -uroot --default-character-set=utf8mb4 evnetia < $f; done
  fi
}

start_web() {
  dotnet build EvneTia.sln -nologo -v q
  fastcgi-mono-server4 /applications=/:$WEB /socket=tcp:127.0.0.1:9000 /printlog=false > $RUN/fastcgi.log 2>&1 &
  echo $! > $RUN/fastcgi.pid
  sed -e "s|@WEB@|$WEB|g" -e "s|@RUN@|$RUN|g" nginx.conf > $RUN/nginx.conf
  nginx -c $RUN/nginx.conf
  for i in $(seq 120); do curl -s -o /dev/null http://localhost/Default.aspx && break; sleep 1; done
}

case "$1" in
  start)
    install; stop; start_db; start_web
    echo "EvneTia is at http://localhost/ (Ctrl-C stops it)"
    trap 'stop; exit 0' INT TERM
    while true; do sleep 3600 & wait $!; done
    ;;
  test)
    install; stop; rm -rf $RUN/db; start_db; start_web
    set +e
    dotnet test tests/EvneTia.Tests.csproj -nologo 2>&1 | tee $RUN/test.log
    rc=${PIPESTATUS[0]}
    sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 passed, \1 failed, \3 skipped/p' $RUN/test.log
    stop
    exit $rc
    ;;
  stop)
    stop
    ;;
  *)
    echo "usage: bash run.sh start|test|stop"; exit 2
    ;;
esac
