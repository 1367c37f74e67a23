#!/usr/bin/env bash
# Builds if needed, starts the board stand-in on a pty pair, lists its port for the WMI
# stand-in, starts the program, and takes the port out and stops the stand-ins when it ends.
#   BOARD_FLASH   the board's flash image (default stubs/Board/flash.bin)
#   BOARD_ERROR   a COG error the panel reports, e.g. COG_Error_BREAKAGE
set -euo pipefail
cd "$(dirname "$0")"
source stubs/stubs.sh
exe=QuaveDor/bin/Debug/net48/QuaveDor.exe
if [ ! -f "$exe" ] || [ -n "$(find QuaveDor BrimeVo stubs -newer "$exe" \( -name '*.cs' -o -name '*.resx' -o -name '*.csproj' \) -print -quit)" ]; then
    dotnet build QuaveDor.sln
fi

run=$(mktemp -d)
pids=()
cleanup() {
    kill "${pids[@]}" 2>/dev/null || true
    rm -rf "$run"
}
trap cleanup EXIT
socat pty,raw,echo=0,link="$run/ttyBoard" pty,raw,echo=0,link="$run/ttyEXT2" &
pids+=($!)
for _ in $(seq 50); do [ -e "$run/ttyEXT2" ] && break; sleep 0.1; done
mono stubs/Board/bin/Debug/net48/Board.exe "$run/ttyBoard" "${BOARD_FLASH:-stubs/Board/flash.bin}" ${BOARD_ERROR:+--cog-error "$BOARD_ERROR"} &
pids+=($!)

# The first board of EPDDevice.BoardDeviceList, as WMI would list it on Windows.
export WMI_SERIALPORTS="$run/serialports"
printf '%s\t%s\t%s\n' "$run/ttyEXT2" 'USB\VID_2047&PID_0013&MI_02\6&2B1F5F3&0&0002' 'MSP Application UART1' > "$WMI_SERIALPORTS"
echo "Board port listed in $WMI_SERIALPORTS: empty it to unplug the board, put the line back to plug it in."

if [ -n "${DISPLAY:-}" ]; then
    mono "$exe"
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe"
fi
: > "$WMI_SERIALPORTS"
