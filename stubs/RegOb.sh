#!/usr/bin/env bash
# Stand-ins for RegOb.exe (009): the IRIS case service WS_Exekucie on 127.0.0.1:8501 and the IRIS RFO
# gateway WCF_ISEB on 127.0.0.1:8502 (RegOb.exe.config and tests/App.config point there). Starts
# those not listening yet, logs to /tmp/RegOb-*.log. Sourced by ./start RegOb, run by .ci/run.
D="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
for s in IrisWSE:8501 IrisRFO:8502; do
  n=${s%:*}; p=${s#*:}
  if ! (echo > /dev/tcp/127.0.0.1/$p) 2>/dev/null; then
    setsid nohup python3 "$D/$n/server.py" "$p" > "/tmp/RegOb-$n.log" 2>&1 < /dev/null &
    for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/$p) 2>/dev/null && break; sleep 0.1; done
  fi
done
export no_proxy="127.0.0.1,localhost${no_proxy:+,$no_proxy}"
