#!/usr/bin/env python3
"""Stand-in for the vendor's licence server, which these machines cannot reach.

It listens on 127.0.0.1 at the port of the installer's LoginUrl setting
(src/t7Immersion_Installer/App.config) and refuses every request with HTTP 403,
so no login is ever granted through it.
"""
import os
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse

CONFIG = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'src', 't7Immersion_Installer', 'App.config')


def login_port():
    for setting in ET.parse(CONFIG).getroot().iter('add'):
        if setting.get('key') == 'LoginUrl':
            return urlparse(setting.get('value')).port
    raise SystemExit('LoginUrl is not set in ' + CONFIG)


class Refuse(BaseHTTPRequestHandler):
    def refuse(self):
        length = int(self.headers.get('Content-Length') or 0)
        self.rfile.read(length)
        self.send_response(403)
        self.send_header('Content-Length', '0')
        self.end_headers()

    do_GET = do_POST = refuse


if __name__ == '__main__':
    port = login_port()
    print('licence server stand-in: refusing every login on 127.0.0.1:%d' % port, flush=True)
    HTTPServer(('127.0.0.1', port), Refuse).serve_forever()
