# SocPoist (013): starts the SUDEX stand-in (stubs/SudexWS) on 127.0.0.1:8900 unless something
# already listens there. SocPoist.exe.config and tests/App.config point the SudexWS endpoint at it.
SUDEX_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/SudexWS"
if ! (echo > /dev/tcp/127.0.0.1/8900) 2>/dev/null; then
  setsid nohup python3 "$SUDEX_DIR/sudexws.py" 8900 > /tmp/sudexws-8900.log 2>&1 < /dev/null &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/8900) 2>/dev/null && break; sleep 0.1; done
fi
