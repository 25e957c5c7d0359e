#!/bin/sh
# Stand-in for the update server under ReleaseInfo.UpgradeURL: a static web server over
# stubs/update-server, whose update/pdf-converter2/std/update.ini is SysUp's answer.
# Usage: update-server.sh [port] [address]   (default 80 on 127.0.0.1)
exec python3 -m http.server --bind "${2:-127.0.0.1}" --directory "$(dirname "$0")/update-server" "${1:-80}"
