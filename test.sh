#!/bin/bash
# Installs what the build needs when it is missing, starts Xvfb when there is no DISPLAY, builds and runs the tests.
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null; then
	apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil xvfb xauth || exit 1
fi
if [ -z "$DISPLAY" ]; then
	Xvfb :98 -screen 0 1024x768x24 >/dev/null 2>&1 &
	trap "kill $!" EXIT
	export DISPLAY=:98
	sleep 1
fi
dotnet test tests/Tests.csproj
