#!/bin/bash
# Creates the accounting database (ifs2008_ketoan) and the system database (ifs2008_sys)
# on the local PostgreSQL, with the role that App.config names, then loads the schema:
# db/ketoan_*.sql into the accounting database in their order, db/sys.sql into the system one.
set -euo pipefail
cd "$(dirname "$0")"
PSQL="psql -v ON_ERROR_STOP=1 -q"
if [ "$(id -u)" = 0 ]; then PSQL="runuser -u postgres -- $PSQL"; fi
$PSQL -d postgres <<'SQL'
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'ifs2008') THEN
    CREATE ROLE ifs2008 LOGIN PASSWORD 'ifs2008' CREATEDB;
  END IF;
END $$;
DROP DATABASE IF EXISTS ifs2008_ketoan WITH (FORCE);
DROP DATABASE IF EXISTS ifs2008_sys WITH (FORCE);
CREATE DATABASE ifs2008_ketoan OWNER ifs2008 ENCODING 'UTF8' TEMPLATE template0;
CREATE DATABASE ifs2008_sys OWNER ifs2008 ENCODING 'UTF8' TEMPLATE template0;
SQL
for f in ketoan_*.sql; do
    [ -e "$f" ] || continue
    PGPASSWORD=ifs2008 psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U ifs2008 -d ifs2008_ketoan -f "$f"
done
if [ -e sys.sql ]; then
    PGPASSWORD=ifs2008 psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U ifs2008 -d ifs2008_sys -f sys.sql
fi
# K7 (frmXuatNhapSoDu) imports a year's catalogues and balances into the database "IFS<year>" of the
# server that XML\Config.ifs names; the report year of the settings (NamBC) gets one, with the
# accounting schema.
NAM=$(sed -n 's/.*key="NamBC" value="\([0-9]*\)".*/\1/p' ../IFS2008/App.config)
if [ -n "$NAM" ]; then
    $PSQL -d postgres -c "DROP DATABASE IF EXISTS \"IFS$NAM\" WITH (FORCE)" -c "CREATE DATABASE \"IFS$NAM\" OWNER ifs2008 ENCODING 'UTF8' TEMPLATE template0"
    for f in ketoan_*.sql; do
        [ -e "$f" ] || continue
        PGPASSWORD=ifs2008 psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U ifs2008 -d "IFS$NAM" -f "$f"
    done
fi
