/*
 * winip.c - STAND-IN for the device library WinIP.dll. It is NOT the device and not the
 * maker's library: it is a small plain model of one online fiscal printer, so that the service
 * program (002_ZALVATIA, Stampa.exe) can run under Mono on Linux without hardware.
 *
 * The program writes a command file (code page of the device: cp852, cp1250 or Mazovia, chosen
 * by the setting XH "w"): '#' header lines, the first "#<register id>", then one line per command
 * "$CMD\tPar1\tPar2..."; every parameter starts with a one-letter code, subfields are split by
 * RS 0x1E / US 0x1F / GS 0x1D. The stand-in answers one line "$\t<Tag><value>\t..." per command
 * in the reply file and returns 0, or stops at the first failing command, returns an error code
 * of the program's table (constants.errCodes; 236 = error reported by the device, its own code
 * on the last '$' line) and writes raport.txt in the current directory:
 *   #<id> / #<code>(<text>) / # / $<commands> / $<failing command, 1-based> / $<its name> / $<device code>
 *
 * Its state is its own: <WINIP_STATE_DIR or the current directory>/winip_stan.txt ("key\tvalue"
 * lines; on first use it holds the factory state below). Printouts and reports are appended as
 * UTF-8 text to paper.txt, the electronic copy to ekopia.txt, the device's files to karta/ and
 * dokumenty/ next to it. What a write command stores the matching read returns; sales add up in
 * the counters, the daily report closes the day into the fiscal memory records (FM.<n>).
 * The device answers on the serial port and LAN address named by the state keys "port" and "lan"
 * (konfig.txt, written by the program in the current directory, names where it looks); a port
 * COM<n> is also found under its Linux name /dev/ttyS<n-1>, which Mono's port list gives.
 * Identity (XTR, FNR, YNR, __OWersja) is the factory state: an online printer of type 173.
 */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>
#include <ctype.h>
#include <time.h>
#include <dirent.h>
#include <errno.h>
#include <fenv.h>
#include <unistd.h>
#include <pthread.h>
#include <sys/stat.h>

#define RS '\x1e'
#define US '\x1f'
#define GS '\x1d'
#define SZER 40

typedef struct { char *s; size_t n, cap; } Str;

static void sadd(Str *b, const char *t, size_t n)
{
    if (b->n + n + 1 > b->cap) { b->cap = (b->n + n + 1) * 2 + 64; b->s = realloc(b->s, b->cap); }
    memcpy(b->s + b->n, t, n); b->n += n; b->s[b->n] = 0;
}
static void sput(Str *b, const char *t) { sadd(b, t, strlen(t)); }
static void sch(Str *b, char c) { sadd(b, &c, 1); }
static void sfmt(Str *b, const char *f, ...)
{
    va_list a; char *t; va_start(a, f);
    if (vasprintf(&t, f, a) >= 0) { sput(b, t); free(t); }
    va_end(a);
}
static const char *sc(Str *b) { return b->s ? b->s : ""; }
static void sfree(Str *b) { free(b->s); b->s = NULL; b->n = b->cap = 0; }

static char *czytaj(const char *p, size_t *dl)
{
    FILE *f = fopen(p, "rb"); char *b; long n;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET);
    b = malloc(n + 1);
    n = (long)fread(b, 1, n, f); b[n] = 0; fclose(f);
    if (dl) *dl = n;
    return b;
}

/* splits s in place on c; returns count */
static int podziel(char *s, char c, char **w, int max)
{
    int n = 0;
    if (!s) return 0;
    w[n++] = s;
    for (; *s && n < max; s++) if (*s == c) { *s = 0; w[n++] = s + 1; }
    return n;
}

/* ---------------------------------------------------------------- state */

static char kat[2048];
static char **sk, **sv; static int sn, scap;

static const char *fabryka[] = {
    /* identity: XTR, FNR, YNR */
    "R.XT.", "BDrukarka zastepcza FP\tC173\tDFP-ZAST\tE2\tF1\tGFP\tHONLINE\tI0\tJAPL\x1e^P\tKINT\x1e^F"
             "\tLDrukarka zastepcza (stand-in)\tMZAST-1",
    "R.FN.", "BZST 00000173",
    "R.YN.", "FKASA01",
    /* hardware of the model: interfaces (YkR), MAC, voltages, lock date, CPU id, line widths */
    "R.Yk.A1", "C\tD\tE\tG", "R.Yk.A3", "C\tD\tF\tG", "R.Yk.A4", "C\tD",
    "R.XM.", "A00:1A:2B:3C:4D:5E", "R.XV.", "AA4150\x1e" "B4100\x1e" "C12100", "R.VS.", "A000000",
    "R.xH.b", "bA0C0FFEE173", "R.YY.J", "JA8\x1e" "B300\x1e" "C40\x1e" "D9\x1e" "E9\x1e" "F6\x1e" "G40\x1e" "H40\x1e" "I20",
    /* settings a new printer comes with (XH/YY/YA fields, online interfaces xH zA1, CPD server) */
    "R.XH.a", "a 0", "R.XH.b", "bA30\x1e" "C5\x1e" "D1\x1e" "E1", "R.XH.c", "c 0", "R.XH.d", "dA30\x1e" "C5\x1e" "D1",
    "R.XH.e", "e 0\x1e\"0\x1e#0", "R.XH.f", "fA0\x1e" "B0\x1e" "C0\x1e" "D0", "R.XH.g", "g 1\x1e!1\x1e\"1\x1e#1",
    "R.XH.h", "hA5", "R.XH.k", "k 0", "R.XH.n", "nA3\x1e" "B1\x1e" "C42\x1e" "D24\x1e" "E1\x1e" "F36",
    "R.XH.s", "s 1", "R.XH.t", "tDSTX", "R.XH.u", "u 1", "R.XH.v", "vDSTX\x1e" "E115200", "R.XH.w", "wACP852",
    "R.XH.x", "x 0", "R.XH.y", "yA10", "R.XH.A", "A 0", "R.XH.B", "BA30\x1e" "C5\x1e" "D1", "R.XH.E", "E\"0\x1e#1",
    "R.XH.F", "FDSTX\x1e" "F192.168.1.100\x1e" "G255.255.255.0\x1e" "H192.168.1.1\x1e" "I192.168.1.1\x1e" "J8000\x1e" "K",
    "R.YY.a", "a.0\x1e/0\x1e" "00\x1e" "10\x1e" "20\x1e" "30\x1e" "60\x1e" "70\x1e" "80\x1e" "90\x1e:0\x1e;0",
    "R.YY.b", "bAPLN\x1e" "C0000000000", "R.YY.c", "cB000000\x1e" "D0\x1e" "F100\x1e" "H\x1e" "I0\x1e" "J10", "R.YY.K", "K.0\x1e!1",
    "R.YA.a", "a.0\x1e!0\x1e(1\x1e)0", "R.YA.b", "bD1,0000\x1e" "KEUR",
    "R.xH.zA1", "zA1\x1e" "BA0\x1f" "B1\x1f" "C0.0.0.0\x1f" "D0.0.0.0\x1f" "E0.0.0.0\x1f" "F0.0.0.0\x1f" "G0.0.0.0\x1f" "H1\x1fI1\x1fJ0\x1fK0"
                "\x1e" "CA0\x1f" "B0000\x1f" "C000000000000\x1e" "DA0\x1f" "B\x1f" "C\x1f" "D\x1f" "E"
                "\x1e" "EB1\x1f" "C192.168.1.100\x1f" "D255.255.255.0\x1f" "E192.168.1.1\x1f" "F192.168.1.1\x1f" "G0.0.0.0\x1fK1"
                "\x1e" "FB115200\x1f" "C0\x1f" "E1\x1eIA0\x1f" "C0.0.0.0\x1f" "D0.0.0.0\x1f" "E0.0.0.0\x1f" "F0.0.0.0\x1f" "G0.0.0.0\x1fK0",
    "R.xH.zA1\x1eG1", "zA1\x1eG1\x1eHA\x1f" "B\x1f" "C1\x1f" "D1", "R.xH.zA1\x1eG2", "zA1\x1eG2\x1eHA\x1f" "B\x1f" "C1\x1f" "D1",
    "R.xH.zA1\x1eG3", "zA1\x1eG3\x1eHA\x1f" "B\x1f" "C1\x1f" "D1", "R.xH.zA1\x1eG4", "zA1\x1eG4\x1eHA\x1f" "B\x1f" "C1\x1f" "D1",
    "R.xH.zA1\x1eG5", "zA1\x1eG5\x1eHA\x1f" "B\x1f" "C1\x1f" "D1",
    "R.YC.O0", "PPLN", "R.OS.E1", "Fesb.mf.gov.pl\tG5062",
    /* services of the serial (A3) and USB (A4) ports: the device's own protocol */
    "R.Yi.A3|B1", "DAELZAB", "R.Yi.A4|B1", "DAELZAB",
    /* the 6 footer lines (YF): B text, C wide, D tall, E centred */
    "R.YF.A1", "B\tC0\tD0\tE1", "R.YF.A2", "B\tC0\tD0\tE1", "R.YF.A3", "B\tC0\tD0\tE1",
    "R.YF.A4", "B\tC0\tD0\tE1", "R.YF.A5", "B\tC0\tD0\tE1", "R.YF.A6", "B\tC0\tD0\tE1",
    /* the 8 screensaver images of the customer display (X2): a active, b seconds shown */
    "R.YB.X2|Z1", "a0\tb10", "R.YB.X2|Z2", "a0\tb10", "R.YB.X2|Z3", "a0\tb10", "R.YB.X2|Z4", "a0\tb10",
    "R.YB.X2|Z5", "a0\tb10", "R.YB.X2|Z6", "a0\tb10", "R.YB.X2|Z7", "a0\tb10", "R.YB.X2|Z8", "a0\tb10",
    /* where the model is attached, and its switches */
    "port", "COM1", "lan", "127.0.0.1:8000",
    "n.zwora", "1", "n.cpd", "0", "n.certyfikat", "1", "n.faktury", "1",
    "n.raport", "1", "n.pojemnoscFM", "1830", "n.pojemnoscBazy", "100000",
    "s.wifi", "1.00",
    NULL
};

static int szukaj(const char *k) { for (int i = 0; i < sn; i++) if (!strcmp(sk[i], k)) return i; return -1; }
static const char *sget(const char *k) { int i = szukaj(k); return i < 0 ? NULL : sv[i]; }
static void sset(const char *k, const char *v)
{
    int i = szukaj(k);
    if (!v) { if (i >= 0) { free(sk[i]); free(sv[i]); sk[i] = sk[--sn]; sv[i] = sv[sn]; } return; }
    if (i >= 0) { free(sv[i]); sv[i] = strdup(v); return; }
    if (sn == scap) { scap = scap * 2 + 64; sk = realloc(sk, scap * sizeof *sk); sv = realloc(sv, scap * sizeof *sv); }
    sk[sn] = strdup(k); sv[sn++] = strdup(v);
}
static long long nget(const char *k) { const char *v = sget(k); return v ? atoll(v) : 0; }
static void nset(const char *k, long long v) { char b[32]; snprintf(b, sizeof b, "%lld", v); sset(k, b); }
static void ndod(const char *k, long long d) { nset(k, nget(k) + d); }

static const char *plik(const char *nazwa)
{
    static char b[8][4096]; static int i;
    i = (i + 1) % 8;
    snprintf(b[i], sizeof b[i], "%s/%s", kat, nazwa);
    return b[i];
}

static void utworzKatalogi(const char *p);

/* the folders of the printer's own file system (logs, files waiting for the maker's server, the
   certificate and WiFi firmware folders of the model) */
static const char *katalogi[] = { "karta/Logs/", "karta/SP/Send/", "karta/DATA/DA815/", "karta/DATA1/DA820/", "karta/DATA2/RS9113/", NULL };

static void wczytajStan(void)
{
    const char *e = getenv("WINIP_STATE_DIR");
    char *t, *l, *nast;
    for (int i = 0; i < sn; i++) { free(sk[i]); free(sv[i]); }
    sn = 0;
    if (e && *e) snprintf(kat, sizeof kat, "%s", e);
    else if (!getcwd(kat, sizeof kat)) strcpy(kat, ".");
    mkdir(kat, 0755);
    t = czytaj(plik("winip_stan.txt"), NULL);
    if (!t) {
        for (int i = 0; fabryka[i]; i += 2) sset(fabryka[i], fabryka[i + 1]);
        for (int i = 0; katalogi[i]; i++) utworzKatalogi(plik(katalogi[i]));
        return;
    }
    for (l = t; l && *l; l = nast) {
        char *tab;
        nast = strchr(l, '\n'); if (nast) *nast++ = 0;
        tab = strchr(l, '\t'); if (!tab) continue;
        *tab = 0; sset(l, tab + 1);
    }
    free(t);
}

static void zapiszStan(void)
{
    char tmp[4200]; FILE *f;
    snprintf(tmp, sizeof tmp, "%s.tmp", plik("winip_stan.txt"));
    f = fopen(tmp, "wb"); if (!f) return;
    for (int i = 0; i < sn; i++) fprintf(f, "%s\t%s\n", sk[i], sv[i]);
    fclose(f);
    rename(tmp, plik("winip_stan.txt"));
}

/* ---------------------------------------------------------------- code pages */

static const char *pl_utf[18] = { "ą","ć","ę","ł","ń","ó","ś","ź","ż","Ą","Ć","Ę","Ł","Ń","Ó","Ś","Ź","Ż" };
static const unsigned char pl_852[18] = { 0xA5,0x86,0xA9,0x88,0xE4,0xA2,0x98,0xAB,0xBE,0xA4,0x8F,0xA8,0x9D,0xE3,0xE0,0x97,0x8D,0xBD };
static const unsigned char pl_1250[18] = { 0xB9,0xE6,0xEA,0xB3,0xF1,0xF3,0x9C,0x9F,0xBF,0xA5,0xC6,0xCA,0xA3,0xD1,0xD3,0x8C,0x8F,0xAF };
static const unsigned char pl_maz[18] = { 0x86,0x8D,0x91,0x92,0xA4,0xA2,0x9E,0xA6,0xA7,0x8F,0x95,0x90,0x9C,0xA5,0xA3,0x98,0xA0,0xA1 };

static const unsigned char *strona(void)
{
    const char *w = sget("R.XH.w");
    if (w && strstr(w, "1250")) return pl_1250;
    if (w && (strstr(w, "MAZ") || strstr(w, "maz"))) return pl_maz;
    return pl_852;
}

/* device text (code page) appended as UTF-8 */
static void doUtf(Str *b, const char *s)
{
    const unsigned char *cp = strona();
    for (; s && *s; s++) {
        unsigned char c = (unsigned char)*s; int i;
        if (c < 0x80) { if (c >= 0x20) sch(b, c); continue; }
        for (i = 0; i < 18 && cp[i] != c; i++) ;
        sput(b, i < 18 ? pl_utf[i] : "?");
    }
}

