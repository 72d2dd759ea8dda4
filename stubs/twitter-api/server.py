#!/usr/bin/env python3
"""Stand-in for the server of Twitter's REST API v1, which can't be reached here.

Serves GET /1/statuses/user_timeline.json over HTTPS on localhost from
DATA_FOLDER/<screen_name>.json, an array of statuses in Twitter's v1 format, newest
first, honouring screen_name, count (at most 200), since_id and include_rts.
On start it makes a self-signed certificate for localhost with openssl (once) and has
Mono trust it (cert-sync --user), then prints "ready".

Usage: server.py PORT [DATA_FOLDER]   (default: sample/ beside this file)
"""
import json
import os
import ssl
import subprocess
import sys
import tempfile
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

PORT = int(sys.argv[1])
DATA = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "sample")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = {key: values[-1] for key, values in parse_qs(url.query).items()}
        name = os.path.basename(query.get("screen_name", ""))
        path = os.path.join(DATA, name + ".json")
        if url.path != "/1/statuses/user_timeline.json" or not name or not os.path.isfile(path):
            return self.answer(404, {"errors": [{"message": "Sorry, that page does not exist", "code": 34}]})
        with open(path, encoding="utf-8") as file:
            statuses = json.load(file)
        if query.get("include_rts", "false").lower() not in ("true", "t", "1"):
            statuses = [status for status in statuses if "retweeted_status" not in status]
        since_id = int(query.get("since_id", 0))
        statuses = sorted((s for s in statuses if s["id"] > since_id), key=lambda s: s["id"], reverse=True)
        self.answer(200, statuses[:min(int(query.get("count", 20)), 200)])

    def answer(self, code, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def certificate():
    folder = os.path.join(tempfile.gettempdir(), "twitter-api-stand-in")
    cert, key = os.path.join(folder, "localhost.pem"), os.path.join(folder, "localhost.key")
    if not os.path.isfile(cert):
        os.makedirs(folder, exist_ok=True)
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-subj", "/CN=localhost", "-addext", "subjectAltName=DNS:localhost",
                        "-keyout", key, "-out", cert], check=True, capture_output=True)
    subprocess.run(["cert-sync", "--user", cert], check=True, capture_output=True)
    return cert, key


server = HTTPServer(("127.0.0.1", PORT), Handler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(*certificate())
server.socket = context.wrap_socket(server.socket, server_side=True)
print("ready", flush=True)
server.serve_forever()
