#!/bin/bash
# Installs the Debian packages that the build, the tests and the stand-ins need (a new machine has none of them).
set -e
need=""
for p in mono-complete libgdiplus xvfb xauth postgresql openssh-server locales; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q
  apt-get install -y -q $need
fi
# The Danish locale that the program and the tests run under (LANG=da_DK.UTF-8): without it Mono falls back to ASCII
# as the system's default encoding.
if ! locale -a 2>/dev/null | grep -qi '^da_DK\.utf-\?8$'; then
  localedef -i da_DK -f UTF-8 da_DK.UTF-8
fi
# Mono plays the journals' beep (SystemSounds.Beep) on ALSA's default device; where the machine has no sound card its
# player never ends and keeps a pool thread spinning, so ALSA's null device is the default there.
if [ ! -e /dev/snd ] && [ ! -e /etc/asound.conf ]; then
  echo 'pcm.!default { type null }' > /etc/asound.conf
fi
