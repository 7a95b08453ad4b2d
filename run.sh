#!/usr/bin/env bash
# ./run.sh test   builds the engine and runs all tests
# ./run.sh start  builds the engine and starts it from its output folder
set -euo pipefail
cd "$(dirname "$0")"

# MariaDB on this machine, with the engine's database and user.
if ! mariadb -e "SELECT 1" >/dev/null 2>&1; then
    service mariadb start
fi
mariadb < src/schema.sql

case "${1:-}" in
    test)
        xvfb-run -a dotnet test tests/AlertEngine.Tests
        ;;
    start)
        dotnet build src/AlertEngine.csproj
        cd src/bin/Debug/net48
        export MONO_IOMAP=all
        if [ -n "${DISPLAY:-}" ]; then
            exec mono AlertEngine.exe
        else
            exec xvfb-run -a mono AlertEngine.exe
        fi
        ;;
    *)
        echo "usage: $0 test|start" >&2
        exit 2
        ;;
esac
