# Stand-in for the device: on 127.0.0.1 port 55000, keeps the value last written
# to each (index, subindex) and answers a read line with it.
import socketserver

values = {}


class Device(socketserver.StreamRequestHandler):
    def handle(self):
        for line in self.rfile:
            idx, subidx, *val = line.decode().split()
            if val:
                values[idx, subidx] = val[0]
            else:
                self.wfile.write((values.get((idx, subidx), "") + "\n").encode())


socketserver.TCPServer(("127.0.0.1", 55000), Device).serve_forever()
