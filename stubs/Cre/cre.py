"""Stand-in for the central register of executions (CRE) WCF service: a search request is given a
ticket, the ticket's answer lists the register's executions that match it, and a batch of
executions is checked and added to the register. The register starts from register.json."""
import json, os, sys, uuid, datetime
import xml.etree.ElementTree as ET
sys.path.insert(0, os.path.join(os.path.dirname(__file__), ".."))
from soap import serve, child, esc, local

with open(os.path.join(os.path.dirname(__file__), "register.json"), encoding="utf-8") as f:
    REG = json.load(f)
TICKETS = {}
A = "http://schemas.datacontract.org/2004/07/WExekutorService"


def matches(body):
    """The executions a Lustracia request's body asks for; None when the body can't be read."""
    kind = body[0] if len(body) else None
    if kind is None:
        return None
    name = local(kind.tag)
    out = []
    for e in REG["exekucie"]:
        for p in e["Povinni"]:
            if name == "CRE2" and (p["Priezvisko"], p.get("DatumNarodenia"), p["Mesto"]) == \
                    (child(kind, "Priezvisko"), child(kind, "DatumNarodenia"), child(kind, "Obec")):
                out.append(e)
            elif name == "CRE1" and e["SudZn"] == child(kind, "SpisovaZnackaSudu"):
                out.append(e)
    return out if name in ("CRE1", "CRE2") else None


def person(tag, p):
    return "<%s><Typ>%s</Typ><Meno>%s</Meno><Priezvisko>%s</Priezvisko>%s<TypAdresy>1</TypAdresy><Ulica>%s</Ulica>" \
           "<Mesto>%s</Mesto><PSC>%s</PSC></%s>" % (tag, p["Typ"], esc(p["Meno"]), esc(p["Priezvisko"]),
           "<DatumNarodenia>%s</DatumNarodenia>" % p["DatumNarodenia"] if p.get("DatumNarodenia") else "",
           esc(p["Ulica"]), esc(p["Mesto"]), p["PSC"], tag)


def answer_document(found):
    ex = "".join("<Exekucia><ID>%d</ID><ExZnPrefix>%s</ExZnPrefix><ExZnCislo>%d</ExZnCislo><ExZnRok>%d</ExZnRok>"
                 "<Povinni>%s</Povinni><Opravneni>%s</Opravneni></Exekucia>"
                 % (e["ID"], e["ExZnPrefix"], e["ExZnCislo"], e["ExZnRok"],
                    "".join(person("Povinny", p) for p in e["Povinni"]),
                    "".join(person("Opravneny", p) for p in e.get("Opravneni", [])))
                 for e in found)
    return "<ResultLustracia><Exekucie>%s</Exekucie><Pocet>%d</Pocet><Generovane>%s</Generovane></ResultLustracia>" \
           % (ex, len(found), datetime.datetime.now().replace(microsecond=0).isoformat())


def result(op, members):
    return ('<%sResponse xmlns="http://tempuri.org/"><%sResult xmlns:a="%s" xmlns:i="http://www.w3.org/2001/XMLSchema-instance">'
            '%s</%sResult></%sResponse>' % (op, op, A, members, op, op))


def batch(xml):
    ns = "{http://galrano.sk/cre}"
    lines = []
    for e in ET.fromstring(xml).iter(ns + "Exekucia"):
        zn = "%s %s/%s" % (e.findtext(ns + "ExZnPrefix", ""), e.findtext(ns + "ExZnCislo", ""), e.findtext(ns + "ExZnRok", ""))
        povinni = list(e.iter(ns + "Povinny"))
        if e.findtext(ns + "ID_Sud", "") not in REG["sudy"]:
            lines.append(zn + ": neznámy súd " + e.findtext(ns + "ID_Sud", ""))
        elif not povinni:
            lines.append(zn + ": chýba povinný")
        else:
            new = {"ID": max(x["ID"] for x in REG["exekucie"]) + 1, "SudZn": e.findtext(ns + "SudZn", ""),
                   "ExZnPrefix": e.findtext(ns + "ExZnPrefix", ""), "ExZnCislo": int(e.findtext(ns + "ExZnCislo", "0")),
                   "ExZnRok": int(e.findtext(ns + "ExZnRok", "0") or 0),
                   "Povinni": [{k: p.findtext(ns + k, "") for k in ("Typ", "Meno", "Priezvisko", "Ulica", "Mesto", "PSC")}
                               for p in povinni]}
            REG["exekucie"].append(new)
            lines.append("%s: OK, ID %d" % (zn, new["ID"]))
    return lines


def handle(action, body):
    op = action.rsplit("/", 1)[-1]
    if op == "PoziadavkaLustracia":
        try:
            found = matches(ET.fromstring(child(body, "xml")).find("Body"))
        except ET.ParseError:
            found = None
        if found is None:
            return result(op, "<a:Data i:nil=\"true\"/><a:err>ChybnaPoziadavka</a:err>")
        ticket = str(uuid.uuid4())
        TICKETS[ticket] = found
        doc = "<Lustracia><Header><Datum>%s</Datum><Ticket>%s</Ticket></Header></Lustracia>" % (datetime.date.today(), ticket)
        return result(op, "<a:Data>%s</a:Data><a:err>OK</a:err>" % esc(doc))
    if op == "OdpovedLustracia":
        found = TICKETS.get(child(body, "ticket"))
        if found is None:
            return result(op, "<a:Data i:nil=\"true\"/><a:err>NeznamyTicket</a:err>")
        return result(op, "<a:Data>%s</a:Data><a:err>OK</a:err>" % esc(answer_document(found)))
    if op == "ExekuciaSpracujDavku":
        try:
            lines, err = batch(child(body, "xml")), "OK"
        except ET.ParseError:
            lines, err = [], "ChybnaPoziadavka"
        items = "".join("<b:string>%s</b:string>" % esc(l) for l in lines)
        return result(op, '<a:Exekucie xmlns:b="http://schemas.microsoft.com/2003/10/Serialization/Arrays">%s</a:Exekucie>'
                          "<a:err>%s</a:err>" % (items, err))
    raise ValueError("operation not served: " + op)


serve(int(sys.argv[1]) if len(sys.argv) > 1 else 9301, handle)
