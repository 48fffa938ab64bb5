#!/usr/bin/env python3
"""Stand-in for the Ardaco eDesk service in front of UPVS (ePodatelna, 004), Python stdlib.

SOAP 1.1, document/literal wrapped, everything in http://web.qsign.ardaco.com/Registry/. Every
eDesk (clientId) has a queue of unprocessed messages; a new one starts with the sample messages of
samples/ (their header Class is the message type). sendMessage checks the recipient in edesk.json
(or an rc:// person URI) and, when its eDesk is DELIVERABLE, queues for the sender a delivery
report of the message and the recipient's reply referring to it; otherwise it answers SystemError.
getEdeskInfo2 searches edesk.json by URI, ICO or name (rc:// URIs are read as persons), paged.
Usage: edesk.py PORT
"""
import base64, datetime, itertools, json, os, sys, threading, uuid
from xml.sax.saxutils import escape
sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), ".."))
from soap import serve, local, child

NS = "http://web.qsign.ardaco.com/Registry/"
MC = "http://schemas.gov.sk/core/MessageContainer/1.0"
HERE = os.path.dirname(os.path.abspath(__file__))
REGISTRY = json.load(open(os.path.join(HERE, "edesk.json"), encoding="utf-8"))
SAMPLES = [open(os.path.join(HERE, "samples", f), encoding="utf-8").read() for f in sorted(os.listdir(os.path.join(HERE, "samples")))]
queues, ids, lock = {}, itertools.count(1), threading.RLock()


def el(name, value):
    return "" if value is None else "<%s>%s</%s>" % (name, escape(str(value)), name)


def now():
    return datetime.datetime.now().replace(microsecond=0).isoformat()


def find(el_, *path):
    for name in path:
        el_ = next((c for c in el_ if local(c.tag) == name), None)
        if el_ is None:
            return None
    return el_


def queue(client):
    """The eDesk's queue, filled with the samples the first time the eDesk is asked for."""
    with lock:
        if client not in queues:
            queues[client] = []
            for xml in SAMPLES:
                enqueue(client, xml[xml.index("<Class>") + 7:xml.index("</Class>")], xml)
        return queues[client]


def enqueue(client, message_type, xml):
    queues.setdefault(client, []).append({"id": next(ids), "upvs": str(uuid.uuid4()), "type": message_type, "data": xml, "created": now()})


def identity(uri):
    """The register entry of a URI: edesk.json, or a person read from an rc:// URI."""
    for e in REGISTRY:
        if e["uri"] == uri:
            return e
    parts = uri.split("/")[-1].split("_") if uri.startswith("rc://sk/") else []
    if len(parts) == 3 and len(parts[0]) == 10 and parts[0].isdigit():
        rc = parts[0]
        born = datetime.date(1900 + int(rc[:2]) + (100 if int(rc[:2]) < 54 else 0) - 100 * (len(rc) == 9), int(rc[2:4]) % 50, int(rc[4:6]))
        return {"uri": uri, "family": parts[1].capitalize(), "given": parts[2].capitalize(), "born": born.isoformat(), "status": "DELIVERABLE"}
    return None


def identity_xml(e):
    if "given" in e:
        body = "<PhysicalPerson><PersonName>%s%s</PersonName><Birth>%s</Birth></PhysicalPerson>" % (
            el("GivenName", e["given"]), el("FamilyName", e["family"]), el("DateOfBirth", e["born"]))
        kind = "PHYSICAL_PERSON"
    else:
        body = "<CorporateBody>%s<LegalForm>%s</LegalForm></CorporateBody>" % (el("CorporateBodyName", e["name"]), el("Id", e["legalForm"]))
        body += "<PhysicalAddress>%s%s<DeliveryAddress>%s</DeliveryAddress><Municipality>%s%s</Municipality><Country>%s</Country></PhysicalAddress>" % (
            el("StreetName", e["street"]), el("BuildingNumber", e["number"]), el("PostalCode", e["postal"]),
            el("Id", e["municipalityId"]), el("TitleSk", e["municipality"]), el("Id", "703"))
        kind = "CORPORATE_BODY"
    number = str(uuid.uuid5(uuid.NAMESPACE_URL, e["uri"]))
    return ("<return>%s<GeneralData>%s%s<EGovIdentifier>%s%s</EGovIdentifier></GeneralData>"
            "<UPVSAttributes>%s%s%s</UPVSAttributes></return>") % (
        body, el("Uri", e["uri"]), el("IdentityType", kind), el("SectorIdentifier", "SECTOR_UPVS"), el("Identifier", number),
        el("eDeskStatus", e["status"]), el("eDeskDeliveryLimited", "false"), el("eDeskNumber", "E" + number[:8]))


