"""Stand-in for the health-care surveillance authority's death register (UmrtiaManagement SOAP
service): getUmrtieBy answers the death records of umrtia.csv that match the request's birth
number, or its first name and surname when no birth number is given."""
import csv, os, sys
sys.path.insert(0, os.path.join(os.path.dirname(__file__), ".."))
from soap import serve, child, esc

NS = "http://www.wsudzs.sk/lorvirex/portal/umrtia/1.1"
with open(os.path.join(os.path.dirname(__file__), "umrtia.csv"), encoding="utf-8") as f:
    RECORDS = list(csv.DictReader(f, delimiter=";"))


def handle(action, body):
    meno, priezvisko, rc = child(body, "Meno"), child(body, "Priezvisko"), child(body, "RodneCislo")
    found = [r for r in RECORDS if (r["RodneCislo"] == rc if rc else
                                    (r["Meno"], r["Priezvisko"]) == (meno, priezvisko))]
    items = "".join("<Umrtie>%s</Umrtie>" % "".join("<%s>%s</%s>" % (k, esc(r[k]), k)
                    for k in ("Meno", "Priezvisko", "RodneCislo", "DatumUmrtia")) for r in found)
    return '<getUmrtieByResponse xmlns="%s">%s</getUmrtieByResponse>' % (NS, items)


serve(int(sys.argv[1]) if len(sys.argv) > 1 else 9302, handle)
