/*
 * Reads and maintains rows keyed by the icd900 column, from the view vw_zs_jbzdzd_dzbl and the
 * table xt_icd900. The two GetList overloads build a where clause from caller text, escaping
 * literals with Escape and cleaning the row limit with ToRowCount, then pass the SQL to
 * GetListBySql. GetTableList does the same against the table through GetTableListBySql. Both
 * readers copy each DataRow field by field into a VW_ZS_JBZDZD_DZBLEntity. Add, Update and Delete
 * write to XT_ICD900 with bound parameters instead of SQL text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Common
{
    public class VW_ZS_JBZDZD_DZBLHandler
    {
        /// <summary>
        /// code filters on the first three characters of icd900: a single code matches that prefix,
        /// "all" drops the filter, and a longer value is read as a range whose bounds sit at
        /// characters 0-2 and 4-6.
        /// </summary>
        public List<VW_ZS_JBZDZD_DZBLEntity> GetList(string code,string count)
        {
            string strSql = "";
            strSql = "select * from vw_zs_jbzdzd_dzbl where substr(icd900,1,3)='" + Escape(code) + "'";
            if (code == "all")
            {
                strSql = "select * from vw_zs_jbzdzd_dzbl where 1=1";
            }
            // "all" is three characters long, so this test never overrides it. Example: "A00-B99"
            // gives between 'A00' and 'B99'. A code of four to six characters makes Substring(4,
            // 3) throw ArgumentOutOfRangeException, and a null code throws when Length is read.
            if (code.Length > 3)
            {
                strSql = "select * from vw_zs_jbzdzd_dzbl where substr(icd900,1,3) between '" + Escape(code.Substring(0, 3)) + "' and '" + Escape(code.Substring(4, 3)) + "'";
            }
            // Every branch ends in a where condition, so the appended and always follows a valid
            // clause. Oracle applies rownum before order by, so up to count rows are taken first
            // and only those are sorted by icd900.
            strSql = strSql + " and rownum<=" + ToRowCount(count) + " order by icd900";

            return this.GetListBySql(strSql);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal; for example
        /// O'B becomes O''B. Null is returned unchanged.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Only text that parses as an int is written into the SQL; anything else becomes 0, and
        /// rownum&lt;=0 returns no rows. Example: "20" yields 20 and "abc" yields 0.
        /// </summary>
        private static string ToRowCount(string count)
        {
            int rows;
            return int.TryParse(count, out rows) ? rows.ToString() : "0";
        }

        private List<VW_ZS_JBZDZD_DZBLEntity> GetListBySql(string sql)
        {
            DataSet dataSet = null;
            List<VW_ZS_JBZDZD_DZBLEntity> list = new List<VW_ZS_JBZDZD_DZBLEntity>();
            try
            {
                dataSet = OracleDataAccess.ExecuteDataSet(sql);
                // Only the first table of the result is read. Convert.ToString turns a database
                // null into an empty string, so none of the six fields set here is ever null.
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    VW_ZS_JBZDZD_DZBLEntity vW_ZS_JBZDZD_DZBLInfo = new VW_ZS_JBZDZD_DZBLEntity();
                    // Each named column must exist in the result, or the DataRow indexer throws
                    // ArgumentException.
                    vW_ZS_JBZDZD_DZBLInfo.ICD900 = Convert.ToString(dataRow["ICD900"]);
                    vW_ZS_JBZDZD_DZBLInfo.JBMC00 = Convert.ToString(dataRow["JBMC00"]);
                    vW_ZS_JBZDZD_DZBLInfo.PYSM00 = Convert.ToString(dataRow["PYSM00"]);
                    vW_ZS_JBZDZD_DZBLInfo.WBSM00 = Convert.ToString(dataRow["WBSM00"]);
                    vW_ZS_JBZDZD_DZBLInfo.SFCRB0 = Convert.ToString(dataRow["SFCRB0"]);
                    vW_ZS_JBZDZD_DZBLInfo.CRBMC0 = Convert.ToString(dataRow["CRBMC0"]);
                    list.Add(vW_ZS_JBZDZD_DZBLInfo);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and then rethrown, so callers see the exception and never
                // receive a partial list.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// way picks the searched column (0 ICD900, 1 JBMC00, 2 PYSM00, 3 WBSM00), type picks the
        /// match style, and count sets the row limit.
        /// </summary>
        public List<VW_ZS_JBZDZD_DZBLEntity> GetList(string text, int way,int type,string count)
        {
            string field = "";
            switch (way)
            {
                case 0:
                    field = "ICD900";
                    break;
                case 1:
                    field = "JBMC00";
                    break;
                case 2:
                    field = "PYSM00";
                    break;
                case 3:
                    field = "WBSM00";
                    break;
            }
            // Unlike GetList(code, count), this search returns only rows whose SFYX00 is '1'.
            string sql = "select * from vw_zs_jbzdzd_dzbl where 1=1 and SFYX00 = '1'";
            // Blank or whitespace-only text skips the match condition, leaving only the SFYX00
            // filter and the row limit. The text itself is not trimmed before use, and null text
            // throws here.
            if (text.Trim() != "")
            {
                switch (type)
                {
                    case 0:
                        // type 0 matches values that start with text; type 1 matches values that
                        // contain it anywhere.
                        sql += " and " + field + " like '" + Escape(text) + "%'";
                        break;
                    case 1:
                        sql += " and " + field + " like '%" + Escape(text) + "%'";
                        break;
                    case 2:
                        // type 2 puts % before every character and after the last one, which
                        // matches values containing those characters in order with anything
                        // between them. Example: "abc" gives textArr ["%a", "%b", "%c%"], which is
                        // joined as "%a%b%c%".
                        string[] textArr = new string[text.Length];
                        for (int i = 0; i < text.Length; i++)
                        {
                            textArr[i]= "%" + text.Substring(i, 1);
                            if (i==text.Length-1)
                            {
                                textArr[i]= "%" + text.Substring(i, 1)+"%";
                            }
                        }
                        text = "";
                        for (int i = 0; i < textArr.Length; i++)
                        {
                            text += textArr[i];
                        }
                        // Escape runs on the finished pattern, so a quote in the input is still
                        // doubled.
                        sql += " and " + field + " like '" + Escape(text) + "'";
                        break;
                }
            }
            sql = sql + " and rownum<=" + ToRowCount(count) + " order by icd900";
            return this.GetListBySql(sql);
        }



        /// <summary>
        /// Applies the same code rules as GetList(code, count), but against the table xt_icd900,
        /// with no row limit and no SFYX00 filter.
        /// </summary>
        public List<VW_ZS_JBZDZD_DZBLEntity> GetTableList(string code)
        {
            string strSql = "";
            strSql = "select * from xt_icd900 where substr(icd900,1,3)='" + Escape(code) + "'";
            if (code == "all")
            {
                strSql = "select * from xt_icd900 where 1=1";
            }

            if (code.Length>3)
            {
                strSql = "select * from xt_icd900 where substr(icd900,1,3) between '" + Escape(code.Substring(0, 3)) + "' and '" + Escape(code.Substring(4, 3)) + "'";
            }
            strSql = strSql + "  order by icd900";
            return this.GetTableListBySql(strSql);
        }

        /// <summary>
        /// Maps the same fourteen columns that Add and Update write, and not the view's CRBMC0; the
        /// select * must return all fourteen or the row indexer throws.
        /// </summary>
        private List<VW_ZS_JBZDZD_DZBLEntity> GetTableListBySql(string sql)
        {
            DataSet dataSet = null;
            List<VW_ZS_JBZDZD_DZBLEntity> list = new List<VW_ZS_JBZDZD_DZBLEntity>();
            try
            {
                dataSet = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    VW_ZS_JBZDZD_DZBLEntity vW_ZS_JBZDZD_DZBLInfo = new VW_ZS_JBZDZD_DZBLEntity();
                    vW_ZS_JBZDZD_DZBLInfo.ICD900 = Convert.ToString(dataRow["ICD900"]);
                    vW_ZS_JBZDZD_DZBLInfo.JBMC00 = Convert.ToString(dataRow["JBMC00"]);
                    vW_ZS_JBZDZD_DZBLInfo.PYSM00 = Convert.ToString(dataRow["PYSM00"]);
                    vW_ZS_JBZDZD_DZBLInfo.WBSM00 = Convert.ToString(dataRow["WBSM00"]);
                    vW_ZS_JBZDZD_DZBLInfo.SFCRB0 = Convert.ToString(dataRow["SFCRB0"]);
                    vW_ZS_JBZDZD_DZBLInfo.FZM000 = Convert.ToString(dataRow["FZM000"]);
                    vW_ZS_JBZDZD_DZBLInfo.M16800 = Convert.ToString(dataRow["M16800"]);
                    vW_ZS_JBZDZD_DZBLInfo.YQBGBZ = Convert.ToString(dataRow["YQBGBZ"]);
                    vW_ZS_JBZDZD_DZBLInfo.GTICD9 = Convert.ToString(dataRow["GTICD9"]);
                    vW_ZS_JBZDZD_DZBLInfo.SYBZ00 = Convert.ToString(dataRow["SYBZ00"]);
                    vW_ZS_JBZDZD_DZBLInfo.PXH000 = Convert.ToString(dataRow["PXH000"]);
                    vW_ZS_JBZDZD_DZBLInfo.SFMXB0 = Convert.ToString(dataRow["SFMXB0"]);
                    vW_ZS_JBZDZD_DZBLInfo.SFYX00 = Convert.ToString(dataRow["SFYX00"]);
                    vW_ZS_JBZDZD_DZBLInfo.XTBZ00 = Convert.ToString(dataRow["XTBZ00"]);
                    list.Add(vW_ZS_JBZDZD_DZBLInfo);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }


        /// <summary>
        /// Binds all fourteen XT_ICD900 columns from the entity, and each parameter name matches
        /// its placeholder in the statement.
        /// </summary>
        public void Add(VW_ZS_JBZDZD_DZBLEntity entity)
        {
            string sql = "insert into XT_ICD900(ICD900,FZM000,JBMC00,M16800,PYSM00,WBSM00,YQBGBZ,SFCRB0,GTICD9,SYBZ00,PXH000,SFMXB0,SFYX00,XTBZ00) values(:ICD900,:FZM000,:JBMC00,:M16800,:PYSM00,:WBSM00,:YQBGBZ,:SFCRB0,:GTICD9,:SYBZ00,:PXH000,:SFMXB0,:SFYX00,:XTBZ00)";
            OracleParameter[] paramValues = new OracleParameter[]{
                new OracleParameter(":ICD900", entity.ICD900),
                new OracleParameter(":FZM000", entity.FZM000),
                new OracleParameter(":JBMC00", entity.JBMC00),
                new OracleParameter(":M16800", entity.M16800),
                new OracleParameter(":PYSM00", entity.PYSM00),
                new OracleParameter(":WBSM00", entity.WBSM00),
                new OracleParameter(":YQBGBZ", entity.YQBGBZ),
                new OracleParameter(":SFCRB0", entity.SFCRB0),
                new OracleParameter(":GTICD9", entity.GTICD9),
                new OracleParameter(":SYBZ00", entity.SYBZ00),
                new OracleParameter(":PXH000", entity.PXH000),
                new OracleParameter(":SFMXB0", entity.SFMXB0),
                new OracleParameter(":SFYX00", entity.SFYX00),
                new OracleParameter(":XTBZ00", entity.XTBZ00)};
            OracleDataAccess.ExecuteNoneQuery(sql, paramValues);
        }


        /// <summary>
        /// Deletes every row whose ICD900 equals id, with id bound as a parameter.
        /// </summary>
        public void Delete(string id)
        {
            string sql = "delete from XT_ICD900 where ICD900=:ICD900";
            OracleParameter[] paramValues = new OracleParameter[]{new OracleParameter(":ICD900", id)};
            OracleDataAccess.ExecuteNoneQuery(sql, paramValues);
        }

        public void Update(VW_ZS_JBZDZD_DZBLEntity entity)
        {
            // ICD900 appears in both the set list and the where clause but is bound once. The row
            // is therefore found by the entity's ICD900 and keeps that value, so this method
            // cannot change the key itself.
            string sql = "update XT_ICD900 set ICD900=:ICD900,FZM000=:FZM000,JBMC00=:JBMC00,M16800=:M16800,PYSM00=:PYSM00,WBSM00=:WBSM00,YQBGBZ=:YQBGBZ,SFCRB0=:SFCRB0,GTICD9=:GTICD9,SYBZ00=:SYBZ00,PXH000=:PXH000,SFMXB0=:SFMXB0,SFYX00=:SFYX00,XTBZ00=:XTBZ00 where ICD900=:ICD900";
            OracleParameter[] paramValues = new OracleParameter[]{
                new OracleParameter(":ICD900", entity.ICD900),
                new OracleParameter(":FZM000", entity.FZM000),
                new OracleParameter(":JBMC00", entity.JBMC00),
                new OracleParameter(":M16800", entity.M16800),
                new OracleParameter(":PYSM00", entity.PYSM00),
                new OracleParameter(":WBSM00", entity.WBSM00),
                new OracleParameter(":YQBGBZ", entity.YQBGBZ),
                new OracleParameter(":SFCRB0", entity.SFCRB0),
                new OracleParameter(":GTICD9", entity.GTICD9),
                new OracleParameter(":SYBZ00", entity.SYBZ00),
                new OracleParameter(":PXH000", entity.PXH000),
                new OracleParameter(":SFMXB0", entity.SFMXB0),
                new OracleParameter(":SFYX00", entity.SFYX00),
                new OracleParameter(":XTBZ00", entity.XTBZ00)};
            OracleDataAccess.ExecuteNoneQuery(sql, paramValues);
        }

    }
}
