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
# xvfb-run's screen, on a server that doesn't reset when its last client leaves: libgdiplus's start opens
# and closes a display, and a program's own display opened during that reset was refused ("Could not open display")
XVFB_ARGS="-screen 0 1280x1024x24 -noreset"

install_packages() {
    local need=()
    command -v mono >/dev/null || need+=(mono-devel)
    command -v xvfb-run >/dev/null || need+=(xvfb)
    command -v xauth >/dev/null || need+=(xauth)
    [ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
    [ -e /usr/lib/mono/4.5/System.Data.dll ] || need+=(mono-devel)
    ls /usr/lib/postgresql/*/bin/initdb >/dev/null 2>&1 || need+=(postgresql)
    ls /etc/gss/mech.d/*ntlmssp* >/dev/null 2>&1 || need+=(gss-ntlmssp)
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

# --- The update server stand-in: Debian's FTP server serving .run/ftp/ as ftp://updates.example/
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
    start_sqlserver
    start_ftp
}

stop_standins() {
    stop_ftp
    stop_sqlserver
}

# PostgreSQL (data and socket in .run/pg, port 55432) and the SQL Server stand-in on 127.0.0.1:1433.
as_pg() { if [ "$(id -u)" = 0 ]; then (cd / && runuser -u postgres -- "$@"); else "$@"; fi; }
start_sqlserver() {
    PG=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
    mkdir -p "$RUN/sqldata"
    # as root, PostgreSQL runs as user postgres; if that user can't reach .run (a checkout under /root),
    # .run/pg links to a folder it can reach
    if [ "$(id -u)" = 0 ] && [ ! -e "$RUN/pg" ] && ! runuser -u postgres -- test -x "$RUN"; then
        ln -s "$(mktemp -d /var/tmp/sqlserver-pg.XXXXXX)" "$RUN/pg"
    fi
    mkdir -p "$RUN/pg"
    PGD=$(readlink -f "$RUN/pg")
    [ "$(id -u)" = 0 ] && chown postgres "$PGD" && chmod 700 "$PGD"
    [ -f "$PGD/PG_VERSION" ] || as_pg "$PG/initdb" -D "$PGD" -U postgres --auth=trust -E UTF8 >"$RUN/initdb.log"
    as_pg "$PG/pg_ctl" -D "$PGD" -l "$PGD/server.log" -w start -o "-p 55432 -k $PGD -c listen_addresses=127.0.0.1" >/dev/null
    # Integrated Security: Mono's SqlClient logs in through GSSAPI, which gss-ntlmssp answers from this file.
    echo "LOCAL:$(id -un):standin" >"$RUN/ntlm_user"
    export NTLM_USER_FILE=$RUN/ntlm_user
    # SQL logins: sa, password sa (the README names it)
    SQL_LOGIN=sa:sa PGBIN=$PG dotnet "$ROOT/stubs/SqlServer/bin/SqlServer.dll" "$RUN/sqldata" >"$RUN/sqlserver.log" 2>&1 &
    echo $! >"$RUN/sqlserver.pid"
    for _ in $(seq 300); do (: </dev/tcp/127.0.0.1/1433) 2>/dev/null && return 0; sleep 0.2; done
    echo "SQL Server stand-in did not start, see $RUN/sqlserver.log" >&2; exit 1
}
stop_sqlserver() {
    [ -f "$RUN/sqlserver.pid" ] && kill "$(cat "$RUN/sqlserver.pid")" 2>/dev/null; rm -f "$RUN/sqlserver.pid"
    [ -f "$RUN/pg/postmaster.pid" ] && as_pg "${PG:-}/pg_ctl" -D "$(readlink -f "$RUN/pg")" -m fast stop >/dev/null || true
}

case "${1:-start}" in
    test)
        install_packages
        build
        export FTP_ROOT=$RUN/ftp-test    # the tests' own update server folder
        start_standins
        trap stop_standins EXIT
        # Now and then libgdiplus aborts the test host (a double free as Mono's finalizer frees a font or a graphics), and
        # Mono's crash report then hung: it is off, and a run whose host crashed, or still running at 5 minutes (a whole
        # run takes about one), runs again; three runs at most
        export MONO_DEBUG=no-gdb-backtrace
        for run in 1 2 3; do
            rc=0
            timeout -k 30 300 xvfb-run -a -s "$XVFB_ARGS" dotnet test "$ROOT/tests/Tests.csproj" --no-build -nologo 2>&1 | tee "$RUN/test.log" || rc=$?
            [ $rc = 124 ] || [ $rc = 137 ] || grep -q 'Test host process crashed' "$RUN/test.log" || break
        done
        exit $rc
        ;;
    start)
        install_packages
        build
        prog=${2:-Loan}
        start_standins
        trap stop_standins EXIT
        cd "$ROOT/bin"
        # "| cat" waits for the programs it starts too (the setup wizard starts Loan.exe), which
        # hold the pipe open, so the stand-ins stay up until they end
        if [ -n "${DISPLAY:-}" ]; then
            mono "$prog.exe" "${@:3}" | cat
        else
            xvfb-run -a -s "$XVFB_ARGS" sh -c 'mono "$@" | cat' sh "$prog.exe" "${@:3}"
        fi
        ;;
    *)
        sed -n '2,4p' "$0"
        exit 2
        ;;
esac
