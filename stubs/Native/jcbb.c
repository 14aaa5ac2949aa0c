/*
 * Stand-in for the adverse-reaction report and system-parameter windows DLL_DNT_JCBB.dll, DLL_HS5_JCBB.dll and
 * DLL_DNT_XTXX.dll (src/JcbbHandler.cs), built into libwinstub.so; Medical.Common.dll.config maps the DLL
 * names to it. The modal windows can't be had here: each call returns as the window would once closed.
 */

void ShowMyJCBBModalFormForDotNet(const char *user) { }

void ShowMyXTXXModalFormForDotNet(const char *user) { }
