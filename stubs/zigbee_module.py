#!/usr/bin/env python3
"""Stand-in for the ZigBee coordinator module on a serial line (the device is not rebuilt).

Opens a pseudo-terminal pair, links the program's end to the path given (default
/tmp/ttyZigBee) and prints that path. It answers each frame the program sends
(55, length, type, command, payload..., XOR) with the frames that Form1.Readdate decodes,
built from the module state it keeps: role, addresses, channel, PAN ID, groups, attributes,
power, UTC clock, address table and bindings, and a few simulated end devices that join while
the network is open. Bytes outside a frame (the wake-up "0") are skipped; "+++" is the escape
into command mode. Runs until it is killed.
"""
import os, sys, time, tty

CFG, ZDO, ZCL = 0x00, 0x01, 0x02


def frame(cls, cmd, body=()):
    data = [cls, cmd] + list(body)
    x = 0
    for b in data:
        x ^= b
    return bytes([0x55, len(data) + 1] + data + [x])


class Device:
    def __init__(self, index, ieee, short, profile, in_clusters, out_clusters):
        self.ieee, self.short, self.ep, self.profile = ieee, short, 0x01, profile
        self.sn = [index] + ieee          # 9-byte SN: sequence number, then the IEEE address
        self.in_clusters, self.out_clusters = in_clusters, out_clusters
        # attribute id: (ZCL type, value bytes)
        self.attrs = {0x0000: (0x23, [0x00, 0xC2, 0x01, 0x00]), 0x0001: (0x21, [0x00, 0x00]),
                      0x0002: (0x20, [0x01]), 0x0003: (0x10, [0x00]), 0x0004: (0x30, [0x03]),
                      0x0005: (0xF0, list(ieee)), 0x0006: (0x20, [0x01])}
        self.groups = []

    def join_notice(self):
        body = [0x00] + self.sn + self.short + [self.ep] + self.profile + [0x00, 0x01]
        for clusters in (self.in_clusters, self.out_clusters):
            body += [len(clusters)] + [b for c in clusters for b in (c & 0xFF, c >> 8)]
        return frame(0x80, 0x05, body)


def new_devices():
    return [Device(1, [0x00, 0x12, 0x4B, 0x00, 0x1A, 0x2B, 0x3C, 0x01], [0x01, 0x1A], [0x04, 0x01],
                   [0x0000, 0x0003, 0x0004, 0xFC08], [0x0003]),
            Device(2, [0x00, 0x12, 0x4B, 0x00, 0x1A, 0x2B, 0x3C, 0x02], [0x02, 0x1A], [0x04, 0x01],
                   [0x0000, 0x0003, 0x0004, 0x0006], [0x0019]),
            Device(3, [0x00, 0x12, 0x4B, 0x00, 0x1A, 0x2B, 0x3C, 0x03], [0x03, 0x1A], [0x5E, 0xC0],
                   [0x0000, 0x1000], [])]


