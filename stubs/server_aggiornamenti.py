#!/usr/bin/env python3
"""Stand-in for the update server that ? > Controllo aggiornamenti asks.

A small HTTP server on 127.0.0.1 that answers any GET with the version text
"version|name|description". TextXP reaches it through a proxy setting
(http_proxy=http://127.0.0.1:PORT), so the address in its code stays as it is.

Usage: python3 stubs/server_aggiornamenti.py PORT TEXT
TEXT is the version text itself, or the path of a file that holds it (read
again at each request).
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Risposta(BaseHTTPRequestHandler):
    def do_GET(self):
        testo = sys.argv[2]
        if os.path.isfile(testo):
            with open(testo, encoding="ascii") as f:
                testo = f.read()
        corpo = testo.encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(corpo)))
        self.end_headers()
        self.wfile.write(corpo)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Risposta).serve_forever()
