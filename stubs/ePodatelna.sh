#!/usr/bin/env bash
# ePodatelna (004): starts the Ardaco eDesk stand-in (stubs/Ardaco) on 127.0.0.1:9100 unless
# something already listens there; log /tmp/ardaco-edesk-9100.log. ePodatelna.exe.config and
# tests/App.config point the EpoUpvsWebServices endpoint at it.
ARDACO_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/Ardaco"
if ! (echo > /dev/tcp/127.0.0.1/9100) 2>/dev/null; then
  setsid nohup python3 "$ARDACO_DIR/edesk.py" 9100 > /tmp/ardaco-edesk-9100.log 2>&1 < /dev/null &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/9100) 2>/dev/null && break; sleep 0.1; done
fi
