#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb; stops the stand-in and MariaDB afterwards.
trap '[ -z "$stand_in" ] || kill $stand_in; service mariadb stop' EXIT
. "$(dirname "$0")/setup.sh"
cd tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Tests.dll -noshadow
