/*
 * Builds Oracle SELECT statements against the department table BM_BMBM00 as text and returns the
 * first result table. GetCmbDataSource adds optional filters for combo-box data, GetDeptInfo
 * fetches rows by department number, and the private EscapeSql helper doubles quotes in string
 * values before they are spliced into the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Data;
namespace Medical.Common
{
    /// <summary>
    /// 科室相关信息
    /// </summary>
    public class BM_BMBM00
    {
        /// <summary>
        /// 获取下拉列表数据
        /// </summary>
        /// <param name="czbz00list"></param>
        /// <param name="flag00str"></param>
        /// <param name="bmxz00list"></param>
        /// <returns></returns>
        public DataTable GetCmbDataSource(List<string> czbz00list, string flag00str, List<string> bmxz00list)
        {
            StringBuilder sb = new StringBuilder();
            // The constant 1=1 condition lets every optional filter below start with and, whether
            // or not an earlier filter was added.
            sb.Append("select BMMC00,BMBH00 from BM_BMBM00 where 1=1 ");

            if (czbz00list.Count > 0)
            {
                // Both lists must be non-null because Count is read directly; the values become a
                // quoted IN list, so A and B give in ('A','B').
                sb.AppendFormat(" and czbz00 in ('{0}')", string.Join("','", czbz00list.Select(EscapeSql).ToArray()));
            }
            if (bmxz00list.Count>0)
            {
                sb.AppendFormat(" and bmxz00 in ('{0}')", string.Join("','", bmxz00list.Select(EscapeSql).ToArray()));
            }
            if (!string.IsNullOrEmpty(flag00str))
            {
                sb.AppendFormat(" and flag00 = '{0}'", EscapeSql(flag00str));
            }
            return OracleDataAccess.ExecuteDataSet(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取科室的信息
        /// </summary>
        /// <param name="strBMBH00"></param>
        /// <returns></returns>
        public DataTable GetDeptInfo(int strBMBH00)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from BM_BMBM00 ");
            // The int argument is concatenated as a number, so no quoting is involved here.
            sb.Append(" where BMBH00=" + strBMBH00);
            return OracleDataAccess.ExecuteDataSet(sb.ToString()).Tables[0];
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so O'B becomes O''B; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

    }
}
