/*
 * Saves and reads one main record per ZYID00 value in the Oracle table YG_YNGRDJ, and keeps four
 * child tables (YG_GRBW00, YG_BRYGYS, YG_BYXJY0, YG_YMJG00) whose rows hang off the same ZYID00.
 * Writes copy entity properties into named OracleParameter arrays and pass them to
 * OracleDataAccess.ExecuteNoneQuery. Reads go through OracleDataAccess.ExecuteDataSet and come
 * back as a DataSet, or as an entity for the single-record lookup from the view VW_YG_BRXXLL. The
 * class keeps no state between calls, and every method logs a failure through SystemUtil.LogError
 * and then rethrows it to the caller.
 */
using System;
using System.Data;
using Medical.Common.Data;
using Medical.Entity;
using Medical.Common.Handler;
using Medical.Common.Util;
using System.Data.Common;
using System.Data.OracleClient;

namespace Medical.Common
{
    /// <summary>
    /// Has no fields, so any instance can serve any call and separate instances share nothing.
    /// </summary>
    public class YG_YNGRDJHandler
    {
        /// <summary>
        /// Inserts one main row from the entity, including ZYID00, so the caller must supply the
        /// key. Returns whatever ExecuteNoneQuery reports for the statement.
        /// </summary>
        public int AddYG_YNGRDJ(Medical.Entity.Common.YG_YNGRDJEntity entity)
        {
            // Holds the result outside the try block so it can be returned after it. The value 0
            // is only returned if the call completes; a failure rethrows instead.
            int i = 0;
            try
            {
                // Lists 41 columns, matched one for one by the 41 named placeholders below. Adding
                // a column means changing the column list, the values list, the array size and the
                // assignments together.
                string sql = "insert into YG_YNGRDJ(ZYID00,BRID00,ZYH000,RYRQ00,RYCWH0,DJRQ00,DJCZY0,DJKS00,DQBQ00,DQKS00,CYRQ00,RYZDMC,CYZDMC,ZYTS00,SQZYTS,GRYH00,GRHG00,GRBWMC,GRQSRQ,GRJZRQ,GRKYCD,SSRQ00,SSSJ00,SSJ000,SSMC00,SSLX00,SSQKLX,SSZ000,FMFSMC,YWZX00,YSWR00,KSYYFX,JKYYFX,ZR0000,HSZ000,YS0000,SBRQ00,ZFY000,GRBH00,JCRQ00,BZ0000) values (:ZYID00,:BRID00,:ZYH000,:RYRQ00,:RYCWH0,:DJRQ00,:DJCZY0,:DJKS00,:DQBQ00,:DQKS00,:CYRQ00,:RYZDMC,:CYZDMC,:ZYTS00,:SQZYTS,:GRYH00,:GRHG00,:GRBWMC,:GRQSRQ,:GRJZRQ,:GRKYCD,:SSRQ00,:SSSJ00,:SSJ000,:SSMC00,:SSLX00,:SSQKLX,:SSZ000,:FMFSMC,:YWZX00,:YSWR00,:KSYYFX,:JKYYFX,:ZR0000,:HSZ000,:YS0000,:SBRQ00,:ZFY000,:GRBH00,:JCRQ00,:BZ0000)";

                // The size must equal the number of placeholders in the statement. With a larger
                // size the extra slots stay null; with a smaller size an index assignment throws.
                DbParameter[] dbParameters = new DbParameter[41];
                dbParameters[0] = new OracleParameter(":ZYID00", entity.ZYID00);
                dbParameters[1] = new OracleParameter(":BRID00", entity.BRID00);
                dbParameters[2] = new OracleParameter(":ZYH000", entity.ZYH000);
                dbParameters[3] = new OracleParameter(":RYRQ00", entity.RYRQ00);
                dbParameters[4] = new OracleParameter(":RYCWH0", entity.RYCWH0);
                dbParameters[5] = new OracleParameter(":DJRQ00", entity.DJRQ00);
                dbParameters[6] = new OracleParameter(":DJCZY0", entity.DJCZY0);
                dbParameters[7] = new OracleParameter(":DJKS00", entity.DJKS00);
                dbParameters[8] = new OracleParameter(":DQBQ00", entity.DQBQ00);
                dbParameters[9] = new OracleParameter(":DQKS00", entity.DQKS00);
                dbParameters[10] = new OracleParameter(":CYRQ00", entity.CYRQ00);
                dbParameters[11] = new OracleParameter(":RYZDMC", entity.RYZDMC);
                dbParameters[12] = new OracleParameter(":CYZDMC", entity.CYZDMC);
                dbParameters[13] = new OracleParameter(":ZYTS00", entity.ZYTS00);
                dbParameters[14] = new OracleParameter(":SQZYTS", entity.SQZYTS);
                dbParameters[15] = new OracleParameter(":GRYH00", entity.GRYH00);
                dbParameters[16] = new OracleParameter(":GRHG00", entity.GRHG00);
                dbParameters[17] = new OracleParameter(":GRBWMC", entity.GRBWMC);
                dbParameters[18] = new OracleParameter(":GRQSRQ", entity.GRQSRQ);
                dbParameters[19] = new OracleParameter(":GRJZRQ", entity.GRJZRQ);
                dbParameters[20] = new OracleParameter(":GRKYCD", entity.GRKYCD);
                dbParameters[21] = new OracleParameter(":SSRQ00", entity.SSRQ00);
                dbParameters[22] = new OracleParameter(":SSSJ00", entity.SSSJ00);
                dbParameters[23] = new OracleParameter(":SSJ000", entity.SSJ000);
                dbParameters[24] = new OracleParameter(":SSMC00", entity.SSMC00);
                dbParameters[25] = new OracleParameter(":SSLX00", entity.SSLX00);
                dbParameters[26] = new OracleParameter(":SSQKLX", entity.SSQKLX);
                dbParameters[27] = new OracleParameter(":SSZ000", entity.SSZ000);
                dbParameters[28] = new OracleParameter(":FMFSMC", entity.FMFSMC);
                dbParameters[29] = new OracleParameter(":YWZX00", entity.YWZX00);
                dbParameters[30] = new OracleParameter(":YSWR00", entity.YSWR00);
                dbParameters[31] = new OracleParameter(":KSYYFX", entity.KSYYFX);
                dbParameters[32] = new OracleParameter(":JKYYFX", entity.JKYYFX);
                dbParameters[33] = new OracleParameter(":ZR0000", entity.ZR0000);
                dbParameters[34] = new OracleParameter(":HSZ000", entity.HSZ000);
                dbParameters[35] = new OracleParameter(":YS0000", entity.YS0000);
                dbParameters[36] = new OracleParameter(":SBRQ00", entity.SBRQ00);
                dbParameters[37] = new OracleParameter(":ZFY000", entity.ZFY000);
                dbParameters[38] = new OracleParameter(":GRBH00", entity.GRBH00);
                dbParameters[39] = new OracleParameter(":JCRQ00", entity.JCRQ00);
                dbParameters[40] = new OracleParameter(":BZ0000", entity.BZ0000);
                // Values travel as parameters rather than as SQL text, so quotes or other
                // characters in entity strings do not change the statement.
                i = OracleDataAccess.ExecuteNoneQuery(sql, dbParameters);

            }
            catch (Exception ex)
            {
                // Logs with an empty message and then rethrows, so the failure still reaches the
                // caller.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // Reached only when the insert did not throw.
            return i;
        }

        /// <summary>
        /// Rewrites all 40 non-key columns of the row whose ZYID00 matches the entity. A property
        /// left empty on the entity overwrites the stored value, because no column is skipped.
        /// </summary>
        public int UpdateYG_YNGRDJ(Medical.Entity.Common.YG_YNGRDJEntity entity)
        {
            try
            {
                // ZYID00 appears only in the WHERE clause. This method never changes the key; it
                // only uses the key to pick the row.
                string sql = "update YG_YNGRDJ SET BRID00=:BRID00,ZYH000=:ZYH000,RYRQ00=:RYRQ00,RYCWH0=:RYCWH0,DJRQ00=:DJRQ00,DJCZY0=:DJCZY0,DJKS00=:DJKS00,DQBQ00=:DQBQ00,DQKS00=:DQKS00,CYRQ00=:CYRQ00,RYZDMC=:RYZDMC,CYZDMC=:CYZDMC,ZYTS00=:ZYTS00,SQZYTS=:SQZYTS,GRYH00=:GRYH00,GRHG00=:GRHG00,GRBWMC=:GRBWMC,GRQSRQ=:GRQSRQ,GRJZRQ=:GRJZRQ,GRKYCD=:GRKYCD,SSRQ00=:SSRQ00,SSSJ00=:SSSJ00,SSJ000=:SSJ000,SSMC00=:SSMC00,SSLX00=:SSLX00,SSQKLX=:SSQKLX,SSZ000=:SSZ000,FMFSMC=:FMFSMC,YWZX00=:YWZX00,YSWR00=:YSWR00,KSYYFX=:KSYYFX,JKYYFX=:JKYYFX,ZR0000=:ZR0000,HSZ000=:HSZ000,YS0000=:YS0000,SBRQ00=:SBRQ00,ZFY000=:ZFY000,GRBH00=:GRBH00,JCRQ00=:JCRQ00,BZ0000=:BZ0000 where ZYID00=:ZYID00";
                // Uses the same 41 parameters as the insert. ZYID00 sits at index 0 even though
                // its placeholder comes last in the statement, because each placeholder is tied to
                // its parameter by name.
                DbParameter[] dbParameters = new DbParameter[41];
                dbParameters[0] = new OracleParameter(":ZYID00", entity.ZYID00);
                dbParameters[1] = new OracleParameter(":BRID00", entity.BRID00);
                dbParameters[2] = new OracleParameter(":ZYH000", entity.ZYH000);
                dbParameters[3] = new OracleParameter(":RYRQ00", entity.RYRQ00);
                dbParameters[4] = new OracleParameter(":RYCWH0", entity.RYCWH0);
                dbParameters[5] = new OracleParameter(":DJRQ00", entity.DJRQ00);
                dbParameters[6] = new OracleParameter(":DJCZY0", entity.DJCZY0);
                dbParameters[7] = new OracleParameter(":DJKS00", entity.DJKS00);
                dbParameters[8] = new OracleParameter(":DQBQ00", entity.DQBQ00);
                dbParameters[9] = new OracleParameter(":DQKS00", entity.DQKS00);
                dbParameters[10] = new OracleParameter(":CYRQ00", entity.CYRQ00);
                dbParameters[11] = new OracleParameter(":RYZDMC", entity.RYZDMC);
                dbParameters[12] = new OracleParameter(":CYZDMC", entity.CYZDMC);
                dbParameters[13] = new OracleParameter(":ZYTS00", entity.ZYTS00);
                dbParameters[14] = new OracleParameter(":SQZYTS", entity.SQZYTS);
                dbParameters[15] = new OracleParameter(":GRYH00", entity.GRYH00);
                dbParameters[16] = new OracleParameter(":GRHG00", entity.GRHG00);
                dbParameters[17] = new OracleParameter(":GRBWMC", entity.GRBWMC);
                dbParameters[18] = new OracleParameter(":GRQSRQ", entity.GRQSRQ);
                dbParameters[19] = new OracleParameter(":GRJZRQ", entity.GRJZRQ);
                dbParameters[20] = new OracleParameter(":GRKYCD", entity.GRKYCD);
                dbParameters[21] = new OracleParameter(":SSRQ00", entity.SSRQ00);
                dbParameters[22] = new OracleParameter(":SSSJ00", entity.SSSJ00);
                dbParameters[23] = new OracleParameter(":SSJ000", entity.SSJ000);
                dbParameters[24] = new OracleParameter(":SSMC00", entity.SSMC00);
                dbParameters[25] = new OracleParameter(":SSLX00", entity.SSLX00);
                dbParameters[26] = new OracleParameter(":SSQKLX", entity.SSQKLX);
                dbParameters[27] = new OracleParameter(":SSZ000", entity.SSZ000);
                dbParameters[28] = new OracleParameter(":FMFSMC", entity.FMFSMC);
                dbParameters[29] = new OracleParameter(":YWZX00", entity.YWZX00);
                dbParameters[30] = new OracleParameter(":YSWR00", entity.YSWR00);
                dbParameters[31] = new OracleParameter(":KSYYFX", entity.KSYYFX);
                dbParameters[32] = new OracleParameter(":JKYYFX", entity.JKYYFX);
                dbParameters[33] = new OracleParameter(":ZR0000", entity.ZR0000);
                dbParameters[34] = new OracleParameter(":HSZ000", entity.HSZ000);
                dbParameters[35] = new OracleParameter(":YS0000", entity.YS0000);
                dbParameters[36] = new OracleParameter(":SBRQ00", entity.SBRQ00);
                dbParameters[37] = new OracleParameter(":ZFY000", entity.ZFY000);
                dbParameters[38] = new OracleParameter(":GRBH00", entity.GRBH00);
                dbParameters[39] = new OracleParameter(":JCRQ00", entity.JCRQ00);
                dbParameters[40] = new OracleParameter(":BZ0000", entity.BZ0000);
                // Returns the executor's result directly. If no row has that ZYID00, the statement
                // still runs and updates nothing.
                return OracleDataAccess.ExecuteNoneQuery(sql, dbParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Builds a filtered list from VW_YG_BRXXLL with four columns. A zyid of 0 and empty date
        /// strings each switch their filter off, so calling with (0, "", "") returns every row in
        /// the view.
        /// </summary>
        public DataSet GetYG_YNGRDJ(int zyid,string startDate,string endDate)
        {
            // Starts as an empty DataSet and is replaced by the query result. A caller never gets
            // null back from a successful call.
            DataSet ds = new DataSet();
            try
            {
                // The clause "1=1" lets each optional filter below start with "and" whether or not
                // an earlier filter was added.
                string sql = "select ZYID00,XM0000,DQKSMC,SFDJ00 from VW_YG_BRXXLL where 1=1 ";
                // The id is an int, so it is written into the SQL as plain digits. For example, 57
                // adds " and zyid00=57".
                if(zyid!=0)
                    sql += " and zyid00=" + zyid;
                // The date is placed inside a quoted literal and compared as text. Each single
                // quote is doubled so it stays inside the literal, so "a'b" becomes "a''b". A null
                // date passes the check and adds the condition with an empty literal.
                if (startDate != "")
                    sql += " and RYRQ00 >='" + (startDate ?? "").Replace("'", "''") + "'";
                // Uses the same quoting as the start date. This fragment has no leading space and
                // is appended directly after the previous text.
                if (endDate != "")
                    sql += "and RYRQ00 <='" + (endDate ?? "").Replace("'", "''") + "'";
                // Runs the assembled text as-is; no parameters are involved.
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
        /// Loads one entity from the first row of VW_YG_BRXXLL for the given ZYID00, or returns
        /// null when the view has no such row. Extra rows beyond the first are ignored.
        /// </summary>
        public Medical.Entity.Common.YG_YNGRDJEntity GetYG_YNGRDJByZyid(int zyid)
        {
            DataSet ds = new DataSet();
            // Stays null unless a row is found, so callers must check for null before use.
            Medical.Entity.Common.YG_YNGRDJEntity obj = null;
            string sql = "select * from VW_YG_BRXXLL where zyid00=" + zyid;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                // Requires the result to contain at least one table, since Tables[0] is read
                // before rows are counted.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    obj = new Medical.Entity.Common.YG_YNGRDJEntity();
                    // Reads only the first row. The query filters on a single ZYID00, but nothing
                    // here checks that the row is unique.
                    DataRow dr = ds.Tables[0].Rows[0];
                    // A database NULL turns into an empty string through ToString, so integer
                    // fields are parsed only when text is present and otherwise keep their
                    // default. Non-integer text makes int.Parse throw, and the catch block logs
                    // and rethrows.
                    if (dr["ZYID00"].ToString() != "")
                        obj.ZYID00 = int.Parse(dr["ZYID00"].ToString());
                    if (dr["BRID00"].ToString() != "")
                        obj.BRID00 = int.Parse(dr["BRID00"].ToString());
                    // Name, Gender, AGE000, CurrentDeptName, ZZYSMC and ZRYSMC come only from view
                    // columns. The insert and update in this class never write them.
                    obj.Name = dr["XM0000"].ToString();
                    obj.Gender = dr["XB0000"].ToString();
                    // Looks up the column as "Cyrq00". DataRow lookups fall back to a
                    // case-insensitive match, so this still finds a column named CYRQ00.
                    obj.CYRQ00 = dr["Cyrq00"].ToString();
                    obj.AGE000 = dr["BRNL00"].ToString();
                    obj.ZYH000 = dr["ZYH000"].ToString();
                    obj.RYRQ00 = dr["RYRQ00"].ToString();
                    obj.RYCWH0 = dr["RYCWH0"].ToString();
                    obj.DJRQ00 = dr["DJRQ00"].ToString();
                    if (dr["DJCZY0"].ToString() != "")
                        obj.DJCZY0 = int.Parse(dr["DJCZY0"].ToString());
                    if (dr["DJKS00"].ToString() != "")
                        obj.DJKS00 = int.Parse(dr["DJKS00"].ToString());
                    if (dr["DQBQ00"].ToString() != "")
                        obj.DQBQ00 = int.Parse(dr["DQBQ00"].ToString());
                    if (dr["DQKS00"].ToString() != "")
                        obj.DQKS00 = int.Parse(dr["DQKS00"].ToString());
                    // The department name comes from the view's DQKSMC, alongside the numeric
                    // DQKS00 read just above.
                    obj.CurrentDeptName = dr["DQKSMC"].ToString();
                    obj.RYZDMC = dr["RYZDMC"].ToString();
                    obj.CYZDMC = dr["CYZDMC"].ToString();
                    if (dr["ZYTS00"].ToString() != "")
                        obj.ZYTS00 = int.Parse(dr["ZYTS00"].ToString());
                    if (dr["SQZYTS"].ToString() != "")
                        obj.SQZYTS = int.Parse(dr["SQZYTS"].ToString());
                    // The view's ZZYSXM and ZRYSXM columns fill entity properties with different
                    // names. Renaming a view column means changing the string here.
                    obj.ZZYSMC = dr["ZZYSXM"].ToString();
                    obj.ZRYSMC = dr["ZRYSXM"].ToString();
                    obj.GRYH00 = dr["GRYH00"].ToString();
                    obj.GRHG00 = dr["GRHG00"].ToString();
                    obj.GRBWMC = dr["GRBWMC"].ToString();
                    obj.GRQSRQ = dr["GRQSRQ"].ToString();
                    obj.GRJZRQ = dr["GRJZRQ"].ToString();
                    obj.GRKYCD = dr["GRKYCD"].ToString();
                    // The entity's SSRQ00 is filled from the view column SSRQ01, not from a column
                    // named SSRQ00. Keep this pairing in mind when changing the view or the
                    // entity.
                    obj.SSRQ00 = dr["SSRQ01"].ToString();
                    obj.SSSJ00 = dr["SSSJ00"].ToString();
                    obj.SSJ000 = dr["SSJ000"].ToString();
                    obj.SSMC00 = dr["SSMC00"].ToString();
                    obj.SSLX00 = dr["SSLX00"].ToString();
                    obj.SSQKLX = dr["SSQKLX"].ToString();
                    obj.SSZ000 = dr["SSZ000"].ToString();
                    obj.FMFSMC = dr["FMFSMC"].ToString();
                    obj.YWZX00 = dr["YWZX00"].ToString();
                    obj.YSWR00 = dr["YSWR00"].ToString();
                    obj.KSYYFX = dr["KSYYFX"].ToString();
                    obj.JKYYFX = dr["JKYYFX"].ToString(); ;
                    obj.ZR0000 = dr["ZR0000"].ToString();
                    obj.HSZ000 = dr["HSZ000"].ToString();
                    obj.YS0000 = dr["YS0000"].ToString();
                    obj.SBRQ00 = dr["SBRQ00"].ToString();
                    // ZFY000 is written by the insert and update but is not copied back here, so a
                    // loaded entity keeps the property's default value.
                    obj.GRBH00 = dr["GRBH00"].ToString();
                    obj.JCRQ00 = dr["JCRQ00"].ToString();
                    obj.BZ0000 = dr["BZ0000"].ToString();
                }
            }
            catch (Exception ex)
            {

                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // Returns null if no row matched; otherwise returns the filled entity.
            return obj;
        }

        /// <summary>
        /// Adds one YG_GRBW00 row for a ZYID00. A stay can hold several such rows, since nothing
        /// here checks for existing ones.
        /// </summary>
        public int AddYG_GRBW00(Medical.Entity.Common.YG_GRBW00Entity entity)
        {
            try
            {
                // GRRQ00 is passed as the entity holds it. The read method converts it with the
                // YYYYMMDD pattern, so stored values need that layout to be read back.
                string sql = "insert into YG_GRBW00(ZYID00,GRBWBM,GRBWMC,GRRQ00)"
                            + "values (:ZYID00,:GRBWBM,:GRBWMC,:GRRQ00)";
                DbParameter[] dbParameters = new DbParameter[4];
                dbParameters[0] = new OracleParameter(":ZYID00", entity.ZYID00);
                dbParameters[1] = new OracleParameter(":GRBWBM", entity.GRBWBM);
                dbParameters[2] = new OracleParameter(":GRBWMC", entity.GRBWMC);
                dbParameters[3] = new OracleParameter(":GRRQ00", entity.GRRQ00);
                return OracleDataAccess.ExecuteNoneQuery(sql, dbParameters);

            }
            catch (Exception ex)
            {

                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Removes every YG_GRBW00 row for the id. Calling this before adding rows again replaces
        /// the whole set; adding without it appends to what is already there.
        /// </summary>
        public void DeleteYG_GRBW00(int zyid)
        {
            try
            {
                // The id is an int and goes into the text as digits. An id with no rows deletes
                // nothing and does not fail.
                string sql = "delete YG_GRBW00 where ZYID00=" + zyid;
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Returns all YG_GRBW00 rows for one ZYID00 as a DataSet. An id with no rows gives an
        /// empty table, not an error.
        /// </summary>
        public DataSet GetYG_GRBW00ByZyid(int zyid)
        {
            DataSet ds = new DataSet();
            try
            {
                // TO_DATE turns the stored text into an Oracle date and keeps the alias GRRQ00, so
                // the DataSet column holds dates rather than strings. If any matching row's text
                // does not fit YYYYMMDD, the query raises an error, which is logged and rethrown.
                string sql = "select ZYID00,GRBWBM,GRBWMC,TO_DATE(GRRQ00,'YYYYMMDD') GRRQ00 from  YG_GRBW00 where ZYID00=" + zyid;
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
        /// Adds one YG_BRYGYS row for a ZYID00 from the four entity fields, with no duplicate
        /// check.
        /// </summary>
        public int AddYG_BRYGYS(Medical.Entity.Common.YG_BRYGYSEntity entity)
        {
            try
            {
                string sql = "insert into YG_BRYGYS(ZYID00,YGYSMC,YGYSBH,BZ0000)"
                            + "values (:ZYID00,:YGYSMC,:YGYSBH,:BZ0000)";
                DbParameter[] dbParameters = new DbParameter[4];
                dbParameters[0] = new OracleParameter(":ZYID00", entity.ZYID00);
                dbParameters[1] = new OracleParameter(":YGYSMC", entity.YGYSMC);
                dbParameters[2] = new OracleParameter(":YGYSBH", entity.YGYSBH);
                dbParameters[3] = new OracleParameter(":BZ0000", entity.BZ0000);
                return OracleDataAccess.ExecuteNoneQuery(sql, dbParameters);

            }
            catch (Exception ex)
            {

                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Removes every YG_BRYGYS row for the id. This pairs with the Add method above when the
        /// whole set is being rewritten.
        /// </summary>
        public void DeleteYG_BRYGYS(int zyid)
        {
            try
            {
                string sql = "delete YG_BRYGYS where ZYID00=" + zyid;
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Returns every column of the YG_BRYGYS rows for the id, so the DataSet's columns follow
        /// the table's current layout.
        /// </summary>
        public DataSet GetYG_BRYGYSByZyid(int zyid)
        {
            DataSet ds = new DataSet();
            try
            {
                string sql = "select * from YG_BRYGYS where ZYID00=" + zyid;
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
        /// Adds one YG_BYXJY0 row with seven values, all taken from the entity.
        /// </summary>
        public int AddYG_BYXJY0(Medical.Entity.Common.YG_BYXJY0Entity entity)
        {
            try
            {
                // JYRQ00 is stored as given. The read method below parses it with the YYYYMMDD
                // pattern, so values need that layout.
                string sql = "insert into YG_BYXJY0(ZYID00,JYFF00,BBID00,BBMC00,BYTID0,BYTMC0,JYRQ00) values (:ZYID00,:JYFF00,:BBID00,:BBMC00,:BYTID0,:BYTMC0,:JYRQ00)";
                DbParameter[] dbParameters = new DbParameter[7];
                dbParameters[0] = new OracleParameter(":ZYID00", entity.ZYID00);
                dbParameters[1] = new OracleParameter(":JYFF00", entity.JYFF00);
                dbParameters[2] = new OracleParameter(":BBID00", entity.BBID00);
                dbParameters[3] = new OracleParameter(":BBMC00", entity.BBMC00);
                dbParameters[4] = new OracleParameter(":BYTID0", entity.BYTID0);
                dbParameters[5] = new OracleParameter(":BYTMC0", entity.BYTMC0);
                dbParameters[6] = new OracleParameter(":JYRQ00", entity.JYRQ00);
                return OracleDataAccess.ExecuteNoneQuery(sql, dbParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// Removes every YG_BYXJY0 row for the id, which lets callers rewrite the set by deleting
        /// and then adding again.
        /// </summary>
        public void DeleteYG_BYXJY0(int zyid)
        {
            try
            {
                string sql = "delete YG_BYXJY0 where ZYID00=" + zyid;
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Returns the YG_BYXJY0 rows for the id, with JYRQ00 converted from text to a date under
        /// the same column name.
        /// </summary>
        public DataSet GetYG_BYXJY0ByZyid(int zyid)
        {
            DataSet ds = new DataSet();
            try
            {
                // Like the GRRQ00 read above, one row whose text does not fit YYYYMMDD makes the
                // whole query fail.
                string sql = "select ZYID00,JYFF00,BBID00,BBMC00,BYTID0,BYTMC0,TO_DATE(JYRQ00,'YYYYMMDD') JYRQ00 from  YG_BYXJY0 where ZYID00=" + zyid;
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
        /// Adds one YG_YMJG00 row whose key JGLSH0 comes from a sequence, not from the entity.
        /// Every call therefore gets a new key, so repeating a call creates another row.
        /// </summary>
        public int AddYG_YMJG00(Medical.Entity.Common.YG_YMJG00Entity entity)
        {
            try
            {
                // Draws the key before the insert runs. If the insert then fails, this method
                // makes no attempt to return the number.
                int jglsh = CommonHandler.NextSequenceNumber("SQ_YG_YMJG00_JGLSH0");
                string sql = "insert into YG_YMJG00(JGLSH0,ZYID00,JYFF00,YPNM00,YPMC00,YMJG00) values (:JGLSH0,:ZYID00,:JYFF00,:YPNM00,:YPMC00,:YMJG00)";
                DbParameter[] dbParameters = new DbParameter[6];
                dbParameters[0] = new OracleParameter(":JGLSH0", jglsh);
                dbParameters[1] = new OracleParameter(":ZYID00", entity.ZYID00);
                dbParameters[2] = new OracleParameter(":JYFF00", entity.JYFF00);
                dbParameters[3] = new OracleParameter(":YPNM00", entity.YPNM00);
                dbParameters[4] = new OracleParameter(":YPMC00", entity.YPMC00);
                dbParameters[5] = new OracleParameter(":YMJG00", entity.YMJG00);
                return OracleDataAccess.ExecuteNoneQuery(sql, dbParameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// Removes every YG_YMJG00 row for the id. Keys drawn for new rows afterwards come from the
        /// sequence, not from the deleted rows.
        /// </summary>
        public void DeleteYG_YMJG00(int zyid)
        {
            try
            {
                string sql = "delete YG_YMJG00 where ZYID00=" + zyid;
                OracleDataAccess.ExecuteNoneQuery(sql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Returns every column of the YG_YMJG00 rows for the id, including the sequence-drawn
        /// JGLSH0 that tells rows apart.
        /// </summary>
        public DataSet GetYG_YMJG00ByZyid(int zyid)
        {
            DataSet ds = new DataSet();
            try
            {
                string sql = "select * from YG_YMJG00 where ZYID00=" + zyid;
                ds = OracleDataAccess.ExecuteDataSet(sql);
            }
            catch (Exception ex)
            {

                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return ds;
        }


    }

}
