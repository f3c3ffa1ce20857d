#!/usr/bin/env python3
"""Stand-in for the receiver (a device, not rebuilt here), for trying and testing 書き込み.

Usage: receiver.py LINK DUMP
Opens a pseudo-terminal, links it at LINK (e.g. /dev/ttyUSB9, so that SerialPort.GetPortNames
lists it) and answers the write protocol: each command line (ended by CR LF) is echoed, then
answered by one line. AL~WHOEX answers the model name DJ-X100; AL~F + 5 hex address digits + W +
256 hex characters stores one 128-byte block, appends "ADDRESS DATA" to DUMP and answers OK;
anything else answers NG. Runs until it is stopped; the link is removed then.
"""
import os
import re
import signal
import sys
import tty

BLOCK = re.compile(r'AL~F([0-9A-F]{5})W([0-9A-F]{256})')


def answer(line, dump):
    if line == 'AL~WHOEX':
        return 'DJ-X100'
    block = BLOCK.fullmatch(line)
    if block:
        with open(dump, 'a') as f:
            f.write(f'{block.group(1)} {block.group(2)}\n')
        return 'OK'
    return 'NG'


def main(link, dump):
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    pending = b''
    try:
        while True:
            pending += os.read(master, 4096)
            while b'\r\n' in pending:
                line, pending = pending.split(b'\r\n', 1)
                text = line.decode('ascii', 'replace')
                os.write(master, f'{text}\r\n{answer(text, dump)}\r\n'.encode('ascii', 'replace'))
    finally:
        os.remove(link)


if __name__ == '__main__':
    main(sys.argv[1], sys.argv[2])
