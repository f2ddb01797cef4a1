#!/usr/bin/env python3
"""SQL Server stand-in for WRLJOB's tests and start command; it is not SQL Server.

It speaks the part of the TDS protocol that Mono's System.Data.SqlClient uses (pre-login without
encryption, login, SQL batches, stored-procedure calls, sp_executesql, begin/commit/rollback) on
127.0.0.1, and does the work in a fresh sqlite3 database. It runs the schema file first, holding each
"create procedure" as its name and body (a call's parameters bind to the body's @names), then the data
files, in go-separated batches.

    python3 stubs/sqlserver.py PORT SCHEMA.sql [DATA.sql ...]
"""
import os
import re
import socketserver
import sqlite3
import struct
import sys
import tempfile

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
PROCEDURES = {}  # lower-case name -> body
DATABASE = os.path.join(tempfile.mkdtemp(prefix="wrljob-db-"), "WRLJOB.sqlite")


class SqlError(Exception):
    def __init__(self, message, number=50000):
        super().__init__(message)
        self.number = number


def batches(text):
    return [b for b in re.split(r"^\s*go\s*$", text, flags=re.I | re.M) if b.strip()]


def statements(sql):
    """Splits a batch on the semicolons outside quotes, leaving out -- comments."""
    parts = [""]
    for token in re.findall(r"'[^']*'|--[^\n]*|;|[^';-]+|-", sql):
        if token == ";":
            parts.append("")
        elif not token.startswith("--"):
            parts[-1] += token
    return [p.strip() for p in parts if p.strip()]


def load(con, path):
    with open(path, encoding="utf-8") as f:
        for batch in batches(f.read()):
            m = re.match(r"\s*create\s+proc(?:edure)?\s+(?:dbo\.)?(\w+)\s*(.*?)\bas\b(.*)", batch, re.I | re.S)
            if m:
                PROCEDURES[m.group(1).lower()] = m.group(3)
            else:
                for statement in statements(batch):
                    con.execute(statement)


# ---- reading requests ----

class Reader:
    def __init__(self, data):
        self.data, self.pos = data, 0

    def take(self, n):
        chunk = self.data[self.pos:self.pos + n]
        self.pos += n
        return chunk

    def unpack(self, fmt):
        return struct.unpack("<" + fmt, self.take(struct.calcsize("<" + fmt)))[0]

    def b_varchar(self):
        return self.take(2 * self.unpack("B")).decode("utf-16-le")

    def skip_all_headers(self):
        self.take(self.unpack("I") - 4)

    def plp(self):
        if self.unpack("Q") == 0xFFFFFFFFFFFFFFFF:
            return None
        data = b""
        while True:
            n = self.unpack("I")
            if n == 0:
                return data
            data += self.take(n)

    def value(self):
        """Reads a parameter's TYPE_INFO and value."""
        kind = self.unpack("B")
        if kind in (0x26, 0x68):  # INTN, BITN
            self.take(1)
            n = self.unpack("B")
            return int.from_bytes(self.take(n), "little", signed=True) if n else None
        if kind in (0xA7, 0xAF, 0xE7, 0xEF):  # VARCHAR, CHAR, NVARCHAR, NCHAR
            encoding = "cp1252" if kind in (0xA7, 0xAF) else "utf-16-le"
            maxlen = self.unpack("H")
            self.take(5)
            if maxlen == 0xFFFF:
                data = self.plp()
            else:
                n = self.unpack("H")
                data = None if n == 0xFFFF else self.take(n)
            return None if data is None else data.decode(encoding)
        if kind == 0x63:  # NTEXT
            self.take(4 + 5)
            n = self.unpack("i")
            return None if n < 0 else self.take(n).decode("utf-16-le")
        raise SqlError("The stand-in does not take parameters of type 0x%02X." % kind)


# ---- writing replies ----

def done(token, status, command, count):
    return struct.pack("<BHHQ", token, status, command, count)


def error_token(message, number):
    text = message.encode("utf-16-le")
    server = "WRLJOB".encode("utf-16-le")
    body = struct.pack("<iBBH", number, 1, 16, len(message)) + text + bytes([len("WRLJOB")]) + server + b"\x00" + struct.pack("<i", 1)
    return struct.pack("<BH", 0xAA, len(body)) + body


def column_kind(values):
    present = [v for v in values if v is not None]
    if present and all(isinstance(v, int) for v in present):
        return "int4" if all(-2 ** 31 <= v < 2 ** 31 for v in present) else "int8"
    if present and all(isinstance(v, (int, float)) for v in present):
        return "float"
    return "text"


def result_set(cursor):
    rows = cursor.fetchall()
    kinds = [column_kind([row[i] for row in rows]) for i in range(len(cursor.description))]
    out = struct.pack("<BH", 0x81, len(kinds))
    for (name, *_), kind in zip(cursor.description, kinds):
        info = {"int4": b"\x26\x04", "int8": b"\x26\x08", "float": b"\x6D\x08"}.get(kind, b"\xE7\x40\x1F" + COLLATION)
        out += b"\x00\x00\x00\x00\x01\x00" + info + bytes([len(name)]) + name.encode("utf-16-le")
    for row in rows:
        out += b"\xD1"
        for value, kind in zip(row, kinds):
            if value is None:
                out += b"\xFF\xFF" if kind == "text" else b"\x00"
            elif kind == "int4":
                out += struct.pack("<Bi", 4, value)
            elif kind == "int8":
                out += struct.pack("<Bq", 8, value)
            elif kind == "float":
                out += struct.pack("<Bd", 8, value)
            else:
                text = str(value).encode("utf-16-le")
                out += struct.pack("<H", len(text)) + text
    return out, len(rows)


