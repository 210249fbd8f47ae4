"""Stand-in for the shop's back-office server (the real one can't be had).

One small HTTP server on 127.0.0.1 for the point-of-sale program and its tests. It keeps its
own in-memory state, loaded from seed.json at start, and does the work of each call on it.

Run:  python3 stubs/BackOfficeServer/server.py [--port 18650] [--plugins-dir DIR]
                                              [--seed FILE] [--app-version 1.0.0.0]
  --port         port on 127.0.0.1 (default 18650; 0 = any free port, the start line names it)
  --plugins-dir  folder holding <Name>/<file> of the plug-in files (default: none; a seeded
                 plug-in's DLL then comes from the plug-ins' build output, <repo>/*/bin/Debug/)
  --seed         seed data file (default: seed.json beside this file)
  --app-version  version /api/update/version reports (default 1.0.0.0)
  --exit-with-stdin  stop when standard input closes (used by the tests)
Prints one "listening on ..." line at start and nothing per request.

Protocol:
  POST /api/<area>/<action>, body application/x-www-form-urlencoded (UTF-8).
  Keyed calls carry key, timestamp and sign = lower-case hex MD5 of UTF-8 (key + timestamp +
  secretkey); key must be a shop key in the seed and sign must match that shop's secretkey,
  else the reply is {"status":0,"info":"Key/加密Key无效","data":null}.
  Reply: JSON {"status": int (1 = ok), "info": string, "data": any or null}.
  GET /plugins/<Name>/<file> serves <plugins-dir>/<Name>/<file>; a missing .png of a seeded
  plug-in is answered with a generated 32x32 plain PNG; anything else missing is 404.
  /test/<area>/<action> (POST form or GET query) reaches an area's test-only calls.

Areas (areas/<area>.py, loaded by file name as module areas.<area>): each module has ROUTES =
{"action": handler}, optionally KEYED = {"action", ...} (calls that need the sign check),
TEST_ROUTES (the /test/ calls) and load(state), called once at start to add its seed data. handler(state, params) returns (status, info, data); params is a dict of the
form fields (first value of each); state is the shared dict (seed data plus runtime lists).
Handlers run one at a time under a lock.
  shop    info (keyed)                      ShopConfig of the calling shop
  user    login (keyed)                     staff login: username, password (MD5 hex)
  other   setupnum, behavior, online, outonline, feedback, gettime (no keys)
  plugin  list (no keys)                    plug-in models
  update  version (no keys)                 {"version": --app-version}
  cardcoupons, scanner, member, onlineorder, order: see each file's docstring (keyed calls)
  order   pay, repay, status, cancel, refund, detail, list (keyed)   QR pay orders (areas/order.py);
          test call markpaid marks an order paid
"""
import argparse
import glob
import hashlib
import importlib.util
import json
import os
import struct
import sys
import threading
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

sys.dont_write_bytecode = True
HERE = os.path.dirname(os.path.abspath(__file__))
INVALID_KEY = (0, "Key/加密Key无效", None)


def load_areas():
    """Loads areas/*.py; returns {area: module}."""
    areas = {}
    for path in sorted(glob.glob(os.path.join(HERE, "areas", "*.py"))):
        name = os.path.splitext(os.path.basename(path))[0]
        if name.startswith("_"):
            continue
        spec = importlib.util.spec_from_file_location("areas." + name, path)
        module = importlib.util.module_from_spec(spec)
        sys.modules[spec.name] = module
        spec.loader.exec_module(module)
        areas[name] = module
    return areas


def md5_hex(text):
    return hashlib.md5(text.encode("utf-8")).hexdigest()


def check_sign(state, params):
    """True when key is a seeded shop key and sign = md5(key + timestamp + secretkey)."""
    shop = state["shops"].get(params.get("key", ""))
    if shop is None:
        return False
    return params.get("sign", "").lower() == md5_hex(params["key"] + params.get("timestamp", "") + shop["secretkey"])


def blank_png(rgb, size=32):
    """Bytes of a size x size PNG in one plain colour."""
    def chunk(kind, body):
        return struct.pack(">I", len(body)) + kind + body + struct.pack(">I", zlib.crc32(kind + body) & 0xFFFFFFFF)
    rows = (b"\x00" + bytes(rgb) * size) * size
    return (b"\x89PNG\r\n\x1a\n"
            + chunk(b"IHDR", struct.pack(">IIBBBBB", size, size, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows))
            + chunk(b"IEND", b""))


