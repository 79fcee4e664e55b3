#!/usr/bin/env python3
"""Stand-in for the bank's AfterShopFlow SOAP service, which can't be reached here.

A small HTTPS server on 127.0.0.1 with Basic authentication that does the work of the operations
the plug-in calls (getPayment, findPayments, finalizePayment, annulPayment, creditPayment) on an
in-memory store of payments loaded from a data file. Every other operation is answered with a
fault. Usage:

    aftershopflow_stub.py PORT USER PASSWORD DATAFILE [CERTFILE KEYFILE]

The certificate defaults to cert.pem and key.pem beside this file (made by setup.sh).
"""
import base64
import json
import os
import ssl
import sys
import threading
import xml.etree.ElementTree as ET
from decimal import Decimal
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
MSG = "http://ecommerce.resurs.com/v4/msg/aftershopflow"
SPEC_LINE = ["id", "artNo", "description", "quantity", "unitMeasure", "unitAmountWithoutVat",
             "vatPct", "totalVatAmount", "totalAmount"]
SORT_KEYS = {"PAYMENT_ID": "id", "CUSTOMER_NAME": "fullName", "AMOUNT": "totalAmount"}
WSDL = """<?xml version="1.0" encoding="UTF-8"?>
<definitions xmlns="http://schemas.xmlsoap.org/wsdl/" xmlns:soap="http://schemas.xmlsoap.org/wsdl/soap/"
 targetNamespace="http://ecommerce.resurs.com/v4" name="AfterShopFlowService">
 <service name="AfterShopFlowService">
  <port name="AfterShopFlowWebServiceImplPort" binding="AfterShopFlowWebServiceImplPortBinding">
   <soap:address location="%s"/>
  </port>
 </service>
</definitions>
"""


class Fault(Exception):
    pass


def local(tag):
    return tag.rsplit("}", 1)[-1]


def child(elem, name):
    for c in elem:
        if local(c.tag) == name:
            return c
    return None


def text(elem, name):
    c = child(elem, name)
    return None if c is None or c.text is None else c.text.strip()


def money(value):
    return format(Decimal(value).quantize(Decimal("0.01")), "f")


def spec_from_lines(lines):
    spec_lines = []
    for n, line in enumerate(lines):
        quantity = Decimal(str(line["quantity"]))
        unit = Decimal(str(line["unitAmountWithoutVat"]))
        vat_pct = Decimal(str(line["vatPct"]))
        vat = unit * quantity * vat_pct / 100
        spec_lines.append({"id": str(n), "artNo": line["artNo"], "description": line["description"],
                           "quantity": quantity, "unitMeasure": "st", "unitAmountWithoutVat": unit,
                           "vatPct": vat_pct, "totalVatAmount": vat, "totalAmount": unit * quantity + vat})
    return {"specLines": spec_lines, "totalAmount": sum(l["totalAmount"] for l in spec_lines),
            "totalVatAmount": sum(l["totalVatAmount"] for l in spec_lines)}


def spec_from_xml(elem):
    if elem is None:
        raise Fault("paymentSpec is missing")
    lines = []
    for c in elem:
        if local(c.tag) == "specLines":
            line = {k: text(c, k) for k in SPEC_LINE}
            for k in ("quantity", "unitAmountWithoutVat", "vatPct", "totalVatAmount", "totalAmount"):
                line[k] = Decimal(line[k] or "0")
            lines.append(line)
    vat = text(elem, "totalVatAmount")
    return {"specLines": lines, "totalAmount": Decimal(text(elem, "totalAmount") or "0"),
            "totalVatAmount": Decimal(vat) if vat else None}


def spec_xml(spec):
    out = ""
    for line in spec["specLines"]:
        out += "<specLines>" + "".join(
            "<%s>%s</%s>" % (k, escape(money(line[k]) if isinstance(line[k], Decimal) else line[k] or ""), k)
            for k in SPEC_LINE) + "</specLines>"
    out += "<totalAmount>%s</totalAmount>" % money(spec["totalAmount"])
    if spec.get("totalVatAmount") is not None:
        out += "<totalVatAmount>%s</totalVatAmount>" % money(spec["totalVatAmount"])
    return out


