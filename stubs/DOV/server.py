#!/usr/bin/env python3
"""Stand-in for the software vendor's web host (www.software-vendor.example) as ExeServis reaches it
through http_proxy: the DOV folder (temporary-protection notices, Obchodny vestnik).
GET .../downloads/_dov/getfiles.php lists the files of ./files (CRLF lines); .../_dov/<name> serves one.
Everything else, the running-permission file modules.ini among it, gets 404."""
import os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, unquote

FILES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "files")
HOST, DOV = "www.software-vendor.example", "/_subdomeny/exekutor/downloads/_dov/"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        name = unquote(url.path[len(DOV):]) if url.hostname == HOST and url.path.startswith(DOV) else None
        if name == "getfiles.php":
            body, kind = "".join(f + "\r\n" for f in sorted(os.listdir(FILES))).encode(), "text/plain"
        elif name and "/" not in name and os.path.isfile(os.path.join(FILES, name)):
            body, kind = open(os.path.join(FILES, name), "rb").read(), "text/xml"
        else:
            return self.send_error(404)
        self.send_response(200)
        self.send_header("Content-Type", kind + "; charset=UTF-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8300), Handler).serve_forever()
