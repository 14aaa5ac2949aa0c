/*
 * Queries a drug's stock, stock id and price from an external XML web service, but only when the
 * system parameter ZS_SFKQGXZYF is "Y". GetGxzyOpen reads that switch on every call. On its first
 * enabled call, it loads the service URL, method name, credentials and gxYfbmbh from the
 * dictionary table into static fields. GetGxzykc calls it first, maps the drug's YPNM00 to a
 * YPBM00-based id, sends the request through EsbService and parses the reply.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using ESBModule;
using Medical.Common.Util;
using Medical.Common.Data;


namespace Medical.Common
{
    public class GxzyfHandler
    {
        /// <summary>
        /// 共享中药房
        /// </summary>
        public static string gxYfbmbh = "";
        private static string webservice_url = "";//中药房URL地址
        private static string webservice_kcjkmc = "";//中药房库存接口名称
        /// <summary>
        /// Stays "N" until settings load successfully; after that the dictionary query is skipped,
        /// so table edits apply only after the process restarts.
        /// </summary>
        private static string open = "N";
        private static string userid = "";
        private static string password = "";
        public static bool GetGxzyOpen()
        {
            try
            {
                // "N" is passed as the fallback, so any value other than "Y" disables the feature.
                string bol = SystemUtil.GetSystemParameter("ZS_SFKQGXZYF", "N");
                if (bol == "Y")
                {
                    if (open == "N")
                    {
                        string webserSql = "select BH0000,MC0000 from BM_TYZD00 where ZDMC00= '共享中药房接口' and YXBZ00 = '1'";
                        if (!string.IsNullOrEmpty(SystemUtil.HospitalInfo.Id))
                        {
                            string hospitalId = SystemUtil.HospitalInfo.Id.Replace("'", "''");
                            // Matches rows whose BH0001 is null or equals this hospital's id;
                            // quotes are doubled, so O'K becomes O''K.
                            webserSql += " and nvl(BH0001,'" + hospitalId + "')='" + hospitalId + "'";
                        }
                        else
                        {
                            // Without a hospital id, only rows whose BH0001 is null or a single
                            // space match.
                            webserSql += " and nvl(BH0001,' ')=' '";
                        }
                        DataTable dt = OracleDataAccess.ExecuteDataSet(webserSql).Tables[0];
                        // Each row's BH0000 key picks which static field its MC0000 fills; unknown
                        // keys are ignored, and for duplicate keys the last row wins.
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (string.Concat(dr["BH0000"]) == "webservice_url")
                            {
                                webservice_url = string.Concat(dr["MC0000"]);
                            }
                            else if (string.Concat(dr["BH0000"]) == "userid")
                            {
                                userid = string.Concat(dr["MC0000"]);
                            }
                            else if (string.Concat(dr["BH0000"]) == "password")
                            {
                                password = string.Concat(dr["MC0000"]);
                            }
                            else if (string.Concat(dr["BH0000"]) == "webservice_kcjkmc")
                            {
                                webservice_kcjkmc = string.Concat(dr["MC0000"]);
                            }
                            else if (string.Concat(dr["BH0000"]) == "yfbmbh")
                            {
                                gxYfbmbh = string.Concat(dr["MC0000"]);
                            }
                        }
                        // Only the URL is required; throwing here leaves open at "N", so the next
                        // call queries the table again.
                        if (string.IsNullOrEmpty(webservice_url))
                            throw new Exception("请维护共享中药房请求配置");
                        open = "Y";
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The rethrown message is the original exception's full text, including its stack
                // trace.
                throw new Exception(e.ToString());
            }
        }

        public static double GetGxzykc(string ypnm00, ref string gxykid, ref double gxyfdj)
        {
            // When the switch is off, no request is sent and 0 is returned.
            if (!GetGxzyOpen())
                return 0;
            double d = 0;
          

            // A null ypnm00 is treated as an empty string.
            string sql = "select YPBM00 from BM_YD0000 where YPNM00 = '" + (ypnm00 ?? "").Replace("'", "''") + "'";
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            string ypid = "";
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is used, and every "ZYY" is removed, so ZYY0123 becomes 0123;
                // with no row, ypid stays empty and the request is still sent.
                ypid = string.Concat(dt.Rows[0]["YPBM00"]).Replace("ZYY", "");
            }


            StringBuilder sbPars = new StringBuilder();
            sbPars.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sbPars.Append("<body>");
            sbPars.Append("<head>");
            // The head carries the loaded credentials and a fixed trans_no; the request carries
            // only ypid.
            sbPars.Append("<userid>").Append(userid).Append("</userid>");
            sbPars.Append("<password>").Append(password).Append("</password>");
            sbPars.Append("<trans_no>v_tcm_drug_storage</trans_no>");
            sbPars.Append("</head>");
            sbPars.Append("<request>");
            sbPars.Append("<ypid>").Append(ypid).Append("</ypid>");
            sbPars.Append("</request>");
            sbPars.Append("</body>");



            LogHelper.Info("共享中药房接口_查询库存开始");
            LogHelper.Info("共享中药房Url:" + webservice_url);
            // Masking works only on the exact password element text, so the password never reaches
            // the log.
            LogHelper.Info("共享中药房Data:" + sbPars.ToString().Replace("<password>" + password + "</password>", "<password>***</password>"));
            object[] args = { sbPars.ToString() };
            // The method named by webservice_kcjkmc is invoked through the "?wsdl" address with
            // the XML text as its one argument.
            string retStr = (string)EsbService.InvokeWebService((webservice_url + "?wsdl"), webservice_kcjkmc, args);
            LogHelper.Info("共享中药房接口返回信息：" + retStr);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(retStr);
            LogHelper.Info("共享中药房接口_查询库存结束");
            // The reply must contain body/response/ret_code; d stays 0 and both ref values stay
            // unchanged unless ret_code is "0" and a drugs node exists.
            XmlNode respNode = doc.SelectSingleNode("body/response");
            
            string ret_code = respNode.SelectSingleNode("ret_code").InnerText;
            if (ret_code == "0")
            {
                XmlNode drugsNode = respNode.SelectSingleNode("drugs");
                if (drugsNode != null)
                {
                    d = Convert.ToDouble(drugsNode.SelectSingleNode("storage").InnerText);
                    gxykid = drugsNode.SelectSingleNode("storage_id").InnerText;
                    gxyfdj = Convert.ToDouble(drugsNode.SelectSingleNode("price").InnerText);
                }
            }
            return d;
        }
    }
}
