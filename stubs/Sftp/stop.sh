#!/usr/bin/env bash
# Stand-in for the EDI partners' SFTP server: stops the sshd that start.sh started (the account stays).
set -uo pipefail
STATE="${SFTP_STATE:-/tmp/landaro-sftp}"
if [ -f "$STATE/sshd.pid" ]; then
  kill "$(cat "$STATE/sshd.pid")" 2>/dev/null
  rm -f "$STATE/sshd.pid"
fi
exit 0
