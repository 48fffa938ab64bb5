#!/usr/bin/env bash
# Stand-in for Jalnotra.exe: the URPlus / JalnotraSKWS SOAP service (stubs/UrPlus) on 127.0.0.1:9010,
# where Jalnotra.exe.config and tests/App.config point. Started in the background if not listening.
if ! (echo > /dev/tcp/127.0.0.1/9010) 2>/dev/null; then
  setsid nohup python3 "$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/UrPlus/urplus.py" 9010 >/tmp/urplus-stub.log 2>&1 < /dev/null &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/9010) 2>/dev/null && break; sleep 0.1; done
fi
