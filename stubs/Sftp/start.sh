#!/usr/bin/env bash
# Stand-in for the EDI partners' SFTP server: Debian's openssh-server (sshd, its own sshd_config and host key in a
# folder of its own, not the system's sshd) on 127.0.0.1, serving only SFTP (internal-sftp) to one local account
# made for it, which logs in with a password as the program's SFTP import (038 SFtp_files) does.
# The program's SSH client takes no port, so it reaches SSH's port 22; the oio_import_settings row names the host
# (127.0.0.1), user, password and folder (relative to the account's home).
# Settings (environment): SFTP_PORT (22), SFTP_USER (landaro-edi), SFTP_PASSWORD (Landaro-Edi-1),
# SFTP_STATE (folder for the config, host key, home and log, /tmp/landaro-sftp). Needs root (the account, sshd).
set -euo pipefail
PORT="${SFTP_PORT:-22}"
USER_NAME="${SFTP_USER:-landaro-edi}"
PASSWORD="${SFTP_PASSWORD:-Landaro-Edi-1}"
STATE="${SFTP_STATE:-/tmp/landaro-sftp}"

if [ ! -x /usr/sbin/sshd ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq openssh-server >/dev/null
fi

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }
if [ -f "$STATE/sshd.pid" ] && kill -0 "$(cat "$STATE/sshd.pid")" 2>/dev/null; then
  echo "SFTP server already listening on 127.0.0.1:$PORT"
  exit 0
fi

mkdir -p "$STATE/home" /run/sshd
chmod 755 "$STATE"
if ! id "$USER_NAME" >/dev/null 2>&1; then useradd -M -d "$STATE/home" -s /usr/sbin/nologin "$USER_NAME"
elif [ "$(getent passwd "$USER_NAME" | cut -d: -f6)" != "$STATE/home" ]; then usermod -d "$STATE/home" "$USER_NAME"; fi
echo "$USER_NAME:$PASSWORD" | chpasswd
chown "$USER_NAME" "$STATE/home"
[ -f "$STATE/host_key" ] || ssh-keygen -q -t ed25519 -N "" -f "$STATE/host_key"
cat > "$STATE/sshd_config" <<CONF
Port $PORT
ListenAddress 127.0.0.1
HostKey $STATE/host_key
PidFile $STATE/sshd.pid
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
PubkeyAuthentication no
PermitRootLogin no
AllowUsers $USER_NAME
AllowTcpForwarding no
X11Forwarding no
Subsystem sftp internal-sftp
ForceCommand internal-sftp
CONF
rm -f "$STATE/sshd.pid"
/usr/sbin/sshd -f "$STATE/sshd_config" -E "$STATE/sshd.log"
# The pid file is written only when this sshd holds the port (not when another server does).
for _ in $(seq 1 50); do
  if [ -s "$STATE/sshd.pid" ] && listening; then echo "SFTP server listening on 127.0.0.1:$PORT"; exit 0; fi
  sleep 0.2
done
echo "SFTP server did not start; see $STATE/sshd.log" >&2
exit 1
