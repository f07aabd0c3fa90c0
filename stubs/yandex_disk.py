#!/usr/bin/env python3
"""Stand-in for Yandex Disk's public API, for runs and tests on 127.0.0.1.

It serves the files of one folder the way the public download API hands out direct links,
serves a proxy-list page, and works as a plain HTTP proxy for requests made to itself.

    python3 stubs/yandex_disk.py PORT FOLDER [HOST:PORT ...]

GET /v1/disk/public/resources/download?public_key=K
    200 {"href":"http://127.0.0.1:PORT/files/K","method":"GET","templated":false} when K names a
    file in FOLDER, else 404 with a JSON error.
GET /files/K       the file's bytes.
GET /proxy-list    the HOST:PORT arguments, one a line.
A request line with an absolute URI (GET http://host/path) is answered as if it had been sent
to this server itself.
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, quote, unquote, urlsplit

PORT = int(sys.argv[1])
FOLDER = sys.argv[2]
PROXIES = sys.argv[3:]


def served_file(name):
    path = os.path.join(FOLDER, name)
    if name and os.path.basename(name) == name and os.path.isfile(path):
        return path
    return None


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def reply(self, code, body, content_type):
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlsplit(self.path)  # an absolute URI when this server is used as a proxy
        path = served_file(unquote(url.path[len("/files/"):])) if url.path.startswith("/files/") else None
        if url.path == "/v1/disk/public/resources/download":
            key = parse_qs(url.query).get("public_key", [""])[0]
            if served_file(key):
                href = "http://127.0.0.1:%d/files/%s" % (PORT, quote(key))
                body = {"href": href, "method": "GET", "templated": False}
                self.reply(200, json.dumps(body, separators=(",", ":")).encode(), "application/json")
                return
            error = {"error": "DiskNotFoundError", "description": "Resource not found."}
            self.reply(404, json.dumps(error).encode(), "application/json")
        elif path:
            with open(path, "rb") as f:
                self.reply(200, f.read(), "application/octet-stream")
        elif url.path == "/proxy-list":
            self.reply(200, "".join(p + "\n" for p in PROXIES).encode(), "text/plain")
        else:
            self.reply(404, b"Not found", "text/plain")


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
