#!/bin/bash
# Starts Landaro with what it needs: PostgreSQL and the SQL Server replacement (stubs/SqlServer), the databases,
# DbConnectAll.xml next to Landaro.exe, and a display (Xvfb when none is set).
set -e
cd "$(dirname "$0")/.."
bash scripts/install-deps.sh
dotnet build Landaro.sln -v q -clp:NoSummary
out=Landaro/bin/Debug/net48
if [ ! -f "$out/Landaro.exe" ]; then
  echo "Landaro.exe is not built yet: the main form (MainformLandaro) and 001_Landaro/src/Program.cs are still left out (see README)."
  exit 1
fi
[ -f stubs/SqlServer/start.sh ] && bash stubs/SqlServer/start.sh
[ -f Database/setup.sh ] && bash Database/setup.sh
port=${LANDARO_SQL_PORT:-14330}
echo "<settings><add key=\"DBCON\" value=\"Data Source=127.0.0.1,$port;Initial Catalog=Landaro;User ID=sa;Password=${LANDARO_SQL_PASSWORD:-landaro}\" /></settings>" > "$out/DbConnectAll.xml"
export MONO_IOMAP=all
cd "$out"
if [ -n "$DISPLAY" ]; then exec mono Landaro.exe; else exec xvfb-run -a mono Landaro.exe; fi
