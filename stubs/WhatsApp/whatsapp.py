#!/usr/bin/env python3
"""Stand-in for the WhatsApp sending API that module.getresponse calls (not a messaging service).

Arguments: port (0 picks a free one) and log file. Every request's query (mobile, msg, ...) is appended
to the log as one JSON line and answered 200. Prints "LISTENING <port>" once it listens on 127.0.0.1.
"""
import http.server
import json
import sys
import urllib.parse


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        query = urllib.parse.parse_qs(urllib.parse.urlsplit(self.path).query, keep_blank_values=True)
        with open(sys.argv[2], "a", encoding="utf-8") as log:
            log.write(json.dumps({k: v[0] for k, v in query.items()}, ensure_ascii=False) + "\n")
        self.send_response(200)
        self.send_header("Content-Length", "2")
        self.end_headers()
        self.wfile.write(b"OK")

    do_POST = do_GET

    def log_message(self, *args):
        pass


server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print("LISTENING", server.server_address[1], flush=True)
server.serve_forever()
