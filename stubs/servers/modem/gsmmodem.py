#!/usr/bin/env python3
"""GSM modem stand-in (a device; not part of the product).

Opens a pseudo-terminal and answers AT commands like a GSM modem in PDU mode, so that
SMS_Library's real serial code runs against it (Mono also needs ptyshim.so in LD_PRELOAD).

  gsmmodem.py [--dir DIR] [--link PATH]... [--make M] [--model M] [--pin PIN] [--creg STATUS]

(--creg: the registration status AT+CREG? reports, 1 by default; 3 is "denied")

DIR (default /tmp/gsm-modem) gets:
  COM7       symlink to the pty (each --link PATH adds another, e.g. ./COM3)
  sent.txt   one line per AT+CMGS PDU: recipient, reference, part, parts, text (tab-separated;
             tab, newline and backslash in the text escaped as \\t \\n \\\\)
  inject/    each file dropped here is read (then deleted) as commands, one a line:
               sms FROM TEXT    a message arrives: stored in "SM" and announced as +CMTI
                                (or sent as +CMT after AT+CNMI=x,2)
               ring NUMBER      an incoming call: RING and +CLIP three times, 3 s apart
"""
import argparse, os, pty, select, time, tty

GSM = ("@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\x1bÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
       "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà")
EXT = {0x0A: "\f", 0x14: "^", 0x28: "{", 0x29: "}", 0x2F: "\\", 0x3C: "[", 0x3D: "~",
       0x3E: "]", 0x40: "|", 0x65: "€"}


def semi(digits):
    digits += "F" * (len(digits) % 2)
    return "".join(digits[i + 1] + digits[i] for i in range(0, len(digits), 2))


def unsemi(octets):
    return "".join("%X%X" % (o & 15, o >> 4) for o in octets).rstrip("F")


def unpack7(ud, count):
    bits = int.from_bytes(ud, "little")
    return [(bits >> (7 * i)) & 0x7F for i in range(count)]


def gsm_text(septets):
    out, esc = "", False
    for s in septets:
        if esc:
            out, esc = out + EXT.get(s, " "), False
        elif s == 0x1B:
            esc = True
        else:
            out += GSM[s]
    return out


