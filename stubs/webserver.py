#!/usr/bin/env python3
"""Stand-in for the web: the video sites, the maker's pages and the update server.

Usage: webserver.py FOLDER [PORT]

An HTTP proxy on 127.0.0.1:PORT (default 8765) that answers http://HOST/PATH with the file
FOLDER/HOST/PATH (a folder's index.html), with Content-Length, the body sent in chunks at a
modest fixed pace so that progress can be watched, and 404 for what is not there. The program
reaches it through http_proxy=http://127.0.0.1:PORT.
"""
import os
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

CHUNK = 8 * 1024
PAUSE = 0.1  # seconds between chunks: 80 KB/s


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        address = urlsplit(self.path)
        host = address.hostname or self.headers.get("Host", "").split(":")[0]
        path = os.path.normpath(os.path.join(ROOT, host, unquote(address.path).lstrip("/")))
        if os.path.isdir(path):
            path = os.path.join(path, "index.html")
        if not path.startswith(ROOT + os.sep) or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8" if path.endswith(".html") else "application/octet-stream")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        try:
            for start in range(0, len(body), CHUNK):
                time.sleep(PAUSE)
                self.wfile.write(body[start:start + CHUNK])
                self.wfile.flush()
        except (BrokenPipeError, ConnectionResetError):
            pass  # the download was stopped


if __name__ == "__main__":
    ROOT = os.path.abspath(sys.argv[1])
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
