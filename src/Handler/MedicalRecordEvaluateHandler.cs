/*
 * Reads and writes the medical-record quality evaluation data in Oracle for one hospital,
 * identified by the hospitalNum that the constructor loads. The item-list readers build flat lists
 * of EvaluateItemEntity ordered by item code. ArrayEvaluateItemList can then nest such a list by
 * code prefix, and ArrayEvaluateList does the same for MedicalRecordEvaluateEntity. Per-patient
 * sheets are seeded by InitMedicalRecordEvaluate from the active items, read back through the two
 * GetMedicalRecordEvaluateList overloads, and reset by ReInitMedicalRecordEvaluate. Item
 * definitions can be copied from another hospital into ZS_BLPGXM or ZS_BLPFXM.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Text;

using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病案质量评估业务处理
    /// </summary>
    public partial class MedicalRecordEvaluateHandler
    {
        /// <summary>
        /// 医院编号
        /// </summary>
        private string hospitalNum = "0";

        /// <summary>
        /// 构造
        /// </summary>
        public MedicalRecordEvaluateHandler()
        {
            // The number is read once here, so a change to SystemParameters after construction
            // does not reach an existing handler.
            if (SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00"))
            {
                hospitalNum = SystemUtil.SystemParameters["ZS_YYBH00"];
            }
        }

        /// <summary>
        /// 取质控项目列表
        /// </summary>
        /// <returns></returns>
        public List<EvaluateItemEntity> GetQcItemList()
        {
            string sql = "";
            DataSet ds = null;
            List<EvaluateItemEntity> evaluateItemList = new List<EvaluateItemEntity>();

            try
            {
                // Starts from the QC items flagged SFZDJC='1' and left-joins this hospital's
                // evaluation items, so a QC item with no linked evaluation item still gives one
                // row whose a.* columns are null. The scalar subquery fills XMMC00 from the row
                // whose code is the first two characters of a.XMBH00 (Oracle treats substr
                // position 0 as 1). For code "010203" it shows the name of item "01".
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPGXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00,a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC,a.KF0000 from ZS_ZKXM00 b left join ZS_BLPGXM a on a.ZKXMBH=b.XMBH00 and a.YYBH00='" + hospitalNum + "' where b.SFZDJC='1' order by b.XMBH00";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                EvaluateItemEntity evaluateItem;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    evaluateItem = new EvaluateItemEntity();
                    // XMID00 is null for QC items without an evaluation item, so Id keeps its
                    // default in that case instead of failing in ToInt32.
                    if (dr["XMID00"] != DBNull.Value)
                        evaluateItem.Id = System.Convert.ToInt32(dr["XMID00"]);
                    evaluateItem.Code = System.Convert.ToString(dr["XMBH00"]).Trim();
                    evaluateItem.ItemName = System.Convert.ToString(dr["XMMC00"]).Trim();
                    evaluateItem.Request = System.Convert.ToString(dr["JBYQ00"]).Trim();
                    evaluateItem.EvaluateItem = System.Convert.ToString(dr["KFXM00"]).Trim();
                    // ItemScore is taken from XMZF00 only when that column is present.
                    if (dr["XMZF00"] != DBNull.Value)
                        evaluateItem.ItemScore = System.Convert.ToDecimal(dr["XMZF00"]);
                    // With no XMZF00, MinusStandard is a single space; otherwise it is the raw
                    // KFBZ00 text, untrimmed, and an empty string when KFBZ00 is null.
                    if (dr["XMZF00"] == DBNull.Value)
                    {
                        evaluateItem.MinusStandard = " ";
                    }
                    else
                    {
                        evaluateItem.MinusStandard = System.Convert.ToString(dr["KFBZ00"]);
                    }
                    evaluateItem.QcItemCode = System.Convert.ToString(dr["ZKXMBH"]);
                    evaluateItem.QcItemName = System.Convert.ToString(dr["ZKXMMC"]);
                    evaluateItem.ItemType = System.Convert.ToString(dr["ZKXMLX"]);
                    evaluateItem.AutoScore = System.Convert.ToString(dr["SFZDJC"]);
                    // When KF0000 is present it overwrites the ItemScore just set from XMZF00, so
                    // ItemScore ends up holding KF0000 for such rows.
                    if (dr["KF0000"] != DBNull.Value)
                        evaluateItem.ItemScore = System.Convert.ToDecimal(dr["KF0000"]);
                    evaluateItemList.Add(evaluateItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return evaluateItemList;
        }
        /// <summary>
        /// 取评估项目列表
        /// </summary>
        /// <returns></returns>
        public List<EvaluateItemEntity> GetEvaluateItemList()
        {
            string sql = "";
            DataSet ds = null;
            List<EvaluateItemEntity> evaluateItemList = new List<EvaluateItemEntity>();

            try
            {
                // Lists only this hospital's active items (SFYX00='1'), driven by ZS_BLPGXM with a
                // left join to ZS_ZKXM00, so QC columns come back empty for items without a QC
                // link. The XMMC00 subquery gives each item the name of its two-character
                // top-level code.
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPGXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00,a.KF0000,a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPGXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00='" + hospitalNum + "' and  a.SFYX00='1' order by a.XMBH00";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                EvaluateItemEntity evaluateItem;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    evaluateItem = new EvaluateItemEntity();
                    evaluateItem.Id = System.Convert.ToInt32(dr["XMID00"]);
                    evaluateItem.Code = System.Convert.ToString(dr["XMBH00"]).Trim();
                    evaluateItem.ItemName = System.Convert.ToString(dr["XMMC00"]).Trim();
                    evaluateItem.Request = System.Convert.ToString(dr["JBYQ00"]).Trim();
                    evaluateItem.EvaluateItem = System.Convert.ToString(dr["KFXM00"]).Trim();
                    // XMZF00, KF0000 and XMID00 are converted without a DBNull check, so a null in
                    // any of them makes Convert throw, and the exception is logged and rethrown.
                    evaluateItem.ItemScore = System.Convert.ToDecimal(dr["XMZF00"]);
                    evaluateItem.MinusStandard = System.Convert.ToString(dr["KFBZ00"]).Trim();
                    evaluateItem.QcItemCode = System.Convert.ToString(dr["ZKXMBH"]);
                    evaluateItem.QcItemName = System.Convert.ToString(dr["ZKXMMC"]);
                    evaluateItem.ItemType = System.Convert.ToString(dr["ZKXMLX"]);
                    evaluateItem.AutoScore = System.Convert.ToString(dr["SFZDJC"]);
                    // Count always starts at "0", and ItemMinus carries KF0000; the other item
                    // readers set neither field.
                    evaluateItem.Count = "0";
                    evaluateItem.ItemMinus = System.Convert.ToDecimal(dr["KF0000"]);
                    evaluateItemList.Add(evaluateItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            #region 剔除空白行
            // Request is never null here, because Convert.ToString turns DBNull into an empty
            // string before the Trim above.
            string xmrequest;
            foreach (EvaluateItemEntity entity in evaluateItemList)
            {
                xmrequest = entity.Request;
                // The C# literal "\\r\\n" is the four characters backslash, r, backslash, n, so
                // only that escaped text stored in JBYQ00 is stripped, not real carriage-return or
                // line-feed characters.
                xmrequest = xmrequest.Replace("\\r\\n", "");
                entity.Request = xmrequest;
            }
            #endregion

            return evaluateItemList;
        }

        /// <summary>
        /// 按级别取评估项目列表
        /// </summary>
        /// <param name="level">三级级别1，2，3对应别为2位、4位和6位，小于等于0为全部</param>
        /// <returns>评估项目列表</returns>
        public List<EvaluateItemEntity> GetEvaluateItemListByLevel(int level)
        {
            string sql = "";
            DataSet ds = null;
            List<EvaluateItemEntity> evaluateItemList = new List<EvaluateItemEntity>();

            try
            {
                // Uses the same item query as GetEvaluateItemList, but without KF0000, so
                // ItemMinus and Count are left unset on these entities.
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPGXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00,a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPGXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00='" + hospitalNum + "' and  a.SFYX00='1'";
                // A level of zero or below skips the length filter and returns every active item.
                if (level > 0)
                {
                    int itemLength = 0;
                    // Levels 1, 2 and 3 map to code lengths 2, 4 and 6. A level above 3 leaves
                    // itemLength at 0, which adds "length(a.XMBH00)=0", and no non-null code
                    // matches that.
                    switch (level)
                    {
                        case 1:
                            itemLength = 2;
                            break;
                        case 2:
                            itemLength = 4;
                            break;
                        case 3:
                            itemLength = 6;
                            break;
                    }
                    sql = sql + " and length(a.XMBH00)=" + itemLength.ToString();
                }
                sql += " order by a.XMBH00";

                ds = OracleDataAccess.ExecuteDataSet(sql);
                EvaluateItemEntity evaluateItem;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    evaluateItem = new EvaluateItemEntity();
                    evaluateItem.Id = System.Convert.ToInt32(dr["XMID00"]);
                    evaluateItem.Code = System.Convert.ToString(dr["XMBH00"]).Trim();
                    evaluateItem.ItemName = System.Convert.ToString(dr["XMMC00"]).Trim();
                    evaluateItem.Request = System.Convert.ToString(dr["JBYQ00"]).Trim();
                    evaluateItem.EvaluateItem = System.Convert.ToString(dr["KFXM00"]).Trim();
                    evaluateItem.ItemScore = System.Convert.ToDecimal(dr["XMZF00"]);
                    evaluateItem.MinusStandard = System.Convert.ToString(dr["KFBZ00"]).Trim();
                    evaluateItem.QcItemCode = System.Convert.ToString(dr["ZKXMBH"]);
                    evaluateItem.QcItemName = System.Convert.ToString(dr["ZKXMMC"]);
                    evaluateItem.ItemType = System.Convert.ToString(dr["ZKXMLX"]);
                    evaluateItem.AutoScore = System.Convert.ToString(dr["SFZDJC"]);
                    evaluateItemList.Add(evaluateItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return evaluateItemList;
        }

        /// <summary>
        /// 取评估项目所有列表
        /// </summary>
        /// <returns></returns>
        public List<EvaluateItemEntity> GetAllEvaluateItemList()
        {
            string sql = "";
            DataSet ds = null;
            List<EvaluateItemEntity> evaluateItemList = new List<EvaluateItemEntity>();

            try
            {
                // Unlike the other readers this query has no SFYX00 filter, so inactive items for
                // this hospital are returned as well.
                sql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_BLPGXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00,a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_BLPGXM a left join ZS_ZKXM00 b on a.ZKXMBH=b.XMBH00 where a.YYBH00='" + hospitalNum + "' order by a.XMBH00";
                ds = OracleDataAccess.ExecuteDataSet(sql);
                EvaluateItemEntity evaluateItem;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    evaluateItem = new EvaluateItemEntity();
                    evaluateItem.Id = System.Convert.ToInt32(dr["XMID00"]);
                    evaluateItem.Code = System.Convert.ToString(dr["XMBH00"]).Trim();
                    evaluateItem.ItemName = System.Convert.ToString(dr["XMMC00"]).Trim();
                    evaluateItem.Request = System.Convert.ToString(dr["JBYQ00"]).Trim();
                    evaluateItem.EvaluateItem = System.Convert.ToString(dr["KFXM00"]).Trim();
                    evaluateItem.ItemScore = System.Convert.ToDecimal(dr["XMZF00"]);
                    evaluateItem.MinusStandard = System.Convert.ToString(dr["KFBZ00"]).Trim();
                    evaluateItem.QcItemCode = System.Convert.ToString(dr["ZKXMBH"]);
                    evaluateItem.QcItemName = System.Convert.ToString(dr["ZKXMMC"]);
                    evaluateItem.ItemType = System.Convert.ToString(dr["ZKXMLX"]);
                    evaluateItem.AutoScore = System.Convert.ToString(dr["SFZDJC"]);
                    evaluateItemList.Add(evaluateItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return evaluateItemList;
        }

        /// <summary>
        /// 评估项目层次转换,把相关项目放于其根目录的子层次
        /// </summary>
        /// <param name="evaluateItemList">评估项目列表</param>
        /// <returns></returns>
        public List<EvaluateItemEntity> ArrayEvaluateItemList(List<EvaluateItemEntity> evaluateItemList)
        {
            try
            {
                List<int> removeIndex = new List<int>();
                EvaluateItemEntity item;
                EvaluateItemEntity parentItem;
                // Walks from the end so that each item is matched against the items before it. The
                // first earlier item whose Code is a prefix of its own becomes its parent, so in a
                // code-sorted list that is the nearest ancestor. An item with no such predecessor
                // stays at the top level. An empty Code is a prefix of every string, and an equal
                // Code counts as a prefix too.
                for (int i = evaluateItemList.Count - 1; i >= 0; i--)
                {
                    item = evaluateItemList[i];
                    for (int j = i - 1; j >= 0; j--)
                    {
                        parentItem = evaluateItemList[j];
                        // Trace for codes 01, 0101, 010101, 0102: 0102 skips 010101 and 0101 and
                        // lands under 01, 010101 lands under 0101, and 0101 lands under 01. Only
                        // 01 remains at the top level.
                        if (item.Code.StartsWith(parentItem.Code))
                        {
                            // Indices are recorded in descending order, so removing them in list
                            // order never shifts an index that is still waiting to be removed.
                            removeIndex.Add(i);
                            if (parentItem.SubList == null)
                            {
                                parentItem.SubList = new List<EvaluateItemEntity>();
                            }
                            // Children are appended while walking backwards, so each SubList is
                            // built in reverse order, for example [0102, 0101] under 01. Because
                            // the moved entity keeps its own SubList, whole subtrees travel with
                            // it.
                            parentItem.SubList.Add(item);
                            break;
                        }
                    }
                }
                // The caller's list is changed in place and is also the list returned.
                for (int i = 0; i < removeIndex.Count; i++)
                {
                    evaluateItemList.RemoveAt(removeIndex[i]);
                }

                // The recursive pass reverses every SubList at every depth, which puts children
                // back into their original order, and it also reverses the top level.
                evaluateItemList = ReverseEvaluateItemList(evaluateItemList);
                // This second reversal undoes the top-level flip from the recursive pass, so root
                // items keep their input order.
                evaluateItemList.Reverse();
                return evaluateItemList;
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 倒转评估项目列表
        /// </summary>
        /// <param name="itemList">评估项目列表</param>
        /// <returns></returns>
        private List<EvaluateItemEntity> ReverseEvaluateItemList(List<EvaluateItemEntity> itemList)
        {
            try
            {
                // Sublists are reversed depth-first before the list that holds them. Each list is
                // reversed exactly once per call, whatever its depth.
                foreach (EvaluateItemEntity item in itemList)
                {
                    if (item.SubList != null && item.SubList.Count > 0)
                    {
                        ReverseEvaluateItemList(item.SubList);
                    }
                }
                itemList.Reverse();
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return itemList;
        }

        /// <summary>
        /// 把其它医院的病案评估项目导入到本医院
        /// </summary>
        /// <param name="otherHospitalNum">其它医院编号</param>
        public void InitEvaluateItemByOtherHospital(string otherHospitalNum)
        {
            DataSet ds = null;
            string sContent;
            string sPlus;
            DbParameter[] commandParms = null;

            // Copies only the other hospital's active items; the hospital number passed in has its
            // quotes doubled by EscapeSqlText before it is put into the SQL text.
            sContent = "select * from ZS_BLPGXM where SFYX00='1' and YYBH00='" + EscapeSqlText(otherHospitalNum) + "' order by XMBH00";
            // XMID00 comes from the SQ_ZS_BLPGXM_XMID00 sequence rather than the source row, so
            // copied items get new ids. All other columns except YYBH00 are carried over
            // unchanged.
            sPlus = "insert into ZS_BLPGXM(XMID00,XMBH00,XMMC00,JBYQ00,KFXM00,XMZF00,KFBZ00,XTBZ00,SFYX00,KF0000,DXKFBZ,SFZDPF,PXID00,YYBH00,ZKXMBH) values(SQ_ZS_BLPGXM_XMID00.nextval,:XMBH00,:XMMC00,:JBYQ00,:KFXM00,:XMZF00,:KFBZ00,:XTBZ00,:SFYX00,:KF0000,:DXKFBZ,:SFZDPF,:PXID00,:YYBH00,:ZKXMBH)";

            // The select runs outside the try block, so a failure here is neither logged nor
            // followed by a rollback in this method.
            ds = OracleDataAccess.ExecuteDataSet(sContent);
            // When the source hospital has no active items, no transaction is opened and nothing
            // changes. Items this hospital already has are not removed or checked for duplicates.
            if (ds.Tables[0].Rows.Count > 0)
            {
                try
                {
                    OracleDataAccess.BeginTransaction();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // A new parameter array is built for each row, and the names match the
                        // :XMBH00-style placeholders in sPlus.
                        commandParms = new DbParameter[14];
                        commandParms[0] = new OracleParameter(":XMBH00", Convert.ToString(dr["XMBH00"]));
                        commandParms[1] = new OracleParameter(":XMMC00", Convert.ToString(dr["XMMC00"]));
                        commandParms[2] = new OracleParameter(":JBYQ00", Convert.ToString(dr["JBYQ00"]));
                        commandParms[3] = new OracleParameter(":KFXM00", Convert.ToString(dr["KFXM00"]));
                        // Convert.ToDecimal and Convert.ToInt32 throw on DBNull, while
                        // Convert.ToString turns it into an empty string. A null XMZF00, KF0000 or
                        // PXID00 therefore aborts the whole copy through the rollback below.
                        commandParms[4] = new OracleParameter(":XMZF00", Convert.ToDecimal(dr["XMZF00"]));
                        commandParms[5] = new OracleParameter(":KFBZ00", Convert.ToString(dr["KFBZ00"]));
                        commandParms[6] = new OracleParameter(":XTBZ00", Convert.ToString(dr["XTBZ00"]));
                        commandParms[7] = new OracleParameter(":SFYX00", Convert.ToString(dr["SFYX00"]));
                        commandParms[8] = new OracleParameter(":KF0000", Convert.ToDecimal(dr["KF0000"]));
                        commandParms[9] = new OracleParameter(":DXKFBZ", Convert.ToString(dr["DXKFBZ"]));
                        commandParms[10] = new OracleParameter(":SFZDPF", Convert.ToString(dr["SFZDPF"]));
                        commandParms[11] = new OracleParameter(":PXID00", Convert.ToInt32(dr["PXID00"]));
                        // YYBH00 is replaced by this handler's hospitalNum, which is what moves
                        // the copied rows to the current hospital.
                        commandParms[12] = new OracleParameter(":YYBH00", hospitalNum);
                        commandParms[13] = new OracleParameter(":ZKXMBH", Convert.ToString(dr["ZKXMBH"]));

                        OracleDataAccess.ExecuteNoneQuery(sPlus, commandParms);
                    }
                    // All inserts commit together, so either every source row is copied or, after
                    // the rollback, none is.
                    OracleDataAccess.Commit();
                }
                catch (Exception e)
                {
                    // The rollback runs before logging, so the transaction is closed even if
                    // logging fails.
                    OracleDataAccess.Rollback();
                    SystemUtil.LogError(e, "");
                    throw e;
                }
            }
        }
        /// <summary>
        /// 把其它医院的病案评分评估项目导入到本医院
        /// </summary>
        /// <param name="otherHospitalNum">其它医院编号</param>
        public void InitEvaluateItemByOtherHospital2(string otherHospitalNum)
        {
            DataSet ds = null;
            string sContent;
            string sPlus;
            DbParameter[] commandParms = null;

            // Reads the same active ZS_BLPGXM rows as InitEvaluateItemByOtherHospital, but writes
            // them into ZS_BLPFXM.
            sContent = "select * from ZS_BLPGXM where SFYX00='1' and YYBH00='" + EscapeSqlText(otherHospitalNum) + "' order by XMBH00";
            // The target table and its id sequence (SQ_ZS_BLPFXM_XMID00) are the only differences
            // from the ZS_BLPGXM copy; the column list and binding are the same.
            sPlus = "insert into ZS_BLPFXM(XMID00,XMBH00,XMMC00,JBYQ00,KFXM00,XMZF00,KFBZ00,XTBZ00,SFYX00,KF0000,DXKFBZ,SFZDPF,PXID00,YYBH00,ZKXMBH) values(SQ_ZS_BLPFXM_XMID00.nextval,:XMBH00,:XMMC00,:JBYQ00,:KFXM00,:XMZF00,:KFBZ00,:XTBZ00,:SFYX00,:KF0000,:DXKFBZ,:SFZDPF,:PXID00,:YYBH00,:ZKXMBH)";
            
            ds = OracleDataAccess.ExecuteDataSet(sContent);
            if (ds.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // The copy is all-or-nothing in the same way: every row is inserted in one
                    // transaction and rolled back on the first failure.
                    OracleDataAccess.BeginTransaction();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        commandParms = new DbParameter[14];
                        commandParms[0] = new OracleParameter(":XMBH00", Convert.ToString(dr["XMBH00"]));
                        commandParms[1] = new OracleParameter(":XMMC00", Convert.ToString(dr["XMMC00"]));
                        commandParms[2] = new OracleParameter(":JBYQ00", Convert.ToString(dr["JBYQ00"]));
                        commandParms[3] = new OracleParameter(":KFXM00", Convert.ToString(dr["KFXM00"]));
                        commandParms[4] = new OracleParameter(":XMZF00", Convert.ToDecimal(dr["XMZF00"]));
                        commandParms[5] = new OracleParameter(":KFBZ00", Convert.ToString(dr["KFBZ00"]));
                        commandParms[6] = new OracleParameter(":XTBZ00", Convert.ToString(dr["XTBZ00"]));
                        commandParms[7] = new OracleParameter(":SFYX00", Convert.ToString(dr["SFYX00"]));
                        commandParms[8] = new OracleParameter(":KF0000", Convert.ToDecimal(dr["KF0000"]));
                        commandParms[9] = new OracleParameter(":DXKFBZ", Convert.ToString(dr["DXKFBZ"]));
                        commandParms[10] = new OracleParameter(":SFZDPF", Convert.ToString(dr["SFZDPF"]));
                        commandParms[11] = new OracleParameter(":PXID00", Convert.ToInt32(dr["PXID00"]));
                        commandParms[12] = new OracleParameter(":YYBH00", hospitalNum);
                        commandParms[13] = new OracleParameter(":ZKXMBH", Convert.ToString(dr["ZKXMBH"]));
                        OracleDataAccess.ExecuteNoneQuery(sPlus, commandParms);
                    }
                    OracleDataAccess.Commit();
                }
                catch (Exception e)
                {
                    OracleDataAccess.Rollback();
                    SystemUtil.LogError(e, "");
                    throw e;
                }
            }
        }
        /// <summary>
        /// 取总评估信息
        /// </summary>
        /// <returns></returns>
        public decimal GetTotalScore()
        {
            string sql = "";
            DataSet ds = null;
            decimal dScore = 0;


            try
            {
                // Adds up the full scores of this hospital's active top-level items only, meaning
                // codes of length 2, so sub-item scores are not counted twice.
                sql = "select sum(XMZF00) XMZF00 from ZS_BLPGXM a where YYBH00='" + hospitalNum + "' and  SFYX00='1' and length(XMBH00)=2";
                ds = OracleDataAccess.ExecuteDataSet(sql);

                // An aggregate with no matching rows still returns one row whose sum is null, so
                // the DBNull check is what makes the result 0 instead of an exception.
                if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["XMZF00"] != DBNull.Value)
                {
                    dScore = Convert.ToDecimal(ds.Tables[0].Rows[0]["XMZF00"]);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }

            return dScore;
        }

        /// <summary>
        /// 取患者病案评估信息列表
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public List<MedicalRecordEvaluateEntity> GetMedicalRecordEvaluateList(int inHospitalId, int deptId)
        {
            StringBuilder sb = new StringBuilder();
            DataSet ds = null;
            List<MedicalRecordEvaluateEntity> medicalRecordEvaluateList = new List<MedicalRecordEvaluateEntity>();


            try
            {
                // Inner-joins the patient's sheet rows for one department with this hospital's
                // item definitions, so sheet rows whose code has no definition here are dropped.
                // Both ids are integers appended straight into the SQL text.
                sb.Append("select ZYID00,a.XMBH00,b.XMMC00,b.KFXM00,b.XMZF00,b.KFBZ00,a.KF0000,DF0000,b.JBYQ00 from ZS_BLPG00 a,ZS_BLPGXM b where a.XMBH00=b.XMBH00 and b.YYBH00='" + hospitalNum + "' and a.ZYID00=").Append(inHospitalId).Append(" and a.BMBH00=").Append(deptId).Append(" order by a.XMBH00");
                ds = OracleDataAccess.ExecuteDataSet(sb.ToString());
                MedicalRecordEvaluateEntity evaluate;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    evaluate = new MedicalRecordEvaluateEntity();
                    evaluate.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    evaluate.Code = Convert.ToString(dr["XMBH00"]).Trim();
                    evaluate.ItemName = Convert.ToString(dr["XMMC00"]).Trim();
                    evaluate.Request = Convert.ToString(dr["JBYQ00"]).Trim();
                    evaluate.EvaluateItem = Convert.ToString(dr["KFXM00"]).Trim();
                    // XMZF00, KF0000 and DF0000 are converted without DBNull checks, so a null
                    // score in any returned row makes the method throw after logging.
                    evaluate.ItemScore = Convert.ToDecimal(dr["XMZF00"]);
                    evaluate.MinusStandard = Convert.ToString(dr["KFBZ00"]).Trim();
                    evaluate.MinusScore = Convert.ToDecimal(dr["KF0000"]);
                    evaluate.TotalScore = Convert.ToDecimal(dr["DF0000"]);
                    medicalRecordEvaluateList.Add(evaluate);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }

            return medicalRecordEvaluateList;
        }

        /// <summary>
        /// 取患者病案评估项信息列表
        /// </summary>
        /// <param name="inHospitalId">患者唯一标识</param>
        /// <param name="sfyx">是否有效:0-无效,1-有效</param>
        /// <param name="level">级别:1,2,3,当为项目名称时级别可为0</param>
        /// <param name="xmmc00">项目名称</param>
        /// <returns></returns>
        public List<MedicalRecordEvaluateEntity> GetMedicalRecordEvaluateList(int inHospitalId, int sfyx, int level, int deptId, string xmmc00)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = null;
            List<MedicalRecordEvaluateEntity> medicalRecordEvaluateList = new List<MedicalRecordEvaluateEntity>();


            try
            {
                // Adds KFNR00 and the QC flag SFZDJC, reached through a left join, to the first
                // overload's columns, and filters on the given validity flag as well as patient
                // and department.
                sb.Append("select ZYID00,a.XMBH00,b.XMMC00,b.KFXM00,b.XMZF00,b.KFBZ00,a.KFNR00,a.KF0000,DF0000,b.JBYQ00,c.SFZDJC from ZS_BLPG00 a inner join ZS_BLPGXM b on a.XMBH00=b.XMBH00 left join ZS_ZKXM00 c on b.ZKXMBH=c.XMBH00 where b.YYBH00='" + hospitalNum + "' and a.ZYID00=").Append(inHospitalId).Append(" and SFYX00=").Append(sfyx).Append(" and a.BMBH00=").Append(deptId);
                // The level filter works as in GetEvaluateItemListByLevel: 1, 2 and 3 mean code
                // lengths 2, 4 and 6, zero or below means no filter, and a level above 3 means a
                // length of 0.
                if (level > 0)
                {
                    int itemLength = 0;
                    switch (level)
                    {
                        case 1:
                            itemLength = 2;
                            break;
                        case 2:
                            itemLength = 4;
                            break;
                        case 3:
                            itemLength = 6;
                            break;
                    }
                    sb.Append(" and length(a.XMBH00)=").Append(itemLength);
                }
                // A null, empty or "全部" name leaves the result unfiltered by item.
                if (!string.IsNullOrEmpty(xmmc00) && xmmc00 != "全部") {
                    // Keeps the rows whose item name equals the given name, plus every row whose
                    // code starts with the code of the item bearing that name, so all descendants
                    // are included. For the name of item "01", codes 01, 0101 and 010203 all
                    // match. The name is escaped in both places.
                    sb.Append(" and (b.XMMC00='").Append(EscapeSqlText(xmmc00)).Append("' or a.xmbh00 like (select xmbh00 from ZS_BLPGXM where YYBH00=b.YYBH00 and XMMC00='").Append(EscapeSqlText(xmmc00)).Append("')||'%')");
                }
                // The order is SORTID, then PXID00, then code. Because ArrayEvaluateList only
                // looks backwards for a parent, an item sorted ahead of its parent stays at the
                // top level.
                sb.Append(" order by b.SORTID, b.PXID00, b.XMBH00");
                dt = OracleDataAccess.ExecuteDataSet(sb.ToString()).Tables[0];

                MedicalRecordEvaluateEntity evaluate;
                foreach (DataRow dr in dt.Rows)
                {
                    evaluate = new MedicalRecordEvaluateEntity();
                    evaluate.InHospitalId = Convert.ToInt32(dr["ZYID00"]);
                    evaluate.Code = Convert.ToString(dr["XMBH00"]).Trim();
                    evaluate.ItemName = Convert.ToString(dr["XMMC00"]).Trim();
                    evaluate.Request = Convert.ToString(dr["JBYQ00"]).Trim();
                    evaluate.EvaluateItem = Convert.ToString(dr["KFXM00"]).Trim();
                    evaluate.ItemScore = Convert.ToDecimal(dr["XMZF00"]);
                    evaluate.MinusStandard = Convert.ToString(dr["KFBZ00"]).Trim();
                    evaluate.MinusContent = Convert.ToString(dr["KFNR00"]).Trim();
                    evaluate.MinusScore = Convert.ToDecimal(dr["KF0000"]);
                    evaluate.TotalScore = Convert.ToDecimal(dr["DF0000"]);
                    evaluate.AutoScore = Convert.ToString(dr["SFZDJC"]);
                    medicalRecordEvaluateList.Add(evaluate);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }

            return medicalRecordEvaluateList;
        }

        /// <summary>
        /// 病案评估列表层次转换,把相关业务放于其根目录的子层次
        /// </summary>
        /// <param name="evaluateList">病案评估列表</param>
        /// <returns></returns>
        public List<MedicalRecordEvaluateEntity> ArrayEvaluateList(List<MedicalRecordEvaluateEntity> evaluateList)
        {
            try
            {
                List<int> removeIndex = new List<int>();
                MedicalRecordEvaluateEntity item;
                MedicalRecordEvaluateEntity parentItem;
                // Same backward prefix grouping as ArrayEvaluateItemList. Each entry goes under
                // the nearest earlier entry whose Code is a prefix of its own, and the indices
                // collected in descending order are then removed without shifting each other.
                for (int i = evaluateList.Count - 1; i >= 0; i--)
                {
                    item = evaluateList[i];
                    for (int j = i - 1; j >= 0; j--)
                    {
                        parentItem = evaluateList[j];
                        if (item.Code.StartsWith(parentItem.Code))
                        {
                            removeIndex.Add(i);
                            if (parentItem.SubList == null)
                            {
                                parentItem.SubList = new List<MedicalRecordEvaluateEntity>();
                            }
                            parentItem.SubList.Add(item);
                            break;
                        }
                    }
                }
                for (int i = 0; i < removeIndex.Count; i++)
                {
                    evaluateList.RemoveAt(removeIndex[i]);
                }

                // The recursive reversal restores the order of the children, and the Reverse after
                // it restores the order of the roots. Net effect: same order as the input, but
                // nested.
                evaluateList = ReverseEvaluateList(evaluateList);
                evaluateList.Reverse();
                return evaluateList;
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 倒转病案评估列表
        /// </summary>
        /// <param name="itemList">病案评估列表</param>
        /// <returns></returns>
        private List<MedicalRecordEvaluateEntity> ReverseEvaluateList(List<MedicalRecordEvaluateEntity> itemList)
        {
            try
            {
                // Sublists are reversed depth-first and in place, and the list passed in is also
                // the list returned.
                foreach (MedicalRecordEvaluateEntity item in itemList)
                {
                    if (item.SubList != null && item.SubList.Count > 0)
                    {
                        ReverseEvaluateList(item.SubList);
                    }
                }
                itemList.Reverse();
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
            return itemList;
        }

        /// <summary>
        /// 取评估类别
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public string GetEvaluateLevel(int inHospitalId, int deptId)
        {
            string sql = "";
            string level = "甲";


            try
            {
                // deptId only chooses which grade is read: 0 means the overall grade PDDJ00, and
                // any other value means the department grade KSPDDJ. The query itself filters by
                // patient only.
                if (deptId == 0)
                    sql = "select PDDJ00 from ZS_BLXX01 where ZYID00=" + inHospitalId;
                else
                    sql = "select KSPDDJ from ZS_BLXX01 where ZYID00=" + inHospitalId;
                using (IDataReader dr = OracleDataAccess.ExecuteReader(sql))
                {
                    // When the patient has no ZS_BLXX01 row or no grade yet, the grade stays "甲".
                    if (dr.Read() && !dr.IsDBNull(0))
                    {
                        // GetString expects a character column; the value is returned as stored,
                        // without trimming.
                        level = dr.GetString(0);
                    }
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }

            return level;
        }

        /// <summary>
        /// 以默认病案评估项目初始化患者病案评估
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void InitMedicalRecordEvaluate(int inHospitalId, int deptId)
        {
            string sql = "";
            DbParameter[] commandParms = null;

            try
            {
                // Only this department's sheet is cleared before its rows are inserted again.
                DeleteMedicalRecordEvaluateByInhospitalId(inHospitalId.ToString(), deptId);

                // Each sheet row starts with a deduction of 0 and a score equal to the item's full
                // score.
                sql = "insert into ZS_BLPG00(ZYID00,XMBH00,KF0000,DF0000,BMBH00) values(:InHospitalId,:ItemCode,:MinusScore,:TotalScore,:BMBH00)";
                // Only active items for this hospital are seeded, and their full scores come from
                // XMZF00. Each insert runs on its own, outside any transaction here.
                List<EvaluateItemEntity> evaluateItemList = GetEvaluateItemList();
                foreach (EvaluateItemEntity item in evaluateItemList)
                {
                    commandParms = new DbParameter[5];
                    commandParms[0] = new OracleParameter(":InHospitalId", inHospitalId);
                    commandParms[1] = new OracleParameter(":ItemCode", item.Code);
                    // Boxing to object keeps this call on the (name, value) constructor. A bare
                    // integer literal 0 would convert to the OracleType enum and select the type
                    // constructor instead.
                    commandParms[2] = new OracleParameter(":MinusScore", (object)0m);
                    commandParms[3] = new OracleParameter(":TotalScore", item.ItemScore);
                    // The department number is stored with each row, which is what lets the delete
                    // and the reads above work on one department's sheet.
                    commandParms[4] = new OracleParameter(":BMBH00", deptId);
                    OracleDataAccess.ExecuteNoneQuery(sql, commandParms);
                }
            }
            catch (Exception e)
            {
                SystemUtil.LogError(e, "");
                throw e;
            }
        }

        /// <summary>
        /// 重新初始化患者病案评估
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void ReInitMedicalRecordEvaluate(int inHospitalId, int deptId)
        {
            try
            {
                string sql = "";

                // Resets the score and grade that GetEvaluateLevel reads: the overall pair
                // PDFS00/PDDJ00 when deptId is 0, otherwise the department pair KSPDFS/KSPDDJ.
                // Both grades are set back to "甲", the same value GetEvaluateLevel falls back to.
                if (deptId == 0)
                    sql = "update ZS_BLXX01 set PDFS00=0,PDDJ00='甲' where ZYID00=" + inHospitalId.ToString();
                else
                    sql = "update ZS_BLXX01 set KSPDFS=0,KSPDDJ='甲' where ZYID00=" + inHospitalId.ToString();
                OracleDataAccess.ExecuteNoneQuery(sql);

                // The delete is keyed by patient and department; InitMedicalRecordEvaluate below
                // clears the same rows again before it re-inserts them.
                DeleteMedicalRecordEvaluateByInhospitalId(inHospitalId.ToString(), deptId);

                // Re-seeds the sheet from the current active items, so after a reset every item
                // shows its full score with no deduction.
                InitMedicalRecordEvaluate(inHospitalId, deptId);

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value">文本</param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example "a'b" becomes "a''b". A null value becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
