#!/usr/bin/env python3
"""Driver for the WinIP.dll stand-in (libWinIP.so): writes command files the way comm.cs does,
calls the library through ctypes and checks the replies. Usage: test_winip.py [path/libWinIP.so]
(default: builds it into a temporary folder). Runs in a fresh temporary state folder."""
import ctypes, os, subprocess, sys, tempfile

RS, US, GS = '\x1e', '\x1f', '\x1d'
here = os.path.dirname(os.path.abspath(__file__))
work = tempfile.mkdtemp(prefix='winip_')
lib = sys.argv[1] if len(sys.argv) > 1 else os.path.join(work, 'libWinIP.so')
if len(sys.argv) < 2:
    subprocess.check_call(['bash', os.path.join(here, 'build.sh'), work])
os.chdir(work)
os.environ['WINIP_STATE_DIR'] = work
w = ctypes.CDLL(os.path.abspath(lib))
for f in ('__SendCMD', '__SendCMDE', '__SendCMDO', '__OWersja', '__PoSekwSt'):
    getattr(w, f).argtypes = [ctypes.c_char_p, ctypes.c_char_p]
    getattr(w, f).restype = ctypes.c_ubyte
w._OpisTekstowyOstatniegoNumeruBledu.restype = ctypes.c_void_p
fails = 0


def konfig(line='$1\tCOM1:9600:STX0:1\t5'):
    open('konfig.txt', 'w', encoding='cp852').write(line + '\r\n')


def send(cmds, ident='1', fn='__SendCMDE'):
    """cmds: list of (name, [params]); returns (code, [reply fields per command])"""
    text = '#%s\r\n#\r\n#\r\n' % ident + ''.join('$' + n + ''.join('\t' + p for p in ps) + '\r\n' for n, ps in cmds)
    open('in.txt', 'w', encoding='cp852', newline='').write(text)
    code = getattr(w, fn)(b'in.txt', b'out.txt')
    out = open('out.txt', encoding='cp852', newline='').read() if os.path.exists('out.txt') else ''
    return code, [l[2:] for l in out.split('\r\n') if l.startswith('$')]


def check(what, cond, info=''):
    global fails
    print(('ok   ' if cond else 'FAIL ') + what + ('' if cond else '  -> %r' % (info,)))
    if not cond:
        fails += 1


def rap():
    return open('raport.txt', encoding='cp852', newline='').read()


def field(reply, tag):
    return next((f[1:] for f in reply.split('\t') if f.startswith(tag)), None)


konfig()
# identity
open('in.txt', 'w').write('#1\r\n#\r\n#')
check('__OWersja answers $WIN with major >= 10', w.__OWersja(b'in.txt', b'ver.txt') == 0 and
      open('ver.txt').read().startswith('$WIN10.'), open('ver.txt').read())
c, r = send([('XTR', ['^']), ('FNR', []), ('YNR', [])])
check('XTR/FNR/YNR', c == 0 and field(r[0], 'C') == '173' and 'FP' in field(r[0], 'G') and r[1].startswith('B') and r[2] == 'FKASA01', (c, r))
konfig('$KASA01\tCOM1:9600:STX0:1\t5')
c, r = send([('XTR', [])], ident='KASA01')
check('header with the identifier accepted', c == 0, c)
konfig('$INNA\tCOM1:9600:STX0:1\t5')
c, r = send([('XTR', [])], ident='INNA')
check('other identifier -> 22', c == 22, c)
konfig('$1\tCOM7:9600:STX0:1\t5')
check('other serial port -> 21 (no answer)', send([('XTR', [])])[0] == 21)
konfig('$1\tCOM5:9600:STX6:1\t10\tAnyString\tAnyString:3001:localhost:8000:ELZABMUX:10:10')
check('LAN host:port of the device', send([('XTR', [])])[0] == 0)
konfig('$1\tCOM5:9600:STX6:1\t10\tAnyString\tAnyString:3001:10.1.2.3:8000:ELZABMUX:10:10')
check('other LAN address -> 65', send([('XTR', [])])[0] == 65)
konfig()

