#!/usr/bin/env bash
# Builds everything and starts the program, on Xvfb where there is no display. MariaDB, the
# stand-in (and Xvfb) stay running, since LoginForm restarts the program in a new process.
. "$(dirname "$0")/setup.sh"
if [ -z "$DISPLAY" ]; then
	export DISPLAY=:77
	Xvfb $DISPLAY -screen 0 1280x1024x24 >/dev/null 2>&1 &
	sleep 1
fi
cd src/bin/Debug/net48
MONO_IOMAP=all mono App.exe