/* UTF-8 text turned into the device's code page (malloc'd) */
static char *zUtf(const char *s)
{
    const unsigned char *cp = strona(); Str b = {0};
    while (s && *s) {
        int i;
        if ((unsigned char)*s < 0x80) { sch(&b, *s++); continue; }
        for (i = 0; i < 18 && strncmp(s, pl_utf[i], strlen(pl_utf[i])); i++) ;
        if (i < 18) { sch(&b, (char)cp[i]); s += strlen(pl_utf[i]); }
        else { sch(&b, '?'); s++; while (((unsigned char)*s & 0xC0) == 0x80) s++; }
    }
    sput(&b, "");
    return b.s;
}

/* ---------------------------------------------------------------- amounts, clock */

/* "12,50", "12.5", "-3" -> value * 10^dec */
static long long liczba(const char *s, int dec)
{
    long long v = 0, f = 0; int neg = 0, d = -1;
    while (s && *s == ' ') s++;
    if (s && *s == '-') { neg = 1; s++; }
    for (; s && *s; s++) {
        if (isdigit((unsigned char)*s)) {
            if (d < 0) v = v * 10 + (*s - '0');
            else if (d < dec) { f = f * 10 + (*s - '0'); d++; }
        } else if ((*s == ',' || *s == '.') && d < 0) d = 0;
        else break;
    }
    if (d < 0) d = 0;
    for (; d < dec; d++) f *= 10;
    for (int i = 0; i < dec; i++) v *= 10;
    return neg ? -(v + f) : v + f;
}
static const char *kw(long long g)
{
    static char b[8][40]; static int i;
    i = (i + 1) % 8;
    snprintf(b[i], sizeof b[i], "%s%lld,%02lld", g < 0 ? "-" : "", llabs(g) / 100, llabs(g) % 100);
    return b[i];
}
static time_t teraz(void) { return time(NULL) + (time_t)nget("n.zegar"); }
static const char *czas(const char *fmt)
{
    static char b[4][64]; static int i; struct tm t; time_t x = teraz();
    i = (i + 1) % 4;
    localtime_r(&x, &t); strftime(b[i], sizeof b[i], fmt, &t);
    return b[i];
}

/* ---------------------------------------------------------------- errors */

static int kodUrz; static char opisUrz[256];
static int ostatniKod; static char ostatniOpis[512];

static int bladUrz(int kod, const char *opis)
{
    kodUrz = kod; snprintf(opisUrz, sizeof opisUrz, "%s", opis);
    return 236;
}

static const char *opisKodu(int k)
{
    switch (k) {
    case 0: return "Operacja zakończona prawidłowo";
    case 6: return "Nie można otworzyć pliku wejściowego";
    case 7: return "Nie można otworzyć pliku konfiguracji";
    case 8: return "Nie można otworzyć pliku wyjściowego";
    case 12: return "Niepoprawne dane w pliku wejściowym";
    case 14: return "Brak skojarzenia w pliku konfiguracji";
    case 21: return "Timeout odbierania";
    case 22: return "Pod podanym skojarzeniem kasa o innym numerze";
    case 25: return "Rozkaz niedostępny w tej wersji programu kasy";
    case 47: return "Awaria drukarki";
    case 48: return "Brak papieru";
    case 65: return "Inny błąd dla operacji TCP/IP";
    case 71: return "Brak raportów w podanym zakresie";
    case 76: return "Podano niewłasciwą datę lub hasło";
    case 101: return "Niemożliwe do wykonania ponieważ pamięć CMOS została skasowana";
    case 102: return "Błąd w nazwie towaru";
    case 103: return "Błąd w stawce podatkowej towaru";
    case 109: return "Za duża cena";
    case 213: return "Otwarty paragon";
    case 223: return "Niezerowy licznik paragonów";
    case 236: return "Błąd operacji";
    default: return "Błąd";
    }
}

/* device's own error texts (YER and raport.txt) */
static const char *opisUrzadzenia(int k)
{
    switch (k) {
    case 508: return "Koniec danych kopii elektronicznej";
    case 509: return "Brak dokumentów w podanym zakresie";
    case 804: return "Plik nie istnieje";
    case 805: return "Katalog nie istnieje";
    case 806: return "Plik już istnieje";
    case 807: return "Niepoprawny uchwyt pliku";
    case 1001: return "Brak otwartego dokumentu";
    case 1002: return "Drukarka pracuje już w trybie fiskalnym";
    case 1003: return "Brak aktywnych stawek podatku";
    case 1004: return "Niezgodna suma dokumentu";
    case 1005: return "Brak danych do fiskalizacji";
    case 1006: return "Brak raportu dobowego o podanym numerze";
    case 1007: return "Pamięć fiskalna jest zapełniona";
    case 1008: return "Drukarka nie może wystawiać faktur";
    case 1010: return "Pamięć fiskalna w trybie tylko do odczytu";
    case 1011: return "Wykonano maksymalną liczbę testów pamięci fiskalnej";
    case 2000: return "Brak połączenia z serwerem";
    case 4002: return "Bitmapa nie jest zaprogramowana";
    default: return opisKodu(k);
    }
}

/* ---------------------------------------------------------------- generic records */

typedef struct { const char *nazwa; char *p[64]; int np; } Rozkaz;

/* body of the first parameter with this tag, or NULL */
static const char *par(Rozkaz *r, char tag)
{
    for (int i = 0; i < r->np; i++) if (r->p[i][0] == tag) return r->p[i] + 1;
    return NULL;
}
/* item with this tag inside a body split by sep; copied without its tag */
static const char *pozycja(const char *body, char tag, char sep, char *out, size_t n)
{
    const char *s = body;
    while (s && *s) {
        const char *e = strchr(s, sep); size_t l = e ? (size_t)(e - s) : strlen(s);
        if (*s == tag) { if (l - 1 >= n) l = n; snprintf(out, n, "%.*s", (int)l - 1, s + 1); return out; }
        s = e ? e + 1 : NULL;
    }
    return NULL;
}

/* merges two bodies split by RS into items, and items holding US into subitems: an item with the
   same first character is replaced */
static void scal(Str *wy, const char *stary, const char *nowy, int poziom)
{
    char sep = poziom == 0 ? RS : US, *a, *b, *ws[64], *wn[64]; int na, nb, uzyte[64] = {0}, pierwsza = 1;
    if (poziom > 1 || (poziom == 1 && !strchr(stary, sep) && !strchr(nowy, sep))) { sput(wy, nowy); return; }
    a = strdup(stary); b = strdup(nowy);
    na = podziel(a, sep, ws, 64); nb = podziel(b, sep, wn, 64);
    for (int i = 0; i < na; i++) {
        int j;
        if (!*ws[i]) continue;
        for (j = 0; j < nb && (!*wn[j] || wn[j][0] != ws[i][0]); j++) ;
        if (!pierwsza) sch(wy, sep);
        pierwsza = 0;
        if (j < nb) { sch(wy, ws[i][0]); scal(wy, ws[i] + 1, wn[j] + 1, poziom + 1); uzyte[j] = 1; }
        else sput(wy, ws[i]);
    }
    for (int j = 0; j < nb; j++) if (!uzyte[j] && *wn[j]) { if (!pierwsza) sch(wy, sep); pierwsza = 0; sput(wy, wn[j]); }
    free(a); free(b);
}

/* merges fields (tab-separated) by tag; the first field's tag is tl0 characters long */
static char *scalRekord(const char *stary, char **nowe, int nn, int tl0, int gleb)
{
    char *kopia = strdup(stary && gleb ? stary : ""), *ws[64]; int ns = *kopia ? podziel(kopia, '\t', ws, 64) : 0;
    int uzyte[64] = {0}; Str wy = {0};
    for (int i = 0; i < ns; i++) {
        int tl = i == 0 ? tl0 : 1, j;
        for (j = 0; j < nn && (uzyte[j] || strlen(nowe[j]) < (size_t)tl || strncmp(nowe[j], ws[i], tl)); j++) ;
        if (i) sch(&wy, '\t');
        if (j < nn) {
            const char *ob = ws[i] + tl, *nb = nowe[j] + tl;
            uzyte[j] = 1;
            if (gleb < 2) { sput(&wy, nowe[j]); continue; }
            sadd(&wy, ws[i], tl);
            if (*ob == RS || *nb == RS) { sch(&wy, RS); if (*ob == RS) ob++; if (*nb == RS) nb++; }
            scal(&wy, ob, nb, 0);
        } else sput(&wy, ws[i]);
    }
    for (int j = 0; j < nn; j++) if (!uzyte[j]) { if (wy.n) sch(&wy, '\t'); sput(&wy, nowe[j]); }
    sput(&wy, "");
    free(kopia);
    return wy.s;
}

/* families of read (..R) / write (..W) pairs. litery 1: keyed by the first parameter's code;
   0: keyed by the leading parameters whose code is in klucze. A write replaces the record (gleb 0),
   its fields with the same code (1), or also their RS/US items with the same code (2). */
typedef struct { const char *fam; int litery; const char *klucze; int gleb; } Rodzina;
static const Rodzina rodziny[] = {
    {"XH",1,"",2}, {"xH",1,"",2}, {"YY",1,"",2}, {"YA",1,"",2}, {"yH",1,"",2}, {"VM",1,"",0},
    {"Yi",0,"AB",2}, {"YH",0,"A",1}, {"YF",0,"A",1}, {"OS",0,"E",1}, {"YD",0,"A",1}, {"YI",0,"L",1},
    {"YB",0,"XZ",1}, {"YO",0,"",1}, {"YV",0,"",1}, {"YC",0,"O",1}, {"FD",0,"",1}, {"FT",0,"",1},
    {"OH",0,"",1}, {"Yp",0,"",1}, {"DE",0,"",1}, {"XM",0,"",1}, {"XV",0,"",1}, {"VS",0,"",1},
    {"Yk",0,"A",1}, {"XT",0,"",1}, {"FN",0,"",1}, {"YN",0,"",1}, {NULL,0,NULL,0}
};
static const Rodzina *rodzina(const char *fam)
{
    for (int i = 0; rodziny[i].fam; i++) if (!strncmp(rodziny[i].fam, fam, 2)) return &rodziny[i];
    return NULL;
}

/* key of a "letters" record: the code, or "va1" (header line) / "zA1" (online interface) */
static int dlKlucza(const char *fam, const char *p)
{
    if ((!strcmp(fam, "yH") && p[0] == 'v') || (!strcmp(fam, "xH") && p[0] == 'z')) {
        const char *e = strchr(p, RS);
        if (e && e[1] == 'G' && p[0] == 'z') e = strchr(e + 1, RS);       /* WiFi network zA1/G<n> */
        return e ? (int)(e - p) : (int)strlen(p);
    }
    return p[0] ? 1 : 0;
}

static void kluczRekordu(char *k, size_t n, const Rodzina *rd, Rozkaz *r, int *ile, int *dl)
{
    if (rd->litery) {
        *dl = r->np ? dlKlucza(rd->fam, r->p[0]) : 0;
        snprintf(k, n, "R.%s.%.*s", rd->fam, *dl, r->np ? r->p[0] : "");
        *ile = 0;
        return;
    }
    snprintf(k, n, "R.%s.", rd->fam);
    for (*ile = 0; *ile < r->np && r->p[*ile][0] && strchr(rd->klucze, r->p[*ile][0]); (*ile)++) {
        if (*ile) strncat(k, "|", n - strlen(k) - 1);
        strncat(k, r->p[*ile], n - strlen(k) - 1);
    }
    *dl = 1;
}

static void zapisRekordu(const Rodzina *rd, Rozkaz *r)
{
    char k[512], *nowy; int ile, dl;
    kluczRekordu(k, sizeof k, rd, r, &ile, &dl);
    if (rd->litery && !r->np) return;
    nowy = scalRekord(sget(k), r->p + ile, r->np - ile, rd->litery ? dl : 1, rd->gleb);
    sset(k, nowy);
    free(nowy);
}

/* field of rec with this tag, only its items whose code is in filtr (all when empty) */
static void wybierz(Str *odp, const char *rec, const char *pole, int tl)
{
    char *kopia = strdup(rec), *ws[64], *b, *it[64], zb[64]; int ns = podziel(kopia, '\t', ws, 64), i, n, z = 0, pierwsza = 1;
    const char *filtr = pole + tl, *body;
    for (i = 0; i < ns && strncmp(ws[i], pole, tl); i++) ;
    if (*filtr == RS) filtr++;
    if (i == ns || !*filtr) { sput(odp, i == ns ? pole : ws[i]); free(kopia); return; }
    for (const char *f = filtr; f && *f && z < 63; f = strchr(f, RS) ? strchr(f, RS) + 1 : NULL) zb[z++] = *f;
    zb[z] = 0;
    sadd(odp, ws[i], tl);
    body = ws[i] + tl;
    if (*body == RS) { sch(odp, RS); body++; }
    b = strdup(body); n = podziel(b, RS, it, 64);
    for (int j = 0; j < n; j++) if (*it[j] && strchr(zb, it[j][0])) { if (!pierwsza) sch(odp, RS); pierwsza = 0; sput(odp, it[j]); }
    if (pierwsza) sput(odp, filtr);
    free(b); free(kopia);
}

static int odczytRekordu(const Rodzina *rd, Rozkaz *r, Str *odp)
{
    char k[512]; int ile, dl; const char *rec;
    kluczRekordu(k, sizeof k, rd, r, &ile, &dl);
    rec = sget(k);
    if (!rec && !strcmp(rd->fam, "Yk")) return 25;
    if (rd->litery) {
        if (!r->np) return 0;
        /* an online address (yH "w") never written: its sections A street, B town, C post office, empty */
        if (!rec && !strcmp(rd->fam, "yH") && !strcmp(r->p[0], "w")) { sput(odp, "wA\tB\tC"); return 0; }
        /* a header line (yH "va<n>") or the NIP line ("x", "xi") never written: empty text, no attributes */
        if (!rec && !strcmp(rd->fam, "yH") && r->p[0][0] == 'v') { sfmt(odp, "%.*s\x1e" "b\x1e" "C0\x1e" "D0\x1e" "E0", dl, r->p[0]); return 0; }
        if (!rec && !strcmp(rd->fam, "yH") && r->p[0][0] == 'x') { sput(odp, "xi\x1e" "C0\x1e" "D0\x1e" "E0"); return 0; }
        if (!rec) { for (int i = 0; i < r->np; i++) { if (i) sch(odp, '\t'); sput(odp, r->p[i]); } return 0; }
        if (r->p[0][dl] == RS) {
            char *kopia = strdup(rec), *t = strchr(kopia, '\t');
            if (t) *t = 0;
            wybierz(odp, kopia, r->p[0], dl);
            free(kopia);
        } else sput(odp, rec);
        return 0;
    }
    for (int i = 0; i < ile; i++) { if (i) sch(odp, '\t'); sput(odp, r->p[i]); }
    if (ile == r->np) { if (rec && *rec) { if (ile) sch(odp, '\t'); sput(odp, rec); } return 0; }
    for (int i = ile; i < r->np; i++) {
        if (i) sch(odp, '\t');
        if (rec) wybierz(odp, rec, r->p[i], 1); else sput(odp, r->p[i]);
    }
    return 0;
}

