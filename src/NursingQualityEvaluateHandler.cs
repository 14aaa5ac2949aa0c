/*
 * Reads and edits a per-hospital catalogue of nursing-quality evaluation items in ZS_HLPGXM, keeps
 * each patient's scored copy of those items in ZS_HLPG00, and runs an automatic check of a
 * patient's nursing record that yields flaw entries and deductions. Items form a tree by code:
 * two-character codes at the top, then four- and six-character codes, each child code starting
 * with its parent's, and the Array... methods turn code-ordered flat lists into that tree. The
 * hospital number read in the constructor is concatenated into many queries and bound on inserts,
 * so one instance works on one hospital's catalogue. AutoEvaluate gathers admission, order,
 * vital-sign, surgery and document data, checks them against the QC codes linked to catalogue
 * rows, and can write deductions through UpdateMinusScore; UpdateEvaluateScore separately rolls
 * six-character deductions up into level scores and the patient total. Failures are logged through
 * SystemUtil.LogError and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Common.Handler;
using Medical.Entity.Resident;
using Medical.Entity.Common;

namespace Medical.Common
{
    /// <summary>
    /// Holds no state except hospitalNum; every database call goes through the static
    /// OracleDataAccess, and only InitEvaluateItemByOtherHospital opens a transaction around its
    /// writes.
    /// </summary>
    public class NursingQualityEvaluateHandler
    {
        /// <summary>
        /// Defaults to "0" when the ZS_YYBH00 system parameter is missing. The value is used as the
        /// YYBH00 filter text in queries and as the YYBH00 value bound on inserts and on code-based
        /// deletes.
        /// </summary>
        private string hospitalNum = "0";//医院编号

        public NursingQualityEvaluateHandler()
        {
            // Read once at construction, so a later change to SystemUtil.SystemParameters is not
            // seen by an existing instance; create a new handler to pick up another hospital
            // number.
            if (Medical.Common.Util.SystemUtil.SystemParameters.ContainsKey("ZS_YYBH00"))
            {
                hospitalNum = Medical.Common.Util.SystemUtil.SystemParameters["ZS_YYBH00"];
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null yields an empty string. Only the caller-supplied strings in
            // InitEvaluateItemByOtherHospital, GetEntity(string), GetNewItemNo and GetList pass
            // through it.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取质控项列表
        /// </summary>
        /// <returns></returns>
        public List<EvaluateItemEntity> GetQcItemList()
        {
            string selectSql = "";
            DataSet dataSet = null;
            List<EvaluateItemEntity> qcItemList = new List<EvaluateItemEntity>();

            try
            {
                // Drives from ZS_HLZKXM rows with SFZDJC='1' and left-joins this hospital's
                // ZS_HLPGXM rows through ZKXMBH, so a QC item linked to no catalogue row still
                // yields one row whose a.* columns are null, and a QC item linked to several rows
                // yields one row each. The scalar subquery fetches the top-level name: Oracle
                // treats a substr start of 0 as 1, so XMBH00 "0203" looks up code "02". Rows come
                // out in QC code order.
                selectSql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_HLPGXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00,a.XMZF00,a.KFBZ00,a.KF0000,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC  from ZS_HLZKXM b left join ZS_HLPGXM a on a.ZKXMBH=b.XMBH00 and a.YYBH00='" + hospitalNum + "' where b.SFZDJC='1' order by b.XMBH00";
                dataSet = OracleDataAccess.ExecuteDataSet(selectSql);

                EvaluateItemEntity qcItem;
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    qcItem = new EvaluateItemEntity();
                    // XMID00 is null for a QC item with no catalogue row; Id then keeps its
                    // default value.
                    if (dataRow["XMID00"] != DBNull.Value) qcItem.Id = Convert.ToInt32(dataRow["XMID00"]);
                    // Convert.ToString turns DBNull into an empty string, so Trim does not throw
                    // and an unlinked QC item gets Code "". AutoEvaluate1 tests Code != "" before
                    // it adds an entry to its deduction list, so such items can report flaws but
                    // never get a deduction entry.
                    qcItem.Code = Convert.ToString(dataRow["XMBH00"]).Trim();
                    qcItem.ItemName = Convert.ToString(dataRow["XMMC00"]).Trim();
                    qcItem.Request = Convert.ToString(dataRow["JBYQ00"]).Trim();
                    qcItem.EvaluateItem = Convert.ToString(dataRow["KFXM00"]).Trim();
                    // ItemScore is set only when XMZF00 has a value, and MinusStandard is keyed on
                    // XMZF00 as well: with no score it becomes a single space, otherwise KFBZ00 as
                    // untrimmed text.
                    if (dataRow["XMZF00"] != DBNull.Value) qcItem.ItemScore = Convert.ToDecimal(dataRow["XMZF00"]);
                    if (dataRow["XMZF00"] == DBNull.Value) qcItem.MinusStandard = " "; else qcItem.MinusStandard = Convert.ToString(dataRow["KFBZ00"]);
                    // A missing KF0000 counts as no deduction.
                    if (dataRow["KF0000"] == DBNull.Value)
                    {
                        qcItem.ItemMinus = 0;
                    }
                    else
                    {
                        qcItem.ItemMinus = Convert.ToDecimal(dataRow["KF0000"]);
                    }
                    // The QC code, name and type come from the driving ZS_HLZKXM row, so they are
                    // filled even when no catalogue row matched; GetEvaluateByCodeInList searches
                    // on QcItemCode.
                    qcItem.QcItemCode = Convert.ToString(dataRow["ZKXMBH"]);
                    qcItem.QcItemName = Convert.ToString(dataRow["ZKXMMC"]);
                    qcItem.ItemType = Convert.ToString(dataRow["ZKXMLX"]);
                    // Always "1" here, because the query keeps only SFZDJC='1' rows.
                    qcItem.AutoScore = Convert.ToString(dataRow["SFZDJC"]);
                    qcItemList.Add(qcItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return qcItemList;
        }

        /// <summary>
        /// 获取评估项列表
        /// </summary>
        /// <returns></returns>
        public List<EvaluateItemEntity> GetEvaluateItemList()
        {
            string selectSql = "";
            DataSet dataSet = null;
            List<EvaluateItemEntity> evaluateItemList = new List<EvaluateItemEntity>();

            try
            {
                // Starts from this hospital's active catalogue rows (SFYX00='1') and left-joins
                // their QC item, so unlinked rows get empty QC fields. Ordering by XMBH00 puts
                // every parent before its children, the order ArrayEvaluateItemList relies on;
                // InitNursingQuantityEvaluate seeds a patient from this list.
                selectSql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_HLPGXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00,a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC  from ZS_HLPGXM a left join ZS_HLZKXM b on a.ZKXMBH=b.XMBH00 where a.YYBH00='" + hospitalNum + "' and  a.SFYX00='1' order by a.XMBH00";
                dataSet = OracleDataAccess.ExecuteDataSet(selectSql);

                EvaluateItemEntity evaluateItem;
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    evaluateItem = new EvaluateItemEntity();
                    // Unlike GetQcItemList, XMID00 and XMZF00 are converted without a DBNull
                    // check; Convert on DBNull throws InvalidCastException, which is logged and
                    // rethrown, so every active row needs both values.
                    evaluateItem.Id = Convert.ToInt32(dataRow["XMID00"]);
                    evaluateItem.Code = Convert.ToString(dataRow["XMBH00"]).Trim();
                    evaluateItem.ItemName = Convert.ToString(dataRow["XMMC00"]).Trim();
                    evaluateItem.Request = Convert.ToString(dataRow["JBYQ00"]).Trim();
                    evaluateItem.EvaluateItem = Convert.ToString(dataRow["KFXM00"]).Trim();
                    evaluateItem.ItemScore = Convert.ToDecimal(dataRow["XMZF00"]);
                    evaluateItem.MinusStandard = Convert.ToString(dataRow["KFBZ00"]).Trim();
                    evaluateItem.QcItemCode = Convert.ToString(dataRow["ZKXMBH"]);
                    evaluateItem.QcItemName = Convert.ToString(dataRow["ZKXMMC"]);
                    evaluateItem.ItemType = Convert.ToString(dataRow["ZKXMLX"]);
                    evaluateItem.AutoScore = Convert.ToString(dataRow["SFZDJC"]);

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
        /// 获取所以的评估项列表
        /// </summary>
        /// <returns></returns>
        public List<EvaluateItemEntity> GetAllEvaluateItemList()
        {
            string selectSql = "";
            DataSet dataSet = null;
            List<EvaluateItemEntity> evaluateItemList = new List<EvaluateItemEntity>();

            try
            {
                // Same mapping as GetEvaluateItemList but without the SFYX00 condition, so
                // inactive catalogue rows are returned as well.
                selectSql = "select a.XMID00,a.XMBH00,(select XMMC00 from ZS_HLPGXM where XMBH00=substr(a.XMBH00,0,2) and YYBH00='" + hospitalNum + "') XMMC00,a.JBYQ00,a.KFXM00,a.XMZF00,a.KFBZ00,b.XMBH00 ZKXMBH,b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC  from ZS_HLPGXM a left join ZS_HLZKXM b on a.ZKXMBH=b.XMBH00  where a.YYBH00='" + hospitalNum + "' order by a.XMBH00";
                dataSet = OracleDataAccess.ExecuteDataSet(selectSql);

                EvaluateItemEntity evaluateItem;
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    evaluateItem = new EvaluateItemEntity();
                    evaluateItem.Id = Convert.ToInt32(dataRow["XMID00"]);
                    evaluateItem.Code = Convert.ToString(dataRow["XMBH00"]).Trim();
                    evaluateItem.ItemName = Convert.ToString(dataRow["XMMC00"]).Trim();
                    evaluateItem.Request = Convert.ToString(dataRow["JBYQ00"]).Trim();
                    evaluateItem.EvaluateItem = Convert.ToString(dataRow["KFXM00"]).Trim();
                    evaluateItem.ItemScore = Convert.ToDecimal(dataRow["XMZF00"]);
                    evaluateItem.MinusStandard = Convert.ToString(dataRow["KFBZ00"]).Trim();
                    evaluateItem.QcItemCode = Convert.ToString(dataRow["ZKXMBH"]);
                    evaluateItem.QcItemName = Convert.ToString(dataRow["ZKXMMC"]);
                    evaluateItem.ItemType = Convert.ToString(dataRow["ZKXMLX"]);
                    evaluateItem.AutoScore = Convert.ToString(dataRow["SFZDJC"]);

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
        /// 给评估项分类
        /// </summary>
        /// <param name="evaluateItemList"></param>
        /// <returns></returns>
        public List<EvaluateItemEntity> ArrayEvaluateItemList(List<EvaluateItemEntity> evaluateItemList)
        {
            try
            {
                // Turns a flat, code-ordered list into a tree in place: each entry is attached to
                // the SubList of the nearest earlier entry whose Code is a prefix of its own, and
                // attached entries are then removed from the top level. The argument list itself
                // is changed and also returned, and SubList is only appended to, so entities that
                // already carry children from an earlier call receive them a second time.
                List<int> delPosList = new List<int>();
                EvaluateItemEntity item, parentItem;
                //从后往前遍历
                for (int i = evaluateItemList.Count - 1; i >= 0; i--)
                {
                    // Worked example for codes [02, 0201, 020101, 0202]: i=3 "0202" passes over
                    // "020101" and "0201" and attaches to "02"; i=2 "020101" attaches to "0201";
                    // i=1 "0201" attaches to "02"; i=0 finds nothing. delPosList becomes [3, 2, 1]
                    // and the SubList of "02" is [0202, 0201] until the reversal below.
                    item = evaluateItemList[i];
                    for (int j = i - 1; j >= 0; j--)
                    {
                        parentItem = evaluateItemList[j];
                        // StartsWith is true for equal strings, so a duplicate code becomes the
                        // child of its earlier twin, and an empty Code is a prefix of every code,
                        // so it catches any later item with no nearer match. The break keeps only
                        // the nearest match.
                        if (item.Code.StartsWith(parentItem.Code))
                        {
                            delPosList.Add(i);

                            if (parentItem.SubList == null)
                            {
                                parentItem.SubList = new List<EvaluateItemEntity>();
                            }

                            parentItem.SubList.Add(item);
                            break;
                        }
                    }
                }//for i

                //从后往前删除
                for (int i = 0; i < delPosList.Count; i++)
                {
                    // delPosList was filled while i counted down, so indices are removed from
                    // highest to lowest and no removal shifts an index still waiting to be
                    // removed.
                    evaluateItemList.RemoveAt(delPosList[i]);
                }

                //反转列表，使编号较小的在最前列
                evaluateItemList = ReverseEvaluateItemList(evaluateItemList);
                // Children were appended back to front. ReverseEvaluateItemList flips every
                // SubList and also the top level, so this second Reverse restores the top level to
                // code order while each SubList stays ascending, e.g. [0202, 0201] becomes [0201,
                // 0202].
                evaluateItemList.Reverse();
                
                return evaluateItemList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Depth-first: reverses each non-empty SubList, recursing into deeper levels, then
        /// reverses the given list, all in place; the returned list is the same instance that was
        /// passed in.
        /// </summary>
        private List<EvaluateItemEntity> ReverseEvaluateItemList(List<EvaluateItemEntity> itemList)
        {
            try
            {
                foreach (EvaluateItemEntity item in itemList)
                {
                    if (item.SubList != null && item.SubList.Count > 0)
                    {
                        ReverseEvaluateItemList(item.SubList);
                    }
                }
                itemList.Reverse();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return itemList;
        }

        /// <summary>
        /// 入院时初始化护理质量评估表
        /// </summary>
        /// <returns></returns>
        public void InitNursingQuantityEvaluate(int inHospitalId)
        {
            string insertSql = "";
            DbParameter[] parameters = null;

            try
            {
                // Seeds the patient's ZS_HLPG00 rows, one per active catalogue row of this
                // hospital, with zero deduction and a score equal to the item's full score, so
                // UpdateMinusScore and UpdateEvaluateScore later find a row for each code. The
                // method itself does not look for rows already present for this patient.
                insertSql = "insert into ZS_HLPG00(ZYID00,XMBH00,KF0000,DF0000) values(:InHospitalId,:ItemCode,:MinusScore,:TotalScore)";

                // The active catalogue is read fresh on each call, so items added later reach only
                // patients seeded after that.
                List<EvaluateItemEntity> evaluateItemList = GetEvaluateItemList();

                foreach (EvaluateItemEntity evaluateItem in evaluateItemList)
                {
                    parameters = new DbParameter[4];
                    parameters[0] = new OracleParameter(":InHospitalId", inHospitalId);
                    parameters[1] = new OracleParameter(":ItemCode", evaluateItem.Code);
                    parameters[2] = new OracleParameter(":MinusScore", Convert.ToDecimal(0));
                    parameters[3] = new OracleParameter(":TotalScore", evaluateItem.ItemScore);

                    OracleDataAccess.ExecuteNoneQuery(insertSql, parameters);
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 初始化其他医院的楚项
        /// </summary>
        /// <returns></returns>
        public void InitEvaluateItemByOtherHospital(string otherHospitalNum)
        {
            DataSet dataSet = null;
            string selectSql, insertSql;
            DbParameter[] parameters = null;

            // Copies another hospital's active catalogue into this hospital: codes, names, scores,
            // flags, order and QC link are kept, YYBH00 is replaced with this hospital's number
            // and XMID00 comes from SQ_ZS_HLPGXM_XMID00. Rows this hospital already has are
            // neither checked nor removed. The read sits outside the try block, so a failing read
            // is not logged here and no transaction is opened.
            selectSql = "select * from ZS_HLPGXM where SFYX00='1' and YYBH00='" + EscapeSqlValue(otherHospitalNum) + "' order by XMBH00";
            insertSql = "insert into ZS_HLPGXM(XMID00,XMBH00,XMMC00,JBYQ00,KFXM00,XMZF00,KFBZ00,XTBZ00,SFYX00,KF0000,DXKFBZ,SFZDPF,PXID00,YYBH00,ZKXMBH) values(SQ_ZS_HLPGXM_XMID00.nextval,:XMBH00,:XMMC00,:JBYQ00,:KFXM00,:XMZF00,:KFBZ00,:XTBZ00,:SFYX00,:KF0000,:DXKFBZ,:SFZDPF,:PXID00,:YYBH00,:ZKXMBH)";

            dataSet = OracleDataAccess.ExecuteDataSet(selectSql);
            // An empty source catalogue leaves the method without any write.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // All inserts share one transaction: Commit runs only after every row went in,
                    // and any exception, including a DBNull in XMZF00, KF0000 or PXID00 that the
                    // Convert calls reject, rolls all of them back.
                    OracleDataAccess.BeginTransaction();
                    foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    {
                        parameters = new DbParameter[14];
                        parameters[0] = new OracleParameter(":XMBH00", Convert.ToString(dataRow["XMBH00"]));
                        parameters[1] = new OracleParameter(":XMMC00", Convert.ToString(dataRow["XMMC00"]));
                        parameters[2] = new OracleParameter(":JBYQ00", Convert.ToString(dataRow["JBYQ00"]));
                        parameters[3] = new OracleParameter(":KFXM00", Convert.ToString(dataRow["KFXM00"]));
                        parameters[4] = new OracleParameter(":XMZF00", Convert.ToDecimal(dataRow["XMZF00"]));
                        parameters[5] = new OracleParameter(":KFBZ00", Convert.ToString(dataRow["KFBZ00"]));
                        parameters[6] = new OracleParameter(":XTBZ00", Convert.ToString(dataRow["XTBZ00"]));
                        parameters[7] = new OracleParameter(":SFYX00", Convert.ToString(dataRow["SFYX00"]));
                        parameters[8] = new OracleParameter(":KF0000", Convert.ToDecimal(dataRow["KF0000"]));
                        parameters[9] = new OracleParameter(":DXKFBZ", Convert.ToString(dataRow["DXKFBZ"]));
                        parameters[10] = new OracleParameter(":SFZDPF", Convert.ToString(dataRow["SFZDPF"]));
                        parameters[11] = new OracleParameter(":PXID00", Convert.ToInt32(dataRow["PXID00"]));
                        // The copied row belongs to this instance's hospital, not to
                        // otherHospitalNum.
                        parameters[12] = new OracleParameter(":YYBH00", hospitalNum);
                        parameters[13] = new OracleParameter(":ZKXMBH", Convert.ToString(dataRow["ZKXMBH"]));
                        OracleDataAccess.ExecuteNoneQuery(insertSql, parameters);
                    }
                    OracleDataAccess.Commit();
                }
                catch (Exception ex)
                {
                    OracleDataAccess.Rollback();
                    SystemUtil.LogError(ex, "");
                    throw ex;
                }
            }
        }


        /// <summary>
        /// 获取文书总分
        /// </summary>
        /// <returns></returns>
        public decimal GetTotalScore()
        {
            string selectSql = "";
            DataSet dataSet = null;
            decimal totalScore = 0;

            try
            {
                // Sums the full scores of this hospital's active top-level rows (codes of length
                // 2) to give the document's maximum score. SUM over no rows returns one row
                // holding null, which the DBNull check turns into 0.
                selectSql = "select sum(XMZF00) XMZF00 from ZS_HLPGXM a where YYBH00='"+hospitalNum+"' and  SFYX00='1' and length(XMBH00)=2";
                dataSet = OracleDataAccess.ExecuteDataSet(selectSql);
                if (dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0]["XMZF00"] != DBNull.Value)
                {
                    totalScore = Convert.ToDecimal(dataSet.Tables[0].Rows[0]["XMZF00"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return totalScore;
        }

        /// <summary>
        /// 获取护理质量评估项列表
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        public List<NursingQualityEvaluateEntity> GetNursingEvaluateList(int inHospitalId)
        {
            StringBuilder selectSql = new StringBuilder();
            DataSet dataSet = null;
            List<NursingQualityEvaluateEntity> evaluateList = new List<NursingQualityEvaluateEntity>();

            try
            {
                // Joins the patient's ZS_HLPG00 rows to this hospital's catalogue by code and
                // keeps only rows with XTBZ00='0'; the int patient id is concatenated into the
                // statement. Rows come back in code order, which ArrayEvaluateList needs.
                selectSql.Append("select ZYID00,a.XMBH00,b.XMMC00,b.KFXM00,b.XMZF00,b.KFBZ00,a.KF0000,DF0000,b.JBYQ00  from ZS_HLPG00 a,ZS_HLPGXM b  where a.XMBH00=b.XMBH00 and b.YYBH00='" + hospitalNum +"' and a.ZYID00=" + inHospitalId).Append(" AND XTBZ00='0' order by a.XMBH00");
                dataSet = OracleDataAccess.ExecuteDataSet(selectSql.ToString());

                NursingQualityEvaluateEntity evaluate;
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    evaluate = new NursingQualityEvaluateEntity();
                    evaluate.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    evaluate.Code = Convert.ToString(dataRow["XMBH00"]).Trim();
                    evaluate.ItemName = Convert.ToString(dataRow["XMMC00"]).Trim();
                    evaluate.Request = Convert.ToString(dataRow["JBYQ00"]).Trim();
                    evaluate.EvaluateItem = Convert.ToString(dataRow["KFXM00"]).Trim();
                    evaluate.ItemScore = Convert.ToDecimal(dataRow["XMZF00"]);
                    evaluate.MinusStandard = Convert.ToString(dataRow["KFBZ00"]).Trim();
                    // XMZF00, KF0000 and DF0000 must be non-null on every joined row;
                    // Convert.ToDecimal rejects DBNull and the exception is logged and rethrown.
                    evaluate.MinusScore = Convert.ToDecimal(dataRow["KF0000"]);
                    evaluate.TotalScore = Convert.ToDecimal(dataRow["DF0000"]);
                    evaluateList.Add(evaluate);
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return evaluateList;
        }

        /// <summary>
        /// Variant with an SFYX00 condition, an optional level and the QC item's SFZDJC flag, taken
        /// through a left join so catalogue rows without a QC link still appear with an empty
        /// AutoScore. Unlike the overload above it has no XTBZ00 condition.
        /// </summary>
        public List<NursingQualityEvaluateEntity> GetNursingEvaluateList(int inHospitalId, int isValid, int level)
        {
            StringBuilder selectSql = new StringBuilder();
            DataSet dataSet = null;
            List<NursingQualityEvaluateEntity> evaluateList = new List<NursingQualityEvaluateEntity>();

            try
            {
                // inHospitalId and isValid are appended as bare numbers, without quotes.
                selectSql.Append("select ZYID00,a.XMBH00,b.XMMC00,b.KFXM00,b.XMZF00,b.KFBZ00,a.KF0000,DF0000,b.JBYQ00,c.SFZDJC from ZS_HLPG00 a inner join ZS_HLPGXM b on a.XMBH00=b.XMBH00  left join ZS_HLZKXM c on b.ZKXMBH=c.XMBH00  where b.YYBH00='" + hospitalNum + "' and a.ZYID00=").Append(inHospitalId).Append(" and SFYX00=").Append(isValid);
                // A level of 0 or below adds no length condition. Levels 1, 2 and 3 keep codes of
                // length 2, 4 and 6; any other positive level leaves length at 0, and
                // length(a.XMBH00)=0 matches no row.
                if (level > 0)
                {
                    int length = 0;
                    switch (level)
                    {
                        case 1:
                            length = 2;break;
                        case 2:
                            length = 4;break;
                        case 3:
                            length = 6;break;
                    }

                    selectSql.Append(" and length(a.XMBH00)=").Append(length);
                }
                selectSql.Append(" order by a.XMBH00");

                dataSet = OracleDataAccess.ExecuteDataSet(selectSql.ToString());

                NursingQualityEvaluateEntity evaluate;
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    evaluate = new NursingQualityEvaluateEntity();
                    evaluate.InHospitalId = Convert.ToInt32(dataRow["ZYID00"]);
                    evaluate.Code = Convert.ToString(dataRow["XMBH00"]).Trim();
                    evaluate.ItemName = Convert.ToString(dataRow["XMMC00"]).Trim();
                    evaluate.Request = Convert.ToString(dataRow["JBYQ00"]).Trim();
                    evaluate.EvaluateItem = Convert.ToString(dataRow["KFXM00"]).Trim();
                    evaluate.ItemScore = Convert.ToDecimal(dataRow["XMZF00"]);
                    evaluate.MinusStandard = Convert.ToString(dataRow["KFBZ00"]).Trim();
                    evaluate.MinusScore = Convert.ToDecimal(dataRow["KF0000"]);
                    evaluate.TotalScore = Convert.ToDecimal(dataRow["DF0000"]);
                    evaluate.AutoScore = Convert.ToString(dataRow["SFZDJC"]);
                    evaluateList.Add(evaluate);
                }

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return evaluateList;
        }

        /// <summary>
        /// 给评估项分类
        /// </summary>
        /// <param name="evaluateList"></param>
        /// <returns></returns>
        public List<NursingQualityEvaluateEntity> ArrayEvaluateList(List<NursingQualityEvaluateEntity> evaluateList)
        {
            // Same tree-building steps as ArrayEvaluateItemList, applied to patient score entries:
            // the nearest earlier code prefix becomes the parent, attached entries leave the top
            // level, and the reversals leave every level in ascending code order. The list and the
            // entities are changed in place.
            try
            {
                List<int> delPosList = new List<int>();
                NursingQualityEvaluateEntity item, parentItem;
                //从后往前遍历
                for (int i = evaluateList.Count - 1; i >= 0; i--)
                {
                    item = evaluateList[i];
                    for (int j = i - 1; j >= 0; j--)
                    {
                        parentItem = evaluateList[j];
                        if (item.Code.StartsWith(parentItem.Code))
                        {
                            delPosList.Add(i);

                            if (parentItem.SubList == null)
                            {
                                parentItem.SubList = new List<NursingQualityEvaluateEntity>();
                            }

                            parentItem.SubList.Add(item);
                            break;
                        }
                    }
                }//for i

                //从后往前删除
                for (int i = 0; i < delPosList.Count; i++)
                {
                    // Indices were recorded in descending order, so removing them in list order
                    // never shifts an index still pending.
                    evaluateList.RemoveAt(delPosList[i]);
                }

                //反转列表，使编号较小的在最前列
                evaluateList = ReverseEvaluateList(evaluateList);
                // ReverseEvaluateList flips every level once; this extra flip undoes it for the
                // top level only, which was never out of order.
                evaluateList.Reverse();

                return evaluateList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Recursive in-place reversal, children before the list itself; returns the same list
        /// instance.
        /// </summary>
        private List<NursingQualityEvaluateEntity> ReverseEvaluateList(List<NursingQualityEvaluateEntity> itemList)
        {
            try
            {
                foreach (NursingQualityEvaluateEntity item in itemList)
                {
                    if (item.SubList != null && item.SubList.Count > 0)
                    {
                        ReverseEvaluateList(item.SubList);
                    }
                }
                itemList.Reverse();
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return itemList;
        }

        /// <summary>
        /// 获取单个实体
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public NursingQualityEvaluateEntity GetEntity(int Id)
        {
            //增加质控类型的关联
            string selecSql = "select a.*,'['||(select XMMC00 from ZS_HLZKXM where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_HLPGXM a left join ZS_HLZKXM b on a.ZKXMBH=b.XMBH00 where a.XMID00=" + Id.ToString();

            // Looks the row up by XMID00 alone, with no YYBH00 condition. ZKXMMC is built as "[" +
            // name of the top-level QC item (code = first two characters of the QC code) + "]" +
            // the QC item's own name; Oracle's || treats null as empty, so an unlinked row yields
            // "[]", which GetEntityBySql clears.
            return GetEntityBySql(selecSql);
        }
        public NursingQualityEvaluateEntity GetEntity(string itemNo)
        {
            //增加质控类型的关联
            string selecSql = "select a.*,'['||(select XMMC00 from ZS_HLZKXM where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC from ZS_HLPGXM a left join ZS_HLZKXM b on a.ZKXMBH=b.XMBH00 where a.XMBH00='" + EscapeSqlValue(itemNo) + "' and a.YYBH00='" + hospitalNum + "'";
            // Looks the row up by code within this hospital; the code is escaped before it is
            // quoted into the statement.
            return GetEntityBySql(selecSql);
        }
        /// <summary>
        /// Maps only the first row of the result and returns null when there is none, so callers
        /// must test for null. XMID00, XMZF00, KF0000 and PXID00 must be non-null.
        /// </summary>
        private NursingQualityEvaluateEntity GetEntityBySql(string sql)
        {
            DataSet dataSet = null;
            NursingQualityEvaluateEntity evaluateItem = null;

            try
            {
                dataSet = OracleDataAccess.ExecuteDataSet(sql);
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = dataSet.Tables[0].Rows[0];
                    evaluateItem = new NursingQualityEvaluateEntity();
                    evaluateItem.Id = Convert.ToInt32(dataRow["XMID00"]);
                    evaluateItem.Code = Convert.ToString(dataRow["XMBH00"]);
                    evaluateItem.ItemName = Convert.ToString(dataRow["XMMC00"]);
                    // Replaces each literal four-character text \r\n stored in JBYQ00 with a real
                    // carriage return and line feed, so requirements saved with escaped breaks
                    // show on several lines.
                    evaluateItem.Request = Convert.ToString(dataRow["JBYQ00"]).Replace("\\r\\n", "\r\n");
                    evaluateItem.EvaluateItem = Convert.ToString(dataRow["KFXM00"]);
                    evaluateItem.ItemScore = Convert.ToDecimal(dataRow["XMZF00"]);
                    evaluateItem.MinusStandard = Convert.ToString(dataRow["KFBZ00"]);
                    evaluateItem.SystemFlag = Convert.ToString(dataRow["XTBZ00"]);
                    evaluateItem.IsValid = Convert.ToString(dataRow["SFYX00"]);
                    evaluateItem.MinusScore = Convert.ToDecimal(dataRow["KF0000"]);
                    evaluateItem.SingleMinusFlag = Convert.ToString(dataRow["DXKFBZ"]);
                    evaluateItem.OrderId = Convert.ToInt32(dataRow["PXID00"]);
                    evaluateItem.QcItemCode = Convert.ToString(dataRow["ZKXMBH"]);
                    evaluateItem.QcItemName = Convert.ToString(dataRow["ZKXMMC"]);
                    // "[]" is what the query's concatenation gives when no QC item is linked; it
                    // is cleared so the name reads as empty.
                    if (evaluateItem.QcItemName == "[]")
                    {
                        evaluateItem.QcItemName = "";
                    }
                    evaluateItem.ItemType = Convert.ToString(dataRow["ZKXMLX"]);
                    evaluateItem.AutoScore = Convert.ToString(dataRow["SFZDJC"]);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return evaluateItem;
        }

        /// <summary>
        /// 获取父项的新项目编号
        /// </summary>
        /// <param name="parentItemNo"></param>
        /// <returns></returns>
        public string GetNewItemNo(string parentItemNo)
        {
            // Derives the next child code under parentItemNo from the largest child code already
            // stored.
            string newItemNo = "";

            try
            {
                // Each underscore in LIKE matches exactly one character, so only codes exactly two
                // characters longer than the parent count, e.g. parent "02" matches "0207" but not
                // "02" or "020101". The statement has no YYBH00 condition, so codes of every
                // hospital count toward the maximum.
                string selectSql = "select max(XMBH00) XMBH00 from ZS_HLPGXM where XMBH00 like '" + EscapeSqlValue(parentItemNo) + "__'";
                DataTable dataTable = OracleDataAccess.ExecuteDataSet(selectSql).Tables[0];
                if (dataTable.Rows.Count > 0)
                {
                    // max() without GROUP BY always returns one row; with no matching code that
                    // row holds null, which Convert.ToString turns into "".
                    newItemNo = Convert.ToString(dataTable.Rows[0][0]);
                }

                // No existing child: the first one is numbered "01".
                if (newItemNo == "")
                {
                    newItemNo = "01";
                }
                else
                {
                    // Worked example: parent "02" with max "0207": the last two characters "07"
                    // parse to 7, 7 < 9 pads to "08", and the result is "0208". Max "0209" gives x
                    // = 9, which skips the padding and yields "10". Non-numeric trailing
                    // characters make ToInt32 throw, which is logged and rethrown.
                    newItemNo = newItemNo.Substring(newItemNo.Length - 2, 2);
                    int x = Convert.ToInt32(newItemNo);
                    if (x < 9)
                    {
                        newItemNo = "0" + Convert.ToString(x + 1);
                    }
                    else
                    {
                        newItemNo = Convert.ToString(x + 1);
                    }
                }

                // The parent prefix is put back, so with parent "" the pattern is '__' and the
                // result is a top-level code such as "01".
                newItemNo = parentItemNo + newItemNo; 
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return newItemNo;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="level"></param>
        /// <param name="fatherNumber"></param>
        /// <returns></returns>
        public List<NursingQualityEvaluateEntity> GetList(int level, string fatherNumber)
        {
            // Maps the tree level to a code length: 1 → 2, 2 → 4, 3 → 6; any other level leaves 0,
            // and length(a.xmbh00)=0 matches no row.
            int length = 0;

            switch (level)
            {
                case 1:
                    length = 2;
                    break;
                case 2:
                    length = 4;
                    break;
                case 3:
                    length = 6;
                    break;
            }

            // Same ZKXMMC construction as GetEntity, so an unlinked row reads "[]" and is cleared
            // in GetListBySql.
            string selectSql = "select a.*,'['||(select XMMC00 from ZS_HLZKXM where XMBH00=substr(b.XMBH00,0,2))||']'||b.XMMC00 ZKXMMC,b.XMLX00 ZKXMLX,b.SFZDJC  from ZS_HLPGXM a left join ZS_HLZKXM b on a.ZKXMBH=b.XMBH00  where length(a.xmbh00)=" + length;
            // The parent condition compares the first length-2 characters with fatherNumber, e.g.
            // level 2 and fatherNumber "03" keeps four-character codes starting with "03". An
            // empty fatherNumber lists the whole level.
            if (fatherNumber != "")
            {
                selectSql = selectSql + " and substr(a.XMBH00,0," + (length - 2).ToString() + ")='" + EscapeSqlValue(fatherNumber) + "'";
            }

            // Sorted by PXID00 first, so the display order stored on each row wins over code
            // order.
            selectSql = selectSql + " and a.YYBH00='" + hospitalNum + "' order by a.PXID00,a.XMBH00";
            return GetListBySql(selectSql);
        }

        /// <summary>
        /// Same column mapping as GetEntityBySql, one entity per row; an empty result gives an
        /// empty list.
        /// </summary>
        private List<NursingQualityEvaluateEntity> GetListBySql(string sql)
        {
            DataSet dataSet = null;
            List<NursingQualityEvaluateEntity> itemList = new List<NursingQualityEvaluateEntity>();
            NursingQualityEvaluateEntity evaluateItem = null;

            try
            {
                dataSet = OracleDataAccess.ExecuteDataSet(sql);
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    evaluateItem = new NursingQualityEvaluateEntity();
                    evaluateItem.Id = Convert.ToInt32(dataRow["XMID00"]);
                    evaluateItem.Code = Convert.ToString(dataRow["XMBH00"]);
                    evaluateItem.ItemName = Convert.ToString(dataRow["XMMC00"]);
                    evaluateItem.Request = Convert.ToString(dataRow["JBYQ00"]).Replace("\\r\\n", "\r\n");
                    evaluateItem.EvaluateItem = Convert.ToString(dataRow["KFXM00"]);
                    evaluateItem.ItemScore = Convert.ToDecimal(dataRow["XMZF00"]);
                    evaluateItem.MinusStandard = Convert.ToString(dataRow["KFBZ00"]);
                    evaluateItem.SystemFlag = Convert.ToString(dataRow["XTBZ00"]);
                    evaluateItem.IsValid = Convert.ToString(dataRow["SFYX00"]);
                    evaluateItem.MinusScore = Convert.ToDecimal(dataRow["KF0000"]);
                    evaluateItem.SingleMinusFlag = Convert.ToString(dataRow["DXKFBZ"]);
                    evaluateItem.OrderId = Convert.ToInt32(dataRow["PXID00"]);
                    evaluateItem.QcItemCode = Convert.ToString(dataRow["ZKXMBH"]);
                    evaluateItem.QcItemName = Convert.ToString(dataRow["ZKXMMC"]);
                    if (evaluateItem.QcItemName == "[]")
                    {
                        evaluateItem.QcItemName = "";
                    }
                    evaluateItem.ItemType = Convert.ToString(dataRow["ZKXMLX"]);
                    evaluateItem.AutoScore = Convert.ToString(dataRow["SFZDJC"]);
                    itemList.Add(evaluateItem);
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return itemList;
        }

        /// <summary>
        /// 更新扣分
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="itemCode"></param>
        /// <param name="minusScore"></param>
        public void UpdateMinusScore(int inHospitalId, string itemCode, decimal minusScore)
        {
            string updateSql = "";
            DbParameter[] parameters = null;

            try
            {
                // Overwrites, rather than adds to, the deduction KF0000 of the patient row matched
                // by ZYID00 and XMBH00, stamping PGRQ00 and PGSJ00 from the database clock
                // (sysdate) and PGCZY0 with the logged-in user's id. An update that matches no row
                // changes nothing. AutoEvaluate1 relies on the overwrite: its last write for a
                // code is the one that stays.
                updateSql = "update ZS_HLPG00 set KF0000=:MinusScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=:UserId where ZYID00=:InHospitalId and XMBH00=:ItemCode";
                parameters = new DbParameter[4];
                parameters[0] = new OracleParameter(":MinusScore", minusScore);
                parameters[1] = new OracleParameter(":InHospitalId", inHospitalId);
                parameters[2] = new OracleParameter(":ItemCode", itemCode);
                // SystemUtil.LoginUser is dereferenced here, so a user must be logged in before
                // any deduction is written.
                parameters[3] = new OracleParameter(":UserId", Convert.ToString(SystemUtil.LoginUser.UserId));
                OracleDataAccess.ExecuteNoneQuery(updateSql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 更新评估扣分
        /// </summary>
        /// <param name="inHospitalId"></param>
        public void UpdateEvaluateScore(int inHospitalId)
        {
            // Recomputes the score column DF0000 of the patient's four- and two-character rows
            // from the deductions of six-character rows only, then writes the patient total into
            // ZS_HLXX00. It reads through GetNursingEvaluateList, so only rows with XTBZ00='0'
            // take part.
            string updateSql = "";
            DbParameter[] parameters = null;
            decimal totalMinusScore = 0;

            try
            {
                // The list is read once; the updates below write DF0000, which the loop never
                // reads back, so later rows see no effect of earlier updates.
                List<NursingQualityEvaluateEntity> evaluateList = GetNursingEvaluateList(inHospitalId);

                //更新二级项
                foreach (NursingQualityEvaluateEntity evaluate in evaluateList)
                {
                    // Second-level row: sum the deductions of its six-character descendants.
                    // Deductions stored on four- or two-character rows themselves are never
                    // counted.
                    if (evaluate.Code.Length == 4)
                    {
                        totalMinusScore = 0;
                        foreach (NursingQualityEvaluateEntity eva in evaluateList)
                        {
                            if (eva.Code.Length == 6 && eva.Code.StartsWith(evaluate.Code))
                            {
                                totalMinusScore = totalMinusScore + eva.MinusScore;
                            }
                        }

                        updateSql = "update ZS_HLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=:UserId where ZYID00=:InHospitalId and XMBH00=:ItemCode";
                        parameters = new DbParameter[4];
                        // The score is ItemScore minus the summed deductions, floored at 0.
                        // Example: item "0201" worth 5 whose leaves deduct 2 and 1 scores 2; item
                        // "02" worth 10 whose leaves deduct 12 scores 0 rather than -2.
                        if (evaluate.ItemScore - totalMinusScore >= 0)
                        {
                            parameters[0] = new OracleParameter(":TotalScore", Convert.ToDecimal(evaluate.ItemScore - totalMinusScore));
                        }
                        else
                        {
                            parameters[0] = new OracleParameter(":TotalScore", Convert.ToDecimal(0));
                        }
                        parameters[1] = new OracleParameter(":UserId", Convert.ToString(SystemUtil.LoginUser.UserId));
                        parameters[2] = new OracleParameter(":InHospitalId", inHospitalId);
                        parameters[3] = new OracleParameter(":ItemCode", evaluate.Code);

                        OracleDataAccess.ExecuteNoneQuery(updateSql, parameters);
                    }

                    // Top-level rows sum the six-character descendants directly, not the computed
                    // second-level scores, so the floor at 0 applies to each level on its own.
                    if (evaluate.Code.Length == 2)
                    {
                        totalMinusScore = 0;
                        foreach (NursingQualityEvaluateEntity eva in evaluateList)
                        {
                            if (eva.Code.Length == 6 && eva.Code.StartsWith(evaluate.Code))
                            {
                                totalMinusScore = totalMinusScore + eva.MinusScore;
                            }
                        }

                        updateSql = "update ZS_HLPG00 set DF0000=:TotalScore,PGRQ00=(select  to_char(sysdate, 'YYYYMMDD' )  FROM  DUAL),PGSJ00=(select  to_char(sysdate, 'hh24:mi:ss' ) FROM DUAL),PGCZY0=:UserId where ZYID00=:InHospitalId and XMBH00=:ItemCode";
                        parameters = new DbParameter[4];
                        if (evaluate.ItemScore - totalMinusScore >= 0)
                        {
                            parameters[0] = new OracleParameter(":TotalScore", Convert.ToDecimal(evaluate.ItemScore - totalMinusScore));
                        }
                        else
                        {
                            parameters[0] = new OracleParameter(":TotalScore", Convert.ToDecimal(0));
                        }
                        parameters[1] = new OracleParameter(":UserId", Convert.ToString(SystemUtil.LoginUser.UserId));
                        parameters[2] = new OracleParameter(":InHospitalId", inHospitalId);
                        parameters[3] = new OracleParameter(":ItemCode", evaluate.Code);

                        OracleDataAccess.ExecuteNoneQuery(updateSql, parameters);
                    }
                }

                //更新一级项
                decimal totalScore = ComputeTotalScore(inHospitalId);
                // ComputeTotalScore sums DF0000 over all the patient's two-character rows,
                // including any the loop above skipped because of the XTBZ00 condition; the
                // decimal and the patient id are concatenated into the statement as text.
                updateSql = "update ZS_HLXX00 set PDFS00=" + totalScore + " where ZYID00=" + inHospitalId;
                OracleDataAccess.ExecuteNoneQuery(updateSql);

            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 计算自动评估总分
        /// </summary>
        /// <returns></returns>
        public decimal ComputeTotalScore(int inHospitalId)
        {
            // Sums DF0000 over the patient's rows whose code is exactly two characters (LIKE
            // '__'); there is no catalogue join, so hospital and active flags play no part. SUM
            // over no rows yields null, which becomes 0.
            StringBuilder selectSql = new StringBuilder();
            DataSet dataSet = null;
            decimal totalScore = 0;

            try
            {
                selectSql.Append("select SUM(DF0000) as DF0000 from ZS_HLPG00 where ZYID00=").Append(inHospitalId).Append(" and XMBH00 like '__'");
                dataSet = OracleDataAccess.ExecuteDataSet(selectSql.ToString());
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dataRow = dataSet.Tables[0].Rows[0];
                    if (dataRow["DF0000"] != DBNull.Value)
                    {
                        totalScore = Convert.ToDecimal(dataRow["DF0000"]);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return totalScore;
        }

        /// <summary>
        /// 自动评估
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="blnEvaluate">是否进行评分</param>
        /// <param name="blnFlaw">是否存在缺陷</param>
        /// <param name="blnCheckAll">是否检查所有项目</param>
        /// <returns></returns>
        public List<NursingRecordFlawEntity> AutoEvaluate(int inHospitalId, bool blnEvaluate, bool blnFlaw, bool blnCheckAll)
        {
            List<NursingRecordFlawEntity> flawList = null;

            // Wraps AutoEvaluate1 so the caller never receives null; a failure inside
            // AutoEvaluate1 is logged there and rethrown through this method.
            flawList = AutoEvaluate1(inHospitalId, blnEvaluate, blnFlaw, blnCheckAll);
            
            if (flawList == null)
            {
                flawList = new List<NursingRecordFlawEntity>();
            }

            return flawList;
        }

        /// <summary>
        /// 自动评估
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <param name="blnEvaluate"></param>
        /// <param name="blnFlaw"></param>
        /// <param name="blnCheckAll"></param>
        /// <returns></returns>
        private List<NursingRecordFlawEntity> AutoEvaluate1(int inHospitalId, bool blnEvaluate, bool blnFlaw, bool blnCheckAll)
        {
            #region 变量

            // Fresh handlers per call, used for the patient's basic data, record flows and
            // documents.
            InpatientHandler inpatientHandler = new InpatientHandler();
            MedicalRecordHandler recordHandler = new MedicalRecordHandler();
            MedicalRecordWritHandler writHandler = new MedicalRecordWritHandler();
            NursingRecordFlawHandler flawHandler = new NursingRecordFlawHandler();

            string selectSql = ""; //查询病患信息语句  入院时间、出院时间、离院方式、死亡时间、科室代码等
            string selectSql1 = ""; //查询医嘱信息
            string selectSql3 = ""; //查询患者体征记录
            string selectSql4 = ""; //查询患者手术信息

            string itemContent = "";
            string itemContent1 = "";
            string itemContent2 = "";
            string itemContent3 = "";
            string itemContent4 = "";
            string itemContent5 = "";
            string itemContent6 = "";

            DataSet queryDataSet = new DataSet();
            DataRow[] dataRows;

            string writMsg1 = "（未创建）";
            string transferDate = ""; //转入日期

            // Replaced by SystemUtil.Now once the patient is loaded; from then on it is the single
            // "now" of the evaluation: the cap on outDate, the check of unexecuted long-term
            // orders and the start of the surgery walk.
            DateTime evaluateDate = DateTime.Now; //执行检查的时间点
            DateTime inDate, outDate; //入院时间、出院时间
            DateTime checkDate, startDate, endDate;
            // DateTime.MaxValue marks "not found" for these times; GetFlawTip and
            // CheckIfFinishWrit test for it.
            DateTime dtWritCreate = DateTime.MaxValue;
            DateTime dtWritSubmit = DateTime.MaxValue;
            DateTime deathDateTime = DateTime.MaxValue; //患者死亡时间

            // Each counter counts flaws of one QC item; a deduction entry is that item's ItemScore
            // multiplied by the count.
            int countRow = 0; //缺项记录
            int countRow1 = 0; //缺项记录
            int countRow2 = 0; //缺项记录

            bool blnInHospital = false; //该患者是否住院中
            bool blnTransHospital = false; //该患者是否转入
            bool blnDeathHospital = false; //该患者是否已死亡
            // Scratch flags shared by every block: reset before each use, each means "this sign or
            // record was seen".
            bool bln1 = false, bln2 = false, bln3 = false;
            bool blnCheckWrit1 = false; //是否找到指定文书
            // Never set to true in this method, so every deadline check below compares a
            // document's submit time rather than its creation time.
            bool blnSaveToSubmit = false;

            InpatientEntity inpatient;
            List<IllnessStateEntity> illnessStateList;
            List<MedicalRecordWritEntity> writList;
            List<EvaluateItemEntity> qcItemList;
            List<NursingRecordFlawEntity> flawList = new List<NursingRecordFlawEntity>();
            List<EvaluateItemEntity> evaluateScoreList = new List<EvaluateItemEntity>();
            List<MedicalRecordFlowEntity> flowList = null;
            MedicalRecordWritEntity writEntity1 = null;
            // These three variables are reused: they first hold the items for QC codes 0201–0203
            // and are reassigned in later blocks for 0204, 0301/0302, 0303/0304, 0305, 0306,
            // 0401/0402 and 0501. A null means that QC code is not configured; most blocks then
            // skip their checks, while a null 0401 item is passed to CheckIfFinishWrit, which
            // returns null for it.
            EvaluateItemEntity evaluateItem2102 = null;
            EvaluateItemEntity evaluateItem2103 = null;
            EvaluateItemEntity evaluateItem2104 = null;
            NursingRecordFlawEntity flawEntity;
            EvaluateItemEntity newItem;

            #endregion

            try
            {
                // The patient id is an int concatenated into all four statements.
                selectSql = "select GMYW00,BLZD00,XX0000,LRRQ00,LRSJ00,SWRQ00,SWSJ00,LYFS00,CYRQ00,CYSJ00,ZKKB00,ZKKBMC from BA_BRZYXX where LSH000=" + inHospitalId;
                // Orders with YZZT00 '4' are left out; GetIllnessStateList reads orders with the
                // same condition.
                selectSql1 = "select ZLXMJC,CLBZ00,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00,ZXRQSC,ZXSJSC from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00";
                // Every vital-sign and nursing-record row of the stay, joined to its category for
                // HLDLB0 and TZLBMC. The checks below separate rows by HLDLB0: '0' rows are
                // searched by the temperature-chart and weekly checks, '1' rows by the
                // general-record checks and '2' rows by the critical-record checks.
                selectSql3 = "select a.ZYID00,a.TZLBID,b.HLDLB0,a.JLRQ00,a.JLSJ00,a.LRR000,a.LRRQ00,a.LRSJ00,a.TZNR00,b.TZLBMC from BQ_BRTZXX a inner join BQ_TZLB00 b on a.TZLBID=b.TZLBID where ZYID00=" + inHospitalId;//体温单记录
                // Surgeries ordered by start date SSQSRQ, which the 0401 block walks from the
                // latest back.
                selectSql4 = "select SSMC00,ssdjmc,jzbz00,ssqsrq,ssqssj from vw_ss_yw0000_dzbl where mzzybz='1' and (BASYXS is null or BASYXS ='1') and sszt00<>'3' and ssmc00 is not null and zyghid=" + inHospitalId + " order by ssqsrq";//手术信息表

                #region 患者住院信息、文书信息、流转信息

                inpatient = inpatientHandler.GetInpatientBasicInfo(inHospitalId);
                evaluateDate = SystemUtil.Now;
                inDate = CommonHandler.GetDateTime(inpatient.InDate, inpatient.InTime);
                outDate = CommonHandler.GetDateTime(inpatient.OutDate, inpatient.OutTime);
                // A discharge time later than now is capped to now and the patient is treated as
                // in hospital; discharge-day checks are then skipped.
                if (DateTime.Compare(outDate, evaluateDate) > 0)
                {
                    outDate = evaluateDate;
                    blnInHospital = true;
                }

                // Illness periods are split over the span from admission to the capped discharge
                // time.
                illnessStateList = GetIllnessStateList(inHospitalId, inDate, outDate);
                writList = writHandler.GetMedicalRecordWritListByInpatientHaveXml(inHospitalId);
                qcItemList = GetQcItemList();
                flowList = recordHandler.GetMedicalRecordFlowList(inHospitalId);

                // The admission flow gets its in time from the admission record. InType "1" marks a
                // transfer-in and sets transferDate to the flow's own in date. An open OutType ("")
                // ends at the capped outDate.
                foreach (MedicalRecordFlowEntity flowEntity in flowList)
                {
                    if (flowEntity.InType == "0")
                    {
                        flowEntity.InDate = inpatient.InDate;
                        flowEntity.InTime = inpatient.InTime;
                        // The flag is overwritten on every flow with InType "0" or "1", so the
                        // last such flow in list order decides whether the patient counts as
                        // transferred in, and transferDate keeps the in date of the last transfer
                        // flow.
                        blnTransHospital = false;
                    }
                    else if (flowEntity.InType == "1")
                    {
                        transferDate = flowEntity.InDate;
                        blnTransHospital = true;
                    }
                    if (flowEntity.OutType == "0")
                    {
                        flowEntity.OutDate = inpatient.OutDate;
                        flowEntity.OutTime = inpatient.OutTime;
                    }
                    if (flowEntity.OutType == "")
                    {
                        flowEntity.OutDate = outDate.ToString("yyyyMMdd");
                        flowEntity.OutTime = outDate.ToString("HH:mm:ss");
                    }
                }

                #endregion

                #region 患者住院信息、医嘱信息、体征记录、手术信息

                // Each query fills its own named table of queryDataSet, read back by name below.
                OracleDataAccess.ExecuteDataSet(selectSql, queryDataSet, "firstpage");//第一页查询，患者住院基本信息
                OracleDataAccess.ExecuteDataSet(selectSql1, queryDataSet, "advice");//查询医嘱
                OracleDataAccess.ExecuteDataSet(selectSql3, queryDataSet, "signs");//患者体征记录
                OracleDataAccess.ExecuteDataSet(selectSql4, queryDataSet, "opera");//查询患者手术信息

                DataTable dataTable0 = queryDataSet.Tables["firstpage"];
                DataTable dataTable1 = queryDataSet.Tables["advice"];
                DataTable dataTable3 = queryDataSet.Tables["signs"];
                DataTable dataTable4 = queryDataSet.Tables["opera"];

                //获取死亡时间
                if (dataTable0.Rows.Count > 0 && Convert.ToString(dataTable0.Rows[0]["LYFS00"]) == "死亡")
                {
                    if (dataTable0.Rows[0]["CYRQ00"] != DBNull.Value && Convert.ToString(dataTable0.Rows[0]["CYRQ00"]).Trim() != "")
                    {
                        blnDeathHospital = true;
                        deathDateTime = CommonHandler.GetDateTime(Convert.ToString(dataTable0.Rows[0]["CYRQ00"]), Convert.ToString(dataTable0.Rows[0]["CYSJ00"]));
                    }
                }

                #endregion

                // Counters for the temperature-chart block: countRow for 0201, countRow1 for 0202,
                // countRow2 for 0203.
                countRow = 0;
                countRow1 = 0;
                countRow2 = 0;

                // GetEvaluateByCodeInList returns the first catalogue row linked to each QC code.
                // The whole temperature-chart block depends on 0201 being configured; 0202 and
                // 0203 only add checks inside it.
                evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0201");
                evaluateItem2103 = GetEvaluateByCodeInList(qcItemList, "0202");
                evaluateItem2104 = GetEvaluateByCodeInList(qcItemList, "0203");

                #region 体温单记录 0201/0202/0203
                if (evaluateItem2102 != null)
                {
                    // Non-transferred patients are checked on the admission day, transferred ones
                    // on transferDate; both compare JLRQ00 as yyyyMMdd text.
                    if (!blnTransHospital)
                    {
                        dataRows = dataTable3.Select("HLDLB0='0' and JLRQ00='" + inDate.ToString("yyyyMMdd") + "'");
                        if (dataRows.Length == 0)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "入院当天缺体温单");
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                        else
                        {
                            // 0202 needs temperature, respiration and pulse rows with non-empty
                            // TZNR00 on that day; any of the three missing gives a single flaw,
                            // not one per sign.
                            if (evaluateItem2103 != null)
                            {
                                bln1 = false; bln2 = false; bln3 = false;
                                foreach (DataRow dataRow in dataRows)
                                {
                                    if (dataRow["TZLBMC"].ToString().Trim() == "体温" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln1 = true;
                                    }
                                    if (dataRow["TZLBMC"].ToString().Trim() == "呼吸" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln2 = true;
                                    }
                                    if (dataRow["TZLBMC"].ToString().Trim() == "脉搏" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln3 = true;
                                    }
                                }

                                if (bln1 == false || bln2 == false || bln3 == false)
                                {
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2103, "入院当天体温、呼吸、脉搏记录有漏项");
                                    flawList.Add(flawEntity);
                                    countRow1++;
                                }
                            }

                            // 0203 checks blood pressure, height and weight separately, one flaw
                            // each, all counted in countRow2. Example: height and weight missing
                            // give two flaws and a deduction of twice the 0203 score.
                            if (evaluateItem2104 != null)
                            {
                                bln1 = false; bln2 = false; bln3 = false;
                                foreach (DataRow dataRow in dataRows)
                                {
                                    if (dataRow["TZLBMC"].ToString() == "血压" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln1 = true;
                                    }
                                    if (dataRow["TZLBMC"].ToString() == "身高" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln2 = true;
                                    }
                                    if (dataRow["TZLBMC"].ToString() == "体重" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln3 = true;
                                    }
                                }

                                if (bln1 == false)
                                {
                                    countRow2++;
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2104, "入院当天缺血压记录");
                                    flawList.Add(flawEntity);
                                }
                                if (bln2 == false)
                                {
                                    countRow2++;
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2104, "入院当天缺身高测量记录");
                                    flawList.Add(flawEntity);
                                }
                                if (bln3 == false)
                                {
                                    countRow2++;
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2104, "入院当天缺体重测量记录");
                                    flawList.Add(flawEntity);
                                }

                                // 0203's deduction is recorded right here, so 0203 is only ever
                                // scored for non-transferred admissions whose admission-day chart
                                // exists.
                                if (evaluateItem2104.Code != "" && countRow2 > 0)
                                {
                                    newItem = evaluateItem2104.Clone();
                                    newItem.ItemScore = evaluateItem2104.ItemScore * countRow2;
                                    evaluateScoreList.Add(newItem);
                                }
                            }
                        }
                    }
                    else//转入
                    {
                        // For a transfer-in, transferDate is the flow's in date taken in the flow
                        // loop. Blood pressure, height and weight are not checked for transfers.
                        dataRows = dataTable3.Select("HLDLB0='0' and JLRQ00='" + transferDate + "'");
                        if (dataRows.Length == 0)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "转入当天缺体温单");
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                        else if (evaluateItem2103 != null)
                        {
                            bln1 = false; bln2 = false; bln3 = false;
                            foreach (DataRow dataRow in dataRows)
                            {
                                if (dataRow["TZLBMC"].ToString().Trim() == "体温" && dataRow["TZNR00"].ToString() != "")
                                {
                                    bln1 = true;
                                }
                                if (dataRow["TZLBMC"].ToString().Trim() == "呼吸" && dataRow["TZNR00"].ToString() != "")
                                {
                                    bln2 = true;
                                }
                                if (dataRow["TZLBMC"].ToString().Trim() == "脉搏" && dataRow["TZNR00"].ToString() != "")
                                {
                                    bln3 = true;
                                }
                            }

                            if (bln1 == false || bln2 == false || bln3 == false)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2103, "转入当天体温、呼吸、脉搏记录有漏项");
                                flawList.Add(flawEntity);
                                countRow1++;
                            }
                        }
                    }

                    #region 手术当天应该有体温

                    // Every surgery's start day needs a temperature chart and, when 0202 is
                    // configured, all three basic signs; each surgery day counts separately.
                    if (dataTable4.Rows.Count > 0)
                    {
                        string strTime0;

                        foreach (DataRow operaRow in dataTable4.Rows)
                        {
                            strTime0 = operaRow["SSQSRQ"].ToString();
                            dataRows = dataTable3.Select("HLDLB0='0' and JLRQ00='" + strTime0 + "'");
                            // SSQSRQ must be at least eight characters in yyyyMMdd form; it is
                            // rebuilt as yyyy-MM-dd so Convert.ToDateTime can parse it for the
                            // message, while the table lookup above uses the raw text.
                            strTime0 = strTime0.Substring(0, 4) + "-" + strTime0.Substring(4, 2) + "-" + strTime0.Substring(6, 2);//转换格式，为了日期格式化
                            if (dataRows.Length == 0)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, Convert.ToDateTime(strTime0).ToString("yyyy年MM月dd日") + "手术当天缺体温单");
                                flawList.Add(flawEntity);
                                countRow++;
                            }
                            else if (evaluateItem2103 != null)
                            {
                                bln1 = false; bln2 = false; bln3 = false;
                                foreach (DataRow dataRow in dataRows)
                                {
                                    if (dataRow["TZLBMC"].ToString().Trim() == "体温" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln1 = true;
                                    }
                                    if (dataRow["TZLBMC"].ToString().Trim() == "呼吸" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln2 = true;
                                    }
                                    if (dataRow["TZLBMC"].ToString().Trim() == "脉搏" && dataRow["TZNR00"].ToString() != "")
                                    {
                                        bln3 = true;
                                    }
                                }

                                if (bln1 == false || bln2 == false || bln3 == false)
                                {
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2103, Convert.ToDateTime(strTime0).ToString("yyyy年MM月dd日") + "手术当天体温、呼吸、脉搏记录有漏项");
                                    flawList.Add(flawEntity);
                                    countRow1++;
                                }
                            }
                        }
                    }//if (dataTable4.Rows.Count > 0)

                    #endregion

                    #region 出院、死亡当天应该有体温

                    // Discharge-day checks run only when the stay has ended, in which case outDate
                    // is the real discharge time.
                    if (!blnInHospital)
                    {
                        dataRows = dataTable3.Select("HLDLB0='0' and JLRQ00='" + outDate.ToString("yyyyMMdd") + "'");
                        if (dataRows.Length == 0)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "出院缺体温单");
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                        else if (evaluateItem2103 != null)
                        {
                            bln1 = false; bln2 = false; bln3 = false;
                            foreach (DataRow dataRow in dataRows)
                            {
                                if (dataRow["TZLBMC"].ToString().Trim() == "体温" && dataRow["TZNR00"].ToString() != "")
                                {
                                    bln1 = true;
                                }
                                if (dataRow["TZLBMC"].ToString().Trim() == "呼吸" && dataRow["TZNR00"].ToString() != "")
                                {
                                    bln2 = true;
                                }
                                if (dataRow["TZLBMC"].ToString().Trim() == "脉搏" && dataRow["TZNR00"].ToString() != "")
                                {
                                    bln3 = true;
                                }
                            }

                            if (bln1 == false || bln2 == false || bln3 == false)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2103, "出院当天体温、呼吸、脉搏记录有漏项");
                                flawList.Add(flawEntity);
                                countRow1++;
                            }
                        }
                    }

                    if (blnDeathHospital == true)//患者死亡当天应该有体温
                    {
                        // Looks the death day up by inpatient.DeathDate as stored, compared with
                        // JLRQ00 as text.
                        dataRows = dataTable3.Select("HLDLB0='0' and JLRQ00='" + inpatient.DeathDate + "'");
                        if (dataRows.Length == 0)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "死亡缺体温单");
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                    }

                    #endregion

                    // 0201 deduction = score × count over admission or transfer, surgery,
                    // discharge and death days. Example: score 2 and missing charts on two surgery
                    // days give 4.
                    if (evaluateItem2102.Code != "" && countRow > 0)
                    {
                        newItem = evaluateItem2102.Clone();
                        newItem.ItemScore = evaluateItem2102.ItemScore * countRow;
                        evaluateScoreList.Add(newItem);
                    }
                    // 0202's deduction covers the same days; its null check is needed because 0202
                    // may be unconfigured while 0201 is present.
                    if (evaluateItem2103 != null && evaluateItem2103.Code != "" && countRow1 > 0)
                    {
                        newItem = evaluateItem2103.Clone();
                        newItem.ItemScore = evaluateItem2103.ItemScore * countRow1;
                        evaluateScoreList.Add(newItem);
                    }

                }//evaluateItem2102 != null
                #endregion

                #region 定期测血压、体重 0204
                // The weekly 0204 check reuses evaluateItem2102 and countRow; countRow restarts at
                // zero below, so earlier counts do not carry over.
                evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0204");
                if (evaluateItem2102 != null)
                {
                    // The weekly windows end at discharge for a finished stay, at deathDateTime
                    // when the stay is open but a death was recorded, and otherwise at now. A
                    // finished stay with a death takes the first branch.
                    if (!blnInHospital)
                    {
                        checkDate = outDate;
                    }
                    else if (blnDeathHospital)
                    {
                        checkDate = deathDateTime;
                    }
                    else
                    {
                        checkDate = evaluateDate;
                    }

                    countRow = 0;
                    // Windows start at midnight of the admission day and step by seven days; only
                    // windows whose end is on or before checkDate are checked. Example: admitted
                    // on day D, checkDate on D+15: windows D..D+7 and D+7..D+14 are checked;
                    // D+14..D+21 is not, because D+21 lies after checkDate. A stay shorter than
                    // seven days gets no window.
                    for (startDate = inDate.Date; startDate.AddDays(7) <= checkDate; startDate = startDate.AddDays(7))
                    {
                        bln1 = false;
                        bln2 = false;

                        // Both ends are inclusive, so a boundary day counts for two windows. This
                        // filter only excludes a null TZNR00; an empty string still counts as a
                        // record.
                        if (dataTable3.Select("HLDLB0='0' and TZLBMC='血压' and "
                               + " TZNR00 is not null and JLRQ00>='" + startDate.ToString("yyyyMMdd")
                               + "' and JLRQ00<='" + startDate.AddDays(7).ToString("yyyyMMdd")
                               + "'").Length > 0)
                        {
                            bln1 = true;
                        }
                        if (dataTable3.Select("HLDLB0='0' and TZLBMC='体重' and"
                            + " TZNR00 is not null and JLRQ00>='" + startDate.ToString("yyyyMMdd")
                            + "' and JLRQ00<='" + startDate.AddDays(7).ToString("yyyyMMdd")
                            + "'").Length > 0)
                        {
                            bln2 = true;
                        }
                        // Missing blood pressure and missing weight each add one flaw for the
                        // week.
                        if (bln1 == false)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, startDate.ToString("yyyy年MM月dd日") + "起7天内无血压记录");
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                        if (bln2 == false)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, startDate.ToString("yyyy年MM月dd日") + "起7天内无体重记录");
                            flawList.Add(flawEntity);
                            countRow++;
                        }

                        // countRow runs over all weeks, and UpdateMinusScore overwrites, so the
                        // entry written last carries the deduction of every week so far.
                        if (evaluateItem2102.Code != "" && countRow > 0)
                        {
                            newItem = evaluateItem2102.Clone();
                            newItem.ItemScore = evaluateItem2102.ItemScore * countRow;
                            evaluateScoreList.Add(newItem);
                        }
                    }
                }//evaluateItem2102 != null

                #endregion

                #region 0301/0302 住院患者应当于入院24小时内完成入院护理评估单
                // 0301 asks whether an admission-assessment document
                // (MedicalRecordItemCode.入院护理评估单) exists at all; 0302 whether it was finished
                // within 24 hours of admission.
                evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0301");
                evaluateItem2103 = GetEvaluateByCodeInList(qcItemList, "0302");
                if (evaluateItem2102 != null)
                {
                    blnCheckWrit1 = false;
                    // Takes the first document in writList whose ItemCode starts with that code;
                    // the break leaves it in writEntity1 for the timing check.
                    for (int index = 0; index < writList.Count; index++)
                    {
                        writEntity1 = writList[index];
                        if (writEntity1.ItemCode.StartsWith(MedicalRecordItemCode.入院护理评估单))
                        {
                            blnCheckWrit1 = true;
                            break;
                        }
                    }

                    // No such document: one 0301 flaw with the item's QC name plus writMsg1, and a
                    // deduction of one ItemScore, unmultiplied.
                    if (blnCheckWrit1 == false)
                    {
                        flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, evaluateItem2102.QcItemName + writMsg1);
                        flawList.Add(flawEntity);
                        if (evaluateItem2102.Code != "")
                        {
                            newItem = evaluateItem2102.Clone();
                            evaluateScoreList.Add(newItem);
                        }
                    }
                    else
                    {
                        // writEntity1 still holds the matching document from the search loop; the
                        // deadline is only checked when 0302 is configured.
                        if (evaluateItem2103 != null && writEntity1 != null && writEntity1.ItemCode.StartsWith(MedicalRecordItemCode.入院护理评估单))
                        {
                            dtWritCreate = CommonHandler.GetDateTime(writEntity1.CreateDate, writEntity1.CreateTime);
                            dtWritSubmit = CommonHandler.GetDateTime(writEntity1.SubmitDate, writEntity1.SubmitTime);
                            if (blnSaveToSubmit)
                            {
                                checkDate = dtWritCreate;
                            }
                            else
                            {
                                checkDate = dtWritSubmit;
                            }

                            // Flaw when the submit time lies after admission plus 24 hours.
                            // Example: admitted 08:00 on day D, submitted 09:00 on D+1, one hour
                            // past the limit, gives one 0302 flaw carrying the document's WritId.
                            if (DateTime.Compare(inDate.AddHours(24), checkDate) < 0)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2103, "入院护理评估单未在入院24小时内完成");
                                flawEntity.WritId = writEntity1.WritId;
                                flawList.Add(flawEntity);

                                if (evaluateItem2103.Code != "")
                                {
                                    newItem = evaluateItem2103.Clone();
                                    evaluateScoreList.Add(newItem);
                                }
                            }
                        }
                    }
                }//evaluateItem2102 != null

                #endregion

                #region 0303/0304 住院患者护理记录单应当于入院4小时内完成首次护理记录
                // Same pattern as 0301/0302 for the first document starting with
                // MedicalRecordItemCode.护理记录单首页: 0303 when it is missing, 0304 when it was
                // submitted later than four hours after admission.
                evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0303");
                evaluateItem2103 = GetEvaluateByCodeInList(qcItemList, "0304");
                if (evaluateItem2102 != null)
                {
                    blnCheckWrit1 = false;
                    for (int index = 0; index < writList.Count; index++)
                    {
                        writEntity1 = writList[index];
                        if (writEntity1.ItemCode.StartsWith(MedicalRecordItemCode.护理记录单首页))
                        {
                            blnCheckWrit1 = true;
                            break;
                        }
                    }

                    if (blnCheckWrit1 == false)
                    {
                        flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, evaluateItem2102.QcItemName + writMsg1);
                        flawList.Add(flawEntity);
                        if (evaluateItem2102.Code != "")
                        {
                            newItem = evaluateItem2102.Clone();
                            evaluateScoreList.Add(newItem);
                        }
                    }
                    else
                    {
                        if (evaluateItem2103 != null && writEntity1 != null && writEntity1.ItemCode.StartsWith(MedicalRecordItemCode.护理记录单首页))
                        {
                            dtWritCreate = CommonHandler.GetDateTime(writEntity1.CreateDate, writEntity1.CreateTime);
                            dtWritSubmit = CommonHandler.GetDateTime(writEntity1.SubmitDate, writEntity1.SubmitTime);
                            if (blnSaveToSubmit)
                            {
                                checkDate = dtWritCreate;
                            }
                            else
                            {
                                checkDate = dtWritSubmit;
                            }

                            // Example: admitted 08:00, submitted 12:30 the same day is past 12:00
                            // and gives a 0304 flaw.
                            if (DateTime.Compare(inDate.AddHours(4), checkDate) < 0)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2103, "护理记录单首页未在入院4小时内完成");
                                flawEntity.WritId = writEntity1.WritId;
                                flawList.Add(flawEntity);

                                if (evaluateItem2103.Code != "")
                                {
                                    newItem = evaluateItem2103.Clone();
                                    evaluateScoreList.Add(newItem);
                                }
                            }
                        }
                    }
                }//evaluateItem2102 != null

                #endregion

                #region 0305 护理记录单应连续书写，不得遗漏重要信息。
                // One check per illness period from GetIllnessStateList; each period without the
                // required kind of record costs one flaw.
                evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0305");
                if (evaluateItem2102 != null)
                {
                    countRow = 0;
                    for (int index = 0; index < illnessStateList.Count; index++)
                    {
                        // Ordinary periods (state "3") need at least one HLDLB0 '1' row with
                        // JLRQ00 between the period's start and end day, inclusive, compared as
                        // yyyyMMdd text.
                        if (illnessStateList[index].IllnessState == "3")//一般患者
                        {
                            if (dataTable3.Select("HLDLB0='1' and "
                                + " JLRQ00>='" + illnessStateList[index].DtStartDate.ToString("yyyyMMdd")
                                + "' and JLRQ00<='" + illnessStateList[index].DtEndDate.ToString("yyyyMMdd")
                                + "'").Length == 0)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "自" + illnessStateList[index].DtStartDate.ToString("yyyy年MM月dd日")
                                    + "到" + illnessStateList[index].DtEndDate.ToString("yyyy年MM月dd日") + "未填写一般患者护理记录");
                                flawList.Add(flawEntity);
                                countRow++;
                            }
                        }
                        else if (illnessStateList[index].IllnessState == "1" || illnessStateList[index].IllnessState == "2")//特殊患者
                        {
                            if (illnessStateList[index].IllnessState == "1")
                            {
                                itemContent = "病危";
                            }
                            else
                            {
                                itemContent = "病重";
                            }
                            // Periods of states "1" and "2" need at least one HLDLB0 '2' row in
                            // the period instead; itemContent only names the state in the message.
                            if (dataTable3.Select("HLDLB0='2' and"
                                + " JLRQ00>='" + illnessStateList[index].DtStartDate.ToString("yyyyMMdd")
                                + "' and JLRQ00<='" + illnessStateList[index].DtEndDate.ToString("yyyyMMdd")
                                + "'").Length == 0)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "自" + illnessStateList[index].DtStartDate.ToString("yyyy年MM月dd日")
                                    + "到" + illnessStateList[index].DtEndDate.ToString("yyyy年MM月dd日") + "在" + itemContent + "期间缺危重患者护理记录单");
                                flawList.Add(flawEntity);
                                countRow++;
                            }
                        }
                    }

                    if (evaluateItem2102.Code != "" && countRow > 0)
                    {
                        newItem = evaluateItem2102.Clone();
                        newItem.ItemScore = evaluateItem2102.ItemScore * countRow;
                        evaluateScoreList.Add(newItem);
                    }
                }//evaluateItem2102 != null

                #endregion

                #region 0306 出入院、手术、死亡等情况应有记录
                // 0306 looks for a record on the days of admission, each surgery, discharge and
                // death; each missing day adds one flaw.
                countRow = 0;
                evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0306");
                if (evaluateItem2102 != null)
                {
                    // Only non-transferred patients get the admission-day check, and the kind of
                    // record depends on the admission condition InCircs.
                    if (!blnTransHospital)
                    {
                        // InCircs "1" or "2" require an HLDLB0 '2' row on the admission day,
                        // anything else an HLDLB0 '1' row; itemContent picks the record name used
                        // in the message.
                        if (inpatient.InCircs == "1")
                        {
                            dataRows = dataTable3.Select("HLDLB0='2' and JLRQ00='" + inDate.ToString("yyyyMMdd") + "'");
                            itemContent = "【病危】";
                        }
                        else if (inpatient.InCircs == "2")
                        {
                            dataRows = dataTable3.Select("HLDLB0='2' and JLRQ00='" + inDate.ToString("yyyyMMdd") + "'");
                            itemContent = "【病重】";
                        }
                        else
                        {
                            dataRows = dataTable3.Select("HLDLB0='1' and JLRQ00='" + inDate.ToString("yyyyMMdd") + "'");
                            itemContent = "";
                        }
                        if (dataRows.Length == 0)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, (blnTransHospital ? "转入" : "入院") + "缺"
                                + (itemContent == "" ? "一般患者护理记录单" : "危重患者护理记录单"));
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                    }
                    //手术
                    if (dataTable4.Rows.Count > 0)
                    {
                        string strTime0;
                        foreach (DataRow operaRow in dataTable4.Rows)
                        {
                            strTime0 = operaRow["SSQSRQ"].ToString();
                            strTime0 = strTime0.Substring(0, 4) + "-" + strTime0.Substring(4, 2) + "-" + strTime0.Substring(6, 2);//转换格式，为了日期格式化
                            // Each surgery day needs an HLDLB0 '1' row, matched on the raw SSQSRQ
                            // text.
                            dataRows = dataTable3.Select("HLDLB0='1' and JLRQ00='" + operaRow["SSQSRQ"].ToString() + "'");
                            if (dataRows.Length == 0)
                            {
                                flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "【" + Convert.ToDateTime(strTime0).ToString("yyyy年MM月dd日") + "】手术当天缺一般患者护理记录单");
                                flawList.Add(flawEntity);
                                countRow++;
                            }
                        }
                    }

                    // The discharge day is checked only for a finished stay, the death day by
                    // inpatient.DeathDate whenever a death was recorded; both need an HLDLB0 '1'
                    // row.
                    if (!blnInHospital)
                    {
                        dataRows = dataTable3.Select("HLDLB0='1' and JLRQ00='" + outDate.ToString("yyyyMMdd") + "'");
                        if (dataRows.Length == 0)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "出院缺一般患者护理记录单");
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                    }
                    //假如死亡
                    if (blnDeathHospital == true)
                    {
                        dataRows = dataTable3.Select("HLDLB0='1' and JLRQ00='" + inpatient.DeathDate + "'");
                        if (dataRows.Length == 0)
                        {
                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "死亡缺一般患者护理记录单");
                            flawList.Add(flawEntity);
                            countRow++;
                        }
                    }
                    if (evaluateItem2102.Code != "" && countRow > 0)
                    {
                        newItem = evaluateItem2102.Clone();
                        newItem.ItemScore = evaluateItem2102.ItemScore * countRow;
                        evaluateScoreList.Add(newItem);
                    }
                }//evaluateItem2102 != null

                #endregion

                #region 手术清点 0401/0402
                // The 0401/0402 block runs only when the patient has surgeries. It slices time
                // into windows, one per checked surgery, each running from that surgery's start to
                // the start of the next checked surgery, or to now for the latest.
                if (dataTable4.Rows.Count > 0)
                {
                    countRow = 0;
                    countRow1 = 0;
                    evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0401");
                    evaluateItem2103 = GetEvaluateByCodeInList(qcItemList, "0402");
                    // startDate begins at the evaluation time, so the latest surgery's window ends
                    // there.
                    startDate = evaluateDate;
                    // Walks surgeries from latest to earliest, because the rows are ordered by
                    // start date and each window ends where the later one began.
                    for (int index = dataTable4.Rows.Count - 1; index >= 0; index--)
                    {
                        DataRow operaRow = dataTable4.Rows[index];
                        itemContent1 = Convert.ToString(operaRow["ssmc00"]);
                        itemContent2 = Convert.ToString(operaRow["ssdjmc"]);
                        itemContent3 = Convert.ToString(operaRow["jzbz00"]);
                        itemContent4 = Convert.ToString(operaRow["ssqsrq"]);
                        itemContent5 = Convert.ToString(operaRow["ssqssj"]);
                        //患者手术的开始时间，作为缺项日期
                        checkDate = CommonHandler.GetDateTime(itemContent4, itemContent5);
                        // A surgery is taken only if it started more than a day before the current
                        // window start; otherwise it is passed over and startDate stays. Example:
                        // surgeries at T1 and T2 with T2 later, now N: if T2 is before N minus one
                        // day, its window is [T2, N); then if T1 is before T2 minus one day, T1
                        // gets [T1, T2), otherwise T1 is not checked.
                        if (DateTime.Compare(startDate.AddDays(-1), checkDate) > 0)
                        {
                            endDate = startDate;
                            startDate = checkDate;

                            // CheckIfFinishWrit returns a flaw unless a surgical nursing record
                            // was both created and submitted within the window, and returns null
                            // when 0401 is not configured.
                            flawEntity = CheckIfFinishWrit(blnInHospital, blnSaveToSubmit, writList, MedicalRecordItemCode.手术护理记录
                                    , startDate, endDate, flowList, startDate.ToString("yyyy年MM月dd日") + "的手术（"
                                    + itemContent1 + "）缺手术清点记录"
                                    , inHospitalId, evaluateItem2102);
                            if (flawEntity != null)
                            {
                                countRow++;
                                flawList.Add(flawEntity);
                            }
                            else if (evaluateItem2103 != null)
                            {
                                // With a record in place, 0402 adds a flaw for every surgical
                                // nursing record whose submit time falls inside the window but
                                // more than 24 hours after the surgery start.
                                foreach (MedicalRecordWritEntity writEntity in writList)
                                {
                                    if (writEntity.ItemCode == MedicalRecordItemCode.手术护理记录)
                                    {
                                        dtWritCreate = CommonHandler.GetDateTime(writEntity.CreateDate, writEntity.CreateTime);
                                        dtWritSubmit = CommonHandler.GetDateTime(writEntity.SubmitDate, writEntity.SubmitTime);

                                        if (blnSaveToSubmit)
                                        {
                                            checkDate = dtWritCreate;
                                        }
                                        else
                                        {
                                            checkDate = dtWritSubmit;
                                        }
                                        // Example: surgery at 10:00 on day D, record submitted
                                        // 11:00 on D+1 and before the window end: one 0402 flaw
                                        // with that document's WritId.
                                        if (DateTime.Compare(startDate, checkDate) <= 0
                                            && DateTime.Compare(endDate, checkDate) > 0
                                            && DateTime.Compare(startDate.AddHours(24), checkDate) < 0)
                                        {
                                            countRow1++;

                                            flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2103, startDate.ToString("yyyy年MM月dd日") + "手术（"
                                                + itemContent1 + "）的" + evaluateItem2103.EvaluateItem);
                                            flawEntity.WritId = writEntity.WritId;
                                            flawList.Add(flawEntity);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // 0401 needs its own null check here, because this block runs whether or not
                    // 0401 is configured.
                    if (evaluateItem2102 != null && evaluateItem2102.Code != "" && countRow > 0)
                    {
                        newItem = evaluateItem2102.Clone();
                        newItem.ItemScore = evaluateItem2102.ItemScore * countRow;
                        evaluateScoreList.Add(newItem);
                    }
                    if (evaluateItem2103 != null && evaluateItem2103.Code != "" && countRow1 > 0)
                    {
                        newItem = evaluateItem2103.Clone();
                        newItem.ItemScore = evaluateItem2103.ItemScore * countRow1;
                        evaluateScoreList.Add(newItem);
                    }
                }//dataTable4.Rows.Count>0 手术记录

                #endregion

                #region 0501 遵医嘱执行治疗、用药、输液
                // 0501 checks order execution times; each late or missing execution adds one flaw.
                countRow = 0;
                evaluateItem2102 = GetEvaluateByCodeInList(qcItemList, "0501");
                if (evaluateItem2102 != null)
                {
                    // Temporary orders (CLBZ00=1) are checked only when an execution date ZXRQSC
                    // is recorded; an order without one is not reported.
                    dataRows = dataTable1.Select("CLBZ00=1");//临时医嘱
                    if (dataRows.Length > 0)
                    {
                        foreach (DataRow adviceRow in dataRows)
                        {
                            itemContent2 = adviceRow["QYRQ00"].ToString();
                            itemContent3 = adviceRow["QYSJ00"].ToString();
                            itemContent4 = "";

                            if (adviceRow["ZXRQSC"] != DBNull.Value)
                            {
                                itemContent4 = adviceRow["ZXRQSC"].ToString();
                            }
                            if (adviceRow["ZXSJSC"] != DBNull.Value)
                            {
                                itemContent5 = adviceRow["ZXSJSC"].ToString();
                            }
                            startDate = CommonHandler.GetDateTime(itemContent2, itemContent3);
                            if (itemContent4 != "")
                            {
                                checkDate = CommonHandler.GetDateTime(itemContent4, itemContent5);
                                // Execution more than 24 hours after the start time is a flaw.
                                // Example: started 08:00 on day D and executed 09:00 on D+1 gives
                                // one flaw.
                                if (DateTime.Compare(checkDate, startDate.AddDays(1)) > 0)
                                {
                                    countRow++;
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "临时医嘱启用日期" + startDate.ToString("yyyy年MM月dd日") + "未在24小时内执行");
                                    flawList.Add(flawEntity);
                                }
                            }
                        }
                    }//if临时医嘱

                    #region 长期医嘱执行情况检查

                    // Long-term orders (CLBZ00=0) are late when executed after their stop time.
                    dataRows = dataTable1.Select("CLBZ00=0");//长期医嘱
                    if (dataRows.Length > 0)
                    {
                        foreach (DataRow adviceRow in dataRows)
                        {
                            itemContent1 = adviceRow["QYRQ00"].ToString();
                            itemContent2 = adviceRow["QYSJ00"].ToString();
                            itemContent3 = adviceRow["TZRQ00"].ToString();
                            itemContent4 = adviceRow["TZSJ00"].ToString();
                            itemContent5 = "";

                            if (adviceRow["ZXRQSC"] != DBNull.Value)
                            {
                                itemContent5 = adviceRow["ZXRQSC"].ToString();
                            }
                            if (adviceRow["ZXSJSC"] != DBNull.Value)
                            {
                                itemContent6 = adviceRow["ZXSJSC"].ToString();
                            }
                            startDate = CommonHandler.GetDateTime(itemContent1, itemContent2);
                            endDate = CommonHandler.GetDateTime(itemContent3, itemContent4);
                            // Example: an order stopped at 18:00 and executed at 20:00 the same
                            // day gives one flaw.
                            if (itemContent5 != "")
                            {
                                checkDate = CommonHandler.GetDateTime(itemContent5, itemContent6);
                                if (DateTime.Compare(checkDate, endDate) > 0)
                                {
                                    countRow++;
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "未在" + startDate.ToString("yyyy年MM月dd日")
                                        + "至" + endDate.ToString("yyyy年MM月dd日") + "有效时间内执行长期医嘱");
                                    flawList.Add(flawEntity);
                                }
                            }
                            else
                            {
                                // With no execution recorded, the order counts as missed only once
                                // the evaluation time is past its stop time.
                                checkDate = evaluateDate;

                                if (DateTime.Compare(checkDate, endDate) > 0)
                                {
                                    countRow++;
                                    flawEntity = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem2102, "未在" + startDate.ToString("yyyy年MM月dd日")
                                        + "至" + endDate.ToString("yyyy年MM月dd日") + "有效时间内执行长期医嘱");
                                    flawList.Add(flawEntity);
                                }
                            }
                        }
                    }//长期医嘱

                    #endregion

                    if (evaluateItem2102.Code != "" && countRow > 0)
                    {
                        newItem = evaluateItem2102.Clone();
                        newItem.ItemScore = evaluateItem2102.ItemScore * countRow;
                        evaluateScoreList.Add(newItem);
                    }
                }//evaluateItem2102 != null

                #endregion

                //写入自动评估结果
                if (blnEvaluate)
                {
                    // Writes only when blnEvaluate is set. First every QC-linked code whose
                    // ItemType contains "1" or "2" is reset to a zero deduction, so items that
                    // found nothing this run lose earlier deductions; then each accumulated entry
                    // overwrites its code's deduction. Several entries for one code, as the weekly
                    // 0204 entries are, leave the last one in place.
                    EvaluateItemEntity evaluateItem;
                    foreach (EvaluateItemEntity entity in qcItemList)
                    {
                        evaluateItem = entity;
                        if (evaluateItem.ItemType.Contains("1") || evaluateItem.ItemType.Contains("2"))
                        {
                            UpdateMinusScore(inHospitalId, evaluateItem.Code, 0);
                        }
                    }

                    foreach (EvaluateItemEntity entity in evaluateScoreList)
                    {
                        evaluateItem = entity;
                        UpdateMinusScore(inHospitalId, evaluateItem.Code, evaluateItem.ItemScore);
                    }
                }

                return flawList;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 获取患者的病情告知列表
        /// </summary>
        /// <param name="inHospitalId"></param>
        /// <returns></returns>
        private List<IllnessStateEntity> GetIllnessStateList(int inHospitalId, DateTime inDate, DateTime outDate)
        {
            // Splits the stay into periods for the 0305 check: one per order whose name marks
            // state "1" or "2", plus ordinary periods (state "3") filling the gaps, sorted by
            // start time.
            List<IllnessStateEntity> illnessStateList = new List<IllnessStateEntity>();
            DataSet dataSetTemp;
            DateTime dtStartDate = DateTime.MaxValue;
            DateTime dtEndDate = DateTime.MaxValue;
            // Open-ended notice orders run until this moment.
            DateTime evaluateTime = SystemUtil.Now;
            string adviceName = "";
            string startDate, startTime, endDate, endTime;
            IllnessStateEntity entity1;

            // Same order query as AutoEvaluate1, ordered by start date; the gap search below walks
            // the notices in that order.
            string selectSql5 = "select ZXRQSC,ZXSJSC, ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00 from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00";
            dataSetTemp = OracleDataAccess.ExecuteDataSet(selectSql5);
            for (int index0 = 0; index0 < dataSetTemp.Tables[0].Rows.Count; index0++)
            {
                try
                {
                    DataRow dataRow0 = dataSetTemp.Tables[0].Rows[index0];
                    adviceName = Convert.ToString(dataRow0["ZLXMJC"]);
                    startDate = Convert.ToString(dataRow0["QYRQ00"]);
                    startTime = Convert.ToString(dataRow0["QYSJ00"]);
                    if (dataRow0["TZRQ00"] == DBNull.Value)
                        endDate = "";
                    else
                        endDate = Convert.ToString(dataRow0["TZRQ00"]);
                    if (dataRow0["TZSJ00"] == DBNull.Value)
                        endTime = "";
                    else
                        endTime = Convert.ToString(dataRow0["TZSJ00"]);

                    //首先我们获取患者的病重、病危时间
                    dtStartDate = CommonHandler.GetDateTime(startDate, startTime);
                    // An order without a stop date ends now.
                    if (endDate != "")
                    {
                        dtEndDate = CommonHandler.GetDateTime(endDate, endTime);
                    }
                    else
                    {
                        dtEndDate = evaluateTime;
                    }
                }
                catch (Exception ex0)
                {
                    // A row whose values cannot be converted is reported in a message box and
                    // skipped, and the loop carries on with the next row.
                    MessageBox.Show(ex0.Message);
                    continue;
                }

                // Only order names containing "病危通知" or "病重通知" become periods; all other orders
                // are read and dropped.
                if (adviceName.Contains("病危通知"))
                {
                    entity1 = new IllnessStateEntity();                   
                    entity1.IllnessState = "1";
                    entity1.DtStartDate = dtStartDate;
                    entity1.DtEndDate = dtEndDate;
                    illnessStateList.Add(entity1);
                }
                else if (adviceName.Contains("病重通知"))
                {
                    entity1 = new IllnessStateEntity();                   
                    entity1.IllnessState = "2";
                    entity1.DtStartDate = dtStartDate;
                    entity1.DtEndDate = dtEndDate;
                    illnessStateList.Add(entity1);
                }
            }

            // With no notice the whole stay, from admission to the capped discharge time, is one
            // ordinary period.
            if (illnessStateList.Count == 0)
            {
                entity1 = new IllnessStateEntity();
                entity1.IllnessState = "3";
                entity1.DtStartDate = inDate;
                entity1.DtEndDate = outDate;
                illnessStateList.Add(entity1);
            }
            else
            {
                // The array snapshot keeps the loop over the notices only, since ordinary periods
                // are appended to the list while it runs.
                IllnessStateEntity[] illnessStateArr = new IllnessStateEntity[illnessStateList.Count];
                illnessStateList.CopyTo(illnessStateArr);

                dtEndDate = outDate;
                dtStartDate = outDate;

                bool blnHave = false;
                // Walks notices from last to first, with dtEndDate as the end of the current gap,
                // starting at discharge.
                for (int index0 = illnessStateArr.Length - 1; index0 >= 0; index0--)
                {
                    // A notice ending before the gap end leaves an ordinary period from one day
                    // after its end to the gap end; the gap end then moves to one day before the
                    // notice start.
                    if (DateTime.Compare(illnessStateArr[index0].DtEndDate, dtEndDate) < 0)
                    {
                        blnHave = true;
                        entity1 = new IllnessStateEntity();
                        entity1.IllnessState = "3";
                        entity1.DtStartDate = illnessStateArr[index0].DtEndDate.AddDays(1);
                        entity1.DtEndDate = dtEndDate;
                        illnessStateList.Add(entity1);
                    }
                    // Example: stay from day 1 to day 10 with one notice from day 3 to day 5: day
                    // 5 is before day 10, so ordinary day 6–10 is added and the gap end becomes
                    // day 2; after the loop day 1 is before day 2, adding ordinary day 1–2.
                    dtEndDate = illnessStateArr[index0].DtStartDate.AddDays(-1);
                }
                // The days from admission up to the first notice are an ordinary period as well.
                if (DateTime.Compare(inDate, dtEndDate) < 0)
                {
                    blnHave = true;
                    entity1 = new IllnessStateEntity();
                    entity1.IllnessState = "3";
                    entity1.DtStartDate = inDate;
                    entity1.DtEndDate = dtEndDate;
                    illnessStateList.Add(entity1);
                }

                // Exchange sort by start time puts the ordinary periods between the notices; the
                // example above becomes day 1–2, day 3–5, day 6–10.
                if (blnHave)
                {
                    for (int index0 = 0; index0 < illnessStateList.Count - 1; index0++)
                    {
                        for (int index1 = index0 + 1; index1 < illnessStateList.Count; index1++)
                        {
                            if (DateTime.Compare(illnessStateList[index0].DtStartDate, illnessStateList[index1].DtStartDate) > 0)
                            {
                                entity1 = illnessStateList[index0];
                                illnessStateList[index0] = illnessStateList[index1];
                                illnessStateList[index1] = entity1;
                            }
                        }
                    }
                }
            }//if (illnessStateList.Count == 0)

            return illnessStateList;
        }

        /// <summary>
        /// Linear search returning the first item whose QcItemCode equals code, or null.
        /// GetQcItemList can return several rows per QC code, one per linked catalogue row; only
        /// the first is used, so only its Code receives deductions.
        /// </summary>
        private EvaluateItemEntity GetEvaluateByCodeInList(List<EvaluateItemEntity> eleList, string code)
        {
            EvaluateItemEntity itemEntity = null;

            foreach (EvaluateItemEntity evaluateItem in eleList)
            {
                if (evaluateItem.QcItemCode == code)
                {
                    itemEntity = evaluateItem;
                    break;
                }
            }

            return itemEntity;
        }

        /// <summary>
        /// Decides whether a document of the given kind covers the window [dtStart, dtEnd) and
        /// builds a flaw when it does not. A first pass looks at creation and submit times; if
        /// nothing was created in the window, a second pass reads the writing time shown inside
        /// each document's XML.
        /// </summary>
        private NursingRecordFlawEntity CheckIfFinishWrit(bool blnInHospital, bool blnSaveToSubmit, List<MedicalRecordWritEntity> writList, string writItemCode,
            DateTime dtStart, DateTime dtEnd, List<MedicalRecordFlowEntity> flowList, string flawContent, int inHospitalId, EvaluateItemEntity evaluateItem)
        {
            // A null item means the QC code is not configured, so no flaw is produced.
            if (evaluateItem == null) return null;

            #region 命令声明和变量
            bool blnFinish = false;
            bool blnHave = false;
            bool blnHaveSortDate = false;
            bool blnHaveWrit = false;
            MedicalRecordWritEntity writEntity1 = null;
            DateTime dtWritSort = DateTime.MaxValue, dtWritCreate = DateTime.MaxValue, dtWritEdit = DateTime.MaxValue;
            DateTime dtWritSubmit = DateTime.MaxValue;
            DateTime dtWritShow = DateTime.MaxValue;
            string writMsg1 = "（未创建）";
            string writMsg2 = "（已创建未提交）";
            string writMsg3 = "（未按时提交）";
            string writMsg4 = "（未按时创建）";
            NursingRecordFlawEntity flawReturn = null;
            string itemCodeTemp = "";
            #endregion

            // For a code of the form "A&&B", A is matched and B kept in itemCodeTemp; with a
            // non-empty itemCodeTemp the first pass accepts no exact match, so such codes are only
            // found by the XML pass.
            if (writItemCode.Contains("&&"))
            {
                itemCodeTemp = writItemCode.Substring(writItemCode.IndexOf("&&") + 2);
                writItemCode = writItemCode.Substring(0, writItemCode.IndexOf("&&"));
            }

            // For an open stay, a window ending more than five minutes after now is not judged yet
            // and yields null.
            if (blnInHospital && System.DateTime.Compare(System.DateTime.Now.AddMinutes(5), dtEnd) < 0)
            {
                return flawReturn;//结束时间太接近当前时间或大于当前时间，不需要检查
            }

            #region 检查上级指定的文书代

            for (int index = 0; index < writList.Count; index++)
            {
                writEntity1 = writList[index];
                blnHaveWrit = false;
                // The code MedicalRecordItemCode.护理文书 matches documents by prefix; any other code
                // matches only exactly.
                if (writItemCode == MedicalRecordItemCode.护理文书 && writEntity1.ItemCode.StartsWith(writItemCode))
                {
                    blnHaveWrit = true;
                }
                else if (writItemCode != MedicalRecordItemCode.护理文书 && writEntity1.ItemCode == writItemCode)
                {
                    if (itemCodeTemp == "")
                    {
                        blnHaveWrit = true;
                    }
                }
                if (blnHaveWrit)
                {                  
                    dtWritCreate = CommonHandler.GetDateTime(writEntity1.CreateDate, writEntity1.CreateTime);
                    dtWritSubmit = CommonHandler.GetDateTime(writEntity1.SubmitDate, writEntity1.SubmitTime);
                    
                    // First pass: a creation time in [dtStart, dtEnd) means the document exists
                    // for the window; it is finished when blnSaveToSubmit is set or when its
                    // submit time also falls in the window. The break keeps only the first such
                    // document.
                    dtWritSort = dtWritCreate;
                    if (DateTime.Compare(dtWritSort, dtStart) >= 0
                        && DateTime.Compare(dtWritSort, dtEnd) < 0)
                    {
                        blnHave = true;
                        if (blnSaveToSubmit) { blnFinish = true; }
                        else
                        {
                            dtWritSort = dtWritSubmit;
                            if (DateTime.Compare(dtWritSort, dtStart) >= 0
                              && DateTime.Compare(dtWritSort, dtEnd) < 0)
                            {
                                blnFinish = true;
                            }
                        }
                        break;
                    }

                }
            }
            #endregion

            #region 上一级未检查到
            // The second pass runs only when nothing was created in the window.
            if (!blnHave)//上一级未检查到
            {
                // Finds the control whose Reserve2 attribute holds the sort-date text and takes
                // its first child's text as the shown writing time.
                string xpathExpression = "//NewCtrl[@Reserve2='排序日期']";

                CultureInfo cultureInfo = new CultureInfo("zh-CN", true);
                for (int index = 0; index < writList.Count; index++)
                {
                    writEntity1 = writList[index];
                    blnHaveWrit = false;
                    if (writItemCode == MedicalRecordItemCode.护理文书 && writEntity1.ItemCode.StartsWith(writItemCode))
                    {
                        blnHaveWrit = true;
                    }
                    else if (writItemCode != MedicalRecordItemCode.护理文书 && writEntity1.ItemCode == writItemCode)
                    {
                        blnHaveWrit = true;
                    }

                    if (blnHaveWrit)
                    {                       
                        XmlDocument xmlDoc = new XmlDocument();
                        // A null XmlResolver keeps Load from fetching external resources the text
                        // may reference. XMLNR0 must hold well-formed XML, otherwise Load throws
                        // and the exception leaves CheckIfFinishWrit.
                        xmlDoc.XmlResolver = null;
                        StringReader stringReader = new StringReader(writEntity1.XMLNR0);
                        xmlDoc.Load(stringReader);

                        XmlNode xmlNode0 = xmlDoc.SelectSingleNode(xpathExpression);
                        if (xmlNode0 != null && xmlNode0.InnerText != "")
                        {
                            string strTime0 = xmlNode0.ChildNodes[0].InnerText;
                            // The second format drops the minutes. If both parses fail,
                            // TryParseExact leaves dtWritShow at DateTime.MinValue, which falls
                            // before any real window start.
                            if (!DateTime.TryParseExact(strTime0, "yyyy年M月d日H时m分", cultureInfo, System.Globalization.DateTimeStyles.None, out dtWritShow))
                            {
                                DateTime.TryParseExact(strTime0, "yyyy年M月d日H时", cultureInfo, System.Globalization.DateTimeStyles.None, out dtWritShow);
                            }

                            // A shown time inside the window records the document's create and
                            // submit times and stops the search; this pass never sets blnFinish,
                            // so a flaw is still built below.
                            dtWritSort = dtWritShow;
                            if (DateTime.Compare(dtWritSort, dtStart) >= 0
                                && DateTime.Compare(dtWritSort, dtEnd) < 0)
                            {
                                dtWritCreate = CommonHandler.GetDateTime(writEntity1.CreateDate, writEntity1.CreateTime);
                                dtWritSubmit = CommonHandler.GetDateTime(writEntity1.SubmitDate, writEntity1.SubmitTime);                              
                                blnHaveSortDate = true;
                                break;
                            }
                        }//if
                    }//
                }//for

            }//blnHave == false
            #endregion

            // Every unfinished case yields a flaw stamped with the window bounds; the suffix added
            // to Content tells the cases apart.
            if (!blnFinish)
            {
                flawReturn = GetFlawEntityFromEvaluate(inHospitalId, evaluateItem, flawContent);
                flawReturn.StartDate = dtStart.ToString("yyyyMMdd");
                flawReturn.StartTime = dtStart.ToString("HH:mm:ss");
                flawReturn.EndDate = dtEnd.ToString("yyyyMMdd");
                flawReturn.EndTime = dtEnd.ToString("HH:mm:ss");
                // First-pass hit: the document was created in the window but not submitted in it.
                // dtWritShow is still MaxValue here, so GetFlawTip uses its create/submit wording.
                if (blnHave)
                {
                    flawReturn.WritId = writEntity1.WritId;
                    flawReturn.Tip = GetFlawTip(writEntity1.WritName, dtWritShow, dtWritCreate, dtWritSubmit, blnSaveToSubmit);
                    // A submit time at MaxValue, or equal to the fixed date string in this
                    // condition, counts as not submitted and adds writMsg2; any other submit time
                    // counts as late and adds writMsg3.
                    if (dtWritSubmit == DateTime.MaxValue || dtWritSubmit.ToString("yyyyMMdd") == "20991231")
                        flawReturn.Content = flawReturn.Content + writMsg2;
                    else
                    {
                        flawReturn.Content = flawReturn.Content + writMsg3;
                    }
                }
                else
                {
                    // XML-pass hit: the shown writing time fits the window but the document was
                    // not created in it, adding writMsg4; no match at all adds writMsg1.
                    if (blnHaveSortDate)
                    {
                        flawReturn.Tip = GetFlawTip(writEntity1.WritName, dtWritShow, dtWritCreate, dtWritSubmit, blnSaveToSubmit);
                        flawReturn.Content = flawReturn.Content + writMsg4;
                    }
                    else
                    {
                        flawReturn.Content = flawReturn.Content + writMsg1;
                    }
                }
            }
            return flawReturn;
        }

        /// <summary>
        /// Builds the hint shown with a flaw; the submit text reads as not submitted under the same
        /// two conditions CheckIfFinishWrit uses.
        /// </summary>
        private string GetFlawTip(string writName, DateTime dtSort, DateTime dtCreate, DateTime dtSubmit, bool blnSaveToSubmit)
        {
            string tip = "";
            string txtSort = "";
            string txtSubmit = "";
            if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                txtSubmit = "未提交";
            else
                txtSubmit = dtSubmit.ToString("yyyyMMdd HH:mm:ss");

            // No shown writing time: report creation and submit times, adding the late-submission
            // remark unless blnSaveToSubmit is set.
            if (dtSort == DateTime.MaxValue)
            {
                tip = "[" + writName + "]创建时间：" + dtCreate.ToString("yyyyMMdd HH:mm:ss") + "，提交时间：" + txtSubmit + "。";
                if (!blnSaveToSubmit) tip += "未按时提交！";
            }
            else
            {
                // With a shown writing time, both it and the real creation time appear, followed
                // by the remark that the document was not written on time.
                txtSort = "显示撰写时间：" + dtSort.ToString("yyyyMMdd HH:mm") + "，";
                tip = "存在文书[" + writName + "]" + txtSort + "实际创建时间：" + dtCreate.ToString("yyyyMMdd HH:mm:ss") + "，提交时间：" + txtSubmit + "。";
                tip = tip + "未按时撰写！";
            }
            return tip;
        }

        /// <summary>
        /// Builds one flaw row from a QC-linked catalogue item. Minus is the item's single
        /// ItemScore, whatever count the caller multiplies into its deduction entry, and a null or
        /// empty content falls back to the QC item's name.
        /// </summary>
        private NursingRecordFlawEntity GetFlawEntityFromEvaluate(int inHospitalId, EvaluateItemEntity evaluate, string content)
        {
            NursingRecordFlawEntity entity = new NursingRecordFlawEntity();
            entity.InHospitalId = inHospitalId;
            if (content == null || content == "")
                entity.Content = evaluate.QcItemName;
            else
                entity.Content = content;
            // ItemCode carries the QC code and EvaluateItemCode the catalogue code, so each flaw
            // links both.
            entity.ItemCode = evaluate.QcItemCode;
            entity.ItemType = evaluate.ItemType;
            entity.Minus = evaluate.ItemScore;
            entity.MinusStandard = evaluate.MinusStandard;
            //自动评估质控项
            entity.EvaluateItemCode = evaluate.Code;
            entity.EvaluateItemName = evaluate.ItemName;
            entity.ItemType = evaluate.ItemType;
            return entity;
        }

        /// <summary>
        /// Inserts one catalogue row for this hospital with XMID00 from the sequence; the entity's
        /// Id is not used. Code is stored as given, and GetNewItemNo can supply the next free child
        /// code.
        /// </summary>
        public void Add(NursingQualityEvaluateEntity entity)
        {
            string insertSql = "";
            DbParameter[] parameters = null;

            try
            {
                insertSql = "insert into ZS_HLPGXM ( XMID00,XMBH00, XMMC00, JBYQ00, KFXM00, XMZF00, KFBZ00,XTBZ00,SFYX00,KF0000,DXKFBZ,PXID00,ZKXMBH,YYBH00)  values (SQ_ZS_HLPGXM_XMID00.nextval,:XMBH00,:XMMC00,:JBYQ00,:KFXM00,:XMZF00, :KFBZ00,:XTBZ00,:SFYX00,:KF0000,:DXKFBZ,:PXID00,:ZKXMBH,:YYBH00)";

                parameters = new DbParameter[13];
                parameters[0] = new OracleParameter(":XMBH00", entity.Code);
                parameters[1] = new OracleParameter(":XMMC00", entity.ItemName);
                parameters[2] = new OracleParameter(":JBYQ00", entity.Request);
                parameters[3] = new OracleParameter(":KFXM00", entity.EvaluateItem);
                parameters[4] = new OracleParameter(":XMZF00", entity.ItemScore);
                parameters[5] = new OracleParameter(":KFBZ00", entity.MinusStandard);
                parameters[6] = new OracleParameter(":XTBZ00", entity.SystemFlag);
                parameters[7] = new OracleParameter(":SFYX00", entity.IsValid);
                parameters[8] = new OracleParameter(":KF0000", entity.MinusScore);
                parameters[9] = new OracleParameter(":DXKFBZ", entity.SingleMinusFlag);
                parameters[10] = new OracleParameter(":PXID00", entity.OrderId);
                parameters[11] = new OracleParameter(":ZKXMBH", entity.QcItemCode);
                parameters[12] = new OracleParameter(":YYBH00", hospitalNum);

                OracleDataAccess.ExecuteNoneQuery(insertSql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Updates a catalogue row found by XMID00 alone; YYBH00 is not in the SET list, so the row
        /// keeps its hospital. A changed XMBH00 is not carried into patient rows in ZS_HLPG00 or
        /// into child codes, which are joined by code.
        /// </summary>
        public void Update(NursingQualityEvaluateEntity entity)
        {
            string updateSql = "";
            DbParameter[] parameters = null;

            try
            {
                updateSql = "update ZS_HLPGXM set XMBH00=:XMBH00, XMMC00=:XMMC00, JBYQ00=:JBYQ00, KFXM00=:KFXM00, XMZF00=:XMZF00, KFBZ00=:KFBZ00,XTBZ00=:XTBZ00,SFYX00=:SFYX00,KF0000=:KF0000,DXKFBZ=:DXKFBZ,PXID00=:PXID00,ZKXMBH=:ZKXMBH  where XMID00=:XMID00";
                parameters = new DbParameter[13];
                parameters[0] = new OracleParameter(":XMID00", entity.Id);
                parameters[1] = new OracleParameter(":XMBH00", entity.Code);
                parameters[2] = new OracleParameter(":XMMC00", entity.ItemName);
                parameters[3] = new OracleParameter(":JBYQ00", entity.Request);
                parameters[4] = new OracleParameter(":KFXM00", entity.EvaluateItem);
                parameters[5] = new OracleParameter(":XMZF00", entity.ItemScore);
                parameters[6] = new OracleParameter(":KFBZ00", entity.MinusStandard);
                parameters[7] = new OracleParameter(":XTBZ00", entity.SystemFlag);
                parameters[8] = new OracleParameter(":SFYX00", entity.IsValid);
                parameters[9] = new OracleParameter(":KF0000", entity.MinusScore);
                parameters[10] = new OracleParameter(":DXKFBZ", entity.SingleMinusFlag);
                parameters[11] = new OracleParameter(":PXID00", entity.OrderId);
                parameters[12] = new OracleParameter(":ZKXMBH", entity.QcItemCode);

                OracleDataAccess.ExecuteNoneQuery(updateSql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by XMID00 regardless of hospital; rows whose codes extend this one and patient
        /// rows in ZS_HLPG00 are not touched by this statement.
        /// </summary>
        public void Delete(int id)
        {           
            try
            {
                string deleteSql = "delete from ZS_HLPGXM where XMID00=:XMID00";
                DbParameter[] parameters = new DbParameter[1];
                parameters[0] = new OracleParameter(":XMID00", id);
                OracleDataAccess.ExecuteNoneQuery(deleteSql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// Deletes this hospital's row with exactly this code; children with longer codes stay in
        /// place.
        /// </summary>
        public void Delete(string itemCode)
        {
            try
            {
                string deleteSql = "delete from ZS_HLPGXM where XMBH00=:XMBH00 and YYBH00=:YYBH00";
                DbParameter[] parameters = new DbParameter[2];
                parameters[0] = new OracleParameter(":XMBH00", itemCode);
                parameters[1] = new OracleParameter(":YYBH00", hospitalNum);
                OracleDataAccess.ExecuteNoneQuery(deleteSql, parameters);
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
