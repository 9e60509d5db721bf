#!/usr/bin/env python3
# Stand-in for the vendor's licence server, which frmActivate's "Order Online" posts its request to
# (Request() in src/DORVIREL/frmActivate.cs). It takes any POST and always refuses: it answers
# "Invalid Credentials", never a key. Reach it through a proxy setting, http_proxy=http://127.0.0.1:PORT.
# Usage: python3 stubs/licence_server.py [port]   (port 0 takes a free one; the port used is printed)
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        body = b"Invalid Credentials"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Refuse)
print(server.server_port, flush=True)
server.serve_forever()
