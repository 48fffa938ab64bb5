# Stand-in for RU (011): the insolvency register's SOAP service on 127.0.0.1:8801 (stubs/RU/server.py),
# where RU.exe.config and tests/App.config point the register client. Started once, logs to /tmp.
RU_STUB_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/RU"
if ! (echo > /dev/tcp/127.0.0.1/8801) 2>/dev/null; then
  setsid nohup python3 "$RU_STUB_DIR/server.py" 8801 >/tmp/ru-stub.log 2>&1 < /dev/null &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/8801) 2>/dev/null && break; sleep 0.1; done
fi
