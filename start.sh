#!/bin/bash
# Builds when needed, serves the stand-in ticket sales site on 127.0.0.1:8642 and starts the program.
cd "$(dirname "$0")"
. ./setup.sh
exe=bin/Debug/net48/World_Cup.exe
if [ ! -f $exe ] || [ -n "$(find src stubs World_Cup.csproj -newer $exe)" ]; then
	dotnet build World_Cup.csproj || exit 1
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/8642) 2>/dev/null; then
	python3 -m http.server 8642 --bind 127.0.0.1 --directory stubs/site >/dev/null 2>&1 &
fi
cd bin/Debug/net48 && exec mono World_Cup.exe