def search(req, search_type):
    uris = [(c.text or "").strip() for c in req if local(c.tag) == "IdentityID"]
    if uris:
        return [e for e in map(identity, uris) if e]
    match = {"EXACT": str.__eq__, "BEGINWITH": str.startswith, "INMIDDLE": str.__contains__}[search_type]
    ico = child(find(req, "CorporateBody"), "CompanyRegistrationNumber") if find(req, "CorporateBody") is not None else ""
    name = child(find(req, "CorporateBody"), "CorporateBodyName").lower() if find(req, "CorporateBody") is not None else ""
    if ico:
        return [e for e in REGISTRY if match(e["uri"].split("/")[-1], ico)]
    if name:
        return [e for e in REGISTRY if "name" in e and match(e["name"].lower(), name)]
    return []


def reports(header, container):
    """What the recipient's side sends back for a delivered message: delivery report and reply."""
    sender, recipient, mid = child(header, "SenderID"), child(header, "RecipientID"), child(header, "MessageID")
    date = now()
    report = ('<DeliveryReport xmlns="http://schemas.gov.sk/form/ED.DeliveryReport/1.10"><Persons>%s%s</Persons><Consignment>%s</Consignment>'
              '<DeliveryInformation>%s</DeliveryInformation></DeliveryReport>') % (
        el("SenderID", sender), el("RecipientID", recipient), el("MessageID", mid), el("DeliveryDate", date))
    subject = child(container, "MessageSubject") if container is not None else ""
    for cls, form, subj, ref in (("ED_DELIVERY_REPORT", report, "Doručenka", ""), ("EGOV_DOCUMENT", "<Odpoved>%s</Odpoved>" % el("Text", "Prijaté: " + subject), "Re: " + subject, mid)):
        new = str(uuid.uuid4())
        xml = ('<MessageDataType xmlns="%s"><MessageHeader><BusinessID/>%s%s%s%s%s%s%s%s</MessageHeader><MessageBody><MessageContainer xmlns="%s">'
               '%s%s%s%s%s<Object Id="%s" Name="form.xml" Description="" Class="FORM" MimeType="application/xml" Encoding="XML">%s</Object>'
               '<Object Id="%s" Name="OutParams" Description="" Class="ARD_OUT_EXT_PARAMS" MimeType="application/xml" Encoding="XML">'
               '<q1:OutputExtendedParameters xmlns:q1="%s" q1:ReceivedOn="%s"/></Object></MessageContainer></MessageBody></MessageDataType>') % (
            NS, el("Class", cls), el("CorrelationID", mid), el("MessageID", new), el("PospId", cls), el("PospVersion", "1.0"), el("RecipientID", sender),
            el("ReferenceID", ref), el("SenderID", recipient), MC, el("MessageId", new), el("SenderId", recipient), el("RecipientId", sender),
            el("MessageType", cls), el("MessageSubject", subj), str(uuid.uuid4()), form, str(uuid.uuid4()), NS, date)
        with lock:
            enqueue(sender, cls, xml)


def result(code="0", text=""):
    return "<operationResult>%s%s</operationResult>" % (el("errorCode", code), el("errorMessage", text))


def handle(action, body):
    op, client = local(body.tag), child(body, "clientId")
    if op == "getUnprocessedMessages":
        items = "".join("<responseMessage>%s%s</responseMessage>" % (el("id", m["id"]), el("approvalStatus", "COMPLETED")) for m in queue(client))
        answer = result() + items
    elif op == "getMessage":
        m = next((m for m in queue(client) if m["id"] == int(child(body, "messageId"))), None)
        answer = result("1", "message not found") if m is None else result() + "<message>%s%s%s%s%s%s%s</message>" % (
            el("id", m["id"]), el("approvalStatus", "COMPLETED"), el("created", m["created"]),
            el("messageData", base64.b64encode(m["data"].encode()).decode()), el("messageType", m["type"]),
            el("takeOverStatus", "SENT_MESSAGE"), el("upvs_message_id", m["upvs"]))
    elif op == "confirmUnprocessedMessages":
        done = {int((c.text or "0")) for c in body if local(c.tag) == "messageId"}
        with lock:
            queue(client)[:] = [m for m in queue(client) if m["id"] not in done]
        answer = result()
    elif op == "sendMessage":
        message = find(body, "request", "Message")
        header = find(message, "MessageHeader")
        recipient = identity(child(header, "RecipientID"))
        if recipient is None or recipient["status"] != "DELIVERABLE":
            answer = el("Result", "SystemError") + el("Description", "eDesk %s cannot receive messages" % child(header, "RecipientID"))
        else:
            reports(header, find(message, "MessageBody", "MessageContainer"))
            answer = el("Result", "OK") + el("Description", "Message %s accepted" % child(header, "MessageID"))
    elif op == "getEdeskInfo2":
        paging = find(body, "paging")
        start, count = int(child(paging, "StartIndex") or 1), int(child(paging, "NumRecordsPerPage") or 100)
        found = search(find(body, "identityRequest"), child(body, "searchType"))[start - 1:start - 1 + count]
        return '<getEdeskInfo2Response xmlns="%s">%s</getEdeskInfo2Response>' % (NS, "".join(map(identity_xml, found)))
    else:
        raise ValueError("unknown operation " + op)
    return '<%sResponse xmlns="%s"><return>%s</return></%sResponse>' % (op, NS, answer, op)


if __name__ == "__main__":
    serve(int(sys.argv[1]), handle)
