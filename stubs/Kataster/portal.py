#!/usr/bin/env python3
"""Stand-in for the land-registry portal www.katasterportal.sk/kapor/ (reached through http_proxy):
login/logout, owner search by birth number, company ID or name and birth date, the owner list,
the report (LV extract) queue and the extracts as small PDFs, all computed from the request and
portal.json (parcels, owners, users). Sessions by the JSESSIONID cookie. Usage: portal.py PORT"""
import html, json, os, sys, unicodedata, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

DATA = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "portal.json"), encoding="utf-8"))
SESSIONS, NEXT = {}, [1418195131415]
CRITERIA = ("rodneCislo", "ico", "priezviskoNazov", "meno", "datumNarodenia")


def found(f):
    """(owner, LV key) rows of the owners matching every criterion given."""
    def ok(o, k):
        v = f.get(k, "").strip().replace("/", "") if k == "rodneCislo" else f.get(k, "").strip()
        return not v or v.upper() == o[k].upper()
    if not any(f.get(k, "").strip() for k in CRITERIA):
        return None
    return [(o, lv) for o in DATA["vlastnici"] if all(ok(o, k) for k in CRITERIA) for lv in o["lv"]]


def ascii(s):
    return unicodedata.normalize("NFKD", s).encode("ascii", "ignore").decode().replace("\\", "").replace("(", "[").replace(")", "]")


def pdf(key):
    lv = DATA["lv"][key]
    lines = ["VYPIS Z LISTU VLASTNICTVA c. " + lv["cislo"], "Okres: " + lv["okres"], "Obec: " + lv["obec"],
             "Katastralne uzemie: " + lv["ku"], "CAST A: MAJETKOVA PODSTATA"]
    lines += ["Parcela %s  %s m2  %s" % tuple(p) for p in lv["parcely"]]
    lines += ["CAST B: VLASTNICI"] + ["%s %s %s  podiel %s" % (o["priezviskoNazov"], o["meno"], o["datumNarodenia"], o["lv"][key])
                                     for o in DATA["vlastnici"] if key in o["lv"]]
    text = "BT /F1 10 Tf 14 TL 50 800 Td\n" + "".join("(%s) Tj T*\n" % ascii(l) for l in lines) + "ET"
    objs = ["<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
            "<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Resources<</Font<</F1 4 0 R>>>>/Contents 5 0 R>>",
            "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>", "<</Length %d>>stream\n%s\nendstream" % (len(text), text)]
    out, offs = "%PDF-1.4\n%\xe2\xe3\xcf\xd3\n", []  # with the binary comment line of a real PDF
    for i, o in enumerate(objs, 1):
        offs.append(len(out))
        out += "%d 0 obj\n%s\nendobj\n" % (i, o)
    xref = "xref\n0 %d\n0000000000 65535 f \n" % (len(objs) + 1) + "".join("%010d 00000 n \n" % o for o in offs)
    return (out + xref + "trailer\n<</Size %d/Root 1 0 R>>\nstartxref\n%d\n%%%%EOF\n" % (len(objs) + 1, len(out))).encode("latin-1")


def lv_rows(rows):
    return "".join('<tr><td><input type="checkbox" name="selectedVlastnici" value="%d_%s"></td><td>%s %s</td><td>%s</td>'
                   '<td>%s</td><td>%s</td><td>%s</td><td><a href="vyhladajVlastnikByIdAction_%d_%s">Detail</a></td></tr>'
                   % (o["id"], k, html.escape(o["priezviskoNazov"]), html.escape(o["meno"]), o["lv"][k], DATA["lv"][k]["okres"],
                      DATA["lv"][k]["ku"], DATA["lv"][k]["cislo"], o["id"], k) for o, k in rows)


