#!/bin/bash
# Starts the stand-ins: the replacement servers (stubs/Servers) in the background, logging to
# stubs/Device/data/servers.log, and the phone with the app (stubs/Device) in the foreground on this
# terminal; the servers stop when the phone quits.
set -e
cd "$(dirname "$0")/.."
sh stubs/Servers/map-smtp-host.sh
dotnet build -nologo -v q stubs/Servers/Stubs.Servers.csproj
dotnet build -nologo -v q stubs/Device/Stubs.Device.csproj
mkdir -p stubs/Device/data
dotnet stubs/Servers/bin/Debug/net10.0/Stubs.Servers.dll </dev/null >stubs/Device/data/servers.log 2>&1 &
servers=$!
trap 'kill $servers 2>/dev/null; wait $servers 2>/dev/null' EXIT
# The servers print "Servers started" once all of them listen.
until grep -q 'Servers started' stubs/Device/data/servers.log; do
  kill -0 $servers 2>/dev/null || { cat stubs/Device/data/servers.log; exit 1; }
  sleep 0.5
done
dotnet run --no-build --project stubs/Device
