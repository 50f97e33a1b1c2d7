#!/usr/bin/env bash
# Builds the program and its tests, starts a throwaway MariaDB from db/ (db/start.sh), runs the
# xunit tests under Xvfb, then stops the database.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/AlviRio.Tests/AlviRio.Tests.csproj
D=$(bash db/start.sh | tail -n 1)
trap 'kill $(cat "$D/pid") 2>/dev/null || true' EXIT
printf 'pcm.!default { type null }\nctl.!default { type hw card 0 }\n' > "$D/alsa.conf"
export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$D/alsa.conf MONO_IOMAP=all
xvfb-run -a dotnet test tests/AlviRio.Tests/AlviRio.Tests.csproj --no-build
