/*
 * Reads, saves and deletes rows of the ZS_SJYHX0 data-element mapping table in Oracle.
 * GetZS_SJYHX0 builds a filtered query and fills a DataSet through a shared adapter field, which
 * UpdateZS_SJYHX0 later reuses to write an edited DataTable back, so a read should come first on
 * the same instance. GetZS_SJYHX0ByItemCode is a plain read by BLXZ00, and DeleteZS_SJYHX0 binds
 * its key as a parameter. Every method logs a caught exception and then rethrows it.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using System;
using System.Data;
using System.Data.OracleClient;
namespace Medical.Common
{
    public class ZS_SJYHX0Handler
    {
        /// <summary>
        /// Passed by reference into ExecuteUpdatableDataSet, so the adapter it holds afterward is
        /// the one UpdateZS_SJYHX0 reuses.
        /// </summary>
        private System.Data.Common.DataAdapter oda = new OracleDataAdapter();
        private string sqlStr = "";

        /// <summary>
        /// 获取数据元数据
        /// </summary>
        /// <param name="itemCode">数据元编码</param>
        /// <param name="elementName">数据元名称</param>
        /// <param name="table">获取表</param>
        /// <returns>返回数据元数据集</returns>
        public DataTable GetZS_SJYHX0(string itemCode, string elementName, string table)
        {
            DataSet ds = new DataSet();
            try
            {
                sqlStr = "SELECT BLXZ00,SJYMC0,HXBMC0,HXZD00,HXTJ00,HXLX00,SFYX00 FROM ZS_SJYHX0 WHERE 1=1 ";
                // Only the empty string skips a filter; a null argument passes this check and
                // concatenates as empty text, giving BLXZ00=''.
                if (itemCode != "")
                {
                    sqlStr += " and BLXZ00='" + EscapeSql(itemCode) + "'";
                }
                if (elementName != "")
                {
                    // Wrapping the escaped value in % makes this a substring match, so blood
                    // matches any name that contains blood.
                    sqlStr += " and SJYMC0 like '%" + EscapeSql(elementName) + "%'";
                }
                if (table != "")
                {
                    sqlStr += " and HXBMC0 like '%" + EscapeSql(table) + "%'";
                }
                OracleDataAccess.ExecuteUpdatableDataSet(sqlStr, "SJHX", ref ds, ref oda);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return ds.Tables[0];
        }

         /// <summary>
        /// 根据病历性质获取数据元配置数据
        /// </summary>
        /// <param name="itemCode">数据元编码</param>
        /// <returns>返回数据元数据集</returns>
        public DataTable GetZS_SJYHX0ByItemCode(string itemCode)
        {
            DataSet ds = new DataSet();
            try
            {
                sqlStr = "SELECT BLXZ00,SJYMC0,HXBMC0,HXZD00,HXTJ00,HXLX00,SFYX00 FROM ZS_SJYHX0 WHERE  BLXZ00='"+EscapeSql(itemCode)+"'";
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
        /// 更新数据元
        /// </summary>
        /// <param name="dt">需要更新的数据</param>
        public void UpdateZS_SJYHX0(DataTable dt)
        {
            // Resets the adapter's select text to the unfiltered column list before Update; the
            // cast needs oda to still be an OracleDataAdapter that already has a select command.
            try
            {
                ((OracleDataAdapter)oda).SelectCommand.CommandText = "SELECT BLXZ00,SJYMC0,HXBMC0,HXZD00,HXTJ00,HXLX00,SFYX00 FROM ZS_SJYHX0";
                ((OracleDataAdapter)oda).Update(dt);
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 删除数据元
        /// </summary>
        /// <param name="id">数据元编码</param>
        public void DeleteZS_SJYHX0(string id)
        {
            try
            {
                // The key is bound as the :BLXZ00 parameter, so it is not escaped.
                sqlStr = "DELETE FROM ZS_SJYHX0 WHERE BLXZ00=:BLXZ00";
                OracleDataAccess.ExecuteNoneQuery(sqlStr, new OracleParameter(":BLXZ00", id));
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
