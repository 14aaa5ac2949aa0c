/*
 * Builds a select for the dosage-form table's name, number and category columns, appends an
 * optional filter clause, and returns the first result table.
 */
using System;
using System.Text;
using System.Data;
using Medical.Common.Data;

namespace Medical.Common
{
    public class BM_YPJX00
    {
        public  DataTable GetCmbDataSource(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select JXMC00,JXBH00,LBBH00 from BM_YPJX00 ");
            // A blank or whitespace-only filter leaves the query unfiltered; a null filter throws
            // here, because Trim is called on it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OracleDataAccess.ExecuteDataSet(strSql.ToString()).Tables[0];
        }
    }
}
