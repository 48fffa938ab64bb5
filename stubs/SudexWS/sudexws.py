#!/usr/bin/env python3
"""Stand-in for the Social Insurance Agency's SUDEX SOAP service (SocPoist, 013), Python stdlib.

SOAP 1.1, document/literal: the first child of soap:Body is WsNServiceRequest, the reply is
WsNServiceResponse (namespace http://socpoist.sk/sudexws). Ws1 asks for a coordinate of the grid
card (gridcard.txt, the values the database's SOC_POIST_LOAD view serves), Ws2 gives a token for
the right value, Ws6 the court list (courts.csv), Ws7 checks and numbers a request, Ws8 answers it
from sudex.json (person found: payers, benefits, employee counts where it has them; else a "not
found" message), Ws5 the payments of sudex.json in the asked date range. A token unknown here
gets status 4. Usage: sudexws.py PORT
"""
import base64, datetime, json, os, random, sys, uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

NS = "http://socpoist.sk/sudexws"
ZNS = "{http://socpoist.sk/sudexws/ziadostSudex14}"
ONS = "http://socpoist.sk/sudexws/odpovedSudex14"
HERE = os.path.dirname(os.path.abspath(__file__))
CARD = dict(l.strip().split("=", 1) for l in open(os.path.join(HERE, "gridcard.txt"), encoding="utf-8") if "=" in l)
COURTS = [l.rstrip("\n").split(";") for l in open(os.path.join(HERE, "courts.csv"), encoding="utf-8") if l.strip()]
DATA = json.load(open(os.path.join(HERE, "sudex.json"), encoding="utf-8"))
asked, tokens, requests = {}, set(), {}


def el(name, value):
    return "" if value is None else "<%s>%s</%s>" % (name, escape(str(value)), name)


def status(code, text):
    return "<wsExecutionStatus>%s%s</wsExecutionStatus>" % (el("statusCode", code), el("status", text))


def errors(*texts):
    return status(0, "OK") + "".join(el("errorsList", t) for t in texts)


def rc_ok(rc):
    return len(rc) != 10 or int(rc) % 11 == 0


def ico_ok(ico):
    r = sum(int(d) * w for d, w in zip(ico[:7], range(8, 1, -1))) % 11
    return len(ico) == 8 and ico.isdigit() and int(ico[7]) == (1 if r == 0 else 0 if r == 1 else 11 - r)


def t(node, name):
    x = node.find(ZNS + name)
    return None if x is None else x.text or ""


def address(a):
    items = {c.tag[len(ZNS):]: c.text for c in a}
    house = "/".join(x for x in (items.get("sCislo"), items.get("oCislo")) if x) or items.get("supCislo")
    return "%s %s, %s %s" % (items.get("ulica") or items.get("obec"), house, items.get("psc"), items.get("obec"))


def pv_set(rows):
    return "<pvSet>%s</pvSet>" % "".join("<pv>%s</pv>" % "".join(el(n, v) for n, v in zip(
        ("typ", "nazov", "ico", "dic", "sidlo", "od", "do", "pobocka"), r)) for r in rows)


def davky(name, rows):
    return '<%s poberatel="%s">%s</%s>' % (name, "true" if rows else "false", "<davkaSet>%s</davkaSet>" % "".join(
        "<davka>%s%s%s</davka>" % (el("nazov", n), el("vyska", v), el("sposobVyplaty", s)) for n, v, s in rows) if rows else "", name)


