using Com.Obvivio.Common.Exceptions;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Newtonsoft.Json.Linq;

namespace Medical.Common
{
    public class CDSSHandler
    {
        private static string thisIP = OtherTool.GetIPAddress();
        public static XmlNodeList mainNodeList = null;
        //读取ini配置文件access_token
        public static string IniPath = Application.StartupPath + @"\CDSS_UI.ini";
        public static string token = OtherTool.ReadValueFromIniFile("CDSS", "token", IniPath);
        // 类型
        public static int _type = 0;
        public static bool _issqd = false;
        public static string zlxmid = string.Empty;
        public static string zlxmjc = string.Empty;

        private static Medical.Entity.DoctorAdvice.VW_ZS_YZLL00Collection _yzlist;

        public static Medical.Entity.DoctorAdvice.VW_ZS_YZLL00Collection yzlist
        {
            get { return _yzlist; }
            set { _yzlist = value; }
        }

        private static List<ZDXXEntity> _ZDEntity;

        public static List<ZDXXEntity> ZDEntity
        {
            get { return _ZDEntity; }
            set { _ZDEntity = value; }
        }

        private static int _WSID00;

        public static int WSID00
        {
            get { return _WSID00; }
            set { _WSID00 = value; }
        }

        private static string _WSLBMC;

        public static string WSLBMC
        {
            get { return _WSLBMC; }
            set { _WSLBMC = value; }
        }

        private static string _JYYWID = String.Empty;

        public static string JYYWID
        {
            get { return _JYYWID; }
            set { _JYYWID = value; }
        }

        private static InpatientEntity _inpatient = null;

        public static InpatientEntity inpatient
        {
            get { return _inpatient; }
            set { _inpatient = value; }
        }

        private static List<JYEntity> _JYList = null;

        public static List<JYEntity> JYList
        {
            get { return _JYList; }
            set { _JYList = value; }
        }

        private static string _YJDJH00 = String.Empty;

        public static string YJDJH00
        {
            get { return _YJDJH00; }
            set { _YJDJH00 = value; }
        }

        /// <summary>
        /// 注册时间id
        /// </summary>
        private static string _ZYH000 = String.Empty;

        public static string ZYH000
        {
            get { return _ZYH000; }
            set { _ZYH000 = value; }
        }

        //文书日志记录路径
        private static string dicPath = Application.StartupPath + @"\CdssLogs";
        //调用接口，数据传输进去
        public static object[] paras;
        //请求地址
        public static string XMURL = "";


        public static string CdssLogin()
        {

            string message = string.Empty;
            try
            {
                if (File.Exists(IniPath))
                {
                    OtherTool.WriteValueIntoIniFile("CDSS", "token", "", IniPath);
                }
                if (!isHasQX("LOGIN"))
                {
                    return "";
                }
                //CDSS登录接口
                StringBuilder sbXml = new StringBuilder();
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<ip>").Append("<![CDATA[").Append(thisIP).Append("]]>").Append("</ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<code>").Append("<![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]>").Append("</code>");
                sbXml.Append("<username>").Append("<![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]>").Append("</username>");
                sbXml.Append("<name><![CDATA[").Append(SystemUtil.LoginUser.UserName).Append("]]></name>");
                sbXml.Append("<password><![CDATA[").Append("CDSS_PASSWORD_PLACEHOLDER").Append("]]></password>");  //此处写死
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                paras = new object[] { "LOGIN", sbXml.ToString().Trim() };
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "LOGIN", sbXml.ToString(), string.Empty);
                message = ReflectionFunction("CDSS_UI.dll", " Ewell.CDSS.COM.ComClient", "CDSS_UI", paras);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "LOGIN", message, sbXml.ToString().Trim());
                // token信息解析
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(message);

