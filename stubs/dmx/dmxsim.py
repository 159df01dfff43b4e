#!/usr/bin/env python3
"""Stand-in for the serial DMX programmer box (with one DMX LED driver attached) that
Communication.DMXComport talks to. It runs on the master side of a pseudo-terminal; the slave is
reached through a symlink whose name holds "COM" (e.g. ./COM3), which Mono's SerialPort opens as
a path. Run the program with LD_PRELOAD=libptyshim.so (see ptyshim.c); start.sh does the set-up.

What DMXComport.Send puts on the line: a lone 00 (a break, sent at 57600 baud), then the frame at
250000 baud. Baud rates mean nothing on a pty, so:
  00 3A CMD ADR LEN DATA CS 0D 0A  is a programmer frame, CS = (CMD+ADR+LEN+sum(DATA)) & FF;
  00 00 slot1 slot2 ...           is a DMX packet (start code 00), ended by an idle gap.
A programmer frame is answered with 3A CMD+1 ADR LEN DATA CS 0D 0A (no echo, no leading 00):
  9D@A2 [ch]      select channel ch                          -> 55
  9D@A1 [hi]      high address byte for 99/97                -> 55
  9D@51 [00]      store the channel parameters               -> 55
  9D@50 [00]      reset: parameters reload from the store    -> 55
  9B@off [n]      read n bytes of parameter off              -> n bytes
  91@off data     write parameter off                        -> 55
  99@lo [n]       read n driver EEPROM bytes at hi*256+lo    -> n bytes
  97@lo data      write driver EEPROM bytes at hi*256+lo     -> 55
Parameter offsets (selected channel; the write offset differs from the read offset):
  start address (2 bytes, high first) write 00 / read 40;  loss time write 82 / read 07;
  curve 02/41; power-on flag 03/43, level 04/44; loss flag 05/45, level 06/46; min 07/47;
  max 08/48; read 50 = start addresses of channels 0,1,.. (2 bytes each); read 03 = UID (6 bytes).
Frames with a bad checksum and unknown commands or offsets get no reply.

Settings: --port / DMX_PORT (link path, default ./COM3), --state / DMX_SIM_STATE (JSON state file,
default ./dmxsim_state.json), --gap-ms / DMX_SIM_GAP_MS (idle gap ending a DMX packet, default 10).
The state file holds the parameters of every channel (working and stored), the driver EEPROM (hex),
the UID, the selected channel and high address, and the slot levels of the last DMX packet
("dmx_levels", slot 1 first). It is read at start and rewritten after every change.
"""
import argparse
import copy
import json
import os
import pty
import select
import signal
import sys
import time
import tty

EEPROM_SIZE = 4096
CHANNEL_FIELDS = ["start_address", "curve", "power_on_flag", "power_on_level",
                  "loss_flag", "loss_level", "min", "max", "loss_time"]
# write offset -> (field, size)
WRITE_MAP = {0x00: ("start_address", 2), 0x82: ("loss_time", 1), 0x02: ("curve", 1),
             0x03: ("power_on_flag", 1), 0x04: ("power_on_level", 1), 0x05: ("loss_flag", 1),
             0x06: ("loss_level", 1), 0x07: ("min", 1), 0x08: ("max", 1)}
# read offset -> (field, size)
READ_MAP = {0x40: ("start_address", 2), 0x07: ("loss_time", 1), 0x41: ("curve", 1),
            0x43: ("power_on_flag", 1), 0x44: ("power_on_level", 1), 0x45: ("loss_flag", 1),
            0x46: ("loss_level", 1), 0x47: ("min", 1), 0x48: ("max", 1)}


def log(msg):
    sys.stderr.write("%s dmxsim: %s\n" % (time.strftime("%H:%M:%S"), msg))
    sys.stderr.flush()


def hexs(b):
    return " ".join("%02X" % x for x in b)


