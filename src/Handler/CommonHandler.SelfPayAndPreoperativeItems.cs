/*
 * Marks inpatient orders as self-pay or not self-pay, and extracts preoperative lab results, on
 * the WinForms side of CommonHandler. SetYzzftz takes each drug or exam/treatment order, looks up
 * its dispensing or exam records and fee-detail rows, and writes the flag to every related table
 * in one PL/SQL block per order. Rows whose fees are already settled are skipped and listed in a
 * single closing message. TableCopyAToB copies one column into two columns of another table.
 * GetCRBXX reads one of two lab-result sources, chosen by a system parameter, and builds a summary
 * string. Both writing and reading depend on system parameters, with "N" as the default.
 */
using System;
using System.Text;
using System.Data;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Windows.Forms;
using Medical.Entity.DoctorAdvice;
using System.Linq;

namespace Medical.Common.Handler
{
    public partial class CommonHandler
    {
        /// <summary>
        ///  医嘱自费发送通知 
        ///  zffsbz :自费发送标志状态， Y自费 N确认
        /// </summary>
        /// <param name="yzList"></param>
        public static void SetYzzftz(string zffsbz, VW_ZS_YZLL00Collection yzList)   // 医嘱自费发送标志 BQ_YPYZMX | BQ_YJYZ00|ZY_FYMX00    YF_YZYPSQ
        {
            /// 没有处方算了的情况下，自费操作
            try
            {
                // Only "Y" (self-pay) or "N" (cancel self-pay) is accepted; any other value shows
                // a warning and nothing is written.
                if (zffsbz != "Y" && zffsbz != "N")
                {
                    MessageBox.Show("自费发送标志状态不对！"); return;
                }
                // The whole operation is gated by this parameter; when it is not "Y", the method
                // returns silently without a message.
                if (SystemUtil.GetSystemParameter("ZS_SFKQYZFYZFTZ", "N") == "Y")
                {
                    // Collects one line per settled item across all orders; duplicates are
                    // suppressed, and the text decides the final message.
                    string ycfts = ""; //已产发提示信息
                    string strSql;
                    DataTable dtAdvice;
                    string t = " ";
                    StringBuilder updateSql;
                    #region 自备、自费标志   ZFFSBZ :Y是 N否
                    foreach (VW_ZS_YZLL00 item in yzList)
                    {
                        #region 药品
                        // LB0000 "0" takes the drug path and "1" takes the exam/treatment path;
                        // any other type is skipped by the continue below.
                        if (item.LB0000 == "0")   // 药品
                        {
                            // Left joins return a row for the order detail even when no dispensing
                            // request or fee detail exists, and the missing ids then read as empty
                            // strings and are skipped.
                            strSql = string.Format(@"select a.YZID00,b.YZMXID,b.YPMC00,c.YPQLPC,d.MXID00 ,nvl(d.JZDH00,0) JZDH00
                                            from BQ_YPYZ00 a
                                            left join BQ_YPYZMX b on a.YZID00=b.YZID00
                                            left join YF_YZYPSQ c on a.ZYID00=c.ZYID00 and b.YZID00=c.YZID00 and b.YZMXID=c.YZMXID
                                            left join ZY_FYMX00 d on c.ZYID00=d.zyid00 and c.YPQLPC=d.YJJZID
                                            where b.YZMXID= {0}", item.YZMXID);

                            dtAdvice =OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                            // One anonymous PL/SQL block is built per order; each statement ends
                            // in ';' so that statements can be appended as they are found.
                            updateSql = new StringBuilder("BEGIN");
                            updateSql.Append(t);
                            foreach (DataRow r in dtAdvice.Rows)
                            {
                                string yzId = string.Concat(r["YZID00"]);
                                string yzmxId = string.Concat(r["YZMXID"]);
                                string yxmc = string.Concat(r["YPMC00"]);
                                string ypqlpc = string.Concat(r["YPQLPC"]);
                                string mxId = string.Concat(r["MXID00"]);
                               // JZDH00 is nvl'd to 0 in the SQL, so an unsettled row converts to
                               // 0; a positive value marks the row as settled, and it is listed
                               // instead of updated.
                               decimal jzdh = Convert.ToDecimal(string.Concat(r["JZDH00"]));
                                if (jzdh <= 0)
                                {
                                    if (!string.IsNullOrEmpty(yzmxId))
                                    {
                                        strSql = string.Format(@"update BQ_YPYZMX set ZFFSBZ = '{0}' where YZMXID = {1};", zffsbz, yzmxId);
                                        // The joins can repeat an id across rows; for example, one
                                        // order detail with fee details 10 and 11 yields two rows,
                                        // but the block gets one BQ_YPYZMX update and two
                                        // ZY_FYMX00 updates, because the text check drops exact
                                        // repeats.
                                        if (!string.Concat(updateSql).Contains(strSql))
                                        {
                                            updateSql.Append(strSql);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(ypqlpc))
                                    {
                                        strSql = string.Format(@"update YF_YZYPSQ set ZFFSBZ = '{0}' where YPQLPC = {1};", zffsbz, ypqlpc);
                                        if (!string.Concat(updateSql).Contains(strSql))
                                        {
                                            updateSql.Append(strSql);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(mxId))
                                    {
                                        strSql = string.Format(@"update ZY_FYMX00 set ZFFSBZ = '{0}' where MXID00 = {1};", zffsbz, mxId);
                                        if (!string.Concat(updateSql).Contains(strSql))
                                        {
                                            updateSql.Append(strSql);
                                        }
                                    }
                                }
                                else
                                {
                                    // Drug entries show the drug name and the order id (YZID00) in
                                    // 【】.
                                    string  bh = yxmc + "【" + yzId + "】";
                                    if (!ycfts.Contains(bh)) ycfts += (bh + "\r\n");
                                }
                            }
                           
                            // The block runs only if at least one update was added, so a bare
                            // "BEGIN " is never sent; each order's block is a separate
                            // ExecuteNoneQuery call.
                            if (string.Concat(updateSql).Contains("update"))
                            {
                                updateSql.Append(t);
                                updateSql.Append("EXCEPTION WHEN OTHERS THEN");
                                updateSql.Append(t);
                                updateSql.Append(t);
                                updateSql.Append("RAISE_APPLICATION_ERROR(sqlerrm,sqlcode);");
                                updateSql.Append(t);
                                updateSql.Append("END;");
                                OracleDataAccess.ExecuteNoneQuery(updateSql.ToString());
                            }
                        }
                        #endregion
                        #region 检查、治疗
                        else if (item.LB0000 == "1")
                        {
                            // Exam records are matched by patient (ZYGHID) and order detail
                            // (YZCFID), and fee details by the exam slip number (DJID00 = YJDJH0).
                            strSql = string.Format(@"select a.YZMXID,b.YJDJH0,c.MXID00,nvl(c.JZDH00,0) JZDH00,a.ZLXMJC
                                        from BQ_YJYZ00 a
                                        left join YJ_YW0000 b on a.ZYID00=b.ZYGHID and a.YZMXID=b.YZCFID
                                        left join ZY_FYMX00 c on b.ZYGHID=c.ZYID00 and b.YJDJH0=c.DJID00
                                        where a.YZMXID={0} ", item.YZMXID);
                            DataTable dtYJ = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                            //查找计费的流水号

                            updateSql = new StringBuilder("BEGIN");
                            updateSql.Append(t);
                            foreach (DataRow drYJ in dtYJ.Rows)
                            {
                                string yzmxId = string.Concat(drYJ["YZMXID"]);
                                string xmmc = string.Concat(drYJ["ZLXMJC"]);
                                string yjdjh = string.Concat(drYJ["YJDJH0"]);
                                string mxid = string.Concat(drYJ["MXID00"]);
                                decimal jzdh = Convert.ToDecimal(string.Concat(drYJ["JZDH00"]));
                                if (jzdh <= 0)
                                {
                                  

                                    if (!string.IsNullOrEmpty(yzmxId))
                                    {
                                        strSql = string.Format(@"update BQ_YJYZ00 set ZFFSBZ = '{0}' where YZMXID = {1};", zffsbz, yzmxId);
                                        if (!string.Concat (updateSql).Contains(strSql))
                                        {
                                            updateSql.Append(strSql);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(yjdjh))
                                    {
                                        // YJ_YW0000 stores the flag as SFZF00 with "1"/"0" rather
                                        // than "Y"/"N", so "Y" becomes "1" and "N" becomes "0".
                                        strSql = string.Format(@"update YJ_YW0000 set SFZF00 = '{0}' where YJDJH0 = {1};", zffsbz == "Y" ? "1" : "0", yjdjh);

                                        if (!string.Concat (updateSql).Contains(strSql))
                                        {
                                            updateSql.Append(strSql);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(mxid))
                                    {
                                        strSql = string.Format(@"update ZY_FYMX00 set ZFFSBZ = '{0}' where MXID00 = {1};", zffsbz, mxid);

                                        if (!string.Concat (updateSql).Contains(strSql))
                                        {
                                            updateSql.Append(strSql);
                                        }
                                    }
                                }
                                else
                                {
                                     // Exam/treatment entries use the order detail id (YZMXID),
                                     // whereas drug entries use the order id.
                                     string  bh = xmmc + "【" + yzmxId + "】";
                                    if (!ycfts.Contains(bh)) ycfts += (bh + "\r\n");
                                }
                            }
                            
                            if (string.Concat (updateSql).Contains("update"))
                            {
                                updateSql.Append(t);
                                updateSql.Append("EXCEPTION WHEN OTHERS THEN");
                                updateSql.Append(t);
                                updateSql.Append(t);
                                updateSql.Append("RAISE_APPLICATION_ERROR(sqlerrm,sqlcode);");
                                updateSql.Append(t);
                                updateSql.Append("END;");
                                OracleDataAccess.ExecuteNoneQuery(updateSql.ToString());
                            }
                        }
                        #endregion
                        else
                        {
                            continue;
                        }
                    }

                    #endregion
                    // The success message appears whenever no settled rows were found, even if no
                    // update ran; when some rows were settled, the other orders have still been
                    // updated, but only the settled items are named.
                    if (string.IsNullOrEmpty(ycfts))
                    {
                        MessageBox.Show(zffsbz == "Y" ? "转入自费成功！" : "取消自费成功！", zffsbz == "Y" ? "转入自费" : "取消自费", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(ycfts + "已经算，无法转换费用！", zffsbz == "Y" ? "转入自费" : "取消自费");
                    }
                }
            }
            catch (Exception Error)
            {
                // Errors are shown and not rethrown; blocks already executed for earlier orders
                // are not undone by this method.
                MessageBox.Show(Error.ToString());
            }

        }

        /// <summary>
        /// 将表A的指定列复制到表B的两列中；
        /// IsSameFieldB为否时，第二列使用从9990起递增的临时编码。
        /// </summary>
        /// <param name="TableA"></param>
        public static void TableCopyAToB(DataTable TableA, ref DataTable TableB, string FieldA, string FieldB1, string FieldB2, bool IsSameFieldB)
        {
            try
            {
                // Does nothing if TableA is null or empty or TableB is null; TableB must already
                // contain FieldB1 and FieldB2.
                if (TableA != null && TableA.Rows.Count > 0 && TableB != null)
                {
                    // The counter is local, so every call restarts at 9990; for example, three
                    // rows get "9990", "9991" and "9992".
                    int iTempCode = 9990;
                    if (IsSameFieldB)
                    {
                        foreach (DataRow drA in TableA.Rows)
                        {
                            DataRow drB = TableB.NewRow();
                            drB[FieldB1] = drA[FieldA];
                            drB[FieldB2] = drA[FieldA];
                            TableB.Rows.Add(drB);
                        }
                    }
                    else
                    {
                        foreach (DataRow drA in TableA.Rows)
                        {
                            DataRow drB = TableB.NewRow();
                            drB[FieldB1] = drA[FieldA];
                            drB[FieldB2] = (iTempCode++).ToString();
                            TableB.Rows.Add(drB);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Rethrows the exception to the caller.
                throw error;
            }
        }

        #region 获取术前手术知情同意书中的术前八个项目
        /// <summary>
        /// 获取术前手术知情同意书中的术前八个项目
        /// </summary>
        /// <param name="inHospitalId">住院id</param>
        /// <returns></returns>
        public static string GetCRBXX(int inHospitalId)
        {
            try
            {
                // "Y" reads JY_JYJG00 and JY_BGXMZD, "T" reads the _DZBL result tables, and any
                // other value returns "".
                if (SystemUtil.GetSystemParameter("ZS_Observation", "N") == "Y")//观测数据
                {
                    // The item list comes from active ZS_ZDMX00 entries in group SSQCRBJYXMDZ; the
                    // left join gives '未做' when there is no result. Arrows ↑/↓ become 阳性, '待确定'
                    // becomes 待报, an empty flag becomes 正常, and '^' is removed.
                    string sql = string.Format(@"select  z.XMMC00||'('||replace( nvl(decode(dt.JGZCBZ,'↑','阳性','↓','阳性',dt.JGZCBZ),'未做'),'^','')||')' JG0000 
                          from  
                           ZS_ZDMX00 z
                          left join 
                          (select BGXMID,zwmc00,JGZCBZ from (select a.BGXMID,f.zwmc00,decode(a.jyjg00,'未做','未做','待确定','待报',decode(a.JGZCBZ,'','正常',a.JGZCBZ)) JGZCBZ 
          from JY_JYJG00 a ,JY_BGXMZD f where A.BGXMID = f.BGXMID and a.JYYWID in (
             select b.JYYWID from JY_YW0000 b 
                        join YJ_YW0000 c on c.YJDJH0 = b.YJDJH0 and c.ZYGHID ={0})
                        and a.BGXMID in (select to_char(z.DZXMBH) from ZS_ZDMX00 z where ZDBH00 = 'SSQCRBJYXMDZ')) dt1 
                        group by BGXMID,zwmc00,JGZCBZ) dt 
                        on to_char(z.DZXMBH)= dt.BGXMID 
                where z.ZDBH00 = 'SSQCRBJYXMDZ' and z.YXBZ00 = '1'", inHospitalId);
                    DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string pro = "";
                        foreach (DataRow row in dt.Rows)
                        {
                            // Grouping includes JGZCBZ, so an item with two different results
                            // gives two rows and appears twice; for example, the text could read
                            // "A(阳性)、A(正常)、B(未做)".
                            pro += row["JG0000"] + "、";
                        }
                        return pro.TrimEnd('、');
                    }
                }
                else if (SystemUtil.GetSystemParameter("ZS_Observation", "N") == "T")//生理表
                {
                    // Unlike the "Y" branch, an empty flag becomes 未做, '^' becomes 待报, and arrows
                    // are kept as they are.
                    string sql = string.Format(@"
                 select 
                        z.XMMC00||'('||replace( nvl(dt.JGZCBZ,'未做'),'^','')||')' JG0000 
                 from  
                        ZS_ZDMX00 z
                 left join 
                    (select BGXMID,BGXMMC,JGZCBZ from (select a.BGXMID,a.BGXMMC,decode(a.BGJYJG,'未做','未做','待确定','待报',decode(a.JGZCBZ,'^','待报','','未做',a.JGZCBZ)) JGZCBZ from JY_JYJG00_DZBL a where a.JYYWID in (
                        select b.JYYWID from JY_YW0000_DZBL b 
                        join YJ_YW0000 c on c.YJDJH0 = b.YJDJH0 and c.ZYGHID = {0}) 
                        and a.BGXMID in (select to_char(z.DZXMBH) from ZS_ZDMX00 z where ZDBH00 = 'SSQCRBJYXMDZ')) dt1 group by BGXMID,BGXMMC,JGZCBZ) dt on to_char(z.DZXMBH)= dt.BGXMID 
                where z.ZDBH00 = 'SSQCRBJYXMDZ' and z.YXBZ00 = '1'", inHospitalId);
                    DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string pro = "";
                        foreach (DataRow row in dt.Rows)
                        {
                            pro += row["JG0000"] + "、";
                        }
                        return pro.TrimEnd('、');
                    }
                }
                // Also reached when the query returns no rows.
                return "";
            }
            catch (Exception error)
            {
                // The wrapped message holds the full text of the original exception, including its
                // stack trace.
                throw new Exception(error.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Public static fields shared by every caller in the process; they start as null and as an
        /// empty string.
        /// </summary>
        public static EMRClientBrowserShowDialog EMRClientBrowser = null;
        public static string CanKao = "";
    }
}
