/*
 * Stand-in for the CA USB-key library fjcaLibrary.dll (src/CALibrary.cs), built into libwinstub.so;
 * Medical.Common.dll.config maps the DLL name to it. Only the entry points CALibrary calls.
 * No key is plugged in and no CA server answers: every call fails (BOOL 0), nothing is read, signed or
 * reported valid, and the buffers handed in are left as they came.
 */

unsigned char IsUsbKeyConnected(void) { return 0; }

int OpenUsbKey(const char *password) { return 0; }

int CloseUsbKey(void) { return 0; }

int GetSignCertOnUsbKey(char *cert) { return 0; }

int SignDataOnUsbKey(const char *data, char *signature) { return 0; }

int GetCertSerialNumber(const char *cert, char *serial) { return 0; }

int TimeStampWithEncryptTimeOnMultiServer(const char *servers, const char *data, void *signature, void *cert, void *time)
{ return 0; }
