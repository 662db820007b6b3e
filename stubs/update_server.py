#!/usr/bin/env python3
"""Stand-in for the maker's update server (CMainFunctions.BASE_URL), which can't be had here.

For a request of <BASE_URL><name>, also as a proxy's request line, it serves the file <name> from
the folder given on the command line, and answers 404 for a name that folder lacks.
Usage: update_server.py PORT FOLDER   (listens on 127.0.0.1)
"""
import os
import posixpath
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

FOLDER = sys.argv[2]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        name = posixpath.basename(urlsplit(self.path).path)
        path = os.path.join(FOLDER, name)
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