# write / read pairs
c, r = send([('XHW', ['a 1' + RS + '!0']), ('XHW', ['a!1']), ('XHR', ['a']), ('XHR', ['w'])])
check('XHW items merged, XHR returns them', c == 0 and r[2] == 'a 1' + RS + '!1' and r[3] == 'wACP852', r)
c, r = send([('yHW', ['va1' + RS + 'b' + 'Firma Testowa' + RS + 'C0' + RS + 'D0' + RS + 'E0']), ('yHW', ['xi1234563218' + RS + 'C0']),
             ('yHR', ['va1']), ('yHR', ['x'])])
check('yHW/yHR header line and NIP', c == 0 and r[2].startswith('va1' + RS + 'bFirma') and r[3].startswith('xi1234563218'), r)
c, r = send([('YiW', ['A3' + GS + 'DATHERMAL' + RS + 'B1']), ('YiR', ['A3', 'DA']), ('YiW', ['A1', 'B1', 'DAELZAB']), ('YiR', ['A1', 'B1'])])
check('YiW/YiR with key fields and item filter', c == 0 and r[1] == 'A3\tDATHERMAL' and r[3] == 'A1\tB1\tDAELZAB', r)
c, r = send([('xHW', ['zA1' + RS + 'FB115200' + US + 'E1']), ('xHW', ['zA1' + RS + 'FC0']), ('xHR', ['zA1' + RS + 'F'])])
check('xHW subitems merged', c == 0 and r[2] == 'zA1' + RS + 'FB115200' + US + 'C0' + US + 'E1', r)
c, r = send([('xHW', ['zA1' + RS + 'G2' + RS + 'HASiec' + US + 'Bhaslo']), ('xHR', ['zA1' + RS + 'G2']), ('xHR', ['zA1' + RS + 'G1']), ('YYR', ['a'])])
check('WiFi networks kept apart (zA1/G<n>), factory settings read', c == 0 and r[1] == 'zA1' + RS + 'G2' + RS + 'HASiec' + US + 'Bhaslo' + US + 'C1' + US + 'D1'
      and r[2].startswith('zA1' + RS + 'G1' + RS + 'H') and r[3].startswith('a.0'), r)
c, r = send([('OSW', ['E2', 'Fserwer.example', 'G443']), ('OSR', ['E2']), ('OSR', ['E1'])])
check('OSW/OSR server parameters', c == 0 and r[1] == 'E2\tFserwer.example\tG443' and field(r[2], 'G') == '5062', r)
c, r = send([('XCW', ['A250102030405']), ('XCR', [])])
check('XCW/XCR clock', c == 0 and r[1][1:9] == '25010203', r)
send([('OST', [])])
c, r = send([('YNW', ['FKASA02', 'G0']), ('YNR', [])])
check('YNW/YNR identifier', r[1] == 'FKASA02', r)
konfig('$KASA02\tCOM1:9600:STX0:1\t5')
send([('YNW', ['FKASA01', 'G0'])], ident='KASA02')
konfig()

# VAT rates, sale, counters
c, r = send([('FTW', ['A23,00' + RS + '8,00' + RS + '5,00' + RS + '0,00' + RS + '=' + RS + '-' + RS + '-']), ('FTR', [])])
check('FTW/FTR rates', c == 0 and r[1].startswith('A23,00'), (c, r))
c, r = send([('LOR', []), ('LIT', ['GA' + 'Chleb' + RS + 'BA' + RS + 'C2' + RS + 'D3,50' + RS + 'E7,00' + RS + 'Gszt']),
             ('LIT', ['GA' + 'Mleko' + RS + 'BB' + RS + 'C1' + RS + 'D2,99' + RS + 'E2,99' + RS + 'Gszt']), ('SAR', ['C3'])])
