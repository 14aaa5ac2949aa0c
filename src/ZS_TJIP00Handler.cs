/*
 * Keeps per-IP counters in two Oracle tables. AddOrUpdate reads the newest ZS_TJIP00 row for an
 * address and changes its DKCS00 count by the flag. It then either inserts a new row through
 * AddTJIP or updates the newest row through UpdaTJIP, which stamps ZHRQ00 and ZHSJ00 when the
 * count reaches zero. UpdatePrintNumber counts prints per local IP in ZS_TJDYIP, creating the row
 * on the first print. Failures are logged with SystemUtil.LogError and rethrown.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Common.Handler;

namespace Medical.Common
{
    /// <summary>
    /// Holds no fields; each call reads the current rows and writes straight to the database.
    /// </summary>
    public class ZS_TJIP00Handler
    {
        # region PatientList

        /// <summary>
        /// Record system login information(add or update)
        /// </summary>
        /// <param name="ipStr">IP date</param>
        /// <param name="Flag">登录0 注销1 系统启动2</param>
        public void AddOrUpdate(string ipStr, string Flag)
        {
            try
            {
                // Read before any check, but used only when a row is inserted or updated.
                string hostStr = OtherTool.GetHostName();
                int dkCs = 0;
                // Descending ID0000 order makes Rows[0] the newest row for this address.
                string sql = "SELECT * FROM ZS_TJIP00 WHERE IP0000=:IP0000 ORDER BY ID0000 DESC";
                DbParameter[] selectParms = new DbParameter[] {
                    new OracleParameter(":IP0000", ipStr)
                };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, selectParms);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Convert.ToInt32 throws if DKCS00 is DBNull, so the stored count must not be
                    // null.
                    dkCs = Convert.ToInt32(ds.Tables[0].Rows[0]["DKCS00"]);
                }
                else
                {
                    // On login or start-up with no row for this address there is no count to lower
                    // or reset, so it returns without writing.
                    if (Flag == "2" || Flag == "0")  
                    {
                        return;
                    }
                }

                // Flag "0" lowers the count without going below zero: 2 becomes 1, and 0 stays 0.
                if (Flag == "0")
                {//登录
                    if (dkCs > 0)
                    {
                        dkCs--;
                    }
                    else
                    {
                        dkCs = 0;
                    }
                }
                else if (Flag == "1")//注销
                {
                    // Flag "1" raises the count by one.
                    dkCs++;
                }
                else if (Flag == "2")//系统启动
                {
                    // Flag "2" resets the count; any other flag value leaves it as read.
                    dkCs = 0;
                }
                
                // Only a "1" that brings the count to 1 inserts a new row. With no row, 0 becomes
                // 1 and a row is inserted; the same happens when the newest row holds 0. All other
                // cases update that newest row.
                if (dkCs == 1 && Flag == "1")
                {
                    AddTJIP(ipStr, hostStr, dkCs, Flag);
                }
                else
                {
                    // ID0000 of the newest row is the key for the update.
                    int id =  Convert.ToInt32(ds.Tables[0].Rows[0]["ID0000"].ToString());
                    UpdaTJIP(ipStr, dkCs, hostStr, id, Flag);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// ADD information
        /// </summary>
        /// <param name="ipStr">IP data</param>
        /// <param name="hostStr">主机名称</param>
        private void AddTJIP(string ipStr, string hostStr, int dkCs,string flag)
        {
            try
            {
                // Repeats the caller's condition, so a call with any other values writes nothing.
                if (dkCs == 1 && flag == "1")
                {//登录注销次数增加时，插入当前IP
                    // ZHRQ00 and ZHSJ00 start as NULL; UpdaTJIP fills them later when the count
                    // falls back to 0.
                    string sql = "INSERT INTO ZS_TJIP00 (ID0000,IP0000,JQMC00,DKCS00,DKRQ00,DKSJ00,DKZBH0,DKZXM0,ZHRQ00,ZHSJ00)VALUES(:ID0000,:IP0000,:JQMC00,:DKCS00,:DKRQ00,:DKSJ00,:DKZBH0,:DKZXM0,NULL,NULL)";
                    // The new ID0000 comes from the named sequence through
                    // CommonHandler.NextSequenceNumber.
                    int id = CommonHandler.NextSequenceNumber("SD_ZS_ZS_TJIP00_ID0000");
                    DbParameter[] parms = new DbParameter[] {
                        new OracleParameter(":ID0000",id),
                        new OracleParameter(":IP0000",ipStr),
                        new OracleParameter(":JQMC00",hostStr),
                        new OracleParameter(":DKCS00",dkCs),
                        new OracleParameter(":DKRQ00",SystemUtil.BeginDate),                        
                        new OracleParameter(":DKSJ00",SystemUtil.BeginTime),
                        new OracleParameter(":DKZBH0",SystemUtil.LoginUser.UserId),
                        new OracleParameter(":DKZXM0",SystemUtil.LoginUser.UserName)
                    };
                    OracleDataAccess.ExecuteDataSet(sql, parms);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// Update information
        /// </summary>
        /// <param name="ipStr">IP data</param>
        /// <param name="dkCs">登记次数</param>
        /// <param name="hostStr">主机名称</param>
        private void UpdaTJIP(string ipStr, int dkCs, string hostStr, int id,string flag)
        {
            try
            {
                // When the count reaches zero the end date and time are also stamped, but only
                // while ZHRQ00 is still NULL. A row that is already closed matches nothing, so its
                // stored count and stamps stay as they were.
                if (dkCs == 0)
                {
                    string sql = "UPDATE ZS_TJIP00 SET DKCS00=:DKCS00,ZHRQ00=:ZHRQ00,ZHSJ00=:ZHSJ00 WHERE IP0000=:IP0000 AND  ID0000=:ID0000 and ZHRQ00 IS NULL";
                    DbParameter[] parms = new DbParameter[] {
                        new OracleParameter(":DKCS00",dkCs),                       
                        new OracleParameter(":IP0000",ipStr),
                        new OracleParameter(":ID0000",id),
                        new OracleParameter(":ZHRQ00",SystemUtil.BeginDate),                        
                        new OracleParameter(":ZHSJ00",SystemUtil.BeginTime)
                    };
                    OracleDataAccess.ExecuteDataSet(sql, parms);
                }
                else
                {
                    // A nonzero count changes only DKCS00 on the row matching both IP0000 and
                    // ID0000.
                    string sql = "UPDATE ZS_TJIP00 SET DKCS00=:DKCS00 WHERE IP0000=:IP0000 AND  ID0000=:ID0000";
                    DbParameter[] parms = new DbParameter[] {
                        new OracleParameter(":DKCS00",dkCs),                       
                        new OracleParameter(":IP0000",ipStr),
                        new OracleParameter(":ID0000",id)
                    };
                    OracleDataAccess.ExecuteDataSet(sql, parms);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 每次打印之后插入数据到打印的次数中
        /// </summary>
        public void UpdatePrintNumber()
        {
            try
            {
                string Ip = OtherTool.GetIPAddress();
                // A blank IP address skips counting entirely.
                if (Ip.Trim() == "")
                {
                    return;
                }
                string hostStr = OtherTool.GetHostName();

                // Only checks whether this IP already has a row; the row's values are not read.
                string sql = "SELECT * FROM ZS_TJDYIP WHERE IP0000=:IP0000";
                DbParameter[] selectParms = new DbParameter[] {
                    new OracleParameter(":IP0000",Ip)
                };
                DataSet ds = OracleDataAccess.ExecuteDataSet(sql, selectParms);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The database adds one to the stored count, so no count is read here, and the
                    // last-print date and time are refreshed.
                    sql = "UPDATE ZS_TJDYIP SET DYCS00=DYCS00+1,ZHDYRQ=:ZHDYRQ,ZHDYSJ=:ZHDYSJ WHERE IP0000=:IP0000 ";
                    DbParameter[] parms = new DbParameter[] {
                        new OracleParameter(":ZHDYRQ",SystemUtil.BeginDate),                        
                        new OracleParameter(":ZHDYSJ",SystemUtil.BeginTime),
                        new OracleParameter(":IP0000",Ip)
                    };
                    OracleDataAccess.ExecuteDataSet(sql, parms);
                }
                else
                {
                    // A first print creates the row with DYCS00 set to 1 and the start date and
                    // time stamped.
                    sql = "INSERT INTO ZS_TJDYIP (IP0000,JQMC00,DYCS00,KSDYRQ,KSDYSJ)VALUES(:IP0000,:JQMC00,1,:KSDYRQ,:KSDYSJ)";
                    DbParameter[] parms = new DbParameter[] {
                        new OracleParameter(":IP0000",Ip),
                        new OracleParameter(":JQMC00",hostStr),
                        new OracleParameter(":KSDYRQ",SystemUtil.BeginDate),                        
                        new OracleParameter(":KSDYSJ",SystemUtil.BeginTime)
                    };
                    OracleDataAccess.ExecuteDataSet(sql, parms);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        # endregion
    }
}
