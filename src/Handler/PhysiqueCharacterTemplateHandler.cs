/*
 * Reads template categories from BQ_TZMBFL, template definitions from BQ_TZMB00, and template
 * detail rows joined with BQ_TZLB00. Each method returns the first table of the result from
 * OracleDataAccess.ExecuteDataSet. The calls chain by key: a category's MBFLID feeds GetBQ_TZMB00,
 * and the MBID00 values from that result feed GetBQ_TZMB00byID or, joined with commas,
 * GetPhysiqueTemplate. No state is kept between calls. Every method logs an exception through
 * SystemUtil.LogError and rethrows it, so a failing query reaches the caller instead of an empty
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    public class PhysiqueCharacterTemplateHandler
    {

        //根据分类ID查询自定义模板信息
        public DataTable GetSortbyId(int id)
        {
            // The empty table is only a placeholder: it is replaced by the query result, and on
            // failure the method throws instead of returning it.
            DataTable dataTable = new DataTable();
            try
            {
                // Only rows whose MBFLID equals id come back; an id with no match gives a table
                // with these columns and zero rows.
                string strSql = @" select MBFLID,MBFLMC,SYMBYS,SYMBKS,MBGS00,YXBZ00,CJRQ00,CJSJ00,CJR000,BZ0000,MBLB00    from  BQ_TZMBFL where MBFLID=" + id;
                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
            return dataTable;
        }
        //获取分类信息
        public DataTable GetSort(string MBGS00, int userId, string MBLB00)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // Rows must match the passed MBLB00 and MBGS00, be active (YXBZ00='1') and have
                // SYMBYS equal to userId. A null string argument is bound as DBNull, which no '='
                // comparison matches, so it yields an empty table.
                string strSql = @" select MBFLID,MBFLMC,SYMBYS,SYMBKS,MBGS00,YXBZ00,CJRQ00,CJSJ00,CJR000,BZ0000,MBLB00    from  BQ_TZMBFL where MBLB00=:MBLB00 and MBGS00=:MBGS00 and YXBZ00='1' and SYMBYS=" + userId + " order by MBFLID";
                OracleParameter[] paras =
                {
                    new OracleParameter(":MBLB00", (object)MBLB00 ?? DBNull.Value),
                    new OracleParameter(":MBGS00", (object)MBGS00 ?? DBNull.Value)
                };
                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql, paras).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataTable;
        }

        //获取科室分类信息
        public DataTable GetSortByArea(int deptId, string MBLB00)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // This has the same shape as GetSort, but MBGS00 is fixed to '1' and rows are
                // matched on SYMBKS against deptId instead of on the user.
                string strSql = @" select MBFLID,MBFLMC,SYMBYS,SYMBKS,MBGS00,YXBZ00,CJRQ00,CJSJ00,CJR000,BZ0000,MBLB00    from  BQ_TZMBFL where MBLB00=:MBLB00 and MBGS00='1' and YXBZ00='1' and SYMBKS=" + deptId + " order by MBFLID";
                OracleParameter[] paras =
                {
                    new OracleParameter(":MBLB00", (object)MBLB00 ?? DBNull.Value)
                };
                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql, paras).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataTable;
        }
        /// <summary>
        /// 获取推荐模板信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetSortHot(string MBLB00)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // There is no user or department filter: every active MBGS00='2' row of the given
                // MBLB00 is returned.
                string strSql = @" select MBFLID,MBFLMC,SYMBYS,SYMBKS,MBGS00,YXBZ00,CJRQ00,CJSJ00,CJR000,BZ0000,MBLB00    from  BQ_TZMBFL where MBLB00=:MBLB00 and MBGS00='2' and YXBZ00='1'  order by MBFLID";
                OracleParameter[] paras =
                {
                    new OracleParameter(":MBLB00", (object)MBLB00 ?? DBNull.Value)
                };
                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql, paras).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataTable;
        }
        //获取分类信息 病历和护理记录模板区分
        public DataTable GetSort(int userId, int deptId, string TemplateClass)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // The OR groups take MBGS00='2' rows for everyone, MBGS00='0' rows owned by userId
                // and MBGS00='1' rows of deptId. For one class this is the union of GetSortHot,
                // GetSort with MBGS00 '0' and GetSortByArea. The outer parentheses keep the AND
                // conditions appended below applying to all three groups.
                string strSql = @" select MBFLID,MBFLMC,SYMBYS,SYMBKS,MBGS00,YXBZ00,CJRQ00,CJSJ00,CJR000,BZ0000,MBLB00    from  BQ_TZMBFL    where ( MBGS00='2' or  (SYMBYS=" + userId + @" and MBGS00='0') or (MBGS00='1'  and SYMBKS=" + deptId + @" ))";
                List<OracleParameter> paras = new List<OracleParameter>();
                // An empty TemplateClass drops the class filter, so categories of every MBLB00
                // come back. A null is not equal to "", so it adds the filter with DBNull, which
                // matches nothing.
                if (TemplateClass != "")
                {
                    strSql += " and MBLB00=:MBLB00";
                    paras.Add(new OracleParameter(":MBLB00", (object)TemplateClass ?? DBNull.Value));
                }
                // Sorting by MBGS00 groups the rows in the string order '0', '1', '2'. Within a
                // group the row order is not fixed.
                strSql += "  and YXBZ00='1' order by MBGS00 ";
                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql, paras.ToArray()).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataTable;
        }
        //按模板分类ID查询模板定义信息
        public DataTable GetBQ_TZMB00(int SortbyId)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // SortbyId is an int, so it is written straight into the text. The rows come back
                // ordered by PLXH00.
                string strSql = "select MBID00,MBFLID,SJ0000,PLXH00,YXBZ00 from BQ_TZMB00 where MBFLID=" + SortbyId.ToString() + " order by PLXH00";
                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataTable;
        }

        //按模板ID查询模板定义信息
        public DataTable GetBQ_TZMB00byID(int MBID00)
        {
            DataTable dataTable = new DataTable();
            try
            {
                string strSql = "select MBID00,MBFLID,SJ0000,PLXH00,YXBZ00 from BQ_TZMB00 where MBID00=" + MBID00.ToString();
                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataTable;
        }
        //按模板ID和护理单类别查询模板明细信息
        public DataTable GetPhysiqueTemplate(string TemplateId, string TemplateClass)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // The left joins keep every BQ_TZMBMX row of the requested templates even when no
                // matching BQ_TZMB00 or BQ_TZLB00 row exists; the joined columns are then null.
                string strSql = "select a.MBID00,c.TZLBID,a.TZNR00,b.SJ0000,c.TZLBMC,c.HLDLB0,c.HLDSZL from BQ_TZMBMX  a  left join BQ_TZMB00 b on a.MBID00=b.MBID00";
                List<OracleParameter> paras = new List<OracleParameter>();
                // :HLDLB0 is used in the ON clause, not in WHERE, so a category of another HLDLB0
                // only nulls the c columns and does not drop the detail row.
                paras.Add(new OracleParameter(":HLDLB0", (object)TemplateClass ?? DBNull.Value));
                // TemplateId is a comma-separated list of MBID00 values. For "12, 15,,20" the
                // empty piece is removed, and "12", "15" and "20" are bound as :MBID0, :MBID1 and
                // :MBID2 after trimming.
                string[] ids = (TemplateId ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> idNames = new List<string>();
                for (int i = 0; i < ids.Length; i++)
                {
                    string name = ":MBID" + i;
                    idNames.Add(name);
                    paras.Add(new OracleParameter(name, ids[i].Trim()));
                }
                 // Each id gets its own bind variable, so the IN list has as many placeholders as
                 // TemplateId has non-empty pieces.
                 strSql +=" left join BQ_TZLB00 c on c.tzlbid=a.tzlbid and c.hldlb0=:HLDLB0 where a.mbid00 in(" + string.Join(",", idNames) + ")";

                dataTable = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(strSql, paras.ToArray()).Tables[0];
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataTable;
        }
    }
}
