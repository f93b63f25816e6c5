#!/usr/bin/env bash
# Builds libcomm.so, the stand-in for comm.dll (see comm.c), into the directory given as the
# first argument (default: this folder).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
out="${1:-$here}"
mkdir -p "$out"
gcc -O2 -Wall -shared -fPIC -o "$out/libcomm.so" "$here/comm.c"
