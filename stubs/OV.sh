# Stand-in for OV (008): the vendor's download host of the bulletin issues (stubs/OV/server.py)
# on 127.0.0.1:8700, serving zips built here from the sample notices in stubs/OV/samples/<issue>/.
# Sourced by ./start OV, run by .ci/run.
OV_STUB_DIR=/tmp/fenmetec-ov-stub
OV_STUB="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)/OV"
mkdir -p "$OV_STUB_DIR"
for s in "$OV_STUB"/samples/*/; do
  n=$(basename "$s")
  [ -f "$OV_STUB_DIR/$n.zip" ] || (cd "$s" && python3 -m zipfile -c "$OV_STUB_DIR/$n.zip" *)
done
if ! (echo > /dev/tcp/127.0.0.1/8700) 2>/dev/null; then
  setsid nohup python3 "$OV_STUB/server.py" 8700 "$OV_STUB_DIR" > /tmp/fenmetec-ov-stub.log 2>&1 < /dev/null &
  for i in $(seq 1 50); do (echo > /dev/tcp/127.0.0.1/8700) 2>/dev/null && break; sleep 0.1; done
fi
export http_proxy=http://127.0.0.1:8700