def answer(number, filed, z):
    """odpovedSudEx for a stored request: its court mandate and person echoed, then the agency's data."""
    pov = z.find(ZNS + "sudPov")
    head = el("cisloZiadosti", number) + el("datPodania", filed) + el("datOdp", datetime.date.today()) + \
        "<sudEx>%s%s%s</sudEx>" % (el("cisloRozhodnutia", "2004/123"), el("menoPriezvisko", "JUDr. Ján Exekútor"), el("sidloEU", "Nitra")) + \
        "<sudPov>%s</sudPov>" % "".join(el(n, t(pov, n)) for n in ("vydal", "spisZnacka", "cisloExSpisu"))
    fo = z.find(ZNS + "povFO")
    if fo is not None:
        p = DATA["persons"].get(t(fo, "rc") or "")
        who = "".join(el(n, t(fo, n)) for n in ("meno", "priezv", "rodnePriezv", "rc", "datNar", "ico", "dic")) + el("adresa", address(fo.find(ZNS + "adresa")))
        if p is None:
            odp = '<odpFO message="Povinná osoba nie je evidovaná v Sociálnej poisťovni."/>'
        else:
            odp = "<odpFO><poistFO legend=\"Z - zamestnávateľ\">%s</poistFO>%s%s%s%s%s%s%s%s%s</odpFO>" % (
                pv_set(p["pv"]), el("bankaFO", p["banka"]), el("pobD", p["pobD"]), el("druhD", p["druhD"]), el("pocetSirD", p["pocetSirD"]),
                el("suhrnD", p["suhrnD"]), el("zrazkaD", p["zrazkaD"]), davky("davkyUR", p["UR"]), davky("davkyNP", p["NP"]), davky("davkyPvN", p["PvN"]))
        body = "<povFO>%s%s</povFO>" % (who, odp)
    else:
        po = z.find(ZNS + "povPO")
        p = DATA["persons"].get(t(po, "ico") or "")
        who = "".join(el(n, t(po, n)) for n in ("nazov", "ico", "dic")) + el("sidlo", address(po.find(ZNS + "sidlo")))
        if p is None:
            odp = '<odpPO message="Povinná osoba nie je evidovaná v Sociálnej poisťovni."/>'
        else:
            pocet = '<pocetZ pocZec="%s" pocZecN="%s" pocZecD="%s" pocSpolu="%s"/>' % tuple(p["pocetZ"]) if "pocetZ" in p else ""
            odp = '<odpPO><poistPO legend="Z - zamestnávateľ">%s</poistPO>%s%s</odpPO>' % (pv_set(p["pv"]), pocet, el("bankaPO", p["banka"]))
        body = "<povPO>%s%s</povPO>" % (who, odp)
    return ('<odpovedSudEx xmlns="%s">%s%s</odpovedSudEx>' % (ONS, head, body)).encode("utf-8")


def serve(op, r):
    v = lambda n: r.findtext("{%s}%s" % (NS, n))
    if op == "Ws1":
        if v("ssn") != CARD["USERNAME"]:
            return status(1, "Neznámy používateľ")
        asked[v("ssn")] = random.choice([k for k in CARD if k != "USERNAME"])
        return status(0, "OK") + el("gridCord", asked[v("ssn")])
    if op == "Ws2":
        if v("ssn") not in asked or v("gridValue") != CARD[asked.pop(v("ssn"))]:
            return status(2, "Nesprávna hodnota GRID karty")
        token, now = str(uuid.uuid4()), datetime.datetime.now().replace(microsecond=0)
        tokens.add(token)
        return status(0, "OK") + el("tokenValue", token) + el("validTo", (now + datetime.timedelta(minutes=30)).isoformat()) + \
            el("validToMax", (now + datetime.timedelta(hours=8)).isoformat())
    if v("tokenValue") not in tokens:
        return status(4, "Neplatný token")
    if op == "Ws6":
        return status(0, "OK") + "<ciselnikSudov>%s</ciselnikSudov>" % "".join(
            "<sud>%s%s%s</sud>" % (el("kod", k), el("nazov", n), el("obec", o)) for k, n, o in COURTS)
    if op == "Ws7":
        z = ET.fromstring(base64.b64decode(v("ziadost")))
        fo, po = z.find(ZNS + "povFO"), z.find(ZNS + "povPO")
        if fo is not None and not rc_ok(t(fo, "rc") or ""):
            return errors("Varovanie: Rodné číslo povinnej FO: Kontrolná číslica nevyhovuje kontrole modulo 11")
        if po is not None and t(po, "ico") is not None and not ico_ok(t(po, "ico")):
            return errors("Varovanie: IČO povinnej PO: Kontrolný znak je nesprávny")
        number = "SUDEX-%d-%06d" % (datetime.date.today().year, len(requests) + 1)
        requests[number] = (datetime.date.today(), z)
        return status(0, "OK") + el("cisloZiadosti", number)
    if op == "Ws8":
        if v("cisloZiadosti") not in requests:
            return errors("Chyba: Žiadosť číslo %s nie je evidovaná." % v("cisloZiadosti"))
        return status(0, "OK") + el("odpoved", base64.b64encode(answer(v("cisloZiadosti"), *requests[v("cisloZiadosti")])).decode())
    if op == "Ws5":
        od, do = v("datumOd")[:10], v("datumDo")[:10]
        items = [u for u in DATA["payments"] if od <= u["datumUhrady"] <= do]
        return status(0, "OK") + "<uhradySet>%s</uhradySet>" % (
            "<exekutor>%s</exekutor>" % "".join("<uhrada>%s</uhrada>" % "".join(el(k, x) for k, x in u.items()) for u in items) if items else "")
    return status(3, "Nepodporovaná operácia")


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        env = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        req = env.find("{http://schemas.xmlsoap.org/soap/envelope/}Body")[0]
        op = req.tag.split("}")[-1].replace("ServiceRequest", "")
        out = ('<s:Envelope xmlns:s="http://schemas.xmlsoap.org/soap/envelope/"><s:Body><%sServiceResponse xmlns="%s">%s'
               '</%sServiceResponse></s:Body></s:Envelope>' % (op, NS, serve(op, req), op)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(out)))
        self.end_headers()
        self.wfile.write(out)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