class Session(socketserver.BaseRequestHandler):
    def setup(self):
        self.con = sqlite3.connect(DATABASE, timeout=10, isolation_level=None)
        self.packet_size = 4096
        self.transaction = 0

    def finish(self):
        self.con.close()

    def handle(self):
        while True:
            kind, first_status, data = self.receive()
            if kind is None:
                return
            if first_status & 0x08 and self.con.in_transaction:
                self.con.execute("rollback")
            if kind == 0x12:
                self.send(struct.pack(">BHHBHHB", 0, 11, 6, 1, 17, 1, 0xFF) + bytes([16, 0, 0, 0, 0, 0]) + b"\x02")
            elif kind == 0x10:
                self.login(data)
            elif kind == 0x06:
                self.send(done(0xFD, 0x20, 0, 0))
            else:
                try:
                    self.send({0x01: self.batch, 0x03: self.rpc, 0x0E: self.transaction_request}[kind](Reader(data)))
                except (SqlError, sqlite3.Error) as e:
                    last = 0xFE if kind == 0x03 else 0xFD
                    self.send(error_token(str(e), getattr(e, "number", 50000)) + done(last, 0x02, 0, 0))

    def receive(self):
        data, kind, first_status = b"", None, 0
        while True:
            header = self.read(8)
            if header is None:
                return None, 0, b""
            packet_kind, status, length = struct.unpack(">BBH", header[:4])
            if kind is None:
                kind, first_status = packet_kind, status
            data += self.read(length - 8) or b""
            if status & 0x01:
                return kind, first_status, data

    def read(self, n):
        data = b""
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, payload):
        size = self.packet_size - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        for number, chunk in enumerate(chunks, 1):
            last = number == len(chunks)
            self.request.sendall(struct.pack(">BBHHBB", 0x04, 1 if last else 0, len(chunk) + 8, 51, number % 256, 0) + chunk)

    def login(self, data):
        self.packet_size = struct.unpack("<I", data[8:12])[0] or 4096
        name = "WRLJOB".encode("utf-16-le")
        ack = b"\x01\x74\x00\x00\x04" + bytes([len("WRLJOB")]) + name + b"\x10\x00\x00\x00"
        self.send(b"\xE3\x08\x00\x07\x05" + COLLATION + b"\x00"
                  + struct.pack("<BH", 0xAD, len(ack)) + ack + done(0xFD, 0, 0, 0))

    def run(self, sql, params, in_procedure):
        """Runs each statement of sql, each answered by a DONE (DONEINPROC in a procedure, then DONEPROC)."""
        out, parts = b"", statements(sql)
        for i, statement in enumerate(parts):
            cursor = self.con.execute(statement, params)
            if cursor.description:
                rows, count = result_set(cursor)
                out += rows
                command = 0xC1
            else:
                count = max(cursor.rowcount, 0)
                command = {"insert": 0xC3, "delete": 0xC4}.get(statement.split(None, 1)[0].lower(), 0xC5)
            more = in_procedure or i < len(parts) - 1
            out += done(0xFF if in_procedure else 0xFD, 0x10 | more, command, count)
        if in_procedure:
            out += done(0xFE, 0, 0xE0, 0)
        elif not parts:
            out += done(0xFD, 0, 0, 0)
        return out

    def batch(self, reader):
        reader.skip_all_headers()
        return self.run(reader.data[reader.pos:].decode("utf-16-le"), {}, False)

    def rpc(self, reader):
        reader.skip_all_headers()
        length = reader.unpack("H")
        if length == 0xFFFF:
            name = "sp_executesql" if reader.unpack("H") == 10 else None
        else:
            name = reader.take(2 * length).decode("utf-16-le").split(".")[-1].strip("[]")
        reader.take(2)
        params = []
        while reader.pos < len(reader.data):
            param_name = reader.b_varchar()
            reader.take(1)
            params.append((param_name.lstrip("@"), reader.value()))
        if name == "sp_executesql":
            sql, params = params[0][1], params[2:]
        elif name and name.lower() in PROCEDURES:
            sql = PROCEDURES[name.lower()]
        else:
            raise SqlError("Could not find stored procedure '%s'." % name, 2812)
        return self.run(sql, dict(params), True)

    def transaction_request(self, reader):
        reader.skip_all_headers()
        request = reader.unpack("H")
        if request == 5:
            self.con.execute("begin")
            self.transaction += 1
            change = b"\x08\x08" + struct.pack("<Q", self.transaction) + b"\x00"
        elif request in (7, 8):
            self.con.execute("commit" if request == 7 else "rollback")
            change = bytes([2 + request, 0, 8]) + struct.pack("<Q", self.transaction)
        else:
            raise SqlError("The stand-in does not take transaction request %d." % request)
        return struct.pack("<BH", 0xE3, len(change)) + change + done(0xFD, 0, 0, 0)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    port, files = int(sys.argv[1]), sys.argv[2:]
    con = sqlite3.connect(DATABASE, isolation_level=None)
    con.execute("pragma journal_mode=wal")
    for path in files:
        load(con, path)
    con.close()
    with Server(("127.0.0.1", port), Session) as server:
        print("SQL Server stand-in on 127.0.0.1:%d" % port, flush=True)
        server.serve_forever()


if __name__ == "__main__":
    main()
