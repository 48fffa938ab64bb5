#!/usr/bin/env python3
"""Stand-in for the IRIS service WS_Exekucie (SpracovanieExekuciiSoap, SOAP 1.1) that RegOb.exe
registers execution cases with: operation VlozExekuciu (SOAPAction ZalozenieExekucie).
Checks the request; a good one gets K001 with the case id (the one sent, or a new one derived from
ICE and the case number) and the debtor's GUID (the one sent, or one derived from the debtor);
a bad one gets K003 with the faulty fields and no ids. Usage: server.py [PORT] (default 8501)."""
import os, sys, uuid, zlib, re
from datetime import datetime
from xml.sax.saxutils import escape
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), ".."))
from soap import serve, local

NS = "https://exekutori.iris.sk/WS_Exekucie/"


def date_ok(s):
    try:
        return datetime.strptime(s, "%d.%m.%Y") is not None
    except ValueError:
        return False


def vloz_exekuciu(f):
    bad = [k for k in ("ICE", "CER", "CEX", "kontoDodavatel", "IRISPassword", "IU") if not f.get(k)]
    if not re.fullmatch(r"\d{4}", f.get("ICE", "")):
        bad.append("ICE")
    if not date_ok(f.get("DVP", "")):
        bad.append("DVP")
    if not 1 <= int(f.get("OKR") or 0) <= 88:
        bad.append("OKR")
    if not f.get("RDC") and not (f.get("MNO") and f.get("PRZ") and date_ok(f.get("DNR", ""))):
        bad.append("RDC/MNO/PRZ/DNR")
    if bad:
        co, te, ide, idp = "K003", "Chybné údaje: " + ", ".join(sorted(set(bad))), "", ""
    else:
        ide = int(f.get("idExekucie") or 0) or zlib.crc32((f["ICE"] + "|" + f["CEX"]).encode()) % 9000000 + 1000000
        debtor = f.get("RDC") or "|".join((f["MNO"], f["PRZ"], f["DNR"]))
        idp = f.get("idPovinny") or str(uuid.uuid5(uuid.NAMESPACE_URL, "iris:%s:%s" % (ide, debtor)))
        co, te = "K001", "Exekúcia bola zaevidovaná."
    msg = "<MSG><CO>%s</CO><TE>%s</TE></MSG>" % (co, escape(te))
    return ("<retXml><retXmlExekucia><msg>%s</msg><idExekucie>%s</idExekucie><idPovinny>%s</idPovinny>"
            "</retXmlExekucia></retXml>") % (escape(msg), ide, idp)


def handle(action, body):
    if action != "ZalozenieExekucie" or local(body.tag) != "VlozExekuciu":
        raise ValueError("Neznáma operácia " + action)
    result = vloz_exekuciu({local(e.tag): (e.text or "") for e in body})
    return '<VlozExekuciuResponse xmlns="%s"><VlozExekuciuResult>%s</VlozExekuciuResult></VlozExekuciuResponse>' % (NS, escape(result))


if __name__ == "__main__":
    serve(int(sys.argv[1]) if len(sys.argv) > 1 else 8501, handle)
