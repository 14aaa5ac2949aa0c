/*
 * Reads and maintains the settings rows of ZS_ZDSCSZ, and reads lookup rows from ZS_BLZCXM and
 * BM_BMBM00. Queries are built by concatenation: text goes through EscapeSqlText, comma lists
 * through ToSqlInList and caller-chosen column names through CheckColumnName, then the SQL runs
 * through OracleDataAccess. Several queries keep only rows with SFYX00=1 whose SYFW00/SYDX00 scope
 * admits a given department. The two GetZS_ZDSCSZAll overloads save their SQL in the sqlStr field
 * and receive the adapter in oda. UpdateZS_ZDSCSZ reuses both to write an edited table back, so it
 * must follow one of them on the same instance.
 */
using System.Data;
using Medical.Common.Data;
using System.Data.OracleClient;
using Medical.Common.Util;
using System.Data.Common;
using Medical.Common.Handler;
using System;
using Medical.Entity.Common;
using System.Linq;

namespace Medical.Common
{
    public class ZS_ZDSCSZHandler
    {
        /// <summary>
        /// Doubles single quotes so the result can sit inside a quoted literal; it adds no quotes
        /// itself. A null value comes back null, which C# concatenation turns into nothing, so a
        /// null deptId leaves LIKE '%%'.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL items. Each part is trimmed of spaces and
        /// of surrounding single quotes, escaped and requoted, so "1, '2',3" becomes '1','2','3'.
        /// values must not be null, because Split is called on it.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            return string.Join(",", values.Split(',').Select(v => "'" + EscapeSqlText(v.Trim().Trim('\'')) + "'"));
        }