/* ---------------------------------------------------------------- printouts */

static void linia(Str *w, const char *l) { sput(w, l); sch(w, '\n'); }
static int dlUtf(const char *s) { int n = 0; for (; *s; s++) if (((unsigned char)*s & 0xC0) != 0x80) n++; return n; }
static void dwie(Str *w, const char *lewa, const char *prawa)
{
    int n = SZER - dlUtf(lewa) - dlUtf(prawa);
    sput(w, lewa); for (int i = 0; i < (n < 1 ? 1 : n); i++) sch(w, ' '); sput(w, prawa); sch(w, '\n');
}
static void srodek(Str *w, const char *t)
{
    int n = (SZER - dlUtf(t)) / 2;
    for (int i = 0; i < n; i++) sch(w, ' ');
    linia(w, t);
}
static void kreska(Str *w, char c) { for (int i = 0; i < SZER; i++) sch(w, c); sch(w, '\n'); }

/* header from the device's own header records (online yH or older YH) */
static void naglowek(Str *w)
{
    char k[32], t[256]; const char *r; int byl = 0;
    for (int i = 1; i <= 8; i++) {
        snprintf(k, sizeof k, "R.yH.va%d", i);
        if ((r = sget(k)) && pozycja(r + 4, 'b', RS, t, sizeof t) && *t) { Str u = {0}; doUtf(&u, t); srodek(w, sc(&u)); sfree(&u); byl = 1; }
    }
    if ((r = sget("R.yH.w"))) {
        char *kop = strdup(r), *pola[8]; int n = podziel(kop, '\t', pola, 8);
        for (int i = 0; i < n; i++) {
            Str u = {0}; char *it[16], *f = pola[i] + (i == 0); int m;
            if (*f && *f != RS) f++;                      /* section A street, B town, C post office */
            if (*f == RS) f++;
            m = podziel(f, RS, it, 16);                   /* printed: the lower-case items; C, D, E are the line's print attributes */
            for (int j = 0; j < m; j++) if (islower((unsigned char)it[j][0]) && it[j][1]) { if (u.n) sch(&u, ' '); doUtf(&u, it[j] + 1); }
            if (u.n) srodek(w, sc(&u));
            sfree(&u);
        }
        free(kop); byl = 1;
    }
    for (int i = 1; !byl && i <= 15; i++) {
        snprintf(k, sizeof k, "R.YH.A%d", i);
        if ((r = sget(k)) && pozycja(r, 'B', '\t', t, sizeof t) && *t) { Str u = {0}; doUtf(&u, t); srodek(w, sc(&u)); sfree(&u); }
    }
    if ((r = sget("R.yH.x")) && r[1] == 'i') {
        Str u = {0}; char nip[64];
        snprintf(nip, sizeof nip, "%.*s", (int)strcspn(r + 2, "\x1e\t"), r + 2);
        sput(&u, "NIP "); doUtf(&u, nip); srodek(w, sc(&u)); sfree(&u);
    }
    srodek(w, czas("%Y-%m-%d %H:%M"));
}

static void stopka(Str *w, const char *dok, long long nr)
{
    char k[32], t[256], b[96]; const char *r;
    for (int i = 1; i <= 10; i++) {
        snprintf(k, sizeof k, "R.YF.A%d", i);
        if ((r = sget(k)) && pozycja(r, 'B', '\t', t, sizeof t) && *t) { Str u = {0}; doUtf(&u, t); srodek(w, sc(&u)); sfree(&u); }
    }
    snprintf(b, sizeof b, "%s %lld", dok, nr);
    r = sget("R.YN.");
    dwie(w, b, r && r[0] == 'F' ? r + 1 : "");
    r = sget("R.FN.");
    srodek(w, r && r[0] == 'B' ? r + 1 : "");
}

/* paper.txt, and the electronic copy of a document ("@<type>\t<number>\t<yymmdd>\t<day, the number of the daily
   report closing it>"; P receipt, F invoice, R daily report, N other printout, p/f cancelled receipt/invoice) */
static void drukuj(Str *w, char typ, long long nr, int naPapier)
{
    FILE *f;
    if (naPapier && (f = fopen(plik("paper.txt"), "ab"))) {
        fputs(sc(w), f); fputs("\n", f); fclose(f);
        ndod("n.wydruki", 1);
        for (const char *s = sc(w); *s; s++) if (*s == '\n') ndod("n.linie", 1);
    }
    if (typ && (f = fopen(plik("ekopia.txt"), "ab"))) {
        char *kop = strdup(sc(w)), *l, *nast;
        fprintf(f, "@%c\t%lld\t%s\t%lld\n", typ, nr, czas("%y%m%d"), typ == 'R' ? nr : nget("n.raport"));   /* a daily report is of its own day */
        for (l = kop; l && *l; l = nast) { nast = strchr(l, '\n'); if (nast) *nast++ = 0; fprintf(f, "|%s\n", l); }
        fclose(f); free(kop);
    }
}

/* ---------------------------------------------------------------- VAT rates, status */

/* rate i (0..6): percent*100, -1 exempt, -2 not active */
static int stawka(int i, char *tekst, size_t n)
{
    const char *r = sget("R.FT."); char *kop, *w[8]; int m, v = -2;
    if (tekst) snprintf(tekst, n, "-");
    if (!r || r[0] != 'A') return -2;
    kop = strdup(r + 1); if (strchr(kop, '\t')) *strchr(kop, '\t') = 0;
    m = podziel(kop, RS, w, 8);
    if (i < m) {
        char *s = w[i]; while (*s == ' ') s++;
        if (isdigit((unsigned char)*s)) v = (int)liczba(s, 2);
        else if (*s == '=' || toupper((unsigned char)*s) == 'Z') v = -1;
        if (tekst && v != -2) snprintf(tekst, n, "%s", s);
    }
    free(kop);
    return v;
}

/* read-only fiscal memory: full, or switched by the state key n.tylkoOdczyt (settlement report) */
static int tylkoOdczyt(void) { return nget("n.tylkoOdczyt") || nget("n.raport") - 1 >= nget("n.pojemnoscFM"); }

/* byte 2 is the mechanism, from the state switches n.brakPapieru (no paper), n.koniecPapieru (a
   printout stopped when the paper ran out; LCP resumes it), n.awaria and n.glowica (head raised) */
static unsigned statusBajt(int n)
{
    switch (n) {
    case 2: return (nget("n.brakPapieru") ? 2u : 0) | (nget("n.awaria") ? 4u : 0) | (nget("n.koniecPapieru") ? 8u : 0) | (nget("n.glowica") ? 0x10u : 0);
    case 3: return (nget("n.ram") ? 1u : 0) | (nget("n.zwora") ? 8u : 0);
    case 4: return (nget("n.faktury") ? 0x20000u : 0) | (nget("n.apteka") ? 0x40000u : 0);
    case 6: return (tylkoOdczyt() ? 0 : 4u) | (nget("n.fiskalna") ? 0 : 8u);
    default: return 0;
    }
}

/* 0 when the mechanism can print, else the library's code: 48 no paper, 47 printer failure */
static int mechanizm(void)
{
    if (nget("n.brakPapieru") || nget("n.koniecPapieru")) return 48;
    return nget("n.awaria") || nget("n.glowica") ? 47 : 0;
}

/* the device's code for a document it cannot open: fiscal memory full or read-only */
static int kodTylkoOdczyt(void) { return bladUrz(nget("n.tylkoOdczyt") ? 1010 : 1007, opisUrzadzenia(nget("n.tylkoOdczyt") ? 1010 : 1007)); }

/* ---------------------------------------------------------------- documents and counters */

static const char *licznik(int n)
{
    static const char *k[] = { "", "n.dz.paragony", "n.dz.anulowane", "n.dz.faktury", "n.dz.anulFaktury", "n.faktury.razem",
                               "n.raport", "", "n.zerowaniaRAM", "n.zapisyStawek", "n.wydruki", "n.zmianyBazy" };
    return n > 0 && n < 12 ? k[n] : "";
}

static long long licznikWartosc(int n)
{
    long long towary = 0;
    for (int i = 0; i < sn; i++) if (!strncmp(sk[i], "T.", 2)) towary++;
    if (n == 7) return nget("n.pojemnoscFM") - (nget("n.raport") - 1);
    if (n == 12) return towary;
    if (n == 13) return nget("n.pojemnoscBazy") - towary;
    return *licznik(n) ? nget(licznik(n)) : 0;
}

static long long sumaDok(void)
{
    char k[16]; long long s = nget("d.opak");
    for (int i = 0; i < 7; i++) { snprintf(k, sizeof k, "d.%c", 'A' + i); s += nget(k); }
    return s;
}

static void tekstDod(const char *klucz, Str *w)
{
    const char *t = sget(klucz); Str u = {0};
    sput(&u, t ? t : ""); sput(&u, sc(w));
    for (char *s = u.s; *s; s++) if (*s == '\n') *s = '\x01';
    sset(klucz, u.s); sfree(&u);
}
static void tekstWez(const char *klucz, Str *w)
{
    const char *t = sget(klucz);
    for (; t && *t; t++) sch(w, *t == '\x01' ? '\n' : *t);
}

static void zamknijDok(void)
{
    for (int i = 0; i < sn; ) if (!strncmp(sk[i], "d.", 2)) sset(sk[i], NULL); else i++;
}

static int otworzDok(char typ)
{
    const char *d = sget("d.typ");
    if (tylkoOdczyt()) return kodTylkoOdczyt();
    if (d && *d) { if (sumaDok() || sget("d.wydruk")) return 213; zamknijDok(); }
    sset("d.typ", typ == 'F' ? "F" : "P");
    return 0;
}

/* one text line of a non-fiscal printout or extra receipt line ("A<style><text>\x1eC..\x1eD..", E, F, G) */
static int liniaDodatkowa(const char *body, Str *w)
{
    char t[512];
    switch (body[0]) {
    case 'A': {
        Str u = {0}; char *e, c[8] = "";
        snprintf(t, sizeof t, "%s", body + 2); if ((e = strchr(t, RS))) *e = 0;
        doUtf(&u, t);
        pozycja(body, 'C', RS, c, sizeof c);      /* attribute C2: centred */
        if (c[0] == '2') srodek(w, sc(&u)); else linia(w, sc(&u));
        sfree(&u); return 0; }
    case 'E': sfmt(w, "[kod kreskowy: %s]\n", body + 1); return 0;
    case 'F': sfmt(w, "[kod QR: %s]\n", body + 1); return 0;
    case 'G': {
        char k[64]; struct stat st; int jest;
        snprintf(k, sizeof k, "R.YG.H%d", atoi(body + 1));
        snprintf(t, sizeof t, "karta/graphics/DA815/printer/read/GRAPHIC_%d.bmp", atoi(body + 1));
        jest = sget(k) || !stat(plik(t), &st);
        if (!jest) return bladUrz(4002, opisUrzadzenia(4002));
        sfmt(w, "[grafika nr %d]\n", atoi(body + 1)); return 0; }
    }
    return 0;
}

/* ---------------------------------------------------------------- sales */

/* amounts and quantities of a sale carry a decimal comma, as the program writes every one: a
   '.' is invalid data (12) */
static int kropka(const char *s) { return s && strchr(s, '.') != NULL; }

static int sprzedaz(Rozkaz *r, Str *odp)
{
    const char *g = par(r, 'G'); char nazwa[256] = "", st[8] = "", il[32] = "", cena[32] = "", jm[32] = "", t[256], k[300];
    long long ilosc, c, wart, rab = 0; Str w = {0}, u = {0};
    (void)odp;
    if (!sget("d.typ")) otworzDok('P');
    if (!g) return 12;
    pozycja(g, 'A', RS, nazwa, sizeof nazwa); pozycja(g, 'B', RS, st, sizeof st);
    pozycja(g, 'C', RS, il, sizeof il); pozycja(g, 'D', RS, cena, sizeof cena); pozycja(g, 'G', RS, jm, sizeof jm);
    if (!*nazwa || nazwa[0] == ' ') return 102;
    if (st[0] < 'A' || st[0] > 'G' || stawka(st[0] - 'A', NULL, 0) == -2) return 103;
    if (kropka(il) || kropka(cena)) return 12;
    ilosc = liczba(il, 3); c = liczba(cena, 2);
    if (c < 0 || c > 9999999999LL) return 109;
    if (ilosc <= 0) return 12;
    wart = (ilosc * c + 500) / 1000;
    if (pozycja(g, 'I', RS, t, sizeof t)) {
        char a[8] = "", b[32] = "", pr[32] = "";
        pozycja(t, 'A', US, a, sizeof a);
        if (pozycja(t, 'B', US, b, sizeof b)) rab = liczba(b, 2);
        else if (pozycja(t, 'C', US, pr, sizeof pr)) rab = (wart * liczba(pr, 2) + 5000) / 10000;
        if (kropka(b) || kropka(pr)) return 12;
        if (a[0] == '1') rab = -rab;
    }
    snprintf(k, sizeof k, "d.%c", st[0]); ndod(k, wart + rab);
    snprintf(k, sizeof k, "T.%s", nazwa);
    if (sget(k) && strcmp(sget(k), st)) ndod("n.zmianyBazy", 1);
    if (!sget(k)) ndod("n.zmianyBazy", 1);
    sset(k, st);
    doUtf(&u, nazwa); linia(&w, sc(&u)); sfree(&u);
    doUtf(&u, il); sput(&u, " "); doUtf(&u, jm); sfmt(&u, " x %s", kw(c));
    snprintf(t, sizeof t, "%s %c", kw(wart), st[0]);
    dwie(&w, sc(&u), t); sfree(&u);
    if (pozycja(g, 'H', RS, t, sizeof t)) for (char *x = strtok(t, "\x1f"); x; x = strtok(NULL, "\x1f")) { sput(&w, "  "); doUtf(&w, x + 1); sch(&w, '\n'); }
    if (rab) { snprintf(t, sizeof t, "%s %c", kw(rab), st[0]); dwie(&w, rab < 0 ? "  rabat" : "  narzut", t); }
    tekstDod("d.wydruk", &w); sfree(&w);
    return 0;
}

