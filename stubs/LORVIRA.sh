#!/usr/bin/env bash
# Stand-in of LORVIRA (012): the banks' web portal (stubs/LorviraPortal, built with the suite) on
# 127.0.0.1:8600, started in the background unless it answers already; log /tmp/lorvira-portal.log.
# LORVIRA.exe.config and tests/App.config hold its address. Sourced by ./start LORVIRA.
LORVIRA_PORT=8600
if ! (echo > /dev/tcp/127.0.0.1/$LORVIRA_PORT) 2>/dev/null; then
  (cd "$(dirname "${BASH_SOURCE[0]}")/../out/bin/LorviraPortal" && setsid nohup mono LorviraPortal.exe $LORVIRA_PORT > /tmp/lorvira-portal.log 2>&1 &)
  for i in $(seq 1 30); do (echo > /dev/tcp/127.0.0.1/$LORVIRA_PORT) 2>/dev/null && break; sleep 1; done
fi
