#!/bin/bash
# Starts a throwaway MariaDB on 127.0.0.1:3306 with the three databases and the users of Configs.cs.
# Prints the temp dir; stop it with: kill $(cat $D/pid)
set -euo pipefail
PATH=$PATH:/usr/sbin:/sbin
SQL=$(cd "$(dirname "$0")" && pwd)
D=$(mktemp -d)
falha() { echo "start.sh: $1 (logs in $D)" >&2; tail -n 20 "$D/error.log" >&2 2>/dev/null || cat "$D/install.log" >&2; exit 1; }
mkdir -p "$D/data"
mariadb-install-db --user=root --datadir="$D/data" --auth-root-authentication-method=socket --skip-test-db \
  --lower-case-table-names=1 >"$D/install.log" 2>&1 || falha "mariadb-install-db falhou"
mariadbd --user=root --datadir="$D/data" --socket="$D/sock" --pid-file="$D/pid" --port=3306 --bind-address=127.0.0.1 \
  --skip-log-bin --lower-case-table-names=1 --sql-mode=NO_ENGINE_SUBSTITUTION --log-error="$D/error.log" </dev/null >/dev/null 2>&1 &
P=$!
for i in $(seq 60); do
  mariadb-admin --socket="$D/sock" -uroot ping >/dev/null 2>&1 && break
  kill -0 $P 2>/dev/null || falha "mariadbd terminou"
  sleep 0.5
done
mariadb-admin --socket="$D/sock" -uroot ping >/dev/null 2>&1 || falha "mariadbd não respondeu"
M="mariadb --socket=$D/sock -uroot"
for B in selvodex_bd selvodex_comanda mgmcomanda; do
  $M -e "CREATE DATABASE $B DEFAULT CHARACTER SET utf8mb4" || falha "criando $B"
done
$M selvodex_bd <"$SQL/selvodex_bd.sql" && $M selvodex_comanda <"$SQL/selvodex_bd.sql" && $M mgmcomanda <"$SQL/mgmcomanda.sql" || falha "schema"
$M <<'EOF' || falha "usuários"
CREATE USER 'app_user'@'127.0.0.1' IDENTIFIED BY '<DB_PASSWORD>';
CREATE USER 'app_user'@'localhost' IDENTIFIED BY '<DB_PASSWORD>';
GRANT ALL ON selvodex_bd.* TO 'app_user'@'127.0.0.1', 'app_user'@'localhost';
GRANT ALL ON selvodex_comanda.* TO 'app_user'@'127.0.0.1', 'app_user'@'localhost';
ALTER USER 'root'@'localhost' IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('<LOCAL_DB_PASSWORD>');
CREATE USER 'root'@'127.0.0.1' IDENTIFIED BY '<LOCAL_DB_PASSWORD>';
GRANT ALL ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;
EOF
echo "$D"