static int opakowanie(Rozkaz *r)
{
    const char *h = par(r, 'H'); char il[32] = "", cena[32] = "", nr[128] = "", zw[8] = ""; Str w = {0}, u = {0}; long long v;
    if (!sget("d.typ")) return bladUrz(1001, opisUrzadzenia(1001));
    if (!h) return 12;
    pozycja(h, 'A', RS, il, sizeof il); pozycja(h, 'B', RS, cena, sizeof cena);
    pozycja(h, 'C', RS, nr, sizeof nr); pozycja(h, 'D', RS, zw, sizeof zw);
    if (kropka(il) || kropka(cena)) return 12;
    v = (liczba(il, 3) * liczba(cena, 2) + 500) / 1000;
    if (zw[0] == '0') v = -v;              /* D0 is a returned package (the program's ZWROT), D1 one sold */
    ndod("d.opak", v);
    sput(&u, v < 0 ? "Zwrot opakowania " : "Opakowanie "); doUtf(&u, nr);
    dwie(&w, sc(&u), kw(v)); sfree(&u);
    tekstDod("d.wydruk", &w); sfree(&w);
    return 0;
}

static int rabatDok(Rozkaz *r)
{
    const char *i = par(r, 'I'); char a[256] = "", fl[8] = "", b[32] = "", p[32] = "", st[8] = "", k[8];
    long long v = 0, baza = 0, czesc = 0, dotad = 0, d; int cel = -1; Str w = {0};
    if (!sget("d.typ")) return bladUrz(1001, opisUrzadzenia(1001));
    if (!i || !pozycja(i, 'A', RS, a, sizeof a)) return 12;
    pozycja(a, 'A', US, fl, sizeof fl);
    if (pozycja(i, 'C', RS, st, sizeof st) && st[0] >= 'A' && st[0] <= 'G') cel = st[0] - 'A';
    /* without a rate the whole document's sale is the base, spread over its rates below */
    for (int j = 0; j < 7; j++) { snprintf(k, sizeof k, "d.%c", 'A' + j); if (cel < 0 ? nget(k) > 0 : j == cel) baza += nget(k); }
    if (cel < 0 && !baza) return bladUrz(1001, opisUrzadzenia(1001));
    if (pozycja(a, 'B', US, b, sizeof b)) v = liczba(b, 2);
    else if (pozycja(a, 'C', US, p, sizeof p)) v = (baza * liczba(p, 2) + 5000) / 10000;
    if (kropka(b) || kropka(p)) return 12;
    if (fl[0] == '1') v = -v;
    if (cel >= 0) { snprintf(k, sizeof k, "d.%c", 'A' + cel); ndod(k, v); }
    /* spread: each rate takes its share in proportion to its value, rounded so the shares add up to v */
    else for (int j = 0; j < 7; j++) {
        snprintf(k, sizeof k, "d.%c", 'A' + j);
        if (nget(k) <= 0) continue;
        czesc += nget(k);
        d = (v * czesc + (v < 0 ? -baza : baza) / 2) / baza;
        ndod(k, d - dotad); dotad = d;
    }
    if (cel < 0) snprintf(b, sizeof b, "%s", kw(v));
    else snprintf(b, sizeof b, "%s %c", kw(v), 'A' + cel);
    { Str u = {0}; char o[128] = ""; sput(&u, v < 0 ? "Rabat" : "Narzut");
      if (pozycja(a, 'D', US, o, sizeof o) && *o) { sch(&u, ' '); doUtf(&u, o); }
      dwie(&w, sc(&u), b); sfree(&u); }
    tekstDod("d.wydruk", &w); sfree(&w);
    return 0;
}

static int platnosc(Rozkaz *r, char tag)
{
    const char *p = par(r, tag); char nazwa[128] = "", kwota[32] = "", d[8] = "", wal[16] = ""; Str w = {0}, u = {0}; long long v;
    if (!sget("d.typ")) return bladUrz(1001, opisUrzadzenia(1001));
    if (!p) return 12;
    pozycja(p, 'B', RS, nazwa, sizeof nazwa); pozycja(p, 'C', RS, kwota, sizeof kwota);
    pozycja(p, 'D', RS, d, sizeof d); pozycja(p, 'I', RS, wal, sizeof wal);
    if (kropka(kwota)) return 12;
    v = liczba(kwota, 2);
    if (tag == 'K' && !strncasecmp(nazwa, "got", 3)) ndod("n.gotowka", d[0] == '1' ? -v : v);
    doUtf(&u, nazwa); if (d[0] == '1') sput(&u, " (reszta)");
    if (*wal) { sch(&u, ' '); doUtf(&u, wal); }
    dwie(&w, sc(&u), kw(v)); sfree(&u);
    tekstDod("d.platnosci", &w); sfree(&w);
    return 0;
}

static int zakonczenie(Rozkaz *r)
{
    const char *ra = par(r, 'R'); const char *typ = sget("d.typ"); int fakt; long long nr, suma = sumaDok(), ptu = 0;
    Str w = {0};
    if (!typ || !ra) return bladUrz(1001, opisUrzadzenia(1001));
    fakt = typ[0] == 'F';
    kreska(&w, '=');
    naglowek(&w);
    if (ra[0] == 'B') {
        ndod(fakt ? "n.dz.anulFaktury" : "n.dz.anulowane", 1);
        tekstWez("d.wydruk", &w); sset("e.klient", NULL);
        srodek(&w, fakt ? "FAKTURA ANULOWANA" : "PARAGON ANULOWANY");
        kreska(&w, '=');
        drukuj(&w, fakt ? 'f' : 'p', 0, 1); sfree(&w);
        zamknijDok();
        return 0;
    }
    if (kropka(ra + 1)) return 12;
    if (ra[1] && llabs(liczba(ra + 1, 2) - suma) > 1) { sfree(&w); return bladUrz(1004, opisUrzadzenia(1004)); }
    nr = nget(fakt ? "n.dz.faktury" : "n.dz.paragony") + 1;
    if (fakt) {
        const char *n = sget("d.nr"); char buf[256];
        snprintf(buf, sizeof buf, "FAKTURA VAT nr %s", n ? n : "");
        srodek(&w, buf);
        tekstWez("d.opis", &w);
        if (sget("d.linia")) linia(&w, sget("d.linia"));
    } else srodek(&w, nget("n.fiskalna") ? "PARAGON FISKALNY" : "NIEFISKALNY");
    if (sget("d.nip")) { Str u = {0}; sput(&u, "NIP nabywcy: "); doUtf(&u, sget("d.nip")); linia(&w, sc(&u)); sfree(&u); }
    kreska(&w, '-');
    tekstWez("d.wydruk", &w);
    kreska(&w, '-');
    for (int i = 0; i < 7; i++) {
        char k[16], t[64], s[32]; long long v; int pr;
        snprintf(k, sizeof k, "d.%c", 'A' + i);
        if (!(v = nget(k))) continue;
        snprintf(t, sizeof t, "Sprzedaż opodatkowana %c", 'A' + i); dwie(&w, t, kw(v));
        pr = stawka(i, s, sizeof s);
        if (pr > 0) { long long p = (v * pr + (100 * 100 + pr) / 2) / (100 * 100 + pr); ptu += p; snprintf(t, sizeof t, "PTU %c %s%%", 'A' + i, s); dwie(&w, t, kw(p)); }
        snprintf(k, sizeof k, "n.dz.%c.%c", fakt ? 'F' : 'P', 'A' + i); ndod(k, v);
    }
    if (nget("d.opak")) dwie(&w, "Opakowania", kw(nget("d.opak")));
    dwie(&w, "Suma PTU", kw(ptu));
    dwie(&w, "SUMA PLN", kw(suma));
    tekstWez("d.platnosci", &w);
    kreska(&w, '-');
    tekstWez("e.klient", &w); sset("e.klient", NULL);
    if (nget("d.qr")) linia(&w, "[kod QR e-paragonu]");
    if (nget("d.podpis")) { linia(&w, ""); dwie(&w, "...............", "..............."); dwie(&w, "Podpis sprzedawcy", "Podpis nabywcy"); }
    stopka(&w, fakt ? "Faktura" : "Paragon", nr);
    if (!nget("n.fiskalna")) srodek(&w, "NIEFISKALNY");
    kreska(&w, '=');
    nset(fakt ? "n.dz.faktury" : "n.dz.paragony", nr);
    if (fakt) ndod("n.faktury.razem", 1);
    drukuj(&w, fakt ? 'F' : 'P', nr, !nget("d.bezWydruku"));
    sfree(&w);
    zamknijDok();
    return 0;
}

static void sumyDobowe(Str *w, char dok, long long *suma)
{
    char k[32], t[64], s[32];
    for (int i = 0; i < 7; i++) {
        long long v; int pr;
        snprintf(k, sizeof k, "n.dz.%c.%c", dok, 'A' + i);
        if (!(v = nget(k))) continue;
        pr = stawka(i, s, sizeof s);
        snprintf(t, sizeof t, "  %c %s", 'A' + i, s); dwie(w, t, kw(v));
        if (pr > 0) { snprintf(t, sizeof t, "  PTU %c", 'A' + i); dwie(w, t, kw((v * pr + (10000 + pr) / 2) / (10000 + pr))); }
        *suma += v;
    }
}

/* ---------------------------------------------------------------- reports */

static int raportDobowy(Str *w)
{
    long long nr = nget("n.raport"), suma = 0; char k[32]; Str fm = {0};
    if (sget("d.typ")) return 213;
    if (tylkoOdczyt()) return kodTylkoOdczyt();
    srodek(w, nget("n.fiskalna") ? "RAPORT DOBOWY FISKALNY" : "RAPORT DOBOWY NIEFISKALNY");
    snprintf(k, sizeof k, "%lld", nr); dwie(w, "Numer raportu", k);
    linia(w, "Sprzedaż paragonowa:"); sumyDobowe(w, 'P', &suma);
    linia(w, "Sprzedaż fakturowana:"); sumyDobowe(w, 'F', &suma);
    dwie(w, "RAZEM PLN", kw(suma));
    snprintf(k, sizeof k, "%lld", nget("n.dz.paragony")); dwie(w, "Liczba paragonów", k);
    snprintf(k, sizeof k, "%lld", nget("n.dz.anulowane")); dwie(w, "Paragony anulowane", k);
    snprintf(k, sizeof k, "%lld", nget("n.dz.faktury")); dwie(w, "Liczba faktur", k);
    if (!suma) srodek(w, "RAPORT ZEROWY");
    sput(&fm, czas("%y%m%d"));
    for (int i = 0; i < 7; i++) { snprintf(k, sizeof k, "n.dz.P.%c", 'A' + i); sfmt(&fm, "\t%lld", nget(k)); snprintf(k, sizeof k, "n.dz.F.%c", 'A' + i); sfmt(&fm, "/%lld", nget(k)); }
    sfmt(&fm, "\t%lld\t%lld\t%lld", nget("n.dz.paragony"), nget("n.dz.anulowane"), nget("n.dz.faktury"));
    snprintf(k, sizeof k, "FM.%lld", nr); sset(k, fm.s); sfree(&fm);
    for (int i = 0; i < sn; ) if (!strncmp(sk[i], "n.dz.", 5)) sset(sk[i], NULL); else i++;
    nset("n.raport", nr + 1);
    return 0;
}

static void identyfikacja(Str *w)
{
    const char *r; char t[128];
    r = sget("R.XT."); if (r && pozycja(r, 'B', '\t', t, sizeof t)) dwie(w, "Urządzenie", t);
    r = sget("R.FN."); dwie(w, "Numer fabryczny", r && r[0] == 'B' ? r + 1 : "");
    r = sget("R.YN."); dwie(w, "Identyfikator", r && r[0] == 'F' ? r + 1 : "");
}

static int raport(int typ, Rozkaz *r, Str *w, long long *nrDok, char *dok)
{
    char t[128]; const char *o = par(r, 'O'); int k;
    kreska(w, '=');
    naglowek(w);
    *dok = 'N';
    switch (typ) {
    case 1: if ((k = raportDobowy(w))) return k; *dok = 'R'; *nrDok = nget("n.raport") - 1; break;
    case 5: {
        long long suma = 0;
        srodek(w, "RAPORT FINANSOWY X");
        linia(w, "Sprzedaż paragonowa:"); sumyDobowe(w, 'P', &suma);
        linia(w, "Sprzedaż fakturowana:"); sumyDobowe(w, 'F', &suma);
        dwie(w, "RAZEM PLN", kw(suma));
        dwie(w, "Gotówka w kasie", kw(nget("n.gotowka")));
        break; }
    case 3: srodek(w, "WYDRUK KONTROLNY NAGŁÓWKA"); break;
    case 4:
        srodek(w, "RAPORT STANU MODUŁU");
        identyfikacja(w);
        if (nget("n.fiskalna")) { const char *d = sget("s.dataFisk"); snprintf(t, sizeof t, "20%.2s-%.2s-%.2s", d, d + 2, d + 4); dwie(w, "Fiskalizacja", t); }
        else dwie(w, "Tryb", "szkoleniowy");
        snprintf(t, sizeof t, "%lld", nget("n.raport") - 1); dwie(w, "Raporty dobowe", t);
        snprintf(t, sizeof t, "%lld", licznikWartosc(7)); dwie(w, "Pozostało raportów", t);
        break;
    case 6: {
        srodek(w, "TOWARY ZABLOKOWANE");
        linia(w, "Brak towarów zablokowanych");
        break; }
    case 7:
        srodek(w, "RAPORT OPISÓW STAŁYCH");
        identyfikacja(w);
        for (int i = 0; i < 7; i++) { char s[32], l[32]; stawka(i, s, sizeof s); snprintf(l, sizeof l, "Stawka PTU %c", 'A' + i); dwie(w, l, s); }
        { const char *c = sget("R.YC.O0"); dwie(w, "Waluta", c && c[0] == 'P' ? c + 1 : ""); }
        break;
    case 8: srodek(w, "TEST MECHANIZMU DRUKUJĄCEGO"); for (int i = 0; i < 4; i++) linia(w, "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ!@#$"); break;
    case 10: {
        char a[128] = "", b[128] = "", c[128] = ""; Str u = {0};
        srodek(w, "RAPORT ZMIANY");
        if (o) { pozycja(o, 'A', RS, a, sizeof a); pozycja(o, 'B', RS, b, sizeof b); pozycja(o, 'C', RS, c, sizeof c); }
        sput(&u, "Zmiana: "); doUtf(&u, a); linia(w, sc(&u)); sfree(&u);
        sput(&u, "Kasjer: "); doUtf(&u, b); linia(w, sc(&u)); sfree(&u);
        sput(&u, "Uwagi: "); doUtf(&u, c); linia(w, sc(&u)); sfree(&u);
        dwie(w, "Gotówka w kasie", kw(nget("n.gotowka")));
        break; }
    case 11: {
        char *e = czytaj(plik("ekopia.txt"), NULL); long long n = 0;
        for (char *s = e; s && *s; s++) if (*s == '@' && (s == e || s[-1] == '\n')) n++;
        free(e);
        srodek(w, "HISTORIA KOPII");
        snprintf(t, sizeof t, "%lld", n); dwie(w, "Dokumentów w kopii", t);
        break; }
    default: snprintf(t, sizeof t, "RAPORT %d", typ); srodek(w, t); break;
    }
    stopka(w, "Wydruk", nget("n.wydruki") + 1);
    if (!nget("n.fiskalna")) srodek(w, "NIEFISKALNY");
    kreska(w, '=');
    return 0;
}

