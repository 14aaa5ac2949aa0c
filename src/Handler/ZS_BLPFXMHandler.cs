/*
 * Reads and writes rows of the ZS_BLPFXM table through OracleDataAccess, and most queries are
 * limited to the hospital code taken from the ZS_YYBH00 system parameter. Items form a tree
 * encoded in XMBH00. Each level adds two characters, so codes of length 2, 4, 6 and 8 are levels 1
 * to 4, and a child's code starts with its parent's. The read methods build SQL that left-joins
 * ZS_ZKXM00 and pass it to GetEntityBySql or GetListBySql, which map the columns onto
 * ZS_BLPFXMEntity; the writes use bound Oracle parameters. GetNewXMBH00 derives the next child
 * code, and NewDelete and NewAll remove items together with related codes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Medical.Entity.Common;
using Medical.Common.Util;
using Medical.Common.Data;
using System.Data.OracleClient;
using System.Data.Common;

namespace Medical.Common.Handler
{
	/// <summary>
    /// ZS_BLPFXMHandler 讨论区
	/// </summary>
	public class ZS_BLPFXMHandler
	{
        /// <summary>
        /// Hospital code used in filters and inserts; it stays "0" when the system parameter is
        /// absent.
        /// </summary>
        string hospitalNum = "0";

		/// <summary>
		/// ZS_BLPFXMHandler的构造函数
		/// </summary>
		public ZS_BLPFXMHandler()
		{
            if (SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00"))
            {
                hospitalNum = SystemUtil.SystemParameters["ZS_YYBH00"];
            }
		}

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: a'b becomes a''b,
        /// and null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Maps only the first row of the result and returns null when there is none. Numeric
        /// columns must be non-null, because Convert.ToInt32 and Convert.ToDecimal throw on DBNull,
        /// while string columns read DBNull as an empty string.
        /// </summary>
        private ZS_BLPFXMEntity GetEntityBySql(string sql)
        {
            DataSet ds = null;
            ZS_BLPFXMEntity entity = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new ZS_BLPFXMEntity();
                    entity.XMID00 = Convert.ToInt32(dr["XMID00"]);
                    entity.XMBH00 = Convert.ToString(dr["XMBH00"]);
                    entity.XMMC00 = Convert.ToString(dr["XMMC00"]);
                    // The stored text holds the literal two-character sequences backslash-r and
                    // backslash-n, which are turned back into real line breaks here.
                    entity.JBYQ00 = Convert.ToString(dr["JBYQ00"]).Replace("\\r\\n", "\r\n");
                    entity.KFXM00 = Convert.ToString(dr["KFXM00"]);
                    entity.XMZF00 = Convert.ToDecimal(dr["XMZF00"]);
                    entity.KFBZ00 = Convert.ToString(dr["KFBZ00"]);
                    entity.XTBZ00 = Convert.ToString(dr["XTBZ00"]);
                    entity.SFYX00 = Convert.ToString(dr["SFYX00"]);
                    entity.KF0000 = Convert.ToDecimal(dr["KF0000"]);
                    entity.DXKFBZ = Convert.ToString(dr["DXKFBZ"]);
                    entity.PXID00 = Convert.ToInt32(dr["PXID00"]);
                    entity.ZKXMBH = Convert.ToString(dr["ZKXMBH"]);
                    // The query builds ZKXMMC as '[' || parent name || ']' || name. Oracle treats
                    // NULL as empty in concatenation, so a row with no ZS_ZKXM00 match yields
                    // exactly "[]", which the next check blanks.
                    entity.ZKXMMC = Convert.ToString(dr["ZKXMMC"]);
                    //根据策划确认，不考虑红字风险
                    if (entity.ZKXMMC == "[]") entity.ZKXMMC = "";
                    // The joined columns come back under aliases: ZKXMLX feeds XMLX00 and SFZDJC
                    // feeds SFZDPF.
                    entity.XMLX00 = Convert.ToString(dr["ZKXMLX"]);
                    entity.SFZDPF = Convert.ToString(dr["SFZDJC"]);
                    entity.SFXSFS = Convert.ToString(dr["SFXSFS"]);
                    entity.BLXMBH = Convert.ToString(dr["BLXMBH"]);
                    entity.BMZKMC = Convert.ToString(dr["BMZKMC"]);
                    entity.ZKZD00 = Convert.ToString(dr["ZKZD00"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
            return entity;
        }

        /// <summary>
        /// Applies the same mapping as GetEntityBySql to every row, except that it also reads
        /// SFDXFJ and DXFJ00 and leaves BLXMBH unset. An empty result gives an empty list, not
        /// null.
        /// </summary>
        private List<ZS_BLPFXMEntity> GetListBySql(string sql)
        {
            DataSet ds = null;
            List<ZS_BLPFXMEntity> list = new List<ZS_BLPFXMEntity>();
            ZS_BLPFXMEntity entity = null;
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    entity = new ZS_BLPFXMEntity();
                    entity.XMID00 = Convert.ToInt32(dr["XMID00"]);
                    entity.XMBH00 = Convert.ToString(dr["XMBH00"]);
                    entity.XMMC00 = Convert.ToString(dr["XMMC00"]);
                    entity.JBYQ00 = Convert.ToString(dr["JBYQ00"]).Replace("\\r\\n","\r\n");
                    entity.KFXM00 = Convert.ToString(dr["KFXM00"]);
                    entity.XMZF00 = Convert.ToDecimal(dr["XMZF00"]);
                    entity.KFBZ00 = Convert.ToString(dr["KFBZ00"]);
                    entity.XTBZ00 = Convert.ToString(dr["XTBZ00"]);
                    entity.SFDXFJ = Convert.ToString(dr["SFDXFJ"]);
                    entity.DXFJ00 = Convert.ToString(dr["DXFJ00"]);
                    entity.SFYX00 = Convert.ToString(dr["SFYX00"]);
                    entity.KF0000 = Convert.ToDecimal(dr["KF0000"]);
                    entity.DXKFBZ = Convert.ToString(dr["DXKFBZ"]);
                    entity.PXID00 = Convert.ToInt32(dr["PXID00"]);
                    entity.ZKXMBH = Convert.ToString(dr["ZKXMBH"]);
                    entity.ZKXMMC = Convert.ToString(dr["ZKXMMC"]);
                    //根据策划确认，不考虑红字风险
                    if (entity.ZKXMMC == "[]") entity.ZKXMMC = "";
                    entity.XMLX00 = Convert.ToString(dr["ZKXMLX"]);
                    entity.SFZDPF = Convert.ToString(dr["SFZDJC"]);
                    entity.SFXSFS = Convert.ToString(dr["SFXSFS"]);
                    entity.BMZKMC = Convert.ToString(dr["BMZKMC"]);
                    entity.ZKZD00 = Convert.ToString(dr["ZKZD00"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
            return list;
        }


        public ZS_BLPFXMEntity GetEntity(Int32 xmid)
        {
            // substr(b.XMBH00,0,2) takes the first two characters, because Oracle treats a start
            // of 0 as 1. The bracket therefore holds the name of the level-1 entry above the
            // joined item: for b.XMBH00 0305 it looks up 03. This lookup by id has no hospital
            // filter.
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC,a.SFXSFS from ZS_BLPFXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.XMID00=" + xmid.ToString();
            return GetEntityBySql(sql);
        }

        public ZS_BLPFXMEntity GetEntity(string xmbh)
        {
            // Unlike the id overload, this lookup also filters on the current hospital.
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC,a.SFXSFS from ZS_BLPFXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.XMBH00='" + EscapeSql(xmbh) + "' and a.YYBH00='"+hospitalNum+"'";
            return GetEntityBySql(sql);
        }

        public List<ZS_BLPFXMEntity> GetList(Int32 level,string fatherNumber)
        {
            int len = 0;
            // Each level adds two characters to the code. Any level outside 1 to 4 leaves len at
            // 0, which no code length matches, so the list comes back empty.
            switch (level)
            {
                case 1: len = 2; break;
                case 2: len = 4; break;
                case 3: len = 6; break;
                case 4: len = 8; break;
                default: break;
            }
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC,a.DXFJ00,a.SFDXFJ,a.SFXSFS from ZS_BLPFXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where length(a.xmbh00)=" + len ;
            if (fatherNumber !="")
            {
                // Compares the first len-2 characters, which form the direct parent's code: at
                // level 3 with fatherNumber 0102 the clause is substr(a.XMBH00,0,4)='0102'.
                sql += " and substr(a.XMBH00,0," + (len - 2) + ")='" + EscapeSql(fatherNumber) + "'";
            }

            // SORTID, which saveSore sets, is the first sort key; PXID00 and then the code break
            // ties.
            sql += " and a.YYBH00='" + hospitalNum + "' order by a.SORTID,a.PXID00,a.XMBH00";
            return GetListBySql(sql);
        }

        public List<ZS_BLPFXMEntity> GetList_Extend(Int32 level,string fatherNumber)
        {
            int len = 0;
            switch (level)
            {
                case 1: len = 2; break;
                case 2: len = 4; break;
                case 3: len = 6; break;
                case 4: len = 8; break;
                default: break;
            }
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC,a.DXFJ00,a.SFDXFJ,a.SFXSFS from ZS_BLPFXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where length(a.xmbh00)=" + len;
            if (fatherNumber != "")
            {
                // The prefix length comes from fatherNumber itself, so any ancestor works: level 4
                // with 01 returns every 8-character code that starts with 01.
                sql += " and substr(a.XMBH00,0," + (fatherNumber.Length).ToString() + ")='" + EscapeSql(fatherNumber) + "'";
            }
            sql += " and a.YYBH00='" + hospitalNum + "' order by a.SORTID,a.PXID00,a.XMBH00";
            return GetListBySql(sql);
        }

        public List<ZS_BLPFXMEntity> GetList()
        {
            // Every item of the current hospital at all levels, ordered by code so that each
            // parent sorts before its children.
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC,a.DXFJ00,a.SFDXFJ from ZS_BLPFXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00='"+hospitalNum+"' order by a.XMBH00"  ;
            return GetListBySql(sql);
        }


        public void Add(ZS_BLPFXMEntity entity)
        {
            try
            {
                // XMID00 comes from the sequence, so any id already on the entity is ignored, and
                // YYBH00 is the handler's hospital code rather than an entity field.
                string sql = @"insert into ZS_BLPFXM ( XMID00,XMBH00, XMMC00, JBYQ00, KFXM00, XMZF00, KFBZ00,XTBZ00,SFYX00,KF0000,DXKFBZ,PXID00,ZKXMBH,YYBH00,DXFJ00,SFDXFJ,SFXSFS,BLXMBH,BMZKMC,ZKZD00) 
                         values (SQ_ZS_BLPFXM_XMID00.nextval,:XMBH00, :XMMC00, :JBYQ00, :KFXM00, :XMZF00, :KFBZ00,:XTBZ00,:SFYX00,:KF0000,:DXKFBZ,:PXID00,:ZKXMBH,:YYBH00,:DXFJ00,:SFDXFJ,:SFXSFS,:BLXMBH,:BMZKMC,:ZKZD00)";

                // BMZKMC and ZKZD00 fall back to an empty string when they are null.
                DbParameter[] parameters = new DbParameter[] { 
                    new OracleParameter(":XMBH00",entity.XMBH00),
                    new OracleParameter(":XMMC00",entity.XMMC00),
                    new OracleParameter(":JBYQ00",entity.JBYQ00),
                    new OracleParameter(":KFXM00",entity.KFXM00),
                    new OracleParameter(":XMZF00",entity.XMZF00),
                    new OracleParameter(":KFBZ00",entity.KFBZ00),
                    new OracleParameter(":XTBZ00",entity.XTBZ00),
                    new OracleParameter(":SFYX00",entity.SFYX00),
                    new OracleParameter(":KF0000",entity.KF0000),
                    new OracleParameter(":DXKFBZ",entity.DXKFBZ),
                    new OracleParameter(":PXID00",entity.PXID00),
                    new OracleParameter(":ZKXMBH",entity.ZKXMBH),
                    new OracleParameter(":YYBH00",hospitalNum),
                    new OracleParameter(":DXFJ00",entity.DXFJ00),
                    new OracleParameter(":SFDXFJ",entity.SFDXFJ),
                    new OracleParameter(":SFXSFS",entity.SFXSFS),
                    new OracleParameter(":BLXMBH",entity.BLXMBH),
                    new OracleParameter(":BMZKMC",entity.BMZKMC ?? ""),
                    new OracleParameter(":ZKZD00",entity.ZKZD00 ?? "")
                };
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by id alone, with no hospital filter, unlike the code overload below.
        /// </summary>
        public void Delete(Int32 id)
        {
            try
            {
                string sql = "delete from ZS_BLPFXM where XMID00=:XMID00";
                DbParameter[] parameters = new DbParameter[] { 
                    new OracleParameter(":XMID00",id)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
        }

        /// <summary>
        /// Removes only the row with exactly this code in the current hospital; rows with longer
        /// codes under it remain.
        /// </summary>
        public void Delete(string xmbh)
        {
            try
            {
                string sql = "delete from ZS_BLPFXM where XMBH00=:XMBH00 and YYBH00=:YYBH00";
                DbParameter[] parameters = new DbParameter[] { 
                    new OracleParameter(":XMBH00",xmbh),
                    new OracleParameter(":YYBH00",hospitalNum)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
        }

        public void Update(ZS_BLPFXMEntity entity)
        {
            try
            {
                // The row is found by XMID00, and every other listed column is overwritten from
                // the entity, while YYBH00 keeps its stored value.
                string sql = "update ZS_BLPFXM set XMBH00=:XMBH00, XMMC00=:XMMC00, JBYQ00=:JBYQ00, KFXM00=:KFXM00, XMZF00=:XMZF00, KFBZ00=:KFBZ00,XTBZ00=:XTBZ00,SFYX00=:SFYX00,KF0000=:KF0000,DXKFBZ=:DXKFBZ,PXID00=:PXID00,ZKXMBH=:ZKXMBH,DXFJ00=:DXFJ00,SFDXFJ=:SFDXFJ,SFXSFS=:SFXSFS,BLXMBH=:BLXMBH ,BMZKMC=:BMZKMC,ZKZD00=:ZKZD00 where XMID00=:XMID00";

                DbParameter[] parameters = new DbParameter[] { 
                    new OracleParameter(":XMID00",entity.XMID00),
                    new OracleParameter(":XMBH00",entity.XMBH00),
                    new OracleParameter(":XMMC00",entity.XMMC00),
                    new OracleParameter(":JBYQ00",entity.JBYQ00),
                    new OracleParameter(":KFXM00",entity.KFXM00),
                    new OracleParameter(":XMZF00",entity.XMZF00),
                    new OracleParameter(":KFBZ00",entity.KFBZ00),
                    new OracleParameter(":XTBZ00",entity.XTBZ00),
                    new OracleParameter(":SFYX00",entity.SFYX00),
                    new OracleParameter(":KF0000",entity.KF0000),
                    new OracleParameter(":DXKFBZ",entity.DXKFBZ),
                    new OracleParameter(":PXID00",entity.PXID00),
                    new OracleParameter(":ZKXMBH",entity.ZKXMBH),
                    new OracleParameter(":DXFJ00",entity.DXFJ00),
                    new OracleParameter(":SFDXFJ" ,entity.SFDXFJ),
                    new OracleParameter(":SFXSFS" ,entity.SFXSFS),
                    new OracleParameter(":BLXMBH",entity.BLXMBH),
                    new OracleParameter(":BMZKMC",entity.BMZKMC ?? ""),
                    new OracleParameter(":ZKZD00",entity.ZKZD00 ?? "")
                };
                OracleDataAccess.ExecuteNoneQuery(sql, parameters);

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
        }

        /// <summary>
        /// Builds the next child code under parentXMBH00. The two LIKE underscores each match one
        /// character, so only codes exactly two characters longer than the parent are considered,
        /// across all hospitals, and the highest one is taken.
        /// </summary>
        public string GetNewXMBH00(string parentXMBH00)
        {
            string number = "";
            try
            {
                string sql = "select max(XMBH00) XMBH00 from ZS_BLPFXM where XMBH00 like '" + EscapeSql(parentXMBH00) + "__'" ;
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    number = Convert.ToString(dt.Rows[0][0]);
                }
                // max over no rows gives NULL, which Convert.ToString turns into an empty string,
                // so the first child of 01 is 0101.
                if (number == "")
                    number = "01";
                else
                {
                    // Otherwise the last two characters are incremented and zero-padded below 10:
                    // 0107 gives 0108, and 0109 gives 0110.
                    number = number.Substring(number.Length - 2, 2);
                    int no = Convert.ToInt32(number);
                    if (no < 9)
                        number = "0" + Convert.ToString(no + 1);
                    else
                        number = Convert.ToString(no + 1);
                }
                number = parentXMBH00 + number;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
            return number;
        }

        /// <summary>
        /// Stores the position used as the first sort key in GetList and GetList_Extend.
        /// </summary>
        public void saveSore(int sortid, string xmbh00)
        {
            try
            {
                string sql = "update ZS_BLPFXM a set a.sortid=:sortid where a.XMBH00=:XMBH00 and a.YYBH00=:YYBH00";
                DbParameter[] pa = new DbParameter[] {
                    new OracleParameter (":sortid",sortid),
                    new OracleParameter(":XMBH00",xmbh00),
                    new OracleParameter(":YYBH00",hospitalNum)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, pa);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex,"");
                throw ex;
            }
        }

        /// <summary>
        /// Deletes item xmbh00 and, depending on how many 8-character codes start with jbyqbm in
        /// any hospital, possibly the jbyqbm row too. Example: if 010203 holds 01020301 and
        /// 01020302, deleting 01020302 leaves the parent, and a later delete when only 01020301
        /// remains removes 010203 as well.
        /// </summary>
        public void NewDelete(string jbyqbm, string xmbh00)
        {
            try
            {
               string sql = string.Format("select XMBH00 from ZS_BLPFXM where XMBH00 like '{0}%' and length(XMBH00)=8",EscapeSql(jbyqbm));
               DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
               string deletesql; 
               // With more than one matching code only xmbh00 is deleted; with exactly one both
               // deletes run in the branch below; with none nothing is deleted.
               if(dt!=null && dt.Rows.Count>1)
               {
                   deletesql = "delete ZS_BLPFXM where XMBH00 =:XMBH00";
                   OracleDataAccess.ExecuteNoneQuery(deletesql, new DbParameter[] { new OracleParameter(":XMBH00", xmbh00) });
               }
               else if (dt != null && dt.Rows.Count == 1)
                {
                    // The parent row and the item are deleted inside one transaction so that both
                    // go together.
                    OracleDataAccess.BeginTransaction();
                    deletesql = "delete ZS_BLPFXM where XMBH00 =:XMBH00";
                    OracleDataAccess.ExecuteNoneQuery(deletesql, new DbParameter[] { new OracleParameter(":XMBH00", jbyqbm) });
                    string deletesql2 = "delete ZS_BLPFXM where XMBH00 =:XMBH00";
                    OracleDataAccess.ExecuteNoneQuery(deletesql2, new DbParameter[] { new OracleParameter(":XMBH00", xmbh00) });
                    OracleDataAccess.Commit();
                }
            }
            catch (Exception ex)
            {
                // Failures are rewrapped as a plain Exception carrying only the message, and
                // unlike most methods here they are not logged first.
                throw new Exception(ex.Message);
            }
        }

        public void NewAll(string xmbh00)
        {
            try
            {
                // The appended % makes LIKE remove the item and every code that starts with it, in
                // all hospitals: 01 removes 01, 0101, 010101 and so on, and an empty argument
                // matches every row.
                string deletesql = "delete ZS_BLPFXM where XMBH00 like :XMBH00";
                OracleDataAccess.ExecuteNoneQuery(deletesql, new DbParameter[] { new OracleParameter(":XMBH00", xmbh00 + "%") });
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
	}
}
