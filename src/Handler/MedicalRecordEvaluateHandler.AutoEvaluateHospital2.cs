/*
 * Runs an automatic quality evaluation of one inpatient stay's medical record and returns the
 * flaws it finds. It first loads the patient, the written records with their XML, the configured
 * evaluation items, the department and doctor-group flow list and five query result tables. It
 * then runs a fixed sequence of checks, each keyed by an item code. A failing check appends a flaw
 * to mrfList and usually a clone of its item, sometimes with ItemScore multiplied by a count, to
 * itemMinusScore. Many locals, including writMedicalRecord, document, strMessage, the submit times
 * and the counters, are shared between checks, so the order of the blocks matters. At the end the
 * blnEvaluate and blnFlaw flags decide whether deductions are written and stored flaws replaced,
 * and the list is returned either way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Resident;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 自动评分处理类
    /// </summary>
    public partial class MedicalRecordEvaluateHandler
    {
        /// <summary>
        /// 重新自动评分
        /// </summary>
        /// <param name="inHospitalId">病人住院ID</param>
        /// <param name="blnEvaluate">是否评分</param>
        /// <param name="blnFlaw">是否产生缺陷</param>
        /// <param name="blnCheckAll">是否检查已出院病人</param>
        /// <param name="inpDeptId">病人科室ID</param>
        /// <returns>缺陷列表</returns>
        private List<MedicalRecordFlawEntity> AutoEvaluate2(int inHospitalId, bool blnEvaluate, bool blnFlaw, bool blnCheckAll, int inpDeptId)
        {
            #region 需要设置的变量
            // strSql is used only for the one identity-number query. The five per-stay queries
            // each keep their own string because all of them run into one DataSet before any check
            // starts. Each result table is then read by its fixed name, so the string variables
            // are not needed after loading.
            String strSql = "";
            String strSqlAdvice = "";
            String strSqlOpe = "";
            String strSqlDiagnose = "";
            String strSqlHz = "";
            String strSqlSy = "";
            // strItemName, strName and the two date strings are scratch values that every advice
            // and operation loop overwrites. In each loop strOperationDate receives a date column
            // and strOperationEndDate the matching time column, and CommonHandler.GetDateTime
            // joins the pair. Nothing in them is meant to carry over from one loop to the next.
            String strItemName;
            String strCreateTime;
            String strOperationDate;
            String strOperationEndDate;
            String strName;
            // strMessage is assigned by 0104, by each day of 0305, by each state period of 0307,
            // by 0325 and by 0405, and it is never cleared between those blocks. A block that
            // reads it without assigning it first gets whatever the most recent writer left, which
            // depends on which items are configured.
            String strMessage = "";
            // strSECTION2 and strSECTION3 are reused scratch strings. Most blocks use them to
            // build a short and a long list of missing parts, joined with "、" and "，". strSECTION2
            // also holds the trimmed SFYWGM value in 0109 and the jzbz00 flag in the operation
            // loops, so each block assigns it before reading it.
            String strSECTION2 = "";
            String strSECTION3 = "";
            // checkMinusText gains "/" plus the content of each flaw that raises checkMinusScore.
            // There is one segment per flaw, even when a combined transfer or hand-over flaw
            // raises the count by 2. Three segments give "/A/B/C", and 0343 later drops the
            // leading slash to get "A/B/C".
            String checkMinusText = "";
            //如果出院时间为此，代表还没设置出院时间
            String strMaxOutDate = "20991231";
            //未创建缺陷内容
            String strNotSubmitFlaw1 = "（未创建）";
            //已创建未提交缺陷内容
            String strNotSubmitFlaw2 = "（已创建未提交）";
            //未按时提交缺陷内容
            String strNotSubmitFlaw3 = "（未按时提交）";
            // createDateTime is the admission time and anchors most deadlines in the method. The
            // first course record is due at +8 h, the admission record at +24 h, the admission
            // diagnosis and first supervisor rounds at +48 h, and the admission record's audit at
            // +72 h.
            DateTime createDateTime;
            DateTime lastInDateTime;
            // In the newest-first loops over consultations, rescue orders and operations,
            // cutOffTime is the upper bound of the window being checked. It is the start of the
            // next later event already visited, or curTime for the newest. In the forward
            // operation loops it holds the previously accepted operation instead.
            DateTime cutOffTime;          //过滤时间
            // startSTime is reused as the event time of each loop. It can hold a consultation
            // request, an advice time, an operation start, a flow entry's in time, the start of a
            // course-record window or, in 0405, the death time taken from the orders.
            DateTime startSTime;
            // In the newest-first loops, endDateTime is swapped with each accepted event. After
            // the swap it is the lower bound of the current window, and on the next pass it is the
            // reference for the one-day grouping test. Forward loops reset it to DateTime.MinValue
            // and backward loops reset it to curTime before they start.
            DateTime endDateTime;
            // submitDateTime holds a writ's creation time in 0328, 0330 and 0404. In 0405 it holds
            // the death date parsed from the death record's XML.
            DateTime submitDateTime;
            // curTime is replaced by SystemUtil.Now once the admission date is known to exist.
            // After that it is never reassigned, so the discharge clamp and every "not yet due"
            // test compare against the same instant.
            DateTime curTime = DateTime.Now;
            // createSubmitTime is the time each timeliness check judges: the creation time when
            // blnSaveToSubmit is set and the submit time otherwise. Every block that compares it
            // assigns it from its own writ just before the comparison.
            DateTime createSubmitTime, submitSubmitTime = DateTime.MaxValue;
            // submitCreateTime starts at MaxValue. Each block that inspects a writ's timing
            // overwrites it from CreateDate and CreateTime, and the later blocks pass it on to
            // GetFlawTip.
            DateTime submitCreateTime = DateTime.MaxValue;
            // submitSubmitTime2 holds the front-page entry time from LRRQ00 and LRSJ00 in 0104.
            // Later, in 0326, it holds the auditor's signing time of a supervisor-rounds record.
            DateTime submitSubmitTime2 = DateTime.MaxValue;
            // outDateTime starts as the recorded discharge time and is clamped to curTime below
            // when that time lies in the future. Windows that end at discharge therefore end at
            // now for a patient still in hospital, and the loops that stop at discharge stop at
            // now instead.
            DateTime outDateTime = DateTime.MaxValue;
            //死亡时间
            DateTime diedDateTime = DateTime.MaxValue;
            Int32 diedDays = 0;
            // remainDays is the window length in days for the illness-state loops. 0307 sets it to
            // 1, 2 or 3 according to the state, and 0325 always sets it to 7.
            Int32 remainDays = 7;
            // sectionScore is a reused counter. It counts diagnosis rows of one class in 0107,
            // 0108 and 0205, and missing record parts in 0214 and 0303. Each of those blocks sets
            // it to 0 before it starts counting.
            Int32 sectionScore = 0;
            // checkMinusScore is never reset. It gains one point for each missing consultation
            // record, failed 30-day stage-summary block and missing death discussion. It gains one
            // or two points for each transfer or hand-over, depending on how many records are
            // missing. 0343 multiplies its ItemScore by the total.
            Int32 checkMinusScore = 0;
            Int32 i;
            // outIsLock becomes true only when the recorded discharge time is later than now, as
            // with the unset 20991231 value. Checks meant only for discharged patients test
            // outIsLock == false, and every CheckIfFinishWrit call receives the flag as its first
            // argument.
            Boolean outIsLock = false;        //出院是否锁定
            Boolean blnMinusScore = false;
            // blnSectionInWrit is a reused flag whose meaning depends on the block. In the search
            // loops it means a matching writ was found. In 0326 it means the record is compliant.
            // In 0401 and 0402 it means the judged time fell inside the allowed span.
            Boolean blnSectionInWrit = false;
            // blnFlawExist is cleared before many CheckIfFinishWrit calls, but only 0339 reads it.
            // There, true means a discharge or death record was found and counts as done.
            Boolean blnFlawExist = false;
            Boolean blnDueFlawExist = false;
            Boolean blnSaveToSubmit = false;
            // blnLock is true only when the front-page row records 死亡 in LYFS00 and a non-blank
            // CYRQ00. It gates the death branch of 0104, the flaws of 0316 to 0319, and the checks
            // 030301, 0402, 0404 and 0405.
            Boolean blnLock = false;
            // fFlag is a reused result flag whose meaning flips between blocks. In 0213, true
            // means no timely admission diagnosis was found. In 0215 and 0216, true means a
            // matching diagnosis name was found in the node. In 0404, true means no signer reached
            // the required level.
            Boolean fFlag = false;

            // The four handlers are created for each call. The first three load the patient, the
            // flow list and the writs. The flaw handler is used only at the end, when the stored
            // flaws for the stay are replaced.
            InpatientHandler inpHandler = new InpatientHandler();
            MedicalRecordHandler mrHandler = new MedicalRecordHandler();
            MedicalRecordWritHandler mrwHandler = new MedicalRecordWritHandler();
            MedicalRecordFlawHandler mrfHandler = new MedicalRecordFlawHandler();

            InpatientEntity inpatient;
            List<IllnessStateEntity> illnessStateList;
            List<MedicalRecordWritEntity> mrwList;
            List<EvaluateItemEntity> qcitemList;

            // mrfList is the returned list. Flaws are appended in the order the checks run, and
            // when blnFlaw is set the save step changes the entries in place before storing them.
            List<MedicalRecordFlawEntity> mrfList = new List<MedicalRecordFlawEntity>();
            // itemMinusScore holds one entry per deduction, and the same item code may appear
            // several times. 0311 and 0314 add one per late record, and 0326 adds one per failing
            // rounds record. Scaled entries already carry ItemScore multiplied by their count, and
            // each entry is written separately at the end.
            List<EvaluateItemEntity> itemMinusScore = new List<EvaluateItemEntity>();

            //存转科、阶段小结等信息
            List<MedicalRecordFlowEntity> mrFlowList = null;
            // writMedicalRecord is the writ under inspection and is shared between blocks. It is
            // cleared before the admission-record search, the first-course search, the 0316
            // search, the 0319 search and in 0339. Otherwise it keeps the last writ any block
            // assigned to it.
            MedicalRecordWritEntity writMedicalRecord = null;
            // writMedicalRecord2 is the loop variable of the search loops. When a writ matches, it
            // is copied into writMedicalRecord before the loop breaks.
            MedicalRecordWritEntity writMedicalRecord2 = null;
            // qcItem and qcItem2 hold the evaluation items for the current block.
            // GetEvaluateByCodeInList gives null for a code that is not in qcitemList, and most
            // blocks test for null before going on, so an unconfigured code switches its check
            // off.
            EvaluateItemEntity qcItem = null;
            EvaluateItemEntity qcItem2 = null;
            //缺陷对象
            MedicalRecordFlawEntity flaw;
            MedicalRecordFlawEntity flaw2;
            EvaluateItemEntity newItem;
            DataRow dr;

            // document holds the parsed XML of the writ currently inspected. A null document
            // switches off the section checks of the admission-record and first-course groups.
            // node and sr are scratch values for XPath lookups and for reading the XML text.
            XmlDocument document = null;
            XmlNode node = null;
            System.IO.StringReader sr = null;
            // sectionExist starts false. 0205 runs before any other block assigns it, so inside
            // 0205 it always begins at this false value. 0214 and later blocks reuse it to hold
            // LackSection results.
            Boolean sectionExist = false;
            List<string> sectionList = null;
            //扣分的数量
            int minusScoreCount;
            #endregion
            // All the work runs inside this try. An exception anywhere, whether from XML loading,
            // a database call or a date conversion, is logged and rethrown. Because the score
            // write-back and the flaw save come last, a failure during the checks writes nothing.
            try
            {
                #region 获取病人信息
                // Advice rows with YZZT00 '4' are left out, and the rest come in QYRQ00 order
                // only, so rows on the same date keep the database's order. The rescue loop reads
                // TQRQ00 and TQSJ00 from these rows, and 0405 reads QYRQ00 and QYSJ00.
                strSqlAdvice = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00 "
                            + "from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00";
                // Operation rows are filtered on mzzybz '1', BASYXS null or '1', sszt00 not '3'
                // and a non-null ssmc00, and they are ordered by ssqsrq only. The forward loops
                // (0327, 0329, 0331) and the backward loops (0332 to 0338) both rely on this
                // ascending order.
                strSqlOpe = "select SSMC00,ssdjmc,jzbz00,ssqsrq,ssqssj from vw_ss_yw0000_dzbl where mzzybz='1' "
                        + "and (BASYXS is null or BASYXS ='1') and sszt00<>'3' and ssmc00 is not null "
                        + "and zyghid=" + inHospitalId + " order by ssqsrq";
                // Diagnoses are ordered by date and then time. ZDLB00 holds the class that 0107,
                // 0108, 0205, 0213, 0215 and 0216 count or search for.
                strSqlDiagnose = "select ZDLB00,ZDMC00,ZDRQ00,ZDSJ00 from BQ_BRZDXX "
                        + "where ZYID00=" + inHospitalId + " order by ZDRQ00,ZDSJ00";
                // The request date and time come back under the aliases HZRQ00 and HZSJ00, which
                // the consultation loop reads. Rows are ordered by BGRQ00, and the newest-first
                // walk over them follows that order.
                strSqlHz = "select SQRQ00 HZRQ00,SQSJ00 HZSJ00 from ZS_BRHZ00 "
                        + "where ZYID00=" + inHospitalId + " order by BGRQ00";
                // Only the first row of this result is ever read. An empty result switches off
                // 0102 to 0110, 0104 and the death detection, while 0101 treats the empty result
                // itself as its flaw.
                strSqlSy = "select * from BA_BRZYXX where LSH000=" + inHospitalId;

                inpatient = inpHandler.GetInpatientBasicInfo(inHospitalId);

                // A stay without an admission date returns an empty list at once. No scores are
                // reset and no stored flaws are removed, even when blnEvaluate or blnFlaw is set.
                if (inpatient.InDate == null || inpatient.InDate == "")
                    return mrfList;

                curTime = SystemUtil.Now;
                // Both times are built from the stored date and time strings. At this point
                // outDateTime may still be the far-future value used for a stay with no discharge.
                createDateTime = CommonHandler.GetDateTime(inpatient.InDate, inpatient.InTime);
                outDateTime = CommonHandler.GetDateTime(inpatient.OutDate, inpatient.OutTime);

                //出院时间大于当前时间
                if (DateTime.Compare(outDateTime, curTime) > 0)
                {
                    // Clamping here makes every later window that ends at discharge end at now for
                    // a current inpatient. outIsLock records that the clamp happened.
                    outDateTime = curTime;
                    outIsLock = true;
                }

                // Whole days from admission to the clamped discharge time, rounded down. Admission
                // at 08:00 on day D and discharge at 07:00 on day D+2 gives 1, not 2. Checks 0323
                // and 0325 use this value as a minimum length of stay.
                diedDays = outDateTime.Subtract(createDateTime).Days;

                // blnSaveToSubmit is true only when the parameter exists and reads "y" after
                // trimming, in any case. When it is true, every timeliness check measures a record
                // by its creation time. When it is false, the check uses the submit time.
                if (SystemUtil.SystemParameters.ContainsKey("ZS_BLBCHSFZJXCJK"))
                {
                    if (SystemUtil.SystemParameters["ZS_BLBCHSFZJXCJK"].Trim().ToLower()=="y")
                    {
                        blnSaveToSubmit = true;
                    }
                }

                // The illness-state periods are fetched for the span from admission to the clamped
                // discharge. Only 0307 and 0325 use them, reading IllnessState, DtStartDate and
                // DtEndDate of each period in list order.
                illnessStateList = GetIllnessStateList(inHospitalId, createDateTime, outDateTime);
                // Each writ in this list carries its XML in XMLNR0. The checks that search the
                // list take the first writ with the wanted item code, so the list order decides
                // which writ is judged when several exist.
                mrwList = mrwHandler.GetMedicalRecordWritListByInpatientHaveXml(inHospitalId);
                // qcitemList holds the configured evaluation items. Besides supplying each check's
                // item, it drives the reset loop that sets scores to 0 before the new deductions
                // are written.
                qcitemList = GetQcItemList();
                //获取医师组或科室的信息
                mrFlowList = mrHandler.GetMedicalRecordFlowList(inHospitalId);

                // Each flow entry must carry concrete in and out times, because the
                // responsible-group lookups and the transfer windows below read them directly.
                // InType "0" marks the first entry, which takes the admission time. OutType "0"
                // takes the discharge time. An empty OutType is the open entry, which ends at the
                // clamped discharge time, so its window ends at now for patients still in
                // hospital.
                foreach (var mrFlow in mrFlowList)
                {
                    if (mrFlow.InType == "0")
                    {
                        mrFlow.InDate = inpatient.InDate;
                        mrFlow.InTime = inpatient.InTime;
                    }
                    if (mrFlow.OutType == "0")
                    {
                        mrFlow.OutDate = inpatient.OutDate;
                        mrFlow.OutTime = inpatient.OutTime;
                    }
                    if (mrFlow.OutType == "")
                    {
                        mrFlow.OutDate = outDateTime.ToString("yyyyMMdd");
                        mrFlow.OutTime = outDateTime.ToString("HH:mm:ss");
                    }
                }

                // The five queries fill one DataSet under fixed table names. The diagnose table is
                // read later both as dtZD and as ds.Tables["diagnose"]. The advice, operation and
                // consultation rows arrive in ascending date order, and the loops that walk them
                // newest-first depend on that order.
                DataSet ds = new DataSet();
                OracleDataAccess.ExecuteDataSet(strSqlAdvice, ds, "advice");
                OracleDataAccess.ExecuteDataSet(strSqlOpe, ds, "ope");
                OracleDataAccess.ExecuteDataSet(strSqlDiagnose, ds, "diagnose");
                OracleDataAccess.ExecuteDataSet(strSqlHz, ds, "hz");
                OracleDataAccess.ExecuteDataSet(strSqlSy, ds, "sy");
                DataTable dtZLXMJC = ds.Tables["advice"];
                DataTable dtSS = ds.Tables["ope"];
                DataTable dtZD = ds.Tables["diagnose"];
                DataTable dtHZ = ds.Tables["hz"];
                DataTable dtSY = ds.Tables["sy"];

                //获取是否死亡
                if (dtSY.Rows.Count > 0
                    && Convert.ToString(dtSY.Rows[0]["LYFS00"]) == "死亡"
                    && dtSY.Rows[0]["CYRQ00"] != DBNull.Value
                    && Convert.ToString(dtSY.Rows[0]["CYRQ00"]).Trim() != "")
                {
                    blnLock = true;

                    // diedDateTime stays MaxValue when no death is recorded. The death-related
                    // checks read it only after testing blnLock.
                    diedDateTime = CommonHandler.GetDateTime(Convert.ToString(dtSY.Rows[0]["CYRQ00"]),
                        Convert.ToString(dtSY.Rows[0]["CYSJ00"]));
                }

                #endregion

                #region 0101	住院病历未按规定书写和整理	出院时间+1天后8日

                // This lookup gives null for an item that is not configured, and the whole check
                // is then skipped. The same holds for every later check that tests qcItem for null
                // before doing anything.
                qcItem = GetEvaluateByCodeInList(qcitemList, "0101");
                if (qcItem != null)
                {
                    // This runs only for discharged patients, or for everyone when blnCheckAll is
                    // set. A missing front-page row is then a flaw.
                    if (blnCheckAll || outIsLock == false)
                    {
                        if (dtSY.Rows.Count == 0)
                        {
                            // The flaw gets an empty content text. Its window is assigned on the
                            // next lines from the clamped discharge time.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                            // Both the start and end times use .Date, so the window runs from
                            // midnight on discharge day + 1 to midnight on discharge day + 8. A
                            // discharge at 15:00 on day D gives D+1 00:00:00 to D+8 00:00:00.
                            flaw.StartDate = outDateTime.AddDays(1).Date.ToString("yyyyMMdd");
                            flaw.StartTime = outDateTime.AddDays(1).Date.ToString("HH:mm:ss");
                            flaw.EndDate = outDateTime.AddDays(8).Date.ToString("yyyyMMdd");
                            flaw.EndTime = outDateTime.AddDays(8).Date.ToString("HH:mm:ss");
                            mrfList.Add(flaw);

                            // An item with an empty Code still produces a flaw but adds no
                            // deduction. This pattern repeats for every item below.
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }
                    }
                }
                #endregion

                #region 0102    首页身份证号码未填写或有误
                // Unlike 0101, this check has no discharge gate. It runs for current inpatients
                // too, as long as a front-page row exists.
                qcItem = GetEvaluateByCodeInList(qcitemList, "0102");
                if (qcItem != null)
                {
                    if (dtSY.Rows.Count > 0)
                    {
                        // A null or empty SFZH00 is reported directly, without calling the
                        // database function. A value made only of spaces is not trimmed here, so
                        // it goes on to the database check instead.
                        if (dtSY.Rows[0]["SFZH00"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["SFZH00"]) == "")
                        {
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]未填写身份证号码");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }
                        else
                        {
                            // Single quotes in the ID number are doubled before being placed in
                            // the SQL text. The database function returns a negative code for an
                            // invalid number and a non-negative value otherwise.
                            strSql = "select SP_SF_CHECKSFZH('" + Convert.ToString(dtSY.Rows[0]["SFZH00"]).Replace("'", "''") + "') from dual";
                            // The function result is read from the first cell of the first row.
                            // Convert.ToInt32 throws on a DBNull cell, and that would end the
                            // whole evaluation through the catch block.
                            DataTable dtSFZH = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                            Int32 intCheckSFZH = Convert.ToInt32(dtSFZH.Rows[0][0]);

                            // Zero and positive results pass. Only a negative code gives a flaw.
                            if (intCheckSFZH < 0)
                            {
                                string strCheckSFZH = string.Empty;

                                // A negative code outside -1 to -6 leaves the text empty, so the
                                // flaw content is only "[首页]".
                                switch (intCheckSFZH)
                                {
                                    case -1:
                                        strCheckSFZH = "身份证号码位数不对!";
                                        break;
                                    case -2:
                                        strCheckSFZH = "身份证号码出生日期超出范围!";
                                        break;
                                    case -3:
                                        strCheckSFZH = "身份证号码含有非法字符!";
                                        break;
                                    case -4:
                                        strCheckSFZH = "身份证号码校验码错误!";
                                        break;
                                    case -5:
                                        strCheckSFZH = "身份证号码地区码非法!";
                                        break;
                                    case -6:
                                        strCheckSFZH = "身份证号码为空值!";
                                        break;
                                }

                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]" + strCheckSFZH);
                                mrfList.Add(flaw);

                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }


                        }
                    }
                }
                #endregion

                #region 0103    首页记录中姓名、地址等项目为填写、机打或漏填项目	入院当天后1日
                // 0103 tests only the XZZXC0 field, and without trimming, so a value made only of
                // spaces counts as filled.
                qcItem = GetEvaluateByCodeInList(qcitemList, "0103");
                if (qcItem != null)
                {
                    if (dtSY.Rows.Count > 0)
                    {
                        if (dtSY.Rows[0]["XZZXC0"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["XZZXC0"]) == "")
                        {
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]未填写地址");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }
                    }
                }
                #endregion

                #region 0105 漏填联系人

                // 0105 tests only LXRXM0, with the same null-or-empty rule and no trimming.
                qcItem = GetEvaluateByCodeInList(qcitemList, "0105");
                if (qcItem != null)
                {
                    if (dtSY.Rows.Count > 0)
                    {
                        if (dtSY.Rows[0]["LXRXM0"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["LXRXM0"]) == "")
                        {
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]未填写联系人信息");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }

                    }
                }


                #endregion

                #region 0106	漏填入出院日期				1个工作日内

                qcItem = GetEvaluateByCodeInList(qcitemList, "0106");
                if (qcItem != null)
                {
                    if (dtSY.Rows.Count > 0)
                    {
                        // One flaw covers both fields. A missing admission date, a missing
                        // discharge date, or both give the same single deduction.
                        if ((dtSY.Rows[0]["RYRQ00"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["RYRQ00"]) == "")
                            || (dtSY.Rows[0]["CYRQ00"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["CYRQ00"]) == ""))
                        {

                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]未填写出入院时间");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }
                    }
                }
                #endregion

                #region 0107	漏填入院诊断

                // The front-page row only gates this check. The count comes from the diagnosis
                // table, so any class "1" diagnosis stored there satisfies 0107.
                qcItem = GetEvaluateByCodeInList(qcitemList, "0107");
                if (qcItem != null)
                {
                    if (dtSY.Rows.Count > 0)
                    {
                        sectionScore = 0;
                        // ZDLB00 "1" rows are counted here. When there are none, the flaw is
                        // reported with the outpatient-diagnosis message.
                        foreach (DataRow drZD in dtZD.Rows)
                        {
                            if (Convert.ToString(drZD["ZDLB00"]) == "1")
                            {
                                sectionScore += 1;
                            }
                        }
                        if (sectionScore == 0)
                        {
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]未填写门诊诊断");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }
                    }
                }
                #endregion

                #region 0108	漏填出院诊断

                qcItem = GetEvaluateByCodeInList(qcitemList, "0108");
                if (qcItem != null)
                {
                    if(dtSY.Rows.Count>0)
                    { 
                    sectionScore = 0;
                    // ZDLB00 "3" is the diagnosis class this check treats as the discharge
                    // diagnosis. Checks 0215 and 0308's neighbours use the same class.
                    foreach (DataRow drZD in dtZD.Rows)
                    {
                        if (Convert.ToString(drZD["ZDLB00"]) == "3")
                        {
                            sectionScore += 1;
                        }
                    }
                    if (sectionScore == 0)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]未填写出院诊断");
                        mrfList.Add(flaw);
                        if (qcItem.Code != "")
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);
                        }
                    }
                    
                    }
                }
                #endregion

                #region 0109	漏填过敏药物				出院时间+1个工作日内

                qcItem = GetEvaluateByCodeInList(qcitemList, "0109");
                if (qcItem != null)
                {

                    if (dtSY.Rows.Count > 0)
                    {
                        // DBNull.ToString() gives an empty string, so a null SFYWGM becomes "" and
                        // differs from "无". GMYW00 itself is not trimmed, so a value of spaces
                        // there counts as filled.
                        strSECTION2 = dtSY.Rows[0]["SFYWGM"].ToString().Trim();
                        // The allergy drug field is required unless SFYWGM says exactly "无" after
                        // trimming. An empty or null SFYWGM therefore still requires GMYW00.
                        if (strSECTION2 != "无")
                        {
                            if (dtSY.Rows[0]["GMYW00"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["GMYW00"]) == "")
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]未填写药物过敏");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);

                                }
                            }
                        }
                    }




                }
                #endregion

                #region 0110	医师或护士没有签字				出院时间+1个工作日内

                qcItem = GetEvaluateByCodeInList(qcitemList, "0110");
                if (qcItem != null)
                {

                    if (dtSY.Rows.Count > 0)
                    {
                        // All seven signer names must be present. Any single blank or null name
                        // gives one flaw, and the deduction is not multiplied by the number of
                        // missing names.
                        if (
                              (dtSY.Rows[0]["ZKYSMC"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["ZKYSMC"]) == "")
                               || (dtSY.Rows[0]["ZKHSMC"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["ZKHSMC"]) == "")
                               || (dtSY.Rows[0]["KZRMC0"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["KZRMC0"]) == "")
                            || (dtSY.Rows[0]["FZRMC0"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["FZRMC0"]) == "")
                            || (dtSY.Rows[0]["ZZYSMC"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["ZZYSMC"]) == "")
                              || (dtSY.Rows[0]["ZYYSMC"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["ZYYSMC"]) == "")
                            || (dtSY.Rows[0]["ZRHSMC"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["ZRHSMC"]) == "")
                                )
                        {

                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "[首页]医师或护士未签名");
                            mrfList.Add(flaw);

                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }
                    }
                }

                #endregion

                #region 0104	病案首页未在24小时内提交				出院24小时后

                qcItem = GetEvaluateByCodeInList(qcitemList, "0104");
                if (qcItem != null)
                {
                    // The deadline is 24 hours after discharge for a discharged patient. For a
                    // patient who died while no discharge is set, it is 24 hours after death. A
                    // living inpatient is not checked.
                    if (outIsLock == false || blnLock)
                    {
                        if (dtSY.Rows.Count > 0)
                        {
                            // MaxValue is only a starting value. The outer condition guarantees
                            // that one of the two branches below runs and replaces it.
                            endDateTime = DateTime.MaxValue;
                            if (outIsLock == false)
                            {
                                endDateTime = outDateTime;
                                strMessage = "出院[" + endDateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                            }
                            else if (blnLock)
                            {
                                endDateTime = diedDateTime;
                                strMessage = "死亡[" + endDateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                            }

                            // LRRQ00/LRSJ00 hold the front-page entry time. The flaw is raised
                            // only when that time is strictly later than the deadline.
                            submitSubmitTime2 = CommonHandler.GetDateTime(Convert.ToString(dtSY.Rows[0]["LRRQ00"]), Convert.ToString(dtSY.Rows[0]["LRSJ00"]));
                            if (DateTime.Compare(endDateTime.AddHours(24), submitSubmitTime2) < 0)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, strMessage);
                                // Both ends of the stored window are built from outDateTime, not
                                // endDateTime. In the death branch with no discharge set,
                                // outDateTime is the clamped now.
                                flaw.StartDate = outDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = outDateTime.ToString("HH:mm:ss");
                                // The end date comes from the deadline's .Date and the end time
                                // from the full value. Discharge at 20:00 gives an end date of the
                                // next day and an end time of 20:00:00. The same split is used
                                // throughout the method.
                                flaw.EndDate = outDateTime.AddHours(24).Date.ToString("yyyyMMdd");
                                flaw.EndTime = outDateTime.AddHours(24).ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);

                                }
                            }

                        }
                    }
                }
                #endregion

                #region 小病历日期大于入院时间+24小时未完成

                // Admission-record checks start only once 24 hours have passed since admission.
                // Before that, the record is not yet due.
                if (DateTime.Compare(createDateTime.AddHours(24), curTime) < 0)
                {
                    // Both shared variables are cleared so that the admission-record group judges
                    // only a writ found by the search below. Without this, a value from earlier
                    // code could stand in for a missing admission record.
                    writMedicalRecord = null;
                    document = null;

                    #region 入院记录
                    // 0201 is looked up before the search, but the search still runs when 0201 is
                    // null. The later checks in this group need the writ and its XML whether or
                    // not 0201 is configured.
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0201");

                    sectionScore = 0;
                    //找到最近一次发生的病历
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        // The three admission codes are tested in turn for each writ, and the
                        // first writ in list order that matches any of them is taken. A later writ
                        // with another of the three codes is never considered.
                        writMedicalRecord2 = mrwList[i];
                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.入院记录)
                        {
                            writMedicalRecord = writMedicalRecord2;
                            break;
                        }

                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.再次入院记录)
                        {
                            writMedicalRecord = writMedicalRecord2;
                            break;
                        }

                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.二十四小时内入出院记录)
                        {
                            writMedicalRecord = writMedicalRecord2;
                            break;
                        }
                    }

                    // With no admission record, only 0201 is reported. document stays null, so
                    // every content check in this region is skipped.
                    if (writMedicalRecord == null)
                    {
                        if (qcItem != null)
                        {
                            // The content is the item's name followed by the 未创建 suffix. The
                            // window runs from admission to the clamped discharge, so for a
                            // current inpatient it ends at now.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, qcItem.QcItemName + strNotSubmitFlaw1);
                            // The responsible group is looked up with the admission time as the
                            // reference moment. The first flow entry was given the admission time
                            // at the top of the method.
                            GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                            flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                            flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                            flaw.EndDate = outDateTime.ToString("yyyyMMdd");
                            flaw.EndTime = outDateTime.ToString("HH:mm:ss");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }

                        }
                    }
                    else
                    {
                        // The writ XML is parsed once here and reused by all section lookups in
                        // this region. XML that cannot be parsed throws, and the whole evaluation
                        // fails through the catch below.
                        document = new XmlDocument();
                        sr = new System.IO.StringReader(writMedicalRecord.XMLNR0);
                        document.Load(sr);
                    }



                    if (writMedicalRecord != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0202");
                        if (qcItem != null)
                        {
                            // Both writ times are read so that the tip can show them, whichever
                            // one is judged against the deadline.
                            submitCreateTime = CommonHandler.GetDateTime(
                                writMedicalRecord.CreateDate,
                                writMedicalRecord.CreateTime);
                            submitSubmitTime = CommonHandler.GetDateTime(
                                writMedicalRecord.SubmitDate,
                                writMedicalRecord.SubmitTime);

                            // blnSaveToSubmit chooses which time is judged against the deadline. The
                            // tip still receives both the creation time and the submit time.
                            if (blnSaveToSubmit)
                                createSubmitTime = submitCreateTime;
                            else
                                createSubmitTime = submitSubmitTime;

                            // The flaw is raised when the judged time falls strictly after
                            // admission + 24 h. An unsubmitted writ has a submit time of MaxValue
                            // and always fails when blnSaveToSubmit is off.
                            if (DateTime.Compare(createDateTime.AddHours(24), createSubmitTime) < 0)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = createDateTime.AddHours(24).Date.ToString("yyyyMMdd");
                                flaw.EndTime = createDateTime.AddHours(24).ToString("HH:mm:ss");

                                // GetFlawTip receives DateTime.MaxValue as its second argument,
                                // together with both writ times and blnSaveToSubmit. Every
                                // timeliness check in this method calls it in the same way.
                                flaw.Tip = GetFlawTip(writMedicalRecord.WritName, DateTime.MaxValue, submitCreateTime, submitSubmitTime, blnSaveToSubmit);

                                flaw.WritId = writMedicalRecord.WritId;

                                // A submit time of MaxValue, or any time on 20991231, counts as
                                // "created but not submitted". Any other late time counts as "not
                                // submitted on time".
                                if (submitSubmitTime == DateTime.MaxValue || submitSubmitTime.ToString("yyyyMMdd") == strMaxOutDate)
                                    flaw.Content += strNotSubmitFlaw2;
                                else
                                    flaw.Content += strNotSubmitFlaw3;
                                GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = createDateTime.AddHours(24).Date.ToString("yyyyMMdd");
                                flaw.EndTime = createDateTime.AddHours(24).ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }
                        }
                    }
                    if (writMedicalRecord != null)
                    {
                        // This check applies only when the writer's level is below 1. The record
                        // then needs an auditor of level 1 or higher who signed within 72 hours of
                        // admission. The flaw window shown runs to 96 hours.
                        if (writMedicalRecord.WriteDoctorLevel < 1)
                        {
                            qcItem = GetEvaluateByCodeInList(qcitemList, "0203");
                            if (qcItem != null)
                            {
                                // Either condition fails the check: an Auditing2DoctorLevel below
                                // 1, or an auditor signing time later than admission + 72 h. For
                                // example, admission on day D at 10:00 and a signature on D+3 at
                                // 11:00 is one hour past the mark and fails.
                                if (writMedicalRecord.Auditing2DoctorLevel < 1
                                    || DateTime.Compare(createDateTime.AddHours(72),
                                        CommonHandler.GetDateTime(writMedicalRecord.Auditing2Date, writMedicalRecord.Auditing2Time)) < 0)
                                {
                                    flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                                    GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                    flaw.WritId = writMedicalRecord.WritId;
                                    flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                    flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                    flaw.EndDate = createDateTime.AddHours(96).Date.ToString("yyyyMMdd");
                                    flaw.EndTime = createDateTime.AddHours(96).ToString("HH:mm:ss");
                                    mrfList.Add(flaw);
                                    if (qcItem.Code != "")
                                    {
                                        newItem = qcItem.Clone();
                                        itemMinusScore.Add(newItem);
                                    }
                                }
                            }                         
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0204");
                        if (qcItem != null)
                        {
                            // LackSection receives every XPath alternative. The calls here pass
                            // true, true, so it appears to record the flaw and its deduction
                            // itself. Calls that pass false, false only return whether the section
                            // is missing.
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'主诉')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'主诉')]");
                            // The section checks of this group pass admission and admission + 24 h
                            // as the window bounds, with the writ's WritId so that a reported flaw
                            // can point back to the admission record.
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[主诉]的数据组和数据元");
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0205");
                        if (qcItem != null)
                        {
                            // This counts the admission diagnoses (ZDLB00 "2").
                            sectionScore = 0;
                            // This counts class "2" rows across the whole diagnosis table. Unlike
                            // 0107, it does not need a front-page row, only the parsed admission
                            // writ.
                            foreach (DataRow drZD in dtZD.Rows)
                            {
                                if (Convert.ToString(drZD["ZDLB00"]) == "2")
                                    sectionScore++;
                            }

                            // The NewCtrl element takes priority over the Section element. Only
                            // the first child's text length is tested, and more than 20 characters
                            // counts as a long chief complaint.
                            node = document.SelectSingleNode("//NewCtrl[contains(@Reserve2,'主诉')]");
                            if (node != null)
                            {
                                // A non-empty InnerText means the node has at least one child, so
                                // ChildNodes[0] exists. A first child of 21 characters sets
                                // sectionExist, and one of exactly 20 does not.
                                if (node.InnerText != "" && node.ChildNodes[0].InnerText.Length > 20)
                                    sectionExist = true;
                            }
                            else
                            {
                                node = document.SelectSingleNode("//Section[contains(@Reserve2,'主诉')]");
                                if (node != null)
                                {
                                    if (node.InnerText != "" && node.ChildNodes[0].InnerText.Length > 20)
                                        sectionExist = true;
                                }
                            }
                            // The flaw is raised when the chief complaint is long but there is at
                            // most one admission diagnosis. sectionExist is never reset inside
                            // this block, so it keeps whatever value it held when the block began.
                            if (sectionScore <= 1 && sectionExist)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                                GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                flaw.WritId = writMedicalRecord.WritId;
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = createDateTime.AddHours(24).Date.ToString("yyyyMMdd");
                                flaw.EndTime = createDateTime.AddHours(24).ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0206");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'现病史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'现病史')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[现病史]的数据组和数据元");


                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0207");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'既往史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'既往史')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[既往史]的数据组和数据元");
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0208");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'个人史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[个人史]的数据组和数据元");


                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0209");
                        if (qcItem != null)
                        {
                            // Any one of the three history names is enough. Each one is tried as
                            // both a Section and a NewCtrl.
                            sectionList = new List<string>(6);
                            sectionList.Add("//Section[contains(@Reserve2,'月经史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                            sectionList.Add("//Section[contains(@Reserve2,'婚育史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                            sectionList.Add("//Section[contains(@Reserve2,'月经婚育史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'月经婚育史')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[月经史]/[婚育史]/[月经婚育史]之一的数据组和数据元");
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0210");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'家族史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'家族史')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[家族史]的数据组和数据元");
                        }
                    }
                    if (document != null)
                    {
                        // Each history part is checked with recording turned off, and the missing
                        // parts are gathered into one flaw. The deduction is ItemScore times the
                        // number of missing parts: lacking 既往史 and 家族史 gives 2 × ItemScore.
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0214");
                        sectionScore = 0;
                        strSECTION2 = "";
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'既往史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'既往史')]");
                            // With false, false the call only reports. A true result here means
                            // the part is missing, and the counting below turns each true into one
                            // missing part in strSECTION2.
                            sectionExist = LackSection(inHospitalId, writMedicalRecord.WritId, qcItem
                                , qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime
                                , createDateTime.AddHours(24) , false, false
                                , "入院记录中缺名称包含[既往史]的数据组和数据元");
                            if (sectionExist)
                            {
                                strSECTION2 = "既往史";
                                sectionScore++;
                            }

                            sectionList = new List<string>(4);
                            sectionList.Add("//Section[contains(@Reserve2,'个人史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                            sectionList.Add("//Section[contains(@Reserve2,'婚育史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                            // A missing part makes LackSection return true here. Personal history
                            // and marital history are treated as one part.
                            sectionExist = LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , false, false
                                , "入院记录中缺名称包含[个人史]/[婚育史]之一的数据组和数据元");
                            if (sectionExist)
                            {
                                if (strSECTION2 != "")
                                    strSECTION2 += "、个人史（婚育史）";
                                else
                                    strSECTION2 += "个人史（婚育史）";
                                sectionScore++;
                            }

                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'家族史')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'家族史')]");
                            sectionExist = LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , false, false
                                , "入院记录中缺名称包含[家族史]的数据组和数据元");
                            if (sectionExist)
                            {
                                if (strSECTION2 != "")
                                    strSECTION2 += "、家族史";
                                else
                                    strSECTION2 += "家族史";
                                sectionScore++;

                            }

                            // Menstrual history is required only when the gender text contains
                            // "女".
                            if (inpatient.Gender.Contains("女"))
                            {
                                sectionList = new List<string>(2);
                                sectionList.Add("//Section[contains(@Reserve2,'月经史')]");
                                sectionList.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                                sectionExist = LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                    , false, false
                                    , "入院记录中缺名称包含[月经史]的数据组和数据元");
                                if (sectionExist)
                                {
                                    if (strSECTION2 != "")
                                        strSECTION2 += "及女性患者月经史";
                                    else
                                        strSECTION2 += "女性患者月经史";
                                    sectionScore++;

                                }
                            }

                            if (sectionScore > 0)
                            {
                                // The text is built as, for example, "缺既往史、家族史". The separator is
                                // dropped when the list so far is empty.
                                strSECTION2 = "缺" + strSECTION2;
                                // This flaw is given no WritId and no duty group in this block,
                                // unlike the section checks of the same group. Its window runs
                                // from admission to admission + 24 h.
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, strSECTION2);
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = createDateTime.AddHours(24).Date.ToString("yyyyMMdd");
                                flaw.EndTime = createDateTime.AddHours(24).ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    newItem.ItemScore *= sectionScore;
                                    itemMinusScore.Add(newItem);

                                }
                            }
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0211");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'体格检查')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'体格检查')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[体格检查]的数据组和数据元");


                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0218");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'精神检查')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'精神检查')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[辅助检查]的数据组和数据元");

                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0212");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            // Four alternatives are passed, so either 初步诊断 or 入院诊断, as a Section
                            // or as a NewCtrl, satisfies 0212.
                            sectionList.Add("//Section[contains(@Reserve2,'初步诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                            sectionList.Add("//Section[contains(@Reserve2,'入院诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[初步诊断]的数据组和数据元");


                        }
                    }
                    // fFlag starts true and is cleared by the first admission diagnosis dated at
                    // or before admission + 48 h. When the diagnosis table is empty or has no such
                    // row, the flaw stands. Unlike its neighbours, this check does not need the
                    // admission record.
                    fFlag = true;
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0213");
                    if (dtZD.Rows.Count > 0)
                    {
                        if (qcItem != null)
                        {
                            foreach (DataRow drZD in dtZD.Rows)
                            {
                                if (Convert.ToString(drZD["ZDLB00"]) == "2")
                                {
                                    startSTime = CommonHandler.GetDateTime(Convert.ToString(drZD["ZDRQ00"]), Convert.ToString(drZD["ZDSJ00"]));
                                    // ">= 0" counts a diagnosis dated exactly at the 48-hour mark
                                    // as on time.
                                    if (DateTime.Compare(createDateTime.AddHours(48), startSTime) >= 0)
                                    {
                                        fFlag = false; break;
                                    }
                                }
                            }
                        }
                    }
                    // The flaw is added whenever fFlag survived the loop, which includes an empty
                    // diagnosis table. It gets no WritId because no writ is involved.
                    if (fFlag && qcItem != null)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                        flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                        flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                        flaw.EndDate = createDateTime.AddHours(48).Date.ToString("yyyyMMdd");
                        flaw.EndTime = createDateTime.AddHours(48).ToString("HH:mm:ss");
                        mrfList.Add(flaw);
                        if (qcItem.Code != "")
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0215");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");

                            // The flaw is raised unless the western discharge-diagnosis node
                            // contains the name of at least one ZDLB00 "3" diagnosis as a
                            // substring of its InnerXml. A node that is present but has no
                            // matching name fails the same way as a missing node.
                            fFlag = false;
                            node = null;
                            foreach (string sectionString in sectionList)
                            {
                                node = document.SelectSingleNode(sectionString);
                                if (node != null)
                                {

                                    // The rows are read through ds.Tables["diagnose"], which is
                                    // the same table object as dtZD.
                                    foreach (DataRow drZD in ds.Tables["diagnose"].Rows)
                                    {
                                        // Both the class and the name are trimmed before
                                        // comparing. String.Contains with an empty string returns
                                        // true, so a class "3" row with a blank name matches any
                                        // node that is present. A node containing "肺炎" matches a
                                        // class "3" row named 肺炎.
                                        if (Convert.ToString(drZD["ZDLB00"]).Trim() == "3"
                                            && node.InnerXml.Contains(Convert.ToString(drZD["ZDMC00"]).Trim()))
                                        {
                                            fFlag = true;
                                            break;
                                        }
                                    }
                                    if (fFlag)
                                    {
                                        break;
                                    }

                                }
                            }
                            if (!fFlag)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院主要诊断");
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = outDateTime.ToString("yyyyMMdd");
                                flaw.EndTime = outDateTime.ToString("HH:mm:ss");
                                // strMessage keeps whatever text was last assigned to it earlier
                                // in the method. That may be empty.
                                flaw.Tip = strMessage;
                                flaw.WritId = writMedicalRecord.WritId;
                                GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }


                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0216");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");

                            fFlag = false;
                            node = null;
                            foreach (string sectionString in sectionList)
                            {
                                node = document.SelectSingleNode(sectionString);
                                if (node != null)
                                {
                                    foreach (DataRow drZD in ds.Tables["diagnose"].Rows)
                                    {
                                        // This is the same search as 0215, but against ZDLB00 "4"
                                        // rows.
                                        if (Convert.ToString(drZD["ZDLB00"]).Trim() == "4"
                                            && node.InnerXml.Contains(Convert.ToString(drZD["ZDMC00"]).Trim()))
                                        {
                                            fFlag = true;
                                            break;
                                        }
                                    }
                                    if (fFlag)
                                        break;
                                }
                            }
                            if (!fFlag)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院其他诊断");
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = outDateTime.ToString("yyyyMMdd");
                                flaw.EndTime = outDateTime.ToString("HH:mm:ss");
                                flaw.Tip = strMessage;
                                flaw.WritId = writMedicalRecord.WritId;
                                GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }


                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0217");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            // Both words must appear in the same Reserve2 value, in either order,
                            // for a node to count as the TCM diagnosis.
                            sectionList.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[中医诊断]的数据组和数据元");
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0219");
                        if (qcItem != null)
                        {
                            sectionList = new List<string>(2);
                            // As in 0217, both words must occur in Reserve2 for the node to count.
                            sectionList.Add("//Section[contains(@Reserve2,'住院医师') and contains(@Reserve2,'上级医师')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'住院医师') and contains(@Reserve2,'上级医师')]");
                            LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(24)
                                , true, true
                                , "入院记录中缺名称包含[中医诊断]的数据组和数据元");
                        }
                    }



                    #endregion
                }

                #endregion

                #region 首次病程日期大于入院时间+8小时未完成
                // The first-course-record checks start only 8 hours after admission.
                if (DateTime.Compare(createDateTime.AddHours(8), curTime) < 0)
                {
                    // The shared writ and XML are cleared again, so the first-course group can
                    // never judge the admission record by mistake.
                    writMedicalRecord = null;
                    document = null;

                    #region 首次病程记录
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0301");

                    //找到最近一次发生的病历
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        // Only the exact 首次病程记录 code matches. Unlike 0306 and 0342, no prefix
                        // match is used.
                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.首次病程记录)
                        {
                            writMedicalRecord = writMedicalRecord2;
                            break;
                        }
                    }
                    //从写入病历记录中获得
                    if (writMedicalRecord == null)
                    {
                        if (qcItem != null)
                        {

                            // The content is a fixed text followed by the 未创建 suffix, rather than
                            // the item name used by 0201.
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "缺首次病程记录" + strNotSubmitFlaw1);
                            GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                            flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                            flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                            flaw.EndDate = outDateTime.ToString("yyyyMMdd");
                            flaw.EndTime = outDateTime.ToString("HH:mm:ss");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }

                        }
                    }
                    else
                    {
                        // A parse failure here throws and ends the whole evaluation, just as for
                        // the admission record.
                        document = new XmlDocument();
                        sr = new System.IO.StringReader(writMedicalRecord.XMLNR0);
                        document.Load(sr);
                    }

                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0340");
                        if (qcItem != null)
                        {
                            strSECTION2 = "";
                            strSECTION3 = "";

                            // Region is a third alternative in this group, so a part written as a
                            // Region element also counts as present.
                            sectionList = new List<string>(3);
                            sectionList.Add("//Section[contains(@Reserve2,'病例特点')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'病例特点')]");
                            sectionList.Add("//Region[contains(@Reserve2,'病例特点')]");
                            // Each part is looked up as a Section, NewCtrl or Region element.
                            // Missing parts are gathered into one flaw with one unscaled
                            // deduction. strSECTION2 holds the short list used as the content, and
                            // strSECTION3 holds the long list used as the tip.
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(8)
                                , false, false, ""))
                            {
                                strSECTION2 = "病例特点";
                                strSECTION3 = "缺名称包含[病例特点]的数据组和数据元";
                            }
                            sectionList = new List<string>(3);
                            sectionList.Add("//Section[contains(@Reserve2,'诊断依据')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                            sectionList.Add("//Region[contains(@Reserve2,'诊断依据')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(8)
                                , false, false, ""))
                            {
                                if (strSECTION2 != "")
                                {
                                    strSECTION2 += "、";
                                    strSECTION3 += "，";
                                }
                                strSECTION2 += "诊断依据";
                                strSECTION3 += "缺名称包含[诊断依据]的数据组和数据元";
                            }
                            sectionList = new List<string>(3);
                            sectionList.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                            sectionList.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(8)
                                , false, false, ""))
                            {
                                if (strSECTION2 != "")
                                {
                                    strSECTION2 += "、";
                                    strSECTION3 += "，";
                                }
                                strSECTION2 += "鉴别诊断";
                                strSECTION3 += "缺名称包含[鉴别诊断]的数据组和数据元";
                            }
                            sectionList = new List<string>(3);
                            sectionList.Add("//Section[contains(@Reserve2,'诊疗计划')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'诊疗计划')]");
                            sectionList.Add("//Region[contains(@Reserve2,'诊疗计划')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime.AddHours(8)
                                , false, false, ""))
                            {
                                if (strSECTION2 != "")
                                {
                                    strSECTION2 += "、";
                                    strSECTION3 += "，";
                                }
                                strSECTION2 += "诊疗计划";
                                strSECTION3 += "缺名称包含[诊疗计划]的数据组和数据元";
                            }
                            // For example, missing 诊断依据 and 诊疗计划 gives the content "首程缺诊断依据、诊疗计划"
                            // and a tip of "首程" plus both long texts joined by "，". The deduction
                            // is one unscaled ItemScore, however many parts are missing.
                            if (strSECTION2 != "")
                            {
                                if (qcItem != null)
                                {
                                    strSECTION2 = "首程缺" + strSECTION2;
                                    strSECTION3 = "首程" + strSECTION3;
                                    flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, strSECTION2);
                                    flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                    flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                    flaw.EndDate = createDateTime.AddHours(8).Date.ToString("yyyyMMdd");
                                    flaw.EndTime = createDateTime.AddHours(8).ToString("HH:mm:ss");
                                    flaw.WritId = writMedicalRecord.WritId;
                                    flaw.Tip = strSECTION3;
                                    GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                    mrfList.Add(flaw);
                                    if (qcItem.Code != "")
                                    {
                                        newItem = qcItem.Clone();
                                        itemMinusScore.Add(newItem);
                                    }

                                }
                            }
                        }

                    }

                    if (writMedicalRecord != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0302");
                        if (qcItem != null)
                        {
                            submitCreateTime = CommonHandler.GetDateTime(
                                writMedicalRecord.CreateDate,
                                writMedicalRecord.CreateTime);
                            submitSubmitTime = CommonHandler.GetDateTime(
                                writMedicalRecord.SubmitDate,
                                writMedicalRecord.SubmitTime);

                            if (blnSaveToSubmit)
                                createSubmitTime = submitCreateTime;
                            else
                                createSubmitTime = submitSubmitTime;

                            // The deadline is admission + 8 hours, judged by creation or submit
                            // time according to blnSaveToSubmit.
                            if (DateTime.Compare(createDateTime.AddHours(8), createSubmitTime) < 0)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = createDateTime.AddHours(8).Date.ToString("yyyyMMdd");
                                flaw.EndTime = createDateTime.AddHours(8).ToString("HH:mm:ss");

                                flaw.Tip = GetFlawTip(writMedicalRecord.WritName, DateTime.MaxValue, submitCreateTime, submitSubmitTime, blnSaveToSubmit);

                                flaw.WritId = writMedicalRecord.WritId;

                                if (submitSubmitTime == DateTime.MaxValue || submitSubmitTime.ToString("yyyyMMdd") == strMaxOutDate)
                                    flaw.Content += strNotSubmitFlaw2;
                                else
                                    flaw.Content += strNotSubmitFlaw3;
                                GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = createDateTime.AddHours(8).Date.ToString("yyyyMMdd");
                                flaw.EndTime = createDateTime.AddHours(8).ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }

                            }
                        }
                    }
                    if (document != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0303");
                        // The TCM checks run only when the patient's current department has
                        // medical type "1". Every other department gets the western-medicine
                        // checks in the else branch.
                        if (qcItem != null && inpatient.CurrentDeptMedicalType == "1")
                        {
                            strSECTION2 = "";
                            sectionScore = 0;
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            // With true, false, LackSection records each missing part as its own
                            // flaw but adds no deduction. The deduction is added once below,
                            // multiplied by the count of missing parts. Two missing parts give 2 ×
                            // ItemScore.
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "首程缺中医诊断", document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime
                                , createDateTime.AddHours(8), true, false
                                , "首程缺名称包含[中医诊断]的数据组和数据元"))
                            {
                                sectionScore++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'中医辨病辩证依据')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'中医辨病辩证依据')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "首程缺中医辨病辩证依据", document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime
                                , createDateTime.AddHours(8), true, false
                                , "首程缺名称包含[中医辨病辩证依据]的数据组和数据元"))
                            {
                                sectionScore++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "首程缺中医鉴别诊断", document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime
                                , createDateTime.AddHours(8), true, false
                                , "首程缺名称包含[中医鉴别诊断]的数据组和数据元"))
                            {
                                sectionScore++;
                            }
                            if (qcItem.Code != "" && sectionScore > 0)
                            {
                                newItem = qcItem.Clone();
                                newItem.ItemScore *= sectionScore;
                                itemMinusScore.Add(newItem);
                            }

                        }
                        else if (qcItem != null)
                        {
                            // Any department medical type other than "1", including an empty one,
                            // takes this western-medicine branch.
                            strSECTION2 = "";
                            sectionScore = 0;
                            sectionList = new List<string>(2);
                            // Six alternatives are passed, so any one of 西医诊断, 初步诊断 or 入院诊断, as a
                            // Section or as a NewCtrl, satisfies the first part.
                            sectionList.Add("//Section[contains(@Reserve2,'西医诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'西医诊断')]");
                            sectionList.Add("//Section[contains(@Reserve2,'初步诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                            sectionList.Add("//Section[contains(@Reserve2,'入院诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "首程缺西医诊断", document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime
                                , createDateTime.AddHours(8), true, false
                                , "首程缺名称包含[西医诊断]/[初步诊断]/[入院诊断]之一的数据组和数据元"))
                            {
                                sectionScore++;
                            }
                            sectionList = new List<string>(3);
                            sectionList.Add("//Section[contains(@Reserve2,'诊断依据')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                            sectionList.Add("//Region[contains(@Reserve2,'诊断依据')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "首程缺诊断依据", document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime
                                , createDateTime.AddHours(8), true, false
                                , "首程缺名称包含[诊断依据]的数据组和数据元"))
                            {
                                sectionScore++;
                            }
                            sectionList = new List<string>(3);
                            sectionList.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                            sectionList.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "首程缺鉴别诊断", document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime
                                , createDateTime.AddHours(8), true, false
                                , "首程缺名称包含[鉴别诊断]的数据组和数据元"))
                            {
                                sectionScore++;
                            }
                            if (qcItem.Code != "" && sectionScore > 0)
                            {
                                newItem = qcItem.Clone();
                                newItem.ItemScore *= sectionScore;
                                itemMinusScore.Add(newItem);
                            }

                        }
                    }

                    if (writMedicalRecord != null)
                    {
                        qcItem = GetEvaluateByCodeInList(qcitemList, "0304");
                        if (qcItem != null)
                        {
                            // Records written below level 2 need a level-2 or higher auditor
                            // signature within 48 hours of admission.
                            if (writMedicalRecord.WriteDoctorLevel < 2)
                            {
                                // For example, admission on day D at 08:00 and a level-2 signature
                                // on D+2 at 09:00 is one hour past the 48-hour mark and fails. A
                                // level-1 auditor fails whatever the signing time.
                                if (writMedicalRecord.Auditing2DoctorLevel < 2
                                    || DateTime.Compare(createDateTime.AddHours(48),
                                        CommonHandler.GetDateTime(writMedicalRecord.Auditing2Date, writMedicalRecord.Auditing2Time)) < 0)
                                {
                                    flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                                    GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);
                                    flaw.WritId = writMedicalRecord.WritId;
                                    flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                                    flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                                    flaw.EndDate = createDateTime.AddHours(48).Date.ToString("yyyyMMdd");
                                    flaw.EndTime = createDateTime.AddHours(48).ToString("HH:mm:ss");
                                    mrfList.Add(flaw);
                                    if (qcItem.Code != "")
                                    {
                                        newItem = qcItem.Clone();
                                        itemMinusScore.Add(newItem);
                                    }
                                }
                            }

                        }
                    }

                    #endregion
                }
                #endregion

                #region 每2天病程日期大于入院时间+3天完成  或行科室调整完成 或应转科未及时转科完成 或科内会诊完成 每日病程抽查 2,5分/次  每日抽查病程抽查 3,5分/次

                // This resets the counter before the day-by-day course checks. Each block below
                // that multiplies ItemScore relies on it.
                minusScoreCount = 0;
                // 0305 covers only the second and third days of the stay. minusScoreCount was
                // reset just above, so its deduction counts only these two days.
                qcItem = GetEvaluateByCodeInList(qcitemList, "0305");
                if (qcItem != null)
                {
                    strSECTION2 = "";
                    //不算出院的那一天
                    for (i = 2; i <= 3; i++)
                    {
                        // The break test uses the full admission time, not its date. With
                        // admission on day D at 15:00 and discharge on D+2 at 10:00, D 15:00 plus
                        // two days is D+2 15:00, which is past discharge, so neither day is
                        // checked.
                        if (DateTime.Compare(createDateTime.AddDays(i), outDateTime) > 0)
                        {
                            break;
                        }
                        blnSectionInWrit = false;
                        blnFlawExist = false;
                        // For i = 2 the window is the whole calendar day after the admission date,
                        // and for i = 3 the day after that. Admission on day D at 15:00 gives D+1
                        // 00:00 to D+2 00:00, then D+2 00:00 to D+3 00:00.
                        strMessage = "缺入院第" + i.ToString() + "天病程记录";
                        // CheckIfFinishWrit returns null when the window holds a suitable record.
                        // Otherwise it returns a flaw that has not yet been added, and the caller
                        // counts it and adds it.
                        flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.病程记录
                            , createDateTime.Date.AddDays(i - 1), createDateTime.Date.AddDays(i), mrFlowList, strMessage, inHospitalId, qcItem);
                        if (flaw != null)
                        {
                            //一段时间内只要有一个病程记录就满足
                            minusScoreCount++;
                            mrfList.Add(flaw);

                        }
                    }
                    // For example, both days missing gives two flaws and one deduction entry of 2
                    // × ItemScore.
                    if (qcItem.Code != "" && minusScoreCount > 0)
                    {
                        newItem = qcItem.Clone();
                        newItem.ItemScore *= minusScoreCount;
                        itemMinusScore.Add(newItem);

                    }
                }

                // 0306 asks only whether any course-type writ exists at all during the stay. Its
                // timing is not checked here.
                qcItem = GetEvaluateByCodeInList(qcitemList, "0306");
                if (qcItem != null)
                {

                    blnSectionInWrit = false;
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        // StartsWith accepts any writ whose item code begins with the
                        // course-record code, including subtypes.
                        if (writMedicalRecord2.ItemCode.StartsWith(MedicalRecordItemCode.病程记录))
                        {
                            blnSectionInWrit = true;
                            break;
                        }

                    }
                    // The flaw window spans the whole stay, from admission to the clamped
                    // discharge.
                    if (blnSectionInWrit == false)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, qcItem.QcItemName + strNotSubmitFlaw1);
                        flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                        flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                        flaw.EndDate = outDateTime.ToString("yyyyMMdd");
                        flaw.EndTime = outDateTime.ToString("HH:mm:ss");
                        mrfList.Add(flaw);
                        if (qcItem.Code != "")
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);
                        }

                    }
                }
                qcItem = GetEvaluateByCodeInList(qcitemList, "0307");
                if (qcItem != null)
                {
                    strSECTION2 = "";
                    // The counter is reset here, so 0307's deduction does not include the days
                    // already counted by 0305.
                    minusScoreCount = 0;
                    for (int k = 0; k < illnessStateList.Count; k++)
                    {
                        // The required interval depends on the illness state: 1 day for state "1",
                        // 2 days for "2" and 3 days for every other state.
                        if (illnessStateList[k].IllnessState == "1")
                        {
                            remainDays = 1;
                            strMessage = "【病危】";
                        }
                        else if (illnessStateList[k].IllnessState == "2")
                        {
                            remainDays = 2;
                            strMessage = "【病重】";
                        }
                        else
                        {
                            remainDays = 3;
                            strMessage = "";
                        }

                        // The first state period skips its first 3 days, which the admission-day
                        // checks above already cover. Later periods start at midnight of their own
                        // start date.
                        if (k == 0)
                        {
                            startSTime = illnessStateList[k].DtStartDate.AddDays(3).Date;
                        }
                        else
                            startSTime = illnessStateList[k].DtStartDate.Date;

                        // A window is checked only when it ends by the period end. A 3-day state
                        // from D+3 to D+8 gives D+3→D+6 only, because the next window would end at
                        // D+9.
                        while (startSTime.AddDays(remainDays) <= illnessStateList[k].DtEndDate)
                        {
                            blnSectionInWrit = false;
                            blnFlawExist = false;

                            // The content is the state marker, then the window start date, then
                            // the day count. For example, a state "2" window gives 【病重】 followed
                            // by the date and "起2天内无病程记录".
                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.病程记录
                            , startSTime, startSTime.AddDays(remainDays), mrFlowList
                            , strMessage + "自" + startSTime.ToString("yyyy年MM月dd日") + "起" + remainDays.ToString() + "天内无病程记录",
                            inHospitalId, qcItem);
                            if (flaw != null)
                            {
                                //一段时间内只要有一个病程记录就满足
                                minusScoreCount++;
                                mrfList.Add(flaw);

                            }

                            startSTime = startSTime.AddDays(remainDays);
                        }
                    }
                    if (qcItem.Code != "" && minusScoreCount > 0)
                    {
                        newItem = qcItem.Clone();
                        newItem.ItemScore *= minusScoreCount;
                        itemMinusScore.Add(newItem);

                    }
                }

                qcItem = GetEvaluateByCodeInList(qcitemList, "0308");
                qcItem2 = GetEvaluateByCodeInList(qcitemList, "0309");
                // 0308 and 0309 are both evaluated only when there is at least one consultation
                // row.
                if (dtHZ.Rows.Count > 0)
                {
                    // minusScoreCount counts missing consultation records for 0308, and lateCount
                    // counts late ones for 0309. Both start at zero for this block.
                    minusScoreCount = 0;
                    int lateCount = 0;

                    //取最近的一次
                    endDateTime = curTime;
                    // Consultations are walked newest-first. Each one's window runs from its
                    // request time up to the next later request, or up to now for the newest. A
                    // later consultation's record therefore never satisfies an earlier one.
                    for (i = dtHZ.Rows.Count - 1; i >= 0; i--)
                    {
                        dr = dtHZ.Rows[i];
                        strOperationDate = Convert.ToString(dr["HZRQ00"]);
                        strOperationEndDate = Convert.ToString(dr["HZSJ00"]);

                        startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                        // Unlike the operation and rescue loops, no one-day grouping test is
                        // applied here, so every consultation row gets its own window and its own
                        // check.
                        cutOffTime = endDateTime;
                        endDateTime = startSTime;
                        blnSectionInWrit = false;
                        blnFlawExist = false;

                        flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.会诊意见记录
                            , endDateTime, cutOffTime, mrFlowList, endDateTime.ToString("yyyy年MM月dd日") + "已行会诊缺会诊意见记录单"
                            , inHospitalId, qcItem);
                        if (flaw != null)
                        {
                            //一段时间内只要有一个病程记录就满足
                            minusScoreCount++;
                            mrfList.Add(flaw);
                            // A missing consultation record also feeds the combined 0343 count and
                            // text. The continue skips the lateness check for this consultation.
                            checkMinusScore++;
                            checkMinusText += "/" + flaw.Content;

                            continue;

                        }
                        // The lateness scan runs only when 0309 is configured, and only for
                        // consultations whose window held a record, because the missing case
                        // continued above.
                        if (qcItem2 != null)
                        {
                            // Every consultation-record writ is tested, not only the first one, so
                            // several late records in one window give several flaws.
                            for (int j = 0; j < mrwList.Count; j++)
                            {
                                writMedicalRecord = mrwList[j];
                                if (writMedicalRecord.ItemCode == MedicalRecordItemCode.会诊意见记录)
                                {
                                    submitCreateTime = CommonHandler.GetDateTime(
                                        writMedicalRecord.CreateDate,
                                        writMedicalRecord.CreateTime);
                                    submitSubmitTime = CommonHandler.GetDateTime(
                                        writMedicalRecord.SubmitDate,
                                        writMedicalRecord.SubmitTime);

                                    if (blnSaveToSubmit)
                                        createSubmitTime = submitCreateTime;
                                    else
                                        createSubmitTime = submitSubmitTime;

                                    // A record counts as late when it lies in this consultation's
                                    // window but was created or submitted more than 48 hours after
                                    // the request. Each such record adds one flaw and raises
                                    // lateCount.
                                    if (DateTime.Compare(endDateTime, createSubmitTime) <= 0
                                        && DateTime.Compare(cutOffTime, createSubmitTime) > 0
                                        && DateTime.Compare(endDateTime.AddHours(48), createSubmitTime) < 0)
                                    {
                                        lateCount++;
                                        // For example, a request on day D at 09:00, a record timed
                                        // D+2 at 10:00 and the next request on D+5 put the record
                                        // inside the window and one hour past the 48-hour mark, so
                                        // it counts as late.
                                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem2, endDateTime.ToString("yyyy年MM月dd日") + "的会诊单48小时内无会诊");
                                        flaw.WritId = writMedicalRecord.WritId;
                                        GetDutyDoctorGroupInFlaw(mrFlowList, endDateTime, flaw);
                                        flaw.StartDate = endDateTime.ToString("yyyyMMdd");
                                        flaw.StartTime = endDateTime.ToString("HH:mm:ss");
                                        flaw.EndDate = endDateTime.AddHours(48).Date.ToString("yyyyMMdd");
                                        flaw.EndTime = endDateTime.AddHours(48).ToString("HH:mm:ss");
                                        mrfList.Add(flaw);
                                    }

                                }
                            }
                        }
                    }
                    if (qcItem != null)
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            newItem.ItemScore *= minusScoreCount;
                            itemMinusScore.Add(newItem);

                        }
                    // 0309 is deducted once, as ItemScore × lateCount in a single entry.
                    if (qcItem2 != null)
                    {
                        if (qcItem2.Code != "" && lateCount > 0)
                        {
                            newItem = qcItem2.Clone();
                            newItem.ItemScore *= lateCount;
                            itemMinusScore.Add(newItem);

                        }

                    }

                }


                qcItem = GetEvaluateByCodeInList(qcitemList, "0310");
                qcItem2 = GetEvaluateByCodeInList(qcitemList, "0311");
                // With fewer than two flow entries there can be no department change.
                if (mrFlowList.Count > 1)
                {
                    // Consecutive entries are compared in pairs, so a patient moved through three
                    // departments has two transfers checked.
                    for (int k = 1; k < mrFlowList.Count; k++)
                    {
                        // A change of InDeptId between consecutive entries is a transfer. The
                        // transfer-out record must fall within the earlier entry's span, and the
                        // transfer-in record within the later entry's span.
                        if (mrFlowList[k].InDeptId != mrFlowList[k - 1].InDeptId)
                        {
                            blnSectionInWrit = false;
                            blnFlawExist = false;
                            blnDueFlawExist = false;
                            blnMinusScore = false;

                            // The earlier entry's in and out times bound the transfer-out search,
                            // and the later entry's times bound the transfer-in search. The open
                            // last entry ends at the clamped discharge set at the top of the
                            // method.
                            lastInDateTime = CommonHandler.GetDateTime(mrFlowList[k - 1].InDate, mrFlowList[k - 1].InTime);
                            endDateTime = CommonHandler.GetDateTime(mrFlowList[k - 1].OutDate, mrFlowList[k - 1].OutTime);


                            startSTime = CommonHandler.GetDateTime(mrFlowList[k].InDate, mrFlowList[k].InTime);
                            cutOffTime = CommonHandler.GetDateTime(mrFlowList[k].OutDate, mrFlowList[k].OutTime);
                            // Both records are always checked, so a transfer missing both gives
                            // two candidate flaws that are merged below into one.
                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit
                                , mrwList, MedicalRecordItemCode.转出记录, lastInDateTime, endDateTime, mrFlowList
                                , startSTime.ToString("yyyy年MM月dd日") + "的转科缺转出记录"
                                , inHospitalId, qcItem);
                            flaw2 = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.转入记录, startSTime, cutOffTime, mrFlowList
                                , startSTime.ToString("yyyy年MM月dd日") + "的转科缺转入记录"
                                , inHospitalId, qcItem);
                            if (flaw != null || flaw2 != null)
                            {
                                if (flaw != null && flaw2 != null)
                                {
                                    // The combined content keeps the text after the first "缺" of
                                    // the transfer-in flaw. "...的转科缺转入记录" becomes "...缺转出记录和转入记录".
                                    // If the text has no "缺", IndexOf returns -1 and the whole
                                    // text is appended.
                                    flaw.Content = flaw.Content + "和" + flaw2.Content.Substring(flaw2.Content.IndexOf("缺") + 1);
                                    // The transfer-in tip is appended after "；" only when it is
                                    // not empty, so an empty second tip leaves the first one
                                    // unchanged.
                                    if (flaw2.Tip != "")
                                        flaw.Tip = flaw.Tip + "；" + flaw2.Tip;
                                    mrfList.Add(flaw);
                                    // When both records are missing, the 0343 count rises by 2,
                                    // and the transfer item's deduction is still added only once.
                                    checkMinusScore += 2;
                                    checkMinusText += "/" + flaw.Content;
                                }
                                else if (flaw != null)
                                {
                                    mrfList.Add(flaw);
                                    checkMinusScore += 1;
                                    checkMinusText += "/" + flaw.Content;

                                }
                                else if (flaw2 != null)
                                {
                                    mrfList.Add(flaw2);
                                    checkMinusScore += 1;
                                    checkMinusText += "/" + flaw2.Content;
                                }
                                // One 0310 deduction is added for each transfer that lacks either
                                // record.
                                if (qcItem != null)
                                {
                                    if (qcItem.Code != "")
                                    {
                                        newItem = qcItem.Clone();
                                        itemMinusScore.Add(newItem);

                                    }
                                }
                            }

                            // The 8-hour check runs only when a transfer-in record exists. Each
                            // transfer-in record inside the new entry's span that was timed more
                            // than 8 hours after the transfer gives a 0311 flaw and deduction.
                            if (flaw2 == null)
                            {
                                if (qcItem2 != null)
                                {
                                    for (int j = 0; j < mrwList.Count; j++)
                                    {
                                        writMedicalRecord = mrwList[j];
                                        if (writMedicalRecord.ItemCode == MedicalRecordItemCode.转入记录)
                                        {
                                            submitCreateTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.CreateDate,
                                                writMedicalRecord.CreateTime);
                                            submitSubmitTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.SubmitDate,
                                                writMedicalRecord.SubmitTime);

                                            if (blnSaveToSubmit)
                                                createSubmitTime = submitCreateTime;
                                            else
                                                createSubmitTime = submitSubmitTime;

                                            // For example, a transfer on day D at 10:00 and a
                                            // transfer-in record timed D at 19:00 inside the new
                                            // entry's span is one hour past the 8-hour mark and is
                                            // flagged.
                                            if (DateTime.Compare(startSTime, createSubmitTime) <= 0
                                                && DateTime.Compare(cutOffTime, createSubmitTime) > 0
                                                && DateTime.Compare(startSTime.AddHours(8), createSubmitTime) < 0)
                                            {
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem2, startSTime.ToString("yyyy年MM月dd日") + "转科未在（8）小时内完成转入记录");
                                                flaw.WritId = writMedicalRecord.WritId;
                                                GetDutyDoctorGroupInFlaw(mrFlowList, startSTime, flaw);
                                                flaw.StartDate = startSTime.ToString("yyyyMMdd");
                                                flaw.StartTime = startSTime.ToString("HH:mm:ss");
                                                flaw.EndDate = startSTime.AddHours(8).Date.ToString("yyyyMMdd");
                                                flaw.EndTime = startSTime.AddHours(8).ToString("HH:mm:ss");
                                                mrfList.Add(flaw);
                                                if (qcItem2.Code != "")
                                                {
                                                    newItem = qcItem2.Clone();
                                                    itemMinusScore.Add(newItem);
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                }

                qcItem = GetEvaluateByCodeInList(qcitemList, "0312");
                if (qcItem != null)
                {
                    // The reset keeps the counts of earlier blocks out of 0312, which counts only
                    // failed 30-day blocks.
                    minusScoreCount = 0;
                    startSTime = createDateTime.Date;
                    // Fixed 30-day blocks are counted from midnight of the admission day. A block
                    // is checked only when it ends by discharge, or by now. A 65-day stay checks
                    // days 0–30 and 30–60.
                    while (!(DateTime.Compare(startSTime.AddDays(30), outDateTime) > 0))
                    {
                        blnSectionInWrit = false;
                        blnFlawExist = false;

                        flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit
                            , mrwList, MedicalRecordItemCode.阶段小结
                            , startSTime, startSTime.AddDays(30), mrFlowList, "自" + startSTime.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, qcItem);
                        // The block is satisfied by a stage summary, or failing that by a
                        // transfer-out, transfer-in, handover or take-over record. Each fallback
                        // runs only while the previous one still returned a flaw.
                        if (flaw != null)
                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.转出记录, startSTime, startSTime.AddDays(30), mrFlowList, "自" + startSTime.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, qcItem);
                        if (flaw != null)
                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.转入记录, startSTime, startSTime.AddDays(30), mrFlowList, "自" + startSTime.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, qcItem);
                        if (flaw != null)
                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.交班记录, startSTime, startSTime.AddDays(30), mrFlowList, "自" + startSTime.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, qcItem);
                        if (flaw != null)
                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.接班记录, startSTime, startSTime.AddDays(30), mrFlowList, "自" + startSTime.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, qcItem);

                        // A block that lacks all five record types adds one flaw, one 0312 count
                        // and one 0343 point. Two failed blocks give 2 × ItemScore for 0312.
                        if (flaw != null)
                        {
                            minusScoreCount++;
                            mrfList.Add(flaw);
                            checkMinusScore++;
                            checkMinusText += "/" + flaw.Content;
                        }

                        startSTime = startSTime.AddDays(30);
                    }

                    if (qcItem.Code != "" && minusScoreCount > 0)
                    {
                        newItem = qcItem.Clone();
                        newItem.ItemScore *= minusScoreCount;
                        itemMinusScore.Add(newItem);
                    }
                }
                #endregion

                #region 转科或病情交班 3,5分/例   阶段小结缺失或质量低下 3,5分/次

                qcItem = GetEvaluateByCodeInList(qcitemList, "0313");
                qcItem2 = GetEvaluateByCodeInList(qcitemList, "0314");
                // The reset is outside the count test, so 0313's count always starts at zero, even
                // when there is only one flow entry.
                minusScoreCount = 0;
                if (mrFlowList.Count > 1)
                {
                    for (int k = 1; k < mrFlowList.Count; k++)
                    {
                        // A change of doctor group inside the same department is a hand-over. The
                        // handover record is due in the earlier group's span, and the take-over
                        // record in the later group's span.
                        if (mrFlowList[k].InDeptId == mrFlowList[k - 1].InDeptId && mrFlowList[k].InDoctorGroupId != mrFlowList[k - 1].InDoctorGroupId)
                        {
                            blnSectionInWrit = false;
                            blnFlawExist = false;
                            blnDueFlawExist = false;
                            blnMinusScore = false;

                            lastInDateTime = CommonHandler.GetDateTime(mrFlowList[k - 1].InDate, mrFlowList[k - 1].InTime);
                            endDateTime = CommonHandler.GetDateTime(mrFlowList[k - 1].OutDate, mrFlowList[k - 1].OutTime);


                            startSTime = CommonHandler.GetDateTime(mrFlowList[k].InDate, mrFlowList[k].InTime);
                            cutOffTime = CommonHandler.GetDateTime(mrFlowList[k].OutDate, mrFlowList[k].OutTime);



                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.交班记录
                                , lastInDateTime, endDateTime, mrFlowList
                                , startSTime.ToString("yyyy年MM月dd日") + "的转组缺交班记录", inHospitalId, qcItem);
                            flaw2 = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.接班记录, startSTime, cutOffTime, mrFlowList
                                , startSTime.ToString("yyyy年MM月dd日") + "的转组缺接班记录", inHospitalId, qcItem);
                            if (flaw != null || flaw2 != null)
                            {
                                // One 0313 deduction is counted for each hand-over with any record
                                // missing. The 0343 count rises by 1 or 2, following how many
                                // records are missing.
                                minusScoreCount++;
                                if (flaw != null && flaw2 != null)
                                {
                                    flaw.Content = flaw.Content + "和" + flaw2.Content.Substring(flaw2.Content.IndexOf("缺") + 1);
                                    if (flaw2.Tip != "")
                                        flaw.Tip = flaw.Tip + "；" + flaw2.Tip;
                                    mrfList.Add(flaw);
                                    checkMinusScore += 2;
                                    checkMinusText += "/" + flaw.Content;

                                }
                                else if (flaw != null)
                                {
                                    mrfList.Add(flaw);
                                    checkMinusScore += 1;
                                    checkMinusText += "/" + flaw.Content;
                                }
                                else if (flaw2 != null)
                                {
                                    mrfList.Add(flaw2);
                                    checkMinusScore += 1;
                                    checkMinusText += "/" + flaw2.Content;

                                }
                            }

                            // Late take-over records inside the new span, timed more than 8 hours
                            // after the change, are flagged under 0314.
                            if (flaw2 == null)
                            {
                                if (qcItem2 != null)
                                {
                                    for (int j = 0; j < mrwList.Count; j++)
                                    {
                                        writMedicalRecord = mrwList[j];
                                        if (writMedicalRecord.ItemCode == MedicalRecordItemCode.接班记录)
                                        {


                                            submitCreateTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.CreateDate,
                                                writMedicalRecord.CreateTime);
                                            submitSubmitTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.SubmitDate,
                                                writMedicalRecord.SubmitTime);

                                            if (blnSaveToSubmit)
                                                createSubmitTime = submitCreateTime;
                                            else
                                                createSubmitTime = submitSubmitTime;

                                            if (DateTime.Compare(startSTime, createSubmitTime) <= 0
                                                && DateTime.Compare(cutOffTime, createSubmitTime) > 0
                                                && DateTime.Compare(startSTime.AddHours(8), createSubmitTime) < 0)
                                            {
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem2, startSTime.ToString("yyyy年MM月dd日") + "转组未在（8）小时内完成接班记录");
                                                flaw.WritId = writMedicalRecord.WritId;
                                                GetDutyDoctorGroupInFlaw(mrFlowList, startSTime, flaw);
                                                flaw.StartDate = startSTime.ToString("yyyyMMdd");
                                                flaw.StartTime = startSTime.ToString("HH:mm:ss");
                                                flaw.EndDate = startSTime.AddHours(8).Date.ToString("yyyyMMdd");
                                                flaw.EndTime = startSTime.AddHours(8).ToString("HH:mm:ss");
                                                mrfList.Add(flaw);
                                                if (qcItem2.Code != "")
                                                {
                                                    newItem = qcItem2.Clone();
                                                    itemMinusScore.Add(newItem);
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    // 0313 is deducted ItemScore × the number of hand-overs that lack either
                    // record.
                    if (qcItem != null)
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            newItem.ItemScore *= minusScoreCount;
                            itemMinusScore.Add(newItem);

                        }

                }
                #endregion

                #region 3,15	出院记录未在规定8日内上交		出院时间+1个工作日内	出院时间+7天	否	0

                // The day-before-discharge check applies only to discharged patients.
                if (outIsLock == false)
                {
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0315");
                    if (qcItem != null)
                    {
                        blnSectionInWrit = false;
                        blnFlawExist = false;
                        // The window is the whole calendar day before the discharge date.
                        flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.病程记录
                            , outDateTime.Date.AddDays(-1), outDateTime.Date, mrFlowList
                            , "缺出院(" + outDateTime.Date.ToString("yyyy年MM月dd日") + ")前一天病程记录", inHospitalId, qcItem);
                        // Discharge on day D at 11:00 gives a window from D−1 00:00 to D 00:00.
                        // The window ends before the discharge day starts.
                        if (flaw != null)
                        {
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }

                        }
                    }
                }
                if (outIsLock == false)
                {
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0341");
                    if (qcItem != null)
                    {
                        blnSectionInWrit = false;
                        blnFlawExist = false;
                        // This window covers both the day before discharge and the discharge day
                        // itself, so a record on either day satisfies 0341.
                        flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.病程记录
                            , outDateTime.Date.AddDays(-1), outDateTime.Date.AddDays(1), mrFlowList
                            , "缺出院(" + outDateTime.Date.ToString("yyyy年MM月dd日") + ")前一天或当天病程记录", inHospitalId, qcItem);
                        if (flaw != null)
                        {
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }

                        }
                    }
                }
                #endregion

                #region 3,16	未按时完成死亡病例讨论记录	死亡时间+7天
                // writMedicalRecord and document are cleared here. 0317 and 0318 then see only a
                // death-discussion record, and never a record left over from an earlier block.
                writMedicalRecord = null;
                document = null;
                qcItem = GetEvaluateByCodeInList(qcitemList, "0316");
                if (qcItem != null)
                {
                    // The first death-discussion writ in list order is taken, whatever its
                    // template name. 0319 later runs its own search that also checks the template
                    // name.
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.死亡病例讨论记录)
                        {
                            writMedicalRecord = writMedicalRecord2;
                            break;
                        }


                    }
                    // A missing discussion record is a flaw only for a recorded death. It also
                    // feeds the 0343 count.
                    if (blnLock && writMedicalRecord == null)
                    {
                        // The window runs from death to death + 7 days. Its end date comes from
                        // .Date of that moment and its end time from the full value.
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, qcItem.QcItemName + strNotSubmitFlaw1);
                        GetDutyDoctorGroupInFlaw(mrFlowList, diedDateTime, flaw);
                        flaw.StartDate = diedDateTime.ToString("yyyyMMdd");
                        flaw.StartTime = diedDateTime.ToString("HH:mm:ss");
                        flaw.EndDate = diedDateTime.AddDays(7).Date.ToString("yyyyMMdd");
                        flaw.EndTime = diedDateTime.AddDays(7).ToString("HH:mm:ss");
                        mrfList.Add(flaw);
                        if (qcItem.Code != "")
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);
                        }
                        checkMinusScore++;
                        checkMinusText += "/" + flaw.Content;
                    }
                    else if (blnLock)
                    {
                        // The discussion record's XML is parsed only for a recorded death, because
                        // 0318 reads document only when blnLock is set.
                        document = new XmlDocument();
                        sr = new System.IO.StringReader(writMedicalRecord.XMLNR0);
                        document.Load(sr);
                    }

                }
                // For a recorded death, this block needs the discussion record found by the 0316
                // loop above. If item 0316 is not configured, writMedicalRecord stays null and
                // this block is skipped.
                if (blnLock && writMedicalRecord != null)
                {
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0317");
                    if (qcItem != null)
                    {
                        submitCreateTime = CommonHandler.GetDateTime(
                            writMedicalRecord.CreateDate,
                            writMedicalRecord.CreateTime);
                        submitSubmitTime = CommonHandler.GetDateTime(
                            writMedicalRecord.SubmitDate,
                            writMedicalRecord.SubmitTime);

                        if (blnSaveToSubmit)
                            createSubmitTime = submitCreateTime;
                        else
                            createSubmitTime = submitSubmitTime;

                        // The deadline is death + 7 days.
                        if (DateTime.Compare(diedDateTime.AddDays(7), createSubmitTime) < 0)
                        {
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                            flaw.StartDate = diedDateTime.ToString("yyyyMMdd");
                            flaw.StartTime = diedDateTime.ToString("HH:mm:ss");
                            flaw.EndDate = diedDateTime.AddDays(7).Date.ToString("yyyyMMdd");
                            flaw.EndTime = diedDateTime.AddDays(7).ToString("HH:mm:ss");

                            flaw.Tip = GetFlawTip(writMedicalRecord.WritName, DateTime.MaxValue, submitCreateTime, submitSubmitTime, blnSaveToSubmit);

                            flaw.WritId = writMedicalRecord.WritId;

                            if (submitSubmitTime == DateTime.MaxValue || submitSubmitTime.ToString("yyyyMMdd") == strMaxOutDate)
                                flaw.Content += strNotSubmitFlaw2;
                            else
                                flaw.Content += strNotSubmitFlaw3;
                            // The duty group here is looked up at the admission time, while 0316
                            // and 0318 use the death time.
                            GetDutyDoctorGroupInFlaw(mrFlowList, createDateTime, flaw);

                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }

                    }

                }

                // 0318 needs both a recorded death and the XML parsed in 0316's found branch.
                // document was cleared before 0316, so when 0316 is not configured document stays
                // null and 0318 is skipped.
                if (blnLock && document != null)
                {
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0318");
                    if (qcItem != null)
                    {
                        strSECTION2 = "";
                        strSECTION3 = "";
                        sectionList = new List<string>(2);
                        sectionList.Add("//Section[contains(@Reserve2,'死因分析')]");
                        sectionList.Add("//NewCtrl[contains(@Reserve2,'死因分析')]");
                        // The death time is passed as both window bounds. The call only tests for
                        // the section, with recording turned off.
                        if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, diedDateTime, diedDateTime, false, false, ""))
                        {
                            strSECTION2 = "死因分析";
                            strSECTION3 = "缺名称包含[死因分析]的数据组和数据元";
                        }
                        sectionList = new List<string>(2);
                        sectionList.Add("//Section[contains(@Reserve2,'经验教训')]");
                        sectionList.Add("//NewCtrl[contains(@Reserve2,'经验教训')]");
                        if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, diedDateTime, diedDateTime, false, false, ""))
                        {
                            if (strSECTION2 != "")
                            {
                                strSECTION2 += "、";
                                strSECTION3 += "，";
                            }
                            strSECTION2 += "经验教训";
                            strSECTION3 += "缺名称包含[经验教训]的数据组和数据元";

                        }
                        // For example, both parts missing gives "死亡病例讨论记录缺死因分析、经验教训" as the
                        // content, one flaw and one unscaled deduction.
                        if (strSECTION2 != "")
                        {
                            strSECTION2 = "死亡病例讨论记录缺" + strSECTION2;
                            strSECTION3 = "死亡病例讨论记录" + strSECTION3;
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, strSECTION2);
                            flaw.WritId = writMedicalRecord.WritId;
                            flaw.Tip = strSECTION3;
                            GetDutyDoctorGroupInFlaw(mrFlowList, diedDateTime, flaw);
                            flaw.StartDate = diedDateTime.ToString("yyyyMMdd");
                            flaw.StartTime = diedDateTime.ToString("HH:mm:ss");
                            flaw.EndDate = diedDateTime.AddDays(7).Date.ToString("yyyyMMdd");
                            flaw.EndTime = diedDateTime.AddDays(7).ToString("HH:mm:ss");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }
                    }


                }

                // The shared writ and XML are cleared again, so 0319 judges only a writ its own
                // search finds.
                writMedicalRecord = null;
                document = null;
                qcItem = GetEvaluateByCodeInList(qcitemList, "0319");
                if (qcItem != null)
                {
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        // Only discussion records whose template name contains "科" satisfy 0319.
                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.死亡病例讨论记录
                            && writMedicalRecord2.TemplateName != null
                            && writMedicalRecord2.TemplateName.Contains("科")
                            )
                        {
                            writMedicalRecord = writMedicalRecord2;
                            break;
                        }


                    }
                    // Without a recorded death, this check adds nothing, even when no matching
                    // writ exists.
                    if (blnLock && writMedicalRecord == null)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                        GetDutyDoctorGroupInFlaw(mrFlowList, diedDateTime, flaw);
                        flaw.StartDate = diedDateTime.ToString("yyyyMMdd");
                        flaw.StartTime = diedDateTime.ToString("HH:mm:ss");
                        flaw.EndDate = diedDateTime.AddDays(7).Date.ToString("yyyyMMdd");
                        flaw.EndTime = diedDateTime.AddDays(7).ToString("HH:mm:ss");
                        mrfList.Add(flaw);
                        if (qcItem.Code != "")
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);
                        }

                    }
                }

                qcItem = GetEvaluateByCodeInList(qcitemList, "0343");
                if (qcItem != null)
                {
                    // This adds one combined flaw for every check point collected above:
                    // consultations, transfers, hand-overs, stage summaries and the missing death
                    // discussion. Substring(1) drops the leading "/". The deduction is ItemScore
                    // times the count, so three points give 3 × ItemScore.
                    if (checkMinusScore > 0)
                    {


                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, checkMinusText.Substring(1));
                        mrfList.Add(flaw);

                        if (qcItem.Code != "")
                        {
                            newItem = qcItem.Clone();
                            newItem.ItemScore *= checkMinusScore;
                            itemMinusScore.Add(newItem);
                        }

                    }
                }
                if (blnLock)
                {
                    qcItem = GetEvaluateByCodeInList(qcitemList, "030301");
                    if (qcItem != null)
                    {
                        // The window passed runs from admission to the death time.
                        startSTime = diedDateTime;

                        // A rescue record must exist between admission and death.
                        flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.抢救记录
                            , createDateTime, startSTime, mrFlowList, diedDateTime.ToString("yyyy年MM月dd日") + "死亡病历缺死亡前抢救记录"
                            , inHospitalId, qcItem);
                        if (flaw != null)
                        {
                            mrfList.Add(flaw);

                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }
                        }

                    }
                }

                #endregion

                #region 3,21	抢救当日无文字记录	出院时间+1个工作日内	出院后关闭
                #region 3,22	未按时补记抢救记录	出院时间+1个工作日内	出院后关闭

                qcItem = GetEvaluateByCodeInList(qcitemList, "0321");
                qcItem2 = GetEvaluateByCodeInList(qcitemList, "0322");
                // minusScoreCount and flaw2 are reset for this block. After the loop, flaw2 tells
                // whether any late rescue record was found.
                minusScoreCount = 0;
                // Because endDateTime starts at now, an order whose time lies within one day
                // before now fails the grouping test below and is not checked yet. If now is day D
                // at 12:00, an order at D−1 14:00 is skipped and one at D−1 10:00 is checked.
                endDateTime = curTime;
                flaw2 = null;
                // Advice rows are walked newest-first. Rows without a stop date are skipped.
                for (i = dtZLXMJC.Rows.Count - 1; i >= 0; i--)
                {
                    dr = dtZLXMJC.Rows[i];
                    strItemName = Convert.ToString(dr["ZLXMJC"]);
                    strOperationDate = Convert.ToString(dr["TQRQ00"]);
                    strOperationEndDate = Convert.ToString(dr["TQSJ00"]);

                    if (strOperationDate == null || strOperationDate == "")
                    { }
                    else
                    {
                        startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);

                        // A rescue order is considered only when it is more than one day before
                        // the previously accepted one. Orders within a day of each other are
                        // treated as one episode. Each accepted order's window runs to the
                        // previous accepted one, or to now.
                        if (strItemName.Contains("抢救") && DateTime.Compare(endDateTime.AddDays(-1), startSTime) > 0)
                        {
                            cutOffTime = endDateTime;
                            endDateTime = startSTime;
                            blnSectionInWrit = false;
                            blnFlawExist = false;

                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.抢救记录
                                , endDateTime, cutOffTime, mrFlowList, endDateTime.ToString("yyyy年MM月dd日") + "有抢救医嘱缺抢救记录"
                                , inHospitalId, qcItem);
                            if (flaw != null)
                            {
                                minusScoreCount++;
                                mrfList.Add(flaw);

                            }
                            else
                            {
                                // Late rescue records are looked for only when this order's window
                                // did hold a rescue record.
                                if (qcItem2 != null)
                                {
                                    for (int j = 0; j < mrwList.Count; j++)
                                    {
                                        writMedicalRecord = mrwList[j];
                                        if (writMedicalRecord.ItemCode == MedicalRecordItemCode.抢救记录)
                                        {
                                            submitCreateTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.CreateDate,
                                                writMedicalRecord.CreateTime);
                                            submitSubmitTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.SubmitDate,
                                                writMedicalRecord.SubmitTime);

                                            if (blnSaveToSubmit)
                                                createSubmitTime = submitCreateTime;
                                            else
                                                createSubmitTime = submitSubmitTime;

                                            // A rescue record in the window that was timed more
                                            // than 6 hours after the order is flagged.
                                            if (DateTime.Compare(endDateTime, createSubmitTime) <= 0
                                                && DateTime.Compare(cutOffTime, createSubmitTime) > 0
                                                && DateTime.Compare(endDateTime.AddHours(6), createSubmitTime) < 0)
                                            {
                                                // For example, an order on day D at 08:00 and a
                                                // rescue record timed D at 15:00 inside the window
                                                // is one hour past the 6-hour mark.
                                                flaw2 = GetFlawEntityFromEvaluate(inHospitalId, qcItem2, endDateTime.ToString("yyyy年MM月dd日") + "有抢救医嘱未在6小时内补记抢救记录");
                                                flaw2.WritId = writMedicalRecord.WritId;
                                                GetDutyDoctorGroupInFlaw(mrFlowList, endDateTime, flaw2);
                                                flaw2.StartDate = endDateTime.ToString("yyyyMMdd");
                                                flaw2.StartTime = endDateTime.ToString("HH:mm:ss");
                                                flaw2.EndDate = endDateTime.AddHours(6).Date.ToString("yyyyMMdd");
                                                flaw2.EndTime = endDateTime.AddHours(6).ToString("HH:mm:ss");
                                                mrfList.Add(flaw2);
                                            }

                                        }
                                    }
                                }
                            }


                        }
                    }
                }
                if (qcItem != null)
                    if (qcItem.Code != "" && minusScoreCount > 0)
                    {
                        newItem = qcItem.Clone();
                        // 0321 is deducted ItemScore × the number of checked orders without a
                        // rescue record.
                        newItem.ItemScore *= minusScoreCount;
                        itemMinusScore.Add(newItem);
                    }
                if (qcItem2 != null)
                {
                    // However many late rescue records are found, 0322 is deducted once.
                    if (qcItem2.Code != "" && flaw2 != null)
                    {
                        newItem = qcItem2.Clone();
                        itemMinusScore.Add(newItem);
                    }

                }


                #endregion
                #endregion

                #region 3,29	没有上级医师查房记录	出院时间+1个工作日内
                qcItem = GetEvaluateByCodeInList(qcitemList, "0342");
                if (qcItem != null)
                {

                    blnSectionInWrit = false;
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        // StartsWith accepts any writ whose item code begins with the
                        // supervisor-rounds code, so a subtype also satisfies 0342.
                        if (writMedicalRecord2.ItemCode.StartsWith(MedicalRecordItemCode.上级医师查房记录))
                        {
                            blnSectionInWrit = true;
                            break;
                        }

                    }
                    // With no supervisor-rounds writ at all, the flaw covers the whole stay and
                    // its content is just the item name.
                    if (blnSectionInWrit == false)
                    {
                        flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, qcItem.QcItemName);
                        flaw.StartDate = createDateTime.ToString("yyyyMMdd");
                        flaw.StartTime = createDateTime.ToString("HH:mm:ss");
                        flaw.EndDate = outDateTime.ToString("yyyyMMdd");
                        flaw.EndTime = outDateTime.ToString("HH:mm:ss");
                        mrfList.Add(flaw);
                        if (qcItem.Code != "")
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);
                        }

                    }
                }
                #endregion

                #region 3,30	住院48小时内无主治（上级）医师首次查房记录	住院时间+8小时内
                qcItem = GetEvaluateByCodeInList(qcitemList, "0323");
                if (qcItem != null)
                {
                    // This check applies only to stays of at least 2 whole days.
                    if (diedDays >= 2)
                    {
                        blnSectionInWrit = false;
                        blnFlawExist = false;
                        // The window runs from admission to admission + 48 h. A stay of one whole
                        // day is skipped, because diedDays must reach 2.
                        flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.上级医师查房记录
                            , createDateTime, createDateTime.AddHours(48), mrFlowList
                            , "患者住院48小时内无主治或上级医师首次查房记录"
                            , inHospitalId, qcItem);
                        if (flaw != null)
                        {
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }

                        }


                    }
                }
                #endregion

                #region 3,32	单位时间内科主任（副主任）查房次数不够	3,1分/次	住院期间		否	0

                qcItem = GetEvaluateByCodeInList(qcitemList, "0325");
                if (qcItem != null)
                {
                    // This check applies only to stays of at least 7 whole days. Only state "1"
                    // and "2" periods are checked, in 7-day windows from each period's start date.
                    if (diedDays >= 7)
                    {
                        minusScoreCount = 0;
                        strSECTION2 = "";
                        for (int k = 0; k < illnessStateList.Count; k++)
                        {

                            // States other than "1" and "2" are ignored here. Each 7-day window
                            // starts at midnight of the period's start date, and a window is
                            // checked only when it ends by the period end.
                            if (illnessStateList[k].IllnessState == "1"
                                || illnessStateList[k].IllnessState == "2")
                            {
                                strMessage = "【危重病人】自";
                                remainDays = 7;
                                startSTime = illnessStateList[k].DtStartDate.Date;
                                while (startSTime.AddDays(remainDays) <= illnessStateList[k].DtEndDate)
                                {
                                    blnSectionInWrit = false;
                                    blnFlawExist = false;

                                    // The "&&主任" suffix is passed with the item code.
                                    // CheckIfFinishWrit reads it as a rule that narrows the match.
                                    flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.上级医师查房记录 + "&&主任"
                                        , startSTime, startSTime.AddDays(remainDays), mrFlowList
                                        , "自" + startSTime.ToString("yyyy年MM月dd日") + "起一周内无科主任或副主任以上医师查房记录",
                                        inHospitalId, qcItem);
                                    if (flaw != null)
                                    {
                                        //一段时间内只要有一个病程记录就满足
                                        minusScoreCount++;
                                        mrfList.Add(flaw);

                                    }

                                    startSTime = startSTime.AddDays(remainDays);
                                }
                            }
                        }
                        // Any number of missed weeks gives one unscaled deduction.
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    }
                }
                #endregion

                #region 3,75 上级医师查房记录过期而未补签 3分/例 查房日+72小时后
                qcItem = GetEvaluateByCodeInList(qcitemList, "0326");
                if (qcItem != null)
                {
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        // Only the exact supervisor-rounds code is judged here, unlike the prefix
                        // match used by 0342.
                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.上级医师查房记录)
                        {
                            // Each supervisor-rounding record starts as compliant.
                            blnSectionInWrit = true;
                            writMedicalRecord = writMedicalRecord2;

                            submitCreateTime = CommonHandler.GetDateTime(
                                        writMedicalRecord.CreateDate,
                                        writMedicalRecord.CreateTime);
                            submitSubmitTime = CommonHandler.GetDateTime(
                                writMedicalRecord.SubmitDate,
                                writMedicalRecord.SubmitTime);

                            if (blnSaveToSubmit)
                                createSubmitTime = submitCreateTime;
                            else
                                createSubmitTime = submitSubmitTime;


                            // A record is judged only once 72 hours have passed since its creation
                            // or submit time. A record written by a doctor below level 2 then
                            // needs an auditor signature no later than that 72-hour mark. One flaw
                            // and one deduction are added per failing record.
                            if (DateTime.Compare(createSubmitTime.AddHours(72), curTime) < 0)
                            {
                                if (writMedicalRecord.WriteDoctorLevel < 2)
                                {
                                    // Any non-zero Auditing2DoctorLevel counts as an audit here.
                                    // Only level 0 fails without the auditor's time being looked
                                    // at.
                                    if (writMedicalRecord.Auditing2DoctorLevel == 0)
                                        blnSectionInWrit = false;
                                    else
                                    {
                                        submitSubmitTime2 = CommonHandler.GetDateTime(
                                            writMedicalRecord.Auditing2Date,
                                            writMedicalRecord.Auditing2Time);

                                        // For example, a record timed on day D at 09:00 and an
                                        // auditor signature on D+3 at 10:00 is one hour past the
                                        // 72-hour mark and fails.
                                        if (DateTime.Compare(createSubmitTime.AddHours(72), submitSubmitTime2) < 0)
                                        {
                                            blnSectionInWrit = false;
                                        }

                                    }
                                }
                            }

                            if (blnSectionInWrit == false)
                            {
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "上级医师（72h内）未对本人的查房意见[" + submitCreateTime.ToString("yyyy年MM月dd日") + "]及时审核签字");
                                flaw.WritId = writMedicalRecord2.WritId;
                                flaw.Tip = "上级医师（72h内）未对本人的查房意见[" + submitCreateTime.ToString("yyyy年MM月dd日") + "]及时审核签字";
                                flaw.StartDate = submitCreateTime.ToString("yyyyMMdd");
                                flaw.StartTime = submitCreateTime.ToString("HH:mm:ss");
                                flaw.EndDate = submitCreateTime.AddHours(72).Date.ToString("yyyyMMdd");
                                flaw.EndTime = submitCreateTime.AddHours(72).ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }
                        }

                    }
                }
                #endregion

                #region 3,33	手术记录未在规定8日内上交		手术后8日	手术后8日	否	0

                qcItem = GetEvaluateByCodeInList(qcitemList, "0327");
                if (qcItem != null)
                {
                    if (dtSS.Rows.Count > 0)
                    {
                        minusScoreCount = 0;
                        endDateTime = DateTime.MinValue;
                        // Operation rows are in ascending start order. endDateTime starts at
                        // MinValue, so the first elective operation's preop window begins at
                        // MinValue.
                        for (i = 0; i < dtSS.Rows.Count; i++)
                        {
                            dr = dtSS.Rows[i];
                            strItemName = Convert.ToString(dr["ssmc00"]);
                            strName = Convert.ToString(dr["ssdjmc"]);
                            strSECTION2 = Convert.ToString(dr["jzbz00"]);
                            strOperationDate = Convert.ToString(dr["ssqsrq"]);
                            strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                            startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                            // Only elective operations ("n" in jzbz00, any case) are checked. An
                            // operation within one day after the previously checked one is
                            // skipped. The preop summary must lie between the previous checked
                            // operation and this one.
                            if (strSECTION2.ToLower() == "n" && DateTime.Compare(endDateTime.AddDays(1), startSTime) < 0)
                            {
                                //上一次手术的时间
                                cutOffTime = endDateTime;
                                //转成最新结束手术的时间
                                endDateTime = startSTime;
                                blnSectionInWrit = false;
                                blnFlawExist = false;

                                // The window runs from the previous checked elective operation, or
                                // DateTime.MinValue for the first, up to this operation's start.
                                // Elective operations on day D and on D+5 give the windows
                                // MinValue to D and D to D+5.
                                flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.术前小结
                                    , cutOffTime, endDateTime, mrFlowList
                                    , endDateTime.ToString("yyyy年MM月dd日") + "的择期手术（" + strItemName + "）缺术前小结", inHospitalId, qcItem);

                                if (flaw != null)
                                {
                                    minusScoreCount++;
                                    mrfList.Add(flaw);

                                }
                            }

                        }
                        // Any number of missing summaries gives one unscaled deduction.
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    }
                }
                #endregion

                #region 择期手术术前小结 3分/例  手术当日后

                qcItem = GetEvaluateByCodeInList(qcitemList, "0328");
                if (qcItem != null)
                {
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.术前小结)
                        {
                            blnSectionInWrit = true;
                            writMedicalRecord = writMedicalRecord2;
                            // Each summary's XML is parsed anew into the shared document, which
                            // stays set after this block ends.
                            document = new XmlDocument();
                            sr = new System.IO.StringReader(writMedicalRecord.XMLNR0);
                            document.Load(sr);
                            strSECTION2 = "";
                            strSECTION3 = "";
                            submitDateTime = CommonHandler.GetDateTime(writMedicalRecord.CreateDate, writMedicalRecord.CreateTime);
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'手术分级')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'手术分级')]");
                            // The admission time is passed as both bounds. The call only tests for
                            // the section, with recording turned off. Every preop summary is
                            // checked, and each incomplete one adds a flaw and a deduction.
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime, false, false, ""))
                            {
                                strSECTION2 = "手术分级";
                                strSECTION3 = "缺名称包含[手术分级]的数据组和数据元";
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'切口类别')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'切口类别')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime, false, false, ""))
                            {
                                if (strSECTION2 != "")
                                {
                                    strSECTION2 += "、";
                                    strSECTION3 += "，";
                                }
                                strSECTION2 += "切口类别";
                                strSECTION3 += "缺名称包含[切口类别]的数据组和数据元";
                            }
                            if (strSECTION2 != "")
                            {
                                strSECTION2 = "术前小结中缺" + strSECTION2;
                                strSECTION3 = "术前小结中" + strSECTION3;
                                // The content starts with the summary's creation date. Only the
                                // end of the window is set here, to the creation time.
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, submitDateTime.ToString("yyyy年MM月dd日") + strSECTION2);
                                flaw.WritId = writMedicalRecord.WritId;
                                flaw.Tip = strSECTION3;
                                GetDutyDoctorGroupInFlaw(mrFlowList, diedDateTime, flaw);
                                flaw.EndDate = submitDateTime.ToString("yyyyMMdd");
                                flaw.EndTime = submitDateTime.ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }

                        }
                    }
                }
                #endregion

                #region 中等以上手术术前讨论记录 3分/例  手术当日后
                qcItem = GetEvaluateByCodeInList(qcitemList, "0329");
                if (qcItem != null)
                {
                    if (dtSS.Rows.Count > 0)
                    {
                        minusScoreCount = 0;
                        endDateTime = DateTime.MinValue;
                        for (i = 0; i < dtSS.Rows.Count; i++)
                        {
                            dr = dtSS.Rows[i];
                            strItemName = Convert.ToString(dr["ssmc00"]);
                            strName = Convert.ToString(dr["ssdjmc"]);
                            strOperationDate = Convert.ToString(dr["ssqsrq"]);
                            strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                            startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                            // Only operations whose grade name contains "中" or "大" are checked.
                            // The one-day grouping and the window rule are the same as for 0327.
                            if ((strName.Contains("中") || strName.Contains("大")) && DateTime.Compare(endDateTime.AddDays(1), startSTime) < 0)
                            {
                                //上一次手术的时间
                                cutOffTime = endDateTime;
                                //转成最新结束手术的时间
                                endDateTime = startSTime;
                                blnSectionInWrit = false;
                                blnFlawExist = false;

                                // The window rule matches 0327: it runs from the previous checked
                                // operation to this one.
                                flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.术前讨论记录
                                    , cutOffTime, endDateTime, mrFlowList
                                    , endDateTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）缺术前讨论记录（中等以上手术）", inHospitalId, qcItem);

                                if (flaw != null)
                                {
                                    minusScoreCount++;
                                    mrfList.Add(flaw);

                                }
                            }

                        }
                        // Any number of missing discussion records gives one unscaled deduction.
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    }
                }
                #endregion

                #region 中等以上手术术前讨论记录有无讨论内容 2分/例  手术当日后

                qcItem = GetEvaluateByCodeInList(qcitemList, "0330");
                if (qcItem != null)
                {
                    for (i = 0; i < mrwList.Count; i++)
                    {
                        writMedicalRecord2 = mrwList[i];
                        if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.术前讨论记录)
                        {
                            blnSectionInWrit = true;
                            writMedicalRecord = writMedicalRecord2;
                            document = new XmlDocument();
                            sr = new System.IO.StringReader(writMedicalRecord.XMLNR0);
                            document.Load(sr);
                            strSECTION2 = "";
                            strSECTION3 = "";
                            submitDateTime = CommonHandler.GetDateTime(writMedicalRecord.CreateDate, writMedicalRecord.CreateTime);
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'手术方案')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'手术方案')]");
                            // As in 0328, the admission time is passed for both bounds and
                            // recording is turned off, so only the returned result is used.
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime, false, false, ""))
                            {
                                strSECTION2 = "手术方案";
                                strSECTION3 = "缺名称包含[手术方案]的数据组和数据元";
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'防范措施')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'防范措施')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, qcItem.QcItemName, document, sectionList, mrfList, itemMinusScore, mrFlowList, createDateTime, createDateTime, false, false, ""))
                            {
                                if (strSECTION2 != "")
                                {
                                    strSECTION2 += "、";
                                    strSECTION3 += "，";
                                }
                                strSECTION2 += "防范措施";
                                strSECTION3 += "缺名称包含[防范措施]的数据组和数据元";
                            }
                            if (strSECTION2 != "")
                            {
                                strSECTION2 = "术前讨论内容缺" + strSECTION2;
                                strSECTION3 = "术前讨论内容" + strSECTION3;
                                // For example, a discussion missing both parts gets its creation
                                // date followed by "术前讨论内容缺手术方案、防范措施".
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, submitDateTime.ToString("yyyy年MM月dd日") + strSECTION2);
                                flaw.WritId = writMedicalRecord.WritId;
                                flaw.Tip = strSECTION3;
                                GetDutyDoctorGroupInFlaw(mrFlowList, diedDateTime, flaw);
                                flaw.EndDate = submitDateTime.ToString("yyyyMMdd");
                                flaw.EndTime = submitDateTime.ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }

                        }
                    }
                }
                #endregion

                #region 3,36	手术当日无手术相关病程记录	手术日	手术日1天内
                qcItem = GetEvaluateByCodeInList(qcitemList, "0331");
                if (qcItem != null)
                {
                    if (dtSS.Rows.Count > 0)
                    {
                        minusScoreCount = 0;
                        endDateTime = DateTime.MinValue;
                        // Every operation that starts more than one day after the previously
                        // accepted one is checked, whatever its grade or elective flag. Operations
                        // on day D at 09:00 and D at 20:00 give one check, for the first only.
                        for (i = 0; i < dtSS.Rows.Count; i++)
                        {
                            dr = dtSS.Rows[i];
                            strItemName = Convert.ToString(dr["ssmc00"]);
                            strName = Convert.ToString(dr["ssdjmc"]);
                            strOperationDate = Convert.ToString(dr["ssqsrq"]);
                            strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                            startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                            // The window is the calendar day before the surgery, ending at
                            // the surgery's start (cutOffTime).
                            if (DateTime.Compare(endDateTime.AddDays(1), startSTime) < 0)
                            {
                                cutOffTime = startSTime;
                                //转成最新结束手术的时间
                                endDateTime = startSTime;
                                blnSectionInWrit = false;
                                blnFlawExist = false;

                                flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.病程记录
                                    , cutOffTime.Date.AddDays(-1), cutOffTime, mrFlowList
                                    , cutOffTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）缺术前一天病程记录", inHospitalId, qcItem);

                                if (flaw != null)
                                {
                                    minusScoreCount++;
                                    mrfList.Add(flaw);

                                }
                            }

                        }
                        // Any number of operations lacking the record gives one unscaled
                        // deduction.
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    }


                }
                #endregion

                #region 3,37	术后有术前未提交的病历记录	术后8小时内
                qcItem = GetEvaluateByCodeInList(qcitemList, "0332");
                if (qcItem != null)
                {
                    if (dtSS.Rows.Count > 0)
                    {
                        minusScoreCount = 0;
                        //取最近的一次
                        endDateTime = curTime;
                        // Operations are walked newest-first with the same one-day grouping. Each
                        // operation's window runs from its start to the next later operation, or
                        // to now.
                        for (i = dtSS.Rows.Count - 1; i >= 0; i--)
                        {
                            dr = dtSS.Rows[i];
                            strItemName = Convert.ToString(dr["ssmc00"]);
                            strName = Convert.ToString(dr["ssdjmc"]);
                            strSECTION2 = Convert.ToString(dr["jzbz00"]);
                            strOperationDate = Convert.ToString(dr["ssqsrq"]);
                            strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                            startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                            // An operation is checked only when it started more than one day
                            // before the previously accepted one, or before now for the newest. An
                            // operation that began less than a day ago is not checked yet.
                            if (DateTime.Compare(endDateTime.AddDays(-1), startSTime) > 0)
                            {
                                cutOffTime = endDateTime;
                                //转成最新结束手术的时间
                                endDateTime = startSTime;
                                blnSectionInWrit = false;
                                blnFlawExist = false;

                                // The window runs from this operation's start to the next later
                                // checked operation, or to now for the newest.
                                flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.麻醉记录
                                    , endDateTime, cutOffTime, mrFlowList
                                    , endDateTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）缺麻醉记录单", inHospitalId, qcItem);

                                if (flaw != null)
                                {
                                    minusScoreCount++;
                                    mrfList.Add(flaw);

                                }
                            }

                        }
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    }


                }
                if (dtSS.Rows.Count > 0)
                {
                    minusScoreCount = 0;
                    // learderCount counts late surgery records for 0334, and minusScoreCount
                    // counts operations without any surgery record for 0333.
                    int learderCount = 0;
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0333");
                    qcItem2 = GetEvaluateByCodeInList(qcitemList, "0334");
                    //取最近的一次
                    endDateTime = curTime;
                    for (i = dtSS.Rows.Count - 1; i >= 0; i--)
                    {
                        dr = dtSS.Rows[i];
                        strItemName = Convert.ToString(dr["ssmc00"]);
                        strName = Convert.ToString(dr["ssdjmc"]);
                        strSECTION2 = Convert.ToString(dr["jzbz00"]);
                        strOperationDate = Convert.ToString(dr["ssqsrq"]);
                        strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                        startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                        if (DateTime.Compare(endDateTime.AddDays(-1), startSTime) > 0)
                        {
                            cutOffTime = endDateTime;
                            //转成最新结束手术的时间
                            endDateTime = startSTime;
                            blnSectionInWrit = false;
                            blnFlawExist = false;

                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.手术记录
                                , endDateTime, cutOffTime, mrFlowList
                                , endDateTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）缺手术记录"
                                , inHospitalId, qcItem);

                            if (flaw != null)
                            {
                                minusScoreCount++;
                                mrfList.Add(flaw);

                            }
                            else
                            {
                                // Late records are searched for only when the operation's window
                                // holds a surgery record.
                                if (qcItem2 != null)
                                {
                                    for (int j = 0; j < mrwList.Count; j++)
                                    {
                                        writMedicalRecord = mrwList[j];
                                        if (writMedicalRecord.ItemCode == MedicalRecordItemCode.手术记录)
                                        {
                                            submitCreateTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.CreateDate,
                                                writMedicalRecord.CreateTime);
                                            submitSubmitTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.SubmitDate,
                                                writMedicalRecord.SubmitTime);

                                            if (blnSaveToSubmit)
                                                createSubmitTime = submitCreateTime;
                                            else
                                                createSubmitTime = submitSubmitTime;

                                            // A surgery record in the window timed more than 24
                                            // hours after the operation is flagged under 0334.
                                            if (DateTime.Compare(endDateTime, createSubmitTime) <= 0
                                                && DateTime.Compare(cutOffTime, createSubmitTime) > 0
                                                && DateTime.Compare(endDateTime.AddHours(24), createSubmitTime) < 0)
                                            {
                                                learderCount++;
                                                // For example, an operation on day D at 08:00 and a
                                                // surgery record timed D+1 at 09:00 inside the
                                                // window is one hour past the 24-hour mark. The
                                                // content ends with 0334's item name.
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem2,
                                                    endDateTime.ToString("yyyy年MM月dd日") + "手术（" + strItemName + "）的" + qcItem2.QcItemName);
                                                flaw.WritId = writMedicalRecord.WritId;
                                                GetDutyDoctorGroupInFlaw(mrFlowList, endDateTime, flaw);
                                                flaw.StartDate = endDateTime.ToString("yyyyMMdd");
                                                flaw.StartTime = endDateTime.ToString("HH:mm:ss");
                                                flaw.EndDate = endDateTime.AddHours(24).Date.ToString("yyyyMMdd");
                                                flaw.EndTime = endDateTime.AddHours(24).ToString("HH:mm:ss");
                                                mrfList.Add(flaw);
                                            }

                                        }
                                    }
                                }
                            }


                        }
                    }
                    // 0333 and 0334 each add one unscaled deduction when their count is above
                    // zero.
                    if (qcItem != null)
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    if (qcItem2 != null)
                    {
                        if (qcItem2.Code != "" && learderCount > 0)
                        {
                            newItem = qcItem2.Clone();
                            itemMinusScore.Add(newItem);

                        }

                    }
                }

                if (dtSS.Rows.Count > 0)
                {
                    minusScoreCount = 0;
                    int learderCount = 0;
                    qcItem = GetEvaluateByCodeInList(qcitemList, "0335");
                    qcItem2 = GetEvaluateByCodeInList(qcitemList, "0336");
                    //取最近的一次
                    endDateTime = curTime;
                    for (i = dtSS.Rows.Count - 1; i >= 0; i--)
                    {
                        dr = dtSS.Rows[i];
                        strItemName = Convert.ToString(dr["ssmc00"]);
                        strName = Convert.ToString(dr["ssdjmc"]);
                        strSECTION2 = Convert.ToString(dr["jzbz00"]);
                        strOperationDate = Convert.ToString(dr["ssqsrq"]);
                        strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                        startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                        if (DateTime.Compare(endDateTime.AddDays(-1), startSTime) > 0)
                        {
                            cutOffTime = endDateTime;
                            //转成最新结束手术的时间
                            endDateTime = startSTime;
                            blnSectionInWrit = false;
                            blnFlawExist = false;

                            // The same newest-first walk, grouping and windows are used as for
                            // 0333.
                            flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.术后首次病程记录
                                , endDateTime, cutOffTime, mrFlowList
                                , endDateTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）缺术后首次病程记录"
                                , inHospitalId, qcItem);

                            if (flaw != null)
                            {
                                minusScoreCount++;
                                mrfList.Add(flaw);

                            }
                            else
                            {
                                if (qcItem2 != null)
                                {
                                    for (int j = 0; j < mrwList.Count; j++)
                                    {
                                        writMedicalRecord = mrwList[j];
                                        if (writMedicalRecord.ItemCode == MedicalRecordItemCode.术后首次病程记录)
                                        {
                                            submitCreateTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.CreateDate,
                                                writMedicalRecord.CreateTime);
                                            submitSubmitTime = CommonHandler.GetDateTime(
                                                writMedicalRecord.SubmitDate,
                                                writMedicalRecord.SubmitTime);

                                            if (blnSaveToSubmit)
                                                createSubmitTime = submitCreateTime;
                                            else
                                                createSubmitTime = submitSubmitTime;

                                            // Here the post-op first-course record must fall on
                                            // the same calendar date as the operation start. Any
                                            // later date inside the window is flagged.
                                            if (DateTime.Compare(endDateTime, createSubmitTime) <= 0
                                                && DateTime.Compare(cutOffTime, createSubmitTime) > 0
                                                && DateTime.Compare(endDateTime.Date, createSubmitTime.Date) != 0)
                                            {
                                                learderCount++;
                                                // For example, an operation on day D at 22:00 with a
                                                // record timed D+1 at 01:00 falls on the next
                                                // calendar date and is flagged, though only three
                                                // hours later. The stored window ends 8 hours after
                                                // the operation.
                                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem2,
                                                    endDateTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）未在当日完成术后首次病程记录");
                                                flaw.WritId = writMedicalRecord.WritId;
                                                GetDutyDoctorGroupInFlaw(mrFlowList, endDateTime, flaw);
                                                flaw.StartDate = endDateTime.ToString("yyyyMMdd");
                                                flaw.StartTime = endDateTime.ToString("HH:mm:ss");
                                                flaw.EndDate = endDateTime.AddHours(8).Date.ToString("yyyyMMdd");
                                                flaw.EndTime = endDateTime.AddHours(8).ToString("HH:mm:ss");
                                                mrfList.Add(flaw);
                                            }

                                        }
                                    }
                                }
                            }


                        }
                    }
                    // 0335 and 0336 each add one unscaled deduction when their count is above
                    // zero.
                    if (qcItem != null)
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    if (qcItem2 != null)
                    {
                        if (qcItem2.Code != "" && learderCount > 0)
                        {
                            newItem = qcItem2.Clone();
                            itemMinusScore.Add(newItem);

                        }

                    }
                }


                #endregion

                #region 每日记术后病程记录	术后日	术后7天
                qcItem = GetEvaluateByCodeInList(qcitemList, "0337");
                if (qcItem != null)
                {
                    if (dtSS.Rows.Count > 0)
                    {
                        minusScoreCount = 0;
                        //取最近的一次
                        endDateTime = curTime;
                        for (i = dtSS.Rows.Count - 1; i >= 0; i--)
                        {
                            dr = dtSS.Rows[i];
                            strItemName = Convert.ToString(dr["ssmc00"]);
                            strName = Convert.ToString(dr["ssdjmc"]);
                            strSECTION2 = Convert.ToString(dr["jzbz00"]);
                            strOperationDate = Convert.ToString(dr["ssqsrq"]);
                            strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                            startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                            if (DateTime.Compare(endDateTime.AddDays(-1), startSTime) > 0)
                            {
                                // endDateTime is then set to the operation's date at midnight, so
                                // the next operation's grouping test measures from that midnight.
                                // After an operation on day D, an earlier one is checked only if
                                // it started before D−1 00:00.
                                cutOffTime = endDateTime;
                                //转成最新结束手术的时间
                                endDateTime = startSTime.Date;
                                //记每天术后都有病程
                                for (int day = 2; day <= 3; day++)
                                {
                                    // Days 2 and 3 are whole calendar days after the operation
                                    // date D, from D+1 00:00 to D+2 00:00 and from D+2 00:00 to
                                    // D+3 00:00. The first day whose end passes the clamped
                                    // discharge stops the loop.
                                    if (DateTime.Compare(endDateTime.AddDays(day), outDateTime) > 0)
                                    {
                                        break;
                                    }
                                    blnSectionInWrit = false;
                                    blnFlawExist = false;

                                    flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.病程记录
                                        , endDateTime.AddDays(day - 1), endDateTime.AddDays(day), mrFlowList
                                        , endDateTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）缺术后第" + day.ToString() + "天病程记录", inHospitalId, qcItem);

                                    if (flaw != null)
                                    {
                                        minusScoreCount++;
                                        mrfList.Add(flaw);

                                    }
                                }
                            }

                        }
                        // Each missing post-op day of each checked operation counts. Two
                        // operations that each miss both days give 4 × ItemScore.
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            newItem.ItemScore *= minusScoreCount;
                            itemMinusScore.Add(newItem);

                        }
                    }


                }
                #endregion

                #region 3,39	择期手术后有上级医师查房记录	术后日当日	术后3日
                qcItem = GetEvaluateByCodeInList(qcitemList, "0338");
                if (qcItem != null)
                {
                    if (dtSS.Rows.Count > 0)
                    {
                        minusScoreCount = 0;
                        //取最近的一次
                        endDateTime = curTime;
                        for (i = dtSS.Rows.Count - 1; i >= 0; i--)
                        {
                            dr = dtSS.Rows[i];
                            strItemName = Convert.ToString(dr["ssmc00"]);
                            strName = Convert.ToString(dr["ssdjmc"]);
                            strSECTION2 = Convert.ToString(dr["jzbz00"]);
                            strOperationDate = Convert.ToString(dr["ssqsrq"]);
                            strOperationEndDate = Convert.ToString(dr["ssqssj"]);
                            startSTime = CommonHandler.GetDateTime(strOperationDate, strOperationEndDate);
                            if (DateTime.Compare(endDateTime.AddDays(-1), startSTime) > 0)
                            {
                                cutOffTime = endDateTime;
                                //转成最新结束手术的时间
                                endDateTime = startSTime;
                                // The 3-day post-op window is checked only when it ends by
                                // discharge, or by now.
                                if (!(DateTime.Compare(endDateTime.AddDays(3), outDateTime) > 0))
                                {
                                    blnSectionInWrit = false;
                                    blnFlawExist = false;

                                    // The window runs from the operation start over the following
                                    // 3 days.
                                    flaw = CheckIfFinishWrit(outIsLock, blnSaveToSubmit, mrwList, MedicalRecordItemCode.上级医师查房记录
                                        , endDateTime, endDateTime.AddDays(3), mrFlowList
                                        , endDateTime.ToString("yyyy年MM月dd日") + "的手术（" + strItemName + "）缺术后3天内上级医师查看病人的记录", inHospitalId, qcItem);

                                    if (flaw != null)
                                    {
                                        minusScoreCount++;
                                        mrfList.Add(flaw);

                                    }
                                }
                            }

                        }
                        // Any number of operations lacking the rounds record gives one unscaled
                        // deduction.
                        if (qcItem.Code != "" && minusScoreCount > 0)
                        {
                            newItem = qcItem.Clone();
                            itemMinusScore.Add(newItem);

                        }
                    }
                }
                #endregion

                #region 3,34	出院记录未在规定时间内提交		出院要求时间	出院后扣分	否	0
                qcItem = GetEvaluateByCodeInList(qcitemList, "0339");
                if (qcItem != null)
                {
                    // Like 0101, this check runs for discharged patients, or for everyone when
                    // blnCheckAll is set.
                    if (blnCheckAll || outIsLock == false)
                    {
                        writMedicalRecord = null;
                        blnSectionInWrit = false;
                        blnFlawExist = false;
                        // The first discharge or death record in mrwList is kept in
                        // writMedicalRecord, and 0401–0404 read it afterwards. This block must
                        // stay before them. If 0339 is not configured, they see whatever record an
                        // earlier block left in the variable.
                        foreach (MedicalRecordWritEntity mrwEntity in mrwList)
                        {
                            if (mrwEntity.ItemCode == MedicalRecordItemCode.出院记录
                                || mrwEntity.ItemCode == MedicalRecordItemCode.死亡记录)
                            {
                                writMedicalRecord = mrwEntity;
                                submitSubmitTime = CommonHandler.GetDateTime(
                                    writMedicalRecord.SubmitDate,
                                    writMedicalRecord.SubmitTime);
                                blnSectionInWrit = true;
                                // With blnSaveToSubmit, an existing record is enough. Otherwise the
                                // record must have been really submitted, which means its submit
                                // time is neither MaxValue nor on 20991231.
                                if (blnSaveToSubmit)
                                    blnFlawExist = true;
                                else
                                {
                                    if (submitSubmitTime == DateTime.MaxValue || submitSubmitTime.ToString("yyyyMMdd") == strMaxOutDate)
                                        blnFlawExist = false;
                                    else
                                        blnFlawExist = true;
                                }

                                break;
                            }
                        }

                        // blnFlawExist true here means the found record counts as done. A flaw is
                        // raised when no record was found, or when the found one does not count.
                        if (blnFlawExist == false)
                        {
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                            // blnSectionInWrit tells the two cases apart. A found record gets its
                            // WritId, a tip and the 已创建未提交 suffix. A missing record gets the 未创建
                            // suffix.
                            if (blnSectionInWrit)
                            {
                                flaw.WritId = writMedicalRecord.WritId;
                                // submitCreateTime here still holds a value from an earlier block,
                                // because this loop sets only the submit time.
                                flaw.Tip = GetFlawTip(writMedicalRecord.WritName, DateTime.MaxValue, submitCreateTime, submitSubmitTime, blnSaveToSubmit);
                                flaw.Content += strNotSubmitFlaw2;
                            }
                            else
                                flaw.Content += strNotSubmitFlaw1;
                            GetDutyDoctorGroupInFlaw(mrFlowList, outDateTime, flaw);
                            flaw.StartDate = outDateTime.ToString("yyyyMMdd");
                            flaw.StartTime = outDateTime.ToString("HH:mm:ss");
                            // The window runs from the clamped discharge to discharge + 7 days.
                            flaw.EndDate = outDateTime.AddDays(7).Date.ToString("yyyyMMdd");
                            flaw.EndTime = outDateTime.AddDays(7).ToString("HH:mm:ss");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }


                        }

                    }
                }
                #endregion

                #region 出院记录完成时间晚或未写在病案首页完成时间之后

                qcItem = GetEvaluateByCodeInList(qcitemList, "0401");
                if (qcItem != null)
                {
                    if (blnCheckAll || outIsLock == false)
                    {
                        // Because of the item-code test, a leftover writ of any other type
                        // switches this check off instead of being judged as a discharge record.
                        if (writMedicalRecord != null
                            && (writMedicalRecord.ItemCode == MedicalRecordItemCode.出院记录
                            || writMedicalRecord.ItemCode == MedicalRecordItemCode.死亡记录))
                        {
                            submitCreateTime = CommonHandler.GetDateTime(
                                writMedicalRecord.CreateDate,
                                writMedicalRecord.CreateTime);
                            submitSubmitTime = CommonHandler.GetDateTime(
                                writMedicalRecord.SubmitDate,
                                writMedicalRecord.SubmitTime);

                            if (blnSaveToSubmit)
                                createSubmitTime = submitCreateTime;
                            else
                                createSubmitTime = submitSubmitTime;

                            blnSectionInWrit = false;
                            // The record must be timed in the half-open span from discharge to
                            // discharge + 24 h. A record timed before discharge also fails.
                            if (createSubmitTime >= outDateTime
                                && createSubmitTime < outDateTime.AddHours(24))
                            {
                                blnSectionInWrit = true;
                            }
                            if (blnSectionInWrit == false)
                            {
                                // For example, discharge on day D at 10:00 with a record timed D+1
                                // at 11:00 falls outside the span and fails. A record timed D at
                                // 09:00 fails too.
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "未在出院[" + outDateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后24小时内完成出院（死亡）记录书写");
                                flaw.StartDate = outDateTime.ToString("yyyyMMdd");
                                flaw.StartTime = outDateTime.ToString("HH:mm:ss");
                                flaw.EndDate = outDateTime.AddHours(24).Date.ToString("yyyyMMdd");
                                flaw.EndTime = outDateTime.AddHours(24).ToString("HH:mm:ss");
                                flaw.WritId = writMedicalRecord.WritId;
                                flaw.Tip = GetFlawTip(writMedicalRecord.WritName, DateTime.MaxValue, submitCreateTime, submitSubmitTime, blnSaveToSubmit);


                                if (submitSubmitTime == DateTime.MaxValue || submitSubmitTime.ToString("yyyyMMdd") == strMaxOutDate)
                                    flaw.Content += strNotSubmitFlaw2;
                                else
                                    flaw.Content += strNotSubmitFlaw3;
                                GetDutyDoctorGroupInFlaw(mrFlowList, outDateTime, flaw);
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }

                            }
                        }
                    }
                }
                #endregion
                #region 死亡记录完成时间晚
                qcItem = GetEvaluateByCodeInList(qcitemList, "0402");
                if (qcItem != null)
                {
                    // 0402 judges only a death record. When 0339 found a discharge record first in
                    // the list, this check is skipped even for a recorded death.
                    if (blnLock && writMedicalRecord != null && writMedicalRecord.ItemCode == MedicalRecordItemCode.死亡记录)
                    {
                        submitCreateTime = CommonHandler.GetDateTime(
                            writMedicalRecord.CreateDate,
                            writMedicalRecord.CreateTime);
                        submitSubmitTime = CommonHandler.GetDateTime(
                            writMedicalRecord.SubmitDate,
                            writMedicalRecord.SubmitTime);

                        if (blnSaveToSubmit)
                            createSubmitTime = submitCreateTime;
                        else
                            createSubmitTime = submitSubmitTime;

                        blnSectionInWrit = false;
                        // The span runs from discharge to death + 6 h. With no discharge set,
                        // outDateTime is now, so the lower bound is the evaluation time.
                        if (createSubmitTime >= outDateTime
                            && createSubmitTime < diedDateTime.AddHours(6))
                        {
                            blnSectionInWrit = true;
                        }
                        if (blnSectionInWrit == false)
                        {
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "死亡记录未在死亡[" + diedDateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后6小时内完成");
                            flaw.StartDate = diedDateTime.ToString("yyyyMMdd");
                            flaw.StartTime = diedDateTime.ToString("HH:mm:ss");
                            flaw.EndDate = diedDateTime.AddHours(6).Date.ToString("yyyyMMdd");
                            flaw.EndTime = diedDateTime.AddHours(6).ToString("HH:mm:ss");
                            flaw.WritId = writMedicalRecord.WritId;
                            flaw.Tip = GetFlawTip(writMedicalRecord.WritName, DateTime.MaxValue, submitCreateTime, submitSubmitTime, blnSaveToSubmit);

                            if (submitSubmitTime == DateTime.MaxValue || submitSubmitTime.ToString("yyyyMMdd") == strMaxOutDate)
                                flaw.Content += strNotSubmitFlaw2;
                            else
                                flaw.Content += strNotSubmitFlaw3;
                            GetDutyDoctorGroupInFlaw(mrFlowList, outDateTime, flaw);
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);
                            }

                        }
                    }
                }
                #endregion
                #region 小出院或小死亡记录需求内容扣分
                qcItem = GetEvaluateByCodeInList(qcitemList, "0403");
                if (qcItem != null)
                {
                    // This block needs the writ left by 0339, and it parses that writ's XML again
                    // into the shared document.
                    if ((blnCheckAll || outIsLock == false)
                        && writMedicalRecord != null)
                    {
                        // The content check applies only to discharge records. Each missing part
                        // is recorded by LackSection as its own flaw, and one deduction of
                        // ItemScore × missing count is added here.
                        if (writMedicalRecord.ItemCode == MedicalRecordItemCode.出院记录)
                        {
                            document = new XmlDocument();
                            sr = new System.IO.StringReader(writMedicalRecord.XMLNR0);
                            document.Load(sr);
                            minusScoreCount = 0;
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'入院日期')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'入院日期')]");
                            // Nine parts are checked in the same way over the span from discharge
                            // to discharge + 24 h. Each call passes its own short name, such as
                            // 出院记录缺入院日期, in place of the item name.
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺入院日期", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[入院日期]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'出院日期')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'出院日期')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺出院日期", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[出院日期]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'入院情况')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'入院情况')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺入院情况", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[入院情况]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'入院诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺入院诊断", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[入院诊断]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'诊疗经过')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'诊疗经过')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺诊疗经过", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[诊疗经过]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'出院诊断')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'出院诊断')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺出院诊断", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[出院诊断]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'出院情况')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'出院情况')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺出院情况", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[出院情况]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'出院医嘱')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'出院医嘱')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺出院医嘱", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[出院医嘱]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            sectionList = new List<string>(2);
                            sectionList.Add("//Section[contains(@Reserve2,'医师签名')]");
                            sectionList.Add("//NewCtrl[contains(@Reserve2,'医师签名')]");
                            if (LackSection(inHospitalId, writMedicalRecord.WritId, qcItem, "出院记录缺医师签名", document, sectionList, mrfList, itemMinusScore, mrFlowList, outDateTime, outDateTime.AddHours(24)
                                , true, false
                                , "出院记录缺名称包含[医师签名]的数据组和数据元"))
                            {
                                minusScoreCount++;
                            }
                            // For example, a discharge record lacking 诊疗经过 and 出院医嘱 gives one
                            // entry of 2 × ItemScore.
                            if (qcItem.Code != "" && minusScoreCount > 0)
                            {
                                newItem = qcItem.Clone();
                                newItem.ItemScore *= minusScoreCount;
                                itemMinusScore.Add(newItem);

                            }
                        }
                    }
                }
                #endregion

                #region 3,79 死亡记录中未按公式书写病情与死亡关系、死因诊断编码及符合情况，扣2分/份
                qcItem = GetEvaluateByCodeInList(qcitemList, "0404");
                if (qcItem != null)
                {
                    if (blnLock
                        && writMedicalRecord != null
                        && writMedicalRecord.ItemCode == MedicalRecordItemCode.死亡记录)
                    {
                        fFlag = false;
                        // A flaw is raised when neither the writer nor either auditor reaches
                        // level 3.
                        if (writMedicalRecord.WriteDoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR
                            && writMedicalRecord.Auditing2DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR
                            && writMedicalRecord.Auditing3DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR)
                        {
                            fFlag = true;
                        }
                        if (fFlag)
                        {
                            // Only the end of the window is set, to the death record's creation
                            // time, and no WritId is assigned here.
                            submitDateTime = CommonHandler.GetDateTime(writMedicalRecord.CreateDate, writMedicalRecord.CreateTime);
                            flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "");
                            flaw.EndDate = submitDateTime.ToString("yyyyMMdd");
                            flaw.EndTime = submitDateTime.ToString("HH:mm:ss");
                            mrfList.Add(flaw);
                            if (qcItem.Code != "")
                            {
                                newItem = qcItem.Clone();
                                itemMinusScore.Add(newItem);

                            }
                        }
                    }
                }
                #endregion

                #region 3,80 首页所载内容与病史摘要、病史内容、医嘱、临床检验报告或其他记录等原始档案不相符，扣2分/份
                qcItem = GetEvaluateByCodeInList(qcitemList, "0405");
                if (qcItem != null)
                {
                    if (blnCheckAll || outIsLock == false)
                    {
                        // The block runs only for a recorded death, and only on a discharged stay
                        // or when blnCheckAll is set.
                        if (blnLock)
                        {
                            // The first death record in mrwList replaces whatever
                            // writMedicalRecord held.
                            for (i = 0; i < mrwList.Count; i++)
                            {
                                writMedicalRecord2 = mrwList[i];
                                if (writMedicalRecord2.ItemCode == MedicalRecordItemCode.死亡记录)
                                {
                                    writMedicalRecord = writMedicalRecord2;
                                    break;
                                }
                            }
                            // strMessage is cleared, so the tip carries only this block's reason,
                            // or nothing when the death record is found and read.
                            strMessage = "";
                            //医嘱中的死亡时间
                            startSTime = DateTime.MaxValue;
                            //死亡记录中的死亡时间
                            submitDateTime = DateTime.MaxValue;
                            if (dtZLXMJC.Rows.Count > 0)
                            {
                                // The first advice row whose item name contains "死亡" gives the
                                // order's death time. Without such a row, startSTime stays
                                // MaxValue.
                                for (i = 0; i < dtZLXMJC.Rows.Count; i++)
                                {
                                    dr = dtZLXMJC.Rows[i];
                                    strItemName = Convert.ToString(dr["ZLXMJC"]);

                                    strOperationDate = Convert.ToString(dr["QYRQ00"]);
                                    strCreateTime = Convert.ToString(dr["QYSJ00"]);

                                    if (strItemName.Contains("死亡"))
                                    {
                                        //获取医嘱中的死亡时间
                                        startSTime = CommonHandler.GetDateTime(strOperationDate, strCreateTime);
                                        break;
                                    }

                                }
                            }


                            if (writMedicalRecord != null
                            && writMedicalRecord.ItemCode == MedicalRecordItemCode.死亡记录)
                            {
                                strSECTION2 = "//NewCtrl[@Reserve2='死亡日期']";
                                document = new XmlDocument();
                                sr = new System.IO.StringReader(writMedicalRecord.XMLNR0);
                                document.Load(sr);
                                // Only a NewCtrl whose Reserve2 is exactly "死亡日期" is read. Text
                                // that DateTime.TryParse cannot read leaves submitDateTime at
                                // DateTime.MinValue.
                                node = document.SelectSingleNode(strSECTION2);
                                if (node != null && node.InnerText != "")
                                {
                                    string textString = node.ChildNodes[0].InnerText;
                                    DateTime.TryParse(textString, out submitDateTime);
                                }
                                else
                                {
                                    strMessage = "死亡记录的死亡日期不存在或数据元名称设置错误！";
                                }

                            }
                            else
                            {
                                // With no death record found, submitDateTime stays MaxValue, and
                                // its date then differs from any real order date.
                                strMessage = "缺死亡记录的死亡日期！";
                            }

                            //首页、死亡记录的死亡时间与医嘱的死亡时间不一致
                            if (diedDateTime.Date != startSTime.Date || submitDateTime.Date != startSTime.Date)
                            {
                                // Only calendar dates are compared. If all three times fall on day
                                // D, no flaw is raised. An order on D with a record date on D+1
                                // gives a flaw. With no death order, startSTime stays MaxValue,
                                // the front-page date differs from it and the flaw is raised.
                                flaw = GetFlawEntityFromEvaluate(inHospitalId, qcItem, "该病人的医嘱、死亡记录及首页死亡时间不一致");
                                // WritId 0 ties the flaw to no single writ. The window end is the
                                // front-page death time.
                                flaw.WritId = 0;
                                flaw.Tip = strMessage;
                                GetDutyDoctorGroupInFlaw(mrFlowList, outDateTime, flaw);
                                flaw.EndDate = diedDateTime.ToString("yyyyMMdd");
                                flaw.EndTime = diedDateTime.ToString("HH:mm:ss");
                                mrfList.Add(flaw);
                                if (qcItem.Code != "")
                                {
                                    newItem = qcItem.Clone();
                                    itemMinusScore.Add(newItem);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 医师自行修改分数
                // Every configured item whose ItemType contains "1" or "2" is first reset to 0,
                // and the new deductions are then written. An item with several entries in
                // itemMinusScore is written once per entry.
                if (blnEvaluate)
                {
                    //清除病人评分，重新评分
                    foreach (EvaluateItemEntity item in qcitemList)
                    {
                        // Only items whose ItemType contains "1" or "2" are reset, and other types
                        // keep their stored scores. The reset runs before the writes, so an item
                        // that no longer fails ends at 0.
                        if (item.ItemType.Contains("1") || item.ItemType.Contains("2"))
                            UpdateMinusScore(inHospitalId, item.Code, "", 0, inpDeptId);
                    }
                    foreach (EvaluateItemEntity item in itemMinusScore)
                    {
                        // Each entry is written with its own, possibly scaled, ItemScore. An item
                        // present several times, such as 0326 with two failing records, gets one
                        // call for each entry.
                        UpdateMinusScore(inHospitalId, item.Code, "", item.ItemScore, inpDeptId);
                    }
                }
                #endregion

                #region 保存缺陷

                // Without blnFlaw nothing is stored, but mrfList is still returned with the same
                // flaws.
                if (blnFlaw)
                {
                    foreach (MedicalRecordFlawEntity mrf in mrfList)
                    {
                        // A flaw with no responsible department falls back to the patient's
                        // current department and doctor group.
                        if (mrf.DutyDeptId == 0)
                        {
                            mrf.DutyDeptId = inpatient.CurrentDeptId;
                            mrf.DutyDeptName = inpatient.CurrentDeptName;
                            mrf.DutyDoctorGroupId = inpatient.DoctorGroupId;
                            mrf.DutyDoctorGroupName = inpatient.DoctorGroupName;
                        }
                        // Content is cut to its first 150 characters before saving.
                        if (mrf.Content.Length > 150)
                        {
                            mrf.Content = mrf.Content.Substring(0, 150);
                        }
                    }

                    // Stored flaws of type "2" for this stay are removed and the new list is
                    // inserted. A rerun therefore replaces the earlier results rather than adding
                    // duplicates.
                    mrfHandler.RemoveFlawByInhospitalId(inHospitalId, "2");

                    mrfHandler.AddFlawList(mrfList);
                }
                #endregion

                // The caller gets the full flaw list. When blnFlaw was set, the save step has
                // already filled duty departments and shortened long contents.
                return mrfList;
            }
            catch (Exception ex)
            {
                // The error is logged before it is rethrown to the caller.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
    }
}
