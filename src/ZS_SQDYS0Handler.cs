/*
 * Static create, delete, update and read operations for ZS_SQDYS0 rows mapped to ZS_SQDYS0Entity,
 * all through named bind parameters. Add lets Oracle draw ID0000 from SQ_ZS_BLYS00_ID0000.NEXTVAL
 * inside the SQL, so it does not report the new key. A caller who needs the key can look the row
 * up by name with GetEntity(string). Reads route through two private mappers, GetEntityBySql for
 * one entity and GetListBySql for a list, which fill the same 27 fields the same way. Add, Delete
 * and Update do no logging and pass database exceptions straight up, while both mappers log before
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Entity.Common;
using Medical.Common.Util;

namespace Medical.Common
{
    public class ZS_SQDYS0Handler
    {
        #region 增删改查
        public static void Add(ZS_SQDYS0Entity entity)
        {
            // Oracle evaluates the sequence inside the statement, so whatever entity.ID0000 holds
            // is ignored on insert.
            string strSql = @"insert into ZS_SQDYS0(ID0000,YSMC00,YSLX00,YDYID0,SRPZID,XSBK00,ZBKZF0,YBKZF0,YXSC00,YXXG00,MRZ000,KXZ000,ZDZ000,ZXZ000,XSWS00,ZDCD00,SFBT00,SFBXLR,SFBMLL,SFXSXH,XSFX00,ZDLX00,SFYXSS,SFBXXG,RQKGS0,SFPXRQ,SZDW00) values(SQ_ZS_BLYS00_ID0000.NEXTVAL,:YSMC00,:YSLX00,:YDYID0,:SRPZID,:XSBK00,:ZBKZF0,:YBKZF0,:YXSC00,:YXXG00,:MRZ000,:KXZ000,:ZDZ000,:ZXZ000,:XSWS00,:ZDCD00,:SFBT00,:SFBXLR,:SFBMLL,:SFXSXH,:XSFX00,:ZDLX00,:SFYXSS,:SFBXXG,:RQKGS0,:SFPXRQ,:SZDW00)";

            // There are 26 parameters, one for each column after ID0000. Binding is by name, so
            // their order only needs to match for readability.
            DbParameter[] parameters =
            {
new OracleParameter(":YSMC00",entity.YSMC00),
new OracleParameter(":YSLX00",entity.YSLX00),
new OracleParameter(":YDYID0",entity.YDYID0),
new OracleParameter(":SRPZID",entity.SRPZID),
new OracleParameter(":XSBK00",entity.XSBK00),
new OracleParameter(":ZBKZF0",entity.ZBKZF0),
new OracleParameter(":YBKZF0",entity.YBKZF0),
new OracleParameter(":YXSC00",entity.YXSC00),
new OracleParameter(":YXXG00",entity.YXXG00),
new OracleParameter(":MRZ000",entity.MRZ000),
new OracleParameter(":KXZ000",entity.KXZ000),
new OracleParameter(":ZDZ000",entity.ZDZ000),
new OracleParameter(":ZXZ000",entity.ZXZ000),
new OracleParameter(":XSWS00",entity.XSWS00),
new OracleParameter(":ZDCD00",entity.ZDCD00),
new OracleParameter(":SFBT00",entity.SFBT00),
new OracleParameter(":SFBXLR",entity.SFBXLR),
new OracleParameter(":SFBMLL",entity.SFBMLL),
new OracleParameter(":SFXSXH",entity.SFXSXH),
new OracleParameter(":XSFX00",entity.XSFX00),
new OracleParameter(":ZDLX00",entity.ZDLX00),
new OracleParameter(":SFYXSS",entity.SFYXSS),
new OracleParameter(":SFBXXG",entity.SFBXXG),
new OracleParameter(":RQKGS0",entity.RQKGS0),
new OracleParameter(":SFPXRQ",entity.SFPXRQ),
new OracleParameter(":SZDW00",entity.SZDW00)
            };
            OracleDataAccess.ExecuteNoneQuery(strSql, parameters);
        }

        public static void Delete(int id)
        {
            // An id with no row deletes nothing and raises no error.
            string strSql = @"delete from ZS_SQDYS0 where ID0000=:ID0000";

            DbParameter[] parameters =
            {
new OracleParameter(":ID0000",id)
            };
            OracleDataAccess.ExecuteNoneQuery(strSql, parameters);
        }

        public static void Update(ZS_SQDYS0Entity entity)
        {
            // SET ID0000=:ID0000 writes the key back with the same value that selects the row in
            // WHERE. One :ID0000 parameter serves both placeholders, so the key is effectively
            // unchanged.
            string strSql = @"update ZS_SQDYS0 set ID0000=:ID0000,YSMC00=:YSMC00,YSLX00=:YSLX00,YDYID0=:YDYID0,SRPZID=:SRPZID,XSBK00=:XSBK00,ZBKZF0=:ZBKZF0,YBKZF0=:YBKZF0,YXSC00=:YXSC00,YXXG00=:YXXG00,MRZ000=:MRZ000,KXZ000=:KXZ000,ZDZ000=:ZDZ000,ZXZ000=:ZXZ000,XSWS00=:XSWS00,ZDCD00=:ZDCD00,SFBT00=:SFBT00,SFBXLR=:SFBXLR,SFBMLL=:SFBMLL,SFXSXH=:SFXSXH,XSFX00=:XSFX00,ZDLX00=:ZDLX00,SFYXSS=:SFYXSS,SFBXXG=:SFBXXG,RQKGS0=:RQKGS0,SFPXRQ=:SFPXRQ,SZDW00=:SZDW00 where ID0000=:ID0000";

            DbParameter[] parameters =
            {
new OracleParameter(":ID0000",entity.ID0000),
new OracleParameter(":YSMC00",entity.YSMC00),
new OracleParameter(":YSLX00",entity.YSLX00),
new OracleParameter(":YDYID0",entity.YDYID0),
new OracleParameter(":SRPZID",entity.SRPZID),
new OracleParameter(":XSBK00",entity.XSBK00),
new OracleParameter(":ZBKZF0",entity.ZBKZF0),
new OracleParameter(":YBKZF0",entity.YBKZF0),
new OracleParameter(":YXSC00",entity.YXSC00),
new OracleParameter(":YXXG00",entity.YXXG00),
new OracleParameter(":MRZ000",entity.MRZ000),
new OracleParameter(":KXZ000",entity.KXZ000),
new OracleParameter(":ZDZ000",entity.ZDZ000),
new OracleParameter(":ZXZ000",entity.ZXZ000),
new OracleParameter(":XSWS00",entity.XSWS00),
new OracleParameter(":ZDCD00",entity.ZDCD00),
new OracleParameter(":SFBT00",entity.SFBT00),
new OracleParameter(":SFBXLR",entity.SFBXLR),
new OracleParameter(":SFBMLL",entity.SFBMLL),
new OracleParameter(":SFXSXH",entity.SFXSXH),
new OracleParameter(":XSFX00",entity.XSFX00),
new OracleParameter(":ZDLX00",entity.ZDLX00),
new OracleParameter(":SFYXSS",entity.SFYXSS),
new OracleParameter(":SFBXXG",entity.SFBXXG),
new OracleParameter(":RQKGS0",entity.RQKGS0),
new OracleParameter(":SFPXRQ",entity.SFPXRQ),
new OracleParameter(":SZDW00",entity.SZDW00)
            };
            OracleDataAccess.ExecuteNoneQuery(strSql, parameters);
        }

        public static ZS_SQDYS0Entity GetEntity(int id)
        {
            // select * is safe for the mappers because they read columns by name, but every column
            // they read must exist in the table or the read throws.
            string strSql = @"select * from ZS_SQDYS0 where ID0000=:ID0000";
            DbParameter[] parameters =
            {
new OracleParameter(":ID0000",id)
            };
            return GetEntityBySql(strSql,parameters);
        }
        public static ZS_SQDYS0Entity GetEntity(string name)
        {
            // Several rows may share a YSMC00. GetEntityBySql keeps only the first row, and with
            // no ORDER BY, which row comes first is up to Oracle.
            string strSql = @"select * from ZS_SQDYS0 where YSMC00=:YSMC00";
            DbParameter[] parameters =
            {
               new OracleParameter(":YSMC00",name)
            };
            return GetEntityBySql(strSql, parameters);
        }
        public static IList<ZS_SQDYS0Entity> GetList()
        {
            string strSql = @"select * from ZS_SQDYS0 order by ID0000";
            return GetListBySql(strSql);
        }

        public static IList<ZS_SQDYS0Entity> GetList(string yslx, string ysmc)
        {
            // "1=1" lets each optional filter be appended as " and ..." without tracking whether a
            // WHERE condition was already written.
            string strSql = @"select * from ZS_SQDYS0 where 1=1 ";
            List<DbParameter> parameters = new List<DbParameter>();
            // An empty string skips a filter. A null is not equal to "", so it adds the filter
            // with DBNull and the query returns nothing. For example, GetList("", "ab") binds only
            // :YSMC00 and returns rows of every type whose name contains "ab".
            if (yslx != "") { strSql += " and yslx00=:YSLX00"; parameters.Add(new OracleParameter(":YSLX00", (object)yslx ?? DBNull.Value)); }
            if (ysmc != "") { strSql += " and ysmc00 like '%'||:YSMC00||'%' "; parameters.Add(new OracleParameter(":YSMC00", (object)ysmc ?? DBNull.Value)); }
            strSql += " order by ID0000";
            // With both filters empty, the array is empty and GetListBySql takes its parameterless
            // branch, giving the same rows as GetList().
            return GetListBySql(strSql, parameters.ToArray());
        }

        private static IList<ZS_SQDYS0Entity> GetListBySql(string sql, params DbParameter[] paras)
        {
            DataSet dataSource = null;
            List<ZS_SQDYS0Entity> entityList = new List<ZS_SQDYS0Entity>();
            try
            {
                // The params keyword hands GetList() an empty array, not null, so checking Length
                // is enough to pick the overload without parameters.
                dataSource = paras.Length > 0 ? OracleDataAccess.ExecuteDataSet(sql, paras) : OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow dr in dataSource.Tables[0].Rows)
                {
                    ZS_SQDYS0Entity entity = new ZS_SQDYS0Entity();
                    // ID0000, YDYID0, SRPZID, ZDZ000, ZXZ000, XSWS00 and ZDCD00 go through
                    // Convert.ToInt32, which throws on DBNull. One null in any of them fails the
                    // whole list after being logged. String columns use Convert.ToString, which
                    // turns DBNull into "".
                    entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                    entity.YSMC00 = Convert.ToString(dr["YSMC00"]);
                    entity.YSLX00 = Convert.ToString(dr["YSLX00"]);
                    entity.YDYID0 = Convert.ToInt32(dr["YDYID0"]);
                    entity.SRPZID = Convert.ToInt32(dr["SRPZID"]);
                    entity.XSBK00 = Convert.ToString(dr["XSBK00"]);
                    entity.ZBKZF0 = Convert.ToString(dr["ZBKZF0"]);
                    entity.YBKZF0 = Convert.ToString(dr["YBKZF0"]);
                    entity.YXSC00 = Convert.ToString(dr["YXSC00"]);
                    entity.YXXG00 = Convert.ToString(dr["YXXG00"]);
                    entity.MRZ000 = Convert.ToString(dr["MRZ000"]);
                    entity.KXZ000 = Convert.ToString(dr["KXZ000"]);
                    entity.ZDZ000 = Convert.ToInt32(dr["ZDZ000"]);
                    entity.ZXZ000 = Convert.ToInt32(dr["ZXZ000"]);
                    entity.XSWS00 = Convert.ToInt32(dr["XSWS00"]);
                    entity.ZDCD00 = Convert.ToInt32(dr["ZDCD00"]);
                    entity.SFBT00 = Convert.ToString(dr["SFBT00"]);
                    entity.SFBXLR = Convert.ToString(dr["SFBXLR"]);
                    entity.SFBMLL = Convert.ToString(dr["SFBMLL"]);
                    entity.SFXSXH = Convert.ToString(dr["SFXSXH"]);
                    entity.XSFX00 = Convert.ToString(dr["XSFX00"]);
                    entity.ZDLX00 = Convert.ToString(dr["ZDLX00"]);
                    entity.SFYXSS = Convert.ToString(dr["SFYXSS"]);
                    entity.SFBXXG = Convert.ToString(dr["SFBXXG"]);
                    entity.RQKGS0 = Convert.ToString(dr["RQKGS0"]);
                    entity.SFPXRQ = Convert.ToString(dr["SFPXRQ"]);
                    entity.SZDW00 = Convert.ToString(dr["SZDW00"]);
                    // Entities are added in result order, so the list keeps the ORDER BY of the
                    // calling query.
                    entityList.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            // No matching rows give an empty list, never null.
            return entityList;
        }
        private static ZS_SQDYS0Entity GetEntityBySql(string sql, DbParameter[] paras)
        {
            DataSet dataSource = null;
            ZS_SQDYS0Entity entity = null;
            try
            {
                dataSource = OracleDataAccess.ExecuteDataSet(sql, paras);
                // With no rows, entity stays null, and GetEntity returns null for an unknown id or
                // name.
                if (dataSource.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is mapped, and any further rows are ignored.
                    DataRow dr = dataSource.Tables[0].Rows[0];

                    entity = new ZS_SQDYS0Entity();
                    // This field list repeats the one in GetListBySql. A column change has to be
                    // made in both places, or single reads and list reads will fill different
                    // fields.
                    entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                    entity.YSMC00 = Convert.ToString(dr["YSMC00"]);
                    entity.YSLX00 = Convert.ToString(dr["YSLX00"]);
                    entity.YDYID0 = Convert.ToInt32(dr["YDYID0"]);
                    entity.SRPZID = Convert.ToInt32(dr["SRPZID"]);
                    entity.XSBK00 = Convert.ToString(dr["XSBK00"]);
                    entity.ZBKZF0 = Convert.ToString(dr["ZBKZF0"]);
                    entity.YBKZF0 = Convert.ToString(dr["YBKZF0"]);
                    entity.YXSC00 = Convert.ToString(dr["YXSC00"]);
                    entity.YXXG00 = Convert.ToString(dr["YXXG00"]);
                    entity.MRZ000 = Convert.ToString(dr["MRZ000"]);
                    entity.KXZ000 = Convert.ToString(dr["KXZ000"]);
                    entity.ZDZ000 = Convert.ToInt32(dr["ZDZ000"]);
                    entity.ZXZ000 = Convert.ToInt32(dr["ZXZ000"]);
                    entity.XSWS00 = Convert.ToInt32(dr["XSWS00"]);
                    entity.ZDCD00 = Convert.ToInt32(dr["ZDCD00"]);
                    entity.SFBT00 = Convert.ToString(dr["SFBT00"]);
                    entity.SFBXLR = Convert.ToString(dr["SFBXLR"]);
                    entity.SFBMLL = Convert.ToString(dr["SFBMLL"]);
                    entity.SFXSXH = Convert.ToString(dr["SFXSXH"]);
                    entity.XSFX00 = Convert.ToString(dr["XSFX00"]);
                    entity.ZDLX00 = Convert.ToString(dr["ZDLX00"]);
                    entity.SFYXSS = Convert.ToString(dr["SFYXSS"]);
                    entity.SFBXXG = Convert.ToString(dr["SFBXXG"]);
                    entity.RQKGS0 = Convert.ToString(dr["RQKGS0"]);
                    entity.SFPXRQ = Convert.ToString(dr["SFPXRQ"]);
                    entity.SZDW00 = Convert.ToString(dr["SZDW00"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entity;
        }
        #endregion
    }
}
