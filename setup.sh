# Sourced by test.sh and start.sh: installs Mono and Xvfb when missing, and starts Xvfb when there is no DISPLAY.
if ! command -v mono >/dev/null || [ ! -e /usr/lib/mono/4.5/System.Windows.Forms.dll ] || ! command -v Xvfb >/dev/null; then
	apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil xvfb xauth || exit 1
fi
if [ -z "$DISPLAY" ]; then
	Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 &
	trap "kill $! 2>/dev/null" EXIT
	export DISPLAY=:99
	sleep 1
fi