class Handler(BaseHTTPRequestHandler):
    server_version = "BackOfficeStub/1.0"

    def log_message(self, *args):
        pass

    def reply(self, code, body, content_type):
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def reply_json(self, status, info, data, code=200):
        body = json.dumps({"status": status, "info": info, "data": data}, ensure_ascii=False).encode("utf-8")
        self.reply(code, body, "application/json; charset=utf-8")

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8") if length else ""
        self.dispatch(urlsplit(self.path).path, body)

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path.startswith("/plugins/"):
            self.serve_plugin_file(url.path)
        elif url.path.startswith("/test/"):
            self.dispatch(url.path, url.query)
        else:
            self.reply_json(0, "未知接口", None, 404)

    def dispatch(self, path, form):
        params = {k: v[0] for k, v in parse_qs(form, keep_blank_values=True).items()}
        parts = path.strip("/").split("/")
        if len(parts) != 3 or parts[0] not in ("api", "test"):
            return self.reply_json(0, "未知接口", None, 404)
        kind, area, action = parts
        module = self.server.areas.get(area)
        routes = getattr(module, "ROUTES" if kind == "api" else "TEST_ROUTES", {}) if module else {}
        handler = routes.get(action)
        if handler is None:
            return self.reply_json(0, "未知接口", None, 404)
        state = self.server.state
        try:
            with self.server.lock:
                if kind == "api" and action in getattr(module, "KEYED", ()) and not check_sign(state, params):
                    result = INVALID_KEY
                else:
                    result = handler(state, params)
        except Exception as e:
            return self.reply_json(0, "服务器错误: %s" % e, None, 500)
        self.reply_json(*result)

    def serve_plugin_file(self, path):
        parts = [unquote(p) for p in path.split("/")[2:]]
        if len(parts) != 2 or any(p in ("", ".", "..") or "/" in p or "\\" in p for p in parts):
            return self.reply(404, b"not found", "text/plain")
        name, file_name = parts
        if self.server.plugins_dir:
            root = os.path.realpath(self.server.plugins_dir)
            full = os.path.realpath(os.path.join(root, name, file_name))
            if not full.startswith(root + os.sep):
                return self.reply(404, b"not found", "text/plain")
        else:
            built = [p["assymbolname"] for p in self.server.state["plugins"] if p["name"] == name]
            found = glob.glob(os.path.join(HERE, "..", "..", "*", "bin", "Debug", file_name)) if file_name in built else []
            full = found[0] if found else ""
        if os.path.isfile(full):
            with open(full, "rb") as f:
                data = f.read()
            ctype = "image/png" if file_name.lower().endswith(".png") else "application/octet-stream"
            return self.reply(200, data, ctype)
        if file_name.lower().endswith(".png") and any(p["name"] == name for p in self.server.state["plugins"]):
            rgb = (0x2D, 0x8C, 0xF0) if "active" in file_name else (0x99, 0x99, 0x99)
            return self.reply(200, blank_png(rgb), "image/png")
        self.reply(404, b"not found", "text/plain")


def main():
    parser = argparse.ArgumentParser(description="Back-office server stand-in")
    parser.add_argument("--port", type=int, default=18650)
    parser.add_argument("--plugins-dir", default=None)
    parser.add_argument("--seed", default=os.path.join(HERE, "seed.json"))
    parser.add_argument("--app-version", default="1.0.0.0")
    parser.add_argument("--exit-with-stdin", action="store_true",
                        help="stop when standard input closes (the tests' process ended)")
    args = parser.parse_args()

    with open(args.seed, encoding="utf-8") as f:
        seed = json.load(f)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    port = server.server_address[1]
    state = dict(seed)
    state["shops"] = {s["key"]: s for s in seed["shops"]}
    state["app_version"] = args.app_version
    state["base_url"] = "http://127.0.0.1:%d" % port
    server.state = state
    server.areas = load_areas()
    for module in server.areas.values():
        getattr(module, "load", lambda state: None)(state)
    server.lock = threading.Lock()
    server.plugins_dir = args.plugins_dir
    print("BackOfficeServer listening on http://127.0.0.1:%d" % port, flush=True)
    if args.exit_with_stdin:
        threading.Thread(target=lambda: (sys.stdin.read(), server.shutdown()), daemon=True).start()
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.server_close()


if __name__ == "__main__":
    main()
