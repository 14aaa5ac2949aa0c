/*
 * Builds a query for the name and code columns of BM_YPLB00, appends the caller's where text when
 * it is not blank, and returns the first result table for binding to a combo box.
 */
using System;
using System.Text;

using System.Data;
using Medical.Common.Data;

namespace Medical.Common
{
    /// <summary>
    /// BM_YPLB00(药品类别) 
    /// </summary>
    public class BM_YPLB00
    {
        /// <summary>
        /// 用于绑定ComboBox的数据源。
        /// </summary>
        /// <param name="strWhere">where条件</param>
        /// <returns></returns>
        public DataTable GetCmbDataSource(string strWhere)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select LBMC00,LBBH00 from BM_YPLB00 ");
            // A null strWhere throws here, because Trim runs before the blank check.
            if (strWhere.Trim() != "")
            {
                sb.Append(" where " + strWhere);
            }
            return OracleDataAccess.ExecuteDataSet(sb.ToString()).Tables[0];
        }
    }
}
