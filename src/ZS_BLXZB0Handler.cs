/*
 * Writes and reads ZS_BLXZB0 rows keyed by ID0000 and maps them to and from ZS_BLXZB0Entity,
 * carrying its eight columns as named parameters. AddZS_BLXZB0 takes a new key from the
 * SQ_ZS_BLXZB0_ID0000 sequence through CommonHandler.NextSequenceNumber before inserting. That
 * returned id is the key that GetZS_BLXZB0ById, UpdateZS_BLXZB0 and DeleteZS_BLXZB0ByID expect.
 * Every method logs a failure through SystemUtil.LogError and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Medical.Common;
using Medical.Common.Data;
using Medical.Entity.Resident;
using Medical.Common.Handler;
using System.Data.OracleClient;
using Medical.Common.Util;

namespace Medical.Common
{
    public class ZS_BLXZB0Handler
    {
        #region 新增/删除/修改/查询
        public int AddZS_BLXZB0(ZS_BLXZB0Entity entity)
        {
            // The id is fetched before the insert, so the same value is both written and returned.
            // If either step throws, the method rethrows instead of returning.
            int id = 0;
            try
            {
                string strSql = @"insert into ZS_BLXZB0(ID0000,XZZYFW,XZTJ00,XZJG00,XZDXLX,CWJB00,SFYX00,SFTJ00) values (:ID0000,:XZZYFW,:XZTJ00,:XZJG00,:XZDXLX,:CWJB00,:SFYX00,:SFTJ00)";
                id =  CommonHandler.NextSequenceNumber("SQ_ZS_BLXZB0_ID0000");
                // The array order differs from the column list: XZDXLX sits next to last here but
                // fifth in the SQL. System.Data.OracleClient matches parameters by name, so only
                // the names have to agree with the SQL.
                OracleParameter[] parameters = { 
                    new OracleParameter(":ID0000", id), 
                    new OracleParameter(":XZZYFW", entity.XZZYFW),
                    new OracleParameter(":XZTJ00", entity.XZTJ00),
                     new OracleParameter(":XZJG00", entity.XZJG00),
                     new OracleParameter(":CWJB00", entity.CWJB00),
                     new OracleParameter(":SFYX00",entity.SFYX00),
                     new OracleParameter(":XZDXLX",entity.XZDXLX),
                     new OracleParameter(":SFTJ00",entity.SFTJ00)
                                               
                   };
                OracleDataAccess.ExecuteNoneQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return id;
        }
        public void DeleteZS_BLXZB0ByID(int id)
        {
            try
            {
                // An id with no row deletes nothing and raises no error.
                string strSql = "Delete ZS_BLXZB0 WHERE ID0000=" + id;
                OracleDataAccess.ExecuteNoneQuery(strSql);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        public DataSet GetZS_BLXZB0All(string strXzzyfw, string strXzdxlx)
        {
            DataSet dataSource = new DataSet();
            try
            {
                // RWNR00 and XZFW00 are constant empty columns added to every row; they are not
                // read from the table.
                string strsql = "SELECT ID0000, XZZYFW, XZTJ00, XZJG00,XZDXLX,CWJB00,SFTJ00, SFYX00 ,'' as RWNR00,'' as XZFW00 FROM ZS_BLXZB0 ";
                // The argument is wrapped in wildcards, so "ab" matches any XZZYFW containing
                // "ab". An empty string gives '%%', which matches every non-null value.
                strsql += " WHERE XZZYFW LIKE '%'||:XZZYFW||'%' ";

                List<OracleParameter> paras = new List<OracleParameter>();
                paras.Add(new OracleParameter(":XZZYFW", strXzzyfw));

                // "-1" means no type filter. Any other value restricts XZDXLX, and a null is bound
                // as DBNull, which matches nothing.
                if (strXzdxlx != "-1")
                {
                    strsql += " AND XZDXLX=:XZDXLX";
                    paras.Add(new OracleParameter(":XZDXLX", (object)strXzdxlx ?? DBNull.Value));
                }
                strsql += " order by CWJB00";

                // The whole DataSet is returned, with the rows in Tables[0] ordered by CWJB00.
                dataSource = OracleDataAccess.ExecuteDataSet(strsql, paras.ToArray());
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return dataSource;
        }


        public void UpdateZS_BLXZB0(ZS_BLXZB0Entity entity)
        {
            try
            {
                // ID0000 appears only in the WHERE clause, so the key itself is never changed. An
                // entity whose ID0000 has no row updates nothing without error.
                string strSql = "UPDATE  ZS_BLXZB0 SET XZZYFW=:XZZYFW,XZTJ00=:XZTJ00,XZJG00=:XZJG00, CWJB00=:CWJB00,SFYX00=:SFYX00,XZDXLX=:XZDXLX,SFTJ00=:SFTJ00 WHERE ID0000=:ID0000";
                OracleParameter[] parameters = {
                new OracleParameter(":ID0000", entity.ID0000), 
                new OracleParameter(":XZZYFW", entity.XZZYFW),
                new OracleParameter(":XZTJ00", entity.XZTJ00),
                 new OracleParameter(":XZJG00", entity.XZJG00),
                 new OracleParameter(":CWJB00", entity.CWJB00),
                 new OracleParameter(":SFYX00",entity.SFYX00),
                 new OracleParameter(":XZDXLX",entity.XZDXLX),
                 new OracleParameter(":SFTJ00",entity.SFTJ00)
                };
                OracleDataAccess.ExecuteNoneQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        public ZS_BLXZB0Entity GetZS_BLXZB0ById(int id)
        {
            DataSet dataSource = new DataSet();
            ZS_BLXZB0Entity entity = null;
            try
            {

                string strSql = "SELECT ID0000, XZZYFW, XZTJ00, XZJG00,XZDXLX, CWJB00, SFYX00,SFTJ00  FROM ZS_BLXZB0 WHERE ID0000= " + id;
                dataSource = OracleDataAccess.ExecuteDataSet(strSql);
                // With no matching row, entity stays null and null is returned, so callers have to
                // check for it.
                if (dataSource.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dataSource.Tables[0].Rows)
                    {
                        // Each row replaces entity, so if more than one row matched, the last one
                        // read would be returned.
                        entity = new ZS_BLXZB0Entity();
                        // Convert.ToInt32 throws on DBNull, and that exception is logged and
                        // rethrown. The ToString calls below turn DBNull into "".
                        entity.ID0000 = Convert.ToInt32(dr["ID0000"]);
                        entity.XZZYFW = dr["XZZYFW"].ToString();
                        entity.XZTJ00 = dr["XZTJ00"].ToString();
                        entity.XZJG00 = dr["XZJG00"].ToString();
                        entity.CWJB00 = dr["CWJB00"].ToString();
                        entity.SFYX00 = dr["SFYX00"].ToString();
                        entity.XZDXLX = dr["XZDXLX"].ToString();
                        entity.SFTJ00 = dr["SFTJ00"].ToString();
                    }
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