                mainNodeList = xd.SelectNodes("cdss/body");
                string tokeninfo = string.Empty;
                foreach (XmlNode node in mainNodeList)
                {
                    XmlNode mainNode = node.SelectSingleNode("token");
                    tokeninfo = mainNode.InnerText;
                }
                token = tokeninfo;
                if (File.Exists(IniPath))
                {
                    OtherTool.WriteValueIntoIniFile("CDSS", "token", tokeninfo, IniPath);
                }
            }
            catch (ServiceException se)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS_LOGIN异常:") + se.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS登录异常:") + e.ToString());
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "LOGIN", e.ToString(), string.Empty);
            }
            return message;

        }

        //系统退出
        public string CdssLoginOut()
        {
            string message = string.Empty;
            try
            {
                StringBuilder Xml = new StringBuilder();
                Xml.Append("<cdss>");
                Xml.Append("<header>");
                Xml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                Xml.Append("<user>").Append("<![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]>").Append("</user>");
                Xml.Append("<token>").Append("<![CDATA[").Append(token).Append("]]>").Append("</token>");
                Xml.Append("<timestamp>").Append("<![CDATA[").Append("").Append("]]>").Append("</timestamp>");
                Xml.Append("<ip>").Append("<![CDATA[").Append(SystemUtil.IPAddress).Append("]]>").Append("</ip>");
                Xml.Append("</header>");
                Xml.Append("<body>");
                Xml.Append("<username>").Append("<![CDATA[").Append(SystemUtil.LoginUser.UserId).Append("]]>").Append("</username>");
                Xml.Append("</body>");
                Xml.Append("</cdss>");
                paras = new object[] { "LOGINOUT", Xml.ToString().Trim() };
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "LOGINOUT", Xml.ToString(), string.Empty);
                message = ReflectionFunction("CDSS_UI.dll", " Ewell.CDSS.COM.ComClient", "CDSS_UI", paras);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "LOGINOUT", message, Xml.ToString().Trim());
                token = string.Empty;
                if (File.Exists(IniPath))
                {
                    OtherTool.WriteValueIntoIniFile("CDSS", "token", "", IniPath);
                }

            }
            catch (Exception ex)
            {
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "LOGINOUT", ex.ToString(), string.Empty);
            }
            return message;
        }



        /// <summary>
        /// 患者分析
        /// </summary>
        public static void CdssPatient(InpatientEntity inpatient)
        {
            try
            {
                if (!isHasQX("PATIENT"))
                    return;
                StringBuilder sbXml = new StringBuilder();
                string sbSQl = @"select case when a.brzt00 like '1%' or a.brzt00 like '2%' then 0 else 1 end BRZT00 ,
                            decode(XB0000,'男','M','女','F',0) XB0000,
                            CSRQ00,
                            BRRYCS,
                            a.SJRYRQ||' '||a.SJRYSJ RYRQ00,
                            a.SJCYRQ||' '||a.SJCYSJ CYRQ00
                            from zy_brxxb0 a where zyid00 =" + inpatient.InHospitalId;
                DataTable dt = OracleDataAccess.ExecuteDataSet(sbSQl).Tables[0];
                if (dt == null || dt.Rows.Count <= 0)
                    return;
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("<user><![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]></user>");
                sbXml.Append("<token><![CDATA[").Append(token).Append("]]></token>");
                sbXml.Append("<timestamp><![CDATA[").Append(GetTimeStamp()).Append("]]></timestamp>");
                sbXml.Append("<ip><![CDATA[").Append(thisIP).Append("]]></ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<outpat_no><![CDATA[").Append("").Append("]]></outpat_no>");
                sbXml.Append("<visit_num><![CDATA[").Append("").Append("]]></visit_num>");
                sbXml.Append("<visit_type><![CDATA[").Append("").Append("]]></visit_type>");
                sbXml.Append("<visit_time><![CDATA[").Append("").Append("]]></visit_time>");
                sbXml.Append("<inhos_id><![CDATA[").Append(inpatient.InHospitalId).Append("]]></inhos_id>");
                sbXml.Append("<inhos_no><![CDATA[").Append(inpatient.InHospitalNumber).Append("]]></inhos_no>");
                sbXml.Append("<inhos_num><![CDATA[").Append(dt.Rows[0]["BRRYCS"]).Append("]]></inhos_num>");
                sbXml.Append("<pat_id><![CDATA[").Append(inpatient.Id).Append("]]></pat_id>");
                sbXml.Append("<pat_name><![CDATA[").Append(inpatient.Name).Append("]]></pat_name>");
                sbXml.Append("<dept_id><![CDATA[").Append(inpatient.InDeptId).Append("]]></dept_id>");
                sbXml.Append("<dept_name><![CDATA[").Append(inpatient.InDeptName).Append("]]></dept_name>");
                string inHosTime = (dt.Rows[0]["RYRQ00"] + "").Insert(4, "-").Insert(7, "-");
                sbXml.Append("<inhos_time><![CDATA[").Append(inHosTime).Append("]]></inhos_time>");
                sbXml.Append("<sex><![CDATA[").Append(dt.Rows[0]["XB0000"]).Append("]]></sex>");
                if (dt.Rows[0]["CSRQ00"] + "" != "")
                {
                    string birthday = dt.Rows[0]["CSRQ00"] + "";
                    birthday = birthday.Insert(4, "-");
                    birthday = birthday.Insert(7, "-");
                    sbXml.Append("<birthday><![CDATA[").Append(birthday + " 00:00:00").Append("]]></birthday>");
                }
                else
                {
                    sbXml.Append("<birthday><![CDATA[").Append(inpatient).Append("]]></birthday>");
                }
                sbXml.Append("<is_discharge><![CDATA[").Append(dt.Rows[0]["BRZT00"]).Append("]]></is_discharge>");
                if (dt.Rows[0]["BRZT00"] + "" == "0")
                    sbXml.Append("<discharge_time><![CDATA[").Append("").Append("]]></discharge_time>");
                else
                {
                    string discareTime = "" + dt.Rows[0]["CYRQ00"];
                    discareTime = discareTime.Insert(4, "-").Insert(7, "-");
                    sbXml.Append("<discharge_time><![CDATA[").Append(discareTime).Append("]]></discharge_time>");
                }
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                PostCDSS(sbXml.ToString(), "PATIENT");
                paras = new object[] { "PATIENT", sbXml.ToString().Trim() };
                string message = ReflectionFunction("CDSS_UI.dll", " Ewell.CDSS.COM.ComClient", "CDSS_UI", paras);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "PATIENT", message, sbXml.ToString().Trim());
            }
            catch (ServiceException se)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS_PATIENT异常:") + se.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS患者分析异常:") + e.ToString());
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "PATIENT", e.ToString(), string.Empty);

            }
        }



        public static void CdssAssay(InpatientEntity inpatient, string JYYWID)
        {
            try
            {
                if (!isHasQX("ASSAY"))
                    return;
                StringBuilder sbXml = new StringBuilder();
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("<user><![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]></user>");
                sbXml.Append("<token><![CDATA[").Append(token).Append("]]></token>");
                sbXml.Append("<timestamp><![CDATA[").Append(GetTimeStamp()).Append("]]></timestamp>");
                sbXml.Append("<ip><![CDATA[").Append(thisIP).Append("]]></ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<visit_id><![CDATA[").Append("").Append("]]></visit_id>");
                sbXml.Append("<outpat_no><![CDATA[").Append("").Append("]]></outpat_no>");
                sbXml.Append("<visit_num><![CDATA[").Append("").Append("]]></visit_num>");
                sbXml.Append("<inhos_id><![CDATA[").Append(inpatient.InHospitalId).Append("]]></inhos_id>");
                sbXml.Append("<inhos_no><![CDATA[").Append(inpatient.InHospitalNumber).Append("]]></inhos_no>");
                sbXml.Append("<inhos_num><![CDATA[").Append(inpatient.InHospitalCount).Append("]]></inhos_num>");
                sbXml.Append("<pat_id><![CDATA[").Append(inpatient.Id).Append("]]></pat_id>");
                sbXml.Append("<pat_name><![CDATA[").Append(inpatient.Name).Append("]]></pat_name>");
                sbXml.Append("<lactation_flag><![CDATA[").Append(getSLXX(inpatient, "lactation_flag")).Append("]]></lactation_flag>");
                sbXml.Append("<gestation_flag><![CDATA[").Append(getSLXX(inpatient, "gestation_flag")).Append("]]></gestation_flag>");
                sbXml.Append("<assays>");
                if (JYList.Count > 0)
                {
                    foreach (JYEntity item in JYList)
                    {
                        sbXml.Append("<assay>");
                        sbXml.Append("<request_id><![CDATA[").Append(item.YJDJH0).Append("]]></request_id>");
                        sbXml.Append("<report_id><![CDATA[").Append(JYYWID).Append("]]></report_id>");
                        if (!_issqd)
                        {
                            sbXml.Append("<item_code><![CDATA[").Append(item.BGXMID).Append("]]></item_code>");
                            sbXml.Append("<item_name><![CDATA[").Append(item.ZWMC00).Append("]]></item_name>");
                        }
                        else
                        {
                            sbXml.Append("<item_code><![CDATA[").Append("").Append("]]></item_code>");
                            sbXml.Append("<item_name><![CDATA[").Append("").Append("]]></item_name>");
                        }
                        sbXml.Append("<assay_code><![CDATA[").Append(item.ZLXMID).Append("]]></assay_code>");
                        sbXml.Append("<assay_name><![CDATA[").Append(item.ZLXMJC).Append("]]></assay_name>");
                        sbXml.Append("<sample_no><![CDATA[").Append(item.BBBM00).Append("]]></sample_no>");
                        sbXml.Append("<sample_name><![CDATA[").Append(item.BBMC00).Append("]]></sample_name>");
                        if (!_issqd)
                        {
                            sbXml.Append("<assay_value><![CDATA[").Append(item.JYJG00).Append("]]></assay_value>");
                            sbXml.Append("<assay_unit><![CDATA[").Append(item.JGDW00).Append("]]></assay_unit>");
                            sbXml.Append("<ref_value><![CDATA[").Append(item.CKZ000).Append("]]></ref_value>");
                            sbXml.Append("<ref_up_limit><![CDATA[").Append("").Append("]]></ref_up_limit>");
                            sbXml.Append("<ref_low_limit><![CDATA[").Append("").Append("]]></ref_low_limit>");
                            sbXml.Append("<normal_flag><![CDATA[").Append("").Append("]]></normal_flag>");
                            sbXml.Append("<is_critical><![CDATA[").Append("").Append("]]></is_critical>");
                        }
                        else
                        {
                            sbXml.Append("<assay_value><![CDATA[").Append("").Append("]]></assay_value>");
                            sbXml.Append("<assay_unit><![CDATA[").Append("").Append("]]></assay_unit>");
                            sbXml.Append("<ref_value><![CDATA[").Append("").Append("]]></ref_value>");
                            sbXml.Append("<ref_up_limit><![CDATA[").Append("").Append("]]></ref_up_limit>");
                            sbXml.Append("<ref_low_limit><![CDATA[").Append("").Append("]]></ref_low_limit>");
                            sbXml.Append("<normal_flag><![CDATA[").Append("").Append("]]></normal_flag>");
                            sbXml.Append("<is_critical><![CDATA[").Append("").Append("]]></is_critical>");
                        }
                        string timeStr = "";
                        if (!string.IsNullOrEmpty(item.BGRQ00))
                        {
                            timeStr = item.BGRQ00.Insert(4, "-").Insert(7, "-");
                        }
                        sbXml.Append("<create_time><![CDATA[").Append(timeStr).Append("]]></create_time>");
                        sbXml.Append("</assay>");
                    }
                }
                sbXml.Append("</assays>");
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                string message = "";
                if (!_issqd)
                {
                    cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "ASSAY_REPORT", sbXml.ToString(), string.Empty);
                    message = PostCDSS(sbXml.ToString(), "ASSAY_REPORT");
                    cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "ASSAY_REPORT", message, string.Empty);
                }
                else
                {
                    cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "ASSAY", sbXml.ToString(), string.Empty);
                    message = PostCDSS(sbXml.ToString(), "ASSAY");
                    cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "ASSAY", message, string.Empty);
                }
                LogHelper.Info(message);
            }
            catch (ServiceException se)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS_ASSAY异常:") + se.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS检验分析异常:") + e.ToString());
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", _issqd ? "ASSAY" : "ASSAY_REPORT", e.ToString(), string.Empty);
            }

        }

        /// <summary>
        /// 检查分析
        /// </summary>
        /// <param name="_YJDJH"></param>
        public static void CdssExamine(string _YJDJH)
        {
            try
            {
                if (!isHasQX("EXAMINE"))
                    return;
                StringBuilder sbXml = new StringBuilder();
                string brid00 = string.Empty;
                string sbSql = "select a.kdrq00,a.yjdjh0,a.zlxmid,a.zlxmjc,a.bwmc00,a.zyhghh,a.brid00,a.brxm00,zyghid from yj_yw0000 a where yjdjh0='" + SqlText(_YJDJH) + "'";

                DataTable dtData = OracleDataAccess.ExecuteDataSet(sbSql).Tables[0];
                if (dtData.Rows.Count < 1)
                {
                    return;
                }
                DataRow dr = dtData.Rows[0];
                brid00 = dr["BRID00"].ToString().Trim();
                InpatientHandler INhandler = new InpatientHandler();
                inpatient = INhandler.GetInpatientByInHospitalId(Convert.ToInt32(dtData.Rows[0]["ZYGHID"].ToString().Trim()));
                string content = "";
                string result = "";
                string REPORTID = "";
                string dtReport = "select yjdjh0, jcsjnr,jczd00,jch000 from  yj_jcbg00_dzbl  where yjdjh0='" + SqlText(_YJDJH) + "'";
                DataTable dtR = OracleDataAccess.ExecuteDataSet(dtReport).Tables[0];
                if (dtR.Rows.Count > 0)
                {
                    content = dtR.Rows[0]["jcsjnr"].ToString();
                    result = dtR.Rows[0]["jczd00"].ToString();
                    REPORTID = dtR.Rows[0]["jch000"].ToString();
                }
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("<user><![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]></user>");
                sbXml.Append("<token><![CDATA[").Append(token).Append("]]></token>");
                sbXml.Append("<timestamp><![CDATA[").Append(GetTimeStamp()).Append("]]></timestamp>");
                sbXml.Append("<ip><![CDATA[").Append(thisIP).Append("]]></ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<visit_id><![CDATA[").Append("").Append("]]></visit_id>");
                sbXml.Append("<outpat_no><![CDATA[").Append("").Append("]]></outpat_no>");
                sbXml.Append("<visit_num><![CDATA[").Append("").Append("]]></visit_num>");
                sbXml.Append("<inhos_id><![CDATA[").Append(inpatient.InHospitalId).Append("]]></inhos_id>");
                sbXml.Append("<inhos_no><![CDATA[").Append(inpatient.InHospitalNumber).Append("]]></inhos_no>");
                sbXml.Append("<inhos_num><![CDATA[").Append(inpatient.InHospitalCount).Append("]]></inhos_num>");
                sbXml.Append("<pat_id><![CDATA[").Append(inpatient.Id).Append("]]></pat_id>");
                sbXml.Append("<pat_name><![CDATA[").Append(inpatient.Name).Append("]]></pat_name>");
                sbXml.Append("<examines>");
                sbXml.Append("<examine>");
                sbXml.Append("<report_id><![CDATA[").Append(REPORTID).Append("]]></report_id>");
                sbXml.Append("<request_id><![CDATA[").Append(_YJDJH).Append("]]></request_id>");
                sbXml.Append("<examine_code><![CDATA[").Append(dr["zlxmid"].ToString()).Append("]]></examine_code>");
                sbXml.Append("<examine_name><![CDATA[").Append(dr["zlxmjc"]).Append("]]></examine_name>");
                sbXml.Append("<method_code><![CDATA[").Append("").Append("]]></method_code>");
                sbXml.Append("<method_name><![CDATA[").Append("").Append("]]></method_name>");
                sbXml.Append("<body_part_code><![CDATA[").Append("").Append("]]></body_part_code>");
                sbXml.Append("<body_part_name><![CDATA[").Append(dr["BWMC00"].ToString()).Append("]]></body_part_name>");
                sbXml.Append("<reason><![CDATA[").Append("").Append("]]></reason>");
                sbXml.Append("<content><![CDATA[").Append(content).Append("]]></content>");
                sbXml.Append("<result><![CDATA[").Append(result).Append("]]></result>");
                string currentTime = (dr["KDRQ00"] + " 00:00:00").Insert(4, "-").Insert(7, "-");
                sbXml.Append("<create_time><![CDATA[").Append(currentTime).Append("]]></create_time>");
                sbXml.Append("</examine>");
                sbXml.Append("</examines>");
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                if (!_issqd)
                {
                    paras = new object[] { "EXAMINE_REPORT", sbXml.ToString().Trim() };
                }
                else
                {
                    paras = new object[] { "EXAMINE", sbXml.ToString().Trim() };
                }
                string message = ReflectionFunction("CDSS_UI.dll", " Ewell.CDSS.COM.ComClient", "CDSS_UI", paras);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", _issqd ? "EXAMINE" : "EXAMINE_REPORT", sbXml.ToString().Trim() + "\r\n" + message, sbXml.ToString().Trim());
            }
            catch (ServiceException se)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS_EXAMINEIS异常:") + se.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS检查分析异常:") + e.ToString());
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", _issqd ? "EXAMINE" : "EXAMINE_REPORT", e.ToString(), string.Empty);
            }
        }

        /// <summary>
        /// CDSS发送诊断分析
        /// </summary>
        /// <param name="inpatient"></param>
        /// <param name="ZDEntity"></param>
        public static void CdssDiagnosis(InpatientEntity inpatient, List<ZDXXEntity> ZDEntity)
        {
            if (!isHasQX("DIAGNOSIS"))
                return;
            StringBuilder sbXml = new StringBuilder();
            string SqlZDLB = @"select * from (
                                    select DM0000,MC0000 from XT_ZDLB00
                                    union all
                                    select DM0000,VALUE0 from XT_ZD0000 where ZDBM00='ZYZDLB')";
            DataTable dtZDLB = OracleDataAccess.ExecuteDataSet(SqlZDLB).Tables[0];
            try
            {
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("<user><![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]></user>");
                sbXml.Append("<token><![CDATA[").Append(token).Append("]]></token>");
                sbXml.Append("<timestamp><![CDATA[").Append(GetTimeStamp()).Append("]]></timestamp>");
                sbXml.Append("<ip><![CDATA[").Append(thisIP).Append("]]></ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<visit_id><![CDATA[").Append("").Append("]]></visit_id>");
                sbXml.Append("<outpat_no><![CDATA[").Append("").Append("]]></outpat_no>");
                sbXml.Append("<visit_num><![CDATA[").Append("").Append("]]></visit_num>");
                sbXml.Append("<inhos_id><![CDATA[").Append(inpatient.InHospitalId).Append("]]></inhos_id>");
                sbXml.Append("<inhos_no><![CDATA[").Append(inpatient.InHospitalNumber).Append("]]></inhos_no>");
                sbXml.Append("<inhos_num><![CDATA[").Append(inpatient.InHospitalCount).Append("]]></inhos_num>");
                sbXml.Append("<pat_id><![CDATA[").Append(inpatient.Id).Append("]]></pat_id>");
                sbXml.Append("<pat_name><![CDATA[").Append(inpatient.Name).Append("]]></pat_name>");
                sbXml.Append("<create_time><![CDATA[").Append(SystemUtil.BeginDate.Insert(4, "-").Insert(7, "-") + " " + SystemUtil.BeginTime).Append("]]></create_time>");
                sbXml.Append("<diagnoses>");
                string zdlbName = string.Empty;
                if (ZDEntity.Count > 0)
                {
                    foreach (ZDXXEntity items in ZDEntity)
                    {
                        zdlbName = "" + dtZDLB.Select("DM0000 = '" + items.ZDLB00 + "'")[0]["MC0000"];
                        sbXml.Append("<diagnosis>");
                        sbXml.Append("<diagnosis_code><![CDATA[").Append(items.ZDM000.ToString().Trim()).Append("]]></diagnosis_code>");
                        sbXml.Append("<diagnosis_name><![CDATA[").Append(items.ZDMC00.ToString().Trim()).Append("]]></diagnosis_name>");
                        sbXml.Append("<diagnosis_type><![CDATA[").Append(zdlbName).Append("]]></diagnosis_type>");
                        sbXml.Append("<diagnosis_remark><![CDATA[").Append(items.ZDBZ00).Append("]]></diagnosis_remark>");
                        sbXml.Append("<icd_code><![CDATA[").Append(items.ZDM000).Append("]]></icd_code>");
                        sbXml.Append("<icd_name><![CDATA[").Append(items.ZDMC00).Append("]]></icd_name>");
                        sbXml.Append("<busi_type><![CDATA[").Append("2").Append("]]></busi_type>");
                        sbXml.Append("</diagnosis>");
                    }
                }
                sbXml.Append("</diagnoses>");
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "DIAGNOSIS", sbXml.ToString(), string.Empty);
                string message = PostCDSS(sbXml.ToString(), "DIAGNOSIS");
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "DIAGNOSIS", message, string.Empty);
            }
            catch (ServiceException se)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS_DIAGNOSIS异常:") + se.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS诊断分析异常:") + e.ToString());
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "DIAGNOSIS", e.ToString(), string.Empty);
            }
        }
        /// <summary>
        /// 文书分析
        /// </summary>
        public static string CdssDocument(InpatientEntity inpatient, int WSID00, string WSLBMC)
        {
            if (!isHasQX("DOCUMENT"))
                return "";
            string message = string.Empty;
            MedicalRecordWritHandler medicalRecordWritHandler = new MedicalRecordWritHandler();
            Medical.Entity.Resident.MedicalRecordWritEntity medicalRecordWritEntity = new Medical.Entity.Resident.MedicalRecordWritEntity();
            medicalRecordWritEntity = medicalRecordWritHandler.GetMedicalRecordWritById(WSID00);
            string sql = @"select WSID00, ZYID00, BLXMBH, ZS0000, XBS000, JWS000, HYS000, YJS000, GRS000, GMS000, JZS000, TGJC00, TZ0000, ZKJC00, FZJC00 from zs_blwsmx where zyid00=" + inpatient.InHospitalId + " and wsid00=" + WSID00 + " "; ;
            DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            try
            {
                if (dt == null || dt.Rows.Count <= 0)
                {
                    return "";
                }
                StringBuilder sbXml = new StringBuilder();
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("<user><![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]></user>");
                sbXml.Append("<token><![CDATA[").Append(token).Append("]]></token>");
                sbXml.Append("<timestamp><![CDATA[").Append(GetTimeStamp()).Append("]]></timestamp>");
                sbXml.Append("<ip><![CDATA[").Append(thisIP).Append("]]></ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<visit_id><![CDATA[").Append("").Append("]]></visit_id>");
                sbXml.Append("<outpat_no><![CDATA[").Append("").Append("]]></outpat_no>");
                sbXml.Append("<visit_num><![CDATA[").Append("").Append("]]></visit_num>");
                sbXml.Append("<inhos_id><![CDATA[").Append(inpatient.InHospitalId).Append("]]></inhos_id>");
                sbXml.Append("<inhos_no><![CDATA[").Append(inpatient.InHospitalNumber).Append("]]></inhos_no>");
                sbXml.Append("<inhos_num><![CDATA[").Append(inpatient.InHospitalCount).Append("]]></inhos_num>");
                sbXml.Append("<pat_id><![CDATA[").Append(inpatient.Id).Append("]]></pat_id>");
                sbXml.Append("<pat_name><![CDATA[").Append(inpatient.Name).Append("]]></pat_name>");
                sbXml.Append("<gender><![CDATA[").Append("F").Append("]]></gender>");
                sbXml.Append("<document>");
                if (medicalRecordWritEntity != null)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string tz = string.Empty;
                        if (!string.IsNullOrEmpty(dt.Rows[0]["TZ0000"].ToString()) && dt.Rows[0]["TZ0000"].ToString().Length > 1)
                        {
                            tz = dt.Rows[0]["TZ0000"].ToString();
                        }
                        sbXml.Append("<doc_type>").Append(WSLBMC).Append("</doc_type>");
                        sbXml.Append("<paragraph>");
                        sbXml.Append("<title>").Append("主诉").Append("</title>");
                        sbXml.Append("<content>").Append(dt.Rows[0]["ZS0000"].ToString()).Append("</content>");
                        sbXml.Append("</paragraph>");
                        sbXml.Append("<paragraph>");
                        sbXml.Append("<title>").Append("现病史").Append("</title>");
                        sbXml.Append("<content>").Append(dt.Rows[0]["XBS000"].ToString()).Append("</content>");
                        sbXml.Append("</paragraph>");
                        sbXml.Append("<paragraph>");
                        sbXml.Append("<title>").Append("既往史").Append("</title>");
                        sbXml.Append("<content>").Append(dt.Rows[0]["JWS000"].ToString()).Append("</content>");
                        sbXml.Append("</paragraph>");
                        sbXml.Append("<paragraph>");
                        sbXml.Append("<title>").Append("个人史").Append("</title>");
                        sbXml.Append("<content>").Append(dt.Rows[0]["GRS000"].ToString()).Append("</content>");
                        sbXml.Append("</paragraph>");
                        sbXml.Append("<paragraph>");
                        sbXml.Append("<title>").Append("家族史").Append("</title>");
                        sbXml.Append("<content>").Append(dt.Rows[0]["JZS000"].ToString()).Append("</content>");
                        sbXml.Append("</paragraph>");
                        sbXml.Append("<paragraph>");
                        sbXml.Append("<title>").Append("查体").Append("</title>");
                        sbXml.Append("<content>").Append(dt.Rows[0]["TGJC00"].ToString()).Append("</content>");
                        sbXml.Append("</paragraph>");
                        sbXml.Append("<paragraph>");
                        sbXml.Append("<title>").Append("体征").Append("</title>");
                        sbXml.Append("<content>").Append(tz).Append("</content>");
                        sbXml.Append("</paragraph>");
                    }
                }
                sbXml.Append("</document>");
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                paras = new object[] { "DOCUMENT", sbXml.ToString().Trim() };
                message = ReflectionFunction("CDSS_UI.dll", " Ewell.CDSS.COM.ComClient", "CDSS_UI", paras);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "DOCUMENT", message, sbXml.ToString().Trim());
            }
            catch (ServiceException se)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS文书分析异常:") + se.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Info(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss CDSS文书分析异常:") + e.ToString());
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "DOCUMENT", e.ToString(), string.Empty);

            }
            return message;
        }

        /// <summary>
        /// 获取患者过敏记录
        /// </summary>
        /// <param name="brid00">病人id</param>
        /// <returns></returns>
        public DataTable GetBRGMJL(string brid00)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = OracleDataAccess.ExecuteDataSet("select *from YJ_BRGMJL where brid00='" + SqlText(brid00) + "'").Tables[0];
            }
            catch (Exception e)
            {
            }
            return dt;
        }
        /// <summary>
        /// 根据医嘱id获取医嘱详细信息
        /// </summary>
        /// <param name="yzmxid">医嘱id</param>
        /// <returns></returns>
        public DataTable GetYz(string yzmxid)
        {
            DataTable dt = new DataTable();
            try
            {
                dt = OracleDataAccess.ExecuteDataSet("select * from PAT_ADVICE_INFO where seq_no='" + SqlText(yzmxid) + "'").Tables[0];
            }
            catch (Exception e)
            {
            }
            return dt;
        }
        /// <summary>
        /// 获取文书的数据
        /// </summary>
        /// <param name="NodeName">节点名称，Reserve2属性必须含该值，才能取到对应的值</param>
        /// <param name="wsid00">文书id</param>
        /// <returns></returns>
        public string GetWritStrByNodeName(string NodeName, int wsid00)
        {
            string str = string.Empty;
            string reser2 = "\"" + NodeName + "\"";
            string xpath = "/DocObjContent/Region[@Reserve2=" + reser2 + "]/Content_Text";
            try
            {
                string sql = @" select  extractvalue(x.XMLNR0,'" + SqlText(xpath) + "') as NR0000  from zs_blws00 x where x.wsid00='" + wsid00 + "'"; ;
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    str = dt.Rows[0]["NR0000"].ToString().Trim();
                }
            }
            catch (Exception e)
            {
                str = string.Empty;
            }
            return str;
        }

        /// <summary>
        /// 取配置的功能代码
        /// </summary>
        /// <returns></returns>
        public static DataTable CdssRightZD()
        {
            string sql = "select * from bm_tyzd00 where ZDMC00='CDSS-权限' and YXBZ00='1'   ";
            if (SystemUtil.GetSystemParameter("ZS_YHCDSSKS", "N") != "Y" && !SystemUtil.GetSystemParameter("ZS_YHCDSSKS", "N").Contains(";" + SystemUtil.CurrentDeptRight.DeptId.ToString() + ";") || SystemUtil.GetSystemParameter("ZS_YHCDSSKS", "N") == "N")
            {
                sql += " and  xsxh00=1";
            }
            DataTable dt = new DataTable();
            try
            {
                dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            }
            catch
            {


            }
            return dt;
        }

        /// <summary>
        /// 判断是否有权限功能
        /// </summary>
        /// <returns></returns>
        public static bool isHasQX(string funtCode)
        {
            string sql = "select * from bm_tyzd00 where ZDMC00='CDSS-权限' and YXBZ00='1'  and  MC0000='" + SqlText(funtCode) + "'";
            if (SystemUtil.GetSystemParameter("ZS_YHCDSSKS", "N") != "Y" && !SystemUtil.GetSystemParameter("ZS_YHCDSSKS", "N").Contains(";" + SystemUtil.CurrentDeptRight.DeptId.ToString() + ";") || SystemUtil.GetSystemParameter("ZS_YHCDSSKS", "N") == "N")
            {
                return false;
            }

            string path = Application.StartupPath + @"\CDSS_LIMIT.ini";
            if (OtherTool.ExistFile(path))
            {
                string value = OtherTool.ReadValueFromIniFile("CDSS_LIMIT", funtCode, path);
                if (value == "0")
                    return false;
            }
            return OracleDataAccess.ExecuteDataSet(sql).Tables[0].Rows.Count > 0;
        }
        /// <summary>
        /// 反射调用程序集调用获取方法
        /// </summary>
        /// <param name="FunctionAssemblyFileName"></param>
        /// <param name="AssemblyNameSpaceAndClass"></param>
        /// <param name="functionName"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        public static string ReflectionFunction(string FunctionAssemblyFileName, string AssemblyNameSpaceAndClass, string functionName, object[] para)
        {
            string fileName = Application.StartupPath + "\\" + FunctionAssemblyFileName;
            object obj;
            string result = string.Empty;

            try
            {
                if (File.Exists(fileName))
                {
                    Assembly assembly = Assembly.LoadFile(fileName);
                    Type type = assembly.GetType(AssemblyNameSpaceAndClass, true, true);
                    obj = Activator.CreateInstance(type);
                    MethodInfo mi = type.GetMethod(functionName);
                    result = mi.Invoke(obj, para).ToString().Trim();
                }
            }
            catch
            {

            }
            return result;
        }

        /// <summary>
        /// CDSS请求日志记录
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="objectD"></param>
        /// <param name="funcCode"></param>
        /// <param name="returnValue"></param>
        /// <param name="rquestMeaage"></param>
        public static void cdss_logs(string userid, string objectD, string funcCode, string returnValue, string rquestMeaage)
        {
            string sDate = SystemUtil.BeginDate;
            if (!Directory.Exists(dicPath))
            {
                Directory.CreateDirectory(dicPath);
            }
            else
            {
                string[] dics = Directory.GetFileSystemEntries(dicPath);
                for (int i = 0; i < dics.Length; i++)
                {
                    string dicName = dics[i];
                    string name = System.IO.Path.GetFileNameWithoutExtension(dicName);
                    //转成时间格式
                    DateTime d1 = DateTime.ParseExact(name, "yyyyMMdd", CultureInfo.CurrentCulture);
                    TimeSpan sp = DateTime.Now.Subtract(d1);

                    if (File.Exists(dicName) && sp.Days > 30)
                    {
                        File.Delete(dicName);
                    }
                }
            }
            //创建CdssLog
            string path = dicPath + "\\" + sDate + ".txt";
            if (!File.Exists(path))
            {
                File.Create(path).Close();
            }
            string curTime = DateTime.Now.ToString().Trim();
            string messaadd = "\r\n" + curTime + ",UserID:" + userid + ",Object:" + objectD + ",FuntionCode:" + funcCode + "\r\nRequest:" + rquestMeaage + "\r\nreturnValue:" + returnValue;
            using (StreamWriter sw = new StreamWriter(path, true))
            {
                sw.WriteLine("-----------------------------------------------------------------");
                sw.WriteLine(messaadd);
                sw.Flush();
                sw.Close();
            }
        }
        private static string getSLXX(InpatientEntity inpatient, string flag)
        {

            string sql = @"SELECT a.DM0000,trim(a.MC0000) MC0000 FROM BM_BRGMXX a,BM_YGBM00 b where a.BRID00=" + inpatient.Id + " and a.GHID00=" + inpatient.InHospitalId + " and a.SFYX00='Y' and a.CZY000=b.YGBH00 and a.JLFL00='4' and MZBZ00='1'";
            if (flag == "lactation_flag")
                sql += " and a.DM0000='002' ";

            else if (flag == "gestation_flag")
                sql += " and a.DM0000='001' ";
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
                return "1";
            return "";
        }

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 检查检验 重点关注项目提示、项目详细说明
        /// <summary>
        /// 根据yjdjh0重点关注项目提示
        /// </summary>
        /// <param name="yjdjh0"></param>
        /// <param name="type">1检查2手术3治疗4检验5检查;</param>
        /// <returns></returns>
        public string GetJCXW(string yjdjh0, int type)
        {
            if (!isHasQX("KEY_TIPS"))
                return "";

            StringBuilder sbXml = new StringBuilder();
            string resultJson = string.Empty;
            Root2 root = new Root2();
            try
            {

                DataTable dt = null;
                string sbSql = "select a.yjdjh0,a.zlxmid,a.zlxmjc,a.bwmc00,a.zyhghh,a.brid00,a.brxm00,a.zyghid from yj_yw0000 a where yjdjh0='" + SqlText(yjdjh0) + "'";
                dt = OracleDataAccess.ExecuteDataSet(sbSql).Tables[0];
                LogHelper.Info("CDSS发送[KEY_TIPS]：" + sbSql);
                if (dt.Rows.Count <= 0)
                {
                    return "";
                }
                DataRow dr = dt.Rows[0];
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("<user><![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]></user>");
                sbXml.Append("<token><![CDATA[").Append(token).Append("]]></token>");
                sbXml.Append("<timestamp><![CDATA[").Append("1500343663000").Append("]]></timestamp>");
                sbXml.Append("<ip><![CDATA[").Append(thisIP).Append("]]></ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<visit_id><![CDATA[").Append(getTrim(dr["zyghid"])).Append("]]></visit_id>");
                sbXml.Append("<outpat_no><![CDATA[").Append(getTrim(dr["BRID00"])).Append("]]></outpat_no>");
                sbXml.Append("<visit_num><![CDATA[").Append("").Append("]]></visit_num>");
                sbXml.Append("<inhos_id><![CDATA[").Append("").Append("]]></inhos_id>");
                sbXml.Append("<inhos_no><![CDATA[").Append("").Append("]]></inhos_no>");
                sbXml.Append("<inhos_num><![CDATA[").Append("").Append("]]></inhos_num>");
                sbXml.Append("<pat_id><![CDATA[").Append(getTrim(dr["BRID00"])).Append("]]></pat_id>");
                sbXml.Append("<pat_name><![CDATA[").Append(getTrim(dr["BRXM00"])).Append("]]></pat_name>");
                sbXml.Append("<app_code><![CDATA[").Append("HIS").Append("]]></app_code>");
                sbXml.Append("<key_tips_type>");
                sbXml.Append("<type>note</type>");
                sbXml.Append("<type>sample_collection</type>");
                sbXml.Append("<type>sample_type</type>");
                sbXml.Append("<type>clinical_significance</type>");
                sbXml.Append("<type>indication</type>");
                sbXml.Append("<type>function</type>");
                sbXml.Append("<type>description</type>");
                sbXml.Append("</key_tips_type>");
                sbXml.Append("<dictionary_type><![CDATA[").Append(getDictionary_type(type)).Append("]]></dictionary_type>");
                sbXml.Append("<dictionary_code><![CDATA[").Append(getTrim(dr["zlxmid"])).Append("]]></dictionary_code>");
                sbXml.Append("<dictionary_name><![CDATA[").Append(getTrim(dr["zlxmjc"])).Append("]]></dictionary_name>");
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                LogHelper.Info("CDSS发送[KEY_TIPS]：" + sbXml.ToString().Trim());
                DateTime time = DateTime.Now;
                paras = new object[] { "KEY_TIPS", sbXml.ToString().Trim() };
                resultJson = ReflectionFunction("CDSS_UI.dll", " Ewell.CDSS.COM.ComClient", "CDSS_UI", paras);
                LogHelper.Info("CDSS返回[KEY_TIPS]，耗时：" + (DateTime.Now-time).TotalMilliseconds + "ms：" + resultJson);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "KEY_TIPS", resultJson, sbXml.ToString().Trim());
                root = Newtonsoft.Json.JsonConvert.DeserializeObject<Root2>(resultJson);
                if (root.success != "true")
                {
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(root.xmlInfo);
                    XmlNode header = xd.SelectSingleNode("cdss/header");
                }
            }
            catch (ServiceException se)
            {
                LogHelper.Error("CDSS异常[KEY_TIPS]：" + se.ErrInfo);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "KEY_TIPS", se.ToString(), string.Empty);
            }
            catch (Exception e)
            {
               LogHelper.Error("CDSS异常[KEY_TIPS]：" + e.ToString());
               cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "KEY_TIPS", e.ToString(), string.Empty);
            }
            return root.resultMap.keymsg;


        }


        public static void GetXWWX(string yjdjh0, int type)
        {

            if (!isHasQX("INSTRUCTION"))
                return;
            StringBuilder sbXml = new StringBuilder();
            string resultJson = string.Empty;
            Root root = new Root();
            try
            {
                if (string.IsNullOrEmpty(token))
                {
                    return;
                }
                string sbSql = "select a.yjdjh0,a.zlxmid,a.zlxmjc,a.bwmc00,a.zyhghh,a.brid00,a.brxm00 from yj_yw0000 a where yjdjh0='" + SqlText(yjdjh0) + "'";
                DataTable dt = OracleDataAccess.ExecuteDataSet(sbSql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    zlxmid = dr["zlxmid"].ToString();
                    zlxmjc = dr["zlxmjc"].ToString();
                }
                sbXml.Append("<cdss>");
                sbXml.Append("<header>");
                sbXml.Append("<appkey><![CDATA[").Append("HIS").Append("]]></appkey>");
                sbXml.Append("<user><![CDATA[").Append(SystemUtil.LoginUser.CardNumber).Append("]]></user>");
                sbXml.Append("<token><![CDATA[").Append(token).Append("]]></token>");
                sbXml.Append("<timestamp><![CDATA[").Append("1500343663000").Append("]]></timestamp>");
                sbXml.Append("<ip><![CDATA[").Append(thisIP).Append("]]></ip>");
                sbXml.Append("</header>");
                sbXml.Append("<body>");
                sbXml.Append("<dictionary_type><![CDATA[").Append(getDictionary_type(type)).Append("]]></dictionary_type>");
                sbXml.Append("<his_dictionary_id><![CDATA[").Append(zlxmid).Append("]]></his_dictionary_id>");
                sbXml.Append("<search_content><![CDATA[").Append(zlxmjc).Append("]]></search_content>");
                sbXml.Append("</body>");
                sbXml.Append("</cdss>");
                LogHelper.Info("CDSS发送[INSTRUCTION]：" + sbXml.ToString().Trim());
                DateTime time = DateTime.Now;
                paras = new object[] { "INSTRUCTION", sbXml.ToString().Trim() };
                resultJson = ReflectionFunction("CDSS_UI.dll", " Ewell.CDSS.COM.ComClient", "CDSS_UI", paras);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "INSTRUCTION", resultJson, string.Empty);
                root = Newtonsoft.Json.JsonConvert.DeserializeObject<Root>(resultJson);
                if (root.success != "true")
                {
                    LogHelper.Info("CDSS返回[INSTRUCTION]错误信息" + root.messageInfo);
                    cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "INSTRUCTION", root.messageInfo, string.Empty);
                }
                string url = root.resultMap.url;
                if (!string.IsNullOrEmpty(url))
                {
                    string result = OtherTool.GetBrowserPath();
                    if (!string.IsNullOrEmpty(result) && File.Exists(result))
                    {
                        System.Diagnostics.Process.Start(result, url);
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                }
            }
            catch (ServiceException cdsse)
            {
                LogHelper.Error("CDSS异常[INSTRUCTION]：" + cdsse.ErrInfo);
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "INSTRUCTION", cdsse.ToString(), string.Empty);
            }
            catch (Exception e)
            {
                LogHelper.Error("CDSS异常[INSTRUCTION]：" + e.ToString());
                cdss_logs(SystemUtil.LoginUser.CardNumber, "CDSS_UI.dll", "INSTRUCTION", e.ToString(), string.Empty);
            }
        }

        public static string getDictionary_type(int type)
        {
            string dictionary_type = string.Empty;
            switch (type)
            {
                case 1:
                    return dictionary_type = "EXAMINE";
                case 2:
                    return dictionary_type = "OPERATION";
                case 3:
                    return dictionary_type = "TREATMENT";
                case 4:
                    return dictionary_type = "ASSAY";
                case 5:
                    return dictionary_type = "EXAMINE";
                default:
                    return dictionary_type;
            }
        }

        public static string getTrim(object value)
        {
            return Convert.ToString(value).Trim();
        }

        #endregion

        public static string GetXMNR00(string xmlnr)
        {
            StringBuilder sbContent = new StringBuilder();
            try
            {

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xmlnr);
                XmlNode xn = xmldoc.SelectSingleNode("/DocObjContent");
                foreach (XmlNode item in xn)
                {
                    if (item.SelectSingleNode("Content_Text") != null)
                    {
                        XmlNode node = item.SelectSingleNode("Content_Text");
                        foreach (XmlNode node2 in node)
                        {
                            string cntStr = Regex.Replace(node2.InnerText, @"(?<=')(.*?)'(?=.*')", "$1");
                            if (!sbContent.ToString().Contains(cntStr))
                                sbContent.Append(cntStr + " ");
                        }
                    }
                }
                return sbContent.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static void Cdssfunction(string funcCode)
        {
        }
        private static string CDSSReturnMessage(string xmlresult)
        {
            string message = "";
            if (!string.IsNullOrEmpty(xmlresult))
            {
                Newtonsoft.Json.Linq.JToken jtoken = null;
                var jObject = Newtonsoft.Json.Linq.JObject.Parse(xmlresult);
                if (jObject.Count <= 0)
                {
                    return "";

                }
                jObject.TryGetValue("xmlInfo", out jtoken);
                if (jtoken == null)
                {

                    return "";
                }
                string xmlInfo = jtoken.Value<string>();
                XmlDocument tip = new XmlDocument();
                tip.LoadXml(xmlInfo);
                XmlNode xnode = tip.SelectSingleNode("cdss/body/tips_level");
                string tipsLevel = xnode.InnerText;
                if (tipsLevel == "3")
                {
                    jObject.TryGetValue("tipsJson", out jtoken);
                    if (jtoken == null)
                    {
                        return "";
                    }
                    Newtonsoft.Json.Linq.JToken tipsJson = jtoken["securityTipsList"];
                    List<FinalTipsMsg> tipsmsgList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<FinalTipsMsg>>(tipsJson + "");
                    foreach (FinalTipsMsg item in tipsmsgList)
                    {
                        if (item.tipsLevel == "3")
                            message += item.finalTipsMsg + "\r\n";

                    }
                }
            }
            return message;
        }
        /// <summary>
        /// 获取timeStamp
        /// </summary>
        /// <returns></returns>
        private static string GetTimeStamp()
        {
            string tampStr = SystemUtil.BeginDate.Insert(4, "-").Insert(7, "-") + " " + SystemUtil.BeginTime;
            DateTime dt = Convert.ToDateTime(tampStr);
            tampStr = dt.ToString("yyyy-MM-dd HH:mm:ss");
            return DoctorHandler.ConvertDateTimeTo13Int(dt).ToString();
        }

        /// <summary>
        /// HIS发送CDSS获取参数
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="funcode"></param>
        /// <returns></returns>
        public static string PostCDSS(string xml, string funcode)
        {
            string result = string.Empty;
            LogHelper.Info(xml);
            try
            {
                if (string.IsNullOrEmpty(XMURL))
                {
                    string sql = "select BH0000,MC0000 from BM_TYZD00 where ZDMC00= '医惠CDSS请求地址配置' and YXBZ00 = '1'";
                    if (!string.IsNullOrEmpty(SystemUtil.HospitalInfo.Id))
                    {
                        sql += " and nvl(BH0001,'" + SqlText(SystemUtil.HospitalInfo.Id) + "')='" + SqlText(SystemUtil.HospitalInfo.Id) + "'";
                    }
                    else
                    {
                        sql += " and nvl(BH0001,' ')=' '";
                    }
                    DataTable XMdt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                    XMURL = Convert.ToString(XMdt.Rows[0]["MC0000"]);
                    if (string.IsNullOrEmpty(XMURL) || !XMURL.ToLower().Contains("http"))
                    {
                        throw new Exception("请维护通用字典CDSS请求地址！");
                    }
                }
                string url = string.Format("{1}?funcCode={0}&bcType=BS&filterFlag=false", funcode, XMURL);
                LogHelper.Info(url);
                WebRequest wReq = WebRequest.Create(url);
                wReq.Method = "POST";
                wReq.ContentType = "text/plain";
                byte[] bs = Encoding.UTF8.GetBytes(xml);
                wReq.ContentLength = bs.Length;
                wReq.Timeout = 99999999;
                using (Stream stream = wReq.GetRequestStream())
                {
                    stream.Write(bs, 0, bs.Length);
                }
                using (WebResponse wResp = wReq.GetResponse())
                {
                    if (wResp != null)
                    {
                        using (Stream stream2 = wResp.GetResponseStream())
                        {
                            StreamReader sr = new StreamReader(stream2, System.Text.Encoding.UTF8);
                            result = sr.ReadToEnd();
                        }
                    }
                }
                LogHelper.Info(result);
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
                throw new Exception(ex.ToString());
            }
            finally
            {
            }
        }
    }
}
