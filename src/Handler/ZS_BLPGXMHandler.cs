/*
 * Reads and writes ZS_BLPGXM rows, a tree of items whose codes (XMBH00) grow by two characters per
 * level. Most statements are scoped to a hospital number read from the system parameter ZS_YYBH00.
 * Each query joins an item to ZS_ZKXM00 through ZKXMBH to add a bracketed top-level name plus the
 * linked name, the linked type and its SFZDJC flag. Two private helpers turn the result rows into
 * ZS_BLPGXMEntity objects. GetNewXMBH00 computes the next child code under a parent, and a caller
 * can then pass that code to Add.
 */
using System;
using System.Collections.Generic;
using Medical.Entity.Common;
using System.Data.OracleClient;
using System.Data.Common;
using System.Data;
using Medical.Common.Data;
using Medical.Common.Util;

namespace Medical.Common.Handler
{
    /// <summary>
    /// Summary description for ZS_BLPGXMHandler
    /// </summary>
    public class ZS_BLPGXMHandler
    {
        /// <summary>
        /// Hospital number bound as YYBH00 in most statements. It stays "0" when ZS_YYBH00 is not
        /// among the system parameters.
        /// </summary>
        private string hospitalNum = "0";

        public ZS_BLPGXMHandler()
        {
            // Read once per instance, so a later change to the parameter reaches only handlers
            // created afterwards.
            if (SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00"))
            {
                hospitalNum = SystemUtil.SystemParameters["ZS_YYBH00"];
            }
        }

        /// <summary>
        /// 通过SQL返回实体
        /// </summary>
        /// <param name="sql">sql</param>
        /// <param name="paras">sql参数</param>
        /// <returns>实体</returns>
        private ZS_BLPGXMEntity GetEntityBySql(string sql, params DbParameter[] paras)
        {
            DataSet ds = null;
            ZS_BLPGXMEntity entity = null;
            try
            {
                // An empty parameter array uses the plain overload. Only the first row is mapped,
                // and null is returned when there are no rows.
                ds = paras.Length > 0 ? OracleDataAccess.ExecuteDataSet(sql, paras) : OracleDataAccess.ExecuteDataSet(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new ZS_BLPGXMEntity();
                    // Convert.ToInt32 and ToDecimal throw InvalidCastException on DBNull, so
                    // XMID00, XMZF00, KF0000 and PXID00 must be non-null. Convert.ToString turns
                    // DBNull into an empty string.
                    entity.XMID00 = Convert.ToInt32(dr["XMID00"]);
                    entity.XMBH00 = Convert.ToString(dr["XMBH00"]);
                    entity.XMMC00 = Convert.ToString(dr["XMMC00"]);
                    // The stored text holds the literal characters backslash-r backslash-n, which
                    // become real line breaks here.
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
                    entity.ZKXMMC = Convert.ToString(dr["ZKXMMC"]);
                    // When the join finds no ZS_ZKXM00 row, Oracle treats the null names as empty
                    // in concatenation, so ZKXMMC comes back as just "[]". That value is cleared
                    // to an empty string.
                    if (entity.ZKXMMC == "[]") entity.ZKXMMC = "";
                    // XMLX00 takes the joined type alias ZKXMLX, not a column of ZS_BLPGXM, and
                    // SFZDPF takes the joined SFZDJC flag.
                    entity.XMLX00 = Convert.ToString(dr["ZKXMLX"]);
                    entity.SFZDPF = Convert.ToString(dr["SFZDJC"]);
                    entity.SSFL00 = Convert.ToString(dr["SSFL00"]);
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
        /// 通过SQL返回实体集
        /// </summary>
        /// <param name="sql">sql</param>
        /// <param name="paras">sql参数</param>
        /// <returns>实体集</returns>
        private List<ZS_BLPGXMEntity> GetListBySql(string sql, params DbParameter[] paras)
        {
            DataSet ds = null;
            List<ZS_BLPGXMEntity> entityList = new List<ZS_BLPGXMEntity>();
            ZS_BLPGXMEntity entity = null;
            try
            {
                ds = paras.Length > 0 ? OracleDataAccess.ExecuteDataSet(sql, paras) : OracleDataAccess.ExecuteDataSet(sql);
                // Maps the same columns as GetEntityBySql for each row except SSFL00. An empty
                // result gives an empty list, never null.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    entity = new ZS_BLPGXMEntity();
                    entity.XMID00 = Convert.ToInt32(dr["XMID00"]);
                    entity.XMBH00 = Convert.ToString(dr["XMBH00"]);
                    entity.XMMC00 = Convert.ToString(dr["XMMC00"]);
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
                    entity.ZKXMMC = Convert.ToString(dr["ZKXMMC"]);
                    if (entity.ZKXMMC == "[]") entity.ZKXMMC = "";
                    entity.XMLX00 = Convert.ToString(dr["ZKXMLX"]);
                    entity.SFZDPF = Convert.ToString(dr["SFZDJC"]);
                    entityList.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return entityList;
        }

        /// <summary>
        /// 获取指定ID的实体
        /// </summary>
        /// <param name="xmid">指定的ID</param>
        /// <returns>实体</returns>
        public ZS_BLPGXMEntity GetEntity(int xmid)
        {
            // substr(b.XMBH00,0,2) takes the first two characters, since Oracle treats start 0 as
            // 1. That top-level ZS_ZKXM00 code supplies the bracketed name. Example: ZKXMBH '0103'
            // gives '[' + name of 01 + ']' + name of 0103. This overload looks up by XMID00 alone
            // and does not filter by hospital number.
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC," +
                         "b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPGXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.XMID00=" + xmid.ToString();
            return GetEntityBySql(sql);
        }

        /// <summary>
        /// 获取实体(按项目编号)
        /// </summary>
        /// <param name="xmbh">指定的项目编号</param>
        /// <returns>实体</returns>
        public ZS_BLPGXMEntity GetEntity(string xmbh)
        {
            // Looks up by code within the current hospital. A null code binds DBNull, and "= NULL"
            // matches no row, so null is returned.
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC," +
                         "b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPGXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.XMBH00=:XMBH00" +
                         " and a.YYBH00=:YYBH00";
            // Passing hospitalNum through the null check means a null value binds DBNull instead
            // of failing.
            DbParameter[] paras = new OracleParameter[]{
                new OracleParameter(":XMBH00",(object)xmbh ?? DBNull.Value),
                new OracleParameter(":YYBH00",(object)hospitalNum ?? DBNull.Value)};
            return GetEntityBySql(sql, paras);
        }

        /// <summary>
        /// 获取指定层级的实体集
        /// </summary>
        /// <param name="level">层级</param>
        /// <param name="fatherNumber">父层编号</param>
        /// <returns>实体集</returns>
        public List<ZS_BLPGXMEntity> GetList(int level, string fatherNumber)
        {
            // Levels 1, 2 and 3 map to code lengths 2, 4 and 6. Any other level leaves 0, and
            // length(a.xmbh00)=0 matches no row, so the list is empty.
            int number = 0;
            switch (level)
            {
                case 1:
                    number = 2;
                    break;
                case 2:
                    number = 4;
                    break;
                case 3:
                    number = 6;
                    break;
            }
            List<DbParameter> paras = new List<DbParameter>();
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC," +
                         "b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPGXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where length(a.xmbh00)=" + number;
            // An empty string skips the parent filter. A null father is not equal to "" and binds
            // DBNull, which matches nothing. Example: level 2 with father "01" adds
            // substr(a.XMBH00,0,2)=to_number('01'), which compares '01' numerically with 1, so
            // '0105' qualifies.
            if (fatherNumber != "")
            {
                sql = sql + " and substr(a.XMBH00,0,"+(number - 2).ToString()+")=to_number(:FATHER)";
                paras.Add(new OracleParameter(":FATHER", (object)fatherNumber ?? DBNull.Value));
            }
            // Sorts by SORTID, set by saveSore, then PXID00, then code.
            sql = sql + " and a.YYBH00=:YYBH00 order by a.SORTID,a.PXID00,a.XMBH00";
            paras.Add(new OracleParameter(":YYBH00", (object)hospitalNum ?? DBNull.Value));
            return GetListBySql(sql, paras.ToArray());
        }

        /// <summary>
        /// 获取实体集
        /// </summary>
        /// <returns>实体集</returns>
        public List<ZS_BLPGXMEntity> GetList()
        {
            // Returns items of every level for the current hospital. Sorting by code string puts
            // each parent right before its children, because '01' sorts before '0101'.
            string sql = "select a.*,'['||(select XMMC00 from ZS_ZKXM00 where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC," +
                         "b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPGXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00=:YYBH00 order by a.XMBH00";
            DbParameter[] paras = new OracleParameter[]{
                new OracleParameter(":YYBH00",(object)hospitalNum ?? DBNull.Value)};
            return GetListBySql(sql, paras);
        }

        /// <summary>
        /// 增加一实体(新建议XMID为sequence 根据已有XMID+1)
        /// </summary>
        /// <param name="entity">要增加的实体</param>
        public void Add(ZS_BLPGXMEntity entity)
        {
            // XMID00 comes from sequence SQ_ZS_BLPGXM_XMID00, so entity.XMID00 is ignored and the
            // new id is not written back. YYBH00 is always the handler's hospital number, not a
            // value from the entity.
            try
            {
                //定义SQL语句
                string sql = "insert into ZS_BLPGXM ( XMID00,XMBH00, XMMC00, JBYQ00, KFXM00, XMZF00, KFBZ00,XTBZ00,SFYX00,KF0000,DXKFBZ,PXID00,ZKXMBH,YYBH00,SSFL00) values (SQ_ZS_BLPGXM_XMID00.nextval,:XMBH00, :XMMC00, :JBYQ00, :KFXM00, :XMZF00, :KFBZ00,:XTBZ00,:SFYX00,:KF0000,:DXKFBZ,:PXID00,:ZKXMBH,:YYBH00,:SSFL00)";
                //定义SQL参数
                DbParameter[] paras = new OracleParameter[]{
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
                    new OracleParameter(":SSFL00",entity.SSFL00)
                };
                //执行SQL
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除指定XMID的实体
        /// </summary>
        /// <param name="id">要删除的XMID</param>
        public void Delete(int id)
        {
            try
            {
                // Deletes by id regardless of hospital number. Only this row goes; rows whose
                // codes extend its code remain.
                string sql = "delete from ZS_BLPGXM where XMID00=:XMID00";
                DbParameter[] paras = new OracleParameter[]{
                new OracleParameter(":XMID00",id)};
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 删除指定项目编号的实体
        /// </summary>
        /// <param name="xmbh">要删除的项目编号</param>
        public void Delete(string xmbh)
        {
            try
            {
                // Removes the row with exactly this code in the current hospital. Child codes that
                // start with it are not touched.
                string sql = "delete from ZS_BLPGXM where XMBH00=:XMBH00 and YYBH00=:YYBH00";
                DbParameter[] paras = new OracleParameter[]{
                new OracleParameter(":XMBH00",xmbh),
                new OracleParameter(":YYBH00",hospitalNum)};
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity">实体</param>
        public void Update(ZS_BLPGXMEntity entity)
        {
            // Rows are matched by XMID00 alone. YYBH00 and SORTID are left unchanged, and every
            // other listed column is overwritten from the entity.
            try
            {
                //定义SQL语句
                string sql = "update ZS_BLPGXM set XMBH00=:XMBH00, XMMC00=:XMMC00, JBYQ00=:JBYQ00, KFXM00=:KFXM00, XMZF00=:XMZF00, " +
                             "KFBZ00=:KFBZ00,XTBZ00=:XTBZ00,SFYX00=:SFYX00,KF0000=:KF0000,DXKFBZ=:DXKFBZ,PXID00=:PXID00,ZKXMBH=:ZKXMBH,SSFL00=:SSFL00 where XMID00=:XMID00";
                //定义SQL参数
                DbParameter[] paras = new OracleParameter[]{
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
                    new OracleParameter(":SSFL00",entity.SSFL00)
                };
                //执行SQL
                OracleDataAccess.ExecuteNoneQuery(sql, paras);

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取项目父层的下一个编号
        /// </summary>
        /// <param name="parentXMBH00">父层编号</param>
        /// <returns>编号</returns>
        public string GetNewXMBH00(string parentXMBH00)
        {
            string XMBH00 = "";
            try
            {
                // Each underscore in LIKE matches one character, so only codes exactly two
                // characters longer than the parent match. For a null or empty parent, Oracle
                // treats '' as null and null||'__' is '__', so top-level codes are scanned. The
                // maximum is taken across all hospitals, since YYBH00 is not filtered.
                string sql = "select max(XMBH00) XMBH00 from ZS_BLPGXM where XMBH00 like :PARENT||'__'";
                DbParameter[] paras = new OracleParameter[]{
                    new OracleParameter(":PARENT",(object)parentXMBH00 ?? DBNull.Value)};
                DataTable dt = OracleDataAccess.ExecuteDataSet(sql, paras).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    XMBH00 = Convert.ToString(dt.Rows[0][0]);
                }
                // When no code matches, MAX gives one row holding NULL, which Convert.ToString
                // makes "", so numbering starts at "01".
                if (XMBH00 == "")
                    XMBH00 = "01";
                else
                {
                    // The last two characters of the highest existing code are its suffix under
                    // this parent.
                    XMBH00 = XMBH00.Substring(XMBH00.Length - 2, 2);
                    int num = Convert.ToInt32(XMBH00);
                    // Numbers below 9 are zero-padded after incrementing. Example: '0103' gives
                    // suffix 3 and result '0104'. '0109' gives 9, which is not below 9, so the
                    // result is '0110'. After '99' the suffix becomes '100', three characters
                    // long.
                    if (num < 9)
                        XMBH00 = "0" + Convert.ToString(num + 1);
                    else
                        XMBH00 = Convert.ToString(num + 1);
                }
                // C# concatenation treats a null parent as empty, so a top-level request returns
                // the bare two-digit code.
                XMBH00 = parentXMBH00 + XMBH00;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return XMBH00;
        }
        /// <summary>
        /// 保存排序
        /// </summary>
        /// <param name="sortid">顺序号</param>
        public void saveSore(int sortid,string xmmc00)
        {
            try
            {
                // Sets SORTID on each row of the current hospital that has this exact name. Items
                // sharing a name at different levels all receive the same sort id.
                string sql = "update ZS_BLPGXM a set a.sortid=:sortid where a.XMMC00=:XMMC00 and a.YYBH00=:YYBH00";
                DbParameter[] paras = new OracleParameter[]{
                    new OracleParameter(":sortid",sortid),
                    new OracleParameter(":XMMC00",xmmc00),
                    new OracleParameter(":YYBH00",(object)hospitalNum ?? DBNull.Value)
                };
                OracleDataAccess.ExecuteNoneQuery(sql, paras);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
