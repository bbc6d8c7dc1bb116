# Sourced by start.sh and test.sh: installs what is missing (as root), builds everything, and
# starts MariaDB and the SQL Server stand-in on localhost unless they already run.
set -e
cd "$(dirname "${BASH_SOURCE[0]}")"
packages="mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil
	libmono-system-drawing4.0-cil xvfb xauth gcc mariadb-server fonts-dejavu-core"
missing=$(for package in $packages; do dpkg -s "$package" >/dev/null 2>&1 || echo "$package"; done)
if [ -n "$missing" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build tests/Tests.csproj
dotnet build stubs/SqlServer/SqlServer.csproj
mysqladmin ping >/dev/null 2>&1 || service mariadb start
mysql -e "CREATE DATABASE IF NOT EXISTS cagri;
	CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY 'Yonetici1';
	GRANT ALL ON cagri.* TO 'sa'@'localhost';"
mysql cagri -e "SHOW TABLES LIKE 'Cagri'" | grep -q Cagri || mysql cagri < db/schema.sql
listening() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
stand_in=
if ! listening; then
	dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 cagri &
	stand_in=$!
	for try in $(seq 50); do listening && break; sleep 0.2; done
fi
