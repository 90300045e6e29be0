#!/bin/bash
# Starts Landaro with what it needs: PostgreSQL and the SQL Server replacement (stubs/SqlServer), the databases
# (seeded on the first start), the licence service's stand-in (stubs/LicenseServer, on the address of appSettings
# LicenseServerUrl; it refuses every key), DbConnectAll.xml and the OIOUBL outbound folder next to Landaro.exe, and a
# display (Xvfb when none is set).
set -e
cd "$(dirname "$0")/.."
bash scripts/install-deps.sh
dotnet build Landaro.sln -v q -clp:NoSummary
out=Landaro/bin/Debug/net48
if [ ! -f "$out/Landaro.exe" ]; then
  echo "Landaro.exe was not built (see the build output above)."
  exit 1
fi
bash stubs/SqlServer/start.sh
# The databases are created and seeded once; later starts keep their data.
state=${TDS_STATE:-/tmp/landaro-sqlserver}
if [ ! -f "$state/seeded" ]; then bash Database/setup.sh && touch "$state/seeded"; fi
# The outbound folder of the e-invoices that oioubl.config names, next to Landaro.exe.
mkdir -p "$out/oioubl_outbound"
echo "<settings><add key=\"DBCON\" value=\"Data Source=127.0.0.1,${TDS_PORT:-14330};Initial Catalog=Landaro;User ID=${TDS_USER:-landaro};Password=${TDS_PASSWORD:-Landaro-1}\" /></settings>" > "$out/DbConnectAll.xml"
export MONO_IOMAP=all
url=$(sed -n 's/.*key="LicenseServerUrl" value="\([^"]*\)".*/\1/p' "$out/Landaro.exe.config")
mono stubs/LicenseServer/bin/Debug/net48/LicenseServer.exe "$url" </dev/null &
license_server=$!
trap 'kill $license_server 2>/dev/null' EXIT
# The program runs under the Danish culture of its users' systems (amounts with a decimal comma; Mono takes it from LANG).
export LANG=da_DK.UTF-8
cd "$out"
if [ -n "$DISPLAY" ]; then mono Landaro.exe; else xvfb-run -a mono Landaro.exe; fi