/* ---------------------------------------------------------------- device files */

static const char *sciezkaPliku(const char *nazwa)
{
    static char b[4][3000]; static int i; const char *m = sget("f.mnt");
    char n[2048], *s;
    i = (i + 1) % 4;
    while (*nazwa == '/' || *nazwa == '\\') nazwa++;
    snprintf(n, sizeof n, "%s", nazwa);
    for (s = n; *s; s++) if (*s == '\\') *s = '/';
    if (strstr(n, "..")) n[0] = 0;
    snprintf(b[i], sizeof b[i], "%s/%s/%s", kat, m ? m : "karta", n);
    return b[i];
}

static void utworzKatalogi(const char *p)
{
    char b[3000], *s;
    snprintf(b, sizeof b, "%s", p);
    for (s = b + 1; *s; s++) if (*s == '/') { *s = 0; mkdir(b, 0755); *s = '/'; }
}

static void hex(Str *odp, const unsigned char *d, size_t n) { for (size_t i = 0; i < n; i++) sfmt(odp, "%02X", d[i]); }

/* directory entry: size, FAT date and time, attribute, short name, 8 reserved, long name (hex) */
static void wpis(Str *odp, const char *nazwa, struct stat *st)
{
    struct tm t; unsigned char krotka[13] = {0};
    localtime_r(&st->st_mtime, &t);
    sfmt(odp, "%08X%04X%04X%02X", (unsigned)st->st_size,
         (unsigned)(((t.tm_year - 80) << 9) | ((t.tm_mon + 1) << 5) | t.tm_mday),
         (unsigned)((t.tm_hour << 11) | (t.tm_min << 5) | (t.tm_sec / 2)), S_ISDIR(st->st_mode) ? 0x10 : 0x20);
    strncpy((char *)krotka, nazwa, 12);
    hex(odp, krotka, 13); sput(odp, "00000000"); hex(odp, (const unsigned char *)nazwa, strlen(nazwa));
}

static int plikOtworz(Rozkaz *r, Str *odp, int katalog)
{
    const char *c = par(r, 'C'), *d = par(r, 'D'); const char *p; struct stat st; int fl = d ? (int)strtol(d, NULL, 16) : 1, jest;
    char k[32], v[3100];
    long long h = nget("f.nast") + 1;
    if (!c) return 12;
    p = sciezkaPliku(c);
    jest = !stat(p, &st);
    if (katalog) {
        if (!jest || !S_ISDIR(st.st_mode)) return bladUrz(805, opisUrzadzenia(805));
        snprintf(v, sizeof v, "d\t0\t%s", c);
    } else {
        if (jest && (fl & 0x08)) { unlink(p); jest = 0; }
        if (jest && (fl & 0x04)) return bladUrz(806, opisUrzadzenia(806));
        if (!jest && !(fl & 0x12)) return bladUrz(804, opisUrzadzenia(804));
        if (!jest) { FILE *f; utworzKatalogi(p); if (!(f = fopen(p, "wb"))) return bladUrz(805, opisUrzadzenia(805)); fclose(f); }
        snprintf(v, sizeof v, "%c\t0\t%s", fl & 0x12 ? 'w' : 'r', c);
    }
    nset("f.nast", h);
    snprintf(k, sizeof k, "f.h.%lld", h); sset(k, v);
    sfmt(odp, "E%lld", h);
    return 0;
}

/* handle E: its mode, position and device path */
static int uchwyt(Rozkaz *r, char *tryb, long long *poz, char *nazwa, size_t n, char *klucz)
{
    const char *e = par(r, 'E'), *v; char *t;
    if (!e) return bladUrz(807, opisUrzadzenia(807));
    snprintf(klucz, 32, "f.h.%s", e);
    if (!(v = sget(klucz))) return bladUrz(807, opisUrzadzenia(807));
    *tryb = v[0]; *poz = atoll(v + 2);
    t = strchr(v + 2, '\t'); snprintf(nazwa, n, "%s", t ? t + 1 : "");
    return 0;
}

static int pliki(Rozkaz *r, Str *odp)
{
    const char *n = r->nazwa, *c = par(r, 'C'); char tryb, nazwa[2048], klucz[32], v[2200]; long long poz; int k; struct stat st;
    if (!strcmp(n, "fMO")) { const char *a = par(r, 'A'); sset("f.mnt", a && !strcmp(a, "1") ? "dokumenty" : "karta"); mkdir(plik(sget("f.mnt")), 0755); return 0; }
    if (!strcmp(n, "fUM")) { for (int i = 0; i < sn; ) if (!strncmp(sk[i], "f.h.", 4)) sset(sk[i], NULL); else i++; return 0; }
    if (!strcmp(n, "fOP")) return plikOtworz(r, odp, 0);
    if (!strcmp(n, "fOD")) return plikOtworz(r, odp, 1);
    if (!strcmp(n, "fMD")) { if (!c) return 12; utworzKatalogi(sciezkaPliku(c)); mkdir(sciezkaPliku(c), 0755); return 0; }
    if (!strcmp(n, "fST")) { if (!c || stat(sciezkaPliku(c), &st)) return bladUrz(804, opisUrzadzenia(804)); sch(odp, 'K'); wpis(odp, strrchr(c, '/') ? strrchr(c, '/') + 1 : c, &st); return 0; }
    if (!strcmp(n, "fUL")) { if (!c || unlink(sciezkaPliku(c))) return bladUrz(804, opisUrzadzenia(804)); return 0; }
    if (!strcmp(n, "fRN")) {
        const char *j = par(r, 'J'); char z[3000];
        if (!c || !j) return 12;
        snprintf(z, sizeof z, "%s", sciezkaPliku(c));
        utworzKatalogi(sciezkaPliku(j));
        if (rename(z, sciezkaPliku(j))) return bladUrz(804, opisUrzadzenia(804));
        return 0;
    }
    if ((k = uchwyt(r, &tryb, &poz, nazwa, sizeof nazwa, klucz))) return k;
    if (!strcmp(n, "fSY")) return 0;
    if (!strcmp(n, "fCL")) {
        char *g = strstr(nazwa, "/printer/GRAPHIC_");
        sset(klucz, NULL);
        if (tryb == 'w' && g) {            /* the printer takes an uploaded logo into printer/read/ */
            char z[3000], cel[2100];
            snprintf(cel, sizeof cel, "%.*s/printer/read/%s", (int)(g - nazwa), nazwa, g + 9);
            snprintf(z, sizeof z, "%s", sciezkaPliku(nazwa));
            utworzKatalogi(sciezkaPliku(cel)); rename(z, sciezkaPliku(cel));
        }
        if (tryb == 'w' && strstr(nazwa, "cert")) nset("n.certyfikat", 1);
        return 0;
    }
    if (!strcmp(n, "fRE")) {
        const char *f = par(r, 'F'); long ile = f ? atol(f) : 450; unsigned char buf[4096]; FILE *p = fopen(sciezkaPliku(nazwa), "rb"); size_t m = 0;
        if (ile > (long)sizeof buf) ile = sizeof buf;
        if (p) { fseek(p, (long)poz, SEEK_SET); m = fread(buf, 1, ile, p); fclose(p); }
        sch(odp, 'G'); hex(odp, buf, m);
        snprintf(v, sizeof v, "%c\t%lld\t%s", tryb, poz + (long long)m, nazwa); sset(klucz, v);
        return 0;
    }
    if (!strcmp(n, "fWR")) {
        const char *g = par(r, 'G'); size_t m = g ? strlen(g) / 2 : 0; FILE *p = fopen(sciezkaPliku(nazwa), "r+b");
        if (!p || tryb != 'w') { if (p) fclose(p); return bladUrz(807, opisUrzadzenia(807)); }
        fseek(p, (long)poz, SEEK_SET);
        for (size_t i = 0; i < m; i++) { unsigned x; sscanf(g + 2 * i, "%2x", &x); fputc((int)x, p); }
        fclose(p);
        sfmt(odp, "F%zu", m);
        snprintf(v, sizeof v, "%c\t%lld\t%s", tryb, poz + (long long)m, nazwa); sset(klucz, v);
        return 0;
    }
    if (!strcmp(n, "fRD")) {
        DIR *d = opendir(sciezkaPliku(nazwa)); struct dirent *de; long long i = 0; int byl = 0;
        while (d && (de = readdir(d))) {
            char pe[3200];
            if (de->d_name[0] == '.') continue;
            if (i++ < poz) continue;
            snprintf(pe, sizeof pe, "%s/%s", sciezkaPliku(nazwa), de->d_name);
            if (stat(pe, &st)) continue;
            sch(odp, 'K'); wpis(odp, de->d_name, &st); byl = 1;
            break;
        }
        if (d) closedir(d);
        if (!byl) { sch(odp, 'K'); for (int j = 0; j < 52; j++) sch(odp, '0'); }
        snprintf(v, sizeof v, "%c\t%lld\t%s", tryb, poz + 1, nazwa); sset(klucz, v);
        return 0;
    }
    return 25;
}

/* older bitmap transfer (YGW/YGR, YBW/YBR): start with the number, then I<hex> chunks, empty ends */
static int bitmapa(Rozkaz *r, Str *odp, const char *fam, int zapis)
{
    char k[64], f[128]; const char *cel; char kl[32];
    snprintf(kl, sizeof kl, "tr.%s", fam);
    if (r->np && r->p[0][0] != 'I') {
        Str s = {0};
        for (int i = 0; i < r->np; i++) { if (i) sch(&s, '_'); sput(&s, r->p[i]); }
        sset(kl, s.s); sfree(&s);
        snprintf(k, sizeof k, "%s.poz", kl); nset(k, 0);
        snprintf(f, sizeof f, "bitmapa_%s_%s.bin", fam, sget(kl));
        if (zapis) { FILE *p = fopen(plik(f), "wb"); if (p) fclose(p); return 0; }
    }
    if (!(cel = sget(kl))) return bladUrz(4002, opisUrzadzenia(4002));
    snprintf(f, sizeof f, "bitmapa_%s_%s.bin", fam, cel);
    snprintf(k, sizeof k, "%s.poz", kl);
    if (zapis) {
        const char *g = par(r, 'I'); FILE *p;
        if (!g) { char rk[64]; snprintf(rk, sizeof rk, "R.%s.%s", fam, cel); sset(rk, f); sset(kl, NULL); return 0; }
        if (!(p = fopen(plik(f), "ab"))) return 8;
        for (size_t i = 0; i + 1 < strlen(g); i += 2) { unsigned x; sscanf(g + i, "%2x", &x); fputc((int)x, p); }
        fclose(p);
        return 0;
    }
    {
        size_t dl; char *d = czytaj(plik(f), &dl); long long poz = nget(k);
        if (!d) return bladUrz(4002, opisUrzadzenia(4002));
        if ((size_t)poz < dl) { size_t m = dl - poz > 450 ? 450 : dl - poz; sch(odp, 'I'); hex(odp, (unsigned char *)d + poz, m); nset(k, poz + m); }
        free(d);
    }
    return 0;
}

/* ---------------------------------------------------------------- electronic copy */

static int ekopia(Rozkaz *r, int dane)
{
    const char *y = par(r, 'Y'), *z = par(r, 'Z'); char *e = czytaj(plik("ekopia.txt"), NULL), *l, *nast;
    char a[32] = "", b[32] = "", typ = 0; const char *ft = NULL; long long od = 0, dod = 0, ostatni = -1, i = 0, wyb = -1;
    Str w = {0}; int ile = 0, bierz = 0;
    if (!y) { free(e); return 12; }
    if (y[0] == 'E' || y[0] == 'F') {
        long long j = 0;
        for (l = e; l && *l; l = strchr(l, '\n') ? strchr(l, '\n') + 1 : NULL)
            if (*l == '@') { if (l[1] == (y[0] == 'E' ? 'P' : 'F')) ostatni = j; j++; }
        wyb = ostatni;
    } else {
        pozycja(y, y[0], RS, a, sizeof a);
        pozycja(y, y[0] == 'A' ? 'B' : 'D', RS, b, sizeof b);
    }
    if (z) {
        char p1[32] = "", p2[32] = "";
        /* the program's filters: A daily reports, B non-fiscal printouts, C fiscal ones, D/E cancelled
           receipts/invoices, F-G receipts, H-I invoices, J-K printouts numbered from .. to */
        ft = z[0] == 'A' ? "R" : z[0] == 'B' || z[0] == 'J' ? "N" : z[0] == 'C' ? "PFR" : z[0] == 'D' ? "p" : z[0] == 'E' ? "f"
           : z[0] == 'F' ? "P" : z[0] == 'H' ? "F" : "";
        if (z[0] == 'F' || z[0] == 'H' || z[0] == 'J') { pozycja(z, z[0], RS, p1, sizeof p1); pozycja(z, z[0] + 1, RS, p2, sizeof p2); od = atoll(p1); dod = atoll(p2); }
    }
    for (l = e; l && *l; l = nast) {
        nast = strchr(l, '\n'); if (nast) *nast++ = 0;
        if (*l == '@') {
            char *pola[4]; long long nr, doba; char data[16];
            podziel(l + 1, '\t', pola, 4);
            typ = pola[0][0]; nr = atoll(pola[1]); snprintf(data, sizeof data, "%s", pola[2]); doba = atoll(pola[3]);
            if (wyb >= 0 || y[0] == 'E' || y[0] == 'F') bierz = i == wyb;
            else if (y[0] == 'A') bierz = strcmp(data, a) >= 0 && strcmp(data, b) <= 0;
            else bierz = doba >= atoll(a) && doba <= atoll(b);
            if (bierz && ft) bierz = strchr(ft, typ) && (!od || (nr >= od && nr <= dod));
            i++;
            if (bierz) { ile++; if (dane) linia(&w, "@"); else { kreska(&w, '*'); srodek(&w, "KOPIA"); } }
        } else if (bierz && *l == '|') linia(&w, l + 1);
    }
    free(e);
    if (!ile) { sfree(&w); return bladUrz(509, opisUrzadzenia(509)); }
    if (dane) { FILE *f = fopen(plik("dcr.txt"), "wb"); if (f) { fputs(sc(&w), f); fclose(f); } nset("n.dcr", 0); }
    else drukuj(&w, 0, 0, 1);
    sfree(&w);
    return 0;
}

static int ekopiaLinia(Str *odp)
{
    char *d = czytaj(plik("dcr.txt"), NULL), *l; long long poz = nget("n.dcr"), i = 0;
    for (l = d; l && *l && i < poz; l = strchr(l, '\n') ? strchr(l, '\n') + 1 : NULL) i++;
    if (!l || !*l) { free(d); return bladUrz(508, opisUrzadzenia(508)); }
    if (*l == '@' && l[1] == '\n') { sput(odp, "e\r\n$\t"); l += 2; poz++; }
    {
        char *e = strchr(l, '\n'), *t; if (e) *e = 0;
        t = zUtf(l); sch(odp, 'I'); sput(odp, t); free(t);
    }
    nset("n.dcr", poz + 1);
    free(d);
    return 0;
}

