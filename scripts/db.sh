#!/usr/bin/env bash
# Starts the PostgreSQL database of JALDATIX SCP: installs PostgreSQL from Debian's packages when it is missing,
# starts the cluster, makes the login and database "scp" and applies src/JALDATIX.SCP.Models/scp.sql.
# The schema is applied when the database has none yet, or always with "reset" (which empties every table).
set -e
cd "$(dirname "$0")/.."
if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -yq postgresql
fi
if [ -z "$(pg_lsclusters -h)" ]; then
    pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -n 1)" main
fi
# A server that was killed leaves its lock files behind, and a new one refuses to start beside them.
if pg_lsclusters -h | grep -qw down; then
    rm -f /var/run/postgresql/.s.PGSQL.*.lock /var/lib/postgresql/*/main/postmaster.pid
fi
service postgresql start >/dev/null
(cd / && su postgres -c "psql -q -v ON_ERROR_STOP=1") <<'SQL'
SELECT 'CREATE ROLE scp LOGIN PASSWORD ''scp''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'scp')\gexec
SELECT 'CREATE DATABASE scp OWNER scp' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'scp')\gexec
SQL
export PGPASSWORD=scp PGOPTIONS="-c client_min_messages=warning"
scp_psql="psql -h localhost -U scp -d scp -q -v ON_ERROR_STOP=1"
if [ "$1" = reset ] || [ "$($scp_psql -tAc "SELECT to_regclass('\"TF_PO\"') IS NULL")" = t ]; then
    $scp_psql -f src/JALDATIX.SCP.Models/scp.sql
fi
