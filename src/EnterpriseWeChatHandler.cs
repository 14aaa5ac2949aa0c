/*
 * Builds pipe-delimited HL7-style messages (version 2.7) and posts them to the integration
 * platform whose address comes from system parameter ZS_JCPTURL. The three alerts are
 * critical-value confirmations, consultation requests and antibacterial authorisation reviews.
 * Each public method first looks up its record in Oracle, with the ID quoted through EscapeSql. It
 * returns without sending when no row comes back, then fills the MSH, PID, PV1, PRB, ORC and OBR
 * segments from the row data. All three send through Examine_Critical_Confirm. Consultations can
 * send one message per matching row, and the private ToDataTable helper rebuilds a table from
 * filtered rows.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using Medical.Common.Data;

namespace Medical.Common
{
    public class EnterpriseWeChatHandler
    {
        /// <summary>
        /// 危机值确认推送信息
        /// </summary>
        /// <param name="id0000">危机值通知单ID</param>
        public void SendmessageQYWX_WJZ(string id0000)
        {
            // Set from the XMLX00 column. "1" marks an examination (检查) and "0" marks a lab test
            // (检验); this value picks the control-ID prefix in the MSH header.
            string txlx00 = string.Empty;
            StringBuilder sqlMsg = new StringBuilder();
            string sql = @"select a.*,
                                       B.BRID00,
                                       B.BRXM00,
                                       B.ZLXMID,B.ZLXMJC,B.CH0000,B.KDKSBH,
                                       (select zwxm00 from bm_ygbm00 where ygbh00=a.Zdclr0) zdclrm, 
                                       (select zwxm00 from bm_ygbm00 where ygbh00=a.anjsr0) jsrxm0 
                                 from JY_WJZTX0 A, YJ_YW0000 B
                                 where A.YJDJH0 = B.YJDJH0
                                   and A.MZZYBZ = '1' and A.ID0000='" + EscapeSql(id0000) + "'";
            DataTable dt = new DataTable();
            // Only the first row of the result is read below.
            dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                txlx00 = dt.Rows[0]["XMLX00"].ToString();
                // An empty or NULL XMLX00 means no message is built or sent.
                if (!string.IsNullOrEmpty(txlx00))
                {
                    //检查
                    if (txlx00 == "1")
                    {
                        // The MSH header gives EMR as the sender and WLPT as the receiver, then a
                        // timestamp with milliseconds, message type PPR^PC1, processing ID P and
                        // version 2.7.
                        sqlMsg.Append("MSH|^~\\&|EMR||WLPT||");
                        sqlMsg.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                        sqlMsg.Append("|N|PPR^PC1^PPR_PC1");
                        // The control ID reads DateTime.Now again, this time without the dot. It
                        // can therefore differ by a millisecond from the header time written just
                        // above.
                        sqlMsg.Append("|Examine_Critical_Send_WLPT-" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        sqlMsg.Append("|P|2.7\n");
                    } //检验
                    else if (txlx00 == "0")
                    {
                        sqlMsg.Append("MSH|^~\\&|EMR||WLPT||");
                        sqlMsg.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                        sqlMsg.Append("|N|PPR^PC1^PPR_PC1");
                        sqlMsg.Append("|Test_Critical_Send_WLPT-" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        sqlMsg.Append("|P|2.7\n");
                    }
                    sqlMsg.Append("PID|||" + dt.Rows[0]["BRID00"].ToString() + "^^||" + dt.Rows[0]["BRXM00"].ToString() + "\n");
                    // ZYGHID is not listed among the explicit columns, so it must arrive through
                    // a.* from JY_WJZTX0. BJRQ00, ZY0000, XMLX00, ZDCLR0 and ANJSR0 used below
                    // come the same way.
                    sqlMsg.Append("PV1||^" + dt.Rows[0]["ZYGHID"].ToString() + "^|^^" + dt.Rows[0]["CH0000"].ToString() + "^^" + dt.Rows[0]["KDKSBH"] + "^\n");
                    sqlMsg.Append("PRB|AD|" + dt.Rows[0]["BJRQ00"].ToString() + "|" + dt.Rows[0]["ID0000"].ToString() + "||\n");
                    sqlMsg.Append("ORC|NW||\n");
                    sqlMsg.Append("OBR||||" + dt.Rows[0]["ZLXMID"].ToString() + "^" + dt.Rows[0]["ZLXMJC"].ToString() + "^^^||||||||^^^" + dt.Rows[0]["ZY0000"] + "^^^^^");
                    // The names come from the zdclrm and jsrxm0 subqueries. Oracle returns
                    // unquoted aliases in upper case, which is why they are read as ZDCLRM and
                    // JSRXM0.
                    sqlMsg.Append("2^" + dt.Rows[0]["ZDCLR0"] + "^" + dt.Rows[0]["ZDCLRM"] + "^^" + dt.Rows[0]["ANJSR0"] + "^" + dt.Rows[0]["JSRXM0"]);
                    // The message is logged only after the send returns, so a send that throws
                    // leaves no log entry.
                    ESBModule.EsbService.Examine_Critical_Confirm(Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_JCPTURL"), sqlMsg.ToString());
                    LogHelper.Info("危急值确认通用接口平台调用参数：");
                    LogHelper.Info(sqlMsg.ToString());
                }
            }
        }

        /// <summary>
        /// 会诊申请推送信息
        /// </summary>
        /// <param name="hzid00">会诊通知的ID</param>
        /// <param name="syygbh">授权医生的工号</param>
        /// <param name="type">表处方</param>
        public void SendmessageQYWX_HZ(string hzid00, string syygbh, string type)
        {
            // The (+) outer join keeps a consultation that has no rows in zs_hzsymx. In that case
            // xbid00 falls back to the main ID and syygbh becomes '-1'.
            string strSql = @"select  a.zyid00,
                                        a.brid00,
                                       (select xm0000 from zy_brxxb0 where zyid00=a.zyid00) brxm00,
                                       (select dqbq00 from zy_brxxb0 where zyid00=a.zyid00) dqbq00,
                                       (select dqks00 from zy_brxxb0 where zyid00=a.zyid00) dqks00,
                                       a.id0000 zbid00,
                                       nvl(b.id0000,a.id0000) xbid00,
                                       a.sqys00 sqysid,
                                       (select zwxm00 from bm_ygbm00 where ygbh00=a.sqys00) sqysxm,
                                       nvl(b.syygbh,'-1') syygbh,
                                       (select zwxm00 from bm_ygbm00 where ygbh00=b.syygbh) syygxm,
                                       a.hzlx00,
                                       a.hzlxmc,
                                       b.syksbh      
                                from zs_hzsq00 a,zs_hzsymx b
                                where a.id0000=b.hzid00(+)";

            strSql = strSql + " and a.id0000='" + EscapeSql(hzid00) + "'";
            DataTable dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                // Filtering applies only when the consultation type is not "3" and the call type
                // is "4" or "6". Then only the rows for the given doctor (syygbh) are kept. In
                // every other case, every joined row gets its own message.
                if (dt.Rows[0]["HZLX00"].ToString() != "3")
                {
                    if (type == "4" || type == "6")
                    {
                        DataRow[] drNewArr = dt.Select("SYYGBH='" + EscapeSql(syygbh) + "'");
                        // ToDataTable returns null when no row matches, and the check below then
                        // ends the call without sending.
                        dt = ToDataTable(drNewArr);
                    }
                }
                if (dt == null) return;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A fresh builder and header are made for each row, so every message gets its
                    // own control ID.
                    StringBuilder sqlMsg = new StringBuilder();
                    sqlMsg.Append("MSH|^~\\&|EMR||WLPT||");
                    sqlMsg.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                    sqlMsg.Append("|N|PPR^PC1^PPR_PC1");
                    sqlMsg.Append("|Test_Consulation_Send-" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                    sqlMsg.Append("|P|2.7\n");
                    sqlMsg.Append("PID|||" + dt.Rows[i]["BRID00"].ToString() + "||" + dt.Rows[i]["BRXM00"].ToString() + "\n");
                    sqlMsg.Append("PV1||^" + dt.Rows[i]["ZYID00"].ToString() + "^|^^^" + dt.Rows[i]["DQBQ00"].ToString() + "^" + dt.Rows[i]["DQKS00"].ToString() + "^\n");
                    sqlMsg.Append("PRB|||" + dt.Rows[i]["ZBID00"].ToString() + "|" + dt.Rows[i]["XBID00"].ToString() + "|\n");
                    sqlMsg.Append("ORC|NW|||||||||\n");
                    // OBR carries the caller's type code, then the requesting doctor's number and
                    // name, then the authorised doctor's number and name.
                    sqlMsg.Append("OBR||||^||||||||^^^^^^^^" + type + "^" + dt.Rows[i]["SQYSID"] + "^" + dt.Rows[i]["SQYSXM"] + "^^" + dt.Rows[i]["SYYGBH"] + "^" + dt.Rows[i]["SYYGXM"] + "\n");
                    sqlMsg.Append("OBX|||" + dt.Rows[i]["HZLX00"].ToString() + "^" + dt.Rows[i]["HZLXMC"] + "");
                    ESBModule.EsbService.Examine_Critical_Confirm(Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_JCPTURL"), sqlMsg.ToString());
                    LogHelper.Info("会诊通用接口平台调用参数：");
                    LogHelper.Info(sqlMsg.ToString());
                }
            }
        }

        /// <summary>
        /// 审查抗菌药物医生授权推送信息
        /// </summary>
        /// <param name="id0000">抗菌药物医生授权唯一标识</param>
        /// <param name="type">表处方</param>
        public void SendmessageQYWX_KJYY(string id0000, string type)
        {
            // This is an inner join with zy_brxxb0. An authorisation without a matching inpatient
            // record returns no row, so nothing is sent.
            string strSql = @"select a.zyid00,
                                       b.xm0000,
                                       b.brid00,
                                       b.dqbq00,
                                       b.dqks00,
                                       a.id0000,
                                       a.sqys00,
                                       (select zwxm00 from bm_ygbm00 where ygbh00=a.sqys00) sqysxm,
                                       a.spys00,
                                       (select zwxm00 from bm_ygbm00 where ygbh00=a.spys00) spysxm
                                from zs_tskjyw a,zy_brxxb0 b
                                where a.zyid00=b.zyid00 and a.id0000='" + EscapeSql(id0000) + "'";
            DataTable dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                StringBuilder sqlMsg = new StringBuilder();
                sqlMsg.Append("MSH|^~\\&|EMR||WLPT||");
                sqlMsg.Append(System.DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                sqlMsg.Append("|N|PPR^PC1^PPR_PC1");
                sqlMsg.Append("|Test_Antibacterial_Send-" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                sqlMsg.Append("|P|2.7\n");
                sqlMsg.Append("PID|||" + dt.Rows[0]["BRID00"].ToString() + "||" + dt.Rows[0]["XM0000"].ToString() + "\n");
                sqlMsg.Append("PV1||^" + dt.Rows[0]["ZYID00"].ToString() + "^|^^^" + dt.Rows[0]["DQBQ00"].ToString() + "^" + dt.Rows[0]["DQKS00"].ToString() + "^\n");
                sqlMsg.Append("PRB|||" + dt.Rows[0]["ID0000"].ToString() + "||\n");
                sqlMsg.Append("ORC|NW||||||||||\n");
                // OBR carries the type code, the requesting doctor (sqys00 and name) and the
                // approving doctor (spys00 and name). Unlike the other two methods, this one
                // writes nothing to the log.
                sqlMsg.Append("OBR||||^||||||||^^^^^^^^" + type + "^" + dt.Rows[0]["SQYS00"] + "^" + dt.Rows[0]["SQYSXM"] + "^^" + dt.Rows[0]["SPYS00"] + "^^" + dt.Rows[0]["SPYSXM"] + "^|||||||||||||\n");
                ESBModule.EsbService.Examine_Critical_Confirm(Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_JCPTURL"), sqlMsg.ToString());
            }
        }

        private DataTable ToDataTable(DataRow[] rows)
        {
            if (rows == null || rows.Length == 0) return null;
            // Clone copies only the columns and constraints. ImportRow then copies each row's
            // values into the new table.
            DataTable dataSource = rows[0].Table.Clone(); //复制DataRow的表结构
            foreach (DataRow row in rows)
                dataSource.ImportRow(row); //将DataRow导入datable
            return dataSource;
        }

        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside its SQL string literal. A null ID
            // becomes empty text.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
