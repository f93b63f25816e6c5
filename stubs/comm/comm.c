/*
 * comm.c - STAND-IN for comm.dll, the maker's technician and register server client
 * (communication.cs:17-29). It is NOT that server and reaches nothing: it always refuses the
 * technician login and the licence, so the EKKR jobs and the factory service stop at
 * communication.checkServiceman / logFactoryService, as they must without the real server.
 * Strings come and go as UTF-8 char* (Mono, CharSet.Ansi); a returned string is freed by Mono.
 */
#include <stdlib.h>
#include <string.h>

static const char *odmowa = "Serwer serwisowy niedostępny: logowanie serwisanta odrzucone";

/* no key is handed out: the program's encoded data stay as they are */
void getData1(int *x1, int *x2, int *x3) { (void)x1; (void)x2; (void)x3; }
void setData(const char *s1, const char *s2, const char *s3) { (void)s1; (void)s2; (void)s3; }
void setLog(int log, const char *nazwa) { (void)log; (void)nazwa; }
void setTest(int test) { (void)test; }

/* every request fails: the returned text is the error */
char *sendData(const char *danePliku, const char *uprawnienia, const char *haslo, const char *nip, int zmianaZapis, char **odpowiedz)
{
    (void)danePliku; (void)uprawnienia; (void)haslo; (void)nip; (void)zmianaZapis; (void)odpowiedz;
    return strdup(odmowa);
}

int logFactoryService(const char *u, const char *p, const char *c_id, const char *c_s, char **token)
{
    (void)u; (void)p; (void)c_id; (void)c_s; (void)token;
    return 1;
}

int checkFactoryService(const char *un, const char *code, const char *number, char **errorDescription, const char *token)
{
    (void)un; (void)code; (void)number; (void)errorDescription; (void)token;
    return 1;
}
