/*
 * Stand-in for the updater autoUpdateDzbl.dll (OtherTool.AutoUpdate, src/Util/OtherTool.cs), built into
 * libwinstub.so; Medical.Common.dll.config maps the DLL name to it. There is no update server: there is
 * nothing to update, so nothing is updated (BOOL 0).
 */

int AutoUpdate(void) { return 0; }
