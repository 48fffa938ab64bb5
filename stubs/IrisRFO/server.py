#!/usr/bin/env python3
"""Stand-in for the IRIS RFO gateway WCF_ISEB (contract Iwsexekucie, basicHttp SOAP 1.1) that RegOb.exe
searches persons with (GetVyhladanieOsoby) and reads a person's detail with, for a fee (GetDataOsoby).
Persons come from osoby.json beside this file: a search matches the birth number, or the first
name with the birth date and the surname (PE) or birth surname (RP), ignoring case and diacritics;
a request without the supplier account, password, executor or user id gets a SOAP fault.
Usage: server.py [PORT] (default 8502)."""
import json, os, sys, unicodedata
from datetime import datetime
from xml.sax.saxutils import escape
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), ".."))
from soap import serve, local

WCF = "http://schemas.datacontract.org/2004/07/WCF_ISEB"
VYH = "http://schemas.datacontract.org/2004/07/WCF_ISEB.Codes.RFOVyhladanie"
ARR = "http://schemas.microsoft.com/2003/10/Serialization/Arrays"
OSOBY = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "osoby.json"), encoding="utf-8"))
PRICE, VAT = 1.50, 20  # fee of one detail read, VAT rate in %
# Members of the search result types (all required on the wire), with the value of a missing one.
OEIO = dict.fromkeys("biField dnField dpField idField nkField pOHPINAField piField poField rcField rnField sZVSZNAField szField".split())
OEIO.update(dict.fromkeys("dnFieldSpecified piFieldSpecified rnFieldSpecified szFieldSpecified".split(), False),
            mOSListField=[], pOBListField=[], pRIListField=[], rPRListField=[])
PHRO = dict.fromkeys("cbField ccField ceField cuField diField dpField duField iaField mpField ncField nkField noField nsField nuField "
                     "oaField olField ooField opField osField pcField scField siField stField tbField ueField uiField umField vdField".split())
PHRO.update(dict.fromkeys("ceFieldSpecified diFieldSpecified oaFieldSpecified pmField ueFieldSpecified uiFieldSpecified vdFieldSpecified".split(), False),
            idField=0, tpField=0, rEGListField=[])


def el(name, ns, value, item=None):
    """One DataContractSerializer element: None is nil, a list holds items (item = their name and namespace; strings by
    default), a dict holds members in name order, in the namespace of its "@ns" key or of the element."""
    if value is None:
        return '<%s xmlns="%s" i:nil="true"/>' % (name, ns)
    if isinstance(value, bool):
        text = "true" if value else "false"
    elif isinstance(value, list):
        iname, ins = item or ("string", ARR)
        text = "".join(el(iname, ins, v) for v in value)
    elif isinstance(value, dict):
        text = "".join(el(k, value.get("@ns", ns), v, item_of(k)) for k, v in sorted(value.items()) if k != "@ns")
    else:
        text = escape(str(value))
    return '<%s xmlns="%s">%s</%s>' % (name, ns, text, name)


def item_of(member):
    return {"mOSListField": ("TMOSO", VYH), "pRIListField": ("TPRIO", VYH), "rPRListField": ("TRPRO", VYH), "pOBListField": ("TPOB_PHRO", VYH),
            "rEGListField": ("TREGO", VYH), "oEXListField": ("TOEX_OEIO", VYH), "Deti": ("DataRodicia", WCF), "Rodicia": ("DataRodicia", WCF),
            "Doklady": ("DataDoklad", WCF), "MENA": ("DataMeno", WCF), "Partnery": ("DataPartner", WCF), "Pobyty": ("DataPobyt", WCF),
            "Priezviska": ("DataPriezvisko", WCF), "Rodne_Priezviska": ("DataPriezvisko", WCF)}.get(member)


def norm(s):
    return "".join(c for c in unicodedata.normalize("NFKD", s or "") if not unicodedata.combining(c)).strip().lower()


def dt(d):
    return d + "T00:00:00" if d else None


def msg(error=None):
    return {"Description": error or "OK", "ErrorId": "Error" if error else "OK"}