check('LIT adds up in SAR C3', c == 0 and 'E9,99' in r[3], r)
c, r = send([('LBP', ['KA1' + RS + 'BGotowka' + RS + 'C20,00' + RS + 'D0']), ('LCL', ['RA9,99']), ('LDO', [])])
check('LCL closes the receipt', c == 0, c)
c, r = send([('SER', []), ('SQR', ['A1']), ('SAR', ['C1']), ('RNR', [])])
check('sale counted: SER J1, SQR A1 B1, SAR C1 per rate', r[0] == 'J1' and r[1] == 'A1\tB1' and 'AA7,00' in r[2] and 'E9,99' in r[2], r)
paper = open('paper.txt', encoding='utf-8').read()
check('receipt on paper', 'NIEFISKALNY' in paper and 'Chleb' in paper and '9,99' in paper, paper[-400:])
c, r = send([('LIT', ['GA' + 'Woda' + RS + 'BF' + RS + 'C1' + RS + 'D1,00' + RS + 'E1,00' + RS + 'Gszt'])])
check('sale in an inactive rate -> 103', c == 103, c)
send([('LCL', ['RB'])])
c, r = send([('LAC', ['EChleb']), ('LAC', ['ENic'])])
check('LAC goods database', r[0] == 'FA1' + RS + 'B23,00' and r[1] == 'FA0', r)

# reports to paper
c, r = send([('RRP', ['I5', 'J0'])])
check('financial report on paper', c == 0 and 'RAPORT FINANSOWY X' in open('paper.txt', encoding='utf-8').read() and r[0].startswith('H'), c)
c, r = send([('RRP', ['I1', 'J1'])])
c2, r2 = send([('RNR', []), ('SQR', ['A1']), ('SQR', ['A6']), ('SER', [])])
check('daily report closes the day', c == 0 and r2 == ['A2', 'A1\tB0', 'A6\tB2', 'J0'] and
      'RAPORT DOBOWY NIEFISKALNY' in open('paper.txt', encoding='utf-8').read(), (c, r2))
c, r = send([('RPP', ['E0', 'FA'])])
check('periodic report over all daily reports', c == 0 and 'RAPORT OKRESOWY' in open('paper.txt', encoding='utf-8').read(), c)
c, r = send([('RPP', ['E0', 'FC5' + RS + 'D9'])])
check('periodic report, empty range -> 71', c == 71, c)
c, r = send([('RNP', ['K']), ('RNP', ['NAATekst probny' + RS + 'C0' + RS + 'D1']), ('RNP', ['M'])])
check('non-fiscal printout on paper', c == 0 and 'Tekst probny' in open('paper.txt', encoding='utf-8').read(), c)
c, r = send([('RNP', ['K']), ('RNP', ['NG7'])])
check('non-fiscal bitmap not programmed -> 236 / 4002', c == 236 and rap().split('\r\n')[-2] == '$4002'
      and 'błąd nr 4002' in rap(), rap())
send([('RNP', ['M'])])

# unknown command
c, r = send([('XTR', []), ('QQQ', ['A1'])])
rp = rap().split('\r\n')
check('unknown command -> 25, raport.txt names it', c == 25 and rp[1].startswith('#25(') and rp[3:7] == ['$2', '$2', '$QQQ', '$25'], (c, rp))
t = ctypes.string_at(w._OpisTekstowyOstatniegoNumeruBledu(1)).decode()
check('_OpisTekstowyOstatniegoNumeruBledu', t.startswith('ROZKAZ'), t)

