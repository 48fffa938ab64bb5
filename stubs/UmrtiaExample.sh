# Starts the death-register stand-in (stubs/Umrtia) on 127.0.0.1:9302 unless it is up. Sourced by ./start, run by .ci/run.
if ! (echo > /dev/tcp/127.0.0.1/9302) 2>/dev/null; then
  setsid nohup python3 "$(dirname "${BASH_SOURCE[0]}")/Umrtia/umrtia.py" 9302 >/tmp/stub-umrtia.log 2>&1 &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/9302) 2>/dev/null && break; sleep 0.1; done
fi