def vyhladanie(r):
    dn = (r.get("DN") or "")[:10]
    if r.get("RC"):
        hits = [o for o in OSOBY if o["RC"] == r["RC"].replace("/", "")]
    elif r.get("ME") and dn and (r.get("PE") or r.get("RP")):
        hits = [o for o in OSOBY if o["DN"] == dn and norm(r["ME"]) in map(norm, o["ME"])
                and (not r.get("PE") or norm(r["PE"]) in map(norm, o["PR"])) and (not r.get("RP") or norm(r["RP"]) in map(norm, o["RP"]))]
    else:
        return {"Msg": msg("Nedostatočné vyhľadávacie kritériá."), "TransEnvTypeOut": None}
    oex = []
    for o in hits:
        pob = [dict(PHRO, idField=p["ID"], noField=p["OBEC"], olField=p.get("ULICA"), nkField=p["OKRES"], scField=p.get("SUPISNE_CISLO"),
                    tbField=p["TYP_POBYTU"], nuField="Slovenská republika", dpField=dt(datetime.strptime(p["DT_DATUM_PRIHLASENIA"], "%d.%m.%Y").strftime("%Y-%m-%d")))
               for p in o["Pobyty"]]
        oex.append(dict(OEIO, idField=o["ID"], rcField=o["RC"], dnField=dt(o["DN"]), dnFieldSpecified=True, pOBListField=pob,
                        mOSListField=[{"meField": m} for m in o["ME"]], pRIListField=[{"prField": p} for p in o["PR"]],
                        rPRListField=[{"rpField": p} for p in o["RP"]]))
    return {"Msg": msg(), "TransEnvTypeOut": {"@ns": VYH, "corrIDField": "%s-%s" % (r.get("IdExekucie"), datetime.now().strftime("%Y%m%d%H%M%S")),
            "pOVField": {"acField": datetime.now().strftime("%Y-%m-%dT%H:%M:%S"), "koField": 1 if oex else 0, "nuField": str(len(oex)), "oEXListField": oex}}}


def data_osoby(r):
    o = next((o for o in OSOBY if o["ID"] == r.get("ID")), None)
    if o is None:
        return {"Msg": msg("Osoba s ID %s nebola nájdená." % r.get("ID")), "UdajeOsoba": None, "UdajePoplatok": None}
    udaje = {k: o.get(k) for k in "BI MIESTO_NARODENIA NARODNOST OKRES_NARODENIA POHLAVIE RODINNY_STAV STAT_NARODENIA TITULY Doklady Rodicia Deti Pobyty".split()}
    udaje.update(ID=o["ID"], RODNE_CISLO=o["RC"], DATUM_NARODENIA=dt(o["DN"]), DATUM_UMRTIA=None, MIESTO_UMRTIA=None,
                 Partnery=[dict(p, DATUM_SOBASU=dt(p.get("DATUM_SOBASU")) or "0001-01-01T00:00:00", DATUM_ROZVODU="0001-01-01T00:00:00") for p in o["Partnery"]],
                 MENA=[{"Meno": m, "Poradie": i + 1} for i, m in enumerate(o["ME"])],
                 Priezviska=[{"Priezvisko": p, "Poradie": i + 1} for i, p in enumerate(o["PR"])],
                 Rodne_Priezviska=[{"Priezvisko": p, "Poradie": i + 1} for i, p in enumerate(o["RP"])])
    return {"Msg": msg(), "UdajeOsoba": udaje,
            "UdajePoplatok": {"Cena": "%.2f" % PRICE, "Sadzba_DPH": "%.2f" % VAT, "Cena_s_DPH": "%.2f" % round(PRICE * (100 + VAT) / 100, 2)}}


OPS = {"GetVyhladanieOsoby": vyhladanie, "GetDataOsoby": data_osoby}


def handle(action, body):
    op = action.rsplit("/", 1)[-1]
    if op not in OPS or local(body.tag) != op:
        raise ValueError("Neznáma operácia " + op)
    r = {local(e.tag): (e.text or "") for e in body[0]}
    if not all(r.get(k) for k in ("KontoDodavatel", "IrisPassword", "ICU", "IU")):
        raise ValueError("Neoprávnený prístup: chýba dodávateľ, heslo, exekútor alebo používateľ.")
    return '<%sResponse xmlns="http://tempuri.org/">%s</%sResponse>' % (op, el(op + "Result", WCF, OPS[op](r)).replace(
        '<%sResult xmlns="%s">' % (op, WCF), '<%sResult>' % op, 1), op)


if __name__ == "__main__":
    serve(int(sys.argv[1]) if len(sys.argv) > 1 else 8502, handle)
