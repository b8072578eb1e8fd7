#!/usr/bin/env python3
"""Stand-in for the Smart Touch test board: a small simulator at the far end of a pty pair.

Requests from the host and its replies (every reply is A5 01 b2 b3 ck, ck = (b2 + b3) & 0xFF):
  AA A1  handshake           -> 00 A1
  AA 21  chip ID             -> the ID of the chip it is started as (PMS160B 1602, PMS164 1642, ...)
  AA 22  touch IO            -> 00, the pin code of its channel (PAn = 16+n, PBn = 32+n)
  AA 31  discharge           -> the 16-bit Discharge2 value
  AB r i register r := i     -> r i (echo); AB 22 i selects channel i (PMS160B) or pin code i
  AA 55  one sample          -> a 16-bit reading of the selected channel
A PMS160B reading is a base level set by the registers it was sent (more offset voltage and a slower
clock give more counts) with a little noise; a touch raises it, more at a higher TFFreq (45). The
other chips take the codes of their .SET tables: clock 34, VRef 35, discharge 36; their reading
falls when touched, more at a higher VRef code. The channel is touched while the file given by
--touch-file (default PORT.touch) exists.
Usage: smarttouch_board.py PORT [--chip PMS160B] [--pin 16] [--touch-file F]
"""
import argparse
import os
import random
import tty

CHIPS = {'PMS160B': 0x1602, 'PMS161': 0x1611, 'PMS163': 0x1631, 'PMS164': 0x1642,
         'PFC161': 0x161F, 'PFC460': 0x4601}
PINS_160B = [16, 19, 20, 21, 22, 23]  # TK0..TK5 = PA0, PA3..PA7


class Board:
    def __init__(self, chip, pin, touch_file):
        self.chip = CHIPS[chip]
        self.pin = pin
        self.touch_file = touch_file
        self.reg = {}

    def touched(self):
        return self.touch_file is not None and os.path.exists(self.touch_file)

    def sample(self):
        if self.chip != CHIPS['PMS160B']:
            base = 600 + 120 * self.reg.get(0x34, 4) + 40 * self.reg.get(0x36, 1)
            if self.touched():
                base -= base * (3 + self.reg.get(0x35, 0)) // 16
            return base + random.randint(-3, 3)
        offset_v = self.reg.get(0x47, 20) + 1
        clk = self.reg.get(0x42, 0) + 1
        base = 400 + 30 * offset_v + 50 * clk + 20 * self.reg.get(0x41, 0) + 40 * self.reg.get(0x45, 2)
        if self.touched():
            base += base * (3 + self.reg.get(0x45, 2)) // 12
        return max(0, min(0xFFFF, base + random.randint(-3, 3)))

    def answer(self, req):
        if req[0] == 0xAB:
            self.reg[req[1]] = req[2]
            if req[1] == 0x22 and req[2] < len(PINS_160B):
                self.pin = PINS_160B[req[2]]
            elif req[1] == 0x22:
                self.pin = req[2]
            return req[1], req[2]
        cmd = req[1]
        if cmd == 0xA1:
            return 0x00, 0xA1
        if cmd == 0x21:
            return self.chip >> 8, self.chip & 0xFF
        if cmd == 0x22:
            return 0x00, self.pin
        if cmd == 0x31:
            return 0x00, 50
        if cmd == 0x55:
            v = self.sample()
            return v >> 8, v & 0xFF
        return None


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('port')
    ap.add_argument('--chip', default='PMS160B', choices=sorted(CHIPS))
    ap.add_argument('--pin', type=int, default=16)
    ap.add_argument('--touch-file')
    args = ap.parse_args()
    board = Board(args.chip, args.pin, args.touch_file or args.port + '.touch')
    fd = os.open(args.port, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    buf = bytearray()
    while True:
        data = os.read(fd, 64)
        if not data:
            break
        buf += data
        while buf:
            if buf[0] == 0xAA and len(buf) >= 2:
                req, buf = bytes(buf[:2]), buf[2:]
            elif buf[0] == 0xAB and len(buf) >= 3:
                req, buf = bytes(buf[:3]), buf[3:]
            elif buf[0] not in (0xAA, 0xAB):
                del buf[0]
                continue
            else:
                break
            reply = board.answer(req)
            if reply is not None:
                b2, b3 = reply
                os.write(fd, bytes([0xA5, 0x01, b2, b3, (b2 + b3) & 0xFF]))


if __name__ == '__main__':
    main()
