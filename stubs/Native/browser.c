/*
 * Stand-in for the embedded browser engine Jallalia.Browser\JallaliaBrowser.dll (src/Medical.Common.cs,
 * JallaliaBrowserSDK), built into libwinstub.so; Medical.Common.dll.config maps the DLL name to it.
 * A browser engine is a renderer that can't be had here: the calls are accepted (1) and nothing is drawn.
 * The address comes as UTF-16 bytes with no length or terminator, so it is not read.
 */

int BrowserInitialize(void *instance) { return 1; }

int BrowserCreate(void *window, const unsigned char *url) { return 1; }

int BrowserResize(void *window) { return 1; }

void BrowserLoadUrl(void *window, const unsigned char *url) { }

int BrowserShutdown(int terminate) { return 1; }