/* ---------------------------------------------------------------- periodic report */

static int raportOkresowy(Rozkaz *r, Str *w)
{
    /* E: 1 detailed, 3 short, 4 control sums, 5/6/7 events (all, programming, emergency), 2/8
       settlement (detailed, short); F: A all, B<yymm> a month, E<yymmdd>RS F<yymmdd> dates,
       C<n>RS D<m> report numbers */
    static const char *tytul[] = { "", "RAPORT OKRESOWY SZCZEGÓŁOWY", "RAPORT ROZLICZENIOWY", "RAPORT OKRESOWY SKRÓCONY", "",
                                   "RAPORT ZDARZEŃ ŁĄCZNY", "RAPORT ZDARZEŃ - PROGRAMOWANIE", "RAPORT ZDARZEŃ AWARYJNYCH",
                                   "RAPORT ROZLICZENIOWY SKRÓCONY" };
    const char *e = par(r, 'E'), *f = par(r, 'F'), *g = par(r, 'G'); char a[32] = "", b[32] = "", t[96];
    long long suma[7] = {0}, par_ = 0, ile = 0, nrOd = -1, nrDo = -1; int typ = e ? atoi(e) : 0;
    if (!f || typ < 1 || typ > 8) return 12;
    if (typ == 4) return 25;                   /* no control sums in an online printer */
    if (typ == 2 || typ == 8) {
        /* settlement: G A<password> RS B<today, yymmdd>; each password character is the sum of two
           neighbouring digits of the unique number's eight digits */
        const char *u = sget("R.FN."); char haslo[16] = "", data[16] = "", dane[8] = ""; size_t n = u ? strlen(u) : 0;
        if (g) { pozycja(g, 'A', RS, haslo, sizeof haslo); pozycja(g, 'B', RS, data, sizeof data); }
        for (int i = 0; n >= 9 && i < 4; i++) dane[i] = (char)(u[n - 8 + 2 * i] + u[n - 7 + 2 * i]);
        if (!g || strcmp(haslo, dane) || strcmp(data, czas("%y%m%d"))) return 76;
    }
    if (f[0] == 'B') { snprintf(a, sizeof a, "%.4s01", f + 1); snprintf(b, sizeof b, "%.4s31", f + 1); }
    else if (f[0] == 'E') { pozycja(f, 'E', RS, a, sizeof a); pozycja(f, 'F', RS, b, sizeof b); }
    else if (f[0] == 'C') { char x[32] = "", y[32] = ""; pozycja(f, 'C', RS, x, sizeof x); pozycja(f, 'D', RS, y, sizeof y); nrOd = atoll(x); nrDo = atoll(y); }
    else if (f[0] != 'A') return 12;
    if ((f[0] == 'E' && strcmp(a, b) > 0) || (f[0] == 'C' && nrOd > nrDo)) return 12;
    kreska(w, '=');
    naglowek(w);
    srodek(w, tytul[typ]);
    if (f[0] == 'A') linia(w, "Zakres: całość");
    else if (f[0] == 'B') { snprintf(t, sizeof t, "Miesiąc: 20%.2s-%.2s", a, a + 2); linia(w, t); }
    else if (f[0] == 'E') { snprintf(t, sizeof t, "Od 20%.2s-%.2s-%.2s do 20%.2s-%.2s-%.2s", a, a + 2, a + 4, b, b + 2, b + 4); linia(w, t); }
    else { snprintf(t, sizeof t, "Od raportu %lld do %lld", nrOd, nrDo); linia(w, t); }
    if (typ >= 5 && typ <= 7) {                /* the events the printer counts */
        if (typ != 7) { snprintf(t, sizeof t, "%lld", nget("n.zapisyStawek")); dwie(w, "Zmiany stawek PTU", t);
                        snprintf(t, sizeof t, "%lld", nget("n.zmianyBazy")); dwie(w, "Zmiany bazy towarowej", t); }
        if (typ != 6) { snprintf(t, sizeof t, "%lld", nget("n.zerowaniaRAM")); dwie(w, "Zerowania pamięci RAM", t); }
        ile = 1;
    } else for (long long n = 1; n < nget("n.raport"); n++) {
        char k[64], *kop, *p[16]; const char *v; int m;
        snprintf(k, sizeof k, "FM.%lld", n);
        if (!(v = sget(k))) continue;
        kop = strdup(v); m = podziel(kop, '\t', p, 16);
        if ((f[0] == 'C' && (n < nrOd || n > nrDo)) || ((f[0] == 'B' || f[0] == 'E') && (strcmp(p[0], a) < 0 || strcmp(p[0], b) > 0))) { free(kop); continue; }
        ile++;
        for (int i = 0; i < 7 && i + 1 < m; i++) suma[i] += atoll(p[i + 1]) + atoll(strchr(p[i + 1], '/') ? strchr(p[i + 1], '/') + 1 : "0");
        if (m > 8) par_ += atoll(p[8]);
        if (typ == 1 || typ == 2) { snprintf(k, sizeof k, "Raport %lld z 20%.2s-%.2s-%.2s", n, p[0], p[0] + 2, p[0] + 4); linia(w, k); }
        free(kop);
    }
    if (!ile) { w->n = 0; if (w->s) w->s[0] = 0; return 71; }
    if (typ < 5 || typ > 7) {
        long long razem = 0;
        for (int i = 0; i < 7; i++) if (suma[i]) { snprintf(t, sizeof t, "Sprzedaż %c", 'A' + i); dwie(w, t, kw(suma[i])); razem += suma[i]; }
        dwie(w, "RAZEM PLN", kw(razem));
        snprintf(t, sizeof t, "%lld", ile); dwie(w, "Raportów dobowych", t);
        snprintf(t, sizeof t, "%lld", par_); dwie(w, "Liczba paragonów", t);
    }
    if (typ == 2 || typ == 8) { srodek(w, "PAMIĘĆ FISKALNA TYLKO DO ODCZYTU"); nset("n.tylkoOdczyt", 1); }
    stopka(w, "Wydruk", nget("n.wydruki") + 1);
    if (!nget("n.fiskalna")) srodek(w, "NIEFISKALNY");
    kreska(w, '=');
    return 0;
}

/* ---------------------------------------------------------------- one command */