        /// <summary>
        /// Checks a name before it is concatenated as a column. Only letters, digits, underscore
        /// and dot are accepted, so "a.SFYX00" passes, while "SFYX00 or 1" throws ArgumentException
        /// because of its spaces. Null or empty names also throw, and char.IsLetterOrDigit admits
        /// non-ASCII letters as well.
        /// </summary>
        private static string CheckColumnName(string name)
        {
            if (string.IsNullOrEmpty(name) || !name.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.'))
            {
                throw new ArgumentException("Invalid column name: " + name, "name");
            }
            return name;
        }

        /// <summary>
        /// 查询生成设置
        /// </summary>
        /// <returns></returns>
        public DataTable GetShenChen(string deptId)
        {
            // This scope rule is repeated in several methods below. A row with SYFW00 '1' applies
            // when SYDX00 contains deptId anywhere as text, and '2' or NULL applies to every
            // department. Only SFYX00=1 rows are returned, ordered by PLXH00, then ID0000.
            string sqlStr = "SELECT ID0000,YBLXZ0,YSJZ00,MBBLXZ,MBSJZ0,SFYX00,YSWDD0,MBSWDD  "
                          + "FROM ZS_ZDSCSZ WHERE  SFYX00=1 and ((syfw00='1' and sydx00  like '%" + EscapeSqlText(deptId) + "%') or syfw00='2' or syfw00 is null)  ORDER BY PLXH00,ID0000";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// 根据ID查询病历材料项目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataTable GetMedicalItemByIds(string id)
        {
            DataSet ds = new DataSet();
            try
            {
                // id is a comma list expanded into the IN clause, so "1,2" gives BLXZ00
                // in('1','2').
                string strSql = " select BLXMMC,BLXMID,BLXZ00 from ZS_BLZCXM where  BLXZ00 in(" + ToSqlInList(id) + ")";
                ds = OracleDataAccess.ExecuteDataSet(strSql);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 查询病历材料项目
        /// </summary>
        /// <returns></returns>
        public DataTable GetMedicalItem()
        {
            DataSet ds = new DataSet();
            try
            {
                // Returns items whose BLXZ00 is none of the four codes 1 to 4. Rows with a NULL
                // BLXZ00 are excluded too, because NOT IN never matches NULL.
                string strSql = " select BLXMMC,BLXMID,BLXZ00 from ZS_BLZCXM where  BLXZ00 not in('1','2','3','4')";
                ds = OracleDataAccess.ExecuteDataSet(strSql);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns BLXZ00 of the first item whose BLXMID equals id, or "" when no row matches.
        /// </summary>
        public string GetMedicalItemCodeByID(string id)
        {
            DataSet ds = new DataSet();
            string BLXZ00 = "";
            try
            {
                string strSql = " select BLXMMC,BLXZ00 from ZS_BLZCXM where  BLXMID ='" + EscapeSqlText(id) + "'";
                ds = OracleDataAccess.ExecuteDataSet(strSql);
                if (ds.Tables[0].Rows.Count > 0) {
                    DataRow row = ds.Tables[0].Rows[0];
                    BLXZ00 = row["BLXZ00"].ToString();
                }
                    
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return BLXZ00;
        }

        /// <summary>
        /// 删除生成设置
        /// </summary>
        /// <param name="id"></param>
        public void DeleteShenChen(string id)
        {
            // id is compared as a quoted text literal against ID0000.
            string sqlStr = "DELETE ZS_ZDSCSZ WHERE ID0000='" + EscapeSqlText(id) + "'";
            try
            {
                OracleDataAccess.ExecuteNoneQuery(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 查询生成设置
        /// </summary>
        /// <returns></returns>
        public DataTable GetChenChenByWhere(string zhiDuan, string where, string group)
        {
            // WHERE 1=1 lets each optional filter below begin with AND, whichever of them are
            // present.
            string sqlStr = "SELECT ID0000,YBLXZ0,YSJZ00,MBBLXZ,MBSJZ0,SFYX00,YSWDD0,MBSWDD,ZDSCLX"
                          + " FROM ZS_ZDSCSZ WHERE 1=1 ";
            // group is a substring test on YSJZ00; a null or empty group adds no filter.
            if (!string.IsNullOrEmpty(group))
            {
                sqlStr += " AND YSJZ00 like '%" + EscapeSqlText(group) + "%'";
            }
            // where "0" means no column filter, and in that case zhiDuan is not checked. Otherwise
            // zhiDuan must pass CheckColumnName, so ("SFYX00","1") appends AND SFYX00='1'.
            if (where != "0")
                sqlStr += " AND " + CheckColumnName(zhiDuan) + "='" + EscapeSqlText(where) + "'";

            sqlStr += "  ORDER BY PLXH00,ID0000 ";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// This adapter is shared by the GetZS_ZDSCSZAll overloads and UpdateZS_ZDSCSZ.
        /// ExecuteUpdatableDataSet receives it by ref and may replace it.
        /// </summary>
        DataAdapter oda = new OracleDataAdapter();
        /// <summary>
        /// Holds the last query built by a GetZS_ZDSCSZAll overload for UpdateZS_ZDSCSZ to reuse.
        /// Other methods declare a local sqlStr that hides this field, so they leave it unchanged.
        /// </summary>
        string sqlStr = "";

        /// <summary>
        /// 查询生成设置
        /// </summary>
        /// <returns></returns>
        public DataTable GetZS_ZDSCSZAll(string zhiDuan, string where, string group, string ksname)
        {
            sqlStr = "SELECT ID0000,YBLXZ0,YSJZ00,MBBLXZ,MBSJZ0,SFYX00,YSWDD0,MBSWDD,ZDSCLX,SYFW00,SYDX00,SYDXMC,   YLX000,MBLX00,YSQY00,MBSQY0 FROM ZS_ZDSCSZ a WHERE ";

            // The MBSJZ0 LIKE is always present. With no group it becomes LIKE '%%', which matches
            // every non-null MBSJZ0 but excludes NULL ones.
            sqlStr += " MBSJZ0 like '%";

            if (!string.IsNullOrEmpty(group))
            {
                sqlStr += EscapeSqlText(group);
            }
            sqlStr += "%'";

            // A ksname keeps rows whose SYDXMC contains it, either as ;ksname; or anywhere, plus
            // every row with SYFW00='2'.
            if (!string.IsNullOrEmpty(ksname))
            {
                sqlStr += "and ( SYDXMC like '%;" + EscapeSqlText(ksname) + ";%'"
                            + "or SYDXMC like '%" + EscapeSqlText(ksname) + "%'"
                            + "or SYFW00='2' )";
            }

            if (where != "0")
            {
                sqlStr += " AND " + CheckColumnName(zhiDuan) + "='" + EscapeSqlText(where) + "'";
            }

            sqlStr += " ORDER BY SFYX00 desc,YBLXZ0,MBBLXZ,YSWDD0,MBSWDD,YSJZ00,MBSJZ0 ";

            DataSet ds = new DataSet();
            try
            {
                // Unlike the plain queries, this passes the data set and adapter by ref under
                // table name "ZDSCSZ", so the filled table can later be saved through
                // UpdateZS_ZDSCSZ.
                OracleDataAccess.ExecuteUpdatableDataSet(sqlStr, "ZDSCSZ", ref ds, ref oda);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Builds the same query as the four-argument overload, but groupflag true applies the
        /// group substring to YSJZ00 instead of MBSJZ0; false gives identical SQL.
        /// </summary>
        public DataTable GetZS_ZDSCSZAll(string zhiDuan, string where, string group, string ksname, bool groupflag)
        {
            sqlStr = "SELECT ID0000,YBLXZ0,YSJZ00,MBBLXZ,MBSJZ0,SFYX00,YSWDD0,MBSWDD,ZDSCLX,SYFW00,SYDX00,SYDXMC,   YLX000,MBLX00,YSQY00,MBSQY0 FROM ZS_ZDSCSZ a WHERE ";
            if (groupflag)
            {
                sqlStr += " YSJZ00 like '%";
            }
            else
            {
                sqlStr += " MBSJZ0 like '%";
            }
            if (!string.IsNullOrEmpty(group))
            {
                sqlStr += EscapeSqlText(group);
            }
            sqlStr += "%'";

            if (!string.IsNullOrEmpty(ksname))
            {
                sqlStr += "and ( SYDXMC like '%;" + EscapeSqlText(ksname) + ";%'"
                            + "or SYDXMC like '%" + EscapeSqlText(ksname) + "%'"
                            + "or SYFW00='2' )";
            }

            if (where != "0")
            {
                sqlStr += " AND " + CheckColumnName(zhiDuan) + "='" + EscapeSqlText(where) + "'";
            }

            sqlStr += " ORDER BY SFYX00 desc,YBLXZ0,MBBLXZ,YSWDD0,MBSWDD,YSJZ00,MBSJZ0 ";

            DataSet ds = new DataSet();
            try
            {
                OracleDataAccess.ExecuteUpdatableDataSet(sqlStr, "ZDSCSZ", ref ds, ref oda);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// 修改生成设置
        /// </summary>
        /// <param name="dt"></param>
        public void UpdateZS_ZDSCSZ(DataTable dt)
        {
            // Writes the changes in dt back through the adapter from the last GetZS_ZDSCSZAll call
            // on this instance, after resetting its select text to the saved sqlStr. Called before
            // any such fetch, it throws NullReferenceException, because the adapter created by the
            // field initializer has no select command.
            try
            {
                ((OracleDataAdapter)oda).SelectCommand.CommandText = sqlStr;
                ((OracleDataAdapter)oda).Update(dt);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 查询生成设置
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllByMbblxz(string mbblxz, string deptId, string zyid00)
        {
            DataSet ds = new DataSet();
            try
            {
                // Returns each distinct YBLXZ0 configured for the given MBBLXZ with its BLXMMC,
                // which is NULL when no item matches because of the LEFT JOIN. It keeps only
                // in-scope SFYX00=1 rows for which patient zyid00 has a ZS_BLWS00 document with
                // BLXMBH equal to that YBLXZ0 and WSZT00 other than '3'.
                string sqlStr = "SELECT DISTINCT YBLXZ0,BLXMMC,'' YSJZ00 FROM ZS_ZDSCSZ  A LEFT JOIN ZS_BLZCXM  B ON A.YBLXZ0=B.BLXZ00 WHERE A.MBBLXZ='" + EscapeSqlText(mbblxz) + "' AND SFYX00=1 and ((syfw00='1' and sydx00  like '%" + EscapeSqlText(deptId) + "%') or syfw00='2' or syfw00 is null)  " +
                                " and exists (select 1 from zs_blws00 where zyid00= '" + EscapeSqlText(zyid00) + "' and wszt00<>'3' and BLXMBH=a.YBLXZ0)";
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 批量生成病历按照顺序显示并且没有规则的设置直接生成
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllByMbblxzNew(string mbblxz, string deptId)
        {
            DataSet ds = new DataSet();
            try
            {
                // Same as GetAllByMbblxz but without the patient-document check, and it takes a
                // comma list of MBBLXZ values. MBBLXZ is returned so each row can be matched to
                // the value that produced it.
                string sqlStr = "SELECT DISTINCT YBLXZ0,BLXMMC,'' YSJZ00,MBBLXZ FROM ZS_ZDSCSZ  A LEFT JOIN ZS_BLZCXM  B ON A.YBLXZ0=B.BLXZ00 WHERE A.MBBLXZ in (" + ToSqlInList(mbblxz) + ") AND SFYX00=1 and ((syfw00='1' and sydx00  like '%" + EscapeSqlText(deptId) + "%') or syfw00='2' or syfw00 is null)";
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 查询生成设置
        /// </summary>
        /// <returns></returns>
        public DataTable GetYswdd0(string mbblxz, string yblxz0, string deptId)
        {
            // Lists the distinct YSWDD0 values for one MBBLXZ and YBLXZ0 pair, with the same
            // active and scope filters.
            string sqlStr = "SELECT DISTINCT YSWDD0,YBLXZ0,'' YSJZ00"
                       + "   FROM ZS_ZDSCSZ WHERE MBBLXZ='" + EscapeSqlText(mbblxz) + "' AND YBLXZ0='" + EscapeSqlText(yblxz0) + "' AND SFYX00=1  and ((syfw00='1' and sydx00  like '%" + EscapeSqlText(deptId) + "%') or syfw00='2'  or syfw00 is null)";

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sqlStr);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 查询生成设置
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllByYswdd0(string yswddStr, string mbblxz, string yblxz0, string deptId)
        {
            string strSql = "";
            // An empty yswddStr selects settings whose YSWDD0 IS NULL; otherwise rows with exactly
            // that YSWDD0. Both branches share the remaining filters and sort by PLXH00.
            if (yswddStr != "")
            {
                strSql = "SELECT *  FROM ZS_ZDSCSZ WHERE YSWDD0='" + EscapeSqlText(yswddStr) + "' AND MBBLXZ='" + EscapeSqlText(mbblxz) + "' and yblxz0='" + EscapeSqlText(yblxz0) + "' AND SFYX00=1 and ((syfw00='1' and sydx00  like '%" + EscapeSqlText(deptId) + "%') or syfw00='2' or syfw00 is null) order by PLXH00";
            }
            else
            {
                strSql = "SELECT * FROM ZS_ZDSCSZ WHERE YSWDD0 IS NULL AND MBBLXZ='" + EscapeSqlText(mbblxz) + "' and yblxz0='" + EscapeSqlText(yblxz0) + "' AND SFYX00=1 and ((syfw00='1' and sydx00  like '%" + EscapeSqlText(deptId) + "%') or syfw00='2' or syfw00 is null) order by PLXH00";
            }

            DataSet ds = new DataSet();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(strSql);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 查询科室信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllks()
        {
            DataSet ds = new DataSet();
            try
            {
                // Departments with BMXZ00 '0' and FLAG00 '1', sorted by name, then code.
                string strSql = "select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where bmxz00='0' and flag00='1' order by bmmc00,bmbh00";
                ds = OracleDataAccess.ExecuteDataSet(strSql);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }


        public DataTable GetAllksByYYID(string yyid00)
        {
            DataSet ds = new DataSet();
            try
            {
                // Same rows and order as GetAllks, limited to one YYID00.
                string strSql = "select BMBH00,BH0000,FLAG00,BMMC00,PYSM00,WBSM00,BMXZ00 from BM_BMBM00 where bmxz00='0' and flag00='1' and yyid00='" + EscapeSqlText(yyid00) + "' order by bmmc00,bmbh00";
                ds = OracleDataAccess.ExecuteDataSet(strSql);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }
    }
}
