#!/usr/bin/env bash
# Stand-in for Kataster (007): the land-registry portal www.katasterportal.sk on 127.0.0.1:9200
# (stubs/Kataster/portal.py), reached through http_proxy. Sourced by ./start Kataster, run by .ci/run.
KATASTER_PORT=9200
if ! (echo > /dev/tcp/127.0.0.1/$KATASTER_PORT) 2>/dev/null; then
  setsid nohup python3 "$(dirname "${BASH_SOURCE[0]}")/Kataster/portal.py" $KATASTER_PORT >/tmp/kataster-portal.log 2>&1 < /dev/null &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/$KATASTER_PORT) 2>/dev/null && break; sleep 0.1; done
fi
export http_proxy=http://127.0.0.1:$KATASTER_PORT
