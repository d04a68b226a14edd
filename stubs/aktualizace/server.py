#!/usr/bin/env python3
# Stand-in for the update server updates.example: serves this folder's files as
# http://updates.example/support/<name> to the program, which reaches it as its HTTP proxy
# (nastaveni.proxyserver = 127.0.0.1, nastaveni.proxyport = the port). Listens on loopback only.
# Builds the updater stand-in Aktualizace.exe from Aktualizace.cs first when it is missing.
# Usage: python3 server.py [port]   (no port: a free one); prints the port.
import http.server, os, subprocess, sys, urllib.parse

slozka = os.path.dirname(os.path.abspath(__file__))
if os.path.exists(os.path.join(slozka, "Aktualizace.cs")) and not os.path.exists(os.path.join(slozka, "Aktualizace.exe")):
    subprocess.run(["mcs", "-nologo", "-codepage:utf8", "-target:winexe", "-r:System.Windows.Forms",
                    "-out:" + os.path.join(slozka, "Aktualizace.exe"), os.path.join(slozka, "Aktualizace.cs")], check=True)

class Obsluha(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        nazev = url.path[len("/support/"):]
        soubor = os.path.join(slozka, nazev)
        if url.hostname != "updates.example" or not url.path.startswith("/support/") or "/" in nazev or not os.path.isfile(soubor):
            return self.send_error(404)
        with open(soubor, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

server = http.server.HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Obsluha)
print(server.server_port, flush=True)
server.serve_forever()
