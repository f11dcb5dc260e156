#!/usr/bin/env python3
# Stand-in for SQL Server and its Browser service, for this project's tests and tries only.
# It speaks just enough TDS for System.Data.SqlClient to log in, checks the login and the
# database against its command line, and answers the Browser's question for its instance.
import argparse, socketserver, struct, sys, threading

p = argparse.ArgumentParser(description='SQL Server stand-in')
p.add_argument('--port', type=int, default=1433)
p.add_argument('--instance', default='JTLWAWI')
p.add_argument('--login', default='sa')
p.add_argument('--password', required=True)
p.add_argument('--databases', nargs='+', default=['eazybusiness'])
args = p.parse_args()


def b_varchar(text):
    return bytes([len(text)]) + text.encode('utf-16-le')


def token(kind, body):
    return bytes([kind]) + struct.pack('<H', len(body)) + body


def done(status):
    return b'\xfd' + struct.pack('<HHQ', status, 0, 0)


def error(number, message):
    body = struct.pack('<iBB', number, 1, 14) + struct.pack('<H', len(message)) + message.encode('utf-16-le')
    return token(0xAA, body + b_varchar('STANDIN') + b_varchar('') + struct.pack('<i', 1)) + done(2)


def login(data):
    def field(at):
        offset, length = struct.unpack_from('<HH', data, at)
        return data[offset:offset + 2 * length]
    user = field(40).decode('utf-16-le')
    password = bytes(((b ^ 0xA5) >> 4 | (b ^ 0xA5) << 4) & 0xFF for b in field(44)).decode('utf-16-le')
    database = field(68).decode('utf-16-le') or args.databases[0]
    if user != args.login or password != args.password:
        return error(18456, "Login failed for user '%s'." % user)
    if database not in args.databases:
        return error(4060, 'Cannot open database "%s" requested by the login. The login failed.' % database)
    return (token(0xE3, b'\x01' + b_varchar(database) + b_varchar('master'))
            + token(0xAD, b'\x01\x74\x00\x00\x04' + b_varchar('Stand-in SQL Server') + b'\x0f\x00\x07\xd0')
            + done(0))


class Tds(socketserver.BaseRequestHandler):
    def receive(self, size):
        data = b''
        while len(data) < size:
            chunk = self.request.recv(size - len(data))
            if not chunk:
                raise EOFError
            data += chunk
        return data

    def handle(self):
        try:
            while True:
                kind, status, length = struct.unpack('>BBH', self.receive(8)[:4])
                data = self.receive(length - 8)
                while not status & 1:
                    status, length = struct.unpack('>xBH', self.receive(8)[:4])
                    data += self.receive(length - 8)
                if kind == 0x12:
                    answer = struct.pack('>BHHBHHBHHBHHB', 0, 21, 6, 1, 27, 1, 2, 28, 1, 4, 29, 1, 0xFF)
                    answer += b'\x0f\x00\x07\xd0\x00\x00' + b'\x02\x00\x00'
                elif kind == 0x10:
                    answer = login(data)
                else:
                    answer = done(0)
                self.request.sendall(struct.pack('>BBHHBB', 4, 1, len(answer) + 8, 0, 1, 0) + answer)
        except (EOFError, ConnectionError):
            pass


class Browser(socketserver.BaseRequestHandler):
    def handle(self):
        question, sock = self.request
        if question[:1] == b'\x04' and question[1:].rstrip(b'\x00').decode('ascii').upper() == args.instance.upper():
            text = 'ServerName;localhost;InstanceName;%s;IsClustered;No;Version;15.0.2000.5;tcp;%d;;' % (args.instance, args.port)
            sock.sendto(b'\x05' + struct.pack('<H', len(text)) + text.encode('ascii'), self.client_address)


socketserver.ThreadingTCPServer.allow_reuse_address = True
server = socketserver.ThreadingTCPServer(('127.0.0.1', args.port), Tds)
server.daemon_threads = True
try:
    threading.Thread(target=socketserver.UDPServer(('127.0.0.1', 1434), Browser).serve_forever, daemon=True).start()
except OSError as e:
    print('Browser service not started: %s' % e, file=sys.stderr)
print('listening on port %d' % args.port, flush=True)
server.serve_forever()