# device files
data = bytes(range(256)) * 3
c, r = send([('fMO', ['A0']), ('fOP', ['A0', 'Cgraphics/DA815/printer/GRAPHIC_2.bmp', 'D0A'])])
h = field(r[1], 'E')
c1, r1 = send([('fWR', ['E' + h, 'G' + data[:450].hex().upper()]), ('fWR', ['E' + h, 'G' + data[450:].hex().upper()]), ('fSY', ['A0', 'E' + h]), ('fCL', ['A0', 'E' + h])])
c2, r2 = send([('fST', ['A0', 'Cgraphics/DA815/printer/read/GRAPHIC_2.bmp'])])
check('file written and moved to printer/read', c == 0 and c1 == 0 and r1[0] == 'F450' and c2 == 0 and int(r2[0][1:9], 16) == len(data), (r1, r2))
c, r = send([('fOP', ['A0', 'Cgraphics/DA815/printer/read/GRAPHIC_2.bmp', 'D01'])])
h = field(r[0], 'E'); got = b''
while True:
    c, r = send([('fRE', ['A0', 'E' + h, 'F450'])])
    if c or len(r[0]) <= 1:
        break
    got += bytes.fromhex(r[0][1:])
send([('fCL', ['A0', 'E' + h])])
check('file read back', got == data, len(got))
c, r = send([('RNP', ['K']), ('RNP', ['NG2']), ('RNP', ['M'])])
check('non-fiscal bitmap 2 now printable', c == 0, c)
c, r = send([('fOD', ['A0', 'Cgraphics/DA815/printer/read'])])
h = field(r[0], 'E')
c, r = send([('fRD', ['A0', 'E' + h])])
c2, r2 = send([('fRD', ['A0', 'E' + h])])
check('directory listing', c == 0 and bytes.fromhex(r[0][53:]).decode() == 'GRAPHIC_2.bmp' and set(r2[0][1:]) == {'0'}, (r, r2))
c, r = send([('fUL', ['A0', 'CREPO/EHToken.txt'])])
check('delete a missing file -> 236 / 804', c == 236 and rap().split('\r\n')[-2] == '$804', c)
c, r = send([('fOD', ['A0', 'Cbrak'])])
check('open a missing directory -> 236 / 805', c == 236 and rap().split('\r\n')[-2] == '$805', c)
c, r = send([('rRP', ['I4', 'J2'])])
name = field(r[0], 'P').split('\\')[-1]
check('online report to a device file (rRP -> P)', c == 0 and 'NUMER FABRYCZNY' in open(os.path.join('karta', name), encoding='cp852').read().upper(), r)

# electronic copy
c, r = send([('dPC', ['YE', 'd'])])
lines = []
while True:
    c2, r2 = send([('dCR', [])])
    if c2:
        break
    lines += r2
check('copy of the last receipt through dCR, ends with 236 / 508', c == 0 and lines[0] == 'e' and any('Chleb' in l for l in lines)
      and rap().split('\r\n')[-2] == '$508', (c, lines[:3]))

# status, counters
c, r = send([('YSR', ['R6']), ('YSR', []), ('ySR', ['R2']), ('YkR', ['A1']), ('YkR', ['A2'])])
check('status bytes (training mode, FM writable)', r[0] == 'R6\tB0000000C' and r[1].startswith('SA0B') and int(r[2].split('B')[1][:16], 16) & (1 << 34), r)
check('YkR A2 not present -> 25', c == 25, c)
c, r = send([('SQR', ['A%d' % i]) for i in range(1, 15)])
check('SQR counters 1..14', c == 0 and len(r) == 14 and all(x.startswith('A') and '\tB' in x for x in r), r)

# cash in through the Posnet sequence, cash state
amount = '#i12.50/Jan\r'
seq = '$50h\t0\t%d\t0\t%s\r\n$5Ch\t0\t1\t1\t5\r\n' % (len(amount), ':'.join('%02Xh' % b for b in amount.encode()))
open('seq.txt', 'w').write('#1\r\n#\r\n#\r\n' + seq)
c = w.__PoSekwSt(b'seq.txt', b'out.txt')
c2, r2 = send([('LCR', ['T5'])])
check('cash in (PoSekwSt) counted in LCR', c == 0 and r2[0] == 'T5\tUA32,50', r2)

print('\n%d failed; state and paper in %s' % (fails, work))
sys.exit(1 if fails else 0)
