#!/usr/bin/env bash
# Starts or stops the transcription server stand-in (build the solution first).
#   bash stubs/TranscriptionServer/server.sh start [port ...]   (default ports 8081 8082)
#   bash stubs/TranscriptionServer/server.sh stop
set -u
dir="$(cd "$(dirname "$0")" && pwd)/bin/Debug"
pidfile="$dir/server.pid"
case "${1:-}" in
start)
	shift
	ports="${*:-8081 8082}"
	echo "$ports" > "$dir/server.ports"
	(cd "$dir" && MONO_IOMAP=all nohup mono TranscriptionServer.exe $ports > server.log 2>&1 & echo $! > "$pidfile")
	for i in $(seq 1 60); do
		kill -0 "$(cat "$pidfile")" 2>/dev/null || break
		curl -sf "http://127.0.0.1:${ports%% *}/control/status" >/dev/null && { echo "transcription server up on $ports"; exit 0; }
		sleep 0.5
	done
	echo "transcription server did not start; see $dir/server.log" >&2
	exit 1
	;;
stop)
	[ -f "$pidfile" ] || exit 0
	pid=$(cat "$pidfile")
	port=$(cut -d' ' -f1 "$dir/server.ports")
	curl -sf "http://127.0.0.1:$port/control/stop" >/dev/null
	for i in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
	kill "$pid" 2>/dev/null
	rm -f "$pidfile"
	;;
*)
	echo "usage: $0 start [port ...] | stop" >&2
	exit 2
	;;
esac