def decode_submit(pdu):
    """SMS-SUBMIT PDU (hex, SMSC header first) -> (tpdu length, recipient, ref, seq, max, text)."""
    b = bytes.fromhex(pdu)
    p = b[0] + 1
    tpdu_len = len(b) - p
    first = b[p]
    if first & 3 != 1:
        raise ValueError("not an SMS-SUBMIT")
    ndig, toa = b[p + 2], b[p + 3]
    p += 4
    to = ("+" if toa & 0x70 == 0x10 else "") + unsemi(b[p:p + (ndig + 1) // 2])
    p += (ndig + 1) // 2
    dcs = b[p + 1]
    p += 2 + {0: 0, 2: 1, 1: 7, 3: 7}[(first >> 3) & 3]
    udl, ud = b[p], b[p + 1:]
    ref = seq = mx = hl = 0
    if first & 0x40:
        hl = ud[0] + 1
        i = 1
        while i < hl:
            iei, ln = ud[i], ud[i + 1]
            if iei == 0:
                ref, mx, seq = ud[i + 2], ud[i + 3], ud[i + 4]
            elif iei == 8:
                ref, mx, seq = ud[i + 2] << 8 | ud[i + 3], ud[i + 4], ud[i + 5]
            i += 2 + ln
    alphabet = ((dcs >> 2) & 1) if dcs & 0xF0 == 0xF0 else (dcs >> 2) & 3
    if alphabet == 0:
        if len(ud) != (udl * 7 + 7) // 8:
            raise ValueError("user data length")
        text = gsm_text(unpack7(ud, udl)[(hl * 8 + 6) // 7:])
    else:
        if len(ud) != udl:
            raise ValueError("user data length")
        text = ud[hl:].decode("latin-1" if alphabet == 1 else "utf-16-be")
    return tpdu_len, to, ref, seq, mx, text


def encode_deliver(smsc, frm, text):
    """SMS-DELIVER PDU (hex) from FROM with TEXT: GSM 7-bit when it fits the alphabet, else UCS2."""
    h = "00" if not smsc else "%02X91%s" % ((len(smsc) + 1) // 2 + 1, semi(smsc))
    digits = frm.lstrip("+")
    h += "04%02X%s%s00" % (len(digits), "91" if frm.startswith("+") else "81", semi(digits))
    septets = []
    for c in text:
        if c in GSM and c != "\x1b":
            septets.append(GSM.index(c))
        elif c in EXT.values():
            septets += [0x1B, [k for k, v in EXT.items() if v == c][0]]
        else:
            septets = None
            break
    t = time.localtime()
    scts = semi("%02d%02d%02d%02d%02d%02d00" % (t.tm_year % 100, t.tm_mon, t.tm_mday, t.tm_hour, t.tm_min, t.tm_sec))
    if septets is not None:
        bits = sum(s << (7 * i) for i, s in enumerate(septets))
        ud = bits.to_bytes((len(septets) * 7 + 7) // 8, "little")
        return h + "00" + scts + "%02X" % len(septets) + ud.hex().upper()
    ud = text.encode("utf-16-be")
    return h + "08" + scts + "%02X" % len(ud) + ud.hex().upper()


class Modem:
    def __init__(self, args):
        self.args = args
        self.master, self.slave = pty.openpty()
        tty.setraw(self.slave)
        os.set_blocking(self.master, False)
        self.inbuf = b""
        self.pdu_len = None          # set while waiting for the PDU after AT+CMGS=n
        self.echo, self.mt, self.mr = True, 0, 0
        self.pin_ok = not args.pin
        self.store = {}              # index -> [status, pdu]
        self.rings = []              # (time, number) of pending RING/+CLIP
        self.call = None

    def write(self, s):
        try:
            os.write(self.master, s.encode("latin-1", "replace"))
        except BlockingIOError:
            pass                     # nobody reads the port: drop, like a line with no listener

    def reply(self, lines=(), final="OK"):
        self.write("".join("\r\n%s\r\n" % l for l in lines) + "\r\n%s\r\n" % final)

    def feed(self, data):
        self.inbuf += data
        while True:
            if self.pdu_len is not None:
                ends = [i for i in (self.inbuf.find(b"\x1a"), self.inbuf.find(b"\x1b")) if i >= 0]
                if not ends:
                    return
                i = min(ends)
                pdu, end = self.inbuf[:i].decode("latin-1").strip(), self.inbuf[i]
                self.inbuf = self.inbuf[i + 1:]
                self.submit(pdu, self.pdu_len) if end == 0x1A else self.reply()
                self.pdu_len = None
                continue
            self.inbuf = self.inbuf.replace(b"+++", b"")
            i = self.inbuf.find(b"\r")
            if i < 0:
                return
            line = self.inbuf[:i].decode("latin-1").strip()
            self.inbuf = self.inbuf[i + 1:]
            if line:
                if self.echo:
                    self.write(line + "\r")
                self.command(line)

    def submit(self, pdu, size):
        try:
            tpdu_len, to, ref, seq, mx, text = decode_submit(pdu)
            if tpdu_len != size:
                raise ValueError("length %d given, %d sent" % (size, tpdu_len))
        except (ValueError, IndexError, KeyError) as e:
            print("gsmmodem: bad PDU (%s): %s" % (e, pdu), flush=True)
            return self.reply(final="+CMS ERROR: 304")
        esc = text.replace("\\", "\\\\").replace("\t", "\\t").replace("\n", "\\n")
        with open(os.path.join(self.args.dir, "sent.txt"), "a", encoding="utf-8") as f:
            f.write("%s\t%d\t%d\t%d\t%s\n" % (to, ref, seq, mx, esc))
        self.mr = (self.mr + 1) % 256
        self.reply(["+CMGS: %d" % self.mr])

    def command(self, line):
        u = line.upper()
        if not u.startswith("AT"):
            return self.reply(final="ERROR")
        c, a = u[2:], self.args
        arg = c.split("=", 1)[1] if "=" in c else ""
        info = {"+CGMI": a.make, "+CGMM": a.model, "+CGSN": "351234567890123", "+CGMR": "1.0",
                "+CBC": "+CBC: 0,85", "+CSQ": "+CSQ: 20,99", "+CREG?": "+CREG: 0," + a.creg,
                "+CPMS=?": '+CPMS: ("SM"),("SM"),("SM")'}
        if c in ("", "Z", "E0", "E1") or c.startswith(("+CMEE=", "+CMGF=0", "+CMMS=", "+CLIP=")):
            if c == "Z":
                self.echo, self.mt = True, 0
            elif c in ("E0", "E1"):
                self.echo = c == "E1"
            self.reply()
        elif c in info:
            self.reply([info[c]])
        elif c == "+CPIN?":
            self.reply(["+CPIN: " + ("READY" if self.pin_ok else "SIM PIN")])
        elif c.startswith("+CPIN="):
            self.pin_ok = arg.strip('"') == a.pin
            self.reply(final="OK" if self.pin_ok else "+CME ERROR: 16")
        elif not self.pin_ok and c.startswith(("+CMG", "+CPMS", "+CNMI")):
            self.reply(final="+CMS ERROR: 311")
        elif c.startswith("+CNMI="):
            self.mt = int((arg.split(",") + ["0", "0"])[1] or 0)
            self.reply()
        elif c.startswith("+CPMS="):
            if arg.strip('"') != "SM":
                return self.reply(final="+CMS ERROR: 302")
            n = len(self.store)
            self.reply(["+CPMS: %d,30,%d,30,%d,30" % (n, n, n)])
        elif c.startswith("+CMGL="):
            stat, lines = int(arg), []
            for i in sorted(self.store):
                st, pdu = self.store[i]
                if stat == 4 or st == stat:
                    lines.append("+CMGL: %d,%d,,%d\r\n%s" % (i, st, len(pdu) // 2 - int(pdu[:2], 16) - 1, pdu))
                    self.store[i][0] = 1 if st == 0 else st
            self.reply(lines)
        elif c.startswith("+CMGR="):
            m = self.store.get(int(arg))
            if not m:
                return self.reply(final="+CMS ERROR: 321")
            self.reply(["+CMGR: %d,,%d\r\n%s" % (m[0], len(m[1]) // 2 - int(m[1][:2], 16) - 1, m[1])])
            m[0] = 1 if m[0] == 0 else m[0]
        elif c.startswith("+CMGD="):
            self.store.pop(int(arg.split(",")[0]), None)
            self.reply()
        elif c.startswith("+CMGS="):
            self.pdu_len = int(arg)
            self.write("\r\n> ")
        elif c == "+CLCC":
            self.reply(['+CLCC: 1,1,4,0,0,"%s",145' % self.call] if self.call else [])
        else:
            self.reply(final="ERROR")

    def inject(self, line):
        cmd, _, rest = line.strip().partition(" ")
        if cmd == "sms":
            frm, _, text = rest.partition(" ")
            pdu = encode_deliver(self.args.smsc, frm, text)
            if self.mt == 2:
                self.write("\r\n+CMT: ,%d\r\n%s\r\n" % (len(pdu) // 2 - int(pdu[:2], 16) - 1, pdu))
            else:
                i = max(self.store, default=0) + 1
                self.store[i] = [0, pdu]
                if self.mt == 1:
                    self.write('\r\n+CMTI: "SM",%d\r\n' % i)
        elif cmd == "ring":
            self.rings = [(time.time() + 3 * k, rest) for k in range(3)]

    def run(self):
        inj = os.path.join(self.args.dir, "inject")
        os.makedirs(inj, exist_ok=True)
        while True:
            r, _, _ = select.select([self.master], [], [], 0.2)
            if r:
                try:
                    self.feed(os.read(self.master, 4096))
                except (BlockingIOError, OSError):
                    time.sleep(0.1)
            now = time.time()
            for t, number in [x for x in self.rings if x[0] <= now]:
                self.rings.remove((t, number))
                self.call = number if self.rings else None
                self.write('\r\nRING\r\n\r\n+CLIP: "%s",145\r\n' % number)
            for name in sorted(os.listdir(inj)):
                path = os.path.join(inj, name)
                if name.startswith(".") or now - os.path.getmtime(path) < 0.3:
                    continue         # still being written
                with open(path, encoding="utf-8") as f:
                    lines = f.read().splitlines()
                os.remove(path)
                for line in lines:
                    self.inject(line)


def main():
    ap = argparse.ArgumentParser(description="GSM modem stand-in on a pseudo-terminal")
    ap.add_argument("--dir", default="/tmp/gsm-modem")
    ap.add_argument("--link", action="append", default=[])
    ap.add_argument("--make", default="StandIn")
    ap.add_argument("--model", default="PTY-GSM")
    ap.add_argument("--pin", default="")
    ap.add_argument("--creg", default="1")
    ap.add_argument("--smsc", default="15550100000")
    args = ap.parse_args()
    os.makedirs(args.dir, exist_ok=True)
    modem = Modem(args)
    for link in [os.path.join(args.dir, "COM7")] + args.link:
        if os.path.lexists(link):
            os.remove(link)
        os.symlink(os.ttyname(modem.slave), link)
    print("gsmmodem: %s on %s" % (os.path.join(args.dir, "COM7"), os.ttyname(modem.slave)), flush=True)
    modem.run()


if __name__ == "__main__":
    main()
