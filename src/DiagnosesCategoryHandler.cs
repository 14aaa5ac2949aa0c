/*
 * Reads and maintains ICD category codes in BM_ICD000 and searches diagnosis views. Queries are
 * built as SQL text: single quotes in user text are doubled, and table names go through
 * CheckTableName. The searches read from a local SQLite store when SystemUtil.localdb is set and
 * from Oracle otherwise, while Add, Update, Delete, GetEntity and GetBH always use Oracle.
 * Categories form a tree through BH0000: top-level codes have 3 characters, and each child adds 4
 * characters to its parent's code. GetCatoryList and GetBH both rely on that length rule.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

using Medical.Common.Data;
using Medical.Common.Util;

using Medical.Entity.Common;

namespace Medical.Common
{
    /// <summary>
    /// 功能：ICD诊断信息
    /// </summary>
    public class DiagnosesCategoryHandler
    {
        /// <summary>
        /// 得到疾病类型列表
        /// </summary>
        public DataTable GetCatoryList(string bh0000)
        {
            string sqlSelect = "";

            try
            {
                sqlSelect = "select Id0000,BH0000,ICD000,trim(jblbsm) jblbsm from VW_BM_ICD100_DZBLTree where 1=1";
                // A null or empty value lists the top level, which is codes of length 3. Otherwise
                // only direct children are listed: for example, "001" matches 7-character codes
                // starting with "001", such as "0010001", but not 11-character grandchildren.
                if (bh0000 == null || bh0000 == "")
                {
                    sqlSelect += " and length(BH0000)=3";
                }
                else
                {
                    sqlSelect += " and length(BH0000)=" + (bh0000.Length + 4) + " and bh0000 like '" + bh0000.Replace("'", "''") + "%'";
                }
                sqlSelect += " order by BH0000";
                DataTable dt = null;
                if (SystemUtil.localdb)
                {
                    // Passes 0 where the diagnosis searches pass their row limit.
                    dt = Medical.Common.sqlite.SqliteQueryMgr.getInstance().queryDataService(sqlSelect,0);
                }
                else
                {
                    dt = OracleDataAccess.ExecuteDataSet(sqlSelect).Tables[0];
                }
                return dt;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers still see the failure.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 得到疾病诊断列表
        /// </summary>
        public DataTable GetJbzdList(string text, int way, int type,string count,string code,string tableName)
        {
            string column = "";
            // Unknown way values fall back to PYSM00. The value set for 4 is not a real column; it
            // only marks the combined PYSM00-or-ICD900 search below and the order by icd900 at the
            // end.
            switch (way)
            {
                case 0:
                    column = "ICD900";
                    break;
                case 1:
                    column = "JBMC00";
                    break;
                case 2:
                    column = "PYSM00";
                    break;
                case 3:
                    column = "WBSM00";
                    break;
                case 4:
                    column = "PYSM00&ICD900";
                    break;
                default:
                    column = "PYSM00";
                    break;
            }
            // An empty name uses the default view. Any name is then checked by CheckTableName
            // because it is pasted into the SQL text.
            if (String.IsNullOrEmpty( tableName))
                tableName = "VW_ZS_JBZDZD_DZBL";
            tableName = CheckTableName(tableName);
            string sqlSelect = "select a.* from " + tableName + " a where 1=1 ";
            // type sets the match on upper-cased text: 0 is a prefix match, 1 is a substring
            // match, and 2 requires every character of text to appear somewhere. For example, "ab"
            // adds like '%A%' and like '%B%'. Other type values add no text filter, and for types
            // 0 to 2 text must not be null.
            switch (type)
            {
                case 0:
                    if (way == 4)
                        sqlSelect += " and (upper(a.PYSM00) like '" + text.ToUpper().Replace("'", "''") + "%' or upper(a.ICD900) like '" + text.ToUpper().Replace("'", "''") + "%')";
                    else
                        sqlSelect += " and upper(a." + column + ") like '" + text.ToUpper().Replace("'", "''") + "%'";
                    break;
                case 1:
                    if (way == 4)
                        sqlSelect += " and (upper(a.PYSM00) like '%" + text.ToUpper().Replace("'", "''") + "%' or upper(a.ICD900) like '%" + text.ToUpper().Replace("'", "''") + "%')";
                    else
                        sqlSelect += " and upper(a." + column + ") like '%" + text.ToUpper().Replace("'", "''") + "%'";
                    break;
                case 2:
                    foreach(char s in text){
                        if (way == 4)
                            sqlSelect += " and (upper(a.PYSM00) like '%" + s.ToString().ToUpper().Replace("'", "''") + "%' or upper(a.ICD900) like '%" + s.ToString().ToUpper().Replace("'", "''") + "%')";
                        else
                            sqlSelect += " and upper(a." + column + ") like '%" + s.ToString().ToUpper().Replace("'", "''") + "%'";
                    }
                    break;
            }
            //2018-02-06 17:07:00 根据系统参数过滤ICD100疾病编码
            if (SystemUtil.GetSystemParameter("ZS_XYZDTCXZ", "N").ToUpper() == "Y")
            {
                sqlSelect += "and substr(ICD900,1,1)  not in('X','W','V','Y') ";
            }
            // code limits ICD900 by its first three characters and must not be null. With more
            // than 3 characters, characters 0-2 and 4-6 are the bounds, so "A00-B99" gives between
            // 'A00' and 'B99', and any longer value needs at least 7 characters. Exactly 3
            // characters matches that prefix; shorter values add no filter.
            if (code.Length > 3)
            {
                sqlSelect += " and substr(a.icd900,1,3) between '" + code.Substring(0,3).Replace("'", "''") + "' and '" + code.Substring(4,3).Replace("'", "''") + "'";
            }
            else if(code.Length==3)
            {
                sqlSelect += " and substr(a.icd900,1,3)='" + code.Replace("'", "''") + "'";
            }
            // On Oracle the row limit goes into the SQL as rownum; for the local store, count is
            // passed to queryDataService instead. count must parse as an integer, or
            // Convert.ToInt32 throws.
            if (!SystemUtil.localdb)
            {
                sqlSelect += " and  rownum<=" + Convert.ToInt32(count);
            }
            // The combined search sorts by code; every other search sorts by the column it
            // searched.
            if (column == "PYSM00&ICD900")
            {
                sqlSelect += " order by a.icd900";
            }
            else
            {
                sqlSelect += " order by a." + column;
            }
            DataTable dt = null ;
            if (SystemUtil.localdb)
            { 
                dt = Medical.Common.sqlite.SqliteQueryMgr.getInstance().queryDataService(sqlSelect,Convert.ToInt32( count));
            }else
            {
                dt = OracleDataAccess.ExecuteDataSet(sqlSelect).Tables[0];
            }
            return dt;
        }
        /// <summary>
        /// Runs the same search as GetJbzdList, but each row also carries cs0000 from the logged-in
        /// user's zs_lszdb0 row. Results are sorted by cs0000, highest first, except for way 4,
        /// which sorts by code.
        /// </summary>
        public DataTable GetJbzdListByZdb(string text, int way, int type, string count, string code, string tableName)
        {
            string column = "";
            switch (way)
            {
                case 0:
                    column = "ICD900";
                    break;
                case 1:
                    column = "JBMC00";
                    break;
                case 2:
                    column = "PYSM00";
                    break;
                case 3:
                    column = "WBSM00";
                    break;
                case 4:
                    column = "PYSM00&ICD900";
                    break;
                default:
                    column = "PYSM00";
                    break;
            }

            if (String.IsNullOrEmpty(tableName))
                tableName = "VW_ZS_JBZDZD_DZBL";
            tableName = CheckTableName(tableName);
            // The user filter sits in the where clause, which discards diagnoses that have no
            // zs_lszdb0 row for this user. This first query therefore returns only diagnoses the
            // user has a row for.
            string sqlSelect = " select * from (select a.*,b.cs0000 from " + tableName + " a left join zs_lszdb0 b on a.ICD900=b.icd900  where 1=1 and b.ygbh00= "+Medical.Common.Util.SystemUtil.LoginUser.UserId;
            // The fallback, for when the user has none, filters the user in the join itself, so it
            // keeps every diagnosis, once each.
            string sqlSelect1 = " select * from (select a.*,b.cs0000 from " + tableName + " a left join zs_lszdb0 b on a.ICD900=b.icd900 and b.ygbh00= " + Medical.Common.Util.SystemUtil.LoginUser.UserId + "  where 1=1 ";
            // strLike collects every filter, the ordering and the row limit. It is appended to
            // both queries so that the two stay identical apart from where the user is filtered.
            string strLike=string.Empty;
            switch (type)
            {
                case 0:
                    if (way == 4)
                        strLike += " and (upper(a.PYSM00) like '" + text.ToUpper().Replace("'", "''") + "%' or upper(a.ICD900) like '" + text.ToUpper().Replace("'", "''") + "%')";
                    else
                        strLike += " and upper(a." + column + ") like '" + text.ToUpper().Replace("'", "''") + "%'";
                    break;
                case 1:
                    if (way == 4)
                        strLike += " and (upper(a.PYSM00) like '%" + text.ToUpper().Replace("'", "''") + "%' or upper(a.ICD900) like '%" + text.ToUpper().Replace("'", "''") + "%')";
                    else
                        strLike += " and upper(a." + column + ") like '%" + text.ToUpper().Replace("'", "''") + "%'";
                    break;
                case 2:
                    foreach (char s in text)
                    {
                        if (way == 4)
                            strLike += " and (upper(a.PYSM00) like '%" + s.ToString().ToUpper().Replace("'", "''") + "%' or upper(a.ICD900) like '%" + s.ToString().ToUpper().Replace("'", "''") + "%')";
                        else
                            strLike += " and upper(a." + column + ") like '%" + s.ToString().ToUpper().Replace("'", "''") + "%'";
                    }
                    break;
            }
            //2018-02-06 17:07:00 根据系统参数过滤ICD100疾病编码
            if (SystemUtil.GetSystemParameter("ZS_XYZDTCXZ", "N").ToUpper() == "Y")
            {
                strLike += "and substr(a.ICD900,1,1)  not in('X','W','V','Y') ";
            }
            if (code.Length > 3)
            {
                strLike += " and substr(a.icd900,1,3) between '" + code.Substring(0, 3).Replace("'", "''") + "' and '" + code.Substring(4, 3).Replace("'", "''") + "'";
            }
            else if (code.Length == 3)
            {
                strLike += " and substr(a.icd900,1,3)='" + code.Replace("'", "''") + "'";
            }
            if (column == "PYSM00&ICD900")
            {
                strLike+= " order by a.icd900";
            }
            else
            {
                strLike+= " order by b.cs0000 desc";
            }
            // Closes the inner select so that its order by runs first and the outer rownum keeps
            // the top rows of the sorted list. For example, count "20" keeps the 20 rows with the
            // highest cs0000.
            strLike += ")";
            if (!SystemUtil.localdb)
            {
                strLike += " where rownum<=" + Convert.ToInt32(count);
            }
            sqlSelect+=strLike;
            sqlSelect1+=strLike;
            DataTable dt = null;
            if (SystemUtil.localdb)
            {
                dt = Medical.Common.sqlite.SqliteQueryMgr.getInstance().queryDataService(sqlSelect, Convert.ToInt32(count));
            }
            else
            {
                dt = OracleDataAccess.ExecuteDataSet(sqlSelect).Tables[0];
            }
            // The fallback goes the same way as the first query, local or Oracle.
            if (dt == null || dt.Rows.Count == 0)
            {
                DataTable dt1 = SystemUtil.localdb ? Medical.Common.sqlite.SqliteQueryMgr.getInstance().queryDataService(sqlSelect1, Convert.ToInt32(count)) : OracleDataAccess.ExecuteDataSet(sqlSelect1).Tables[0];
                // dt is null only when the local store returned null. Otherwise the first table
                // exists but is empty, and Merge adds the fallback rows, along with any columns it
                // lacks, into it.
                if (dt == null)
                    dt = dt1;
                else
                {
                    dt.Merge(dt1);
                }
            }
            return dt;
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        public void Add(DiagnosesCategoryEntity entity)
        {
            // The new ID0000 is one more than the current maximum, computed inside the insert
            // itself; on an empty table max yields null. The caller supplies BH0000 in
            // entity.Code, and GetBH can produce the next free code for it.
            string sqlInsert = "insert into BM_ICD000(ID0000,ICD000,JBLBSM,PYSM00,BH0000) values((select max(id0000)+1 from BM_ICD000),:ICD000,:JBLBSM,:PYSM00,:BH0000)";
            DbParameter[] dbParameter ={ new System.Data.OracleClient.OracleParameter(":ICD000", entity.Number),       
                                         new System.Data.OracleClient.OracleParameter(":JBLBSM", entity.Info),
                                         new System.Data.OracleClient.OracleParameter(":PYSM00", entity.PYSM00),
                                         new System.Data.OracleClient.OracleParameter(":BH0000", entity.Code)
                                       };
            OracleDataAccess.ExecuteNoneQuery(sqlInsert, dbParameter);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        public void Delete(int id)
        {
            // Removes only the row with this id. Rows whose BH0000 extends its code are left in
            // place.
            string sqlDelete = "delete from BM_ICD000 where ID0000=:ID0000";
            DbParameter[] dbparameter ={ new System.Data.OracleClient.OracleParameter(":ID0000", id)};
            OracleDataAccess.ExecuteNoneQuery(sqlDelete, dbparameter);
        }
        /// <summary>
        /// 更新记录
        /// </summary>
        public void Update(DiagnosesCategoryEntity entity)
        {
            // ID0000 is both the match key and the value written, so the id of a row never
            // changes.
            string sqlUpdate = "update BM_ICD000 set ID0000=:ID0000,ICD000=:ICD000,JBLBSM=:JBLBSM,PYSM00=:PYSM00,BH0000=:BH0000 where ID0000=:ID0000";
            DbParameter[] dbparameter ={ new System.Data.OracleClient.OracleParameter(":ID0000",  entity.Id),
                                         new System.Data.OracleClient.OracleParameter(":ICD000", entity.Number),
                                         new System.Data.OracleClient.OracleParameter(":JBLBSM", entity.Info),
                                         new System.Data.OracleClient.OracleParameter(":PYSM00", entity.PYSM00),
                                         new System.Data.OracleClient.OracleParameter(":BH0000", entity.Code)
                                       };
            OracleDataAccess.ExecuteNoneQuery(sqlUpdate, dbparameter);
        }
        /// <summary>
        /// 得到实体包含一条记录
        /// </summary>
        public DiagnosesCategoryEntity GetEntity(int id)
        {
            DataSet ds = null;
            DiagnosesCategoryEntity entity = null;

            try
            {

                string sql = "select * from BM_ICD000 where ID0000=:ID0000";
                DbParameter[] dbparameter ={ new System.Data.OracleClient.OracleParameter(":ID0000", id)};
                ds = OracleDataAccess.ExecuteDataSet(sql, dbparameter);

                // When no row matches, entity stays null and null is returned.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new DiagnosesCategoryEntity();

                    entity.Id = Convert.ToInt32(dr["ID0000"]);
                    // Convert.ToString turns null columns into empty strings, whereas
                    // Convert.ToInt32 above needs a non-null ID0000.
                    entity.Number = Convert.ToString(dr["ICD000"]);
                    entity.Code = Convert.ToString(dr["BH0000"]);
                    entity.Info=Convert.ToString(dr["JBLBSM"]);
                    entity.PYSM00 = Convert.ToString(dr["PYSM00"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// Returns the next free BH0000 code under fatherBH, or at the top level when fatherBH is
        /// "all".
        /// </summary>
        public string GetBH(string fatherBH)
        {
            string bh = "";
            DataSet ds = null;
            string sqlSelect = "";

            try
            {
                // Top level: take the largest 3-character code plus one, padded back to 3 digits,
                // so a maximum of "012" becomes "013". With no codes, max returns null, which
                // reads as empty and gives "001". Codes must be numeric text for Convert.ToInt32.
                if (fatherBH == "all")
                {
                    sqlSelect = "select max(BH0000) bh0000 from BM_ICD000 where length(bh0000)=3";
                    ds = OracleDataAccess.ExecuteDataSet(sqlSelect);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        if (dr["bh0000"].ToString() != "")
                        {
                            bh = (Convert.ToInt32(dr["bh0000"]) + 1).ToString();
                            for (int i = bh.Length; i < 3; i++)
                            {
                                bh = "0" + bh;
                            }
                        }
                        else
                        {
                            bh = "001";
                        }

                    }
                }
                else
                {
                    // Children: take the largest code that starts with fatherBH and is 4
                    // characters longer. For example, fatherBH "001" with maximum "0010003" parses
                    // to 10004, which the loop below pads to "0010004". With no children yet, the
                    // result is "0010001".
                    sqlSelect = "select max(BH0000) bh0000 from BM_ICD000 where BH0000 like :BH0000" + " and length(bh0000)=" + (fatherBH.Length + 4);
                    DbParameter[] dbparameter ={ new System.Data.OracleClient.OracleParameter(":BH0000", fatherBH + "%")};
                    ds = OracleDataAccess.ExecuteDataSet(sqlSelect, dbparameter);
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        if (dr["bh0000"].ToString() != "")
                        { 
                            // Int64 is used because codes grow by 4 digits per level and soon
                            // exceed Int32: an 11-digit grandchild code no longer fits.
                            bh = (Convert.ToInt64(dr["bh0000"]) + 1).ToString();
                            // Numeric conversion drops leading zeros, which this loop puts back.
                            for (int i = bh.Length; i < fatherBH.Length + 4; i++)
                            {
                                bh = "0" + bh;
                            }
                        }
                        else
                        {
                            bh = fatherBH + "0001";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return bh;
        }

        private static string CheckTableName(string tableName)
        {
            // Allows only letters, digits, '_', '$', '#' and '.', so "VW_ZS_JBZDZD_DZBL" or
            // "owner.view" pass while a space or a quote throws ArgumentException. A name that
            // passes is returned unchanged.
            foreach (char c in tableName)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '$' && c != '#' && c != '.')
                    throw new ArgumentException("tableName");
            }
            return tableName;
        }
    }
}
