#!/usr/bin/env python3
"""Stand-in for the vendor's membership, sign-in and billing web service (www.vendor.example,
www.service.example and the avatar hosts), which cannot be had here. The program reaches it as
its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so each request arrives with its full address
and is answered from the path. Nobody is a member until a test's own call marks a user paid:
    POST /test/paid?uid=U[&date=YYYY-MM-DD]     member until that date (a year from today)
    POST /test/expire?uid=U&date=YYYY-MM-DD     the expiry notice answers that date
    GET  /test/logins                           the login records received, one per line
Usage: vendor-server.py [PORT]   (0 or none: a free port); prints "listening on PORT" first.
"""
import datetime
import http.server
import json
import struct
import sys
import urllib.parse
import zlib

paid = {}
expire = {}
logins = []


def blank_png():
    def chunk(kind, data):
        return struct.pack('>I', len(data)) + kind + data + struct.pack('>I', zlib.crc32(kind + data))
    ihdr = struct.pack('>IIBBBBB', 1, 1, 8, 6, 0, 0, 0)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', ihdr)
            + chunk(b'IDAT', zlib.compress(b'\x00\xff\xff\xff\x00')) + chunk(b'IEND', b''))


class Handler(http.server.BaseHTTPRequestHandler):
    def answer(self, body, kind='text/plain; charset=utf-8'):
        data = body.encode('utf-8') if isinstance(body, str) else body
        self.send_response(200)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def request_parts(self):
        url = urllib.parse.urlsplit(self.path)
        query = {k: v[0] for k, v in urllib.parse.parse_qs(url.query).items()}
        return url.path.lower(), query

    def do_GET(self):
        path, q = self.request_parts()
        uid = q.get('uid', '')
        if path.endswith('/getuser.ashx'):
            self.answer('lanronor_success' if uid in paid else 'lanronor_fail')
        elif path.endswith('/getuserdate.ashx'):
            self.answer(paid.get(uid, 'lanronor_null'))
        elif path.endswith('/getexpiredate.ashx'):
            self.answer(expire.get(uid, 'lanronor_null'))
        elif path.endswith('/getproducturl.ashx'):
            ptype = q.get('ptype', '')
            self.answer('http://www.vendor.example/download/setup%s.exe' % ptype if ptype in ('1', '3') else 'lanronor_null')
        elif path.endswith('/refreshtoken.ashx'):
            token = q.get('refresh_token', '')
            self.answer('access-' + format(zlib.crc32(token.encode()), 'x') if token else '')
        elif path.endswith('/userinfo.ashx'):
            openid = q.get('openid', '')
            self.answer(json.dumps({'openid': openid, 'nickname': '用户' + openid[-4:],
                                    'headimgurl': 'http://www.vendor.example/avatar/%s.png' % openid},
                                   ensure_ascii=False), 'application/json; charset=utf-8')
        elif path == '/test/logins':
            self.answer(''.join(line + '\n' for line in logins))
        else:
            self.answer(blank_png(), 'image/png')

    def do_POST(self):
        path, q = self.request_parts()
        length = int(self.headers.get('Content-Length') or 0)
        form = {k: v[0] for k, v in urllib.parse.parse_qs(self.rfile.read(length).decode('utf-8')).items()}
        if path.endswith('/requestqq.ashx'):
            logins.append('uid=%s type=%s nickname=%s by=%s' % (form.get('uid', ''), form.get('type', ''),
                                                               form.get('nickname', ''), form.get('by', '')))
            self.answer('ok')
        elif path == '/test/paid':
            year = datetime.date.today() + datetime.timedelta(days=365)
            paid[q.get('uid', '')] = q.get('date', year.isoformat())
            self.answer('ok')
        elif path == '/test/expire':
            expire[q.get('uid', '')] = q.get('date', '')
            self.answer('ok')
        else:
            self.send_error(404)

    def log_message(self, fmt, *args):
        sys.stderr.write('vendor-server: %s\n' % (fmt % args))


server = http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
print('listening on %d' % server.server_address[1], flush=True)
server.serve_forever()
