# Stand-in for the gone api.openkeyval.org, reached as an HTTP proxy.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote_plus

store = {}

class Handler(BaseHTTPRequestHandler):
  def do_GET(self):
    value = store.get(self.path.split("/")[-1])
    if value is None:
      return self.send_error(404)
    self.send_response(200)
    self.end_headers()
    self.wfile.write(value.encode())

  def do_POST(self):
    body = self.rfile.read(int(self.headers["Content-Length"])).decode()
    store[self.path.split("/")[-1]] = unquote_plus(body[len("data="):])
    self.send_response(200)
    self.end_headers()

HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
