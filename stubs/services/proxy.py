#!/usr/bin/env python3
# Service stand-in: a local HTTP proxy for the fixed hosts the programs ask. It answers CONNECT by
# ending TLS itself with a certificate for the asked host, signed by a local CA made on first start
# (stubs/.cache/ca.crt), and answers every request, https or plain http, from the handler module in
# handlers/ whose HOSTS names the host. Usage: proxy.py --port N [--ready FILE]
import argparse, datetime, importlib, os, pkgutil, socketserver, ssl, sys, threading, traceback
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit, parse_qsl

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import common
import handlers

from cryptography import x509
from cryptography.hazmat.primitives import hashes, serialization
from cryptography.hazmat.primitives.asymmetric import rsa
from cryptography.x509.oid import NameOID

CA_CRT = os.path.join(common.CACHE, "ca.crt")
CA_KEY = os.path.join(common.CACHE, "ca.key")
CERTS = os.path.join(common.CACHE, "certs")
ROUTES = {}


def load_handlers():
    for info in pkgutil.iter_modules(handlers.__path__):
        module = importlib.import_module("handlers." + info.name)
        for host in getattr(module, "HOSTS", []):
            ROUTES[host] = module


def make_cert(subject_name, issuer_key=None, issuer=None, host=None):
    key = rsa.generate_private_key(public_exponent=65537, key_size=2048)
    name = x509.Name([x509.NameAttribute(NameOID.COMMON_NAME, subject_name)])
    now = datetime.datetime.now(datetime.timezone.utc)
    builder = (x509.CertificateBuilder().subject_name(name).issuer_name(issuer.subject if issuer else name)
               .public_key(key.public_key()).serial_number(x509.random_serial_number())
               .not_valid_before(now - datetime.timedelta(days=1)).not_valid_after(now + datetime.timedelta(days=825)))
    if host:
        builder = builder.add_extension(x509.SubjectAlternativeName([x509.DNSName(host)]), critical=False)
    else:
        builder = (builder.add_extension(x509.BasicConstraints(ca=True, path_length=None), critical=True)
                   .add_extension(x509.KeyUsage(True, False, False, False, False, True, True, False, False), critical=True))
    cert = builder.sign(issuer_key or key, hashes.SHA256())
    return key, cert


def save(key, cert, crt_path, key_path):
    with open(key_path, "wb") as f:
        f.write(key.private_bytes(serialization.Encoding.PEM, serialization.PrivateFormat.TraditionalOpenSSL,
                                  serialization.NoEncryption()))
    with open(crt_path, "wb") as f:
        f.write(cert.public_bytes(serialization.Encoding.PEM))


def ensure_ca():
    os.makedirs(CERTS, exist_ok=True)
    if not os.path.exists(CA_CRT):
        # A name of its own, so that a CA made in another clone and already trusted is not taken for it.
        key, cert = make_cert("FlickFetch stand-in CA " + os.urandom(4).hex())
        save(key, cert, CA_CRT, CA_KEY)
    with open(CA_KEY, "rb") as f:
        ca_key = serialization.load_pem_private_key(f.read(), None)
    with open(CA_CRT, "rb") as f:
        ca_cert = x509.load_pem_x509_certificate(f.read())
    return ca_key, ca_cert


CONTEXTS = {}
LOCK = threading.Lock()


def context_for(host):
    with LOCK:
        if host not in CONTEXTS:
            crt, key_path = os.path.join(CERTS, host + ".crt"), os.path.join(CERTS, host + ".key")
            if not os.path.exists(crt):
                key, cert = make_cert(host, CA[0], CA[1], host)
                save(key, cert, crt, key_path)
            ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
            ctx.load_cert_chain(crt, key_path)
            CONTEXTS[host] = ctx
        return CONTEXTS[host]


class Request:
    def __init__(self, method, host, target, headers, body):
        parts = urlsplit(target)
        self.method, self.host, self.headers, self.body = method, host, headers, body
        self.path = parts.path or "/"
        self.raw_query = parts.query
        self.query = dict(parse_qsl(parts.query, keep_blank_values=True))
        self.url = "https://" + host + target if target.startswith("/") else target


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tls_host = None

    def log_message(self, fmt, *args):
        if os.environ.get("STANDIN_LOG"):
            sys.stderr.write("%s %s\n" % (self.tls_host or "", fmt % args))

    def do_CONNECT(self):
        host = self.path.split(":")[0]
        self.send_response(200, "Connection established")
        self.end_headers()
        try:
            conn = context_for(host).wrap_socket(self.connection, server_side=True)
            inner = Handler.__new__(Handler)
            inner.tls_host = host
            BaseHTTPRequestHandler.__init__(inner, conn, self.client_address, self.server)
        except (ssl.SSLError, OSError):
            pass
        self.close_connection = True

    def answer(self):
        target = self.path
        host = self.tls_host or urlsplit(target).hostname or self.headers.get("Host", "").split(":")[0]
        if not target.startswith("/"):
            parts = urlsplit(target)
            target = parts.path + ("?" + parts.query if parts.query else "")
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length) if length else b""
        module = ROUTES.get(host)
        try:
            if module is None:
                status, ctype, data = 502, "text/plain", ("no stand-in for " + host).encode()
            else:
                status, ctype, data = module.handle(Request(self.command, host, target, self.headers, body))[:3]
        except Exception:
            traceback.print_exc()
            status, ctype, data = 500, "text/plain", b"stand-in error"
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    do_GET = do_POST = do_HEAD = answer


class Server(socketserver.ThreadingMixIn, HTTPServer):
    daemon_threads = True
    allow_reuse_address = True


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8899)
    parser.add_argument("--ready")
    args = parser.parse_args()
    CA = ensure_ca()
    common.ensure_media()
    load_handlers()
    server = Server(("127.0.0.1", args.port), Handler)
    if args.ready:
        with open(args.ready, "w") as f:
            f.write(str(args.port))
    server.serve_forever()
