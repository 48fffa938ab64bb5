#!/usr/bin/env python3
"""Stand-in for the URPlus / JalnotraSKWS SOAP service (https://ws.urplus.sk), the three operations
Jalnotra.exe calls: URPlusGetBusinessBulletinList, URPlusGetBusinessBulletinReport and
URPlusGetBankruptcyReport. Answers come from data.json beside this file; the notices' and the
records' days are given as days before today (daysAgo) or as a date. Status 101 = data, 102 = no data.
Usage: urplus.py [PORT] (default 9010)."""
import datetime, json, os, sys, xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

NS = "https://ws.urplus.sk"
DATA = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json"), encoding="utf-8"))
RECORD_FIELDS = ["DocumentType", "DatePublished", "Ico", "BirthDate", "Name", "Street", "City", "Zip", "Controller",
                 "ControllerAddress", "Court", "FileId", "LegalForm", "Date", "FullDocument", "Source"]


def day(x):
    return datetime.date.fromisoformat(x["date"]) if "date" in x else datetime.date.today() - datetime.timedelta(days=x["daysAgo"])


def text(req, name):
    e = next((e for e in req.iter() if e.tag == "{%s}%s" % (NS, name)), None)
    return None if e is None or e.get("{http://www.w3.org/2001/XMLSchema-instance}nil") == "true" else (e.text or "")


def asked_day(req, name):
    v = text(req, name)
    return datetime.date.fromisoformat(v[:10]) if v else None


def element(name, value):
    return "<%s>%s</%s>" % (name, escape(value), name)


def bulletin_list(req):
    d, article, search = asked_day(req, "issueDate"), text(req, "articleId"), text(req, "searchString")
    return ["<BbListItem>%s</BbListItem>" % element("Id", n["id"]) for n in DATA["notices"]
            if day(n) == d and (not article or n["article"] == article) and (not search or search in n["body"])]


def bulletin_report(req):
    ids = [e.text for e in req.iter("{%s}guid" % NS)]
    return ["<BbDetailItem>%s%s%s</BbDetailItem>" % (element("Issue", n["issue"]), element("IssueDate", day(n).isoformat() + "T00:00:00"),
                                                     element("ArticleBody", n["body"])) for n in DATA["notices"] if n["id"] in ids]


def bankruptcy_report(req):
    ico, published = text(req, "ico"), asked_day(req, "datePublished")
    items = []
    for r in DATA["bankruptcies"]:
        if (ico and r.get("Ico") == ico) or (not ico and published == day(r)):
            r = dict(r, DatePublished=day(r).isoformat() + "T00:00:00")
            items.append("<BankruptcyItem>%s</BankruptcyItem>" % "".join(element(f, r[f]) for f in RECORD_FIELDS if f in r))
    return items


OPERATIONS = {"URPlusGetBusinessBulletinList": bulletin_list, "URPlusGetBusinessBulletinReport": bulletin_report,
              "URPlusGetBankruptcyReport": bankruptcy_report}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        req = next(iter(body.find("{http://schemas.xmlsoap.org/soap/envelope/}Body")))
        op = req.tag.split("}")[1]
        if op not in OPERATIONS:
            self.send_error(500, "unknown operation " + op)
            return
        items = OPERATIONS[op](req)
        result = "<Status><Code>%d</Code></Status>" % (101 if items else 102) + ("<Data>%s</Data>" % "".join(items) if items else "")
        out = ('<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body><%sResponse xmlns="%s"><%sResult>%s</%sResult>'
               '</%sResponse></s:Body></s:Envelope>' % (op, NS, op, result, op, op)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(out)))
        self.end_headers()
        self.wfile.write(out)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 9010), Handler).serve_forever()
