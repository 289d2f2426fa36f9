#!/usr/bin/env bash
# Sustituto de la base de datos Oracle del ERP: instala MariaDB si falta, lo arranca, crea el usuario de las
# pruebas y del ejemplo, y vuelve a cargar el package TBAI_PKG (tbai_pkg.sql) y sus datos (datos.sql).
# Puede ejecutarse cuantas veces se quiera.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mariadb >/dev/null || ! [ -x /usr/sbin/mariadbd ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
service mariadb start >/dev/null
mariadb -u root < tbai_pkg.sql
mariadb -u root TBAI_PKG < datos.sql
mariadb -u root -e "CREATE USER IF NOT EXISTS 'tbai'@'%' IDENTIFIED BY 'tbai'; GRANT ALL ON TBAI_PKG.* TO 'tbai'@'%';"
echo "TBAI_PKG cargado en MariaDB"
