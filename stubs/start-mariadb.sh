#!/bin/bash
# Stand-in for SQL Server's HealthcareClaims database: installs Debian's mariadb-server when it is
# missing, starts it on its local socket and loads the schema that ships beside 004.
set -e
cd "$(dirname "$0")/.."
if ! command -v mysqld_safe >/dev/null; then
    apt-get update -q
    apt-get install -y -q mariadb-server
fi
if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    setsid mysqld_safe >/dev/null 2>&1 < /dev/null &
    for i in $(seq 60); do
        mysqladmin ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS HealthcareClaims"
mysql HealthcareClaims < 004_GenerateSQLSchemas/HealthcareClaims.sql
