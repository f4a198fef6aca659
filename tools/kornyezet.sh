#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, PostgreSQL), starts PostgreSQL and makes the database role "ber".
set -e
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete xvfb xauth postgresql >/dev/null
fi
cluster=$(pg_lsclusters -h | head -n 1)
[ -n "$cluster" ] || { pg_createcluster 15 main >/dev/null; cluster=$(pg_lsclusters -h | head -n 1); }
set -- $cluster
# A cluster that is down owns no socket: a lock left by an earlier machine image would stop the start.
[ "$4" = online ] || { rm -f /var/run/postgresql/.s.PGSQL."$3".lock; pg_ctlcluster "$1" "$2" start; }
su postgres -c "psql -q -tc \"SELECT 1 FROM pg_roles WHERE rolname='ber'\"" | grep -q 1 \
  || su postgres -c "psql -q -c \"CREATE ROLE ber LOGIN CREATEDB PASSWORD 'ber'\""
