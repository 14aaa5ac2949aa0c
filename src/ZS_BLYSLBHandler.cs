/*
 * Manages the ZS_BLYSLB table, whose MBLBBH codes form a tree: a root code has three characters,
 * and each child code is its parent's code followed by three more digits. The add, delete, update
 * and lookup methods map rows to ZS_BLYSLBEntity, either through GetListBySql or with inline
 * copies of the same mapping. GetMBLBBH works out the next code under a parent, the filtered
 * GetList overloads read one level of the tree, and UpdateMBLBBH moves a node into the first slot
 * under a parent by renumbering siblings with several update statements. Every member is static
 * and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;

using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Common;

namespace Medical.Common
{
    public class ZS_BLYSLBHandler
    {

        /// <summary>
        /// MBLBID comes from the sequence SQ_ZS_BLYSLB_MBLBID; MBLBBH is used as given, for example
        /// a code from GetMBLBBH, and nothing here checks that it is unused.
        /// </summary>
        public static void Add(ZS_BLYSLBEntity entity)
        {
            String str = @"insert into ZS_BLYSLB(MBLBID,MBLBBH,SYMBYS,SYMBKS,MBGS00,MBLBMC,CJRQ00,CJSJ00,CZY000) values(SQ_ZS_BLYSLB_MBLBID.NEXTVAL,:MBLBBH,:SYMBYS,:SYMBKS,:MBGS00,:MBLBMC,:CJRQ00,:CJSJ00,:CZY000)";
            DbParameter[] paras ={
			    new OracleParameter(":MBLBBH",entity.MBLBBH),
			    new OracleParameter(":SYMBYS",entity.SYMBYS),
			    new OracleParameter(":SYMBKS",entity.SYMBKS),
			    new OracleParameter(":MBGS00",entity.MBGS00),
			    new OracleParameter(":MBLBMC",entity.MBLBMC),
			    new OracleParameter(":CJRQ00",entity.CJRQ00),
			    new OracleParameter(":CJSJ00",entity.CJSJ00),
			    new OracleParameter(":CZY000",entity.CZY000)			    	
			    };
            OracleDataAccess.ExecuteNoneQuery(str, paras);
        }

        public static void Delete(int id)
        {
            String str = "delete from ZS_BLYSLB where MBLBID=:MBLBID";
            DbParameter[] paras ={
			    new OracleParameter(":MBLBID",id)};
            OracleDataAccess.ExecuteNoneQuery(str, paras);
        }

        /// <summary>
        /// Deletes only the row with exactly this code; rows whose codes start with it are left in
        /// place.
        /// </summary>
        public static void Delete(string bh)
        {
            String str = "delete from ZS_BLYSLB where MBLBBH=:MBLBBH";
            DbParameter[] paras ={
			    new OracleParameter(":MBLBBH",bh)};
            OracleDataAccess.ExecuteNoneQuery(str, paras);
        }

        public static void Update(ZS_BLYSLBEntity entity)
        {
            // MBLBID is assigned its own value, so the key does not change; one :MBLBID parameter
            // fills both places.
            String str = "update ZS_BLYSLB set MBLBID=:MBLBID,MBLBBH=:MBLBBH,SYMBYS=:SYMBYS,SYMBKS=:SYMBKS,MBGS00=:MBGS00,MBLBMC=:MBLBMC,CJRQ00=:CJRQ00,CJSJ00=:CJSJ00,CZY000=:CZY000 where MBLBID=:MBLBID";
            DbParameter[] paras ={
                new OracleParameter(":MBLBID",entity.MBLBID),
			    new OracleParameter(":MBLBBH",entity.MBLBBH),
			    new OracleParameter(":SYMBYS",entity.SYMBYS),
			    new OracleParameter(":SYMBKS",entity.SYMBKS),
			    new OracleParameter(":MBGS00",entity.MBGS00),
			    new OracleParameter(":MBLBMC",entity.MBLBMC),
			    new OracleParameter(":CJRQ00",entity.CJRQ00),
			    new OracleParameter(":CJSJ00",entity.CJSJ00),
			    new OracleParameter(":CZY000",entity.CZY000)			    	
			    };
            OracleDataAccess.ExecuteNoneQuery(str, paras);
        }

        /// <summary>
        /// Returns null when no row has this id. SYMBYS, SYMBKS and CZY000 go through
        /// Convert.ToInt32, which throws on DBNull.
        /// </summary>
        public static ZS_BLYSLBEntity GetEntity(int id)
        {
            DataSet ds = null;
            ZS_BLYSLBEntity entity = null;
            try
            {
                String str = "select * from ZS_BLYSLB where MBLBID=:MBLBID";
                DbParameter[] paras ={
			        new OracleParameter(":MBLBID",id)};
                ds = OracleDataAccess.ExecuteDataSet(str, paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new ZS_BLYSLBEntity();
                    entity.MBLBID = Convert.ToInt32(dr["MBLBID"]);
                    entity.MBLBBH = Convert.ToString(dr["MBLBBH"]);
                    entity.SYMBYS = Convert.ToInt32(dr["SYMBYS"]);
                    entity.SYMBKS = Convert.ToInt32(dr["SYMBKS"]);
                    entity.MBGS00 = Convert.ToString(dr["MBGS00"]);
                    entity.MBLBMC = Convert.ToString(dr["MBLBMC"]);
                    entity.CJRQ00 = Convert.ToString(dr["CJRQ00"]);
                    entity.CJSJ00 = Convert.ToString(dr["CJSJ00"]);
                    entity.CZY000 = Convert.ToInt32(dr["CZY000"]);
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
        /// Same mapping as GetEntity(int), looked up by code; only the first matching row is read.
        /// </summary>
        public static ZS_BLYSLBEntity GetEntity(string bh)
        {
            DataSet ds = null;
            ZS_BLYSLBEntity entity = null;
            try
            {
                String str = "select * from ZS_BLYSLB where MBLBBH=:MBLBBH";
                DbParameter[] paras ={
			        new OracleParameter(":MBLBBH",bh)};
                ds = OracleDataAccess.ExecuteDataSet(str, paras);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    entity = new ZS_BLYSLBEntity();
                    entity.MBLBID = Convert.ToInt32(dr["MBLBID"]);
                    entity.MBLBBH = Convert.ToString(dr["MBLBBH"]);
                    entity.SYMBYS = Convert.ToInt32(dr["SYMBYS"]);
                    entity.SYMBKS = Convert.ToInt32(dr["SYMBKS"]);
                    entity.MBGS00 = Convert.ToString(dr["MBGS00"]);
                    entity.MBLBMC = Convert.ToString(dr["MBLBMC"]);
                    entity.CJRQ00 = Convert.ToString(dr["CJRQ00"]);
                    entity.CJSJ00 = Convert.ToString(dr["CJSJ00"]);
                    entity.CZY000 = Convert.ToInt32(dr["CZY000"]);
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
        /// Ordering by the string code puts each parent right before its subtree, because every
        /// level is three digits wide: 001, 001001, 001002, 002.
        /// </summary>
        public static IList<ZS_BLYSLBEntity> GetList()
        {
            String str = "select * from ZS_BLYSLB order by MBLBBH";
            return GetListBySql(str);
        }

        /// <summary>
        /// One entity per row and an empty list for no rows; errors are logged and rethrown.
        /// </summary>
        private static IList<ZS_BLYSLBEntity> GetListBySql(String sql)
        {
            DataSet ds = null;
            List<ZS_BLYSLBEntity> list = new List<ZS_BLYSLBEntity>();
            try
            {
                ds = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ZS_BLYSLBEntity entity = new ZS_BLYSLBEntity();
                    entity.MBLBID = Convert.ToInt32(dr["MBLBID"]);
                    entity.MBLBBH = Convert.ToString(dr["MBLBBH"]);
                    entity.SYMBYS = Convert.ToInt32(dr["SYMBYS"]);
                    entity.SYMBKS = Convert.ToInt32(dr["SYMBKS"]);
                    entity.MBGS00 = Convert.ToString(dr["MBGS00"]);
                    entity.MBLBMC = Convert.ToString(dr["MBLBMC"]);
                    entity.CJRQ00 = Convert.ToString(dr["CJRQ00"]);
                    entity.CJSJ00 = Convert.ToString(dr["CJSJ00"]);
                    entity.CZY000 = Convert.ToInt32(dr["CZY000"]);
                    list.Add(entity);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return list;
        }

        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 增加分类时生成编号
        /// </summary>
        /// <param name="fatherBH"></param>
        /// <returns></returns>
        public static string GetMBLBBH(string fatherBH)
        {
            string returnMBLBBH = "";//返回的模板分类编号
            string sql = "";//SQL语句
            DataSet ds = null;
            try
            {
                if (fatherBH == "all")//当父结点是全部时
                {
                    try
                    {//获取根节点最大编号
                        // max compares text, which matches numeric order here because every root
                        // code has the same three-character width.
                        sql = "select max(MBLBBH) MBLBBH from ZS_BLYSLB where  length(MBLBBH)=3";
                        ds = OracleDataAccess.ExecuteDataSet(sql);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables[0].Rows[0];
                            // With no root rows, max still returns one row holding DBNull; its
                            // text is empty, Convert.ToInt32 throws, and the catch returns 001.
                            // Example: max 007 gives 8, padded to 008. Past 999 the result has
                            // four characters, bw is negative and nothing is padded.
                            returnMBLBBH = (Convert.ToInt32(dr["MBLBBH"].ToString()) + 1).ToString();
                            int bw=3-returnMBLBBH.Length;//位数
                            //补齐编号
                            for (int i = 0; i < bw; i++)
                            {
                                returnMBLBBH = "0" + returnMBLBBH;
                            }
                        }

                    }
                    catch
                    {
                        returnMBLBBH = "001";//如果发生异常则返回001
                    }


                }
                else//当父结点不是全部时
                {
                    try
                    {//获取所选父结点下的子结点的最大编号
                        // The prefix and the length together select only direct children: for
                        // parent 002, 002005 matches but 002005001 does not. A null fatherBH
                        // throws at fatherBH.Length inside this try, so the catch returns null +
                        // "001", which is 001.
                        sql = "select max(MBLBBH) MBLBBH from ZS_BLYSLB where MBLBBH like '" + EscapeSqlText(fatherBH) + "%' and length(MBLBBH)="
                            + (fatherBH.Length + 3).ToString();
                        ds = OracleDataAccess.ExecuteDataSet(sql);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = ds.Tables[0].Rows[0];
                            // Example: parent "002" with max child "002005". This parses to 2005,
                            // becomes 2006, and is padded to 6 characters as "002006". A 64-bit
                            // parse holds codes of up to 18 digits (six levels).
                            returnMBLBBH = (Convert.ToInt64(dr["MBLBBH"].ToString()) + 1).ToString();
                            int bw = fatherBH.Length + 3 - returnMBLBBH.Length;//位数
                            //补齐编号
                            for (int i = 0; i < bw; i++)
                            {
                                returnMBLBBH = "0" + returnMBLBBH;
                            }
                        }

                    }
                    catch
                    {
                        // Reached when the parent has no children yet (the DBNull max has empty
                        // text, which fails to parse) and on any other error. The result is the
                        // parent's first child code.
                        returnMBLBBH = fatherBH + "001";
                    }

                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            return returnMBLBBH;
        }
        /// <summary>
        /// fatherBH "all" lists root codes, and any other value lists that code's direct children.
        /// mbgs -1 turns off the MBGS00 filter, and a blank MBLBMC turns off the substring name
        /// filter; MBLBMC must not be null because Trim is called on it. Example: ("002", -1, "")
        /// adds length(MBLBBH)=6 and MBLBBH like '002%'.
        /// </summary>
        public static IList<ZS_BLYSLBEntity> GetList(string fatherBH, int mbgs,string MBLBMC)
        {
            String str = "select * from ZS_BLYSLB where 1=1 ";
            if (fatherBH == "all")
            {
                str += " and length(MBLBBH)=3";
            }
            else
            {
                str += " and length(MBLBBH)=" + (fatherBH.Length + 3).ToString() + " and MBLBBH like '" + EscapeSqlText(fatherBH) + "%'";
            }
            if (mbgs != -1)
            {
                // mbgs is an int, so it goes into the text unquoted and needs no escaping.
                str = str + " and mbgs00=" +mbgs;
            }
            if (MBLBMC.Trim().Length>0)
            {
                str = str + " and MBLBMC like '%" + EscapeSqlText(MBLBMC) + "%'";
            }
            str = str + " order by MBLBBH";
            return GetListBySql(str);
        }

        /// <summary>
        /// Same level and MBGS00 filters as the three-argument overload, without the name filter.
        /// </summary>
        public static IList<ZS_BLYSLBEntity> GetList(string fatherBH, int mbgs)
        {
            String str = "select * from ZS_BLYSLB where 1=1 ";
            if (fatherBH == "all")
            {
                str += " and length(MBLBBH)=3";
            }
            else
            {
                str += " and length(MBLBBH)=" + (fatherBH.Length + 3).ToString() + " and MBLBBH like '" + EscapeSqlText(fatherBH) + "%'";
            }
            if (mbgs != -1)
            {
                str = str + " and mbgs00=" + mbgs;
            }
            str = str + " order by MBLBBH";
            return GetListBySql(str);
        }
        /// <summary>
        /// 更改编号
        /// </summary>
        /// <param name="selfBh">当前模板分类编号</param>
        /// <param name="targetBh">拖拽后的父结点编号</param>
        /// <returns></returns>
        public static string UpdateMBLBBH(string selfBh, string targetBh,int selfId)
        {
            // Moves row selfId, whose code is selfBh, into the first child slot under targetBh and
            // returns its new code; "all" means the root level, whose first slot is 001. If selfBh
            // already is that slot, nothing is written.
            if (targetBh == "all")
            {
                targetBh = "";
            }
            string newBH = targetBh + "001";//默认的编号
            if (selfBh != newBH)//选择的编号不为默认编号时
            {
                // Dropping the last three characters gives the current parent, and the same-parent
                // case needs only one range update. Example: self 002004 with target 002 takes
                // this branch; with target 001 it takes the else branch. A selfBh shorter than
                // three characters makes Substring throw.
                if (selfBh.Substring(0, selfBh.Length - 3) == targetBh)//所选效果为子级到父级看情况保持原父级节点还是更换当前节点的父节点
                {
                    //当所选择的结点的父结点和想要拖拽到的节点一致时①父结点保持不变
                    //那么当前模板分类编号+1 并且new到默认编号为想要拖拽到的位置。
                    DbParameter[] rangeParas ={
                        new OracleParameter(":NEWBH",newBH),
                        new OracleParameter(":SELFBH",selfBh)};
                    // Every sibling from the first slot up to the moved node shifts up one, and the
                    // moved node takes the first slot, each with the descendants whose codes start
                    // with its code. Example: 002001..002003 become 002002..002004, 002004 becomes
                    // 002001 and its child 002004001 becomes 002001001. The lpad is needed because
                    // the code+1 is numeric and drops the leading zeros.
                    Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery("update ZS_BLYSLB set mblbbh=decode(substr(mblbbh, 1, " + selfBh.Length
                        + "), :SELFBH, :NEWBH, lpad(substr(mblbbh, 1, " + selfBh.Length + ")+1, " + selfBh.Length + ", '0'))||substr(mblbbh, "
                        + (selfBh.Length + 1) + ") where length(MBLBBH)>=" + selfBh.Length + " and MBLBBH like '" + EscapeSqlText(targetBh)
                        + "%' and to_number(substr(mblbbh, 1, " + selfBh.Length + ")) between to_number(:NEWBH) and to_number(:SELFBH)", rangeParas);
                }
                else
                {//②父结点改变
                    //选择编号和新编号应该都-1并且把编号+1插入当前要插入的节点.
                    DbParameter[] selfParas ={
                        new OracleParameter(":SELFBH",selfBh)};
                    // Closes the gap at the old place: later siblings of the same length under the
                    // old parent move down one. For example, moving 002002 away turns 002003 into
                    // 002002 and 002004 into 002003. Comparing with to_number makes Oracle compare
                    // the codes as numbers, and the moved row is not greater than its own code, so
                    // it keeps selfBh until the final update.
                    Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery("update ZS_BLYSLB set mblbbh=lpad(mblbbh-1, "
                        + selfBh.Length + ", '0') where length(MBLBBH)=" + selfBh.Length + " and MBLBBH like '"
                        + EscapeSqlText(selfBh.Substring(0, selfBh.Length - 3)) + "%' and mblbbh > to_number(:SELFBH)", selfParas);
                    //在父结点改变的前提下如果要插入的在最后就改编号保持一致
                    // Only a later sibling of the moved node was renumbered by the first update.
                    if (targetBh.Length == selfBh.Length && targetBh.StartsWith(selfBh.Substring(0, selfBh.Length - 3)) && string.CompareOrdinal(targetBh, selfBh) > 0)
                    {
                        // Example: self 002002 and target 002004. The first update made the target
                        // 002003, so newBH becomes 002003001 instead of 002004001; PadLeft
                        // restores the zeros lost in the numeric subtraction.
                        newBH = ((Convert.ToInt64(targetBh) - 1).ToString().PadLeft(targetBh.Length, '0')) + "001";
                    }
                    // Frees the first slot under the new parent, by the code it holds now, by
                    // shifting all of its direct children up one. It is not parameterised, and
                    // the prefix goes through EscapeSqlText.
                    Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery("update ZS_BLYSLB set mblbbh=lpad(mblbbh+1, "
                        + newBH.Length + ", '0') where length(MBLBBH)=" + newBH.Length + " and MBLBBH like '"
                        + EscapeSqlText(newBH.Substring(0, newBH.Length - 3)) + "%'");
                }
                //都会更新当前Id的编号为新插入编号
                Medical.Common.Data.OracleDataAccess.ExecuteNoneQuery("update ZS_BLYSLB set mblbbh='" + EscapeSqlText(newBH) + "' where mblbid=" + selfId);
            }
            // In every path this is the code the moved row ends up with, including the case where
            // nothing was written.
            return newBH;
        }
    }
}
