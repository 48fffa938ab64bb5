#!/usr/bin/env python3
"""Stand-in for the insolvency register's SOAP service (KonanieService, SOAP 1.1 document/literal)
that RU calls: getZoznamSudov, getKonaniePreObdobie and getKonanieDetail, answered from
register.json (courts, persons, administrators, proceedings by day).
Usage: server.py [port] (default 8801)."""
import json, os, sys
import xml.etree.ElementTree as ET
from http.server import HTTPServer, BaseHTTPRequestHandler
from xml.sax.saxutils import escape

NS = "datatypes.konanie.verejnost.ru.sk.hp.com"
DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "register.json")


def el(name, value, xsi=None):
    """One element in the register's namespace; a dict gives child elements in its key order."""
    if value is None:
        return ""
    if isinstance(value, list):
        return "".join(el(name, v) for v in value)
    attr = ' xsi:type="dat:%s"' % xsi if xsi else ""
    if isinstance(value, dict):
        inner = "".join(el(k, v) for k, v in value.items() if k != "xsi")
    else:
        inner = escape(str(value))
    return "<dat:%s%s>%s</dat:%s>" % (name, attr, inner, name)


def osoba(d, key):
    o = d["Osoby"][key]
    return o, ("%s %s" % (o["Meno"], o["Priezvisko"]) if o["xsi"] == "FyzickaOsoba" else o["ObchodneMeno"])


def znacky(d, k):
    sud = "%dK/%d/%s" % (int(k["Sud"]) // 100, k["Id"], k["Den"][:4])
    return (d["Spravcovia"][k["Spravca"]]["Znacka"] + "/" + str(k["Id"]) if k.get("Spravca") else None), sud


def info(d, k):
    o, nazov = osoba(d, k["Dlznik"])
    s = d["Spravcovia"].get(k.get("Spravca"))
    spravca_zn, sud_zn = znacky(d, k)
    return {"Id": k["Id"], "SpisovaZnackaSpravcu": spravca_zn, "SpisovaZnackaSudu": sud_zn, "Typ": k["Typ"],
            "DatumZacatiaKonania": k["Den"], "DatumZacatiaProcesu": k["Den"], "DatumPodania": k["Den"],
            "Dlznik": nazov, "DlznikIco": o.get("Ico"), "DlznikDatumNarodenia": o.get("DatumNarodenia"),
            "Sud": k["Sud"], "SudNazov": next(x["nazov"] for x in d["Sudy"] if x["id"] == k["Sud"]),
            "Spravca": s and "%s %s %s" % (s.get("TitulPredMenom", ""), s["Meno"], s["Priezvisko"]),
            "TypSpravcu": k.get("TypSpravcu"), "TypPrideleniaSpravcu": k.get("TypPrideleniaSpravcu")}


def detail(d, k):
    spravca_zn, sud_zn = znacky(d, k)
    out = el("Id", k["Id"]) + el("SpisovaZnackaSpravcu", spravca_zn) + el("SpisovaZnackaSudu", sud_zn) + el("Typ", k["Typ"])
    for key in k.get("Navrhovatel", []):
        out += el("Navrhovatel", d["Osoby"][key], d["Osoby"][key]["xsi"])
    out += el("Dlznik", d["Osoby"][k["Dlznik"]], d["Osoby"][k["Dlznik"]]["xsi"])
    out += el("Sud", next(x for x in d["Sudy"] if x["id"] == k["Sud"])) + el("Sudca", k.get("Sudca"))
    out += el("Spravca", d["Spravcovia"].get(k.get("Spravca")))
    out += el("DatumZacatiaKonania", k["Den"]) + el("DatumZacatiaProcesu", k["Den"])
    out += el("TypSpravcu", k.get("TypSpravcu")) + el("TypPrideleniaSpravcu", k.get("TypPrideleniaSpravcu"))
    return "<dat:Konanie>%s</dat:Konanie>" % out


def answer(body):
    """The response body for one request element, or raises LookupError for a SOAP fault."""
    with open(DATA, encoding="utf-8") as f:
        d = json.load(f)
    op = body.tag.split("}")[-1]
    arg = {c.tag.split("}")[-1]: (c.text or "").strip() for c in body}
    if op == "getZoznamSudovRequest":
        return "<dat:getZoznamSudovResponse>%s</dat:getZoznamSudovResponse>" % el("Sud", d["Sudy"])
    if op == "getKonaniePreObdobieRequest":
        od, do = arg["DatumOd"][:10], arg["DatumDo"][:10]
        found = sorted((k for k in d["Konania"] if od <= k["Den"] < do), key=lambda k: k["Id"])
        n = int(arg.get("VysledkovNaStranku") or 10)
        page = found[int(arg.get("Stranka") or 0) * n:][:n]
        return "<dat:getKonaniePreObdobieResponse><dat:KonanieInfoList>%s</dat:KonanieInfoList>%s</dat:getKonaniePreObdobieResponse>" % (
            "".join(el("KonanieInfo", info(d, k)) for k in page), el("VysledkovCelkom", len(found)))
    if op == "getKonanieDetailRequest":
        for k in d["Konania"]:
            if str(k["Id"]) == arg.get("KonanieId"):
                return "<dat:getKonanieDetailResponse>%s</dat:getKonanieDetailResponse>" % detail(d, k)
        raise LookupError("Konanie s ID %s neexistuje" % arg.get("KonanieId"))
    raise LookupError("Neznáma operácia " + op)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        req = ET.fromstring(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        body = req.find("{http://schemas.xmlsoap.org/soap/envelope/}Body")[0]
        try:
            code, out = 200, answer(body)
        except LookupError as e:
            code, out = 500, "<SOAP-ENV:Fault><faultcode>SOAP-ENV:Client</faultcode><faultstring>%s</faultstring></SOAP-ENV:Fault>" % escape(str(e))
        data = ('<SOAP-ENV:Envelope xmlns:SOAP-ENV="http://schemas.xmlsoap.org/soap/envelope/" xmlns:dat="%s" '
                'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"><SOAP-ENV:Body>%s</SOAP-ENV:Body></SOAP-ENV:Envelope>' % (NS, out)).encode()
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8801), Handler).serve_forever()
