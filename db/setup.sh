#!/usr/bin/env bash
# Starts this machine's PostgreSQL (installing it where missing), creates the role enterprise where missing,
# drops and re-creates the database enterprise and loads db/schema.sql. Re-runnable; it resets the data.
set -euo pipefail
cd "$(dirname "$0")"
if ! compgen -G "/usr/lib/postgresql/*/bin/postgres" >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
read -r version cluster _ <<<"$(pg_lsclusters -h | head -n 1)" || true
if [ -z "${version:-}" ]; then
    version=$(ls /usr/lib/postgresql | sort -V | tail -n 1); cluster=main
    pg_createcluster "$version" "$cluster"
fi
pg_ctlcluster "$version" "$cluster" status >/dev/null || pg_ctlcluster "$version" "$cluster" start
sql() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtAc "$1"; }
[ "$(sql "select 1 from pg_roles where rolname = 'enterprise'")" = 1 ] || sql "create role enterprise login password 'enterprise'"
sql "drop database if exists enterprise with (force)"
sql "create database enterprise owner enterprise"
PGPASSWORD=enterprise psql -h localhost -U enterprise -d enterprise -v ON_ERROR_STOP=1 -q -f schema.sql
echo "database enterprise ready"
