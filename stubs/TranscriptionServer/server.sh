#!/usr/bin/env bash
# Starts or stops the transcription server stand-in (build the solution first).
#   bash stubs/TranscriptionServer/server.sh start [port ...]   (default: the ports of [Cluster] TransClusterURL in SharedCode/IxneLia.ini)
#   bash stubs/TranscriptionServer/server.sh stop
set -u
dir="$(cd "$(dirname "$0")" && pwd)/bin/Debug"
pidfile="$dir/server.pid"
case "${1:-}" in
start)
	shift
	if [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; then
		echo "transcription server already running on $(cat "$dir/server.ports")"; exit 0
	fi
	ini="$(dirname "$0")/../../SharedCode/IxneLia.ini"
	ports="${*:-$(grep -s '^TransClusterURL=' "$ini" | grep -o ':[0-9][0-9]*/' | tr -d ':/\r' | tr '\n' ' ')}"
	ports="${ports:-8080 8180}"
	echo "$ports" > "$dir/server.ports"
	(cd "$dir" && MONO_IOMAP=all nohup mono TranscriptionServer.exe $ports > server.log 2>&1 & echo $! > "$pidfile")
	for i in $(seq 1 60); do
		kill -0 "$(cat "$pidfile")" 2>/dev/null || break
		if curl -sf "http://127.0.0.1:${ports%% *}/control/status" >/dev/null; then
			# The first service request compiles the service; make it now.
			curl -sf "http://127.0.0.1:${ports%% *}/TranscriptionService.asmx?wsdl" >/dev/null
			echo "transcription server up on $ports"; exit 0
		fi
		sleep 0.5
	done
	echo "transcription server did not start; see $dir/server.log" >&2
	exit 1
	;;
stop)
	[ -f "$pidfile" ] || exit 0
	pid=$(cat "$pidfile")
	port=$(cut -d' ' -f1 "$dir/server.ports")
	kill -0 "$pid" 2>/dev/null && curl -sf "http://127.0.0.1:$port/control/stop" >/dev/null
	for i in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
	kill "$pid" 2>/dev/null
	rm -f "$pidfile"
	;;
*)
	echo "usage: $0 start [port ...] | stop" >&2
	exit 2
	;;
esac
