#!/bin/bash
# Installs the Debian packages that the build, the tests and the stand-ins need (a new machine has none of them).
set -e
need=""
for p in mono-complete libgdiplus xvfb xauth postgresql openssh-server; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q
  apt-get install -y -q $need
fi
