#!/usr/bin/env bash
# Starts the game-server stand-in (stubs/GameServer) with its shipped reply folder on 127.0.0.1,
# then the player (stubs/Player) with a settings file that points the game at it. Commands are
# read from standard input (show [PATH], click PATH, type PATH TEXT, wait SECONDS, quit).
# GAME_PORT must match the port of the server list in stubs/GameServer/replies/login/6003.json.
# SERVER_LOG, where set, names the file that keeps the server stand-in's log (a line a request).
set -e
cd "$(dirname "$0")"
GAME_PORT=${GAME_PORT:-20001}
HTTP_PORT=${HTTP_PORT:-20080}
DATA=$(mktemp -d)
SERVER_LOG=${SERVER_LOG:-$DATA/server.log}

dotnet build stubs/GameServer/GameServer.csproj -nologo -v q -clp:ErrorsOnly >&2
dotnet build stubs/Player/Player.csproj -nologo -v q -clp:ErrorsOnly >&2

dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --port "$GAME_PORT" --http-port "$HTTP_PORT" \
	--replies stubs/GameServer/replies < /dev/null > "$SERVER_LOG" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null; rm -rf "$DATA"' EXIT
until grep -q '^http ' "$SERVER_LOG"; do
	kill -0 $SERVER 2>/dev/null || { cat "$SERVER_LOG" >&2; exit 1; }
	sleep 0.2
done

cat > "$DATA/prefs.json" <<JSON
{
  "_lastServerIP": "127.0.0.1",
  "LOGIN_URL": "http://127.0.0.1:$HTTP_PORT/login?",
  "ALLVS_URL": "http://127.0.0.1:$HTTP_PORT/allvs",
  "HIDE_ACTIVITY_URL": "http://127.0.0.1:$HTTP_PORT/api/client/querySwitch?",
  "WHITE_LIST_URL": "http://127.0.0.1:$HTTP_PORT/api/client/queryWhite?"
}
JSON

dotnet stubs/Player/bin/Debug/net10.0/Player.dll --prefs "$DATA/prefs.json" --data "$DATA"
