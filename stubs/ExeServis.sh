# Stand-ins of ExeServis (006): the vendor's DOV folder (stubs/DOV), reached through http_proxy.
# Sourced by ./start ExeServis, run by .ci/run; starts the stand-in when port 8300 is not listening.
_dir="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
if ! (echo > /dev/tcp/127.0.0.1/8300) 2>/dev/null; then
  setsid nohup python3 "$_dir/DOV/server.py" 8300 >/tmp/stub-dov.log 2>&1 < /dev/null &
  for _i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/8300) 2>/dev/null && break; sleep 0.1; done
fi
export http_proxy=http://127.0.0.1:8300
