# A stand-in for SQL Server, not SQL Server: on 127.0.0.1:1433 it answers only what System.Data.SqlClient
# sends for 003_Net20DataTable, lets any login in, and reads `Select <columns> From <table>` from stubs/<table>.csv.
import csv, os, re, socketserver, struct


def b_varchar(text):
    return bytes([len(text)]) + text.encode('utf-16-le')


def done(status, count):
    return b'\xfd' + struct.pack('<HHQ', status, 0, count)


def nvarchar(value):
    data = value.encode('utf-16-le')
    return struct.pack('<H', len(data)) + data if value else b'\xff\xff'


def column(values):
    """TYPE_INFO and value writer of a column: int, float or nvarchar, by what its values are."""
    for kind, info, size, code in ((int, b'\x26', 4, '<i'), (float, b'\x6d', 8, '<d')):
        try:
            [kind(value) for value in values if value]
        except ValueError:
            continue
        return info + bytes([size]), lambda value: bytes([size]) + struct.pack(code, kind(value)) if value else b'\x00'
    return b'\xe7\x40\x1f\x09\x04\xd0\x00\x34', nvarchar


def select(sql):
    columns, table = re.match(r'\s*select\s+(.+?)\s+from\s+(\S+)', sql, re.I | re.S).groups()
    with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), table + '.csv'), newline='', encoding='utf-8') as f:
        header, *rows = csv.reader(f)
    names = [name.lower() for name in header]
    indexes = [names.index(name.strip().lower()) for name in columns.split(',')]
    kinds = [column([row[i] for row in rows]) for i in indexes]
    reply = b'\x81' + struct.pack('<H', len(indexes))
    for i, (info, _) in zip(indexes, kinds):
        reply += struct.pack('<IH', 0, 1) + info + b_varchar(header[i])
    for row in rows:
        reply += b'\xd1' + b''.join(write(row[i]) for i, (_, write) in zip(indexes, kinds))
    return reply + done(0x10, len(rows))


class Connection(socketserver.BaseRequestHandler):
    def handle(self):
        stream = self.request.makefile('rb')
        while True:
            message, status = b'', 0
            while not status & 1:
                header = stream.read(8)
                if len(header) < 8:
                    return
                kind, status, length = struct.unpack('>BBH', header[:4])
                message += stream.read(length - 8)
            if kind == 0x12:  # PRELOGIN: VERSION 16.0, ENCRYPTION not supported
                self.send(b'\x00\x00\x0b\x00\x06\x01\x00\x11\x00\x01\xff\x10\x00\x00\x00\x00\x00\x02')
            elif kind == 0x10:  # LOGIN7
                ack = b'\x01\x74\x00\x00\x04' + b_varchar('sql_server.py') + b'\x10\x00\x00\x00'
                self.send(b'\xad' + struct.pack('<H', len(ack)) + ack + done(0, 0))
            elif kind == 0x01:  # SQL batch, after its ALL_HEADERS
                self.send(select(message[struct.unpack('<I', message[:4])[0]:].decode('utf-16-le')))

    def send(self, data):
        for start in range(0, len(data), 4088):
            part = data[start:start + 4088]
            last = start + 4088 >= len(data)
            self.request.sendall(struct.pack('>BBHHBB', 4, last, len(part) + 8, 0, start // 4088 % 256 + 1, 0) + part)


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Connection).serve_forever()