static int wykonaj(Rozkaz *r, Str *odp)
{
    const char *n = r->nazwa; const Rodzina *rd; int k; Str w = {0};
    char fam[3] = { n[0], n[1], 0 };

    /* GS joins several fields into one parameter in YiW and XTW (settings saved as one line) */
    if ((!strcmp(n, "YiW") || !strcmp(n, "XTW")) && r->np == 1 && strchr(r->p[0], GS)) r->np = podziel(r->p[0], GS, r->p, 64);
    /* the Bluetooth, serial and USB interfaces (A2-A4) have one port: "A3" alone is "A3 B1" */
    if (!strcmp(fam, "Yi") && r->np && r->np < 64 && r->p[0][0] == 'A' && strcmp(r->p[0], "A1") && (r->np == 1 || r->p[1][0] != 'B')) {
        static char b1[] = "B1";
        memmove(r->p + 2, r->p + 1, (r->np - 1) * sizeof *r->p); r->p[1] = b1; r->np++;
    }

    /* commands that print stop when the mechanism cannot print (status byte 2) */
    if ((k = mechanizm()) && (!strcmp(n, "LOR") || !strcmp(n, "LOI") || !strcmp(n, "RNP") || !strcmp(n, "LCO") || !strcmp(n, "LPF")
        || !strcmp(n, "RRA") || !strcmp(n, "RPP") || !strcmp(n, "DPC") || (!strcmp(n, "VMT") && par(r, 'A') && atoi(par(r, 'A')))
        || (!strcmp(n, "RRP") && (!par(r, 'J') || (par(r, 'J')[0] != '2' && par(r, 'J')[0] != '4'))))) return k;
    if (!strcmp(n, "YNR") && nget("n.ram")) return 101;
    if (!strcmp(n, "XTR")) r->np = 0;          /* "^": every field */
    if (!strcmp(n, "YNW")) { const char *f = par(r, 'F'), *g = par(r, 'G'); if (!f) return 12; if (!g || g[0] != '1') { Str s = {0}; sch(&s, 'F'); sput(&s, f); sset("R.YN.", s.s); sfree(&s); } return 0; }
    if (!strcmp(n, "FTW")) {
        const char *a = par(r, 'A');
        if (!a) return 12;
        if (nget("n.dz.paragony") || nget("n.dz.faktury")) return 223;
        ndod("n.zapisyStawek", 1);
    }
    if (!strcmp(n, "FDP")) { rd = rodzina("FD"); zapisRekordu(rd, r); return 0; }
    if (!strcmp(n, "FDE")) return odczytRekordu(rodzina("FD"), r, odp);
    if (!strcmp(n, "DES") || !strcmp(n, "VSB")) return odczytRekordu(rodzina(n), r, odp);
    if (!strcmp(n, "FTR") && !sget("R.FT.")) { sput(odp, "A"); return 0; }
    if (!strcmp(n, "YDT")) {                  /* a test text (D) or advertisement (C) shown on display A */
        char kk[64]; const char *a = par(r, 'A'), *t = par(r, 'D') ? par(r, 'D') : par(r, 'C');
        snprintf(kk, sizeof kk, "s.wyswietlacz.%s", a ? a : "");
        sset(kk, t ? t : "");
        return 0;
    }
    if (!strcmp(n, "YDD")) { char kk[64]; snprintf(kk, sizeof kk, "R.YD.%s", r->np ? r->p[0] : ""); sset(kk, NULL); return 0; }
    if (!strcmp(n, "YVR")) { odczytRekordu(rodzina("YV"), r, odp); if (!odp->n) sput(odp, "JA\x1e" "B"); for (char *s = odp->s; *s; s++) if (*s == RS) *s = '\t'; return 0; }
    if ((!strcmp(n, "YBR") || !strcmp(n, "YBW")) && (r->np == 0 || r->np == 2 || par(r, 'I'))) return bitmapa(r, odp, "YB", n[2] == 'W');
    if (!strcmp(n, "YGR") || !strcmp(n, "YGW")) return bitmapa(r, odp, "YG", n[2] == 'W');

    if (n[2] == 'R' || n[2] == 'W') if ((rd = rodzina(fam))) {
        if (n[2] == 'R') return odczytRekordu(rd, r, odp);
        zapisRekordu(rd, r);
        if (!strcmp(n, "FTW")) {
            char s[32], t[32];
            kreska(&w, '='); naglowek(&w); srodek(&w, "ZMIANA STAWEK PTU");
            for (int i = 0; i < 7; i++) { stawka(i, s, sizeof s); snprintf(t, sizeof t, "PTU %c", 'A' + i); dwie(&w, t, s); }
            stopka(&w, "Wydruk", nget("n.wydruki") + 1); kreska(&w, '='); drukuj(&w, 'N', 0, 1);
        }
        sfree(&w);
        return 0;
    }

    if (!strcmp(n, "YSR")) {
        const char *rr = par(r, 'R');
        if (rr) sfmt(odp, "R%s\tB%08X", rr, statusBajt(atoi(rr)));
        else for (int i = 0; i <= 8; i++) sfmt(odp, "%sSA%dB%08X", i ? "\t" : "", i, statusBajt(i));
        return 0;
    }
    if (!strcmp(n, "ySR")) {
        const char *rr = par(r, 'R'); unsigned long long s2 = 0;
        if (rr && atoi(rr) == 2 && nget("n.certyfikat")) s2 |= 1ULL << 34;
        sfmt(odp, "R%s\tB%016llX%016llX", rr ? rr : "", s2, 0ULL);
        return 0;
    }
    if (!strcmp(n, "SER")) { sfmt(odp, "J%lld", nget("n.dz.paragony")); return 0; }
    if (!strcmp(n, "RNR")) { sfmt(odp, "A%lld", nget("n.raport")); return 0; }
    if (!strcmp(n, "SQR")) { const char *a = par(r, 'A'); int i = a ? atoi(a) : 0; sfmt(odp, "A%d\tB%lld", i, licznikWartosc(i)); return 0; }
    if (!strcmp(n, "SAR")) {
        const char *c = par(r, 'C'); int t = c ? atoi(c) : 0; long long s = 0;
        sfmt(odp, "C%d\tDA", t);
        for (int i = 0; i < 7; i++) {
            char kk[16]; long long v;
            if (t == 3) snprintf(kk, sizeof kk, "d.%c", 'A' + i); else snprintf(kk, sizeof kk, "n.dz.%c.%c", t == 2 ? 'F' : 'P', 'A' + i);
            v = nget(kk); s += v;
            sfmt(odp, "%s%c%s", i ? "\x1f" : "", 'A' + i, kw(v));
        }
        if (t == 3) s += nget("d.opak");
        sfmt(odp, "\x1e" "E%s\x1e" "F%s", kw(s), kw(s));
        return 0;
    }
    if (!strcmp(n, "XCR")) { sfmt(odp, "A%s", czas("%y%m%d%H%M%S")); return 0; }
    if (!strcmp(n, "XCW")) {
        const char *a = par(r, 'A'); struct tm t = {0};
        if (!a || strlen(a) < 12) return 12;
        if (sscanf(a, "%2d%2d%2d%2d%2d%2d", &t.tm_year, &t.tm_mon, &t.tm_mday, &t.tm_hour, &t.tm_min, &t.tm_sec) != 6) return 12;
        t.tm_year += 100; t.tm_mon -= 1; t.tm_isdst = -1;
        nset("n.zegar", (long long)(mktime(&t) - time(NULL)));
        nset("n.ram", 0);
        return 0;
    }
    if (!strcmp(n, "OST")) { nset("n.zegar", 0); return 0; }
    if (!strcmp(n, "YER")) {
        const char *t = par(r, 'T'); char *s = zUtf(opisUrzadzenia(t ? atoi(t) : 0));
        sfmt(odp, "T%s\tU%s", t ? t : "", s); free(s);
        return 0;
    }
    if (!strcmp(n, "OTR")) { sput(odp, "I1\tJH0"); return 0; }
    if (!strcmp(n, "YRp")) { sfmt(odp, "y%lld", nget("n.linie")); return 0; }
    if (!strcmp(n, "LCR")) { sfmt(odp, "T5\tUA%s", kw(nget("n.gotowka"))); return 0; }

    /* fiscal */
    if (!strcmp(n, "FFM") || !strcmp(n, "fFM")) {
        const char *fd = sget("R.FD."); char t[64];
        if (nget("n.fiskalna")) return bladUrz(1002, opisUrzadzenia(1002));
        if (n[0] == 'f' && !fd) return bladUrz(1005, opisUrzadzenia(1005));
        if (n[0] == 'F') { if (!par(r, 'A')) return 12; sset("R.FT.", r->p[0]); }
        else if (fd && fd[0] == 'A') { char *x = strdup(fd); if (strchr(x, '\t')) *strchr(x, '\t') = 0; sset("R.FT.", x); free(x); }
        nset("n.fiskalna", 1); sset("s.dataFisk", czas("%y%m%d"));
        kreska(&w, '='); naglowek(&w); srodek(&w, "FISKALIZACJA");
        identyfikacja(&w);
        for (int i = 0; i < 7; i++) { char s[32]; stawka(i, s, sizeof s); snprintf(t, sizeof t, "PTU %c", 'A' + i); dwie(&w, t, s); }
        stopka(&w, "Wydruk", nget("n.wydruki") + 1); kreska(&w, '=');
        drukuj(&w, 'N', 0, 1); sfree(&w);
        return 0;
    }
    if (!strcmp(n, "FTT")) {
        const char *id = par(r, 'N');
        sset("s.przeglad", czas("%y%m%d"));
        kreska(&w, '='); naglowek(&w); srodek(&w, "PRZEGLĄD TECHNICZNY"); identyfikacja(&w);
        dwie(&w, "Serwisant", id ? id : ""); kreska(&w, '=');
        drukuj(&w, 'N', 0, 1); sfree(&w);
        return 0;
    }
    if (!strcmp(n, "FCR")) { nset("n.ram", 1); ndod("n.zerowaniaRAM", 1); zamknijDok(); return 0; }

    /* reports */
    if (!strcmp(n, "RRP") || !strcmp(n, "rRP")) {
        const char *i = par(r, 'I'), *j = par(r, 'J'), *o = par(r, 'O'); int typ = i ? atoi(i) : 0; char cel = j ? j[0] : '0', dok;
        long long nr = 0;
        if (typ == 14 || typ == 17) {           /* e-receipt: the receipt printed again from the copy */
            char a[32] = "", b[32] = "", y[64] = "YE", z[64]; Rozkaz q = { "DPC", { y, z }, 1 };
            if (o) {
                pozycja(o, 'A', RS, a, sizeof a); pozycja(o, 'B', RS, b, sizeof b);
                snprintf(y, sizeof y, "YC%s\x1e" "D%s", a, a); snprintf(z, sizeof z, "ZF%s\x1e" "G%s", b, b); q.np = 2;
            }
            return ekopia(&q, 0);
        }
        if ((k = raport(typ, r, &w, &nr, &dok))) { sfree(&w); return k; }
        if (n[0] == 'r' || cel == '2' || cel == '4' || cel == '5') {
            char nazwa[64], *t = zUtf(sc(&w)), *m = sget("f.mnt") ? strdup(sget("f.mnt")) : NULL; FILE *f;
            snprintf(nazwa, sizeof nazwa, "RAPORT%d.TXT", typ);
            sset("f.mnt", "karta");
            utworzKatalogi(sciezkaPliku(nazwa));
            if ((f = fopen(sciezkaPliku(nazwa), "wb"))) { fputs(t, f); fclose(f); }
            sset("f.mnt", m);
            free(t); free(m);
            if (n[0] == 'r') sfmt(odp, "P\\%s", nazwa);
        }
        if (n[0] == 'R') { char *t = zUtf(sc(&w)); sch(odp, 'H'); hex(odp, (unsigned char *)t, strlen(t)); free(t); }
        if (cel != '2' && cel != '4') drukuj(&w, dok, nr, 1);
        else if (dok == 'R') drukuj(&w, dok, nr, 0);
        sfree(&w);
        return 0;
    }
    if (!strcmp(n, "RPP") || !strcmp(n, "rPR")) {
        if ((k = raportOkresowy(r, &w))) { sfree(&w); return k; }
        drukuj(&w, 'N', 0, 1); sfree(&w);
        return 0;
    }

    /* printouts */
    if (!strcmp(n, "RNP")) {
        for (int i = 0; i < r->np; i++) {
            const char *p = r->p[i];
            if (p[0] == 'K') { sset("nf.wydruk", NULL); kreska(&w, '='); naglowek(&w); srodek(&w, "NIEFISKALNY"); tekstDod("nf.wydruk", &w); sfree(&w); }
            else if (p[0] == 'N') { if ((k = liniaDodatkowa(p + 1, &w))) { sfree(&w); return k; } tekstDod("nf.wydruk", &w); sfree(&w); }
            else if (p[0] == 'M') {
                long long nr = nget("n.niefiskalne") + 1;
                tekstWez("nf.wydruk", &w); stopka(&w, "Wydruk", nr); srodek(&w, "NIEFISKALNY"); kreska(&w, '=');
                nset("n.niefiskalne", nr); drukuj(&w, 'N', nr, 1); sfree(&w); sset("nf.wydruk", NULL);
            }
        }
        return 0;
    }
    if (!strcmp(n, "LAL")) { const char *q = par(r, 'Q'); if (!sget("d.typ")) otworzDok('P'); if (q && (k = liniaDodatkowa(q, &w))) { sfree(&w); return k; } tekstDod("d.wydruk", &w); sfree(&w); return 0; }
    if (!strcmp(n, "RRA")) {
        for (int i = 0; i < r->np; i++) {
            const char *p = r->p[i];
            if (p[0] == 'K') { sset("ra.wydruk", NULL); kreska(&w, '='); naglowek(&w); srodek(&w, "WYDRUK Z BAZY TOWAROWEJ"); }
            else if (p[0] == 'L') { char kk[300]; Str u = {0}; snprintf(kk, sizeof kk, "T.%s", p + 1); doUtf(&u, p + 1); dwie(&w, sc(&u), sget(kk) ? sget(kk) : "brak"); sfree(&u); }
            if (p[0] == 'K' || p[0] == 'L') { tekstDod("ra.wydruk", &w); sfree(&w); }
            if (p[0] == 'M') { tekstWez("ra.wydruk", &w); kreska(&w, '='); drukuj(&w, 'N', 0, 1); sfree(&w); sset("ra.wydruk", NULL); }
        }
        return 0;
    }
    if (!strcmp(n, "LAC")) {
        const char *e = par(r, 'E'); char kk[300], s[32]; const char *t;
        snprintf(kk, sizeof kk, "T.%s", e ? e : "");
        if (!(t = sget(kk))) { sput(odp, "FA0"); return 0; }
        stawka(t[0] - 'A', s, sizeof s);
        sfmt(odp, "FA1\x1e" "B%s", s);
        return 0;
    }
    if (!strcmp(n, "LPC")) {
        const char *a = par(r, 'A'); int kod = 0, akt = 0;
        for (int i = 0; i < 7; i++) if (stawka(i, NULL, 0) != -2) akt = 1;
        if (nget("n.ram")) kod = 101; else if (!akt) kod = 1003; else if (tylkoOdczyt()) kod = nget("n.tylkoOdczyt") ? 1010 : 1007;
        else if (mechanizm()) kod = mechanizm(); else if (sget("d.typ")) kod = 213;
        else if (a && atoi(a) == 0 && !nget("n.faktury")) kod = 1008;
        sfmt(odp, "B%d", kod);
        return 0;
    }
    if (!strcmp(n, "LPF")) {
        const char *a = par(r, 'N'); char b[8] = "1"; FILE *f; int ile = a ? atoi(a + 1) : 0;
        if (ile < 1 || ile > 99) return 210;
        if (a) pozycja(a, 'B', RS, b, sizeof b);
        if (b[0] != '0' && (f = fopen(plik("paper.txt"), "ab"))) { for (int i = ile; i > 0; i--) fputs("\n", f); fclose(f); }
        else if (b[0] == '0') ndod("n.wsuniete", ile);      /* fed back in: nothing reaches the paper */
        return 0;
    }
    if (!strcmp(n, "LCO")) { const char *x = par(r, 'X'); linia(&w, x && x[0] == '2' ? "- - - - - - - - - (cięcie częściowe) - -" : "----------- (cięcie pełne) ------------"); drukuj(&w, 0, 0, 1); sfree(&w); return 0; }
    if (!strcmp(n, "LDO")) { ndod("n.szuflada", 1); return 0; }
    if (!strcmp(n, "LCP")) { if (nget("n.brakPapieru")) return 48; sset("n.koniecPapieru", NULL); return 0; }
    if (!strcmp(n, "LQD")) { const char *q = par(r, 'S'); Str u = {0}; sput(&u, "QR "); doUtf(&u, q ? q : ""); sset("s.wyswietlacz", u.s); sfree(&u); return 0; }
    if (!strcmp(n, "LCD")) {                /* e-receipt client data: A<kind>RS B<text>RS C<1 printed>, kept for the next receipt */
        Str u = {0}; static const char *rodzaje[] = { "", "Telefon", "E-mail", "Kod klienta", "", "Kod sieci", "Inne" };
        for (int i = 0; i < r->np; i++) {
            char a[8] = "", b[256] = "", c[8] = ""; int j;
            pozycja(r->p[i] + 1, 'A', RS, a, sizeof a); pozycja(r->p[i] + 1, 'B', RS, b, sizeof b); pozycja(r->p[i] + 1, 'C', RS, c, sizeof c);
            j = atoi(a);
            if (!*b || c[0] != '1' || j < 1 || j > 6) continue;
            sfmt(&u, "%s: ", rodzaje[j]); doUtf(&u, b); sch(&u, '\x01');
        }
        sset("e.klient", u.n ? u.s : NULL); sfree(&u);
        return 0;
    }
    if (!strcmp(n, "LPD") || !strcmp(n, "LDD") || !strcmp(n, "OLU")) return 0;

    /* sale */
    if (!strcmp(n, "LOR")) { if ((k = otworzDok('P'))) return k; if (par(r, 'Z') && par(r, 'Z')[0] == '1') nset("d.bezWydruku", 1); if (par(r, 'Y')) nset("d.qr", 1); return 0; }
    if (!strcmp(n, "LOI")) {
        const char *d = par(r, 'D'); char nr[64] = "";
        if (!nget("n.faktury")) return bladUrz(1008, opisUrzadzenia(1008));
        if ((k = otworzDok('F'))) return k;
        char e[256] = "", pd[8] = ""; Str u = {0};
        if (d) { pozycja(d, 'A', RS, nr, sizeof nr); pozycja(d, 'D', RS, pd, sizeof pd); pozycja(d, 'E', RS, e, sizeof e); }
        doUtf(&u, nr); sset("d.nr", sc(&u)); sfree(&u);
        if (*e) { doUtf(&u, e); sset("d.linia", sc(&u)); sfree(&u); }
        if (pd[0] == '1') nset("d.podpis", 1);
        return 0;
    }
    if (!strcmp(n, "LTD")) {                /* P: A seller, B buyer (subfields A, B, ... split by US), C term, D form of payment */
        static const char *etykiety[] = { "Sprzedawca: ", "Nabywca: ", "Termin płatności: ", "Forma płatności: " };
        const char *p = par(r, 'P'); Str s = {0};
        if (!sget("d.typ")) return bladUrz(1001, opisUrzadzenia(1001));
        for (int i = 0; p && i < 4; i++) {
            char t[512] = "", *x;
            if (!pozycja(p, 'A' + i, RS, t, sizeof t) || !*t) continue;
            sput(&s, etykiety[i]);
            for (x = strtok(t, "\x1f"); x; x = strtok(NULL, "\x1f")) { doUtf(&s, i < 2 ? x + 1 : x); sput(&s, ", "); }
            s.n -= 2; sch(&s, '\x01');
        }
        sset("d.opis", s.n ? s.s : NULL); sfree(&s);
        return 0;
    }
    if (!strcmp(n, "LNP")) { const char *o = par(r, 'O'); char a[64] = ""; if (o) pozycja(o, 'A', RS, a, sizeof a); sset("d.nip", a); return 0; }
    if (!strcmp(n, "LIT")) return sprzedaz(r, odp);
    if (!strcmp(n, "LRP")) return opakowanie(r);
    if (!strcmp(n, "LDS")) return rabatDok(r);
    if (!strcmp(n, "LBP")) return platnosc(r, 'K');
    if (!strcmp(n, "LFP")) return platnosc(r, 'L');
    if (!strcmp(n, "LCL")) return zakonczenie(r);

    /* electronic copy, e-receipts, server */
    if (!strcmp(n, "DPC") || !strcmp(n, "dPC")) { int d = 0; for (int i = 0; i < r->np; i++) if (!strcmp(r->p[i], "d")) d = 1; return ekopia(r, d); }
    if (!strcmp(n, "dCR")) return ekopiaLinia(odp);
    if (!strcmp(n, "DCI")) { nset("n.kartaSD", 1); return 0; }
    if (!strcmp(n, "DCC")) { nset("n.kartaSD", 0); return 0; }
    if (!strcmp(n, "DDB")) {
        /* a virtual register decrypts one day (the open one too) into db/storageJJ of its documents' file
           system: that day's documents of the electronic copy */
        const char *i = par(r, 'i'); long long d = i ? atoll(i) : 0; char nazwa[64], *e, *l, *nast; FILE *f; int bierz = 0;
        if (d < 1 || d > nget("n.raport")) return bladUrz(1006, opisUrzadzenia(1006));
        snprintf(nazwa, sizeof nazwa, "dokumenty/db/storageJJ/JJ%06lld.txt", d);
        utworzKatalogi(plik(nazwa));
        if (!(f = fopen(plik(nazwa), "wb"))) return 8;
        e = czytaj(plik("ekopia.txt"), NULL);
        for (l = e; l && *l; l = nast) {
            nast = strchr(l, '\n'); if (nast) *nast++ = 0;
            if (*l == '@') { const char *t = strrchr(l, '\t'); bierz = t && atoll(t + 1) == d; }
            if (bierz) fprintf(f, "%s\n", l);
        }
        fclose(f); free(e);
        return 0;
    }
    if (!strcmp(n, "YJR")) { sfmt(odp, "AA%lld\x1e" "B%lld", nget("n.cpd") ? nget("n.dz.paragony") : 0, nget("n.cpd") ? nget("n.raport") - 1 : 0); return 0; }
    if (!strcmp(n, "dER")) {
        const char *os = sget("R.OS.E1"), *fn = sget("R.FN."); char host[128] = "", a[32] = "", b[32] = "";
        if (os) pozycja(os, 'F', '\t', host, sizeof host);
        if (r->np) { pozycja(r->p[0], 'A', GS, a, sizeof a); pozycja(r->p[0], 'B', GS, b, sizeof b); }
        else {                                  /* the last receipt of the electronic copy: its number and day */
            char *e = czytaj(plik("ekopia.txt"), NULL), *l;
            for (l = e; l && *l; l = strchr(l, '\n') ? strchr(l, '\n') + 1 : NULL)
                if (!strncmp(l, "@P\t", 3)) sscanf(l + 3, "%31[^\t]\t%*[^\t]\t%31[^\t\n]", a, b);
            free(e);
            if (!*a) return bladUrz(509, opisUrzadzenia(509));
        }
        sfmt(odp, "Ahttps://%s/e/%s/%s/%s", host, fn ? fn + 1 : "", b, a);
        return 0;
    }
    if (!strcmp(n, "OPG") || !strcmp(n, "OSD")) return nget("n.cpd") ? 0 : bladUrz(2000, opisUrzadzenia(2000));

    /* misc */
    if (!strcmp(n, "VAC")) { const char *i = par(r, 'I'); sset("s.kodDostepu", i ? i : ""); return 0; }
    if (!strcmp(n, "VDO")) { ndod(par(r, 'R') ? "n.restarty" : "n.wylaczenia", 1); return 0; }
    if (!strcmp(n, "VMT")) {              /* fiscal memory test: A0 how many were done, A1 one more (256 at most) */
        const char *a = par(r, 'A'); long long ile = nget("n.testyFM"); char t[32];
        if (a && atoi(a)) {
            if (ile >= 256) return bladUrz(1011, opisUrzadzenia(1011));
            nset("n.testyFM", ++ile);
            kreska(&w, '='); naglowek(&w); srodek(&w, "TEST PAMIĘCI FISKALNEJ");
            snprintf(t, sizeof t, "%lld", ile); dwie(&w, "Test nr", t); dwie(&w, "Zapis/odczyt", "OK");
            stopka(&w, "Wydruk", nget("n.wydruki") + 1); kreska(&w, '=');
            drukuj(&w, 'N', 0, 1); sfree(&w);
        }
        sfmt(odp, "B%lld", ile);
        return 0;
    }
    if (!strcmp(n, "OMO")) {
        if (par(r, 'V')) {                     /* start the update: the module takes the firmware file found in DATA2/RS9113 */
            DIR *d = opendir(plik("karta/DATA2/RS9113")); struct dirent *de; char w[64];
            while (d && (de = readdir(d))) {
                char *k = strstr(de->d_name, ".rps"), *p = k;
                int kropki = 0;
                while (p && p > de->d_name && kropki < 3) if (*--p == '.') kropki++;
                if (k && kropki == 3) { snprintf(w, sizeof w, "%.*s", (int)(k - p - 1), p + 1); sset("s.wifi", w); }
            }
            if (d) closedir(d);
        }
        if (par(r, 'U')) sfmt(odp, "U%s", sget("s.wifi") ? sget("s.wifi") : "");
        else if (par(r, 'W')) sput(odp, "W0");
        return 0;
    }
    if (n[0] == 'f') return pliki(r, odp);
    return 25;
}

