#!/bin/sh
# Stand-in for the update server (the "Jezebel cluster" of [Cluster] JezebelClusterURL), which cannot
# be had here: a plain static file server on http://127.0.0.1:8090/ serving site/ :
#   applications.txt           the applications that the server offers, one a line
#   <application>.txt          the application's patch versions, oldest first
#   <application>-<version>.zip  a patch: patch.sc (COPY <file> / REGISTER <file> lines) and the files,
#                              zipped at start from patches/<application>-<version>/
# Usage: updateserver.sh start | stop | install [folder]
#   install copies the sample application SampleApp (version 1.0.0, sample/SampleApp/) to folder
#   (default /tmp/IxneLia/SampleApp) and registers it where UpdateAgentUtil looks: the Mono registry,
#   HKEY_CURRENT_USER\Software\IxneLia\SampleApp, values Version and InstallationDirectory.
set -e
here=$(cd "$(dirname "$0")" && pwd)
pidfile="$here/server.pid"
case "$1" in
start)
	for patch in "$here"/patches/*/; do
		name=$(basename "$patch")
		rm -f "$here/site/$name.zip"
		(cd "$patch" && python3 -m zipfile -c "$here/site/$name.zip" $(ls -A))
	done
	python3 -m http.server 8090 --bind 127.0.0.1 --directory "$here/site" >"$here/server.log" 2>&1 &
	echo $! >"$pidfile"
	for i in 1 2 3 4 5 6 7 8 9 10; do
		python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1:8090/applications.txt')" 2>/dev/null && exit 0
		sleep 0.5
	done
	echo "update server stand-in did not start; see $here/server.log" >&2; exit 1 ;;
stop)
	[ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null || true
	rm -f "$pidfile" ;;
install)
	folder=${2:-/tmp/IxneLia/SampleApp}
	rm -rf "$folder"; mkdir -p "$folder"; cp -a "$here/sample/SampleApp/." "$folder/"
	key="$HOME/.mono/registry/CurrentUser/software/ixnelia/sampleapp"
	mkdir -p "$key"
	printf '<values>\n<value name="Version"\ntype="string">1.0.0</value>\n<value name="InstallationDirectory"\ntype="string">%s</value>\n</values>\n' "$folder" >"$key/values.xml"
	echo "SampleApp 1.0.0 installed in $folder" ;;
*)
	echo "usage: $0 start | stop | install [folder]" >&2; exit 2 ;;
esac
