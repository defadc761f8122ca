#!/bin/sh
# The game executable of the stand-in game folder: it becomes the stand-in game server (gameserver.py).
exec python3 "$(dirname "$0")/gameserver.py" "$@"
