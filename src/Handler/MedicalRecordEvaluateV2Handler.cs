/*
 * Reads and builds the medical record scoring standard and the per-record score rows, scoped to
 * the hospital number read once in the constructor. Item codes are hierarchical, two characters
 * per level (for example 01, 0102, 010203, 01020304). That prefix rule drives the level filters,
 * the parent-name lookups in the queries, and the tree building in ArrayEvaluateItemList and
 * ArrayEvaluateList. The five-argument GetMedicalRecordEvaluateList first calls
 * InitMedicalRecordEvaluate so that each active item has a score row for the record and
 * department. It then reads items with their scores and drops those not tied to a level-four item
 * that applies to the patient's department or diagnoses. Most failures are logged through
 * SystemUtil.LogError and rethrown, and InitEvaluateItemByOtherHospital also rolls back its
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Medical.Common.Data;
using Medical.Entity.Resident;
using System.Data;
using Medical.Common.Util;
using System.Data.Common;
using System.Data.OracleClient;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历评估处理业务逻辑类
    /// </summary>
    public partial class MedicalRecordEvaluateV2Handler
    {
        /// <summary>
        /// Hospital number placed into every query that filters ZS_BLPFXM by YYBH00, and written as
        /// YYBH00 by the copy method. It stays "0" when the system parameter is absent, so queries
        /// then look for rows of hospital "0".
        /// </summary>
        private string hospitalNum = "0";
        #region 构造函数

        public MedicalRecordEvaluateV2Handler()
        {
            // The value is read once per instance, so a parameter changed later is not seen by a
            // handler that already exists.
            if( SystemUtil.SystemParameters.ContainsKey( "ZS_YYBH00" ) )
            {
                hospitalNum = SystemUtil.SystemParameters[ "ZS_YYBH00" ];
            }
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null becomes an empty string, so the literal ends up as ''.
        /// </summary>
        private static string EscapeSqlText( string value )
        {
            return value == null ? "" : value.Replace( "'", "''" );
        }

        /// <summary>
        /// 功能描述:得到质控项数据列表
        /// </summary>
        /// <returns>List<EvaluateItemV2Entity></returns>
        public List<EvaluateItemV2Entity> GetQcItemList( )
        {
            string sql = "";
            DataSet ds = null;
            List<EvaluateItemV2Entity> list = new List<EvaluateItemV2Entity>( );
            try
            {
                // ZS_ZKXM00 is the left side, so every quality control item with SFZDJC '1' comes
                // back even when this hospital has no scoring item mapped to it; all a.* columns
                // are then null. The XMMC00 subquery reads the name of the two-character top-level
                // item: Oracle treats a substr start of 0 as 1, so code 010203 gets the name of
                // 01.
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPFXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00," +
                    "a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC,a.KF0000 from ZS_ZKXM00 b " +
                    "left join ZS_BLPFXM a on a.ZKXMBH=b.XMBH00 and a.YYBH00='" + hospitalNum + "' where b.SFZDJC='1' order by b.XMBH00";
                ds = OracleDataAccess.ExecuteDataSet( sql );
        
                foreach( DataRow row in ds.Tables[ 0 ].Rows )
                {
                    EvaluateItemV2Entity entity = new EvaluateItemV2Entity( );
                    // Id keeps its default when no scoring item is joined.
                    if( row[ "XMID00" ] != DBNull.Value )
                        entity.Id = Convert.ToInt32( row[ "XMID00" ] );
                    // Convert.ToString turns DBNull into "", so Trim never receives null for the
                    // columns read this way.
                    entity.Code = Convert.ToString( row[ "XMBH00" ] ).Trim( );
                    entity.ItemName = Convert.ToString( row[ "XMMC00" ] ).Trim( );
                    entity.Request = Convert.ToString( row[ "JBYQ00" ] ).Trim( );
                    entity.EvaluateItem = Convert.ToString( row[ "KFXM00" ] ).Trim( );
                    if( row[ "XMZF00" ] != DBNull.Value )
                        entity.ItemScore = Convert.ToDecimal( row[ "XMZF00" ] );
                    // MinusStandard is a single space when no scoring item is joined (XMZF00
                    // null); otherwise it is the raw KFBZ00 text, untrimmed.
                    if( row[ "XMZF00" ] == DBNull.Value )
                        entity.MinusStandard = " ";
                    else
                        entity.MinusStandard = Convert.ToString( row[ "KFBZ00" ] );
                    entity.QcItemCode = Convert.ToString( row[ "ZKXMBH" ] );
                    entity.QcItemName = Convert.ToString( row[ "ZKXMMC" ] );
                    entity.ItemType = Convert.ToString( row[ "ZKXMLX" ] );
                    entity.AutoScore = Convert.ToString( row[ "SFZDJC" ] );
                    // When KF0000 is present, it replaces the XMZF00 value just stored in
                    // ItemScore, so for such rows ItemScore holds KF0000.
                    if( row[ "KF0000" ] != DBNull.Value )
                        entity.ItemScore = Convert.ToDecimal( row[ "KF0000" ] );
                    list.Add( entity );
                }
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
            return list;
        }

        /// <summary>
        /// 功能描述:得到病历评分评分标准数据列表
        /// </summary>
        /// <returns>List<EvaluateItemV2Entity></returns>
        public List<EvaluateItemV2Entity> GetEvaluateItemList( )
        {
            
            string sql = "";
            string sql2 = "";
            DataSet ds = null;
            List<EvaluateItemV2Entity> list = new List<EvaluateItemV2Entity>();
            try
            {
                // Only active items (SFYX00 '1') of this hospital are read, ordered by code so
                // that parents come before their children; ArrayEvaluateItemList depends on that
                // order.
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPFXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00," +
                    "a.KF0000,a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPFXM a " +
                    "left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00='" + hospitalNum + "' and  a.SFYX00='1' order by a.XMBH00";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                
                // Counts, per item code, the score rows in ZS_BLPG00 that carry a non-zero
                // deduction, across all records and departments; this query has no hospital
                // filter.
                sql2 = "select XMBH00,count(XMBH00) sum from ZS_BLPG00 where KF0000<>0 group by XMBH00";                
                
                DataSet ds2 = OracleDataAccess.ExecuteDataSet(sql2);
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach (DataRow rows in ds2.Tables[0].Rows)
                {
                    // GROUP BY yields one row per code, so Add meets no duplicate key. Count keeps
                    // the number as text.
                    dict.Add(Convert.ToString(rows["XMBH00"]), Convert.ToString(rows["sum"]));
                }
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    EvaluateItemV2Entity entity = new EvaluateItemV2Entity();
                    entity.Id = Convert.ToInt32( row["XMID00"] );
                    entity.Code = Convert.ToString( row["XMBH00"] ).Trim();
                    entity.ItemName = Convert.ToString( row["XMMC00"] ).Trim();
                    entity.Request = Convert.ToString( row["JBYQ00"] ).Trim();
                    entity.EvaluateItem = Convert.ToString( row["KFXM00"] ).Trim();
                    // XMZF00 and KF0000 go through Convert.ToDecimal without a DBNull check. Every
                    // active item must have both columns set, or the whole call fails after
                    // logging.
                    entity.ItemScore = Convert.ToDecimal( row["XMZF00"] );
                    entity.MinusStandard = Convert.ToString( row["KFBZ00"] ).Trim();
                    entity.QcItemCode = Convert.ToString( row["ZKXMBH"] );
                    entity.QcItemName = Convert.ToString( row["ZKXMMC"] );
                    entity.ItemType = Convert.ToString( row["ZKXMLX"] );
                    entity.AutoScore = Convert.ToString( row["SFZDJC"] );
                    // Items never deducted get Count "0"; for example, if code 0102 has three
                    // score rows with KF0000 <> 0, its Count is "3".
                    if (dict.ContainsKey(entity.Code))
                    {
                        entity.Count = dict[entity.Code];
                    }
                    else
                    {
                        entity.Count = "0";
                    }
                    entity.ItemMinus = Convert.ToDecimal(row["KF0000"]);
                    list.Add( entity );
                }
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
            foreach( EvaluateItemV2Entity item in list )
            {
                string request = item.Request;
                // The pattern is the four literal characters backslash, r, backslash, n stored as
                // text, not a real line break; stored text a\r\nb becomes ab. Real CR and LF
                // characters are left in place.
                request = request.Replace( "\\r\\n", "" );
                item.Request = request;
            }
            return list;
        }

        /// <summary>
        /// 功能描述:根据级别得到病历评分评分标准数据列表
        /// </summary>
        /// <returns>List<EvaluateItemV2Entity></returns>
        public List<EvaluateItemV2Entity> GetEvaluateItemListByLevel( int level )
        {
            string sql = "";
            DataSet ds = null;
            List<EvaluateItemV2Entity> list = new List<EvaluateItemV2Entity>();
            try
            {
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPFXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00," +
                    "a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPFXM a " +
                    "left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00='" + hospitalNum + "' and  a.SFYX00='1'";
                // Each level adds two characters of code length: 1 gives 2, 2 gives 4, 3 gives 6.
                // Level 0 or below adds no length filter and returns all active items. A level
                // above 3 leaves len at 0; since Oracle stores empty strings as null,
                // length(...)=0 then matches no row.
                if( level > 0 )
                {
                    int len = 0;
                    switch( level )
                    {
                        case 1:
                            len = 2;
                            break;
                        case 2:
                            len = 4;
                            break;
                        case 3:
                            len = 6;
                            break;
                    }
                    sql+=" and length(a.XMBH00)="+len.ToString();
                }
                sql += " order by a.XMBH00";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    EvaluateItemV2Entity entity = new EvaluateItemV2Entity();
                    entity.Id = Convert.ToInt32(row["XMID00"]);
                    entity.Code = Convert.ToString(row["XMBH00"]).Trim();
                    entity.ItemName = Convert.ToString(row["XMMC00"]).Trim();
                    entity.Request = Convert.ToString(row["JBYQ00"]).Trim();
                    entity.EvaluateItem = Convert.ToString(row["KFXM00"]).Trim();
                    entity.ItemScore = Convert.ToDecimal(row["XMZF00"]);
                    entity.MinusStandard = Convert.ToString(row["KFBZ00"]).Trim();
                    entity.QcItemCode = Convert.ToString(row["ZKXMBH"]);
                    entity.QcItemName = Convert.ToString(row["ZKXMMC"]);
                    entity.ItemType = Convert.ToString(row["ZKXMLX"]);
                    entity.AutoScore = Convert.ToString(row["SFZDJC"]);
                    list.Add(entity);
                }
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
            return list;
        }

        /// <summary>
        /// 功能描述:得到病历评评分项目数据列表
        /// </summary>
        /// <returns>List<EvaluateItemV2Entity></returns>
        public List<EvaluateItemV2Entity> GetAllEvaluateItemList()
        {
            string sql = "";
            DataSet ds = null;
            List<EvaluateItemV2Entity> list = new List<EvaluateItemV2Entity>();
            try
            {
                // Unlike GetEvaluateItemList, there is no SFYX00 filter, so inactive items are
                // included, and neither deduction counts nor KF0000 are read.
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPFXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00," +
                    "a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPFXM a " +
                    "left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00='" + hospitalNum + "' order by a.XMBH00";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    EvaluateItemV2Entity entity = new EvaluateItemV2Entity();
                    entity.Id = Convert.ToInt32(row["XMID00"]);
                    entity.Code = Convert.ToString(row["XMBH00"]).Trim();
                    entity.ItemName = Convert.ToString(row["XMMC00"]).Trim();
                    entity.Request = Convert.ToString(row["JBYQ00"]).Trim();
                    entity.EvaluateItem = Convert.ToString(row["KFXM00"]).Trim();
                    entity.ItemScore = Convert.ToDecimal(row["XMZF00"]);
                    entity.MinusStandard = Convert.ToString(row["KFBZ00"]).Trim();
                    entity.QcItemCode = Convert.ToString(row["ZKXMBH"]);
                    entity.QcItemName = Convert.ToString(row["ZKXMMC"]);
                    entity.ItemType = Convert.ToString(row["ZKXMLX"]);
                    entity.AutoScore = Convert.ToString(row["SFZDJC"]);
                    list.Add(entity);
                }
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
            return list;
        }

        #region 递归物理结构树

        /// <summary>
        /// 功能描述:病历评分评分标准数据遍历为物理树结构
        /// </summary>
        /// <returns>List<EvaluateItemV2Entity></returns>
        public List<EvaluateItemV2Entity> ArrayEvaluateItemList( List<EvaluateItemV2Entity> evaluateItemList )
        {
            try
            {
                List<int> removeIndexList = new List<int>();
                EvaluateItemV2Entity entity1,entity2;
                // Walks from the last item to the first and attaches each item to the nearest
                // earlier item whose code is a prefix of its own. With input sorted by code, that
                // is its closest ancestor. Because items are visited from the end, each SubList is
                // filled in reverse order.
                for( int i = evaluateItemList.Count -1; i >=0; i-- )
                {
                    entity1 = evaluateItemList[i];
                    for( int j = i - 1; j >= 0; j-- )
                    {
                        entity2 = evaluateItemList[j];
                        // StartsWith is a plain prefix test. An empty Code is a prefix of every
                        // code, and only ordering by code makes the nearest prefix the real
                        // parent.
                        if( entity1.Code.StartsWith(entity2.Code) )
                        {
                            removeIndexList.Add( i );
                            if( entity2.SubList == null )
                            {
                                entity2.SubList = new List<EvaluateItemV2Entity>( );
                            }
                            // SubList is appended to, not replaced, so an entity that already has
                            // children from an earlier call keeps them and gains more.
                            entity2.SubList.Add( entity1 );
                            break;
                        }
                    }
                }
                // removeIndexList holds indices in descending order because i counts down.
                // Removing them first to last therefore never shifts an index still waiting to be
                // removed. Example: input 01, 0101, 0102, 02 records 2 then 1 and leaves 01, 02.
                for( int i = 0; i < removeIndexList.Count; i++ )
                {
                    evaluateItemList.RemoveAt( removeIndexList[ i ] );
                }

                // ReverseEvaluateItemList flips every SubList back to input order and also flips
                // the top level; the Reverse that follows flips the top level back. In the
                // example, 01's SubList goes from 0102, 0101 to 0101, 0102, and the top level ends
                // as 01, 02.
                evaluateItemList = ReverseEvaluateItemList( evaluateItemList );
                evaluateItemList.Reverse( );
                // The returned list is the same object the caller passed in, changed in place so
                // that it holds only root items.
                return evaluateItemList;
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
        }

        /// <summary>
        /// 功能描述:翻转数列
        /// </summary>
        /// <returns>翻转数列</returns>
        private List<EvaluateItemV2Entity> ReverseEvaluateItemList( List<EvaluateItemV2Entity> itemList )
        {
            try
            {
                // Depth-first: nested SubLists are reversed before this level, and each list is
                // reversed in place and returned as the same object.
                foreach( EvaluateItemV2Entity item in itemList )
                {
                    if( item.SubList != null &&  item.SubList.Count > 0 )
                    {
                        ReverseEvaluateItemList( item.SubList );
                    }
                }
                itemList.Reverse( );
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
            return itemList;
        }

        #endregion

        /// <summary>
        /// 功能描述:使用老院区评分标准初始化新院区评分表
        /// </summary>
        public void InitEvaluateItemByOtherHospital( string otherHospitalNum )
        {
            DataSet ds = null;
            string sql,isertSql;
            DbParameter[] param = null;
            // The source rows are read outside the try, so a failure here reaches the caller
            // without the LogError call below. The other hospital number is quote-escaped before
            // it goes into the literal.
            sql = "select * from ZS_BLPFXM where SFYX00='1' and YYBH00='" + EscapeSqlText( otherHospitalNum ) + "' order by XMBH00";
            // XMID00 comes from the sequence SQ_ZS_BLPFXM_XMID00 rather than the source row.
            // YYBH00 is bound to this handler's hospitalNum, so the copy belongs to the current
            // hospital. The other thirteen listed columns are taken from the source row.
            isertSql = "insert into ZS_BLPFXM(XMID00,XMBH00,XMMC00,JBYQ00,KFXM00,XMZF00,KFBZ00,"+
                "XTBZ00,SFYX00,KF0000,DXKFBZ,SFZDPF,PXID00,YYBH00,ZKXMBH) "+
                "values(SQ_ZS_BLPFXM_XMID00.nextval,:XMBH00,:XMMC00,:JBYQ00,:KFXM00,:XMZF00,:KFBZ00,"+
                ":XTBZ00,:SFYX00,:KF0000,:DXKFBZ,:SFZDPF,:PXID00,:YYBH00,:ZKXMBH)";
            ds = OracleDataAccess.ExecuteDataSet(sql);
            // With no source rows, no transaction is begun and nothing is written. Rows already
            // held for the current hospital are not checked, so each call inserts another copy of
            // every source row.
            if( ds.Tables[ 0 ].Rows.Count > 0 )
            {
                try
                {
                    // All inserts share one transaction. Either every row is committed, or on any
                    // exception Rollback undoes the inserts made so far before the exception is
                    // logged and rethrown.
                    OracleDataAccess.BeginTransaction( );
                    foreach( DataRow row in ds.Tables[ 0 ].Rows )
                    {
                        param = new DbParameter[ 14 ];
                        param[ 0 ] = new OracleParameter( ":XMBH00", Convert.ToString( row[ "XMBH00" ] ) );
                        param[ 1 ] = new OracleParameter( ":XMMC00", Convert.ToString( row[ "XMMC00" ] ) );
                        param[ 2 ] = new OracleParameter( ":JBYQ00", Convert.ToString( row[ "JBYQ00" ] ) );
                        param[ 3 ] = new OracleParameter( ":KFXM00", Convert.ToString( row[ "KFXM00" ] ) );
                        // Convert.ToDecimal and Convert.ToInt32 raise on DBNull, so a source row
                        // with a null XMZF00, KF0000 or PXID00 aborts and rolls back the whole
                        // copy.
                        param[ 4 ] = new OracleParameter( ":XMZF00", Convert.ToDecimal( row[ "XMZF00" ] ) );
                        param[ 5 ] = new OracleParameter( ":KFBZ00", Convert.ToString( row[ "KFBZ00" ] ) );
                        param[ 6 ] = new OracleParameter( ":XTBZ00", Convert.ToString( row[ "XTBZ00" ] ) );
                        param[ 7 ] = new OracleParameter( ":SFYX00", Convert.ToString( row[ "SFYX00" ] ) );
                        param[ 8 ] = new OracleParameter( ":KF0000", Convert.ToDecimal( row[ "KF0000" ] ) );
                        param[ 9 ] = new OracleParameter( ":DXKFBZ", Convert.ToString( row[ "DXKFBZ" ] ) );
                        param[ 10 ] = new OracleParameter( ":SFZDPF", Convert.ToString( row[ "SFZDPF" ] ) );
                        // Casting to object makes the call use the OracleParameter constructor
                        // that takes a name and a value.
                        param[ 11 ] = new OracleParameter( ":PXID00", (object)Convert.ToInt32( row[ "PXID00" ] ) );
                        param[ 12 ] = new OracleParameter( ":YYBH00", hospitalNum );
                        param[ 13 ] = new OracleParameter( ":ZKXMBH", Convert.ToString( row[ "ZKXMBH" ] ) );
                        OracleDataAccess.ExecuteNoneQuery( isertSql, param );
                    }
                    OracleDataAccess.Commit( );
                }
                catch( Exception err )
                {
                    OracleDataAccess.Rollback( );
                    SystemUtil.LogError( err, "" );
                    throw err;
                }
            }
        }
        /// <summary>
        /// 得到评分项目的总分
        /// </summary>
        /// <returns></returns>
        public decimal GetTotalScore( )
        {
            string sql = "";
            DataSet ds = null;
            decimal totalScore = 0;
            try
            {
                // Sums the full scores of top-level items only (two-character codes), so sub-item
                // scores are not counted twice. SUM over no rows gives one row holding null, which
                // the check below turns into 0.
                sql = "select sum(XMZF00) XMZF00 from ZS_BLPFXM a where YYBH00='" + hospitalNum + "' and  SFYX00='1' and length(XMBH00)=2";
                ds = OracleDataAccess.ExecuteDataSet( sql );
                if( ds.Tables[ 0 ].Rows.Count > 0 && ds.Tables[ 0 ].Rows[ 0 ][ "XMZF00" ] != DBNull.Value )
                {
                    totalScore = Convert.ToDecimal( ds.Tables[ 0 ].Rows[ 0 ][ "XMZF00" ] );
                }
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
            return totalScore;
        }
        /// <summary>
        /// 功能描述:得到病历的评分值列表
        /// </summary>
        /// <param name="inHospitalId">病历id</param>
        /// <returns>评分值列表</returns>
        public List<MedicalRecordEvaluateV2Entity> GetMedicalRecordEvaluateList( int inHospitalId, int deptId )
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            List<MedicalRecordEvaluateV2Entity> list = new List<MedicalRecordEvaluateV2Entity>();
            try
            {
                // An inner join, so only items that already have a score row in ZS_BLPG00 for this
                // record and department come back. The numeric ids are appended directly into the
                // SQL text.
                sb.Append( "select ZYID00,a.XMBH00,b.XMMC00,b.KFXM00,b.XMZF00,b.KFBZ00,a.KF0000,DF0000,b.JBYQ00,a.SFDXFJ,b.DXFJ00,a.KFYY00 from ZS_BLPG00 a" )
                .Append( ",ZS_BLPFXM b where a.XMBH00=b.XMBH00 and b.YYBH00='" + hospitalNum + "' and a.ZYID00=" ).Append( inHospitalId ).Append( " and a.BMBH00=" ).Append( deptId )
                .Append( " order by a.XMBH00" );
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    MedicalRecordEvaluateV2Entity entity = new MedicalRecordEvaluateV2Entity();
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.Code = Convert.ToString(row["XMBH00"]).Trim();
                    entity.ItemName = Convert.ToString(row["XMMC00"]).Trim();
                    entity.Request = Convert.ToString(row["JBYQ00"]).Trim();
                    entity.EvaluateItem = Convert.ToString(row["KFXM00"]).Trim();
                    entity.ItemScore = Convert.ToDecimal(row["XMZF00"]);
                    entity.MinusStandard = Convert.ToString(row["KFBZ00"]).Trim();
                    // KF0000 and DF0000 are converted without a DBNull check, so score rows must
                    // carry both values. Rows written by InitMedicalRecordEvaluate set them to 0
                    // and to the item's full score.
                    entity.MinusScore = Convert.ToDecimal(row["KF0000"]);
                    entity.TotalScore = Convert.ToDecimal(row["DF0000"]);
                    entity.SFDXFJ = Convert.ToString(row["SFDXFJ"]);
                    entity.DXFJ00 = Convert.ToString(row["DXFJ00"]);
                    entity.MinusReason = Convert.ToString(row["KFYY00"]);
                    list.Add(entity);
                }
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
            return list;
        }

        /// <summary>
        /// 功能描述:得到病历的评分值列表
        /// </summary>
        /// <param name="inHospitalId">病历id</param>
        /// <returns>评分值列表</returns>
        public List<MedicalRecordEvaluateV2Entity> GetMedicalRecordEvaluateList(int inHospitalId,int sfyx,int level,int deptId, string xmmc00)
        {

            // Makes sure each active item has a score row for this record and department before
            // reading, so for active items the left join below finds a row. Existing rows are left
            // untouched.
            InitMedicalRecordEvaluate(inHospitalId,deptId);

            StringBuilder sb = new StringBuilder();
            DataTable dt = null;
            List<MedicalRecordEvaluateV2Entity> list = new List<MedicalRecordEvaluateV2Entity>();
            try
            {
                // ZYID00 is the requested id written into the select list. decode turns a missing
                // KF0000 or DF0000 into 0, so items without a score row, such as items of another
                // SFYX00 value, still convert cleanly below.
                sb.Append("select ").Append(inHospitalId).Append(" ZYID00,b.XMBH00,b.XMMC00,b.KFXM00,b.XMZF00,b.KFBZ00,a.KFNR00,decode(a.KF0000,null,0,a.KF0000) KF0000,decode(a.DF0000,null,0,a.DF0000) DF0000,b.JBYQ00,c.SFZDJC,a.SFDXFJ,b.DXFJ00,a.KFYY00,a.SFCS00,b.BMZKMC");
                sb.Append(" from ZS_BLPFXM b ");
                sb.Append(" left join ZS_BLPG00 a ").Append(" on a.XMBH00=b.XMBH00 and a.ZYID00=").Append(inHospitalId).Append(" and a.BMBH00=").Append(deptId);
                sb.Append(" left join ZS_ZKXM00 c on b.ZKXMBH=c.XMBH00 ");
                // sfyx is appended unquoted and compared as a number with SFYX00.
                sb.Append(" where b.YYBH00='" + hospitalNum + "' ").Append(" and SFYX00=").Append(sfyx);
                if (level > 0)
                {
                    int len = 0;
                    switch (level)
                    {
                        case 1:
                            len = 2;
                            break;
                        case 2:
                            len = 4;
                            break;
                        case 3:
                            len = 6;
                            break;
                    }
                    sb.Append(" and length(b.XMBH00)=").Append(len);
                }
                // An empty name, or the value "全部", applies no name filter.
                if (!string.IsNullOrEmpty(xmmc00) && xmmc00 != "全部")
                {
                    string itemName = EscapeSqlText(xmmc00);
                    // Keeps the top-level item whose name equals the given one, plus rows whose
                    // score-row code starts with that item's two-character code. For example, a
                    // top-level item 03 with that name keeps 03, 0301 and 030102. The like branch
                    // tests a.xmbh00, so it only matches items that have a score row.
                    sb.Append(" and ((b.XMMC00='").Append(itemName).Append("' and length(b.xmbh00)=2) or a.xmbh00 like (select xmbh00 from ZS_BLPFXM where YYBH00=b.YYBH00 and XMMC00='")
                        .Append(itemName).Append("' and length(xmbh00)=2)||'%') and length(b.xmbh00) >=2");
                }
                // Rows are ordered by SORTID and PXID00 before code, so code order holds only
                // within equal SORTID and PXID00 values.
                sb.Append(" order by b.SORTID, b.PXID00, b.XMBH00");
                dt = OracleDataAccess.ExecuteDataSet(sb.ToString()).Tables[0];

                #region 增加科室过滤控制

                #region 一体化初筛sql

                // Lists each active level-four (eight-character) item that applies to this stay,
                // with its 2-, 4-, 6- and 8-character prefixes. An item applies when its BMZKMC
                // maps through zs_bmzkzd and zs_zkbmdy to the patient's current department in
                // zy_brxxb0, or when BMZKMC is null or "通用". The first branch takes such items
                // with no zkzd00; the second takes those whose zkzd00 holds one of the stay's
                // diagnosis names from BQ_BRZDXX between | delimiters. UNION drops duplicate rows.
                string qshSql = @"          
                      select substr(y.XMBH00, 0, 2) XMBH01,
                             substr(y.XMBH00, 0, 4) XMBH02,
                             substr(y.XMBH00, 0, 6) XMBH03,
                             substr(y.XMBH00, 0, 8) XMBH04,
                             y.BMZKMC
                      from ZS_BLPFXM y
                      left join zs_bmzkzd z
                        on y.bmzkmc = z.bmzkmc
                      left join zs_zkbmdy x
                        on z.bmzkbh = x.bmzkbh
                      where (x.bmbh00 = (select g.dqks00 from zy_brxxb0 g where g.zyid00 = {0}) or
                           (nvl(y.bmzkmc, '通用') = '通用') or y.bmzkmc = '通用')
                           and length(y.xmbh00) = 8
                           and y.SFYX00 = '1'
                           and zkzd00 is null
                      union 
                      select substr(y.XMBH00, 0, 2) XMBH01,
                             substr(y.XMBH00, 0, 4) XMBH02,
                             substr(y.XMBH00, 0, 6) XMBH03,
                             substr(y.XMBH00, 0, 8) XMBH04,
                             y.BMZKMC
                      from ZS_BLPFXM y
                      left join zs_bmzkzd z
                            on y.bmzkmc = z.bmzkmc
                      left join zs_zkbmdy x
                            on z.bmzkbh = x.bmzkbh
                      where (x.bmbh00 = (select g.dqks00 from zy_brxxb0 g where g.zyid00 = {0}) or
                               (nvl(y.bmzkmc, '通用') = '通用') or y.bmzkmc = '通用')
                           and length(y.xmbh00) = 8
                           and y.SFYX00 = '1'and
                           zkzd00 is not null and exists (select 1 from BQ_BRZDXX b where y.zkzd00 like '%|'|| b.zdmc00 ||'|%' and b.zyid00 = {0})";

                #endregion

                // {0} appears three times, and each is replaced with the same inHospitalId. The
                // text must hold no other braces, since string.Format would read them as
                // placeholders.
                qshSql = string.Format(qshSql, inHospitalId);
                DataTable dtqsh = OracleDataAccess.ExecuteDataSet(qshSql).Tables[0];

                #endregion

                foreach (DataRow row in dt.Rows)
                {
                    #region 过滤非相关项
                    string code = string.Concat(row["XMBH00"]);
                    // A row is kept only when its code matches one of the four prefix columns of
                    // some applicable level-four item. Example: an applicable item 01020304 keeps
                    // rows 01, 0102, 010203 and 01020304. A row 0105 with no applicable
                    // eight-character item under it is dropped, as is any level-four item not
                    // listed in dtqsh.
                    DataRow[] rows = dtqsh.Select(string.Format(" XMBH01 = {0} or XMBH02 = {0} or XMBH03 = {0} or XMBH04 = {0}", code));
                    if (rows.Length == 0)
                    {
                        continue;
                    }
                    #endregion

                    MedicalRecordEvaluateV2Entity entity = new MedicalRecordEvaluateV2Entity();
                    entity.InHospitalId = Convert.ToInt32(row["ZYID00"]);
                    entity.Code = Convert.ToString(row["XMBH00"]).Trim();
                    entity.ItemName = Convert.ToString(row["XMMC00"]).Trim();
                    entity.Request = Convert.ToString(row["JBYQ00"]).Trim();
                    entity.EvaluateItem = Convert.ToString(row["KFXM00"]).Trim();
                    entity.ItemScore = Convert.ToDecimal(row["XMZF00"]);
                    entity.MinusStandard = Convert.ToString(row["KFBZ00"]).Trim();
                    entity.MinusContent = Convert.ToString(row["KFNR00"]).Trim();
                    // KF0000 and DF0000 are never null here because of decode in the query, so
                    // TotalScore is 0 when no score row exists.
                    entity.MinusScore = Convert.ToDecimal(row["KF0000"]);
                    entity.TotalScore = Convert.ToDecimal(row["DF0000"]);
                    entity.AutoScore = Convert.ToString(row["SFZDJC"]);
                    entity.SFDXFJ = Convert.ToString(row["SFDXFJ"]);
                    entity.DXFJ00 = Convert.ToString(row["DXFJ00"]);
                    entity.MinusReason = Convert.ToString(row["KFYY00"]);
                    entity.SFCS00 = Convert.ToString(row["SFCS00"]);
                    list.Add(entity);
                    
                }
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err, "");
                throw err;
            }
            return list;
        }

        #region 递归物理结构树

        /// <summary>
        /// 功能描述:病历评分值数据遍历为物理树结构
        /// </summary>
        /// <returns>List<MedicalRecordEvaluateV2Entity></returns>
        public List<MedicalRecordEvaluateV2Entity> ArrayEvaluateList( List<MedicalRecordEvaluateV2Entity> evaluateList )
        {
            try
            {
                // Builds the same tree as ArrayEvaluateItemList, but for score rows. Each row goes
                // under the nearest earlier row whose code is its prefix, removals run in
                // descending index order, and the double reversal restores input order at every
                // level. The rows should be ordered so that a parent comes before its children.
                List<int> removeIndexList = new List<int>( );
                MedicalRecordEvaluateV2Entity entity1, entity2;
                for( int i = evaluateList.Count - 1; i >= 0; i-- )
                {
                    entity1 = evaluateList[ i ];
                    for( int j = i - 1; j >= 0; j-- )
                    {
                        entity2 = evaluateList[ j ];
                        if( entity1.Code.StartsWith( entity2.Code ) )
                        {
                            removeIndexList.Add( i );
                            if( entity2.SubList == null )
                            {
                                entity2.SubList = new List<MedicalRecordEvaluateV2Entity>( );
                            }
                            entity2.SubList.Add( entity1 );
                            break;
                        }
                    }
                }
                for( int i = 0; i < removeIndexList.Count; i++ )
                {
                    evaluateList.RemoveAt( removeIndexList[ i ] );
                }

                // Returns the caller's list object, changed in place so that it holds only root
                // rows.
                evaluateList = ReverseEvaluateList( evaluateList );
                evaluateList.Reverse( );
                return evaluateList;
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
        }

        /// <summary>
        /// 功能描述:翻转数列
        /// </summary>
        /// <returns>翻转数列</returns>
        private List<MedicalRecordEvaluateV2Entity> ReverseEvaluateList( List<MedicalRecordEvaluateV2Entity> itemList )
        {
            try
            {
                // Recurses before reversing, so every nested SubList and then this list are
                // reversed in place.
                foreach( MedicalRecordEvaluateV2Entity item in itemList )
                {
                    if( item.SubList != null && item.SubList.Count > 0 )
                    {
                        ReverseEvaluateList( item.SubList );
                    }
                }
                itemList.Reverse( );
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
            return itemList;
        }

        #endregion

        /// <summary>
        /// 功能描述:获取病历评定等级
        /// </summary>
        /// <param name="inHospitalId">病历id</param>
        /// <returns>获取病历评定等级</returns>
        public string GetEvaluateLevel( int inHospitalId,int deptId )
        {
            string sql = "";
            string result = "甲";

            try
            {
                // A deptId of 0 reads PDDJ00, and any other value reads KSPDDJ; deptId only picks
                // the column, and the row is selected by inHospitalId alone.
                if( deptId == 0 )
                    sql = "select PDDJ00 from ZS_BLXX01 where ZYID00=" + inHospitalId;
                else
                    sql = "select KSPDDJ from ZS_BLXX01 where ZYID00=" + inHospitalId;
                // Only the first row is read, and the using block disposes the reader whether or
                // not a value was found. GetString expects the column to come back as text.
                using( IDataReader reader = OracleDataAccess.ExecuteReader( sql ) )
                {
                    // When the record has no row or no grade yet, the default "甲" is returned.
                    if( reader.Read( ) && !reader.IsDBNull( 0 ) )
                    {
                        result = reader.GetString( 0 );
                    }
                }
                return result;
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
        }

        /// <summary>
        /// 功能描述:新建病例初始化评分值表 
        /// </summary>
        /// <param name="inHospitalId">病历id</param>
        /// <param name="deptId">科室id</param>
        /// <returns>无</returns>
        public void InitMedicalRecordEvaluate( int inHospitalId, int deptId )
        {
            string sql = "";
            DbParameter[] param = null;
            try
            {
                // Inserts a score row only when none exists for the same record, item code and
                // department. Repeated calls therefore add rows only for items that have become
                // active since. :InHospitalId, :ItemCode and :BMBH00 each appear twice in the
                // statement but are supplied once in param.
                sql = "insert into ZS_BLPG00(ZYID00,XMBH00,KF0000,DF0000,BMBH00) ";
                sql +=" select :InHospitalId,:ItemCode,:MinusScore,:TotalScore,:BMBH00 from dual ";
                sql += " where  not exists( select 1 from ZS_BLPG00 where ZYID00=:InHospitalId "; 
                sql += " and  XMBH00=:ItemCode and BMBH00=:BMBH00)";
                // GetEvaluateItemList also runs its deduction count query; those counts are not
                // used here.
                List<EvaluateItemV2Entity> evaluateItemList = GetEvaluateItemList();
                // This method begins no transaction, so each insert runs on its own and a failure
                // partway leaves the rows already inserted in place.
                foreach( EvaluateItemV2Entity entity in evaluateItemList )
                {
                    param = new DbParameter[ 5 ];
                    param[ 0 ] = new OracleParameter( ":InHospitalId", (object)inHospitalId );
                    param[ 1 ] = new OracleParameter( ":ItemCode", entity.Code );
                    // A new row starts with no deduction and a total equal to the item's full
                    // score; for example, an item worth 5 gets KF0000 0 and DF0000 5.
                    param[ 2 ] = new OracleParameter( ":MinusScore", (object)0m );
                    param[ 3 ] = new OracleParameter( ":TotalScore", entity.ItemScore );
                    param[ 4 ] = new OracleParameter( ":BMBH00", (object)deptId );
                    OracleDataAccess.ExecuteNoneQuery( sql ,param);
                }
            }
            catch( Exception err )
            {
                SystemUtil.LogError( err, "" );
                throw err;
            }
        }
    }
}