class Module:
    def __init__(self):
        self.restore()
        self.form_network()

    def restore(self):
        self.role, self.mac = 0x00, [0x00, 0x12, 0x4B, 0x00, 0x00, 0x00, 0xC0, 0x01]
        self.channel, self.channels = 0x0B, {11}
        self.pan, self.short = [0x00, 0x00], [0x00, 0x00]
        self.ext_id, self.key = [0] * 8, [0] * 16
        self.on_network = self.net_open = False
        self.groups = []
        # attribute id: value bytes (baud, target short address, port, mode, low power, Modbus ID)
        self.attrs = {0: [0x00, 0xC2, 0x01, 0x00], 1: [0x00, 0x00], 2: [0x01], 3: [0x00], 4: [0x03], 6: [0x01]}
        self.power = 20
        self.utc_base, self.utc_at = 0, time.time()
        self.devices, self.joined, self.bindings = new_devices(), [], []
        self.cmd_mode = True

    def form_network(self):
        self.on_network = True
        self.pan, self.ext_id = [0x34, 0x12], list(reversed(self.mac))
        self.key = list(range(1, 17))

    def leave_network(self):
        self.on_network = self.net_open = False
        self.joined, self.bindings = [], []

    def device(self, short=None, ieee=None):
        for d in self.joined:
            if d.short == short or d.ieee == ieee:
                return d
        return None

    # ---- configuration commands (type 0x00) ----
    def cfg(self, cmd, p):
        ok = lambda *body: [frame(CFG, cmd, [0x00] + list(body))]
        err = [frame(CFG, cmd, [0x01])]
        if cmd == 0x00:
            if not self.on_network:
                return [frame(CFG, 0x00, [0xFF, self.role] + self.mac)]
            return ok(self.role, *self.mac, self.channel, *self.pan, *self.short, *self.ext_id, *self.key)
        if cmd == 0x01:
            return ok() if p and p[0] in (0, 1) else err
        if cmd == 0x02:
            if not self.on_network:
                return err
            self.net_open, out = True, ok()
            for d in self.devices:
                if d not in self.joined:
                    self.joined.append(d)
                    out += [frame(0x80, 0x03, d.ieee + d.short), d.join_notice()]
            return out
        if cmd == 0x03:
            self.net_open = False
            return ok() + [frame(0x80, 0x02, [0x00])]
        if cmd == 0x04:
            mode = p[0] if p else 0
            if mode == 0:
                if self.role == 0x00 and not self.on_network:
                    self.form_network()
                return ok() + [frame(0x80, 0x00, [0x06])]
            if mode == 2:
                self.restore()
            self.leave_network()
            return ok()
        if cmd == 0x05:
            if not p or p[0] > 3:
                return err
            self.role = p[0]
            return ok()
        if cmd == 0x06:
            if not p or p[0] > 2 or any(c < 11 or c > 26 for c in p[1:]):
                return err
            listed = set(p[1:])
            self.channels = (self.channels - listed, self.channels | listed, listed)[p[0]]
            return ok(*sorted(self.channels))
        if cmd == 0x08:
            if len(p) != 2:
                return err
            self.pan = list(p)
            return ok()
        if cmd == 0x09:
            return ok(len(self.groups), *[b for g in self.groups for b in g])
        if cmd == 0x0A:
            if len(p) != 3 or list(p[1:]) in self.groups:
                return err
            self.groups.append(list(p[1:]))
            return ok()
        if cmd == 0x0B:
            if len(p) != 3 or list(p[1:]) not in self.groups:
                return [frame(CFG, cmd, [0x01])]
            self.groups.remove(list(p[1:]))
            return ok()
        if cmd == 0x0D:
            if p and p[0] == 1:
                if len(p) != 2 or not 14 <= p[1] <= 20:
                    return err
                self.power = p[1]
            return ok(self.power)
        if cmd == 0x10:
            return ok(*self.attrs[p[1]]) if len(p) >= 2 and p[1] in self.attrs else err
        if cmd == 0x11:
            if len(p) < 4 or p[1] not in self.attrs:
                return err
            value = list(p[3:])
            if p[1] == 0 and int.from_bytes(bytes(value), 'little') not in (9600, 19200, 38400, 57600, 115200):
                return err
            if p[1] == 3:
                self.cmd_mode = value[0] == 0
            self.attrs[p[1]] = value
            return ok()
        if cmd == 0x20:
            seconds = int(self.utc_base + time.time() - self.utc_at) & 0xFFFFFFFF
            return ok(*seconds.to_bytes(4, 'little'))
        if cmd == 0x21:
            if len(p) != 4:
                return err
            self.utc_base, self.utc_at = int.from_bytes(bytes(p), 'little'), time.time()
            return ok()
        if cmd == 0x22:
            i = p[0] if p else 0xFF
            if i >= len(self.joined):
                return [frame(CFG, cmd, [0x02, i])]
            d = self.joined[i]
            return ok(i, 0x00, *d.short, *d.ieee, 0xFF)
        if cmd == 0x28:
            wanted = [d for d in self.joined if not p or d.ieee == list(p)]
            return [d.join_notice() for d in wanted]
        return err

    # ---- ZDO requests (type 0x01) ----
    def zdo(self, cmd, p):
        if cmd in (0x00, 0x01):
            d = self.device(ieee=list(p)) if cmd == 0x00 else self.device(short=list(p))
            return [frame(0x81, cmd, d.short + [0x00, 0x00] + d.ieee + d.short)] if d else []
        if cmd in (0x21, 0x22, 0x33):
            d = self.device(short=list(p[:2]))
            if d is None:
                return [frame(0x81, cmd, [0x81, 0x00])]
            status = 0x00
            if cmd != 0x33:
                if len(p) != 22 or list(p[3:11]) != d.ieee:
                    return [frame(0x81, cmd, [0x82, 0x00])]
                entry = (list(p[2:11]), list(p[11:13]), list(p[13:22]))
                if cmd == 0x21 and entry not in self.bindings:
                    self.bindings.append(entry)
                elif cmd == 0x22:
                    status = 0x00 if entry in self.bindings else 0x88
                    if entry in self.bindings:
                        self.bindings.remove(entry)
            table = [b[2] for b in self.bindings if b[0][1:] == d.ieee]
            return [frame(0x81, cmd, [status, len(table)] + [x for t in table for x in t])]
        if cmd == 0x34:
            d = self.device(ieee=list(p[-8:]))
            if d is None:
                return [frame(0x81, 0x34, [0x00, 0x00, 0x00, 0x01])]
            self.joined.remove(d)
            self.bindings = [b for b in self.bindings if b[0][1:] != d.ieee and b[2][1:] != d.ieee]
            return [frame(0x81, 0x34, d.short + [0x00, 0x00]), frame(0x80, 0x06, d.ieee)]
        return []

    # ---- ZCL to a device (type 0x02) ----
    def zcl(self, cmd, p):
        if len(p) < 10:
            return []
        d = self.device(short=list(p[0:2]))
        if d is None:
            return []
        cluster = p[5] | p[6] << 8
        head = lambda rcmd, n: frame(0x82, rcmd, d.short + [d.ep, p[2], 0x00, 0x00] + list(p[5:7]) + list(p[3:5]) + [p[7], n] + body)
        n, rest = p[9], list(p[10:])
        if cluster not in d.in_clusters:
            body = [0xC3]
            return [head(0x0B, cmd)]
        if cmd == 0x00:
            body = []
            for i in range(n):
                aid = rest[2 * i] | rest[2 * i + 1] << 8
                body += rest[2 * i:2 * i + 2] + ([0x00, d.attrs[aid][0]] + d.attrs[aid][1] if aid in d.attrs else [0x86, 0x00])
            return [head(0x00, n)]
        if cmd == 0x01:
            body = []
            aid, typ, value = rest[0] | rest[1] << 8, rest[2], rest[3:]
            if aid not in d.attrs:
                status = 0x86
            elif aid not in (0x0001, 0x0002, 0x0003, 0x0006):
                status = 0x88
            elif typ != d.attrs[aid][0] or len(value) != len(d.attrs[aid][1]):
                status = 0x8D
            else:
                status, d.attrs[aid] = 0x00, (typ, value)
            body = [status] + rest[0:2]
            return [head(0x01, 1)]
        if cmd == 0x0F:
            if cluster == 0x0004:
                if n in (0x00, 0x03):
                    g = rest[0:2]
                    if n == 0x00:
                        status = 0x8A if g in d.groups else 0x00
                        if status == 0x00:
                            d.groups.append(g)
                    else:
                        status = 0x00 if g in d.groups else 0x8B
                        if status == 0x00:
                            d.groups.remove(g)
                    body = [status] + g
                elif n == 0x02:
                    body = [8 - len(d.groups), len(d.groups)] + [b for g in d.groups for b in g]
                else:
                    body = [0x81]
                    return [head(0x0B, n)]
                return [head(0x0F, n)]
            status = 0x81
            if cluster == 0xFC08 and n == 0x02 and len(rest) == 4:
                d.attrs[0x0000], status = (0x23, rest), 0x00
            elif cluster == 0xFC08 and n == 0x03 and len(rest) == 1 and rest[0] <= 3:
                d.attrs[0x0004], status = (0x30, rest), 0x00
            elif cluster == 0x0003 and n == 0x00 and len(rest) == 2:
                status = 0x00
            body = [status]
            return [head(0x0B, n)]
        return []

    def handle(self, f):
        kind, cmd, p = f[2], f[3], list(f[4:-1])
        try:
            return {CFG: self.cfg, ZDO: self.zdo, ZCL: self.zcl}.get(kind, lambda c, q: [])(cmd, p)
        except (IndexError, KeyError):
            return [frame(kind, cmd, [0x01])] if kind == CFG else []


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else '/tmp/ttyZigBee'
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print(link, flush=True)
    module, buf = Module(), b''
    while True:
        buf += os.read(master, 4096)
        while buf:
            if buf.startswith(b'+++'):
                os.write(master, frame(0xFF, 0xFE if module.cmd_mode else 0xFF))
                module.cmd_mode, module.attrs[3], buf = True, [0x00], buf[3:]
                continue
            if buf[0] != 0x55:
                buf = buf[1:]
                continue
            if len(buf) < 2 or len(buf) < buf[1] + 2:
                break
            f = buf[:buf[1] + 2]
            x = 0
            for b in f[2:-1]:
                x ^= b
            if buf[1] < 3 or x != f[-1]:
                buf = buf[1:]
                continue
            buf = buf[len(f):]
            for reply in module.handle(f):
                os.write(master, reply)


if __name__ == '__main__':
    main()
