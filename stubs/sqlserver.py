# SQL Server stand-in: TDS on 127.0.0.1:1433, rows kept in the SQLite file given.
import socketserver, sqlite3, struct, sys

db = sqlite3.connect(sys.argv[1], check_same_thread=False, isolation_level=None)

def execute(rpc):
    i = struct.unpack_from('<I', rpc)[0] + 6
    params = []
    while i < len(rpc):
        n = rpc[i] * 2 + 1
        start = i + n + 11
        end = start + struct.unpack_from('<H', rpc, start - 2)[0]
        params.append((rpc[i + 3:i + n].decode('utf-16le'), rpc[start:end].decode('utf-16le')))
        i = end
    return db.execute(params[0][1], dict(params[2:])).rowcount

class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        data = b''
        while len(head := self.rfile.read(8)) == 8:
            kind, status, size = struct.unpack('>BBH', head[:4])
            data += self.rfile.read(size - 8)
            if not status & 1:
                continue
            if kind == 0x12:
                body = bytes.fromhex('00000b0006 0100110001 ff 000000000000 02')
            elif kind == 0x10:
                body = bytes.fromhex('ad0a00 01 74000004 00 00000000 e30800 07 05 0904d00034 00 fd') + bytes(12)
            else:
                body = b'\xFE' + struct.pack('<HHQ', 0x10, 0, execute(data))
            self.wfile.write(struct.pack('>BBH4x', 4, 1, len(body) + 8) + body)
            data = b''

socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Handler).serve_forever()