class Portal(BaseHTTPRequestHandler):
    def send(self, body, ctype="text/html; charset=UTF-8", cookie=None, code=200):
        if ctype.startswith("text/html"):
            body = "<html><head><title>Katastrálny portál</title></head><body><div id=\"main\">%s</div></body></html>" % body
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        if cookie:
            self.send_header("Set-Cookie", "JSESSIONID=%s; Path=/" % cookie)
        self.end_headers()
        self.wfile.write(data)

    def form(self, enc="utf-8"):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("ascii")
        return {k: v[-1] if k != "selectedReports" else v for k, v in parse_qs(body, keep_blank_values=True, encoding=enc).items()}

    def reports(self, s):
        if not s["reports"]:
            return "<p>Zoznam zostáv je prázdny.</p>"
        return "<table class=\"zostavy\">" + "".join(
            '<tr><td><input type="checkbox" name="selectedReports" value="%d"></td><td>Výpis z listu vlastníctva</td>'
            '<td><a class="zostava-link" href="getReport_%d" target="_blank">PDF</a></td><td>k.ú. %s, LV č. %s</td><td>Vytvorená</td></tr>'
            % (r, r, DATA["lv"][k]["ku"], DATA["lv"][k]["cislo"]) for r, k in s["reports"].items()) + "</table>"

    def handle_one(self, post):
        url = urlsplit(self.path)
        if url.hostname not in (None, "www.katasterportal.sk") or not url.path.startswith("/kapor/"):
            return self.send("Not found", code=404)
        page = url.path[len("/kapor/"):]
        sid = (self.headers.get("Cookie") or "").partition("JSESSIONID=")[2].split(";")[0]
        s = SESSIONS.get(sid)
        if page == "":
            sid = uuid.uuid4().hex
            SESSIONS[sid] = {"user": None, "reports": {}}
            return self.send("<p>Prihlásenie</p>", cookie=sid)
        if page == "logInAction.do" and post and s is not None:
            f = self.form("cp1250")
            if DATA["users"].get(f.get("username")) != f.get("password"):
                return self.send("<p>Nesprávne meno alebo heslo.</p>")
            s["user"] = f["username"]
            return self.send('<p>Dobrý deň, <span class="zona-meno">%s</span></p>' % html.escape(s["user"]))
        if s is None or s["user"] is None:
            return self.send("<p>Prihlásenie</p><p>Prihláste sa, prosím.</p>")
        if page == "logOutAction.do":
            del SESSIONS[sid]
            return self.send("<p>Boli ste odhlásený.</p>")
        if page == "vyhladajVlastniciAction.do" and post:
            f = self.form()
            rows = found(f)
            if rows is None:
                return self.send("<p>Zadajte aspoň jedno kritérium vyhľadávania.</p>")
            if not rows:
                return self.send("<p>Žiadny vlastník nebol podľa zadaných údajov nájdený!</p>")
            if len(rows) == 1:
                lv = DATA["lv"][rows[0][1]]
                return self.send(
                    "<p>Ak požadujete vytvorenie výpisu z listu vlastníctva vo formáte PDF, zaraďte ho do zoznamu zostáv.</p>"
                    '<table class="vypis-list"><tr><td>Okres:</td><td>%s</td></tr><tr><td>Obec:</td><td>%s</td></tr>'
                    "<tr><td>Katastrálne územie:</td><td>%s</td></tr><tr><td>Číslo listu vlastníctva:</td><td>%s</td></tr></table>"
                    '<table class="vypis-form"><tr><td id="zaraditView"><a href="enqueueReportAction_%s">Zaradiť</a></td></tr></table>'
                    % (lv["okres"], lv["obec"], lv["ku"], lv["cislo"], rows[0][1]))
            hidden = dict({k: f.get(k, "") for k in ("nazov", "ico", "datumNarodenia", "rodneCislo", "priezviskoNazov", "meno",
                                                       "rodneMeno", "adrMesto", "adrUlica", "adrSupisneCislo", "selectedKrajKod",
                                                       "selectedOkresKod", "selectedObecKod", "selectedKuKod")},
                          typVlastnika="", selectedOrderBy="1", startItem="0", searchId=str(len(SESSIONS)), rowsCount=str(len(rows)))
            return self.send("<p>Zoznam neobsahuje vlastníkov z vojenských katastrálnych území.</p><form>%s</form>"
                             % "".join('<input type="hidden" name="%s" value="%s">' % (k, html.escape(v)) for k, v in hidden.items()))
        if page == "setItemsPerPage_vyhladavanieVlastnikForm.do" and post:
            f = self.form()
            start = int(f.get("startItem", "0"))
            return self.send("<table>%s</table>" % lv_rows((found(f) or [])[start:start + int(f.get("itemsPerPage", "20"))]))
        if page.startswith("enqueueReportAction_") and page.rpartition("_")[2] in DATA["lv"]:
            NEXT[0] += 1
            s["reports"][NEXT[0]] = page.rpartition("_")[2]
            return self.send("<p>Zostava bola zaradená do zoznamu zostáv.</p>")
        if page == "viewReportListAction.do":
            return self.send(self.reports(s))
        if page == "deleteReportsAction.do" and post:
            for r in self.form().get("selectedReports", []):
                s["reports"].pop(int(r), None)
            return self.send(self.reports(s))
        if page.startswith("getReport_") and int(page[10:] or 0) in s["reports"]:
            return self.send(pdf(s["reports"][int(page[10:])]), "application/pdf")
        return self.send("<p>Stránka neexistuje.</p>", code=404)

    def do_GET(self):
        self.handle_one(False)

    def do_POST(self):
        self.handle_one(True)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Portal).serve_forever()
