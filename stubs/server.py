#!/usr/bin/env python3
"""Stand-in for the sign-in and licence server the program posts to.

Serves, under /depass/xregister/login/, basic4ppcLogin.php (password check, new token, token
check, reference search), basic4ppc.php (register, change password for the holder of the
account's login token) and update.php (current version, a setting), and /images/imgcode.png.
Accounts are kept in a JSON file; an empty one holds none. As a licence server's stand-in it
licenses no one: a right password answers "44" (unlicensed), never "77".

    python3 stubs/server.py [port] [accounts file] [version]   (defaults 8080, stubs/accounts.json, 1.70)
"""
import json
import os
import re
import secrets
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
ACCOUNTS = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, "accounts.json")
VERSION = sys.argv[3] if len(sys.argv) > 3 else "1.70"


def load():
    if not os.path.exists(ACCOUNTS) or os.path.getsize(ACCOUNTS) == 0:
        return {}
    with open(ACCOUNTS, encoding="utf-8") as f:
        return json.load(f)


def save(accounts):
    with open(ACCOUNTS, "w", encoding="utf-8") as f:
        json.dump(accounts, f, ensure_ascii=False)


def answer(body):
    """Answers a body "key&module&command args" as the program sends it."""
    parts = body.split("&", 2)
    if len(parts) < 3:
        return "0"
    module, command = parts[1].strip(), parts[2]
    accounts = load()
    if module == "update":
        return VERSION
    verb, _, rest = command.partition(" ")
    args = rest.split(",")
    if module == "register" and verb == "insert" and len(args) >= 3:
        if args[1] in accounts:
            return "用户名已存在!"
        accounts[args[1]] = {"pw": args[2], "mail": ",".join(args[3:]), "token": ""}
        save(accounts)
        return "注册成功!"
    if module == "change" and verb == "update" and len(args) == 4:
        user = accounts.get(args[1])
        if user is None or not user["token"] or user["token"] != args[2]:
            return "用户验证失败!"
        user["pw"] = args[3]
        save(accounts)
        return "密码修改成功!"
    if module != "login":
        return "0"
    if verb == "selectpw" and len(args) == 3:
        user = accounts.get(args[1])
        return "44" if user is not None and user["pw"] == args[2] else "0"
    if verb == "update" and len(args) == 2 and args[1] in accounts:
        accounts[args[1]]["token"] = secrets.token_hex(8)
        save(accounts)
        return accounts[args[1]]["token"]
    if verb == "selectuser":
        return "TTT"
    match = re.search(r"WHERE username = '((?:[^']|'')*)'", command)
    if verb == "SELECT" and match:
        user = accounts.get(match.group(1).replace("''", "'"))
        return user["token"] if user is not None else "gameover"
    return "0"


class Handler(BaseHTTPRequestHandler):
    def reply(self, data, kind):
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if self.path != "/images/imgcode.png":
            self.send_error(404)
            return
        with open(os.path.join(HERE, "..", "res", "numback.png"), "rb") as f:
            self.reply(f.read(), "image/png")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        # The program strips six characters in front of the value and four behind it, then the
        # quotes around it.
        text = '[{"r":' + json.dumps(answer(body), ensure_ascii=False) + "}]\r\n"
        self.reply(text.encode("utf-8"), "text/plain; charset=utf-8")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
