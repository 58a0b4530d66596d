#!/usr/bin/env bash
# Builds, tests and starts the programs under Mono + Xvfb, with the stand-in servers of stubs/.
#   ./run.sh test                                          build everything and run all tests
#   ./run.sh start [Loan|Startup|Update|DatabaseSynchronizer|<example>]   build, start the stand-ins and a program
set -euo pipefail
cd "$(dirname "$(readlink -f "$0")")"
ROOT=$PWD
RUN=$ROOT/.run                      # state of the stand-ins (data folders, logs, pids)
export MONO_IOMAP=all
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

install_packages() {
    local need=()
    command -v mono >/dev/null || need+=(mono-devel)
    command -v xvfb-run >/dev/null || need+=(xvfb)
    command -v xauth >/dev/null || need+=(xauth)
    [ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
    [ -e /usr/lib/mono/4.5/System.Data.dll ] || need+=(mono-devel)
    ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1 || need+=(postgresql)
    /usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null || need+=(python3-pyftpdlib)
    [ ${#need[@]} -eq 0 ] && return 0
    if [ "$(id -u)" != 0 ]; then
        echo "missing packages: ${need[*]} (run as root to install them)" >&2
        exit 1
    fi
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
}

build() {
    dotnet build "$ROOT/Enterprise.sln" -nologo -v q "$@"
}

# --- The update server stand-in (issue 18): Debian's FTP server serving .run/ftp/ as ftp://updates.example/
# (stubs/UpdateServer) with the login OnlineUpdate.cs sends (FtpDomain\FtpUserName, FtpPwd); updates.example
# -> 127.0.0.1 in /etc/hosts (set as root).
FTP_ROOT=$RUN/ftp
start_ftp() {
    mkdir -p "$FTP_ROOT/httpdocs/update"
    if [ "$(id -u)" = 0 ] && ! grep -q '[[:space:]]updates\.example$' /etc/hosts; then
        echo '127.0.0.1 updates.example' >> /etc/hosts
    fi
    /usr/bin/python3 "$ROOT/stubs/UpdateServer/ftp_server.py" "$FTP_ROOT" 'ftpuser@updates.example\ftpuser' '<FTP_PASSWORD>' \
        >"$RUN/ftp.log" 2>&1 & echo $! > "$RUN/ftp.pid"
    for _ in $(seq 50); do grep -q 'starting FTP server' "$RUN/ftp.log" && break; sleep 0.1; done
}
stop_ftp() {
    if [ -f "$RUN/ftp.pid" ]; then kill "$(cat "$RUN/ftp.pid")" 2>/dev/null || true; rm -f "$RUN/ftp.pid"; fi
}
# ---

start_standins() {
    mkdir -p "$RUN"
    start_ftp
}

stop_standins() {
    stop_ftp
}

case "${1:-start}" in
    test)
        install_packages
        build
        export FTP_ROOT=$RUN/ftp-test    # the tests' own update server folder
        start_standins
        trap stop_standins EXIT
        xvfb-run -a dotnet test "$ROOT/tests/Tests.csproj" --no-build -nologo
        ;;
    start)
        install_packages
        build
        prog=${2:-Update}
        start_standins
        trap stop_standins EXIT
        cd "$ROOT/bin"
        if [ -n "${DISPLAY:-}" ]; then
            mono "$prog.exe" "${@:3}"
        else
            xvfb-run -a mono "$prog.exe" "${@:3}"
        fi
        ;;
    *)
        sed -n '2,4p' "$0"
        exit 2
        ;;
esac
