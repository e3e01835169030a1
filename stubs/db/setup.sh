#!/usr/bin/env bash
# Stand-in for the SQL Server and Jet databases: the local PostgreSQL with role wcs (password wcs),
# database wcs (main database, stubs/db/wcs.sql) and database scaninfo (SCANINFO.mdb, the project's own schema).
# Run as root; starts the cluster when it is down and creates both databases from scratch.
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
read -r ver name <<<"$(pg_lsclusters -h | head -n 1 | awk '{print $1, $2}')"
if ! pg_lsclusters -h | grep -q online; then
    # a cluster that is down holds no socket: a lock left by an earlier machine state would stop the start
    rm -f /var/run/postgresql/.s.PGSQL.*
    pg_ctlcluster "$ver" "$name" start
fi
sql() { runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -c "$1"; }
sql "drop database if exists wcs with (force)"
sql "drop database if exists scaninfo with (force)"
sql "drop role if exists wcs"
sql "create role wcs login password 'wcs'"
sql "create database wcs owner wcs"
sql "create database scaninfo owner wcs"
export PGPASSWORD=wcs
psql -q -v ON_ERROR_STOP=1 -h localhost -U wcs -d wcs -f "$here/wcs.sql"
psql -q -v ON_ERROR_STOP=1 -h localhost -U wcs -d scaninfo -f "$root/src/DBAccess/EAI/SCANINFO.sql"
echo "databases wcs and scaninfo ready"
