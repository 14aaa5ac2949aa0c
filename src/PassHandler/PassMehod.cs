/*
 * Bridges the client to a native medication-check library, DIFPassDll.dll, using INI files and
 * Oracle tables alongside it. InitPass loads the library and opens a session for the logged-in
 * user; on success it sets the shared static flag Usepass to "Y". SetpatientInfo and SetPatient
 * call into the library only while that flag is "Y" and PassGetState("0") is non-zero.
 * HaveSaveYZMXSet pushes an order's drug lines under a row key, and HaveSaveYZMXGet reads the
 * warning for that key back and stores it in BQ_YPYZ00. passquit ends the session.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Data.OracleClient;
using Medical.Common.Handler;
using Medical.Common.Data;
using Medical.Common.Util;

using System.Text;

namespace Medical.Common.PassHandler
{
    public class PassMehod
    {
        //读取配置文件
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// These entry points are resolved from DIFPassDll.dll on first call, so a missing DLL
        /// surfaces as an exception at that call.
        /// </summary>
        [DllImport("DIFPassDll.dll", EntryPoint = "PassSetQueryDrug")]
        public extern static int PassSetQueryDrug(string DrugCode, string DrugName, string DoseUnit, string RouteName);
        [DllImport("DIFPassDll.dll", EntryPoint = "PassSetFloatWinPos")]
        public extern static int PassSetFloatWinPos(int left, int top, int right, int bottom);
        [DllImport("ShellRunAs.dll", EntryPoint = "RegisterServer")]
        public static extern int RegisterServer();
        [DllImport("DIFPassDll.dll", EntryPoint = "PassInit", CallingConvention = CallingConvention.Winapi)]
        public static extern int PassInit(string username, string department, int workstatetype);
         [DllImport("DIFPassDll.dll", EntryPoint = "PassSetControlParam")]
        public static extern int PassSetControlParam(int SaveCheckResult, int AllowAllegen, int CheckMode, int DisqMode, int UseDiposeIdea);
       [DllImport("DIFPassDll.dll", EntryPoint = "PassSetPatientInfo", CallingConvention = CallingConvention.Winapi)]
        public static extern int PassSetPatientInfo(string PatientID, string VisitID, string Name, string Sex, string Birthday, string Weight, string cHeight, string DepartMentName, string Doctor, string LeaveHospitalDate);
        [DllImport("DIFPassDll.dll", EntryPoint = "PassGetState", CallingConvention = CallingConvention.Winapi)]
        public static extern int PassGetState(string QueryItemNo);
        [DllImport("DIFPassDll.dll", EntryPoint = "PassDoCommand")]
        public static extern int PassDoCommand(int CommandNo);
        [DllImport("DIFPassDll.dll", EntryPoint = "PassQuit")]
        public static extern int PassQuit();
        [DllImport("DIFPassDll.dll", EntryPoint = "PassSetRecipeInfo", CallingConvention = CallingConvention.Winapi)]
        public static extern int PassSetRecipeInfo(string OrderUniqueCode, string DrugCode, string DrugName, string SingleDose, string DoseUnit, string Frequency, string StartOrderDate, string StopOrderDate, string RouteName, string GroupTag, string OrderType, string OrderDoctor);
        [DllImport("DIFPassDll.dll", EntryPoint = "PassGetWarn", CallingConvention = CallingConvention.Winapi)]
        public static extern int PassGetWarn(string DrugUniqueCode); 

        [DllImport("kernel32.dll")]
        public extern static IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr hModule);   //加 释放dll




        /// <summary>
        /// Read once, when the class is first used, from the ZS_SFSYPASSXT system parameter.
        /// InitPass overwrites it with "Y" after a successful PassInit, and the gated methods
        /// compare it with "Y" exactly.
        /// </summary>
        private static string Usepass = SystemUtil.GetSystemParameter("ZS_SFSYPASSXT");
        /// <summary>
        /// Holds the handle returned by LoadLibrary so that InitPass can release it with
        /// FreeLibrary.
        /// </summary>
        private static IntPtr hModule = new IntPtr();//加

        public static bool ExistDll()
        {
            string DEP_DLL = "C://PassClient//DIFPassDll.dll";
            string DEP_DLL_WINXP = Application.StartupPath + "//DIFPassDll.dll";
            bool bExit = false;
            if (File.Exists(DEP_DLL_WINXP) || File.Exists(DEP_DLL))
            {
                bExit = true;
            }
            return bExit;
        }
        /// <summary>
        /// 判断是否安装了用药监测系统
        /// 在ini中
        /// </summary>
        public static bool UserPass() 
        {
            bool passbz = false;
            try
            {
                // The INI file depends on SYS_RESIDENT: "VQ" reads QualityMonitor.ini, and any
                // other value, including null or empty, reads resident.ini.
                if (!string.IsNullOrEmpty(Medical.Entity.Common.MedicalSystemCode.SYS_RESIDENT) && Medical.Entity.Common.MedicalSystemCode.SYS_RESIDENT == "VQ")
                {
                    // Both conditions must hold: the system parameter is "Y" and key pass in
                    // section other equals "1". A missing INI file yields "" and therefore false.
                    if (Usepass == "Y" && VQReadValue("other", "pass") == "1")
                    {
                        passbz = true;
                    }
                }
                else
                {
                    if (Usepass == "Y" && ReadValue("other", "pass") == "1")
                    {
                        passbz = true;
                    }
                }
                
            }
            catch (Exception ) { }
            return passbz;
        }

        public static int Regispass() 
        {
            int regbz = 0;
            // Registration is tried only when the system parameter is "Y". A failure in the native
            // call is swallowed, and 0 is returned.
            if (Usepass == "Y")
            {
                try
                {
                    regbz = RegisterServer();
                }
                catch (Exception ) {  }

            }
            return regbz;
            
        }

        public static void InitPass() 
        {

            // The DLL presence check is skipped when XT_HISXTDBB is "9.0". Otherwise a missing DLL
            // shows a message and initialization stops with Usepass unchanged.
            if (!ExistDll()&& SystemUtil.GetSystemParameter("XT_HISXTDBB") != "9.0")
            {
                MessageBox.Show("无法加载美康动态链接库DIFPassDll.dll", "美康提示");
                return;
            }

 
            try
            {
                //加 标记当前系统的版本配置--默认是10.0 新版配对系统 适合新的所有的开发和客户端系统
                //配置为 9.0 老版配对系统，适合客户端的安置和更新配对，以及产品版本的动态加载和页面接入
                if (SystemUtil.GetSystemParameter("XT_HISXTDBB") != "9.0")
                {
                    // Under any XT_HISXTDBB value other than "9.0", the library is first loaded
                    // explicitly and its handle is kept in hModule.
                    loadlibrary();
                }
                // Runs autoreg.bat at most once per working directory. The marker file "mk" is
                // created right after the batch file starts, without waiting for it, so later
                // calls skip it.
                if (!File.Exists("mk") && File.Exists("autoreg.bat"))
                {
                    Process p = Process.Start("autoreg.bat");
                    File.Create("mk");
                }

                // PassInit receives "id/name" strings for both the user and the department, built
                // from SystemUtil.LoginUser.
                string username = SystemUtil.LoginUser.UserId + "/" + SystemUtil.LoginUser.UserName;
                string department = SystemUtil.LoginUser.Department.DeptId + "/" + SystemUtil.LoginUser.Department.DeptName;

                // Only a return value of 1 counts as success. The control parameters are then set,
                // Usepass becomes "Y" for the rest of the process, and the handle from loadlibrary
                // is released.
                if (PassInit(username, department, 10) == 1)
                {
                    int intp = PassSetControlParam(1, 2, 0, 2, 1);
                    Usepass = "Y";
                    FreeLibrary(hModule);//加 释放dll
                }
            }
            catch (Exception )
            {
                // Any exception in this block, not only a missing DLL, shows the same "not found"
                // message.
                MessageBox.Show("找不到美康动态链接库DIFPassDll.dll", "美康提示");
            }
        }

        public static void passquit()
        {
            // Sends command 402 before PassQuit, and neither return code is checked.
            int  commandResult =PassDoCommand(402);
            int num=PassQuit();
        }

        public static void loadlibrary()
        {
            if (!ExistDll())
            {
                MessageBox.Show("无法加载美康动态链接库DIFPassDll.dll", "美康提示");
                return;
            }
            string wz32 = "C://PassClient//DIFPassDll.dll";
  
            hModule = LoadLibrary(wz32);

        }

        public static void SetpatientInfo(string PatientID, string VisitID, string Name, string Sex, string Birthday, string Weight,
            string cHeight, string DepartMentName, string Doctor, string LeaveHospitalDate)
        {
            if (Usepass == "Y")
            {
                // A non-zero PassGetState("0") is the readiness test, and command 402 is sent
                // before the patient details are passed in.
                if (PassGetState("0") != 0)
                {
                    PassDoCommand(402);
                    PassSetPatientInfo(PatientID, VisitID, Name, Sex, Birthday, Weight, cHeight, DepartMentName, Doctor, LeaveHospitalDate);
                }
            }

        }

        

        //规范化加药品
         public static void SetPatient() 
        {
            if (Usepass == "Y")
            {
                if (PassGetState("0") != 0)
                {
                    // Uses the same gating as SetpatientInfo and then sends command 22.
                    PassDoCommand(22);
                }
            }
        }


         /// <summary>
         ///  判断是否录入中
         /// </summary>
         /// <param name="Pyzid00">医嘱id</param>
         /// <param name="dqRow">行号</param>
         public static void HaveSaveYZMXSet(string Pyzid00, int dqRow)
         {
             // Fetches the drug lines of one order by joining VW_BQ_YPYZXG_ZYDZBL with BQ_YPYZMX
             // on YZID00. The start and end dates are both today's date, formatted by the database
             // as YYYY-MM-DD.
             string helpSql1 = " SELECT B.YPNM00,b.yzid00, B.YPMC00,A.CLBZ00,B.mcsl00,B.jldw00,to_char(sysdate, 'YYYY-MM-DD') KSRQ00,";
                    helpSql1 += " to_char(sysdate, 'YYYY-MM-DD') JSRQ00,A.PCID00,A.YPYFMC FROM VW_BQ_YPYZXG_ZYDZBL A, BQ_YPYZMX B WHERE A.YZID00 = B.YZID00 and B.YZID00='" + (Pyzid00 ?? "").Replace("'", "''") + "'";
            // Does not check Usepass or PassGetState, so the native call runs whenever this method
            // does.
            DataTable dtsj = OracleDataAccess.ExecuteDataSet(helpSql1).Tables[0];

             foreach (DataRow dr in dtsj.Rows)
             {
                 // Every drug line of the order gets the same key, dqRow plus "Y", so row 3 gives
                 // "3Y". HaveSaveYZMXGet must be called with the same dqRow to read the warning
                 // for that key.
                 string numberid00 = dqRow.ToString() + "Y";
                     string orderunit=dqRow.ToString() + "Y";
                     string drugcode = dr["YPNM00"].ToString();//药品内码
                     string drugname = dr["YPMC00"].ToString(); //药品名称
                     string sigleDose = dr["mcsl00"].ToString();
                     string unit = dr["jldw00"].ToString();
                     // The frequency goes through MKPC, and a blank or unknown PCID00 gives "".
                     string fre = MKPC( dr["PCID00"].ToString());//频次
                     string clrq = dr["KSRQ00"].ToString();
                     string cxrq = dr["JSRQ00"].ToString();
                     string xl = dr["YPYFMC"].ToString();
                     string grouptag=dr["CLBZ00"].ToString();
                     string User =SystemUtil.LoginUser.UserId.ToString()+'/'+ SystemUtil.LoginUser.UserName.ToString();
                     // Each line is sent with the login user, formatted as "id/name", as the last
                     // argument.
                     PassMehod.PassSetRecipeInfo(numberid00, drugcode, drugname, sigleDose, unit, fre,
                         clrq, cxrq, xl, orderunit, grouptag, User);
             }
               
         }
        /// <summary>
        /// 调用第三方接口获取药品预警并回写
         /// </summary>
        /// <param name="Pyzid00">医嘱id</param>
        /// <param name="dqRow">当前行</param>
        public static int HaveSaveYZMXGet(string Pyzid00, int dqRow) 
        {

            // Reads the warning for the key written by HaveSaveYZMXSet. This call sits outside the
            // try, so a native failure propagates to the caller.
            int haveset = PassGetWarn(dqRow.ToString()+ "Y");
  
            try
            {
                    // The warning value is stored as text in TSYS00 of the order's BQ_YPYZ00 row.
                    // Update failures are swallowed, and the warning is still returned.
                    string update = " Update BQ_YPYZ00 SET TSYS00='" + haveset + "' WHERE YZID00='" + (Pyzid00 ?? "").Replace("'", "''") + "'";
                    OracleDataAccess.ExecuteNoneQuery(update);
            }
            catch (Exception )
            {
            }
            
            return haveset;
            
        }
        /// <summary>
        /// 得到第三方的频次
        /// </summary>
        public static string MKPC(string  pc) 
        {
            string newpc=string.Empty;

            // A blank or whitespace pc returns "" without running a query, while a null pc throws
            // on Trim.
            if (pc.Trim() != "")
            {
                string helpsql = " select ZQCS00, HSZQCD FROM BM_PC0000 WHERE PCID00='" + pc.Replace("'", "''") + "'";
                DataTable dt = OracleDataAccess.ExecuteDataSet(helpsql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Uses only the first BM_PC0000 row: ZQCS00 is multiplied by 24 and joined to
                    // HSZQCD with "/", so ZQCS00 0.5 and HSZQCD "x" give "12/x". A non-numeric
                    // ZQCS00 makes float.Parse throw.
                    newpc = (float.Parse(dt.Rows[0]["ZQCS00"].ToString()) * 24).ToString() + "/" + dt.Rows[0]["HSZQCD"].ToString();
                }

            }
            return newpc;

            
        }

        /// <summary>
        /// 通过文件路径(绝对)与区段以及键值获得value
        /// </summary>
        //获取当前应用程序的绝对位置
        private static string ReadValue(string section, string key)
        {
            // Reads from resident.ini in the startup folder. The 255-character buffer cuts longer
            // values to 254 characters.
            string file = Application.StartupPath + "\\resident.ini";
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, file);
            return temp.ToString();
        }

        private static string VQReadValue(string section, string key)
        {
            // Works like ReadValue but reads QualityMonitor.ini, which UserPass uses when
            // SYS_RESIDENT is "VQ".
            string file = Application.StartupPath + "\\QualityMonitor.ini";
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, file);
            return temp.ToString();
        }

    }
}
