#!/usr/bin/env bash
# Builds everything and runs all tests under Mono (with a virtual display for the WinForms code).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build DALRIVIK.sln -nologo -v q
export MONO_IOMAP=all
# The DMX tests run Mono's SerialPort on a pty; that needs the ioctl shim preloaded into mono.
PTYSHIM="$(bash stubs/dmx/start.sh build)"
xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$PTYSHIM" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Debug/net48/tests.dll -parallel none "$@"
