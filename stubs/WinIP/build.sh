#!/usr/bin/env bash
# Builds libWinIP.so, the stand-in for the device library WinIP.dll (see winip.c), into the
# directory given as the first argument (default: this folder).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
out="${1:-$here}"
mkdir -p "$out"
gcc -O2 -Wall -shared -fPIC -o "$out/libWinIP.so" "$here/winip.c" -lpthread
