/*
 * Stand-in for the rational-drug-use engine (src/PassHandler): DIFPassDll.dll and ShellRunAs.dll (PassMehod)
 * and PASS4Invoke.dll (Pass4Mehod), built into libwinstub.so; Medical.Common.dll.config maps the DLL names
 * to it, and the build puts a copy named DIFPassDll.dll beside the program, where PassMehod.ExistDll looks.
 * An engine that is always ready and has nothing to warn about: it takes the patient, drugs and conditions it
 * is given (1), finds no warning (level 0, no result items, no task, empty texts) and shows no window.
 * Returned strings are malloc'd: Mono frees them with free.
 */
#include <stdlib.h>
#include <string.h>

typedef const char *str;

static char *empty(void) { return strdup(""); }

/* ---------- DIFPassDll.dll, ShellRunAs.dll ---------- */

int RegisterServer(void) { return 1; }

int PassInit(str user, str dept, int workstate) { return 1; }

int PassQuit(void) { return 1; }

int PassSetControlParam(int save, int allergen, int check, int disq, int dispose)
{ return 1; }

int PassGetState(str item) { return 1; }

int PassDoCommand(int command) { return 1; }

int PassSetFloatWinPos(int left, int top, int right, int bottom) { return 1; }

int PassSetQueryDrug(str code, str name, str unit, str route) { return 1; }

int PassSetPatientInfo(str id, str visit, str name, str sex, str birthday, str weight, str height, str dept,
                       str doctor, str leave)
{ return 1; }

int PassSetRecipeInfo(str order, str code, str name, str dose, str unit, str frequency, str start, str stop,
                      str route, str group, str type, str doctor)
{ return 1; }

int PassGetWarn(str drug) { return 0; }

/* ---------- PASS4Invoke.dll ---------- */

int MDC_Init(str mode, str his, str doctor) { return 1; }

int MDC_Quit(void) { return 1; }

int MDC_SetPatient(str code, str inhosp, str visit, str name, str sex, str birthday, str height, str weight,
                   str deptcode, str deptname, str doctorcode, str doctorname, int status, int lactation,
                   int pregnancy, str pregstart, int hepatic, int renal)
{ return 1; }

int MDC_AddScreenDrug(str index, int order, str code, str name, str dose, str unit, str frequency, str routecode,
                      str routename, str start, str end, str exec, str group, str temp, str type, str deptcode,
                      str deptname, str doctorcode, str doctorname, str recip, str num, str numunit, str purpose,
                      str opr, str meditime, str remark)
{ return 1; }

int MDC_AddAller(str index, str code, str name, str symptom) { return 1; }

int MDC_AddMedCond(str index, str code, str name, str recip) { return 1; }

int MDC_AddOperation(str index, str code, str name, str start, str incision, str end)
{ return 1; }

int MDC_AddJsonInfo(str json) { return 1; }

int MDC_DoSetDrug(str code, str name) { return 1; }

int MDC_DoCheck(int show, int save) { return 0; }

int MDC_GetTaskStatus(str code, str inhosp, str visit, str recip, int type) { return 0; }

int MDC_GetTaskDetail(str code, str inhosp, str visit, str recip, int type) { return 0; }

int MDC_GetWarningCode(str index) { return 0; }

int MDC_GetResultItemCount(str index) { return 0; }

char *MDC_GetResultDetail(str index) { return empty(); }

int MDC_ShowWarningHint(str index) { return 0; }

int MDC_CloseWarningHint(void) { return 1; }

char *MDC_DoRefDrugEnable(int type) { return empty(); }

int MDC_DoRefDrug(int type) { return 0; }

int MDC_CloseDrugHint(void) { return 1; }

int MDC_Settings(void) { return 1; }

int MDC_DoMediStudy(str time) { return 1; }

char *MDC_GetLastError(void) { return empty(); }
