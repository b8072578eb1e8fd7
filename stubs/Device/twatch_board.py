#!/usr/bin/env python3
"""Stand-in for the T-Watch touch board: a small simulator at the far end of a pty pair.

On each 'Z' from the host it (re)starts streaming frames
    AA 55 N m3 m4 m5 CS ~CS  + N x (raw u16 BE, env u16 BE, thr u8)
for its channels (mask bits: m5 = TK0..TK7, m4 = TK8..TK15, m3 = TK16..TK23; CS = byte sum of
the records, ~CS = 0xFF - CS). Each channel has a slowly drifting environment (reference) value
and a raw value with noise; touches come and go on random channels, pulling raw below env.
Usage: twatch_board.py PORT [--channels N] [--period MS]
"""
import argparse
import os
import random
import select
import termios
import time
import tty


class Board:
    def __init__(self, channels):
        self.keys = list(range(channels))
        self.env = {k: 1000.0 + 40 * k for k in self.keys}
        self.thr = {k: (0 if k % 4 == 3 else 80 + 10 * (k % 3)) for k in self.keys}
        self.depth = {k: 0.0 for k in self.keys}
        self.target = {k: 0.0 for k in self.keys}

    def step(self):
        for k in self.keys:
            self.env[k] += random.uniform(-0.5, 0.5)
            if self.target[k] == 0 and random.random() < 0.004:
                self.target[k] = random.uniform(150, 400)
            elif self.target[k] != 0 and random.random() < 0.04:
                self.target[k] = 0.0
            self.depth[k] += (self.target[k] - self.depth[k]) * 0.3

    def frame(self):
        records = bytearray()
        mask = 0
        for k in self.keys:
            raw = int(self.env[k] - self.depth[k] + random.uniform(-6, 6))
            env = int(self.env[k])
            records += bytes([raw >> 8 & 0xFF, raw & 0xFF, env >> 8 & 0xFF, env & 0xFF, self.thr[k]])
            mask |= 1 << k
        cs = sum(records) & 0xFF
        head = bytes([0xAA, 0x55, len(self.keys), mask >> 16 & 0xFF, mask >> 8 & 0xFF, mask & 0xFF, cs, 0xFF - cs])
        return head + records


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("port")
    ap.add_argument("--channels", type=int, default=10)
    ap.add_argument("--period", type=int, default=50)
    a = ap.parse_args()
    fd = os.open(a.port, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    termios.tcflush(fd, termios.TCIOFLUSH)
    board = Board(min(max(a.channels, 1), 24))
    streaming = False
    due = time.monotonic()
    while True:
        wait = max(0.0, due - time.monotonic()) if streaming else None
        if select.select([fd], [], [], wait)[0]:
            if b"Z" in os.read(fd, 256):
                streaming = True
                due = time.monotonic()
            continue
        board.step()
        os.write(fd, board.frame())
        due += a.period / 1000.0


if __name__ == "__main__":
    main()
