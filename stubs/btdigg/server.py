#!/usr/bin/env python3
"""Stand-in for the torrent search site btdigg.org, which can't be reached from here.

An HTTP server on 127.0.0.1, port given on the command line, that the program reaches through the
http_proxy setting. For /search?q=...&p=... it lists the entries of catalogue.tsv beside it whose
name holds every word of q (case-insensitive), five to a page, in the markup Form1.Search_Click reads.
"""
import html
import os
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, HTTPServer

PAGE_SIZE = 5

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "catalogue.tsv"), encoding="utf-8") as f:
    CATALOGUE = [line.rstrip("\n").split("\t") for line in f if line.strip() and not line.startswith("#")]


def size_text(size):
    size = float(size)
    for unit in ("B", "KB", "MB", "GB"):
        if size < 1024 or unit == "GB":
            return "%.1f&nbsp;%s" % (size, unit)
        size /= 1024


def days_text(days):
    return "%s&nbsp;days&nbsp;ago" % days


def result(name, info_hash, size, files, downloads, added, seen):
    attrs = (("Size:", size_text(size)), ("Files:", files), ("Downloads:", downloads),
             ("Added:", days_text(added)), ("Last&nbsp;seen:", days_text(seen)))
    return ('<table class="torrent_name_tbl"><tr><td class="torrent_name"><a href="/%s">%s</a></td></tr></table>'
            '<table class="torrent_name_tbl"><tr><td class="ttth"><a href="magnet:?xt=urn:btih:%s" title="magnet">[magnet]</a></td>'
            '<td class="ttth"><a href="http://btdigg.org/download/%s" target="_blank" title="download">[download]</a></td><td>'
            % (info_hash, html.escape(name), info_hash, info_hash)
            + "</td><td>".join('<span class="attr_name">%s</span><span class="attr_val">%s</span>' % a for a in attrs)
            + "</td></tr></table>")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        if url.path != "/search":
            self.send_error(404)
            return
        query = urllib.parse.parse_qs(url.query)
        q = query.get("q", [""])[0]
        page = int(query.get("p", ["0"])[0])
        words = q.lower().split()
        found = [entry for entry in CATALOGUE if words and all(w in entry[0].lower() for w in words)]
        results = "".join(result(*entry) for entry in found[page * PAGE_SIZE:(page + 1) * PAGE_SIZE])
        body = ("<html><head><title>%s</title></head><body>%s</body></html>" % (html.escape(q), results)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
