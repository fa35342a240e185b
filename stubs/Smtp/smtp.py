#!/usr/bin/env python3
"""Stand-in for the SMTP server the expiry mail is sent through (not a mail service).

Arguments: port (0 picks a free one) and mail folder. Accepts any login and keeps each mail it gets as
an .eml file in the folder. Prints "LISTENING <port>" once it listens on 127.0.0.1.
"""
import os
import socketserver
import sys
import time


class Handler(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write(text.encode() + b"\r\n")

    def handle(self):
        self.reply("220 localhost SMTP stand-in")
        for line in self.rfile:
            verb = line[:4].upper()
            if verb == b"EHLO":
                self.reply("250-localhost\r\n250 AUTH LOGIN PLAIN")
            elif verb == b"AUTH":
                words = line.split()
                prompts = ["VXNlcm5hbWU6", "UGFzc3dvcmQ6"] if words[1].upper() == b"LOGIN" else [""]
                for prompt in prompts[len(words) - 2:]:
                    self.reply("334 " + prompt)
                    self.rfile.readline()
                self.reply("235 accepted")
            elif verb == b"DATA":
                self.reply("354 end with .")
                mail = b""
                for data in self.rfile:
                    if data in (b".\r\n", b".\n"):
                        break
                    mail += data[1:] if data.startswith(b"..") else data
                path = os.path.join(sys.argv[2], "%d.eml" % time.time_ns())
                with open(path, "wb") as f:
                    f.write(mail)
                self.reply("250 kept")
            elif verb == b"QUIT":
                self.reply("221 bye")
                return
            else:
                self.reply("250 OK")


os.makedirs(sys.argv[2], exist_ok=True)
socketserver.ThreadingTCPServer.allow_reuse_address = True
server = socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print("LISTENING", server.server_address[1], flush=True)
server.serve_forever()
