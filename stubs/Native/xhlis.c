/*
 * Stand-in for the laboratory system client XHLisServiceS_Client.dll (src/XhLisHandler.cs), built into
 * libwinstub.so; Medical.Common.dll.config maps the DLL name to it. No laboratory server is reached: the status
 * call is answered as accepted ("1"); the caller keeps the answer without reading it. The string is malloc'd:
 * Mono frees returned strings with free.
 */
#include <stdlib.h>
#include <string.h>

char *LisSetReqStatus(const char *server, const char *data) { return strdup("1"); }
