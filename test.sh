#!/usr/bin/env bash
# Builds FrontEnd.sln, starts the stand-in panel on the port that 019's environment.cfg names, runs every test,
# stops the panel and exits with the test run's code.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build FrontEnd.sln || exit 1
dotnet build stubs/PanelStandIn/PanelStandIn.csproj || exit 1

port=$(sed -n 's|^BasePath=http://127\.0\.0\.1:\([0-9]*\)/.*|\1|p' 019_RestUnitTests/environment.cfg)
mono stubs/PanelStandIn/bin/Debug/net48/PanelStandIn.exe "$port" > stubs/PanelStandIn/bin/panel-standin.log 2>&1 &
panel=$!
for _ in $(seq 1 50); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.2
done

# One test assembly at a time: several device stand-ins listen on fixed ports (80, 1024, 3001) that their drivers name.
xvfb-run -a dotnet test FrontEnd.sln -m:1
rc=$?

kill "$panel" 2>/dev/null
wait "$panel" 2>/dev/null
exit $rc