/* ---------------------------------------------------------------- connection (konfig.txt) */

static int rownyHost(const char *a, const char *b)
{
    int la = !strcasecmp(a, "localhost") || !strncmp(a, "127.", 4), lb = !strcasecmp(b, "localhost") || !strncmp(b, "127.", 4);
    return !strcasecmp(a, b) || (la && lb);
}

/* COM<n> is /dev/ttyS<n-1> on Linux, where Mono lists that name (the program upper-cases it
   and may cut or prefix it: "/DEV/TTYS0", "DEV/TTYS0", "COM/DEV/TTYS0"); 0 for other names */
static int nrPortu(const char *p)
{
    const char *t = NULL, *s;
    for (s = p; (s = strcasestr(s, "ttyS")); s++) t = s;
    if (t && t[4] && strspn(t + 4, "0123456789") == strlen(t + 4)) return atoi(t + 4) + 1;
    if (!strncasecmp(p, "COM", 3) && p[3] && strspn(p + 3, "0123456789") == strlen(p + 3)) return atoi(p + 3);
    return 0;
}
static int rownyPort(const char *a, const char *b) { return !strcasecmp(a, b) || (nrPortu(a) && nrPortu(a) == nrPortu(b)); }

/* the device answers only where konfig.txt's line for this id points at it */
static int polaczenie(const char *id)
{
    char *k = czytaj("konfig.txt", NULL), *l, *nast; int wynik = 14;
    if (!k) return 7;
    for (l = k; l && *l; l = nast) {
        char *pola[8]; int n;
        nast = strchr(l, '\n'); if (nast) *nast++ = 0;
        if (strchr(l, '\r')) *strchr(l, '\r') = 0;
        if (l[0] != '$') continue;
        n = podziel(l + 1, '\t', pola, 8);
        if (strcmp(pola[0], id) && !(atoi(pola[0]) && atoi(pola[0]) == atoi(id) && isdigit((unsigned char)id[0]))) continue;
        if (n < 2) { wynik = 16; break; }
        if (n > 4 && strchr(pola[4], ':')) {          /* LAN: "AnyString:3001:<host>:<port>:..." */
            char *cz[8], *lan = strdup(sget("lan") ? sget("lan") : ""), *x; int m = podziel(pola[4], ':', cz, 8);
            wynik = 65;
            for (x = strtok(lan, ","); x && m > 3; x = strtok(NULL, ",")) {
                char *dw = strrchr(x, ':');
                if (dw && (*dw = 0, rownyHost(x, cz[2])) && !strcmp(dw + 1, cz[3])) wynik = 0;
            }
            free(lan);
        } else {
            char *port = pola[1], *lista = strdup(sget("port") ? sget("port") : ""), *x;
            if (strchr(port, ':')) *strchr(port, ':') = 0;
            wynik = 21;
            for (x = strtok(lista, ","); x; x = strtok(NULL, ",")) if (rownyPort(x, port)) wynik = 0;
            free(lista);
        }
        break;
    }
    free(k);
    if (!wynik && strcmp(id, "1")) {
        const char *yn = sget("R.YN.");
        if (!yn || strcmp(yn + 1, id)) wynik = 22;
    }
    return wynik;
}

/* ---------------------------------------------------------------- command file */

static pthread_mutex_t blokada = PTHREAD_MUTEX_INITIALIZER;

static void raportTxt(const char *id, int kod, int ile, int ktory, const char *nazwa)
{
    FILE *f = fopen("raport.txt", "wb"); char *t; Str s = {0};
    if (!f) return;
    if (kod == 236) sfmt(&s, "%s - błąd nr %d", opisUrz, kodUrz);
    else sput(&s, opisKodu(kod));
    snprintf(ostatniOpis, sizeof ostatniOpis, "%s", sc(&s));
    t = zUtf(sc(&s));
    fprintf(f, "#%s\r\n#%d(%s)\r\n#\r\n$%d\r\n$%d\r\n$%s\r\n$%d\r\n", id, kod, t, ile, ktory, nazwa, kod == 236 ? kodUrz : kod);
    fclose(f); free(t); sfree(&s);
}

static unsigned char plikRozkazow(const char *we0, const char *wy0)
{
    char we[4096], wy[4096], id[128] = "1", *tekst, *l, *nast, *linie[4096]; int nl = 0, ile = 0, kod = 0, ktory = 0;
    const char *nazwa = ""; Str odp = {0};
    snprintf(we, sizeof we, "%s", we0 ? we0 : ""); snprintf(wy, sizeof wy, "%s", wy0 ? wy0 : "");
    if (!*wy && strchr(we, ';')) { char *s = strchr(we, ';'); *s++ = 0; snprintf(wy, sizeof wy, "%.*s", (int)strcspn(s, ";"), s); }
    if (!*we) return 1;
    if (!*wy) return 3;
    pthread_mutex_lock(&blokada);
    kodUrz = 0; opisUrz[0] = 0;
    wczytajStan();
    if (!(tekst = czytaj(we, NULL))) { kod = 6; goto koniec; }
    for (l = tekst; l && *l && nl < 4096; l = nast) {
        nast = strchr(l, '\n'); if (nast) *nast++ = 0;
        if (strchr(l, '\r')) *strchr(l, '\r') = 0;
        if (l[0] == '#' && !nl && !ile) { if (l[1]) snprintf(id, sizeof id, "%s", l + 1); ile = -1; continue; }
        if (l[0] == '$') linie[nl++] = l + 1;
    }
    ile = nl;
    if ((kod = polaczenie(id))) goto koniec;
    for (int i = 0; i < nl; i++) {
        Rozkaz r = { 0 }; Str o = {0}; char nm[8];
        int np;
        snprintf(nm, sizeof nm, "%.3s", linie[i]);
        np = podziel(linie[i], '\t', r.p, 64);
        r.nazwa = nm;
        for (int j = 1; j < np; j++) if (*r.p[j]) r.p[r.np++] = r.p[j];
        kod = wykonaj(&r, &o);
        if (kod) { ktory = i + 1; nazwa = strdup(nm); sfree(&o); break; }
        sput(&odp, "$\t"); sput(&odp, sc(&o)); sput(&odp, "\r\n"); sfree(&o);
    }
    zapiszStan();
koniec:
    {
        FILE *f = fopen(wy, "wb");
        if (f) { fputs(sc(&odp), f); fclose(f); } else if (!kod) kod = 8;
    }
    if (kod) raportTxt(id, kod, ile, ktory, nazwa);
    else snprintf(ostatniOpis, sizeof ostatniOpis, "%s", opisKodu(0));
    if (*nazwa) free((char *)nazwa);
    ostatniKod = kod;
    free(tekst); sfree(&odp);
    pthread_mutex_unlock(&blokada);
    return (unsigned char)kod;
}

/* ---------------------------------------------------------------- exports (comm.cs) */

unsigned char __SendCMD(const char *we, const char *wy) { return plikRozkazow(we, wy); }
unsigned char __SendCMDE(const char *we, const char *wy) { return plikRozkazow(we, wy); }
unsigned char __SendCMDO(const char *we, const char *wy) { return plikRozkazow(we, wy); }

/* the library's own version, not the device's */
unsigned char __OWersja(const char *we, const char *wy)
{
    FILE *f = fopen(wy, "wb");
    (void)we;
    if (!f) return 8;
    fputs("$WIN10.05\r\n", f); fclose(f);
    return 0;
}

unsigned char __OdinicjowanieTransmisji(const char *we) { (void)we; return 0; }
unsigned char _UstawieniePozostawiacOtwartyPortSzeregowy(int zostaw) { (void)zostaw; return 0; }
void ___LogowanieTransmisji(int flaga) { (void)flaga; }

/* text of the last error; Mono frees the returned string */
char *_OpisTekstowyOstatniegoNumeruBledu(int jak)
{
    char *t = strdup(ostatniOpis[0] ? ostatniOpis : opisKodu(ostatniKod));
    if (jak == 1) for (char *s = t; *s; s++) {
        if ((unsigned char)*s < 0x80) { *s = toupper((unsigned char)*s); continue; }
        for (int i = 0; i < 9; i++) if (!strncmp(s, pl_utf[i], 2)) memcpy(s, pl_utf[i + 9], 2);
    }
    else if (jak == 2 && (unsigned char)t[0] < 0x80) t[0] = toupper((unsigned char)t[0]);
    return t;
}

/* Posnet/Thermal and Elzab byte sequences: "$<code>h\t..\t<len>\t..\t<byte>h:<byte>h..." lines.
   Cash in "#i<amount>/" and cash out "#d<amount>/" are printed; 40h asks for the clock, and so
   does "#c", whose answer comes on the next 5Ch line that reads bytes back. */
unsigned char __PoSekwSt(const char *we, const char *wy)
{
    char *t, *l, *nast, zegar[256] = ""; Str odp = {0}; FILE *f; int kod = 0;
    pthread_mutex_lock(&blokada);
    wczytajStan();
    if (!(t = czytaj(we, NULL))) { pthread_mutex_unlock(&blokada); return 6; }
    for (l = t; l && *l; l = nast) {
        char *pola[8], dane[1024]; int n, m = 0;
        nast = strchr(l, '\n'); if (nast) *nast++ = 0;
        if (strchr(l, '\r')) *strchr(l, '\r') = 0;
        if (l[0] != '$') continue;
        n = podziel(l + 1, '\t', pola, 8);
        if (n > 4) for (char *x = strtok(pola[4], ":"); x && m < 1023; x = strtok(NULL, ":")) dane[m++] = (char)strtol(x, NULL, 16);
        dane[m] = 0;
        if (!strncasecmp(pola[0], "40h", 3)) {
            const char *c = czas("%y%m%d%H%M%S");
            sput(&odp, "$\t"); for (int i = 0; c[i]; i++) sfmt(&odp, "%s0%ch", i ? ":" : "", c[i]);
        } else {
            char *h = memchr(dane, '#', m);
            sput(&odp, "$\t");
            if (h && (h[1] == 'i' || h[1] == 'd')) {
                long long v = liczba(h + 2, 2); Str w = {0}; char *k = strchr(h, '/'), *kas = k ? k + 1 : NULL, *e;
                if (kas && (e = strchr(kas, '\r'))) *e = 0;
                ndod("n.gotowka", h[1] == 'i' ? v : -v);
                kreska(&w, '='); naglowek(&w); srodek(&w, h[1] == 'i' ? "WPŁATA DO KASY" : "WYPŁATA Z KASY");
                dwie(&w, "Kwota", kw(v));
                if (kas && *kas) { Str u = {0}; sput(&u, "Kasjer: "); doUtf(&u, kas); linia(&w, sc(&u)); sfree(&u); }
                srodek(&w, "NIEFISKALNY"); kreska(&w, '=');
                drukuj(&w, 'N', 0, 1); sfree(&w);
                sput(&odp, "06h");
            } else if (h && h[1] == 'c') {      /* the clock's frame is read back by the next 5Ch line */
                const char *c = czas("%y%m%d%H%M");
                snprintf(zegar, sizeof zegar, "1Bh:50h:31h:23h:%02Xh:%02Xh:3Bh:%02Xh:%02Xh:3Bh:%02Xh:%02Xh:3Bh:%02Xh:%02Xh:3Bh:%02Xh:%02Xh",
                     c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9]);
                sput(&odp, "06h");
            } else if (!strncasecmp(pola[0], "5Ch", 3) && n > 3 && strtol(pola[3], NULL, 16) && *zegar) { sput(&odp, zegar); *zegar = 0; }
            else sput(&odp, "06h");
        }
        sput(&odp, "\r\n");
    }
    zapiszStan();
    if ((f = fopen(wy, "wb"))) { fputs(sc(&odp), f); fclose(f); } else kod = 8;
    free(t); sfree(&odp);
    ostatniKod = kod;
    pthread_mutex_unlock(&blokada);
    return (unsigned char)kod;
}

/* msvcr70.dll _fpreset (panBut.cs, MainWnd): resets the floating-point environment */
int _fpreset(void) { return fesetenv(FE_DFL_ENV); }

/* user32.dll RegisterWindowMessage (comm.cs, fileFunctions.cs; the file transfers of the certificates, the
   WiFi firmware and the factory service name their progress message): the same name always gives the same
   number, in the range Windows gives registered messages (0xC000-0xFFFF) */
unsigned RegisterWindowMessage(const char *nazwa)
{
    unsigned h = 5381;
    for (; nazwa && *nazwa; nazwa++) h = h * 33 + (unsigned char)*nazwa;
    return 0xC000 + h % 0x4000;
}
