/*
 * Builds SQL text for an operation-category tree and for a filtered operation dictionary lookup.
 * The query runs through SqliteQueryMgr when SystemUtil.localdb is set and through
 * OracleDataAccess otherwise, and the first result table is returned. Caller strings placed inside
 * quoted literals have their single quotes doubled, and a caller-supplied view name must pass
 * IsObjectName first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Medical.Common.Util;
using Medical.Common.Handler;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.sqlite;

namespace Medical.Common
{
    /// <summary>
    /// 手术分类操作
    /// </summary>
    public class OperationCategoryHandler
    {
        
        #region 通过上级编号获取下级分类列表
        /// <summary>
        /// 通过上级编号获取下级分类列表
        /// </summary>
        /// <param name="bh0000"></param>
        public DataTable GetCatoryList(string bh0000)
        {
            string text = "";
            try
            {
                text = "select Id0000,BH0000,CM3QSD,CM3JSD,JDLBSM1,trim(JDLBSM) JDLBSM from vw_ys_cm3000_tree where 1=1";
                // A null or empty code selects the top level, meaning codes of length 3.
                if (bh0000 == null || bh0000 == "")
                {
                    text = text + " and length(BH0000)=3";
                }
                else
                {
                    // Children are taken as codes four characters longer that start with the
                    // parent's code. For example, parent 001 (length 3) matches codes of length 7
                    // beginning with 001.
                    text = text + " and length(BH0000)=" + (bh0000.Length + 4).ToString() + " and bh0000 like '" + bh0000.Replace("'", "''") + "%'";
                }
                text = text + " order by BH0000";
                DataTable Dt = null;
                if (SystemUtil.localdb)
                {
                    Dt = SqliteQueryMgr.getInstance().queryDataService(text, 0);
                }
                else
                {
                    Dt = OracleDataAccess.ExecuteDataSet(text).Tables[0];
                }
                return Dt;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public DataTable GetCm3SsZdList(string text, int way, int type, string count, string code, string tableName,int ssdj00)
        {
            string wayStr = "";
            // way picks the column that is searched and sorted on. Value 4 searches PYSM00 and
            // cm3000 together, and any unknown value falls back to PYSM00.
            switch (way)
            {
                case 0:
                    wayStr = "cm3000";
                    break;
                case 1:
                    wayStr = "ssmc00";
                    break;
                case 2:
                    wayStr = "PYSM00";
                    break;
                case 3:
                    wayStr = "WBSM00";
                    break;
                case 4:
                    wayStr = "PYSM00&cm3000";
                    break;
                default:
                    wayStr = "PYSM00";
                    break;
            }
            //默认手术首字母快速
            //标准手术字典视图
            if (string.IsNullOrEmpty(tableName)) tableName = "VW_ZS_CM3000_ZYDZBL";
            if (!IsObjectName(tableName)) throw new ArgumentException("tableName");

            string strSQL = "select a.* from " + tableName + " a where 1=1 ";
            switch (type)
            {
                case 0:
                    //最左匹配,精确匹配
                    if (way == 4)
                    {
                        strSQL += " and (upper(a.PYSM00) like '" + text.ToUpper().Replace("'", "''") + "%' or upper(a.cm3000) like '" + text.ToUpper().Replace("'", "''") + "%')";
                    }
                    else { strSQL += " and upper(a." + wayStr + ") like '" + text.ToUpper().Replace("'", "''") + "%'"; }
                    break;
                case 1:
                    //模糊 匹配
                    if (way == 4)
                    {
                        strSQL += " and (upper(a.PYSM00) like '%" + text.ToUpper().Replace("'", "''") + "%' or upper(a.cm3000) like '%" + text.ToUpper().Replace("'", "''") + "%')";
                    }
                    else { strSQL += " and upper(a." + wayStr + ") like '%" + text.ToUpper().Replace("'", "''") + "%'"; }
                    break;
                case 2:
                    //乱序
                    foreach (char a in text)
                    {
                        if (way == 4)
                        {
                            strSQL += " and (upper(a.PYSM00) like '%" + a.ToString().ToUpper().Replace("'", "''") + "%' or upper(a.cm3000) like '%" + a.ToString().ToUpper().Replace("'", "''") + "%')";
                        }
                        else { strSQL += " and upper(a." + wayStr + ") like '%" + a.ToString().ToUpper().Replace("'", "''") + "%'"; }
                    }
                    break;
                // Any other type value adds no text filter.
                default: break;
            }
            // A code longer than 3 is read as a range made of characters 0-2 and 4-6, so abc-xyz
            // gives between 'abc' and 'xyz'. Such a code needs at least 7 characters. code must
            // not be null, and an empty code adds no filter.
            if (code.Length > 3)
            {
                strSQL += " and substr(a.cm3000,1,3) between '" + code.Substring(0, 3).Replace("'", "''") + "' and '" + code.Substring(4, 3).Replace("'", "''") + "'";
            }
            else if (code.Length == 3)
            {
                strSQL += " and substr(a.cm3000,1,3)='" + code.Replace("'", "''") + "'";
            }
            if (!SystemUtil.localdb)
            {
                // count is converted to an int before it is appended, so a non-numeric value
                // throws FormatException instead of reaching the SQL.
                strSQL += " and rownum<=" + Convert.ToInt32(count);
            }
            if (SystemUtil.GetSystemParameter("ZS_YSSSDJGL", "N") == "Y") {
               // This filter applies only when ZS_YSSSDJGL reads Y; it then drops rows whose
               // SSDJBH is below ssdj00. Because ssdj00 is an int, it is appended as digits.
               strSQL += " and SSDJBH>="+ssdj00;
            }

            // The combined mode has no single column, so results are sorted by the CM-3 code.
            if (wayStr == "PYSM00&cm3000")
            {
                strSQL += " order by a.cm3000";
            }
            else
            {
                strSQL += " order by a." + wayStr;
            }
            DataTable Dt = null;
            if (SystemUtil.localdb)
            {
                Dt = SqliteQueryMgr.getInstance().queryDataService(strSQL, Convert.ToInt32(count));
            }
            else
            {
                Dt = OracleDataAccess.ExecuteDataSet(strSQL).Tables[0];
            }
            return Dt;
        }

        /// <summary>
        /// Accepts only letters, digits, _, $, # and the dot, so a qualified name such as
        /// SCHEMA.VIEW passes. A space, quote or parenthesis makes GetCm3SsZdList throw
        /// ArgumentException before any SQL is built.
        /// </summary>
        private static bool IsObjectName(string name)
        {
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '$' && c != '#' && c != '.') return false;
            }
            return true;
        }
        #endregion
    }
}
