"""Shared plumbing of the Python SOAP stand-ins in stubs/: a SOAP 1.1 server on 127.0.0.1 that
hands the body's first element and the SOAPAction to a handler and sends back the body it returns."""
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"


def local(tag):
    return tag.rsplit("}", 1)[-1]


def child(el, name):
    """Text of el's first child with that local name, or ""."""
    for c in el:
        if local(c.tag) == name:
            return (c.text or "").strip()
    return ""


def esc(text):
    return (str(text).replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;"))


def serve(port, handle):
    """handle(action, body_element) returns the XML text of the answer's body."""
    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            data = self.rfile.read(int(self.headers.get("Content-Length", 0)))
            action = self.headers.get("SOAPAction", "").strip('"')
            try:
                body = ET.fromstring(data).find("{%s}Body" % SOAP)[0]
                answer, status = handle(action, body), 200
            except Exception as e:  # a request the stand-in can't read is a SOAP fault
                answer, status = ("<s:Fault><faultcode>s:Client</faultcode><faultstring>%s</faultstring></s:Fault>"
                                  % esc(e)), 500
            out = ('<s:Envelope xmlns:s="%s" xmlns:i="http://www.w3.org/2001/XMLSchema-instance"><s:Body>%s</s:Body></s:Envelope>'
                   % (SOAP, answer)).encode("utf-8")
            self.send_response(status)
            self.send_header("Content-Type", "text/xml; charset=utf-8")
            self.send_header("Content-Length", str(len(out)))
            self.end_headers()
            self.wfile.write(out)

        def log_message(self, *args):
            sys.stderr.write("%s %s\n" % (self.command, self.path))

    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
