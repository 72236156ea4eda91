# The web stand-in (stubs/Web) for the scripts; source this file, then:
#   web_start            builds and starts it in the background, waits for its CA file; it is stopped
#                        when the sourcing shell exits (web_start sets `trap web_stop EXIT`)
#   env $(web_env) CMD   runs CMD (the app or its tests only) with HTTP_PROXY, HTTPS_PROXY, NO_PROXY and
#                        SSL_CERT_FILE pointing at it
#   web_stop             stops it
# Settings: WEB_STANDIN_PORT (default 0: a free port), WEB_STANDIN_LOG (default web.log in its own
# temporary folder, which also holds ca.pem and goes at web_stop), WEB_STANDIN_DLL (a built Web.dll
# to run instead of building stubs/Web/Web.csproj).

web_start() {
    local root dll
    root="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
    dll="${WEB_STANDIN_DLL:-$root/stubs/Web/bin/Debug/net10.0/Web.dll}"
    if [ -z "$WEB_STANDIN_DLL" ]; then
        dotnet build "$root/stubs/Web/Web.csproj" -nologo -v q >&2 || return 1
    fi
    WEB_DIR="$(mktemp -d)"
    WEB_LOG="${WEB_STANDIN_LOG:-$WEB_DIR/web.log}"
    WEB_STANDIN_PORT="${WEB_STANDIN_PORT:-0}" WEB_STANDIN_CA="$WEB_DIR/ca.pem" dotnet "$dll" >"$WEB_LOG" 2>&1 &
    WEB_PID=$!
    trap web_stop EXIT
    local tries
    for tries in $(seq 300); do
        [ -f "$WEB_DIR/ca.pem" ] || ! kill -0 "$WEB_PID" 2>/dev/null && break
        sleep 0.1
    done
    if [ ! -f "$WEB_DIR/ca.pem" ]; then
        echo "the web stand-in did not start:" >&2
        cat "$WEB_LOG" >&2
        return 1
    fi
    WEB_PORT="$(grep -o -m1 '127\.0\.0\.1:[0-9]*' "$WEB_LOG" | cut -d: -f2)"
}

web_env() {
    echo "HTTP_PROXY=http://127.0.0.1:$WEB_PORT"
    echo "HTTPS_PROXY=http://127.0.0.1:$WEB_PORT"
    echo "NO_PROXY=localhost,127.0.0.1"
    echo "SSL_CERT_FILE=$WEB_DIR/ca.pem"
}

web_stop() {
    if [ -n "$WEB_PID" ]; then
        kill "$WEB_PID" 2>/dev/null || true
        wait "$WEB_PID" 2>/dev/null || true
        WEB_PID=
        rm -rf "$WEB_DIR"
    fi
}
