#!/usr/bin/env python3
"""STAND-IN for the public business register's search service that the NIP lookup (daneGUS.cs)
calls. It is NOT that service: it answers the two SOAP calls the program makes (Zaloguj, then
DaneSzukajPodmioty with the session id in the "sid" header) from its own data file data.json
(entities by NIP). Start: python3 gus.py [port] (default 8081, address 127.0.0.1); the program's
setting adresGUS (Stampa.exe.config) names http://127.0.0.1:8081/wsBIR/UslugaBIRzewnPubl.svc."""
import json, os, re, sys, uuid
from html import escape
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

DANE = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'data.json')
POLA = ('Regon', 'Nip', 'Nazwa', 'Wojewodztwo', 'Miejscowosc', 'KodPocztowy', 'Ulica', 'NrNieruchomosci', 'NrLokalu', 'MiejscowoscPoczty')
sesje = set()


def koperta(akcja, wynik):
    return ('<s:Envelope xmlns:s="http://www.w3.org/2003/05/soap-envelope" xmlns:a="http://www.w3.org/2005/08/addressing">'
            '<s:Header><a:Action s:mustUnderstand="1">http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/%sResponse</a:Action></s:Header>'
            '<s:Body><%sResponse xmlns="http://CIS/BIR/PUBL/2014/07"><%sResult>%s</%sResult></%sResponse></s:Body></s:Envelope>'
            % (akcja, akcja, akcja, wynik, akcja, akcja))


class Obsluga(BaseHTTPRequestHandler):
    def do_POST(self):
        tresc = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8', 'replace')
        if '<ns:Zaloguj>' in tresc:
            klucz = re.search(r'<ns:pKluczUzytkownika>(.*?)</ns:pKluczUzytkownika>', tresc, re.S)
            sid = ''
            if klucz and klucz.group(1).strip():
                sid = uuid.uuid4().hex[:20]
                sesje.add(sid)
            odp = koperta('Zaloguj', sid)
        elif '<ns:DaneSzukajPodmioty>' in tresc:
            nip = re.search(r'<dat:Nip>(.*?)</dat:Nip>', tresc, re.S)
            nip = nip.group(1).strip() if nip else ''
            with open(DANE, encoding='utf-8') as f:
                podmiot = json.load(f).get(nip) if self.headers.get('sid') in sesje else None
            wynik = ''
            if podmiot:
                dane = dict(podmiot, Nip=nip)
                xml = '<root><dane>' + ''.join('<%s>%s</%s>' % (p, escape(dane.get(p, ''), False), p) for p in POLA) + '</dane></root>'
                wynik = escape(xml, False)
            odp = koperta('DaneSzukajPodmioty', wynik)
        else:
            self.send_error(400)
            return
        b = odp.encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'application/soap+xml; charset=utf-8')
        self.send_header('Content-Length', str(len(b)))
        self.end_headers()
        self.wfile.write(b)


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8081
    ThreadingHTTPServer(('127.0.0.1', port), Obsluga).serve_forever()
