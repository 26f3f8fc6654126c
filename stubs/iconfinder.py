#!/usr/bin/env python3
"""Stand-in for the IconFinder XML search service (GET /xml/search/), on 127.0.0.1:8731.
It searches a small catalogue of its own. Reach it as an HTTP proxy: http_proxy=http://127.0.0.1:8731"""
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

PORT = 8731
PER_PAGE = 2
# name, tags, size in pixels, category
ICONS = [
    ("cat", "animal pet", 32, "foss"),
    ("cat-face", "animal pet head", 64, "commercial"),
    ("black-cat", "animal halloween", 128, "foss"),
    ("sleeping-cat", "animal pet night", 48, "foss"),
    ("cat-paw", "animal foot", 16, "foss"),
    ("dog", "animal pet", 32, "commercial"),
    ("fish", "animal water", 24, "foss"),
    ("house", "home building", 48, "foss"),
    ("folder", "directory file", 16, "commercial"),
]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != "/xml/search/":
            self.send_error(404)
            return
        args = {k: v[0] for k, v in parse_qs(url.query).items()}
        words = args.get("q", "").lower().split()
        c = args.get("c", "")
        low, high = int(args.get("min", "1")), int(args.get("max", "128"))
        found = ["http://icons.iconfinder.test/%s-%d.png" % (name, size)
                 for name, tags, size, category in ICONS
                 if words and all(w in name.split("-") + tags.split() for w in words)
                 and (not c or c == category) and low <= size <= high]
        start = (int(args.get("p", "1")) - 1) * PER_PAGE
        body = ('<?xml version="1.0" encoding="utf-8"?>\n'
                '<results xmlns:opensearch="http://a9.com/-/spec/opensearch/1.1/">'
                "<opensearch:totalResults>%d</opensearch:totalResults>%s</results>"
                % (len(found), "".join("<icon>%s</icon>" % escape(u) for u in found[start:start + PER_PAGE])))
        data = body.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