def default_state():
    eeprom = bytearray(b"\xFF" * EEPROM_SIZE)
    eeprom[11:16] = bytes([0x04, 0x0A, 0x2C, 0x02, 0xBC])   # model
    eeprom[17] = 0x00                                        # extended byte
    eeprom[18:20] = b"4S"                                    # chip type
    eeprom[33] = 0x00                                        # bit 0: per-channel curves
    channels = []
    for ch in range(4):
        channels.append({"start_address": ch + 1, "curve": 0, "power_on_flag": 0,
                         "power_on_level": 254, "loss_flag": 0, "loss_level": 0,
                         "min": 1, "max": 254, "loss_time": 10})
    return {"uid": os.urandom(6).hex().upper(),
            "channels": channels,
            "stored_channels": copy.deepcopy(channels),
            "selected_channel": 0,
            "high_address": 0,
            "eeprom": eeprom.hex().upper(),
            "dmx_packets": 0,
            "dmx_start_code": None,
            "dmx_levels": []}


class Simulator:
    def __init__(self, state_path, gap):
        self.state_path = state_path
        self.gap = gap
        self.state = default_state()
        if os.path.exists(state_path):
            with open(state_path) as f:
                self.state.update(json.load(f))
        self.eeprom = bytearray.fromhex(self.state["eeprom"])
        self.save()

    def save(self):
        self.state["eeprom"] = self.eeprom.hex().upper()
        tmp = self.state_path + ".tmp"
        with open(tmp, "w") as f:
            json.dump(self.state, f, indent=1)
        os.replace(tmp, self.state_path)

    def channel(self):
        chs = self.state["channels"]
        sel = self.state["selected_channel"]
        return chs[sel] if 0 <= sel < len(chs) else None

    # ---- programmer frames ----
    def handle_frame(self, frame):
        cmd, adr, length = frame[1], frame[2], frame[3]
        data = bytes(frame[4:-3])
        cs = frame[-3]
        if (sum(frame[1:-3]) & 0xFF) != cs:
            log("bad checksum, ignored: " + hexs(frame))
            return None
        reply = self.execute(cmd, adr, data)
        if reply is None:
            log("no reply to " + hexs(frame))
            return None
        body = bytes([cmd + 1 & 0xFF, adr, len(reply) & 0xFF]) + reply
        out = b"\x3A" + body + bytes([sum(body) & 0xFF, 0x0D, 0x0A])
        log("%s -> %s" % (hexs(frame), hexs(out)))
        return out

    def execute(self, cmd, adr, data):
        st = self.state
        if cmd == 0x9D and len(data) >= 1:
            if adr == 0xA2:
                if data[0] >= len(st["channels"]):
                    return None
                st["selected_channel"] = data[0]
            elif adr == 0xA1:
                st["high_address"] = data[0]
            elif adr == 0x51:
                st["stored_channels"] = copy.deepcopy(st["channels"])
            elif adr == 0x50:
                st["channels"] = copy.deepcopy(st["stored_channels"])
                st["selected_channel"] = 0
                st["high_address"] = 0
            else:
                return None
            self.save()
            return b"\x55"
        if cmd == 0x9B and len(data) >= 1:
            n = data[0]
            if adr == 0x03:
                value = bytes.fromhex(st["uid"])
            elif adr == 0x50:
                value = b"".join(c["start_address"].to_bytes(2, "big") for c in st["channels"])
            elif adr in READ_MAP and self.channel() is not None:
                field, size = READ_MAP[adr]
                value = self.channel()[field].to_bytes(size, "big")
            else:
                return None
            return (value + bytes(n))[:n]
        if cmd == 0x91 and len(data) >= 1:
            if adr not in WRITE_MAP or self.channel() is None:
                return None
            field, size = WRITE_MAP[adr]
            self.channel()[field] = int.from_bytes(data[:size], "big")
            self.save()
            return b"\x55"
        if cmd == 0x99 and len(data) >= 1:
            addr = st["high_address"] * 256 + adr
            n = data[0]
            if addr + n > EEPROM_SIZE:
                return None
            return bytes(self.eeprom[addr:addr + n])
        if cmd == 0x97 and len(data) >= 1:
            addr = st["high_address"] * 256 + adr
            if addr + len(data) > EEPROM_SIZE:
                return None
            self.eeprom[addr:addr + len(data)] = data
            self.save()
            return b"\x55"
        return None

    # ---- DMX packets ----
    def handle_packet(self, packet):
        self.state["dmx_packets"] += 1
        self.state["dmx_start_code"] = packet[0]
        self.state["dmx_levels"] = list(packet[1:])
        self.save()
        nz = [(i + 1, v) for i, v in enumerate(packet[1:]) if v]
        log("DMX packet, start code %02X, %d slots, non-zero %s" % (packet[0], len(packet) - 1, nz[:16]))

    # ---- line parser ----
    def process(self, buf, idle):
        """Consumes complete frames/packets from buf; returns reply bytes to send."""
        out = b""
        while buf:
            if buf[0] == 0x3A:          # a frame without its leading 00
                buf[0:0] = b"\x00"
            if buf[0] != 0x00:
                log("stray byte %02X dropped" % buf[0])
                del buf[0]
                continue
            if len(buf) < 2:
                break                   # the lone 00 (break); the frame follows
            if buf[1] == 0x3A:
                if len(buf) < 5:
                    if idle:
                        log("short frame dropped: " + hexs(buf))
                        del buf[:]
                    break
                total = 1 + 4 + buf[4] + 3
                if len(buf) >= total and buf[total - 2] == 0x0D and buf[total - 1] == 0x0A:
                    frame = buf[1:total]
                    del buf[:total]
                elif idle and len(buf) >= 8 and buf[-2] == 0x0D and buf[-1] == 0x0A:
                    frame = buf[1:]     # length byte truncated by the sender (> 255 data bytes)
                    del buf[:]
                else:
                    if idle:
                        log("incomplete frame dropped: " + hexs(buf))
                        del buf[:]
                    break
                reply = self.handle_frame(bytes(frame))
                if reply:
                    out += reply
            else:
                if not idle:
                    break               # a DMX packet ends at an idle gap
                self.handle_packet(bytes(buf[1:]))
                del buf[:]
        return out

    def run(self, master):
        buf = bytearray()
        while True:
            timeout = self.gap if buf else None
            r, _, _ = select.select([master], [], [], timeout)
            if r:
                try:
                    data = os.read(master, 65536)
                except OSError:
                    time.sleep(0.01)
                    continue
                buf += data
                out = self.process(buf, False)
            else:
                out = self.process(buf, True)
            if out:
                os.write(master, out)


def main():
    ap = argparse.ArgumentParser(description="DMX programmer simulator on a pty")
    ap.add_argument("--port", default=os.environ.get("DMX_PORT", "COM3"))
    ap.add_argument("--state", default=os.environ.get("DMX_SIM_STATE", "dmxsim_state.json"))
    ap.add_argument("--gap-ms", type=float, default=float(os.environ.get("DMX_SIM_GAP_MS", "10")))
    ap.add_argument("--pidfile")
    args = ap.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)               # the slave fd stays open, so closing the port never hangs up
    slave_name = os.ttyname(slave)
    link = os.path.abspath(args.port)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(slave_name, link)

    if args.pidfile:
        with open(args.pidfile, "w") as f:
            f.write("%d\n" % os.getpid())

    def stop(signum, frame):
        if os.path.islink(link) and os.readlink(link) == slave_name:
            os.unlink(link)
        if args.pidfile and os.path.exists(args.pidfile):
            os.unlink(args.pidfile)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    sim = Simulator(os.path.abspath(args.state), args.gap_ms / 1000.0)
    log("listening on %s (link %s), state %s" % (slave_name, link, sim.state_path))
    sim.run(master)


if __name__ == "__main__":
    main()
