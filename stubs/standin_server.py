#!/usr/bin/env python3
"""
Stand-in for the servers the program reaches over HTTP, as one local proxy server on 127.0.0.1.
The program keeps its URLs; http_proxy (and https_proxy for the browser) point at this server,
which answers by host:
  www.google.com      the connectivity check: 200.
  updates.example     version and date texts and update zips, from the folder <state>/updates
                      (a try puts the files there); evroto_datenow.php answers today's date.
  api-server.example  check_user is the licence check and always refuses (code 103);
                      get_new_message hands out the messages queued here once each,
                      update_message and create_user are recorded.
  web.whatsapp.com    the WhatsApp Web stand-in page (whatsapp_web.html), which records what it
                      sends here. The browser asks for it over https (the domain is HSTS
                      preloaded).
CONNECT tunnels (https) to whatsapp.com, updates.example and api-server.example are answered with
TLS under the stand-in's own certificate. Each request to updates.example and api-server.example is
noted in the state's "requests" as scheme://host/path, so a try sees how it was fetched.
Requests addressed to the server itself (Host 127.0.0.1) are the control API for tries and tests:
  GET /state, POST /state (merge JSON), POST /reset (fresh state, then merge JSON).
"""
import datetime
import http.server
import json
import os
import ssl
import sys
import threading
import urllib.parse

HERE = os.path.dirname(os.path.abspath(__file__))
LOCK = threading.Lock()


def fresh_state():
    return {
        "registered": [],   # numbers WhatsApp knows
        "business": [],     # registered numbers that are business accounts
        "contacts": [],     # [{"name", "mobile"}]
        "groups": [],       # [{"name", "participants": [mobile, ...]}]
        "chats": [],        # names in the chat list, top first
        "archived": False,  # the chat list begins with the "Archived" row
        "incoming": [],     # [{"id", "from", "text", "time"}] messages customers sent; the page
                            # flags them "answered" and "reported"
        "sent": [],         # what the page sent: {"id", "kind", "to", "text", "file", ...}
        "api_queue": [],    # messages get_new_message hands out
        "api_handed": [],   # message_ids already handed out
        "api_error": None,  # when set, get_new_message answers this code instead
        "updated_ids": [],  # message_ids reported through update_message
        "users": [],        # create_user calls
        "requests": [],     # scheme://host/path of each request to updates.example and api-server.example
    }


STATE = fresh_state()


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tls_host = None
    server_version = "StandIn/1.0"

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.host(), fmt % args))

    def host(self):
        if self.tls_host:
            return self.tls_host
        return (self.headers.get("Host") or "").split(":")[0].lower() if hasattr(self, "headers") else ""

    def reply(self, code, body, ctype="text/plain; charset=utf-8"):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Cache-Control", "no-store")
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def reply_json(self, value):
        self.reply(200, json.dumps(value), "application/json; charset=utf-8")

    def body(self):
        length = int(self.headers.get("Content-Length") or 0)
        return self.rfile.read(length) if length else b""

    def form(self):
        return {k: v[0] for k, v in urllib.parse.parse_qs(self.body().decode("utf-8")).items()}

    def do_CONNECT(self):
        host = self.path.split(":")[0].lower()
        if not (host.endswith("whatsapp.com") or host in ("updates.example", "api-server.example")):
            self.send_error(502)
            return
        self.send_response(200, "Connection Established")
        self.end_headers()
        try:
            conn = self.server.tls.wrap_socket(self.connection, server_side=True)
        except (ssl.SSLError, OSError):
            self.close_connection = True
            return
        type("Tls", (Handler,), {"tls_host": host})(conn, self.client_address, self.server)
        self.close_connection = True

    def do_GET(self):
        self.route()

    def do_POST(self):
        self.route()

    def do_HEAD(self):
        self.route()

    def route(self):
        url = urllib.parse.urlsplit(self.path)
        path, query = url.path, {k: v[0] for k, v in urllib.parse.parse_qs(url.query).items()}
        host = self.host()
        if host in ("updates.example", "api-server.example"):
            with LOCK:
                STATE["requests"].append(("https://" if self.tls_host else "http://") + host + path)
        if host in ("127.0.0.1", "localhost"):
            self.control(path)
        elif host == "www.google.com":
            self.reply(200, "OK")
        elif host == "updates.example":
            self.updates(path)
        elif host == "api-server.example":
            self.api(path, query)
        elif host.endswith("whatsapp.com"):
            self.whatsapp(path)
        else:
            self.reply(502, "The stand-in does not serve " + host)

    def control(self, path):
        global STATE
        with LOCK:
            if self.command == "POST" and path == "/reset":
                STATE = fresh_state()
            if self.command == "POST" and path in ("/reset", "/state"):
                data = self.body()
                if data:
                    STATE.update(json.loads(data.decode("utf-8")))
            self.reply_json(STATE)

    def updates(self, path):
        name = os.path.basename(path)
        if name == "evroto_datenow.php":
            self.reply(200, datetime.datetime.utcnow().strftime("%Y-%m-%d %H:%M:%S"))
            return
        file = os.path.join(self.server.state_dir, "updates", name)
        if not name or not os.path.isfile(file):
            self.reply(404, "Not found")
            return
        with open(file, "rb") as f:
            self.reply(200, f.read(), "application/octet-stream")

    def api(self, path, query):
        name = path.rstrip("/").split("/")[-1]
        if name == "check_user":
            self.reply(200, "103")
        elif name == "get_new_message":
            with LOCK:
                if STATE["api_error"]:
                    self.reply(200, STATE["api_error"])
                    return
                new = [m for m in STATE["api_queue"] if str(m.get("message_id")) not in STATE["api_handed"]]
                STATE["api_handed"] += [str(m.get("message_id")) for m in new]
            self.reply_json(new)
        elif name == "update_message":
            form = self.form()
            with LOCK:
                STATE["updated_ids"].append(form.get("message_id"))
            self.reply(200, "100")
        elif name == "create_user":
            form = self.form()
            with LOCK:
                STATE["users"].append(form)
            self.reply(200, "100")
        elif path.startswith("/files/"):
            self.updates(path)
        else:
            self.reply(404, "Not found")

    def whatsapp(self, path):
        if path == "/__standin/state":
            with LOCK:
                self.reply_json(STATE)
        elif path == "/__standin/sent" and self.command == "POST":
            record = json.loads(self.body().decode("utf-8"))
            with LOCK:
                record["id"] = "true_%s@c.us_%d" % (record.get("to", ""), len(STATE["sent"]) + 1)
                record["time"] = datetime.datetime.now().isoformat()
                STATE["sent"].append(record)
            self.reply_json(record)
        elif path == "/__standin/flag" and self.command == "POST":
            record = json.loads(self.body().decode("utf-8"))
            with LOCK:
                for m in STATE["incoming"]:
                    if m.get("id") == record.get("id"):
                        m[record.get("flag")] = True
            self.reply_json(record)
        elif path == "/favicon.ico":
            self.reply(404, "")
        else:
            with open(os.path.join(HERE, "whatsapp_web.html"), "rb") as f:
                self.reply(200, f.read(), "text/html; charset=utf-8")


def main():
    port = int(sys.argv[1])
    state_dir = sys.argv[2]
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.daemon_threads = True
    server.state_dir = state_dir
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(os.path.join(state_dir, "site.pem"), os.path.join(state_dir, "site.key"))
    server.serve_forever()


if __name__ == "__main__":
    main()
