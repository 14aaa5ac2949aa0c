/*
 * Reads and writes rows of the Oracle table ZS_BLYS00 and the related tables ZS_BLYSLB and
 * XT_ZDLB00, turning each row into a MedicalElementsEntity or returning it as a DataTable. Each
 * method builds its own SQL text, binds values with OracleParameter where it takes strings, and
 * hands the statement to the static OracleDataAccess helper. The class keeps no state between
 * calls, so its methods can be called in any order. The insert and every read except the GetList
 * family and the reordering method log a failure through SystemUtil.LogError and then rethrow it.
 * The GetList overloads pass their failures through GetListBySql, which does the same. Row
 * ordering is kept in the PLXH00 column, which the insert fills, the list queries sort by and
 * Update shifts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Medical.Common.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Util;
using Medical.Common.Handler;
using Medical.Entity.Resident;
using Medical.Common;
using Medical.Entity.Common;
namespace Medical.Common
{
    /// <summary>
    /// The class has no fields or constructor logic, so one instance can serve any number of calls,
    /// and separate instances behave the same.
    /// </summary>
    public class MedicalElementsHandeler
    {
        /// <summary>
        /// 增加元素
        /// </summary>
        public int AddMedicalElement(MedicalElementsEntity entity)
        {
            StringBuilder sbSQLInfo = new StringBuilder();
            // Stays 0 until the sequence call succeeds, but any failure rethrows, so a returned 0
            // never signals an error.
            int id = 0;
            try
            {
                // The new row's key comes from CommonHandler before the insert, so the caller gets
                // it back without reading the row again.
                id = CommonHandler.NextSequenceNumber("SQ_ZS_BLYS00_ID0000");
                // This changes the caller's own entity, so the caller sees an empty string
                // afterwards; Oracle stores an empty VARCHAR2 as NULL, which is why the readers
                // below still check ZWF000 for DBNull.
                if (entity.ZWF000 == null) { entity.ZWF000 = ""; }
                // The column list and the VALUES list must stay in the same order; a column added
                // here needs a placeholder at the same place in the VALUES text and a matching
                // parameter below.
                sbSQLInfo.Append("insert into ZS_BLYS00(ID0000,YSMC00,YSLX00,YDYID0,SRPZID,XSBK00,ZBKZF0,YBKZF0,YXSC00,YXXG00,MRZ000,KXZ000,ZDZ000,ZXZ000,");
                sbSQLInfo.Append("XSWS00,ZDCD00,SFBT00,SFBXLR,SFBMLL,SFXSXH,XSFX00,ZDLX00,SFYXSS,SFBXXG,RQKGS0,SFPXRQ,SFTBGX,SFTD00,SZDW00,ZWF000,MBLBID,PLXH00,SFXZ00,SFXZKZ,DXFGF0,ZNXZ00,DXQZ00,SFHXSJ,dxhc00,GJC000,SWYXYS,SZYS00)");
                sbSQLInfo.Append(" values(:ID0000,:YSMC,:YSLX,:YDYID,:SRPZID,:XSBK,:ZBKZF,:YBKZF,:YXSC,:YXXG,:MRZ,:KXZ,:ZDZ,:ZXZ,:XSWS,:ZDCD,:SFBT,:SFBXLR,:SFBMLL,:SFXSXH,");
                // PLXH00 takes SQ_ZS_BLYS00_ID0000.NEXTVAL inside the statement rather than a
                // value from the entity, so callers cannot choose the order position on insert.
                // UpdateMedicalElement does bind PLXH00 from the entity.
                sbSQLInfo.Append(":XSFX,:ZDLX,:SFYXSS,:SFBXXG,:RQKGS0,:SFPXRQ,:SFTBGX,:SFTD00,:SZDW00,:ZWF000,:MBLBID,SQ_ZS_BLYS00_ID0000.NEXTVAL,:SFXZ00,:SFXZKZ,:DXFGF0,:ZNXZ00,:DXQZ00,:SFHXSJ,:dxhc00,:gjc000,:SWYXYS,:SZYS00)");
                // The array order does not follow the SQL text (SFTBGX comes after MBLBID here),
                // because System.Data.OracleClient matches parameters by name. The SWYXYS column
                // is bound from the entity property SZYXYS.
                DbParameter[] param ={
                                     new OracleParameter(":ID0000",id),      
                                     new OracleParameter(":YSMC",entity.Ysmc00),
                                     new OracleParameter(":YSLX",entity.Yslx00),
                                     new OracleParameter(":YDYID",entity.Ydyid0),
                                     new OracleParameter(":SRPZID",entity.Srpzid),
                                     new OracleParameter(":XSBK",entity.Xsbk00),
                                     new OracleParameter(":ZBKZF",entity.Zbkzf0),
                                     new OracleParameter(":YBKZF",entity.Ybkzf0),
                                     new OracleParameter(":YXSC",entity.Yxsc00),
                                     new OracleParameter(":YXXG",entity.Yxxg00),
                                     new OracleParameter(":MRZ",entity.Mrz000),
                                     new OracleParameter(":KXZ",entity.Kxz000),
                                     new OracleParameter(":ZDZ",entity.Zdz000),
                                     new OracleParameter(":ZXZ",entity.Zxz000),
                                     new OracleParameter(":XSWS",entity.Xsws00),
                                     new OracleParameter(":ZDCD",entity.Zdcd00),
                                     new OracleParameter(":SFBT",entity.Sfbt00),
                                     new OracleParameter(":SFBXLR",entity.Sfbxrl),
                                     new OracleParameter(":SFBMLL",entity.Sfbmll),
                                     new OracleParameter(":SFXSXH",entity.Sfxsxh),
                                     new OracleParameter(":XSFX",entity.Xsfx00),
                                     new OracleParameter(":ZDLX",entity.ZDLX00),
                                     new OracleParameter(":SFYXSS",entity.SFYXSS),
                                     new OracleParameter(":SFBXXG",entity.SFBXXG),
                                     new OracleParameter(":RQKGS0",entity.RQKGS0),
                                     new OracleParameter(":SFPXRQ",entity.SFPXRQ),
                                     new OracleParameter(":SFTD00",entity.SFTD00),
                                     new OracleParameter(":SZDW00",entity.SZDW00),
                                     new OracleParameter(":ZWF000",entity.ZWF000),
                                     new OracleParameter(":MBLBID",entity.MBLBID),
                                     new OracleParameter(":SFTBGX",entity.SFTBGX),
                                     new OracleParameter(":SFXZ00",entity.SFXZ00),
                                     new OracleParameter(":SFXZKZ",entity.SFXZKZ),
                                     new OracleParameter(":DXFGF0",entity.DXFGF0),
                                     new OracleParameter(":ZNXZ00",entity.ZNXZ00),
                                     new OracleParameter(":DXQZ00",entity.DXQZ00),
                                     new OracleParameter(":SFHXSJ",entity.SFHXSJ),
                                     new OracleParameter(":dxhc00",entity.DXHC00),
                                     new OracleParameter(":gjc000",entity.Gjc000),
                                     new OracleParameter(":SWYXYS",entity.SZYXYS),       
                                     new OracleParameter(":SZYS00",entity.SZYS00)
                                 };
                // Only if this statement completes does control reach the return of id; any
                // exception from the sequence call, the binding or the insert goes to the catch
                // below.
                OracleDataAccess.ExecuteNoneQuery(sbSQLInfo.ToString(), param);
            }
            catch (Exception errors)
            {
                // The error is logged with an empty message and then rethrown, so callers still
                // have to handle the failure.
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            // Returns the key taken from the sequence, which the caller can pass later to
            // GetMedicalElementsByID or DelMedicalElementByID.
            return id;
        }

        /// <summary>
        /// 更新元素
        /// </summary>
        public void UpdateMedicalElement(MedicalElementsEntity entity)
        {
            StringBuilder sbSQLInfo = new StringBuilder();
            try
            {
                // Every listed column is overwritten from the entity, including PLXH00. A caller
                // that builds a fresh entity instead of loading one with GetMedicalElementsByID
                // writes default values over the stored ones.
                sbSQLInfo.Append("Update ZS_BLYS00 SET YSMC00=:YSMC,YSLX00=:YSLX,YDYID0=:YDYID,SRPZID=:SRPZID,XSBK00=:XSBK,ZBKZF0=:ZBKZF,YBKZF0=:YBKZF,");
                sbSQLInfo.Append("YXSC00=:YXSC,YXXG00=:YXXG,MRZ000=:MRZ,KXZ000=:KXZ,ZDZ000=:ZDZ,ZXZ000=:ZXZ,XSWS00=:XSWS,ZDCD00=:ZDCD,SFBT00=:SFBT,");
                sbSQLInfo.Append("SFBXLR=:SFBXLR,SFBMLL=:SFBMLL,SFXSXH=:SFXSXH,XSFX00=:XSFX,ZDLX00=:ZDLX,SFYXSS=:SFYXSS,SFBXXG=:SFBXXG,RQKGS0=:RQKGS0,");
                sbSQLInfo.Append("SFPXRQ=:SFPXRQ,SFTBGX=:SFTBGX,SFTD00=:SFTD00,SZDW00=:SZDW00,ZWF000=:ZWF000,MBLBID=:MBLBID,PLXH00=:PLXH00,");
                sbSQLInfo.Append("SFXZ00=:SFXZ00,SFXZKZ=:SFXZKZ,DXFGF0=:DXFGF0,ZNXZ00=:ZNXZ00,DXQZ00=:DXQZ00,SFHXSJ=:SFHXSJ,dxhc00=:dxhc00,GJC000=:gjc000,");
                // The row is chosen only by ID0000. If no row has entity.Id, the statement changes
                // nothing and the method has no return value to show that.
                sbSQLInfo.Append("SWYXYS=:SWYXYS,SZYS00=:SZYS00  WHERE ID0000=:ID0000");
                // The same empty-string swap as in AddMedicalElement, done on the caller's entity
                // before binding.
                if (entity.ZWF000 == null) { entity.ZWF000 = ""; }
                // Unlike the insert, this array includes PLXH00, so the order position in the
                // entity is written back as-is.
                DbParameter[] param ={	
                                         new OracleParameter(":ID0000",entity.Id),  
                                         new OracleParameter(":YSMC",entity.Ysmc00),
                                         new OracleParameter(":YSLX",entity.Yslx00),
                                         new OracleParameter(":YDYID",entity.Ydyid0),
                                         new OracleParameter(":SRPZID",entity.Srpzid),
                                         new OracleParameter(":XSBK",entity.Xsbk00),
                                         new OracleParameter(":ZBKZF",entity.Zbkzf0),
                                         new OracleParameter(":YBKZF",entity.Ybkzf0),
                                         new OracleParameter(":YXSC",entity.Yxsc00),
                                         new OracleParameter(":YXXG",entity.Yxxg00),
                                         new OracleParameter(":MRZ",entity.Mrz000),
                                         new OracleParameter(":KXZ",entity.Kxz000),
                                         new OracleParameter(":ZDZ",entity.Zdz000),
                                         new OracleParameter(":ZXZ",entity.Zxz000),
                                         new OracleParameter(":XSWS",entity.Xsws00),
                                         new OracleParameter(":ZDCD",entity.Zdcd00),
                                         new OracleParameter(":SFBT",entity.Sfbt00),
                                         new OracleParameter(":SFBXLR",entity.Sfbxrl),
                                         new OracleParameter(":SFBMLL",entity.Sfbmll),
                                         new OracleParameter(":SFXSXH",entity.Sfxsxh),
                                         new OracleParameter(":XSFX",entity.Xsfx00),
                                         new OracleParameter(":ZDLX",entity.ZDLX00),
                                         new OracleParameter(":SFYXSS",entity.SFYXSS),
                                         new OracleParameter(":SFBXXG",entity.SFBXXG),
                                         new OracleParameter(":RQKGS0",entity.RQKGS0),
                                         new OracleParameter(":SFPXRQ",entity.SFPXRQ),
                                         new OracleParameter(":SFTD00",entity.SFTD00),
                                         new OracleParameter(":SZDW00",entity.SZDW00),
                                         new OracleParameter(":ZWF000",entity.ZWF000),
                                         new OracleParameter(":MBLBID",entity.MBLBID),  
                                         new OracleParameter(":SFTBGX",entity.SFTBGX),
                                         new OracleParameter(":PLXH00",entity.PLXH00), 
                                         new OracleParameter(":SFXZ00",entity.SFXZ00),
                                         new OracleParameter(":SFXZKZ",entity.SFXZKZ),
                                         new OracleParameter(":DXFGF0",entity.DXFGF0),
                                         new OracleParameter(":ZNXZ00",entity.ZNXZ00),
                                         new OracleParameter(":DXQZ00",entity.DXQZ00),
                                         new OracleParameter(":SFHXSJ",entity.SFHXSJ),
                                         new OracleParameter(":dxhc00",entity.DXHC00),
                                         new OracleParameter(":gjc000",entity.Gjc000),
                                          new OracleParameter(":SWYXYS",entity.SZYXYS),
                                          new OracleParameter(":SZYS00",entity.SZYS00)
                                 };
                // A failure here is logged and rethrown by the catch below, leaving the row as it
                // was before the call.
                OracleDataAccess.ExecuteNoneQuery(sbSQLInfo.ToString(), param);

            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }
        }

        /// <summary>
        /// 获取所有元素
        /// </summary>
        public DataTable GetMedicalElementsAll()
        {
            DataSet ds = new DataSet();
            StringBuilder sbSQLInfo = new StringBuilder();
            // GJC000 is not selected here, so callers reading this table must not expect that
            // column.
            sbSQLInfo.Append("SELECT ID0000,YSMC00,YSLX00,YDYID0,SRPZID,XSBK00,ZBKZF0,YBKZF0,YXSC00,YXXG00,MRZ000,KXZ000,ZDZ000,ZXZ000,SFTBGX,");
            // Sorting by YSMC00 gives callers an alphabetical list by that column instead of the
            // PLXH00 order used by the GetList overloads.
            sbSQLInfo.Append("XSWS00,ZDCD00,SFBT00,SFBXLR,SFBMLL,SFXSXH,XSFX00,ZDLX00,SFYXSS,SFBXXG,RQKGS0,SFPXRQ,SFTD00,SZDW00,ZWF000,MBLBID,PLXH00,SFXZ00,SFXZKZ,DXFGF0,ZNXZ00,DXQZ00,SFHXSJ,dxhc00,SWYXYS,SZYS00 FROM ZS_BLYS00 ORDER BY YSMC00 ASC");
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSQLInfo.ToString());
            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            // Only the first result table is returned, since the single SELECT yields one table.
            return ds.Tables[0];
        }

        /// <summary>
        /// 获取某一类型元素
        /// </summary>
        public DataTable GetMedicalElementByLX(string type)
        {
            DataSet ds = new DataSet();
            StringBuilder sbSQLInfo = new StringBuilder();
            // This column list leaves out GJC000, SWYXYS and SZYS00, which GetMedicalElementsByID
            // does read.
            sbSQLInfo.Append("SELECT ID0000,YSMC00,YSLX00,YDYID0,SRPZID,XSBK00,ZBKZF0,YBKZF0,YXSC00,YXXG00,MRZ000,KXZ000,ZDZ000,ZXZ000,XSWS00,SFTBGX,");
            sbSQLInfo.Append("ZDCD00,SFBT00,SFBXLR,SFBMLL,SFXSXH,XSFX00,ZDLX00,SFYXSS,SFBXXG,RQKGS0,SFPXRQ,SFTD00,SZDW00,ZWF000,MBLBID,PLXH00,SFXZ00,SFXZKZ,DXFGF0,ZNXZ00,DXQZ00,SFHXSJ,dxhc00 FROM ZS_BLYS00 ");
            // Exact match on YSLX00. There is no wildcard or "-1" handling, unlike the search
            // methods further down.
            sbSQLInfo.Append("WHERE YSLX00=:YSLX");
            sbSQLInfo.Append(" ORDER BY YSMC00 ASC");
            try
            {
                // A null type is bound as DBNull. YSLX00 = NULL is never true in SQL, so a null
                // argument returns an empty table rather than all rows.
                DbParameter[] param ={
                                        new OracleParameter(":YSLX",(object)type ?? DBNull.Value)
                                        };
                ds = OracleDataAccess.ExecuteDataSet(sbSQLInfo.ToString(), param);
            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            // The table may have zero rows; callers get an empty DataTable, not null.
            return ds.Tables[0];
        }

        /// <summary>
        /// 获取所有诊断
        /// </summary>
        public DataTable GetDiagnoses()
        {
            DataSet ds = new DataSet();
            try
            {
                // Fixed query with no parameters, sorted by DM0000. It returns only the two
                // columns DM0000 and MC0000 of XT_ZDLB00.
                string sql = "select DM0000,MC0000 from XT_ZDLB00 order by DM0000";
                ds = OracleDataAccess.ExecuteDataSet(sql);
            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            // As with the other table readers, an empty result gives an empty DataTable.
            return ds.Tables[0];
        }

        /// <summary>
        /// 获取某一元素
        /// </summary>
        public MedicalElementsEntity GetMedicalElementsByID(string ID)
        {
            DataSet ds = null;
            MedicalElementsEntity entity = null;
            StringBuilder sbSQLInfo = new StringBuilder();
            // Unlike GetMedicalElementsByName(string), this select includes GJC000, so only this
            // lookup fills Gjc000.
            sbSQLInfo.Append("SELECT ID0000,YSMC00,YSLX00,YDYID0,SRPZID,XSBK00,ZBKZF0,YBKZF0,YXSC00,YXXG00,MRZ000,KXZ000,SFTBGX,");
            sbSQLInfo.Append("ZDZ000,ZXZ000,XSWS00,ZDCD00,SFBT00,SFBXLR,SFBMLL,SFXSXH,XSFX00,ZDLX00,SFYXSS,SFBXXG,RQKGS0,SFPXRQ,SFTD00,SZDW00,ZWF000,MBLBID,PLXH00, ");
            sbSQLInfo.Append("SFXZ00,SFXZKZ,DXFGF0,ZNXZ00,DXQZ00,SFHXSJ,GJC000,dxhc00,SWYXYS,SZYS00 FROM ZS_BLYS00  WHERE ID0000=:ID0000");

            try
            {
                // Convert.ToInt32 parses the string before the query runs. "42" queries ID 42, a
                // null string becomes 0 and so queries ID 0, and text such as "4x" throws
                // FormatException, which is logged and rethrown.
                DbParameter[] param ={
										new OracleParameter(":ID0000",Convert.ToInt32(ID))
										};
                ds = OracleDataAccess.ExecuteDataSet(sbSQLInfo.ToString(), param);
                // No matching row leaves entity null, so callers must check for null before use.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new MedicalElementsEntity();
                    // Convert.ToInt32 throws on DBNull, so ID0000, YDYID0, SRPZID, ZDZ000, ZXZ000,
                    // XSWS00, ZDCD00 and PLXH00 must hold values. A NULL in any of them fails the
                    // whole lookup.
                    entity.Id = Convert.ToInt32(dr["ID0000"]);
                    // ToString on DBNull gives an empty string, so NULL text columns read without
                    // a guard arrive as "".
                    entity.Ysmc00 = dr["YSMC00"].ToString();
                    entity.Yslx00 = dr["YSLX00"].ToString();
                    entity.Ydyid0 = Convert.ToInt32(dr["YDYID0"]);
                    entity.Srpzid = Convert.ToInt32(dr["SRPZID"]);
                    entity.Xsbk00 = dr["XSBK00"].ToString();
                    entity.Zbkzf0 = dr["ZBKZF0"].ToString();
                    entity.Ybkzf0 = dr["YBKZF0"].ToString();
                    entity.Yxsc00 = dr["YXSC00"].ToString();
                    entity.Yxxg00 = dr["YXXG00"].ToString();
                    entity.Mrz000 = dr["MRZ000"].ToString();
                    entity.Kxz000 = dr["KXZ000"].ToString();
                    entity.Zdz000 = Convert.ToInt32(dr["ZDZ000"]);
                    entity.Zxz000 = Convert.ToInt32(dr["ZXZ000"]);
                    entity.Xsws00 = Convert.ToInt32(dr["XSWS00"]);
                    entity.Zdcd00 = Convert.ToInt32(dr["ZDCD00"]);
                    entity.Sfbt00 = dr["SFBT00"].ToString();
                    entity.Sfbxrl = dr["SFBXLR"].ToString();
                    entity.Sfbmll = dr["SFBMLL"].ToString();
                    entity.Sfxsxh = dr["SFXSXH"].ToString();
                    entity.Xsfx00 = dr["XSFX00"].ToString();
                    entity.ZDLX00 = dr["ZDLX00"].ToString();
                    entity.SFYXSS = dr["SFYXSS"].ToString();
                    entity.SFBXXG = dr["SFBXXG"].ToString();
                    entity.RQKGS0 = dr["RQKGS0"].ToString();
                    entity.SFPXRQ = dr["SFPXRQ"].ToString();
                    entity.SFTD00 = dr["SFTD00"].ToString();
                    entity.SZDW00 = dr["SZDW00"].ToString();
                    entity.SFTBGX = dr["SFTBGX"].ToString();
                    // Columns guarded like this keep the entity's default when the database holds
                    // NULL, instead of becoming "" or throwing.
                    if (!object.Equals(dr["ZWF000"], DBNull.Value))
                    {
                        entity.ZWF000 = dr["ZWF000"].ToString();
                    }

                    // MBLBID is guarded here, so a row with no MBLBID still loads. GetListBySql
                    // converts it without this guard.
                    if (!object.Equals(dr["MBLBID"], DBNull.Value))
                    {
                        entity.MBLBID = Convert.ToInt32(dr["MBLBID"]);
                    }
                    entity.PLXH00 = Convert.ToInt32(dr["PLXH00"]);
                    if (!object.Equals(dr["SFXZ00"], DBNull.Value))
                        entity.SFXZ00 = dr["SFXZ00"].ToString();
                    if (!object.Equals(dr["SFXZKZ"], DBNull.Value))
                        entity.SFXZKZ = dr["SFXZKZ"].ToString();
                    if (!object.Equals(dr["DXFGF0"], DBNull.Value))
                        entity.DXFGF0 = dr["DXFGF0"].ToString();
                    if (!object.Equals(dr["ZNXZ00"], DBNull.Value))
                        entity.ZNXZ00 = dr["ZNXZ00"].ToString();
                    if (!object.Equals(dr["DXQZ00"], DBNull.Value))
                        entity.DXQZ00 = dr["DXQZ00"].ToString();
                    if (!object.Equals(dr["SFHXSJ"], DBNull.Value))
                        entity.SFHXSJ = dr["SFHXSJ"].ToString();
                    entity.DXHC00 = dr["dxhc00"].ToString();
                    // GJC000 is read without a DBNull guard, so a NULL becomes "".
                    entity.Gjc000 = dr["GJC000"].ToString();
                    if (!object.Equals(dr["SWYXYS"], DBNull.Value))
                        entity.SZYXYS = dr["SWYXYS"].ToString();
                    if (!object.Equals(dr["SZYS00"], DBNull.Value))
                        entity.SZYS00 = dr["SZYS00"].ToString();
                }
            }
            catch (Exception errors)
            {
                // Conversion failures in the mapping above land here too, so a bad column value is
                // logged and rethrown like a query error.
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            // Either a fully mapped entity or null when no row matched the ID.
            return entity;
        }

        /// <summary>
        /// 获取某一元素
        /// </summary>
        public MedicalElementsEntity GetMedicalElementsByName(string name)
        {
            DataSet ds = null;
            MedicalElementsEntity entity = null;
            StringBuilder sbSQLInfo = new StringBuilder();
            sbSQLInfo.Append("SELECT ID0000,YSMC00,YSLX00,YDYID0,SRPZID,XSBK00,ZBKZF0,YBKZF0,YXSC00,YXXG00,MRZ000,KXZ000,SFTBGX,");
            sbSQLInfo.Append("ZDZ000,ZXZ000,XSWS00,ZDCD00,SFBT00,SFBXLR,SFBMLL,SFXSXH,XSFX00,ZDLX00,SFYXSS,SFBXXG,RQKGS0,SFPXRQ,SFTD00,SZDW00,ZWF000,MBLBID,PLXH00, ");
            // Exact match on YSMC00 with no ORDER BY. When several rows share a name, the database
            // decides which one comes first, and only that row is mapped.
            sbSQLInfo.Append("SFXZ00,SFXZKZ,DXFGF0,ZNXZ00,DXQZ00,SFHXSJ,dxhc00,SWYXYS,SZYS00 FROM ZS_BLYS00 WHERE YSMC00=:YSMC");

            try
            {
                DbParameter[] param ={
										new OracleParameter(":YSMC",name)
										};
                ds = OracleDataAccess.ExecuteDataSet(sbSQLInfo.ToString(), param);
                // As in GetMedicalElementsByID, no match returns null.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The mapping repeats GetMedicalElementsByID, except that GJC000 is not
                    // selected, so Gjc000 keeps the entity's default.
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new MedicalElementsEntity();
                    entity.Id = Convert.ToInt32(dr["ID0000"]);
                    entity.Ysmc00 = dr["YSMC00"].ToString();
                    entity.Yslx00 = dr["YSLX00"].ToString();
                    entity.Ydyid0 = Convert.ToInt32(dr["YDYID0"]);
                    entity.Srpzid = Convert.ToInt32(dr["SRPZID"]);
                    entity.Xsbk00 = dr["XSBK00"].ToString();
                    entity.Zbkzf0 = dr["ZBKZF0"].ToString();
                    entity.Ybkzf0 = dr["YBKZF0"].ToString();
                    entity.Yxsc00 = dr["YXSC00"].ToString();
                    entity.Yxxg00 = dr["YXXG00"].ToString();
                    entity.Mrz000 = dr["MRZ000"].ToString();
                    entity.Kxz000 = dr["KXZ000"].ToString();
                    entity.Zdz000 = Convert.ToInt32(dr["ZDZ000"]);
                    entity.Zxz000 = Convert.ToInt32(dr["ZXZ000"]);
                    entity.Xsws00 = Convert.ToInt32(dr["XSWS00"]);
                    entity.Zdcd00 = Convert.ToInt32(dr["ZDCD00"]);
                    entity.Sfbt00 = dr["SFBT00"].ToString();
                    entity.Sfbxrl = dr["SFBXLR"].ToString();
                    entity.Sfbmll = dr["SFBMLL"].ToString();
                    entity.Sfxsxh = dr["SFXSXH"].ToString();
                    entity.Xsfx00 = dr["XSFX00"].ToString();
                    entity.ZDLX00 = dr["ZDLX00"].ToString();
                    entity.SFYXSS = dr["SFYXSS"].ToString();
                    entity.SFBXXG = dr["SFBXXG"].ToString();
                    entity.RQKGS0 = dr["RQKGS0"].ToString();
                    entity.SFPXRQ = dr["SFPXRQ"].ToString();
                    entity.SFTD00 = dr["SFTD00"].ToString();
                    entity.SZDW00 = dr["SZDW00"].ToString();
                    entity.SFTBGX = dr["SFTBGX"].ToString();
                    if (!object.Equals(dr["ZWF000"], DBNull.Value))
                    {
                        entity.ZWF000 = dr["ZWF000"].ToString();
                    }

                    if (!object.Equals(dr["MBLBID"], DBNull.Value))
                    {
                        entity.MBLBID = Convert.ToInt32(dr["MBLBID"]);
                    }
                    entity.PLXH00 = Convert.ToInt32(dr["PLXH00"]);
                    if (!object.Equals(dr["SFXZ00"], DBNull.Value))
                        entity.SFXZ00 = dr["SFXZ00"].ToString();
                    if (!object.Equals(dr["SFXZKZ"], DBNull.Value))
                        entity.SFXZKZ = dr["SFXZKZ"].ToString();
                    if (!object.Equals(dr["DXFGF0"], DBNull.Value))
                        entity.DXFGF0 = dr["DXFGF0"].ToString();
                    if (!object.Equals(dr["ZNXZ00"], DBNull.Value))
                        entity.ZNXZ00 = dr["ZNXZ00"].ToString();
                    if (!object.Equals(dr["DXQZ00"], DBNull.Value))
                        entity.DXQZ00 = dr["DXQZ00"].ToString();
                    if (!object.Equals(dr["SFHXSJ"], DBNull.Value))
                        entity.SFHXSJ = dr["SFHXSJ"].ToString();
                    entity.DXHC00 = dr["dxhc00"].ToString();
                    if (!object.Equals(dr["SWYXYS"], DBNull.Value))
                        entity.SZYXYS = dr["SWYXYS"].ToString();
                    if (!object.Equals(dr["SZYS00"], DBNull.Value))
                        entity.SZYS00 = dr["SZYS00"].ToString();

                }
            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            // Null when no element has exactly this name.
            return entity;
        }

        /// <summary>
        /// 删除某一元素
        /// </summary>
        public void DelMedicalElementByID(int id)
        {
            string sSQLInfo = "";
            try
            {
                // The id is an int joined into the SQL text. Deleting an id with no row affects
                // nothing and raises no error from the statement itself.
                sSQLInfo = "delete  ZS_BLYS00 where ID0000=" + id;
                OracleDataAccess.ExecuteNoneQuery(sSQLInfo);

            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }

        }

        /// <summary>
        /// 获取某一类型元素
        /// </summary>
        public DataTable GetMedicalElementsByName(string type, string name)
        {
            DataSet ds = null;
            StringBuilder sbSQLInfo = new StringBuilder();
            List<DbParameter> param = new List<DbParameter>();
            sbSQLInfo.Append("SELECT ID0000,YSMC00,YSLX00,YDYID0,SRPZID,XSBK00,ZBKZF0,YBKZF0,YXSC00,YXXG00,MRZ000,KXZ000,SFTBGX,");
            sbSQLInfo.Append("ZDZ000,ZXZ000,XSWS00,ZDCD00,SFBT00,SFBXLR,SFBMLL,SFXSXH,XSFX00,ZDLX00,SFYXSS,SFBXXG,RQKGS0,SFPXRQ,SZDW00,ZWF000,MBLBID,PLXH00, ");
            // The name is wrapped in % on both sides, so it matches anywhere in YSMC00, and any %
            // or _ typed by the caller also acts as a wildcard. SZDW00 is selected but SFTD00 is
            // not.
            sbSQLInfo.Append("SFXZ00,SFXZKZ,DXFGF0,ZNXZ00,DXQZ00,SFHXSJ,dxhc00 FROM ZS_BLYS00 WHERE YSMC00 like '%' || :YSMC || '%'");
            // A null name becomes "". In Oracle '%' || '' || '%' is '%%', which matches every row
            // whose YSMC00 is not NULL.
            param.Add(new OracleParameter(":YSMC", name ?? ""));
            // Null, empty or "-1" means no type filter. For example, type "-1" with name "abc"
            // returns every element whose name contains "abc".
            if (!string.IsNullOrEmpty(type) && type != "-1")
            {
                sbSQLInfo.Append(" and YSLX00=:YSLX");
                param.Add(new OracleParameter(":YSLX", type));
            }

            // The ORDER BY is appended after the optional type filter, because the WHERE clause
            // has to be complete before it.
            sbSQLInfo.Append("  ORDER BY YSMC00 ASC");
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sbSQLInfo.ToString(), param.ToArray());
            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 增加元素类别
        /// </summary>
        public int AddElementType(ZS_BLYSLBEntity entity)
        {
            try
            {
                // Inserts one row into ZS_BLYSLB. Of the nine columns, only the key MBLBID comes
                // from a sequence; the rest come straight from the entity.
                string sbSQLInfo = "INSERT INTO ZS_BLYSLB(MBLBID,MBLBBH,SYMBYS,SYMBKS,MBGS00,MBLBMC,CJRQ00,CJSJ00,CZY000) VALUES(:MBLBID,:MBLBBH,:SYMBYS,:SYMBKS,:MBGS00,:MBLBMC,:CJRQ00,:CJSJ00,:CZY000)";
                // The new MBLBID comes from the sequence before the insert. GetList(int) and
                // GetList(int, string, string) filter ZS_BLYS00 rows by this value.
                int id = CommonHandler.NextSequenceNumber("SQ_ZS_BLYSLB_MBLBID");
                OracleParameter[] param = {
                                        new OracleParameter(":MBLBID",id), 
                                        new OracleParameter(":MBLBBH",entity.MBLBBH), 
                                        new OracleParameter(":SYMBYS",entity.SYMBYS),
                                        new OracleParameter(":SYMBKS",entity.SYMBKS), 
                                        new OracleParameter(":MBGS00",entity.MBGS00), 
                                        new OracleParameter(":MBLBMC",entity.MBLBMC), 
                                        new OracleParameter(":CJRQ00",entity.CJRQ00),
                                        new OracleParameter(":CJSJ00",entity.CJSJ00), 
                                        new OracleParameter(":CZY000",entity.CZY000) 
                };
                OracleDataAccess.ExecuteNoneQuery(sbSQLInfo, param);
                // Returning inside the try means the id is handed back only when the insert
                // succeeded.
                return id;
            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }

        }



        /// <summary>
        /// 获取所有树形列表
        /// </summary>
        /// <returns></returns>
        public IList<MedicalElementsEntity> GetList()
        {
            // select * is used because GetListBySql reads its columns by name, so every column it
            // maps must exist in ZS_BLYS00.
            string sqlStr = "select * from ZS_BLYS00 order by  PLXH00";
            return GetListBySql(sqlStr);
        }
        public IList<MedicalElementsEntity> GetList(int mblbid)
        {
            // The int is joined straight into the SQL and sorted by PLXH00, the position that
            // Update rearranges.
            string sqlStr = "select * from ZS_BLYS00 where mblbid=" + mblbid + " order by  PLXH00";
            return GetListBySql(sqlStr);
        }
        /// <summary>
        /// 根据模板类别、类型和名称查询树形列表
        /// </summary>
        /// <returns></returns>
        public IList<MedicalElementsEntity> GetList(int mblbid, string type, string name)
        {
            // "where 1=1" lets every optional filter below start with " and" no matter which
            // filters are added.
            string sqlStr = "select * from ZS_BLYS00 where 1=1 ";
            List<DbParameter> param = new List<DbParameter>();
            // -1 means all categories. Any other value, including 0, filters on that exact MBLBID.
            if (mblbid != -1)
            {
                sqlStr = sqlStr + " and mblbid=" + mblbid;
            }
            // A null type passes this check, because null is neither "" nor "-1". It then binds ""
            // and becomes the pattern '%', which matches every non-NULL YSLX00.
            if (type != "" && type != "-1")
            {
                // Only a leading wildcard is used, so this is an ends-with match. Type "2" matches
                // "2" and "12" but not "21".
                sqlStr = sqlStr + " and YSLX00 like '%' || :YSLX";
                param.Add(new OracleParameter(":YSLX", type ?? ""));
            }
            // A null name also passes this check. It binds "", giving '%%', which keeps only rows
            // with a non-NULL YSMC00.
            if (name != "")
            {
                sqlStr = sqlStr + " and YSMC00 like '%' || :YSMC || '%'";
                param.Add(new OracleParameter(":YSMC", name ?? ""));
            }
            sqlStr = sqlStr + " order by  PLXH00";
            return GetListBySql(sqlStr, param.ToArray());
        }

        public IList<MedicalElementsEntity> GetList(int MBLBBH, string name)
        {
            // Selects elements whose MBLBID belongs to a ZS_BLYSLB row with MBGS00 equal to the
            // MBLBBH argument, which is joined into the SQL as an int.
            string sqlStr = "select * from ZS_BLYS00 where mblbid in(select mblbid from ZS_BLYSLB where mbgs00=" + MBLBBH + " ) ";
            List<DbParameter> param = new List<DbParameter>();
            // Same contains-match as the three-argument GetList. An empty name skips the filter,
            // and a null name binds "".
            if (name != "")
            {
                sqlStr = sqlStr + " and YSMC00 like '%' || :YSMC || '%'";
                param.Add(new OracleParameter(":YSMC", name ?? ""));
            }
            sqlStr = sqlStr + " order by  PLXH00";
            return GetListBySql(sqlStr, param.ToArray());
        }
        /// <summary>
        /// 根据SQL获取元素列表
        /// </summary>
        /// <returns>元素列表</returns>
        private IList<MedicalElementsEntity> GetListBySql(string sql, params DbParameter[] param)
        {
            DataSet ds = null;
            IList<MedicalElementsEntity> list = new List<MedicalElementsEntity>();
            try
            {
                // The parameterless overload is used when no filters were added, so the plain
                // GetList calls never pass an empty parameter array.
                if (param == null || param.Length == 0)
                {
                    ds = OracleDataAccess.ExecuteDataSet(sql);
                }
                else
                {
                    ds = OracleDataAccess.ExecuteDataSet(sql, param);
                }

                // Each row becomes a new entity in result order, so the PLXH00 ordering from the
                // caller's SQL is kept in the list.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    MedicalElementsEntity entity = new MedicalElementsEntity();
                    // Convert.ToInt32 throws on DBNull, so a NULL in any int column read below
                    // makes the whole list fail after logging. Convert.ToString turns DBNull into
                    // "".
                    entity.Id = Convert.ToInt32(row["ID0000"]);
                    entity.Ysmc00 = Convert.ToString(row["YSMC00"]);
                    entity.Yslx00 = Convert.ToString(row["YSLX00"]);
                    entity.Ydyid0 =  Convert.ToInt32(row["YDYID0"]);
                    entity.Srpzid = Convert.ToInt32(row["SRPZID"]);
                    entity.Xsbk00 = Convert.ToString(row["XSBK00"]);
                    entity.Zbkzf0 = Convert.ToString(row["ZBKZF0"]);
                    entity.Ybkzf0 = Convert.ToString(row["YBKZF0"]);
                    entity.Yxsc00 = Convert.ToString(row["YXSC00"]);
                    entity.Yxxg00 = Convert.ToString(row["YXXG00"]);
                    entity.Mrz000 = Convert.ToString(row["MRZ000"]);
                    entity.Kxz000 = Convert.ToString(row["KXZ000"]);
                    entity.Zdz000 = Convert.ToInt32(row["ZDZ000"]);
                    entity.Zxz000 = Convert.ToInt32(row["ZXZ000"]);
                    entity.Xsws00 = Convert.ToInt32(row["XSWS00"]);
                    entity.Zdcd00 = Convert.ToInt32(row["ZDCD00"]);
                    entity.Sfbt00 = Convert.ToString(row["SFBT00"]);
                    entity.Sfbxrl = Convert.ToString(row["SFBXLR"]);
                    entity.Sfbmll = Convert.ToString(row["SFBMLL"]);
                    entity.Sfxsxh = Convert.ToString(row["SFXSXH"]);
                    entity.Xsfx00 = Convert.ToString(row["XSFX00"]);
                    entity.ZDLX00 = Convert.ToString(row["ZDLX00"]);
                    entity.SFYXSS = Convert.ToString(row["SFYXSS"]);
                    entity.SFBXXG = Convert.ToString(row["SFBXXG"]);
                    entity.RQKGS0 = Convert.ToString(row["RQKGS0"]);
                    entity.SFPXRQ = Convert.ToString(row["SFPXRQ"]);
                    entity.SZDW00 = Convert.ToString(row["SZDW00"]);
                    entity.ZWF000 = Convert.ToString(row["ZWF000"]);
                    // MBLBID is converted without a DBNull guard here, unlike
                    // GetMedicalElementsByID, so one row without a category makes the whole list
                    // fail.
                    entity.MBLBID = Convert.ToInt32(row["MBLBID"]);
                    entity.SFTD00 = Convert.ToString(row["SFTD00"]);
                    entity.PLXH00 = Convert.ToInt32(row["PLXH00"]);
                    // The mapping stops at DXQZ00. SFTBGX, SFHXSJ, DXHC00, Gjc000, SZYXYS and
                    // SZYS00 are not filled, so list entities carry defaults for them.
                    entity.SFXZ00 = row["SFXZ00"].ToString();
                    entity.SFXZKZ = row["SFXZKZ"].ToString();
                    entity.DXFGF0 = (row["DXFGF0"]).ToString();
                    entity.ZNXZ00 = row["ZNXZ00"].ToString();
                    entity.DXQZ00 = row["DXQZ00"].ToString();
                    list.Add(entity);

                }
            }
            catch (Exception errors)
            {
                SystemUtil.LogError(errors, "");
                throw errors;
            }
            // Returns an empty list, never null, when no rows match.
            return list;
        }

        /// <summary>
        /// Moves the row selfId from position self to position target in PLXH00 and shifts the rows
        /// in between. It expects the row's current PLXH00 to equal self. When self equals target
        /// nothing runs.
        /// </summary>
        public void Update(int self,int target,int selfId)
        {
            // Both shift ranges leave out self itself, so the moved row is not shifted along with
            // its neighbours before it is placed.
            if (self < target)
            {
                // Moving down, the rows strictly between the two positions move up by one. For
                // self=2 and target=5, rows at 3 and 4 become 2 and 3.
                OracleDataAccess.ExecuteNoneQuery("update ZS_BLYS00 set plxh00=plxh00-1 where plxh00 between " + (self + 1).ToString() + " and " + (target - 1).ToString());
                // The moved row then takes target-1, so in the example it lands at 4, just before
                // the row still at 5. The shift covers the whole table, not one MBLBID group.
                OracleDataAccess.ExecuteNoneQuery("update ZS_BLYS00 set plxh00=" + (target - 1).ToString() + " where id0000=" + selfId);
            }
            else if (self > target)
            {
                // Moving up, the rows from target to self-1 move down by one. For self=5 and
                // target=2, rows at 2, 3 and 4 become 3, 4 and 5.
                OracleDataAccess.ExecuteNoneQuery("update ZS_BLYS00 set plxh00=plxh00+1 where plxh00 between " + target + " and " + (self - 1).ToString());
                // The moved row takes target itself, here 2. These statements have no try/catch,
                // so errors reach the caller without being logged.
                OracleDataAccess.ExecuteNoneQuery("update ZS_BLYS00 set plxh00=" + target + " where id0000=" + selfId);
            }
        }
    }
}
