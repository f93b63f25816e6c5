#!/usr/bin/env bash
# Stand-in for the journal analyzer's update server (not the real one): serves a zip of the
# analyzer's own build output over plain anonymous FTP (vsftpd, Debian package "vsftpd") at the
# address that Form1.cs names in `adres`, and points that host name at this machine by a line in
# /etc/hosts. Needs root (port 21, /etc/hosts). Runs in the foreground; Ctrl+C stops the server
# and takes the /etc/hosts line out again.
#   bash stubs/ftp/serve.sh [build output dir]   (default: 001_DalriZa/bin/Debug/net48)
set -e
root="$(cd "$(dirname "$0")/../.." && pwd)"
build="$(cd "${1:-$root/001_DalriZa/bin/Debug/net48}" && pwd)"
command -v vsftpd >/dev/null || { echo "vsftpd is missing: apt-get install -y vsftpd" >&2; exit 1; }

# ftp://HOST/PATH from the code
adres="$(grep -o 'adres = "ftp://[^"]*"' "$root/001_DalriZa/src/Form1.cs" | sed 's/^adres = "ftp:\/\///; s/"$//')"
host="${adres%%/*}"
path="${adres#*/}"

dir="$(mktemp -d)"
chmod 755 "$dir"
mkdir -p "$dir/$(dirname "$path")"
# the top-level files of the build output (DalriZa.exe and the DLLs beside it), as the update unpacks them
(cd "$build" && find . -maxdepth 1 -type f -printf '%f\n' | xargs /usr/bin/python3 -m zipfile -c "$dir/$path")
# and beside it 002_ZALVATIA's zip (MainWnd.Start.cs `adres`, the same host): Stampa.exe with its DLLs, stand-in
# libraries and help, in a folder "... bez instalatora", the only entries that program's update unpacks
# (2nd argument: its build output, default 002_ZALVATIA/bin/Debug/net48)
spath="$(grep -o 'adres = "ftp://[^"]*"' "$root/002_ZALVATIA/src/MainWnd.Start.cs" | sed 's/^adres = "ftp:\/\/[^/]*\///; s/"$//')"
sbuild="$(cd "${2:-$root/002_ZALVATIA/bin/Debug/net48}" && pwd)"
mkdir -p "$dir/$(dirname "$spath")" "$dir/z/Stampa bez instalatora"
cp "$sbuild"/Stampa.exe* "$sbuild"/*.dll "$sbuild"/*.so "$sbuild"/*.htm "$dir/z/Stampa bez instalatora/"
(cd "$dir/z" && /usr/bin/python3 -m zipfile -c "$dir/$spath" "Stampa bez instalatora") && rm -rf "$dir/z"

line="127.0.0.1 $host # DalriZa update stand-in"
grep -qxF "$line" /etc/hosts || echo "$line" >> /etc/hosts
cat > "$dir/vsftpd.conf" <<EOF
listen=YES
background=NO
anonymous_enable=YES
no_anon_password=YES
anon_root=$dir
local_enable=NO
write_enable=NO
seccomp_sandbox=NO
secure_chroot_dir=/var/run/vsftpd/empty
EOF
mkdir -p /var/run/vsftpd/empty

cleanup() { grep -vxF "$line" /etc/hosts > "$dir/hosts" || true; cat "$dir/hosts" > /etc/hosts; rm -rf "$dir"; }
trap cleanup EXIT
vsftpd "$dir/vsftpd.conf" &
pid=$!
trap 'kill $pid 2>/dev/null' INT TERM
echo "serving ftp://$host/$path ($(stat -c %s "$dir/$path") bytes, from $build); Ctrl+C stops"
wait $pid
