#!/usr/bin/env python3
"""Stand-in for the picture-of-the-day server, which this machine can't reach.

Usage: picture_server.py PORT FOLDER [USER PASSWORD]

Serves the .jpg files of FOLDER on 127.0.0.1:PORT:
  /HPImageArchive.aspx?format=xml&idx=0&n=N  the feed of the newest N files, newest first
  {urlBase}_1920x1080.jpg                     the bytes of that file
and 404 for anything else. A request sent to it as a proxy (absolute URI) is answered the
same way; with USER and PASSWORD given, such a request needs matching Basic
Proxy-Authorization, else it gets 407.
"""
import base64
import os
import sys
import time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape


def pictures(folder):
    """The folder's .jpg files, newest first."""
    names = [n for n in os.listdir(folder) if n.lower().endswith(".jpg")]
    return sorted(names, key=lambda n: os.path.getmtime(os.path.join(folder, n)), reverse=True)


def url_base(folder, name):
    stamp = int(os.path.getmtime(os.path.join(folder, name)))
    return "/th?id=OHR.%s_EN-US%010d" % (name[:-4], stamp)


def feed(folder, count):
    images = []
    for name in pictures(folder)[:count]:
        base = url_base(folder, name)
        day = time.strftime("%Y%m%d", time.gmtime(os.path.getmtime(os.path.join(folder, name))))
        images.append(
            "<image><startdate>%s</startdate><url>%s</url><urlBase>%s</urlBase><copyright>%s</copyright></image>"
            % (day, escape(base + "_1920x1080.jpg"), escape(base), escape(name[:-4] + " (stand-in)")))
    return '<?xml version="1.0" encoding="utf-8" ?><images>%s</images>' % "".join(images)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        target = urlsplit(self.path)
        if target.scheme and self.server.credentials:
            given = self.headers.get("Proxy-Authorization", "")
            if given != "Basic " + self.server.credentials:
                self.answer(407, b"Proxy authentication required", "text/plain",
                            {"Proxy-Authenticate": 'Basic realm="pictures"'})
                return
        folder = self.server.folder
        query = parse_qs(target.query)
        if target.path == "/HPImageArchive.aspx" and query.get("format") == ["xml"]:
            count = int(query.get("n", ["1"])[0])
            self.answer(200, feed(folder, count).encode("utf-8"), "text/xml; charset=utf-8")
            return
        if target.path == "/th":
            wanted = query.get("id", [""])[0]
            for name in pictures(folder):
                if wanted == url_base(folder, name)[len("/th?id="):] + "_1920x1080.jpg":
                    with open(os.path.join(folder, name), "rb") as picture:
                        self.answer(200, picture.read(), "image/jpeg")
                    return
        self.answer(404, b"Not found", "text/plain")

    def answer(self, code, body, kind, headers=None):
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        for key, value in (headers or {}).items():
            self.send_header(key, value)
        self.end_headers()
        self.wfile.write(body)


def main():
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.folder = sys.argv[2]
    server.credentials = None
    if len(sys.argv) > 4:
        server.credentials = base64.b64encode(("%s:%s" % (sys.argv[3], sys.argv[4])).encode()).decode()
    server.serve_forever()


if __name__ == "__main__":
    main()
