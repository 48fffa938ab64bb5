#!/usr/bin/env python3
"""Stand-in for the vendor's download host of the Commercial Bulletin issues (OV, 008), reached
through http_proxy. GET .../getfiles.php lists the zips in the folder given on the command line,
one a line, after the listing's own name; GET .../<name> serves that file as it is.
Usage: server.py PORT FOLDER"""
import http.server, os, sys, urllib.parse

PORT, DIR = int(sys.argv[1]), sys.argv[2]


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        name = os.path.basename(urllib.parse.unquote(urllib.parse.urlsplit(self.path).path))
        path = os.path.join(DIR, name)
        if name == "getfiles.php":
            body = "\r\n".join(["getfiles.php"] + sorted(f for f in os.listdir(DIR) if f.endswith(".zip"))).encode()
        elif name and os.path.isfile(path):
            with open(path, "rb") as f:
                body = f.read()
        else:
            return self.send_error(404)
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
