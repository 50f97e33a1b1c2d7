#!/usr/bin/env python3
"""Stand-in for the WhatsApp HTTP gateway at Configs.baseURl, for tests and tries on this machine.

  python3 stubs/whatsapp_gateway.py PORT APIKEY [CONNECTED_INSTANCE ...]

Listens on 127.0.0.1:PORT. Every request needs the header `apikey: APIKEY` (else 401).
  POST /message/sendText/{instance}  JSON {"number", "options": {"delay"}, "textMessage": {"text"}};
                                     kept and answered with JSON; 400 when the body is not JSON
  GET  /instance/connectionState/{instance}  {"instance": ..., "state": "open" | "close"}
  GET  /mensagens                    the kept messages: [{"instance", "number", "text"}, ...]
"""
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

porta, chave, conectadas = int(sys.argv[1]), sys.argv[2], set(sys.argv[3:])
mensagens, trava = [], threading.Lock()


class Gateway(BaseHTTPRequestHandler):
    def responde(self, status, corpo):
        dados = json.dumps(corpo).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(dados)))
        self.end_headers()
        self.wfile.write(dados)

    def autorizado(self):
        if self.headers.get("apikey") == chave:
            return True
        self.responde(401, {"error": "Unauthorized"})
        return False

    def do_GET(self):
        if not self.autorizado():
            return
        partes = self.path.strip("/").split("/")
        if partes[:2] == ["instance", "connectionState"] and len(partes) == 3:
            estado = "open" if partes[2] in conectadas else "close"
            self.responde(200, {"instance": partes[2], "state": estado})
        elif partes == ["mensagens"]:
            with trava:
                self.responde(200, list(mensagens))
        else:
            self.responde(404, {"error": "Not Found"})

    def do_POST(self):
        if not self.autorizado():
            return
        partes = self.path.strip("/").split("/")
        if partes[:2] != ["message", "sendText"] or len(partes) != 3:
            self.responde(404, {"error": "Not Found"})
            return
        corpo = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            pedido = json.loads(corpo.decode("utf-8"))
            mensagem = {"instance": partes[2], "number": pedido["number"], "text": pedido["textMessage"]["text"]}
        except (ValueError, KeyError, TypeError) as erro:
            self.responde(400, {"error": "Bad Request", "message": str(erro)})
            return
        with trava:
            mensagens.append(mensagem)
            numero = len(mensagens)
        self.responde(201, {"key": {"remoteJid": mensagem["number"] + "@s.whatsapp.net", "id": str(numero)},
                            "status": "PENDING"})

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", porta), Gateway).serve_forever()
