#!/bin/bash
# Builds Landaro and its tests and runs them under Mono; ends with the line "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
bash scripts/install-deps.sh
dotnet build Landaro.sln -v q -clp:NoSummary
# The database tests run against the SQL Server replacement with the seeded databases.
bash stubs/SqlServer/start.sh
bash Database/setup.sh
# The EDI import over SFTP fetches from an SFTP server on this machine (sshd, its own config and account).
bash stubs/Sftp/start.sh
export MONO_IOMAP=all
# The tests run under the Danish culture that the program runs under (scripts/start.sh).
export LANG=da_DK.UTF-8
runner="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
set +e
# One run of the runner; its output goes to $out.
run() {
  out=$(mktemp)
  setsid bash -c 'cd tests/Landaro.Tests/bin/Debug/net48 && exec xvfb-run -a mono "$0" Landaro.Tests.dll -parallel none -noshadow -verbose' "$runner" > "$out" 2>&1 &
  pid=$!
  tail -n +1 -f --pid=$pid "$out" &
  tailpid=$!
  # Mono can hang in its shutdown after the runner has printed its summary: the run is stopped a minute after it.
  # After a native crash (libgdiplus) Mono's crash reporter can hang too: the run is stopped half a minute after it.
  while kill -0 $pid 2>/dev/null; do
    if grep -qE "Total: [0-9]+" "$out"; then
      for i in $(seq 60); do kill -0 $pid 2>/dev/null || break; sleep 1; done
      kill -- -$pid 2>/dev/null
      break
    fi
    # Mono can also hang as the runner unloads the tests' domain, before its summary: stopped 90 s after the last test.
    if grep -q "Finished: *Landaro.Tests" "$out"; then
      for i in $(seq 90); do kill -0 $pid 2>/dev/null || break; grep -qE "Total: [0-9]+" "$out" && break; sleep 1; done
      grep -qE "Total: [0-9]+" "$out" && continue
      kill -- -$pid 2>/dev/null
      break
    fi
    if grep -q "Native Crash Reporting" "$out"; then
      sleep 30
      kill -- -$pid 2>/dev/null
      break
    fi
    # A run that prints nothing for ten minutes hangs (no test takes one): it is stopped.
    if [ $(( $(date +%s) - $(stat -c %Y "$out") )) -gt 600 ]; then
      hung=1
      kill -- -$pid 2>/dev/null
      break
    fi
    sleep 5
  done
  wait $pid 2>/dev/null
  wait $tailpid
}
hung=0
run
# A run that a native crash in Mono's libgdiplus ended, or that hung, is run once more on a fresh seed; its test is named.
if ! grep -qE "Total: [0-9]+" "$out" && { grep -q "Native Crash Reporting" "$out" || [ $hung -eq 1 ]; }; then
  echo "The run crashed in native code or hung in: $(grep -E '\[STARTING\]' "$out" | tail -1); running it again"
  hung=0
  rm -f "$out"
  bash Database/setup.sh
  run
fi
set -e
summary=$(grep -E "Total: [0-9]+" "$out" | tail -1)
# A run stopped in that hang is counted from its test lines.
if [ -z "$summary" ] && grep -q "Finished: *Landaro.Tests" "$out"; then
  # (grep -c prints 0 but fails where nothing matches; that is no error of the script's.)
  summary="Total: $(grep -c '\[FINISHED\]' "$out"), Errors: 0, Failed: $(grep -c '\[FAIL\]' "$out" || true), Skipped: $(grep -c '\[SKIP\]' "$out" || true)"
fi
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
last=$(grep -E '\[STARTING\]' "$out" | tail -1)
rm -f "$out"
# A runner that ended without its summary (a crash) names the test it was running.
if [ -z "$summary" ]; then echo "The run ended in: $last"; echo "0 passed, 1 failed"; exit 1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
[ "$failed" -eq 0 ]
