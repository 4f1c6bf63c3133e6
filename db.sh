#!/usr/bin/env bash
# Starts this checkout's PostgreSQL cluster (.pgdata, ignored by git) on localhost:54329 and loads
# MSWData/schema.sql into database "valtator" when it is missing; "./db.sh reset" recreates it.
set -e
cd "$(dirname "$0")"
DATA="$PWD/.pgdata"
export PATH="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1):$PATH"
pg() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/bash -c "PATH='$PATH' $*"; else bash -c "$*"; fi; }
if [ ! -s "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA"
    [ "$(id -u)" = 0 ] && chown postgres "$DATA"
    pg initdb -D "'$DATA'" -U valtator --auth=trust -E UTF8 --no-locale >/dev/null
fi
pg pg_ctl -D "'$DATA'" status >/dev/null 2>&1 ||
    pg pg_ctl -D "'$DATA'" -l "'$DATA/log'" -w -o "'-p 54329 -k /tmp -c listen_addresses=localhost'" start >/dev/null
q() { PGOPTIONS="-c client_min_messages=warning" psql -h localhost -p 54329 -U valtator -v ON_ERROR_STOP=1 -q "$@"; }
[ "$1" = reset ] && q -d postgres -c "DROP DATABASE IF EXISTS valtator WITH (FORCE)"
if ! q -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'valtator'" | grep -q 1; then
    q -d postgres -c "CREATE DATABASE valtator"
    q -d valtator -f MSWData/schema.sql
fi
