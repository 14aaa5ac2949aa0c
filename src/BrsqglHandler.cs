/*
 * Adds rows to ZS_SQYZMX for one order item. It does so only when the item's treatment item has
 * active ('01') application rows in ZS_SQXMGL. One row goes to the executing department when it
 * differs from the current user's department, and one row goes to each applying department found.
 * Every insert is guarded by a NOT EXISTS check, so repeat calls for the same item add nothing
 * new. Any exception is logged and swallowed, so callers are never told of failure.
 */
using System;
using System.Linq;
using Medical.Entity.DoctorAdvice;
using System.Data;
using Medical.Common.Data;

namespace Medical.Common
{
    public class BrsqglHandler
    {
        public static void InsrtYZMX(VW_ZS_YZLL00 yzll00)
        {
            try
            {
                string sql = string.Format("select * from ZS_SQXMGL where SQZT00 = '01' and ZLXMID ={0}", yzll00.Zlxmid);
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {//生成申请明细，若存在并且是已处理的需要生成医嘱明细
                    // Names are compared as text, so a department whose name matches the current
                    // department gets no executing-department row here.
                    if (yzll00.Zxksmc != Util.SystemUtil.CurrentDeptRight.DeptName)
                    {//插入执行科室
                        // SQ_ZS_SQYZMX_ID0000.Nextval supplies the key. The department number
                        // comes from the first BM_BMBM00 row with a matching name, and rownum = 1
                        // keeps the subquery to one value.
                        string sql1 = @"insert into ZS_SQYZMX (ID0000,ZLXMID,ZLXMJC,YZMXID,SQKS00,SQKSMC,ZYID00)
                                                        select SQ_ZS_SQYZMX_ID0000.Nextval,{0},'{1}',{2},(select BMBH00 from BM_BMBM00 where BMMC00='{3}' and rownum = 1),'{3}',{4} from dual  where  not exists (select 1 from ZS_SQYZMX where ZYID00 = {4} and YZMXID = {2} and SQKSMC = '{3}' and ZLXMID = {0})";
                        sql1 = string.Format(sql1, yzll00.Zlxmid, EscapeSql(yzll00.ZLXMJC), yzll00.YZMXID, EscapeSql(yzll00.Zxksmc), yzll00.ZYID00);
                        OracleDataAccess.ExecuteNoneQuery(sql1);
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        // string.Concat turns the field into text, and a database null becomes an
                        // empty string.
                        string sqksbh = string.Concat(dr["SQKSBH"]);
                        string sqksmc = string.Concat(dr["SQKSMC"]);
                        // The duplicate check here matches on the department number SQKS00, while
                        // the executing-department insert above matches on the name SQKSMC.
                        string sql2 = @"insert into ZS_SQYZMX (ID0000,ZLXMID,ZLXMJC,YZMXID,SQKS00,SQKSMC,ZYID00)
                                                        select SQ_ZS_SQYZMX_ID0000.Nextval,{0},'{1}',{2},{3},'{4}',{5} from dual  where  not exists (select 1 from ZS_SQYZMX where ZYID00 = {5} and YZMXID = {2} and SQKS00 = {3} and ZLXMID = {0})";
                        sql2 = string.Format(sql2, yzll00.Zlxmid, EscapeSql(yzll00.ZLXMJC), yzll00.YZMXID, sqksbh, EscapeSql(sqksmc), yzll00.ZYID00);
                        OracleDataAccess.ExecuteNoneQuery(sql2);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal;
        /// string.Concat makes a null value empty.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return string.Concat(value).Replace("'", "''");
        }
    }
}