class Store:
    def __init__(self, path):
        self.lock = threading.Lock()
        self.payments = {}
        with open(path, encoding="utf-8") as f:
            for p in json.load(f)["payments"]:
                spec = spec_from_lines(p["lines"])
                diffs = [{"type": "AUTHORIZE", "paymentSpec": spec}]
                if p.get("debited"):
                    diffs.append({"type": "DEBIT", "paymentSpec": spec})
                self.payments[p["id"]] = {"id": p["id"], "fullName": p["fullName"],
                                          "metaData": {"storeId": p["storeId"]},
                                          "paymentMethodType": p["paymentMethodType"],
                                          "limit": Decimal(str(p["limit"])),
                                          "totalAmount": spec["totalAmount"], "diffs": diffs}

    def get(self, payment_id):
        p = self.payments.get(payment_id)
        if p is None:
            raise Fault("Payment %s does not exist" % payment_id)
        return p

    @staticmethod
    def total(p, diff_type):
        return sum((d["paymentSpec"]["totalAmount"] for d in p["diffs"] if d["type"] == diff_type), Decimal(0))

    def statuses(self, p):
        if any(d["type"] == "ANNUL" for d in p["diffs"]):
            return ["IS_ANNULLED"]
        debited, credited = self.total(p, "DEBIT"), self.total(p, "CREDIT")
        result = ["DEBITABLE"] if debited < p["limit"] else []
        if debited > 0:
            result.append("IS_DEBITED")
            if credited < debited:
                result.append("CREDITABLE")
        if credited > 0:
            result.append("IS_CREDITED")
        return result

    def add_diff(self, p, diff_type, spec):
        p["diffs"].append({"type": diff_type, "paymentSpec": spec})
        print("%s %s %s" % (diff_type, p["id"], money(spec["totalAmount"])), file=sys.stderr, flush=True)

    def getPayment(self, req):
        p = self.get(text(req, "paymentId"))
        diffs = "".join("<paymentDiffs><type>%s</type><paymentSpec>%s</paymentSpec></paymentDiffs>"
                        % (d["type"], spec_xml(d["paymentSpec"])) for d in p["diffs"])
        return ("<return><id>%s</id><totalAmount>%s</totalAmount><limit>%s</limit>%s"
                "<paymentMethodType>%s</paymentMethodType></return>"
                % (escape(p["id"]), money(p["totalAmount"]), money(p["limit"]), diffs, p["paymentMethodType"]))

    def findPayments(self, req):
        criteria = child(req, "searchCriteria")
        found = list(self.payments.values())
        if criteria is not None:
            wanted = [c.text for c in criteria if local(c.tag) == "statusSet" and c.text]
            found = [p for p in found if all(s in self.statuses(p) for s in wanted)]
            meta = child(criteria, "withMetaData")
            if meta is not None:
                key, value = text(meta, "withMetaDataKey"), text(meta, "withMetaDataValue")
                found = [p for p in found if p["metaData"].get(key) == value]
        sort = child(req, "sortBy")
        if sort is not None and text(sort, "sortColumns"):
            column = text(sort, "sortColumns")
            if column not in SORT_KEYS:
                raise Fault("Sorting by %s is not offered" % column)
            found.sort(key=lambda p: p[SORT_KEYS[column]], reverse=text(sort, "ascending") == "false")
        return "".join("<return><paymentId>%s</paymentId><fullName>%s</fullName><totalAmount>%s</totalAmount></return>"
                       % (escape(p["id"]), escape(p["fullName"]), money(p["totalAmount"])) for p in found)

    def finalizePayment(self, req):
        p = self.get(text(req, "paymentId"))
        spec = spec_from_xml(child(req, "partPaymentSpec"))
        status = self.statuses(p)
        if "IS_ANNULLED" in status or not any(d["type"] == "AUTHORIZE" for d in p["diffs"]):
            raise Fault("Payment %s is not booked" % p["id"])
        left = p["limit"] - self.total(p, "DEBIT")
        if left <= 0:
            raise Fault("Payment %s is already fully debited" % p["id"])
        if spec["totalAmount"] > left:
            raise Fault("Payment %s: %s is more than is left to debit (%s)" % (p["id"], money(spec["totalAmount"]), money(left)))
        self.add_diff(p, "DEBIT", spec)
        return ""

    def annulPayment(self, req):
        p = self.get(text(req, "paymentId"))
        status = self.statuses(p)
        if "IS_ANNULLED" in status:
            raise Fault("Payment %s is already annulled" % p["id"])
        if "IS_DEBITED" in status:
            raise Fault("Payment %s is debited and can't be annulled: credit it instead" % p["id"])
        self.add_diff(p, "ANNUL", spec_from_xml(child(req, "partPaymentSpec")))
        return ""

    def creditPayment(self, req):
        p = self.get(text(req, "paymentId"))
        spec = spec_from_xml(child(req, "partPaymentSpec"))
        spec["totalAmount"] = abs(spec["totalAmount"])
        debited = self.total(p, "DEBIT")
        if debited == 0:
            raise Fault("Payment %s is not debited and can't be credited" % p["id"])
        if self.total(p, "CREDIT") + spec["totalAmount"] > debited:
            raise Fault("Payment %s: a credit of %s is more than was debited (%s)" % (p["id"], money(spec["totalAmount"]), money(debited)))
        self.add_diff(p, "CREDIT", spec)
        return ""


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, format, *args):
        pass

    def authorized(self):
        expected = "Basic " + base64.b64encode(("%s:%s" % (self.server.user, self.server.password)).encode("latin-1")).decode()
        if self.headers.get("Authorization") == expected:
            return True
        self.send("401 Unauthorized", 401, "text/plain", {"WWW-Authenticate": 'Basic realm="AfterShopFlow"'})
        return False

    def send(self, body, status=200, content_type="text/xml; charset=utf-8", headers=None):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        for k, v in (headers or {}).items():
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if not self.authorized():
            return
        if self.path.lower().endswith("?wsdl"):
            self.send(WSDL % escape("https://localhost:%d%s" % (self.server.server_port, self.path.split("?")[0])))
        else:
            self.send("Not found", 404, "text/plain")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if not self.authorized():
            return
        try:
            request = next(iter(child(ET.fromstring(body), "Body")))
            operation = local(request.tag)
            if operation not in ("getPayment", "findPayments", "finalizePayment", "annulPayment", "creditPayment"):
                raise Fault("The stand-in does not offer %s" % operation)
            with self.server.store.lock:
                result = getattr(self.server.store, operation)(request)
            self.send('<S:Envelope xmlns:S="%s"><S:Body><ns2:%sResponse xmlns:ns2="%s">%s</ns2:%sResponse></S:Body></S:Envelope>'
                      % (SOAP, operation, MSG, result, operation))
        except Exception as e:
            message = str(e) if isinstance(e, Fault) else "Bad request: %s" % e
            self.send('<S:Envelope xmlns:S="%s"><S:Body><S:Fault><faultcode>S:Server</faultcode><faultstring>%s</faultstring>'
                      '</S:Fault></S:Body></S:Envelope>' % (SOAP, escape(message)), 500)


def main():
    if len(sys.argv) not in (5, 7):
        sys.exit(__doc__)
    here = os.path.dirname(os.path.abspath(__file__))
    cert, key = sys.argv[5:7] if len(sys.argv) == 7 else (os.path.join(here, "cert.pem"), os.path.join(here, "key.pem"))
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.user, server.password = sys.argv[2], sys.argv[3]
    server.store = Store(sys.argv[4])
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    print("AfterShopFlow stand-in on https://localhost:%d/" % server.server_port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
