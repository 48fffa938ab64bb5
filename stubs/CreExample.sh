# Starts the CRE stand-in (stubs/Cre) on 127.0.0.1:9301 unless it is up. Sourced by ./start, run by .ci/run.
if ! (echo > /dev/tcp/127.0.0.1/9301) 2>/dev/null; then
  setsid nohup python3 "$(dirname "${BASH_SOURCE[0]}")/Cre/cre.py" 9301 >/tmp/stub-cre.log 2>&1 &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/9301) 2>/dev/null && break; sleep 0.1; done
fi
