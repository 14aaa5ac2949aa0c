/*
 * Reads and writes rows of the Oracle tables YG_YNGRBG and YG_BGYGYS through the static
 * OracleDataAccess helper, and maps single rows onto YG_YNGRBGEntity. The lookups build SQL text
 * from integer ids and from string filters passed through EscapeLiteral. They then copy the first
 * returned row field by field, or return null when nothing matches. The inserts, the update and
 * the delete send bound OracleParameter values instead. The class keeps no state, so its methods
 * can be called in any order; each one logs a failure through SystemUtil.LogError and rethrows it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Common.Data;

namespace Medical.Common
{
   /// <summary>
   /// Holds no fields and caches nothing, so every call runs its own statement through
   /// OracleDataAccess and two calls never share data.
   /// </summary>
   public class YG_YNGRBGHandler
    {
        /// <summary>
        /// 通过ID查询FROM  YG_YNGRBG 的记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
       public YG_YNGRBGEntity GetYuanNeiGRBGByID(int id)
       {
           // This empty DataSet is replaced by the one ExecuteDataSet returns.
           DataSet ds = new DataSet();
           // The comma join with a.bgczy0=b.ygbh00 acts as an inner join. A YG_YNGRBG row whose
           // BGCZY0 has no match in Bm_Ygbm00 is not found, and the method returns null even
           // though the ID exists. ZWXM00 comes from the joined table and fills BGZWXM.
           string sql = @"select ID0000, ZYID00,RYRQ00,BGRQ00,BGCZY0,BGKS00,GRRQ00,GRZD01,GRZD02,SFBYJC,
                                  BBMC00,BYT001,BYT002,RYZD01,RYZD02,a.BZ0000,YNBGK0,BGTJ00,b.ZWXM00 
                            from YG_YNGRBG a,Bm_Ygbm00 b WHERE a.bgczy0=b.ygbh00 and ID0000=" + id;
           YG_YNGRBGEntity entity = null;
           try
           {
               ds = OracleDataAccess.ExecuteDataSet(sql);
               // Only the first row is read; with no rows the entity stays null and that null is
               // returned.
               if (ds.Tables[0].Rows.Count > 0)
               {
                   DataRow dr = ds.Tables[0].Rows[0];
                   entity = new YG_YNGRBGEntity();
                   // Convert.ToInt32 throws InvalidCastException on a DBNull column, while
                   // Convert.ToString turns DBNull into an empty string. So null text columns come
                   // back as "" after Trim, but a null numeric column makes the whole lookup
                   // throw.
                   entity.ZYID00 = Convert.ToInt32(dr["ZYID00"]);
                   entity.RYRQ00 = Convert.ToString(dr["RYRQ00"]).Trim();
                   entity.BGRQ00 = Convert.ToString(dr["BGRQ00"]).Trim();
                   entity.BGZWXM = dr["ZWXM00"].ToString().Trim();
                   entity.BGKS00 = Convert.ToInt32(dr["BGKS00"]);
                   entity.GRRQ00 = Convert.ToString(dr["GRRQ00"]).Trim();
                   entity.GRZD01 = Convert.ToString(dr["GRZD01"]).Trim();
                   entity.GRZD02 = Convert.ToString(dr["GRZD02"]).Trim();
                   entity.SFBYJC = Convert.ToString(dr["SFBYJC"]).Trim();
                   entity.BBMC00 = Convert.ToString(dr["BBMC00"]).Trim();
                   entity.BYT001 = Convert.ToString(dr["BYT001"]).Trim();
                   entity.BYT002 = Convert.ToString(dr["BYT002"]).Trim();
                   entity.RYZD01 = Convert.ToString(dr["RYZD01"]).Trim();
                   entity.RYZD02 = Convert.ToString(dr["RYZD02"]).Trim();
                   entity.BZ0000 = Convert.ToString(dr["BZ0000"]).Trim();
                   entity.YNBGK0 = Convert.ToString(dr["YNBGK0"]).Trim();
                   entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                   entity.BGCZY0 = Convert.ToInt32(dr["BGCZY0"]);
                   entity.BGTJ00 = Convert.ToString(dr["BGTJ00"]).Trim();
               }
           }
           catch (Exception ex)
           {
               // The error is logged with an empty message and then rethrown, so callers still see
               // the failure.
               SystemUtil.LogError(ex, "");
               throw ex;
           }
           return entity;
       }

        /// <summary>
        /// 根据病人Id和病例库类型查询院内归档信息
        /// </summary>
        /// <param name="zyid"></param>
        /// <param name="bgkStr"></param>
        /// <returns></returns>
       public YG_YNGRBGEntity GetYuanNeiGRBGByBRID(int zyid, string bgkStr)
       {
           DataSet ds = new DataSet();
           // Uses the same join as the ID lookup, filtered by ZYID00 and an exact YNBGK0 value. A
           // null bgkStr becomes YNBGK0='' through EscapeLiteral rather than failing. There is no
           // ORDER BY, so when several rows match, which one is read first is left to the
           // database.
           string sql = @"select a.ID0000, a.ZYID00,a.RYRQ00,a.BGRQ00,a.BGCZY0,a.BGKS00,a.GRRQ00,a.GRZD01,a.GRZD02,a.SFBYJC,a.BBMC00,a.BYT001,a.BYT002,a.RYZD01,a.RYZD02,a.BZ0000,a.YNBGK0,a.BGTJ00,b.ZWXM00 from YG_YNGRBG a,BM_YGBM00 b  where a.bgczy0=b.ygbh00 and ZYID00=" + zyid + " AND YNBGK0='" + EscapeLiteral(bgkStr) + "'";
           YG_YNGRBGEntity entity = null;
           try
           {
               ds = OracleDataAccess.ExecuteDataSet(sql);
               if (ds.Tables[0].Rows.Count > 0)
               {
                   DataRow dr = ds.Tables[0].Rows[0];
                   entity = new YG_YNGRBGEntity();
                   entity.ZYID00 = Convert.ToInt32(dr["ZYID00"]);
                   entity.RYRQ00 = Convert.ToString(dr["RYRQ00"]).Trim();
                   entity.BGRQ00 = Convert.ToString(dr["BGRQ00"]).Trim();
                   entity.BGCZY0 = Convert.ToInt32(dr["BGCZY0"]);
                   // Unlike the ID and ZYID00 lookups, BGZWXM is taken here without Trim.
                   entity.BGZWXM = dr["ZWXM00"].ToString();
                   entity.BGKS00 = Convert.ToInt32(dr["BGKS00"]);
                   entity.GRRQ00 = Convert.ToString(dr["GRRQ00"]).Trim();
                   entity.GRZD01 = Convert.ToString(dr["GRZD01"]).Trim();
                   entity.GRZD02 = Convert.ToString(dr["GRZD02"]).Trim();
                   entity.SFBYJC = Convert.ToString(dr["SFBYJC"]).Trim();
                   entity.BBMC00 = Convert.ToString(dr["BBMC00"]).Trim();
                   entity.BYT001 = Convert.ToString(dr["BYT001"]).Trim();
                   entity.BYT002 = Convert.ToString(dr["BYT002"]).Trim();
                   entity.RYZD01 = Convert.ToString(dr["RYZD01"]).Trim();
                   entity.RYZD02 = Convert.ToString(dr["RYZD02"]).Trim();
                   entity.BZ0000 = Convert.ToString(dr["BZ0000"]).Trim();
                   entity.YNBGK0 = Convert.ToString(dr["YNBGK0"]).Trim();
                   entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                   entity.BGTJ00 = Convert.ToString(dr["BGTJ00"]).Trim();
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
        ///  根据病人Id和病例库类型查询院内归档信息
        /// </summary>
        /// <param name="zyid"></param>
        /// <param name="bgkStr"></param>
        /// <param name="id0000"></param>
        /// <returns></returns>
       public YG_YNGRBGEntity GetYuanNeiGRBGByBRID(int zyid, string bgkStr,int id0000)
       {
           DataSet ds = new DataSet();
           // Queries YG_YNGRBG alone with no join, so a row is found even when BGCZY0 has no match
           // in Bm_Ygbm00. BGZWXM is not set here, though, and keeps whatever a new entity starts
           // with. The extra ID0000 condition narrows the match to rows with that id.
           string sql = @"select ID0000, ZYID00,RYRQ00,BGRQ00,BGCZY0,BGKS00,GRRQ00,GRZD01,GRZD02,SFBYJC,BBMC00,BYT001,BYT002,RYZD01,RYZD02,BZ0000,YNBGK0,BGTJ00 from YG_YNGRBG where ZYID00=" + zyid + " AND YNBGK0='" + EscapeLiteral(bgkStr) + "' and ID0000="+id0000;
           YG_YNGRBGEntity entity = null;
           try
           {
               ds = OracleDataAccess.ExecuteDataSet(sql);
               if (ds.Tables[0].Rows.Count > 0)
               {
                   DataRow dr = ds.Tables[0].Rows[0];
                   entity = new YG_YNGRBGEntity();
                   entity.ZYID00 = Convert.ToInt32(dr["ZYID00"]);
                   entity.RYRQ00 = Convert.ToString(dr["RYRQ00"]).Trim();
                   entity.BGRQ00 = Convert.ToString(dr["BGRQ00"]).Trim();
                   entity.BGCZY0 = Convert.ToInt32(dr["BGCZY0"]);
                   entity.BGKS00 = Convert.ToInt32(dr["BGKS00"]);
                   entity.GRRQ00 = Convert.ToString(dr["GRRQ00"]).Trim();
                   entity.GRZD01 = Convert.ToString(dr["GRZD01"]).Trim();
                   entity.GRZD02 = Convert.ToString(dr["GRZD02"]).Trim();
                   entity.SFBYJC = Convert.ToString(dr["SFBYJC"]).Trim();
                   entity.BBMC00 = Convert.ToString(dr["BBMC00"]).Trim();
                   entity.BYT001 = Convert.ToString(dr["BYT001"]).Trim();
                   entity.BYT002 = Convert.ToString(dr["BYT002"]).Trim();
                   entity.RYZD01 = Convert.ToString(dr["RYZD01"]).Trim();
                   entity.RYZD02 = Convert.ToString(dr["RYZD02"]).Trim();
                   entity.BZ0000 = Convert.ToString(dr["BZ0000"]).Trim();
                   entity.YNBGK0 = Convert.ToString(dr["YNBGK0"]).Trim();
                   entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                   entity.BGTJ00 = Convert.ToString(dr["BGTJ00"]).Trim();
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
        /// 方法描述：根据科室Ｉｄ查询病案状态表
        /// </summary>
        /// <param name="dqksh"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
       public DataSet GetBaoGaoByKshAndZyh(string dqksh, string startDate, string endDate)
       {
           DataSet ds = new DataSet();
           try
           {
               // The view VW_YG_BGBRXX_ZYDZBL is left-joined to YG_YNGRBG on a.id0000=b.BGLXID.
               // View rows without a matching record still come back with BGLXID null, and several
               // matches repeat the view row. The constant 1=1 lets each optional filter below
               // begin with " and".
               string sql = @"select a.ZYID00,a.SFBG00,a.BGK000,a.BGRQ01,a.XM0000,a.ZYH000,a.RYRQ01,a.GRRQ01,
                                  a.GRZD01,a.GRZD02,a.BGRMC0,a.ID0000,b.id0000 BGLXID from VW_YG_BGBRXX_ZYDZBL a 
                                  left join YG_YNGRBG b on a.id0000=b.BGLXID where 1=1";
               // An empty string skips a filter. A null is not equal to "", so it still adds the
               // filter, and EscapeLiteral turns it into an empty literal. Example: dqksh "",
               // startDate "x", endDate "" appends only " and a.RYRQ00 >='x'".
               if (dqksh != "")
               {
                   sql = sql + " and a.DQKS00='" + EscapeLiteral(dqksh) + "'";
               }
               if (startDate != "")
               {
                   // Both bounds are inclusive and are sent as quoted literals, so how the
                   // comparison behaves depends on the type of RYRQ00 in the view.
                   sql = sql + " and a.RYRQ00 >='" + EscapeLiteral(startDate) + "'";
               }
               if (endDate != "")
               {
                   sql = sql + " and a.RYRQ00 <='" + EscapeLiteral(endDate) + "'";
               }
               // Rows come back ordered by the view's ID0000 ascending, and the whole DataSet is
               // returned without mapping.
               sql = sql + " order by A.ID0000 Asc";
               ds = OracleDataAccess.ExecuteDataSet(sql);
           }
           catch (Exception ex)
           {
               SystemUtil.LogError(ex, "");
               throw ex;
           }
           return ds;
       }

       /// <summary>
       /// Makes a value fit inside a single-quoted SQL literal by doubling each quote, so a'b
       /// becomes a''b. Null becomes an empty string, which the callers above then embed as ''.
       /// </summary>
       private static string EscapeLiteral(string value)
       {
           return value == null ? "" : value.Replace("'", "''");
       }



        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
       public int AddYG_YNGRBG(YG_YNGRBGEntity entity)
       {
           // BGRQ00 is not in the column list, so this insert never writes it, and the table
           // decides its value. ID0000 comes from the caller and is not generated here.
           string sql = @"Insert into YG_YNGRBG(ID0000,ZYID00,RYRQ00,BGCZY0,BGKS00,GRRQ00,GRZD01,GRZD02,SFBYJC,BBMC00,BYT001,BYT002,RYZD01,RYZD02,BZ0000,YNBGK0,BGTJ00) values (:ID0000,:ZYID00,:RYRQ00,:BGCZY0,:BGKS00,:GRRQ00,:GRZD01,:GRZD02,:SFBYJC,:BBMC00,:BYT001,:BYT002,:RYZD01,:RYZD02,:BZ0000,:YNBGK0,:BGTJ00)";
           try
           {
               // Seventeen parameters, one per placeholder, each named with the leading colon
               // exactly as in the SQL text.
               DbParameter[] parameters = new DbParameter[17];
               parameters[0] = new OracleParameter(":ID0000", entity.ID0000);
               parameters[1] = new OracleParameter(":ZYID00", entity.ZYID00);
               parameters[2] = new OracleParameter(":RYRQ00", entity.RYRQ00);
               parameters[3] = new OracleParameter(":BGCZY0", entity.BGCZY0);
               parameters[4] = new OracleParameter(":BGKS00", entity.BGKS00);
               parameters[5] = new OracleParameter(":GRRQ00", entity.GRRQ00);
               parameters[6] = new OracleParameter(":GRZD01", entity.GRZD01);
               parameters[7] = new OracleParameter(":GRZD02", entity.GRZD02);
               parameters[8] = new OracleParameter(":SFBYJC", entity.SFBYJC);
               parameters[9] = new OracleParameter(":BBMC00", entity.BBMC00);
               parameters[10] = new OracleParameter(":BYT001", entity.BYT001);
               parameters[11] = new OracleParameter(":BYT002", entity.BYT002);
               parameters[12] = new OracleParameter(":RYZD01", entity.RYZD01);
               parameters[13] = new OracleParameter(":RYZD02", entity.RYZD02);
               parameters[14] = new OracleParameter(":BZ0000", entity.BZ0000);
               parameters[15] = new OracleParameter(":YNBGK0", entity.YNBGK0);
               // A null BGTJ00 is stored as "0"; any other value, an empty string included, is
               // stored as given.
               parameters[16] = new OracleParameter(":BGTJ00", entity.BGTJ00 == null ? "0" : entity.BGTJ00);
               // Returns whatever OracleDataAccess.ExecuteNoneQuery reports for the statement.
               return OracleDataAccess.ExecuteNoneQuery(sql, parameters);
           }
           catch (Exception ex)
           {
               SystemUtil.LogError(ex, "");
               throw ex;
           }
       }

       /// <summary>
       /// 编辑
       /// </summary>
       /// <param name="entity"></param>
       /// <returns></returns>
       public int UpdateYG_YNGRBG(YG_YNGRBGEntity entity)
       {
           // Matches on ID0000 only and leaves ZYID00, YNBGK0 and BGRQ00 unchanged. XGRXM0 is
           // written here, though neither the insert nor any lookup in this class uses it. An
           // ID0000 with no row updates nothing and raises no error here.
           string sql = @"UPDATE YG_YNGRBG SET RYRQ00=:RYRQ00,BGCZY0=:BGCZY0,BGKS00=:BGKS00,GRRQ00=:GRRQ00,GRZD01=:GRZD01,GRZD02=:GRZD02,SFBYJC=:SFBYJC,BBMC00=:BBMC00,BYT001=:BYT001,BYT002=:BYT002,RYZD01=:RYZD01,RYZD02=:RYZD02,BZ0000=:BZ0000,BGTJ00=:BGTJ00,XGRXM0=:XGRXM0 WHERE ID0000=:ID0000";
           try
           {
               // Sixteen parameters, one per placeholder; ID0000 sits first in the array though it
               // comes last in the SQL text.
               DbParameter[] parameters = new DbParameter[16];
               parameters[0] = new OracleParameter(":ID0000", entity.ID0000);
               parameters[1] = new OracleParameter(":RYRQ00", entity.RYRQ00);
               parameters[2] = new OracleParameter(":BGCZY0", entity.BGCZY0);
               parameters[3] = new OracleParameter(":BGKS00", entity.BGKS00);
               parameters[4] = new OracleParameter(":GRRQ00", entity.GRRQ00);
               parameters[5] = new OracleParameter(":GRZD01", entity.GRZD01);
               parameters[6] = new OracleParameter(":GRZD02", entity.GRZD02);
               parameters[7] = new OracleParameter(":SFBYJC", entity.SFBYJC);
               parameters[8] = new OracleParameter(":BBMC00", entity.BBMC00);
               parameters[9] = new OracleParameter(":BYT001", entity.BYT001);
               parameters[10] = new OracleParameter(":BYT002", entity.BYT002);
               parameters[11] = new OracleParameter(":RYZD01", entity.RYZD01);
               parameters[12] = new OracleParameter(":RYZD02", entity.RYZD02);
               parameters[13] = new OracleParameter(":BZ0000", entity.BZ0000);
               // Uses the same null-to-"0" rule for BGTJ00 as the insert.
               parameters[14] = new OracleParameter(":BGTJ00", entity.BGTJ00 == null ? "0" : entity.BGTJ00);
               parameters[15] = new OracleParameter(":XGRXM0", entity.XGRXM0);
               return OracleDataAccess.ExecuteNoneQuery(sql, parameters);
           }
           catch (Exception ex)
           {
               SystemUtil.LogError(ex, "");
               throw ex;
           }
       }

        /// <summary>
        /// 通过归档ID查询出院医生
        /// </summary>
        /// <param name="Id0000"></param>
        /// <returns></returns>
       public DataSet GetYG_YNGRBGById(int Id0000)
       {
           // Returns every YG_BGYGYS row for this ID0000 as a raw DataSet, which may hold several
           // rows or none. The rows are not mapped to an entity.
           string sql = "select ZYID00,YGYSMC,ID0000 from YG_BGYGYS where Id0000=" + Id0000+"";
           DataSet ds = new DataSet();
           try
           {
               ds = OracleDataAccess.ExecuteDataSet(sql);
           }
           catch (Exception ex)
           {
               SystemUtil.LogError(ex, "");
               throw ex;
           }
           return ds;
       }


        /// <summary>
        /// 添加一条出院医生记录
        /// </summary>
        /// <param name="zyid"></param>
        /// <param name="ygysmc"></param>
        /// <param name="id"></param>
       public void AddYG_BGYGYS(int zyid, string ygysmc, int id)
       {
           // Adds one row per call. Nothing here checks for an existing row with the same values,
           // so repeated calls store duplicates unless the table forbids them.
           string sql = @"Insert into YG_BGYGYS (ZYID00,YGYSMC,ID0000) VALUES (:ZYID00,:YGYSMC,:ID0000)";
           try
           {
               DbParameter[] parameters = new DbParameter[3];
               parameters[0] = new OracleParameter(":ZYID00",zyid);
               parameters[1] = new OracleParameter(":YGYSMC",ygysmc);
               parameters[2] = new OracleParameter(":ID0000",id);
               // The result of ExecuteNoneQuery is discarded, so callers get no count back.
               OracleDataAccess.ExecuteNoneQuery(sql,parameters);
           }
           catch (Exception ex)
           {
               SystemUtil.LogError(ex, "");
               throw ex;
           }
       }
        /// <summary>
        /// 删除一条出院医生记录
        /// </summary>
        /// <param name="id"></param>
       public void DeleteYG_BGYGYS(int id)
       {
           // Removes every YG_BGYGYS row with this ID0000, not just one, and finishes without
           // error when none exist.
           string sql = "DELETE YG_BGYGYS WHERE ID0000=:ID0000";
           try
           {
               DbParameter[] parameters = new DbParameter[1];
               parameters[0] = new OracleParameter(":ID0000",id);
               OracleDataAccess.ExecuteNoneQuery(sql, parameters);
           }
           catch (Exception ex)
           {
               SystemUtil.LogError(ex, "");
               throw ex;
           }
       }


        /// <summary>
        /// 根据病人Id查询院内归档信息
        /// </summary>
        /// <param name="zyid00"></param>
        /// <returns></returns>
       public YG_YNGRBGEntity GetYuanNeiGRBGByZyid00(int zyid00)
       {
           DataSet ds = new DataSet();
           // Looks up by ZYID00 alone, with the same inner join to Bm_Ygbm00. When several rows
           // share one ZYID00, only the first returned is mapped, and with no ORDER BY that choice
           // is left to the database.
           string sql = @"select ID0000, ZYID00,RYRQ00,BGRQ00,BGCZY0,BGKS00,GRRQ00,GRZD01,GRZD02,SFBYJC,BBMC00,BYT001,BYT002,RYZD01,RYZD02,A.BZ0000,YNBGK0,BGTJ00,b.ZWXM00 from YG_YNGRBG a,Bm_Ygbm00 b WHERE a.bgczy0=b.ygbh00 and a.zyid00=" + zyid00;
           YG_YNGRBGEntity entity = null;
           try
           {
               ds = OracleDataAccess.ExecuteDataSet(sql);
               if (ds.Tables[0].Rows.Count > 0)
               {
                   DataRow dr = ds.Tables[0].Rows[0];
                   entity = new YG_YNGRBGEntity();
                   // ZYID00 and BGKS00 are still converted without a DBNull check, so a null in
                   // either makes this lookup throw.
                   entity.ZYID00 = Convert.ToInt32(dr["ZYID00"]);
                   entity.RYRQ00 = Convert.ToString(dr["RYRQ00"]).Trim();
                   entity.BGRQ00 = Convert.ToString(dr["BGRQ00"]).Trim();
                   entity.BGZWXM = dr["ZWXM00"].ToString().Trim();
                   entity.BGKS00 = Convert.ToInt32(dr["BGKS00"]);
                   entity.GRRQ00 = Convert.ToString(dr["GRRQ00"]).Trim();
                   entity.GRZD01 = Convert.ToString(dr["GRZD01"]).Trim();
                   entity.GRZD02 = Convert.ToString(dr["GRZD02"]).Trim();
                   entity.SFBYJC = Convert.ToString(dr["SFBYJC"]).Trim();
                   entity.BBMC00 = Convert.ToString(dr["BBMC00"]).Trim();
                   entity.BYT001 = Convert.ToString(dr["BYT001"]).Trim();
                   entity.BYT002 = Convert.ToString(dr["BYT002"]).Trim();
                   entity.RYZD01 = Convert.ToString(dr["RYZD01"]).Trim();
                   entity.RYZD02 = Convert.ToString(dr["RYZD02"]).Trim();
                   entity.BZ0000 = Convert.ToString(dr["BZ0000"]).Trim();
                   entity.YNBGK0 = Convert.ToString(dr["YNBGK0"]).Trim();
                   // A null ID0000 or BGCZY0 is read as 0.
                   entity.ID0000 = dr["ID0000"] is DBNull ? 0 : Convert.ToInt32(dr["ID0000"]);
                   entity.BGCZY0 = dr["BGCZY0"] is DBNull ? 0 : Convert.ToInt32(dr["BGCZY0"]);
               }
           }
           catch (Exception ex)
           {
               SystemUtil.LogError(ex, "");
               throw ex;
           }
           return entity;
       }

    }
}
