/*
 * Feeds inpatient data from the Oracle database into the native PASS4Invoke.dll
 * medication-screening library through P/Invoke, and exposes several of its calls to the rest of
 * the program. InitPass, SetpatientInfo, mkSetPatientZdxx, mkSetPatientOperMess and the two task
 * wrappers do nothing unless the cached Usepass flag is exactly "Y"; the other methods don't check
 * it. Within this class the patient flow is SetpatientInfo sending the core patient record and
 * then a patientinfo JSON supplement built with GetSGTZ and YYDJ00, while diagnoses, operations
 * and per-drug JSON go through their own methods. Queries are built as text, with quotes doubled
 * by SqlText. Depending on the method, failures are shown in a message box, logged, silently
 * dropped, or left to propagate from the helpers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Data;
using Medical.Entity.Common;
using Medical.Entity.DoctorAdvice;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Medical.Common.PassHandler
{
    /// <summary>
    /// All members are static and the class keeps no instance state, so every caller shares the one
    /// Usepass value below.
    /// </summary>
    public class Pass4Mehod
    {
        /// <summary>
        /// Read once, when the type is first initialized, and never reassigned in this class, so a
        /// later change to the system parameter has no effect on the running process. The gated
        /// methods compare with "Y" exactly, so "y" or " Y" count as off.
        /// </summary>
        private static string Usepass = SystemUtil.GetSystemParameter("ZS_SFSYPASSXT");

        /// <summary>
        /// Each import binds to the export of the same name in PASS4Invoke.dll. The library is
        /// loaded on the first call, so a missing DLL only shows up then, as a
        /// DllNotFoundException. With CharSet.Ansi, string arguments are marshaled as narrow
        /// strings in the system ANSI code page, so text that code page can't represent may be
        /// altered in transit.
        /// </summary>
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_Init", CharSet = CharSet.Ansi)]
        public static extern int MDC_Init(string pcCheckMode, string pcHisCode, string pcDoctorCode);

        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_SetPatient", CharSet = CharSet.Ansi)]
        public static extern int MDC_SetPatient(string pcPatCode, string pcInHospNo, string pcVisitCode, string pcName
            , string pcSex, string pcBirthday, string pcHeightCM, string pcWeighKG, string pcDeptCode, string pcDeptName, string pcDoctorCode
            , string pcDoctorName, int piPatStatus, int piIsLactation, int piIsPregnancy, string pcPregStartDate, int piHepDamageDegree, int piRenDamageDegree);

        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_AddScreenDrug", CharSet = CharSet.Ansi)]
        public static extern int MDC_AddScreenDrug(string pcIndex, int piOrderNo, string pcDrugUniqueCode, string pcDrugName
            , string pcDosePerTime, string pcDoseUnit, string pcFrequency, string pcRouteCode, string pcRouteName, string pcStartTime
            , string pcEndTime, string pcExecuteTime, string pcGroupTag, string pcIsTempDrug, string pcOrderType, string pcDeptCode
            , string pcDeptName, string pcDoctorCode, string pcDoctorName, string pcRecipNo, string pcNum, string pcNumUnit, string pcPurpose
            , string pcOprCode, string pcMediTime, string pcRemark);
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_AddAller", CharSet = CharSet.Ansi)]
        public static extern int MDC_AddAller(string pcIndex, string pcAllerCode, string pcAllerName, string pcAllerSymptom);

        /// <summary>
        /// mkSetPatientZdxx passes the 1-based row position as pcIndex, the same string it puts in
        /// the index property of the matching diseaseinfo JSON.
        /// </summary>
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_AddMedCond", CharSet = CharSet.Ansi)]
        public static extern int MDC_AddMedCond(string pcIndex, string pcDiseaseCode, string pcDiseaseName, string pcRecipNo);
        /// <summary>
        /// mkSetPatientOperMess passes dates already rewritten as yyyy-MM-dd, optionally followed
        /// by a time, and an incision grade string of 0 to 3.
        /// </summary>
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_AddOperation", CharSet = CharSet.Ansi)]
        public static extern int MDC_AddOperation(string pcIndex, string pcOprCode, string pcOprName, string pcOprStartDateTime, string pcIncisionType, string pcOprEndDateTime);
        /// <summary>
        /// Takes a whole JSON object as text. Each object built in this class carries a type
        /// property of patientinfo, diseaseinfo or druginfo alongside its fields.
        /// </summary>
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_AddJsonInfo", CharSet = CharSet.Ansi)]
        public static extern int MDC_AddJsonInfo(string pcJson);

        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_DoCheck", CharSet = CharSet.Ansi)]
        public static extern int MDC_DoCheck(int piShowMode, int piIsSave);
        /// <summary>
        /// The managed overload of the same name further down resolves a stay id into the first
        /// three arguments, then passes an empty recipe number and task type 1; MDC_GetTaskDetail
        /// below is wrapped the same way.
        /// </summary>
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_GetTaskStatus", CharSet = CharSet.Ansi)]
        public static extern int MDC_GetTaskStatus(string pcPatCode, string pcInHospNo, string pcVisitCode, string pcRecipNo, int piTaskType);
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_GetTaskDetail", CharSet = CharSet.Ansi)]
        public static extern int MDC_GetTaskDetail(string pcPatCode, string pcInHospNo, string pcVisitCode, string pcRecipNo, int piTaskType);
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_GetWarningCode", CharSet = CharSet.Ansi)]
        public static extern int MDC_GetWarningCode(string pcIndex);
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_ShowWarningHint", CharSet = CharSet.Ansi)]
        public static extern int MDC_ShowWarningHint(string pcIndex);
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_CloseWarningHint", CharSet = CharSet.Ansi)]
        public static extern int MDC_CloseWarningHint();


        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_GetResultItemCount", CharSet = CharSet.Ansi)]
        public static extern int MDC_GetResultItemCount(string pcIndex);


        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_GetResultDetail", CharSet = CharSet.Ansi)]
        public static extern string MDC_GetResultDetail(string pcIndex);


        /// <summary>
        /// Called by DrugCheck, which returns this integer unchanged.
        /// </summary>
        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_DoSetDrug", CharSet = CharSet.Ansi)]
        public static extern int MDC_DoSetDrug(string pcDrugUniqueCode, string pcDrugName);

        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_DoRefDrugEnable", CharSet = CharSet.Ansi)]
        public static extern string MDC_DoRefDrugEnable(int piQueryType);

        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_DoRefDrug", CharSet = CharSet.Ansi)]
        public static extern int MDC_DoRefDrug(int piQueryType);


        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_CloseDrugHint", CharSet = CharSet.Ansi)]
        public static extern int MDC_CloseDrugHint();


        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_Settings", CharSet = CharSet.Ansi)]
        public static extern int MDC_Settings();


        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_DoMediStudy", CharSet = CharSet.Ansi)]
        public static extern int MDC_DoMediStudy(string pcUseTime);


        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_GetLastError", CharSet = CharSet.Ansi)]
        public static extern string MDC_GetLastError();


        [DllImport("PASS4Invoke.dll", EntryPoint = "MDC_Quit", CharSet = CharSet.Ansi)]
        public static extern int MDC_Quit();
     

        /// <summary>
        ///  获取用pass标志
        /// </summary>
        /// <returns></returns>
        public static string GetUsepass()
        {
            return Usepass;
        }

        /// <summary>
        /// pass初始化
        /// </summary>
        public static void InitPass()
        {
            // When the flag is off, nothing is queried, the native library is not touched and no
            // message appears.
            if (Usepass == "Y")
            {
                string hiscode = "";
                string doctorcode = "";
                try
                {
                    // rownum=1 is Oracle's row limit, so only one hospital row is read even if the
                    // table holds several.
                    string query = " SELECT YYJC00 FROM XT_YYXX00 where rownum=1";
                    DataTable table = OracleDataAccess.ExecuteDataSet(query).Tables[0];
                    if (table != null && table.Rows.Count > 0)
                    {
                        hiscode = Convert.ToString(table.Rows[0]["YYJC00"]);
                    }

                    // If SystemUtil.LoginUser is null, the member access throws
                    // NullReferenceException before MDC_Init runs, and the catch below reports it.
                    doctorcode = SystemUtil.LoginUser.UserId.ToString();
                    // The first two arguments are fixed literals; only the doctor code varies,
                    // taken from the logged-in user's id.
                    MDC_Init("zy", "0", doctorcode);
                }
                catch (Exception ex)
                {
                    // Any failure, from the query or from the native call, is shown in a modal box
                    // and swallowed, so the caller carries on as if initialization had returned.
                    MessageBox.Show(ex.Message, "美康系统初始化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads one stay's patient row, sends it with MDC_SetPatient, then appends the patientinfo
        /// JSON. Nothing is sent when no row matches the stay id, and the JSON step runs only after
        /// MDC_SetPatient has been called.
        /// </summary>
        public static void SetpatientInfo(string InhosID)
        {
            if (Usepass == "Y")
            {
                try
                {
                    // SqlText doubles single quotes, so an id containing 12'3 appears as 12''3
                    // inside the literal. Scalar subqueries add the department name, the
                    // department interface code (jkbh01) and the doctor's code (wdwbh0). Only the
                    // first returned row is used.
                    string selectquery = "select a.brid00,a.zyh000,a.BRRYCS,(select count(a.zyid00) from zy_brxxb0 where brid00=b.brid00) rycs00,a.xm0000,a.xb0000,a.csrq00,b.brtz00,a.dqks00,(select bmmc00 from bm_bmbm00 where bmbh00=a.dqks00)dqksmc,(select jkbh01 from bm_bmbm00 where bmbh00=a.dqks00)jkbh01,a.sxys00,a.sxysxm,(select wdwbh0 from bm_ygbm00 where ygbh00=a.sxys00)wdwbh0  From zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and a.zyid00='" + SqlText(InhosID) + "'";
                    DataTable table = OracleDataAccess.ExecuteDataSet(selectquery).Tables[0];
                    if (table != null && table.Rows.Count > 0)
                    {
                        DataRow row = table.Rows[0];
                        string BRSG00 = string.Empty;
                        string BRTZ00 = string.Empty;
                        string BRTW00 = string.Empty;
                        // Fills height and weight from the latest vital-sign records. The
                        // temperature output is not sent by MDC_SetPatient; AddPatientinfoJsonInfo
                        // reads it again on its own.
                        GetSGTZ(InhosID,out BRSG00,out BRTZ00,out BRTW00);
        
                        string pcPatCode = Convert.ToString(row["BRID00"]);//病人唯一码
                        string pcInHospNo = Convert.ToString(row["ZYH000"]);//病人住院号
                        string cyljzl = "select count(a.zyid00) from zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and a.brid00='" + SqlText(pcPatCode) + "'";
                        DataTable cyljzljgtable = OracleDataAccess.ExecuteDataSet(cyljzl).Tables[0];
                       string pcVisitCode=string.Empty;
                       // The visit code here comes from the stored BRRYCS column, while the two
                       // task wrappers send the computed rycs00 count instead, so the two can
                       // differ when the stored value isn't kept in step.
                       pcVisitCode = Convert.ToString(row["BRRYCS"]);//入院次数
                        string pcName = Convert.ToString(row["XM0000"]);//病人姓名
                        string pcSex = Convert.ToString(row["XB0000"]);//病人性别
                        string pcBirthday = "";
                        // CSRQ00 is read as yyyyMMdd text and split at positions 0, 4 and 6 into
                        // yyyy-MM-dd. Values shorter than eight characters leave the birthday
                        // empty, and anything after the eighth character is dropped.
                        if (Convert.ToString(row["CSRQ00"]).Length >= 8)
                            pcBirthday = Convert.ToString(row["CSRQ00"]).Substring(0, 4) + "-" + Convert.ToString(row["CSRQ00"]).Substring(4, 2) + "-" + Convert.ToString(row["CSRQ00"]).Substring(6, 2); //病人出生日期
                        // These are empty strings when the stay has no height or weight record.
                        string pcHeightCM = BRSG00; //身高
                        string pcWeighKG = BRTZ00; //体重
                        string pcDeptCode =Convert.ToString(row["DQKS00"]);//科室
                        // When YS_SFXMKQYY is "Y", the department and doctor are sent as the
                        // interface codes from the subqueries instead of internal numbers. The
                        // names come from the same columns either way, and the same setting is
                        // checked again for the doctor below.
                        if (SystemUtil.YS_SFXMKQYY == "Y")
                        {
                            pcDeptCode = Convert.ToString(row["JKBH01"]);
                        }
                        string pcDeptName = Convert.ToString(row["DQKSMC"]);//科室名称
                        string pcDoctorCode = Convert.ToString(row["SXYS00"]);//医生编码
                        if (SystemUtil.YS_SFXMKQYY == "Y")
                        {
                            pcDoctorCode = Convert.ToString(row["WDWBH0"]);
                        }
                        string pcDoctorName = Convert.ToString(row["SXYSXM"]);//医生姓名
                        int piPatStatus = 1;//病人状态，0门诊，1住院
                        int piIsLactation = -1;//是否哺乳期，-1未知，0否，1是
                        int piIsPregnancy = -1;//是否怀孕期，-1未知，0否，1是
                        string pcPregStartDate = "";//怀孕开始日期 
                        int piHepDamageDegree = -1;//肝功能损害程度，-1未知，0正常，1轻度损伤，2中度损伤，3重度损伤
                        int piRenDamageDegree = -1;//肾功能损害程度，-1未知，0正常，1轻度损伤，2中度损伤，3重度损伤
                        MDC_SetPatient(pcPatCode, pcInHospNo, pcVisitCode, pcName, pcSex, pcBirthday, pcHeightCM
                            , pcWeighKG, pcDeptCode, pcDeptName, pcDoctorCode, pcDoctorName, piPatStatus, piIsLactation, piIsPregnancy, pcPregStartDate
                            , piHepDamageDegree, piRenDamageDegree);
                        // Convert.ToInt32 throws FormatException for a non-numeric id, but only at
                        // this point, after MDC_SetPatient has already been sent, so the library
                        // can hold the core record without its JSON supplement when the catch
                        // below fires.
                        InpatientEntity entity = new Medical.Common.Handler.InpatientHandler().GetInpatientByInHospitalId(Convert.ToInt32(InhosID));
                        AddPatientinfoJsonInfo(entity);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "调用PASS接口设置病人信息失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 诊断信息
        /// </summary>
        /// <param name="InhosID"></param>
        public static void mkSetPatientZdxx(string InhosID)
        {
            // Each diagnosis row of the stay becomes one MDC_AddMedCond call plus one diseaseinfo
            // JSON object, and both share the index i+1, so the first row uses "1".
            if (Usepass == "Y")
            {
                try
                {
                    string selectquery = "select ZDMC00,ZDM000,ZDRQ00,ZDSJ00 From BQ_BRZDXX where zyid00='" + SqlText(InhosID) + "'";
                    DataTable table = OracleDataAccess.ExecuteDataSet(selectquery).Tables[0];
                    JObject jd;
                    string mark = "";
                    if (table != null && table.Rows.Count > 0)
                    {

                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            jd = new JObject();
                            DataRow row = table.Rows[i];
                            jd.Add("type", "diseaseinfo");
                            jd.Add("index",(i+1).ToString());
                            // The date is used only when it has at least eight characters. It is
                            // split as yyyy-MM-dd, then ZDSJ00 is appended as stored, after a
                            // space.
                            if (Convert.ToString(row["ZDRQ00"]) != "" && Convert.ToString(row["ZDRQ00"]).Length >= 8)
                            {
                                mark = Convert.ToString(row["ZDRQ00"]).Substring(0, 4) + "-" + Convert.ToString(row["ZDRQ00"]).Substring(4, 2) + "-" + Convert.ToString(row["ZDRQ00"]).Substring(6, 2) + " " + Convert.ToString(row["ZDSJ00"]);
                            }
                            // starttime and endtime both carry the same diagnosis time.
                            jd.Add("starttime",mark);
                            jd.Add("endtime",mark);
                            // The recipe number is empty, so conditions are tied to the patient
                            // rather than to a prescription.
                            MDC_AddMedCond((i + 1).ToString(), Convert.ToString(row["ZDM000"]), Convert.ToString(row["ZDMC00"]), "");
                            MDC_AddJsonInfo(jd.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "调用PASS接口设置诊断信息失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 手术信息
        /// </summary>
        /// <param name="InhosID"></param>
        public static void mkSetPatientOperMess(string InhosID)
        {
            if (Usepass == "Y")
            {
                try
                {
                    // Selects the stay's items whose dictionary entry matches the literal category
                    // and flag values in the WHERE clause. CM3000 is taken as the operation code
                    // and YJDJH0 as the key into the surgery tables.
                    string selectquery = " SELECT b.CM3000,a.ZLXMJC,a.YJDJH0 from YJ_YW0000 A,BM_ZLZD00 B WHERE A.ZLXMID=B.ZLXMID AND B.LBBH00='6' AND A.MZZYBZ='1' AND ZYGHID= '" + SqlText(InhosID) + "'";
                    DataTable table = OracleDataAccess.ExecuteDataSet(selectquery).Tables[0];
                    if (table != null && table.Rows.Count > 0)
                    {
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            DataRow row = table.Rows[i];
                            string oprcode = Convert.ToString(row["CM3000"]);   //手术编码，具体规范参考《国家基本医疗保险和工伤保险医疗服务项目分类和代码表》，目前支持手术类医疗服务项目大类（代码开头为 04、05、06 的）编码作为操作编码
                            string oprname = Convert.ToString(row["ZLXMJC"]);   //手术名称
                            string yjdjh0 = Convert.ToString(row["YJDJH0"]);
                            // Rows without an operation code are skipped, but the index still
                            // follows the row number i+1, so the indexes sent can have gaps, such
                            // as 1 and 3.
                            if (!string.IsNullOrEmpty(oprcode))
                            {
                                // DECODE turns the Roman-numeral incision grades into "1" to "3",
                                // and any other value, null included, into "0".
                                string selectre = "SELECT  D.SSQSRQ,D.SSQSSJ,D.SSJSRQ,D.SSJSSJ,DECODE(D.QKDJMC,'Ⅰ','1','Ⅱ','2','Ⅲ','3','0')QKDJMC fROM SS_SSYJD0 C,SS_YW0000 D WHERE  C.SSDH00=D.SSDH00 AND  C.YJDJH0='" + SqlText(yjdjh0) + "'";
                                DataTable sstable = OracleDataAccess.ExecuteDataSet(selectre).Tables[0];
                                // Only the first matching surgery row is used. An item with no
                                // surgery record sends nothing at all.
                                if (sstable != null && sstable.Rows.Count > 0)
                                {
                                    DataRow ssrow = sstable.Rows[0];
                                    string oprstartdate = Convert.ToString(ssrow["SSQSRQ"]);//手术开始日期 如果为空表示未手术
                                    string oprstarttime = Convert.ToString(ssrow["SSQSSJ"]);//手术开始时间
                                    string oprendDate = Convert.ToString(ssrow["SSJSRQ"]);//手术结束日期
                                    string oprendtime = Convert.ToString(ssrow["SSJSSJ"]);//手术结束时间
                                    string QKDJMC = Convert.ToString(ssrow["QKDJMC"]);//1表示Ⅰ类切口，2表示Ⅱ类切口，3表示Ⅲ类切口，0表示无
                                    // Each date is reshaped to yyyy-MM-dd only when it has at
                                    // least eight characters. A time is appended after a space
                                    // only when it is exactly eight characters long; a time of any
                                    // other length is dropped.
                                    if (oprstartdate.Length >= 8)
                                        oprstartdate = oprstartdate.Substring(0, 4) + "-" + oprstartdate.Substring(4, 2) + "-" + oprstartdate.Substring(6, 2);//手术开始日期 如果为空表示未手术
                                    if (!string.IsNullOrEmpty(oprstarttime) && oprstarttime.Length == 8)
                                        oprstartdate = oprstartdate + " " + oprstarttime;//手术开始时间
                                    if (oprendDate.Length >= 8)
                                        oprendDate = oprendDate.Substring(0, 4) + "-" + oprendDate.Substring(4, 2) + "-" + oprendDate.Substring(6, 2);
                                    if (!string.IsNullOrEmpty(oprendtime) && oprendtime.Length == 8)
                                        oprendDate = oprendDate + " " + oprendtime;
                                    MDC_AddOperation((i + 1).ToString(), oprcode, oprname, oprstartdate, QKDJMC, oprendDate);
                                }

                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "调用PASS接口设置病人手术信息失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 药品使用相互作用检测
        /// </summary>
        /// <param name="ypnm00"></param>
        /// <param name="ypmc00"></param>
        /// <returns></returns>
        public static int DrugCheck(string ypnm00, string ypmc00)
        {
            // This method is not gated by Usepass, so it calls the native library even when PASS
            // is off. If the call throws, rint stays 0, which is what is returned.
            int rint = 0;
            try
            {
                rint = MDC_DoSetDrug(ypnm00, ypmc00);
                if (rint.Equals(1))
                {
                }
            }
            catch (Exception ex)
            {
                // The full exception text is used as the caption and the message as the body,
                // shown with an Information icon rather than an error icon.
                System.Windows.Forms.MessageBox.Show(ex.Message, ex.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            return rint;
        }

        /// <summary>
        /// Overloads the extern of the same name; a call with a single string argument resolves
        /// here. The result is 0 when PASS is off, when no row matches, or when anything throws
        /// (the empty catch discards the exception), which is the same value a native result of 0
        /// would give.
        /// </summary>
        public static int MDC_GetTaskStatus(string InhosID)
        {
            int result=0;
            if (Usepass == "Y")
            {
                try
                {
                    // Same stay query as SetpatientInfo but without BRRYCS. The rycs00 subquery
                    // counts the patient's rows in zy_brxxb0, and that count is sent as the visit
                    // code.
                    string selectquery = "select a.brid00,a.zyh000,(select count(a.zyid00) from zy_brxxb0 where brid00=b.brid00)rycs00,a.xm0000,a.xb0000,a.csrq00,b.brtz00,a.dqks00,(select bmmc00 from bm_bmbm00 where bmbh00=a.dqks00)dqksmc,(select jkbh01 from bm_bmbm00 where bmbh00=a.dqks00)jkbh01,a.sxys00,a.sxysxm,(select wdwbh0 from bm_ygbm00 where ygbh00=a.sxys00) wdwbh0 From zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and a.zyid00='" + SqlText(InhosID) + "'";
                    DataTable table = OracleDataAccess.ExecuteDataSet(selectquery).Tables[0];
                    if (table != null && table.Rows.Count > 0)
                    {
                        DataRow row = table.Rows[0];
                        string pcPatCode = Convert.ToString(row["BRID00"]);//病人唯一码
                        string pcInHospNo = Convert.ToString(row["ZYH000"]);//病人住院号
                        string pcVisitCode = Convert.ToString(row["RYCS00"]);//入院次数
                        string pcName = Convert.ToString(row["XM0000"]);//病人姓名
                        string pcSex = Convert.ToString(row["XB0000"]);//病人性别
                        // An empty recipe number and task type 1 are fixed here. Name and sex are
                        // read from the row, but the native call takes neither.
                        result = MDC_GetTaskStatus(pcPatCode, pcInHospNo, pcVisitCode, "", 1);
                    }
                }
                catch
                { 
                    
                }
            }
            return result ;
        }

        /// <summary>
        /// Mirrors the status wrapper, with the same query, the same defaults and the same silent
        /// catch, but calls MDC_GetTaskDetail.
        /// </summary>
        public static int MDC_GetTaskDetail(string InhosID)
        {
            int result = 0;
            if (Usepass == "Y")
            {
                try
                {
                    string selectquery = "select a.brid00,a.zyh000,(select count(a.zyid00) from zy_brxxb0 where brid00=b.brid00)rycs00,a.xm0000,a.xb0000,a.csrq00,b.brtz00,a.dqks00,(select bmmc00 from bm_bmbm00 where bmbh00=a.dqks00)dqksmc,(select jkbh01 from bm_bmbm00 where bmbh00=a.dqks00)jkbh01,a.sxys00,a.sxysxm,(select wdwbh0 from bm_ygbm00 where ygbh00=a.sxys00)wdwbh0 From zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and a.zyid00='" + SqlText(InhosID) + "'";
                    DataTable table = OracleDataAccess.ExecuteDataSet(selectquery).Tables[0];
                    if (table != null && table.Rows.Count > 0)
                    {
                        DataRow row = table.Rows[0];
                        string pcPatCode = Convert.ToString(row["BRID00"]);//病人唯一码
                        string pcInHospNo = Convert.ToString(row["ZYH000"]);//病人住院号
                        string pcVisitCode = Convert.ToString(row["RYCS00"]);//入院次数
                        string pcName = Convert.ToString(row["XM0000"]);//病人姓名
                        string pcSex = Convert.ToString(row["XB0000"]);//病人性别
                        result = MDC_GetTaskDetail(pcPatCode, pcInHospNo, pcVisitCode, "", 1);
                    }
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Has no Usepass check and no try block, so a query failure, a null inpatient, or a null
        /// InDate or OutDate (their Length is read directly) throws to the caller; from
        /// SetpatientInfo, that lands in its catch.
        /// </summary>
        public static void AddPatientinfoJsonInfo(InpatientEntity inpatient)
        {

            string  medicalcharge = string.Empty;//医保结算类别
            string idcard = string.Empty;
            string telephone = string.Empty;//联系电话
            string payclass = string.Empty;//付费类别
            string admitdate = string.Empty;//入院日期
            string leavedate = string.Empty;//离院日期
            string BRSG00 = string.Empty;//身高CM
            string BRTZ00 = string.Empty;//体重KG
            string BRTW00 = string.Empty;//体温
            // The stay id is appended unquoted, so the column is compared as a number.
            string sqlQuery = "select a.RYLB00,b.brzjbh,b.brlxdh from zy_brxxb0 a,bm_brxxb0 b where a.brid00=b.brid00 and a.zyid00=" + inpatient.InHospitalId;
            DataTable dataTable = OracleDataAccess.ExecuteDataSet(sqlQuery).Tables[0];
            GetSGTZ(inpatient.InHospitalId.ToString(),out BRSG00,out BRTZ00,out BRTW00);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // Keywords are tested in the order shown and the first match wins, so a category
                // containing both the first and second keywords gets "2". Any other text, empty
                // included, gets "1". When no row is found, medicalcharge stays empty.
                if (dataTable.Rows[0]["RYLB00"].ToString().Contains("生育"))
                {
                    medicalcharge = "2";
                }
                else if (dataTable.Rows[0]["RYLB00"].ToString().Contains("工伤"))
                {
                    medicalcharge = "3";
                }
                else if (dataTable.Rows[0]["RYLB00"].ToString().Contains("新生儿"))
                {
                    medicalcharge = "4";
                }
                else if (dataTable.Rows[0]["RYLB00"].ToString().Contains("单病种"))
                {
                    medicalcharge = "7";
                }
                else
                {
                    medicalcharge = "1";
                }

                idcard = dataTable.Rows[0]["brzjbh"].ToString();//证件号吗
                telephone = dataTable.Rows[0]["brlxdh"].ToString();//联系电话
            }
            #region 入院时间整理
            // Dates are used only when exactly eight characters long, split as yyyy-MM-dd, with
            // the time appended as stored. An empty OutDate leaves outhospdate empty.
            if (inpatient.InDate.Length == 8)
            {
                admitdate = inpatient.InDate.Substring(0, 4) + "-" + inpatient.InDate.Substring(4, 2) + "-" + inpatient.InDate.Substring(6, 2) + " " + inpatient.InTime;
            }
            #endregion
            #region 离院时间整理
            if (inpatient.OutDate.Length == 8)
            {
                leavedate = inpatient.OutDate.Substring(0, 4) + "-" + inpatient.OutDate.Substring(4, 2) + "-" + inpatient.OutDate.Substring(6, 2) + " " + inpatient.OutTime;
            }
            #endregion
            JObject jo = new JObject();
            jo.Add("type", "patientinfo");
            // Only an exact match on the fee type name yields "1"; any other name, empty included,
            // yields "0".
            jo.Add("medicaretype", inpatient.FeeTypeName == "医保" ? "1" : "0"); //医保病人时传1，自费病人传0
            jo.Add("isfast", "0");//“急诊”还是“普通病人”标记，0标识普通，1标识急诊
            jo.Add("multidaydosepriv", "0");//"一天多次服用"合理标记，1标识合理；0标识不合理，可以转换为-1提示和0相同处理
            jo.Add("temperature", BRTW00);
            jo.Add("patlevel", "");//等级外科分级对应的CODE，当前无法取到，为空即可
            jo.Add("medicalcharge", medicalcharge);
            // YYDJ00 runs its own database query each time this JSON is built.
            jo.Add("hospitallevel", YYDJ00());
            jo.Add("age", inpatient.Brnl00);
            jo.Add("idcard", idcard);//病人证件号码
            jo.Add("telephone", telephone);//病人联系电话
            jo.Add("payclass", payclass);
            jo.Add("inhospdate", admitdate);//病人入院时间
            jo.Add("outhospdate", leavedate);//病人离院时间
            MDC_AddJsonInfo(jo.ToString());
        }

        /// <summary>
        /// Returns the latest height, weight and temperature values as stored text, with no unit
        /// conversion. Each output is an empty string, never null, when that category has no
        /// record. The out parameters are assigned only at the end, so a query exception leaves the
        /// caller's variables unassigned and propagates to it.
        /// </summary>
        public static void GetSGTZ(string zyid00, out string  BRSG00, out string BRTZ00, out string BRTW00) {
            string sQuerry = string.Empty;
            string BRSG = string.Empty;//身高
            string BRTZ = string.Empty;//体重
            string BRTW = string.Empty;//体温
            // Sorting by category, then newest entry date, time and id, puts the latest reading
            // first within each category. The filtered Select calls below return rows in that
            // order, so element 0 is the latest.
            sQuerry = " select  a.tznr00,b.tzlbmc from bq_brtzxx a ,bq_tzlb00 b where a.tzlbid=b.tzlbid  and b.tzlbmc in('身高','体重','体温') and a.zyid00='" + SqlText(zyid00) + "'  order by tzlbmc,lrrq00 desc ,lrsj00 desc,id0000 desc ";

            DataTable tz = OracleDataAccess.ExecuteDataSet(sQuerry).Tables[0];
            if (tz != null && tz.Rows.Count > 0)
            {
                DataRow[] BRSGROW = tz.Select("tzlbmc='身高'");
                DataRow[] BRTZROW = tz.Select("tzlbmc='体重'");
                DataRow[] BRTWROW = tz.Select("tzlbmc='体温'");
                if(BRSGROW.Length>0)
                    BRSG = BRSGROW[0]["tznr00"].ToString();
                if(BRTZROW.Length>0)
                    BRTZ = BRTZROW[0]["tznr00"].ToString();
                if(BRTWROW.Length>0)
                    BRTW = BRTWROW[0]["tznr00"].ToString();
            }
            BRSG00 = BRSG;//身高
            BRTZ00 = BRTZ;//体重
            BRTW00 = BRTW;//体温
        }

        /// <summary>
        /// 医院等级
        /// </summary>
        public static string YYDJ00() {
            // Returns an empty string when the join finds no row. Otherwise the nine grade texts
            // map, in the order listed, to "1" through "9", and any other text (extra spaces or
            // empty included) maps to "10".
            string  yydj = string.Empty;//医院等级，参考pass定义
            string sqlQuery = "select b.YYDJ00  from XT_YYXX00 a,BM_YYDJ00 b where a.YYDJ00=b.YYDJXH and rownum=1";
            DataTable dtTable = OracleDataAccess.ExecuteDataSet(sqlQuery).Tables[0];
            if (dtTable != null && dtTable.Rows.Count > 0)
            {
                switch (dtTable.Rows[0]["YYDJ00"].ToString())
                {
                    case "三甲":
                        yydj = "1";
                        break;
                    case "三乙":
                        yydj = "2";
                        break;
                    case "三丙":
                        yydj = "3";
                        break;
                    case "二甲":
                        yydj = "4";
                        break;
                    case "二乙":
                        yydj = "5";
                        break;
                    case "二丙":
                        yydj = "6";
                        break;
                    case "一甲":
                        yydj = "7";
                        break;
                    case "一乙":
                        yydj = "8";
                        break;
                    case "一丙":
                        yydj = "9";
                        break;
                    default:
                        yydj = "10";
                        break;
                }
            }
            return yydj;
        }

        /// <summary>
        /// 药品自启动转json数据写入
        /// </summary>
        /// <param name="inpatient"></param>
        /// <param name="pcIndex"></param>
        /// <param name="ypnm00"></param>
        /// <param name="executivedept"></param>
        /// <param name="pharmacycode"></param>
        /// <param name="pharmacyname"></param>
        /// <param name="doctorpriv"></param>
        /// <param name="decoction"></param>
        public static void AddDruginfoJson(InpatientEntity inpatient, string pcIndex, string ypnm00, string executivedept, string pharmacycode, string pharmacyname, string doctorpriv, string decoction)
        {
            // Has no Usepass check, and failures are only written to the log, never shown to the
            // user, so a failed drug supplement leaves no visible trace.
            try
            {
                JObject jo = new JObject();
                jo.Add("type", "druginfo");
                jo.Add("index", pcIndex);
                jo.Add("driprate", "");
                jo.Add("driprange", "");
                jo.Add("driptime", "");
                jo.Add("duration", "");//给转json之前预处理处理成包含属性单位的信息
                jo.Add("reciptypecode", "");//json 无
                jo.Add("reciptypename", "");//json 无
                jo.Add("moredaydesc", "");//多日量原因  json 无
                jo.Add("doseday", "");//多日量   json 无

                #region 药物敏感
                // Takes the latest allergy-test record for this drug and patient; inpatient.Id is
                // the key compared to brid00.
                string query = "select zcbz00 from yj_brgmjl where  YPNM00='" + SqlText(ypnm00) + "' and brid00=" + inpatient.Id + " order by jlrq00||jlsj00 desc";
                DataTable dt = OracleDataAccess.ExecuteDataSet(query).Tables[0];
                // Stays "-1" when there is no record. A zcbz00 of exactly "N" gives "1", and any
                // other value, empty included, gives "0".
                string skintest = "-1";
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["zcbz00"].ToString() == "N")
                        skintest = "1";
                    else
                    {
                        skintest = "0";
                    }
                }
                #endregion

                jo.Add("skintest", skintest);//是否皮试：1不是，0是
                jo.Add("executivedept", executivedept);
                jo.Add("pharmacycode", pharmacycode);
                jo.Add("pharmacyname", pharmacyname);
                jo.Add("doctorpriv", doctorpriv);//没有这个属性
                jo.Add("decoction", decoction);
                // The JSON is logged before it is sent, so the log shows what was attempted even
                // when MDC_AddJsonInfo throws and the catch below logs the exception.
                LogHelper.Info("补充药品信息druginfo:" + jo.ToString());
                MDC_AddJsonInfo(jo.ToString());
            }
            catch (Exception ex)
            {
                LogHelper.Info(ex.ToString());
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // A null value becomes an empty string, so a null id makes the queries compare against
            // '' and return no rows, which leaves those methods without anything to send.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
