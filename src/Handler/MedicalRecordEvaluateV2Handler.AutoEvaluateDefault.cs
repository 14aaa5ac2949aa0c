/*
 * Audits one inpatient stay's medical records against a fixed sequence of quality-control item
 * codes and returns the flaws it finds. It first loads the patient, the written records with their
 * XML bodies, the configured items, the illness stages, the care flow, and five SQL result sets:
 * orders, surgeries, diagnoses, consultations and the front sheet. Each check looks up its item by
 * code and runs only when the item is found. A check appends flaw entities to one list and queues
 * cloned, sometimes score-multiplied, items to a second list. Locals carry state from check to
 * check: the stay bounds, the still-open and death flags, the timeliness mode, the record under
 * examination, and counters that feed the combined missing-record item. Only after every check has
 * run are deductions reset and reapplied (when blnEvaluate is set) and the stored automatic flaws
 * replaced (when blnFlaw is set).
 */
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 病历评估V2处理类（自动评估）
    /// </summary>
    public partial class MedicalRecordEvaluateV2Handler
    {
        #region 违规检查
        /// <summary>
        /// 自动评估
        /// </summary>
        /// <param name="inHospitalId">住院流水号</param>
        /// <param name="blnEvaluate">是否扣分</param>
        /// <param name="blnFlaw">是否违规检查</param>
        /// <param name="blnCheckAll">是否检查全部病历（true：全部检查；false：只检查已出院或已死亡病历，按实际情况检查）</param>
        /// <param name="inpDeptId">科室ID</param>
        /// <returns>违规列表</returns> 
        private List<MedicalRecordFlawEntity> AutoEvaluate1(
            int inHospitalId,
            bool blnEvaluate,
            bool blnFlaw,
            bool blnCheckAll,
            int inpDeptId)
        {
            // The SQL text for each data source is built inside the try block by appending
            // inHospitalId, an int, to a fixed query. The order query keeps every order whose
            // YZZT00 is not 4 and sorts the orders by start date. The rescue and death-time checks
            // further down rely on that sort.
            string strSQL = "";
            string strOpeSQL = "";
            string strDiagnoseSQL = "";
            string strConsultSQL = "";
            string strHomePageSQL = "";
            // General scratch strings shared by every check in the method. They are not scoped per
            // check, so a value stays in place from one check to the next until something
            // reassigns it.
            string tmpStr = "";
            string tmpStr2 = "";
            string tmpStr3 = "";
            string tmpStr4 = "";
            string tmpStr5 = "";
            string tRegDateTime = "20991231";
            // Suffixes appended to a flaw's content. The first is used when no record of the
            // required kind exists, the second when a record exists but has no real submission
            // time, and the third when it was submitted too late.
            string tWarrant = "（未创建）";
            string tWarrantTemp = "（已创建未提交）";
            string tWarrantNotEqual = "（未按时提交）";
            // Scratch times reused by every check. tmpDate usually holds the time being judged,
            // such as a record's creation or submission time. tmpDate2 holds a second bound or the
            // last counted surgery.
            DateTime tmpDate = DateTime.MinValue;
            DateTime tmpDate2 = DateTime.MinValue;
            // dtFrom and dtTo hold the window of the current consultation, transfer, handover,
            // rescue or surgery check. Several loops walk their tables backwards and shift the
            // previous dtFrom into dtTo on each counted row.
            DateTime dtFrom = DateTime.MinValue;
            DateTime dtTo = DateTime.MinValue;
            // This is only a starting value. Once the admission date has been checked it is
            // replaced by SystemUtil.Now, and every due-time test in the method compares against
            // that one reading.
            DateTime dtNow = DateTime.Now;
            // The stay bounds start at MaxValue and are then set from the inpatient record. dtDie
            // stays MaxValue unless the front sheet records a death, and each check that adds
            // hours or days to it runs only when blnFlag5 is set.
            DateTime dtBegin = DateTime.MaxValue;
            DateTime dtEnd = DateTime.MaxValue;
            // dtCreate and dtSubmit are reloaded from each record being judged and hold that
            // record's creation and submission times. dtAudit holds the superior audit time read
            // in 0326.
            DateTime dtCreate = DateTime.MaxValue;
            DateTime dtSubmit = DateTime.MaxValue;
            DateTime dtAudit = DateTime.MaxValue;
            DateTime dtDie = DateTime.MaxValue;
            // tmpInt is the per-item counter that multiplies or gates a deduction, and each item
            // that uses it resets it first. ft1 and ft2 serve as loop indexes, except in 0102,
            // where they count diagnoses.
            int tmpInt = 0;
            int ft1 = 0;
            int ft2 = 0;
            // inDays is the whole-day part of the stay length, truncated. Example: admission on
            // the 5th at 20:00 and end on the 7th at 19:00 is 1 day 23 hours, so inDays is 1 and
            // the 48-hour first-rounds check 0323 does not run. At 20:00 on the 7th inDays becomes
            // 2 and the check runs.
            int inDays = 0;
            // tmpInt2 is the period length in days for the frequency loops of 0307 and 0325. In
            // the operation-record and post-op note blocks it counts late records instead.
            int tmpInt2 = 0;
            // These two are set only here and never reset in the method. Every missing-record
            // contribution from consultations, transfers, handovers, stage summaries and the death
            // discussion therefore adds up into the single 0343 flaw at the end.
            int tmpCount = 0;
            string tmpFlawContents = "";
            // tmpInt3 counts late consultation records and multiplies the one 0309 deduction
            // queued after the consultation loop.
            int tmpInt3 = 0;
            // blnFlag4 means the stay is still open and blnFlag5 means a recorded death. Each is
            // set once near the start and read by many later checks. blnFlag6 to blnFlag9 are
            // found or missing markers that each check sets for itself.
            bool blnFlag = false;
            bool blnFlag2 = false;
            bool blnFlag3 = false;
            bool blnFlag4 = false;
            bool blnFlag5 = false;
            bool blnFlag6 = false;
            bool blnFlag7 = false;
            bool blnFlag8 = false;
            bool blnFlag9 = false;

            // The handlers are created per call. They load the inpatient, the care flow and the
            // written records, and store flaws at the end. Score updates go through
            // UpdateMinusScore on this class.
            InpatientHandler inpHandler = new InpatientHandler();
            MedicalRecordHandler handler = new MedicalRecordHandler();
            MedicalRecordWritHandler handlerMedicalRecordWrit = new MedicalRecordWritHandler();
            MedicalRecordFlawHandler flawHandler = new MedicalRecordFlawHandler();

            // The stay's source data is loaded once, after the admission-date test. writList holds
            // the written records with their XML bodies and is scanned by most checks.
            // evaluateItemList holds the configured items that every lookup by code searches.
            InpatientEntity inpatient;
            List<IllnessStateEntity> illnessStateList;
            List<MedicalRecordWritEntity> writList;
            List<EvaluateItemV2Entity> evaluateItemList;
            // flawList is the result. Every flaw found is appended here in check order, and the
            // list is returned even when empty. evaluateList receives one entry per queued
            // deduction, each made by Clone from a looked-up item.
            List<MedicalRecordFlawEntity> flawList = new List<MedicalRecordFlawEntity>();
            List<EvaluateItemV2Entity> evaluateList = new List<EvaluateItemV2Entity>();
            // flowList holds the care-flow segments, which are filled in before use. Consecutive
            // segments are compared to find department transfers and doctor-group changes.
            List<MedicalRecordFlowEntity> flowList = null;
            // writ is the record under examination in the current group. Several scans overwrite
            // it, so each group sets it before use. writ2 is a scan variable that ends up holding
            // the discharge or death record chosen by 0339.
            MedicalRecordWritEntity writ = null;
            MedicalRecordWritEntity writ2 = null;
            // evaluate is the second item of a paired check, where one item covers a missing
            // record and the other a late one: 0309, 0311, 0314, 0322, 0334 and 0336. evaluate2
            // receives its clone.
            EvaluateItemV2Entity evaluate = null;
            EvaluateItemV2Entity evaluate2 = null;
            // tmpFlaw is the flaw being built. tmpFlaw2 is the second flaw in transfer and
            // handover pairs, and the late-record flaw in the rescue, operation-record and post-op
            // checks.
            MedicalRecordFlawEntity tmpFlaw = null;
            MedicalRecordFlawEntity tmpFlaw2 = null;
            // tmpEvaluate is the item returned by the current lookup, and a null value skips its
            // check. tmpEvaluate2 is the clone queued into evaluateList.
            EvaluateItemV2Entity tmpEvaluate = null;
            EvaluateItemV2Entity tmpEvaluate2 = null;
            // dr is the current row of the order, surgery or consultation table in the loops that
            // walk those tables by index.
            DataRow dr = null;

            // xmlDocument holds the parsed body of the record under examination. Each record group
            // sets it to null first, and the content checks test it for null, so a group whose
            // record was not found skips its content checks.
            XmlDocument xmlDocument = null;
            XmlNode xmlNode = null;
            // reader wraps the record's XML string for XmlDocument.Load and is reassigned for each
            // record parsed.
            StringReader reader = null;

            decimal tmpDecimal = 0.0M;

            // This is the timeliness mode, false unless the system parameter turns it on. False
            // judges each record by its submission time, true by its creation time. The
            // discharge-record check 0339 also uses it to decide whether an unsubmitted record
            // counts.
            bool blnDefaultVal = false;

            // xpathList holds the alternative XPath queries for one part of a record. It is
            // rebuilt before each LackSection call or manual search.
            List<string> xpathList = null;

            // All loading, checking, scoring and storing run inside this try block. Any exception
            // ends the audit at the point where it occurs.
            try
            {
                #region 提取采集数据
                //医嘱数据
                strSQL = "select ZLXMJC,QYRQ00,QYSJ00,TZRQ00,TZSJ00,TQRQ00,TQSJ00 from bq_yjyz00 where zyid00=" + inHospitalId + " and YZZT00<>'4' order by QYRQ00";
                //手术数据
                strOpeSQL = "select SSMC00,ssdjmc,jzbz00,ssqsrq,ssqssj from vw_ss_yw0000_dzbl where mzzybz='1' and (BASYXS is null or BASYXS ='1') and sszt00<>'3' and ssmc00 is not null and zyghid="
                    + inHospitalId + " order by ssqsrq";
                //诊断数据
                strDiagnoseSQL = "select ZDLB00,ZDMC00,ZDRQ00,ZDSJ00 from BQ_BRZDXX where ZYID00=" + inHospitalId + " order by ZDRQ00,ZDSJ00";
                //会诊数据
                strConsultSQL = "select SQRQ00 HZRQ00,SQSJ00 HZSJ00 from ZS_BRHZ00 where ZYID00=" + inHospitalId + " order by BGRQ00";
                //首页数据
                strHomePageSQL = "select GMYW00,BLZD00,XX0000,LRRQ00,LRSJ00,SWRQ00,SWSJ00,LYFS00,CYRQ00,CYSJ00,SFYWGM from BA_BRZYXX where LSH000=" + inHospitalId;

                //住院基本信息
                inpatient = inpHandler.GetInpatientBasicInfo(inHospitalId);
                // Without an admission date none of the time windows below can be built, so the
                // audit stops here with an empty list. Nothing is deducted and nothing is removed
                // from or written to the stored flaws.
                if (inpatient.InDate == null || inpatient.InDate == "")
                {
                    return flawList;
                }

                // Every due-time test below, such as admission plus 24 hours being earlier than
                // now, uses this single reading of the clock.
                dtNow = SystemUtil.Now;
                //入院
                dtBegin = CommonHandler.GetDateTime(inpatient.InDate, inpatient.InTime);
                //出院日期时间（未出院则取当前时间）
                dtEnd = CommonHandler.GetDateTime(inpatient.OutDate, inpatient.OutTime);
                // A recorded out time later than now means the stay is still open. The end of the
                // stay is clamped to now, and blnFlag4 marks the patient as still in hospital.
                // Checks that only apply to finished stays test !blnFlag4 from here on.
                if (DateTime.Compare(dtEnd, dtNow) > 0)
                {
                    dtEnd = dtNow;
                    blnFlag4 = true;
                }
                //住院天数
                inDays = dtEnd.Subtract(dtBegin).Days;

                //按创建时间（而非提交时间）判断病历是否按时完成
                if (SystemUtil.SystemParameters.ContainsKey("ZS_BLBCHSFZJXCJK"))
                {
                    // The parameter switches creation-time mode on only when its trimmed value is
                    // "y", in any letter case. Any other value, or a missing key, keeps timeliness
                    // judged by submission time.
                    if (SystemUtil.SystemParameters["ZS_BLBCHSFZJXCJK"].Trim().ToLower() == "y")
                    {
                        blnDefaultVal = true;
                    }
                }

                // Illness stages are cut to the stay window. The progress-note and director-rounds
                // frequency checks walk these stages.
                illnessStateList = GetIllnessStateList(inHospitalId, dtBegin, dtEnd);

                //病历内容
                writList = handlerMedicalRecordWrit.GetMedicalRecordWritListByInpatientHaveXml(inHospitalId);
                //评分项
                evaluateItemList = GetQcItemList();

                //流程信息
                flowList = handler.GetMedicalRecordFlowList(inHospitalId);

                // This fills in flow segments in place so that later logic works on concrete
                // times. InType/OutType "0" copy the admission or discharge date and time. An
                // empty OutType means the segment is still open, so it is closed at dtEnd.
                // GetDutyDoctorGroupInFlaw and the transfer checks below rely on these filled
                // values.
                foreach (var item in flowList)
                {
                    // The fill changes the segment objects inside flowList itself. The transfer,
                    // handover and duty-group code below therefore reads the filled values, not
                    // the stored ones.
                    if (item.InType == "0") { item.InDate = inpatient.InDate; item.InTime = inpatient.InTime; }
                    // The discharge copy takes the inpatient out date and time strings as they
                    // are, not the clamped dtEnd. For a still-open stay the segment therefore
                    // carries whatever out date the inpatient record holds.
                    if (item.OutType == "0") { item.OutDate = inpatient.OutDate; item.OutTime = inpatient.OutTime; }
                    // The open segment is closed using the same yyyyMMdd and HH:mm:ss forms as the
                    // other date strings, so GetDateTime in the transfer loops receives a
                    // consistent format.
                    if (item.OutType == "") { item.OutDate = dtEnd.ToString("yyyyMMdd"); item.OutTime = dtEnd.ToString("HH:mm:ss"); }
                }

                //取数据
                DataSet tmpDS = new DataSet();
                // All five result sets go into one DataSet under fixed table names. The names
                // "advice", "ope", "diagnose", "hz" and "sy" are read back below, and "diagnose"
                // is also read directly by name in 0215/0216.
                OracleDataAccess.ExecuteDataSet(strSQL, tmpDS, "advice");
                // ExecuteDataSet is given the name of the table to fill. The lookups just below
                // fetch tables by these names, and with a misspelt name Tables would return null.
                OracleDataAccess.ExecuteDataSet(strOpeSQL, tmpDS, "ope");
                OracleDataAccess.ExecuteDataSet(strDiagnoseSQL, tmpDS, "diagnose");
                OracleDataAccess.ExecuteDataSet(strConsultSQL, tmpDS, "hz");
                OracleDataAccess.ExecuteDataSet(strHomePageSQL, tmpDS, "sy");

                // dtA holds the orders sorted by start date. 0321 and 0322 scan it from the last
                // row back and read the stop date. 0405 scans it forward and takes the start time
                // of the first death order.
                var dtA = tmpDS.Tables["advice"];
                // dtO holds the surgeries from the view, limited to rows that have a surgery name
                // and sorted by start date. The surgery loops rely on this order for their one-day
                // merging, whether they walk forward or backward.
                var dtO = tmpDS.Tables["ope"];
                // dtD holds the diagnoses sorted by date and time. ZDLB00 is the category tested
                // by 0102, 0205, 0213, 0215 and 0216. ZDMC00 is the diagnosis name searched for in
                // the admission record.
                var dtD = tmpDS.Tables["diagnose"];
                // dtH holds consultation requests, with the request date and time renamed HZRQ00
                // and HZSJ00 and the rows sorted by BGRQ00 rather than by request date.
                var dtH = tmpDS.Tables["hz"];
                // dtSY holds the front-sheet result. Only Rows[0] is ever read, and the checks
                // treat zero rows as a missing front sheet.
                var dtSY = tmpDS.Tables["sy"];

                //死亡诊断
                if (dtSY.Rows.Count > 0
                    && Convert.ToString(dtSY.Rows[0]["LYFS00"]) == "死亡"
                    && dtSY.Rows[0]["CYRQ00"] != DBNull.Value
                    && Convert.ToString(dtSY.Rows[0]["CYRQ00"]).Trim() != "")
                {
                    // When the discharge mode LYFS00 is 死亡, the death time is taken from the front
                    // sheet's discharge date and time, CYRQ00 and CYSJ00. Without a non-blank
                    // discharge date the stay is not treated as a death, even if the mode says so.
                    blnFlag5 = true;
                    dtDie = CommonHandler.GetDateTime(Convert.ToString(dtSY.Rows[0]["CYRQ00"]), Convert.ToString(dtSY.Rows[0]["CYSJ00"]));
                }


                //////////////////////////首页类
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0101");
                // This lookup-then-test pattern repeats for every item below. When
                // GetEvaluateByCodeInList returns null the check is skipped, so an item absent
                // from evaluateItemList turns its rule off.
                if (tmpEvaluate != null)
                {
                    //首页未录入
                    if (blnCheckAll || !blnFlag4)
                    {
                        // 0101 handles only a missing front sheet. A sheet that exists but has
                        // empty fields is left to 0102.
                        if (dtSY.Rows.Count == 0)
                        {
                            // No extra message is passed for 0101. 0102, by contrast, passes one
                            // fixed message per missing field.
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                            // The window runs from midnight of the day after discharge to midnight
                            // seven days later. Both ends are truncated with .Date, so the times
                            // are always 00:00:00.
                            tmpFlaw.StartDate = dtEnd.AddDays(1).Date.ToString("yyyyMMdd");
                            // Example: discharge on the 10th at 15:30 gives a window from the 11th
                            // at 00:00:00 to the 18th at 00:00:00.
                            tmpFlaw.StartTime = dtEnd.AddDays(1).Date.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.AddDays(8).Date.ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.AddDays(8).Date.ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            // A deduction is queued only for an item with a non-empty Code, since
                            // UpdateMinusScore is later called with that Code. The flaw is
                            // recorded either way, so an item without a code still produces flaws
                            // but never changes a score.
                            if (tmpEvaluate.Code != "")
                            {
                                // The clone goes into evaluateList, while the item itself stays in
                                // evaluateItemList. Where a check scales the deduction, it
                                // multiplies the clone's ItemScore. The reset pass at the end
                                // reads the items from evaluateItemList.
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                // 0102 is not limited by blnCheckAll or the still-in-hospital flag, so any stay
                // with a front-sheet row is checked.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0102");
                if (tmpEvaluate != null)
                {
                    // tmpStr is cleared because it later takes the SFYWGM allergy marker.
                    // tmpDecimal is cleared as well.
                    tmpStr = "";
                    tmpDecimal = 0.0M;
                    if (dtSY.Rows.Count > 0)
                    {
                        // In this block ft1 and ft2 count admission and discharge diagnoses rather
                        // than serving as loop indexes, and tmpInt counts missing fields.
                        tmpInt = 0;
                        ft1 = 0;
                        ft2 = 0;
                        // Diagnosis rows with category "2" are counted as admission diagnoses and
                        // rows with "3" as discharge diagnoses, matching the messages below. Rows
                        // of any other category are ignored here.
                        foreach (DataRow row in dtD.Rows)
                        {
                            if (Convert.ToString(row["ZDLB00"]) == "2")
                            {
                                ft1++;
                            }
                            else if (Convert.ToString(row["ZDLB00"]) == "3")
                            {
                                ft2++;
                            }
                        }
                        // Each sub-check runs only when the item's configured name mentions that
                        // field. One 0102 item can therefore cover several fields, and tmpInt
                        // counts how many of them are missing.
                        if (ft1 == 0 && tmpEvaluate.QcItemName.Contains("入院诊断"))
                        {
                            // Each missing field adds its own flaw under the same item, so one
                            // stay can hold several 0102 flaws with different messages.
                            tmpInt++;
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "[首页]未填写入院诊断");
                            flawList.Add(tmpFlaw);
                        }
                        if (ft2 == 0 && tmpEvaluate.QcItemName.Contains("出院诊断"))
                        {
                            tmpInt++;
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "[首页]未填写出院诊断");
                            flawList.Add(tmpFlaw);
                        }
                        // The allergy field only counts as missing when the front sheet does not
                        // say "no allergy".
                        if ((dtSY.Rows[0]["GMYW00"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["GMYW00"]) == "") && tmpEvaluate.QcItemName.Contains("药物过敏"))
                        {
                            // Any value other than exactly 无, including an empty one, makes an
                            // empty allergy field a flaw.
                            tmpStr = dtSY.Rows[0]["SFYWGM"].ToString().Trim();
                            // Example: an empty GMYW00 with SFYWGM 有, or with SFYWGM empty, raises
                            // the flaw. An empty GMYW00 with SFYWGM 无, after trimming, raises
                            // none.
                            if (tmpStr != "无" && (dtSY.Rows[0]["GMYW00"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["GMYW00"]) == ""))
                            {
                                tmpInt++;
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "[首页]未填写药物过敏");
                                flawList.Add(tmpFlaw);
                            }
                        }
                        // Emptiness is tested without trimming, so a value made only of spaces
                        // counts as filled here, as it does for allergy and blood type.
                        if ((dtSY.Rows[0]["BLZD00"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["BLZD00"]) == "") && tmpEvaluate.QcItemName.Contains("病理诊断"))
                        {
                            tmpInt++;
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "[首页]未填写病理诊断");
                            flawList.Add(tmpFlaw);
                        }
                        // Blood type is the only 0102 sub-check that carries its own window:
                        // discharge plus 24 hours.
                        if ((dtSY.Rows[0]["XX0000"] == DBNull.Value || Convert.ToString(dtSY.Rows[0]["XX0000"]) == "") && tmpEvaluate.QcItemName.Contains("血型"))
                        {
                            tmpInt++;
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "[首页]未填写血型");
                            // Example: discharge on the 3rd at 09:00 gives a window from the 3rd
                            // at 09:00:00 to the 4th at 09:00:00.
                            tmpFlaw.StartDate = dtEnd.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtEnd.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                        }

                        // The deduction scales with the number of missing fields. For example,
                        // ItemScore 2 with three fields missing is recorded as 6.
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }

                // 0103 compares the front sheet's blood type with the inpatient record's. Unlike
                // 0101 and 0104, it does not depend on whether the stay is finished.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0103");
                if (tmpEvaluate != null)
                {
                    if (dtSY.Rows.Count > 0)
                    {
                        // Convert.ToString turns DBNull into an empty string, so a null column
                        // arrives here as empty. The null test on the next line is an extra guard.
                        tmpStr = Convert.ToString(dtSY.Rows[0]["XX0000"]);
                        if (tmpStr == null) tmpStr = "";
                        // The two blood-type values are compared as substrings in both directions,
                        // so "A" and "A型" are treated as equal. An empty front-sheet value is
                        // contained in every string, so it never produces a mismatch here. An
                        // empty inpatient value skips the check entirely.
                        if (inpatient.BloodType != null
                            && inpatient.BloodType != ""
                            && !inpatient.BloodType.Contains(tmpStr)
                            && !tmpStr.Contains(inpatient.BloodType))
                        {
                            // The message is the configured item name with a [首页] prefix, so its
                            // wording follows the item configuration.
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "[首页]" + tmpEvaluate.QcItemName);
                            tmpFlaw.StartDate = dtEnd.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtEnd.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                //出院后XX小时/天内完成首页填写
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0104");
                if (tmpEvaluate != null)
                {
                    // This runs for a finished stay, or for a still-open stay that already has a
                    // recorded death. The deadline is measured from discharge in the first case
                    // and from death in the second.
                    if ((!blnFlag4 || blnFlag5) && dtSY.Rows.Count > 0)
                    {
                        // MaxValue is only a starting value. The outer test ensures that either
                        // !blnFlag4 or blnFlag5 holds, so one of the two branches always replaces
                        // it.
                        tmpDate = DateTime.MaxValue;
                        if (!blnFlag4)
                        {
                            tmpDate = dtEnd;
                            tmpStr2 = "出院[" + tmpDate.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                        }
                        else if (blnFlag5)
                        {
                            tmpDate = dtDie;
                            tmpStr2 = "死亡[" + tmpDate.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后超过24小时完成首页填写";
                        }
                        // The front sheet's entry date and time, LRRQ00 and LRSJ00, give the
                        // completion time. It is compared with the reference time plus 24 hours.
                        tmpDate2 = CommonHandler.GetDateTime(Convert.ToString(dtSY.Rows[0]["LRRQ00"]), Convert.ToString(dtSY.Rows[0]["LRSJ00"]));

                        // Example: discharge at 10:00 on the 1st and front-sheet entry at 10:01 on
                        // the 2nd falls 24h 1m after discharge, so a flaw is raised.
                        if (DateTime.Compare(tmpDate.AddHours(24), tmpDate2) < 0)
                        {
                            // The stored window always starts at dtEnd, even when the deadline was
                            // measured from the death time.
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpStr2);
                            tmpFlaw.StartDate = dtEnd.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtEnd.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                //////////////////////////病历内容是否缺失
                //入院记录：入院24小时后检查
                if (DateTime.Compare(dtBegin.AddHours(24), dtNow) < 0)
                {
                    // The admission-record group starts clean. tmpInt, writ and xmlDocument are
                    // cleared so that nothing from the front-sheet checks reaches the checks
                    // below.
                    tmpInt = 0;

                    writ = null;
                    xmlDocument = null;

                    // 0201 is looked up before the search. If it is null, a missing admission
                    // record raises nothing, while a found record still gets all its other checks.
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0201");
                    // The first record in writList order that is an admission, readmission or
                    // 24-hour admission-discharge record is taken as the admission record. Any
                    // later ones are not examined.
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        writ2 = writList[ft1];
                        // The loop stops at the first record that matches any of the three codes.
                        // writList order, not the order of these tests, therefore decides which
                        // record is used.
                        if (writ2.ItemCode == MedicalRecordItemCode.入院记录)
                        {
                            writ = writ2;
                            break;
                        }
                        else if (writ2.ItemCode == MedicalRecordItemCode.再次入院记录)
                        {
                            writ = writ2;
                            break;
                        }
                        else if (writ2.ItemCode == MedicalRecordItemCode.二十四小时内入出院记录)
                        {
                            writ = writ2;
                            break;
                        }
                    }
                    // A missing admission record is flagged over the whole stay. All content
                    // checks below are then skipped because xmlDocument stays null.
                    if (writ == null)
                    {
                        if (tmpEvaluate != null)
                        {
                            // The message is the configured item name followed by the not-created
                            // suffix.
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpEvaluate.QcItemName + tWarrant);
                            // GetDutyDoctorGroupInFlaw receives the care flow and the admission
                            // time along with the flaw. A flaw whose DutyDeptId is still 0 at
                            // store time gets the patient's current department instead.
                            GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                            tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                    else
                    {
                        // The record body is parsed as XML. A malformed body throws, and the
                        // exception is logged and rethrown by the catch at the end, which aborts
                        // the whole audit.
                        xmlDocument = new XmlDocument();
                        // XMLNR0 is the record body as XML text. A null body makes the
                        // StringReader constructor throw, which also ends in the catch.
                        reader = new StringReader(writ.XMLNR0);
                        xmlDocument.Load(reader);
                    }

                    if (writ != null)
                    {
                        // A record written by a doctor below level 1 needs a superior audit of
                        // level 1 or more within 72 hours of admission. An audit that is missing
                        // or late raises 0203. The flaw window shown runs to admission plus 96
                        // hours.
                        if (writ.WriteDoctorLevel < 1)
                        {
                            tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0203");
                            if (tmpEvaluate != null)
                            {
                                // Example: admission on the 1st at 08:00 with an audit on the 4th
                                // at 08:01 is past 72 hours and fails. An auditor below level 1
                                // fails whatever the time.
                                if (writ.Auditing2DoctorLevel < 1 || DateTime.Compare(dtBegin.AddHours(72), CommonHandler.GetDateTime(writ.Auditing2Date, writ.Auditing2Time)) < 0)
                                {
                                    tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                                    GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                    // WritId ties the flaw to the admission record it concerns.
                                    tmpFlaw.WritId = writ.WritId;
                                    tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                    tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                    tmpFlaw.EndDate = dtBegin.AddHours(96).ToString("yyyyMMdd");
                                    tmpFlaw.EndTime = dtBegin.AddHours(96).ToString("HH:mm:ss");
                                    flawList.Add(tmpFlaw);
                                    if (tmpEvaluate.Code != "")
                                    {
                                        tmpEvaluate2 = tmpEvaluate.Clone();
                                        evaluateList.Add(tmpEvaluate2);
                                    }
                                }
                            }
                        }
                    }

                    if (writ != null)
                    {
                        // 0202 times the admission record itself against admission plus 24 hours,
                        // using creation or submission time as the mode sets.
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0202");
                        if (tmpEvaluate != null)
                        {
                            // Both times are read in either mode, because GetFlawTip and the
                            // suffix test below need them.
                            dtCreate = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                            dtSubmit = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                            // The timeliness reference is the creation time or the submission
                            // time, as set by the system parameter read above.
                            if (blnDefaultVal) tmpDate = dtCreate;
                            else tmpDate = dtSubmit;
                            // The admission record is due within 24 hours of admission.
                            if (DateTime.Compare(dtBegin.AddHours(24), tmpDate) < 0)
                            {
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                                // GetFlawTip receives the record name, MaxValue, both record times
                                // and the mode flag. Its result becomes the tip shown with the
                                // flaw.
                                tmpFlaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtCreate, dtSubmit, blnDefaultVal);
                                tmpFlaw.WritId = writ.WritId;
                                // An unsubmitted record has a submit time of MaxValue or on
                                // 2099-12-31. Such records are labelled "created but not
                                // submitted"; all others are labelled "not submitted on time".
                                if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                                    tmpFlaw.Content += tWarrantTemp;
                                else
                                    tmpFlaw.Content += tWarrantNotEqual;
                                // The window fields are written again after the duty-group call,
                                // with the same admission-to-plus-24-hours values.
                                GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }

                    // The content checks from here to the end of this group run only when an
                    // admission record was found and parsed.
                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0204");
                        if (tmpEvaluate != null)
                        {
                            // Each part is searched for as a Section and as a NewCtrl whose
                            // Reserve2 attribute contains the name. XPath contains() is a
                            // substring test, so a Reserve2 such as 主诉及现病史 matches both 主诉 and
                            // 现病史.
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'主诉')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'主诉')]");
                            // Passed true, true, LackSection records the flaw and score itself,
                            // and the return value is ignored here. Passed false, false, as in
                            // 0214, it only reports absence, and the caller builds one combined
                            // flaw.
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[主诉]的数据组和数据元");
                        }
                    }
                    if (xmlDocument != null)
                    {
                        // 0205 relates the length of the chief complaint to the number of
                        // admission diagnoses counted next.
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0205");
                        if (tmpEvaluate != null)
                        {
                            tmpInt = 0;
                            // Only category "2" rows are counted, as in 0102.
                            foreach (DataRow row in dtD.Rows)
                            {
                                if (Convert.ToString(row["ZDLB00"]) == "2") tmpInt++;
                            }
                            // The data element is preferred over the section. Only the text of the
                            // first child node is measured.
                            xmlNode = xmlDocument.SelectSingleNode("//NewCtrl[contains(@Reserve2,'主诉')]");
                            // An element with non-empty InnerText has at least one child node, so
                            // the ChildNodes[0] read that follows the InnerText test always finds
                            // a child.
                            if (xmlNode != null)
                            {
                                // Example: a first child of 25 characters sets blnFlag6. One of
                                // exactly 20 characters does not, because the test is strictly
                                // greater than 20.
                                if (xmlNode.InnerText != "" && xmlNode.ChildNodes[0].InnerText.Length > 20) blnFlag6 = true;
                            }
                            else
                            {
                                xmlNode = xmlDocument.SelectSingleNode("//Section[contains(@Reserve2,'主诉')]");
                                if (xmlNode != null && xmlNode.InnerText != "" && xmlNode.ChildNodes[0].InnerText.Length > 20)
                                {
                                    blnFlag6 = true;
                                }
                            }
                            // A flaw is raised when the chief complaint text is longer than 20
                            // characters and there is at most one admission diagnosis. When the
                            // complaint is short or absent, or there are two or more admission
                            // diagnoses, nothing is flagged.
                            if (!(tmpInt > 1 || !blnFlag6))
                            {
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                                GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                tmpFlaw.WritId = writ.WritId;
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0206");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'现病史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'现病史')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[现病史]的数据组和数据元");
                        }

                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0207");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'既往史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'既往史')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[既往史]的数据组和数据元");
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0208");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'个人史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[个人史]的数据组和数据元");
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0209");
                        if (tmpEvaluate != null)
                        {
                            // All six paths go to LackSection in one call. The message passed with
                            // them names the three headings and says that one of them is required.
                            xpathList = new List<string>(6);
                            xpathList.Add("//Section[contains(@Reserve2,'月经史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                            xpathList.Add("//Section[contains(@Reserve2,'婚育史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                            xpathList.Add("//Section[contains(@Reserve2,'月经婚育史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'月经婚育史')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[月经史]/[婚育史]/[月经婚育史]之一的数据组和数据元");
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0210");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'家族史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'家族史')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[家族史]的数据组和数据元");
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0214");
                        // 0214 gathers every missing history part into one message and scales the
                        // deduction by how many are missing.
                        tmpInt = 0; tmpStr = "";
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'既往史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'既往史')]");

                            // The result is read here as true for an absent part. Because false,
                            // false is passed, LackSection adds no flaw of its own.
                            blnFlag6 = LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[既往史]的数据组和数据元");
                            if (blnFlag6)
                            {
                                tmpStr = "既往史";
                                tmpInt++;
                            }

                            xpathList = new List<string>(4);
                            xpathList.Add("//Section[contains(@Reserve2,'个人史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'个人史')]");
                            xpathList.Add("//Section[contains(@Reserve2,'婚育史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'婚育史')]");
                            blnFlag6 = LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[个人史]/[婚育史]之一的数据组和数据元");
                            if (blnFlag6)
                            {
                                // Example message: 缺既往史、家族史 with tmpInt 2 doubles the item score.
                                if (tmpStr != "") tmpStr += "、个人史（婚育史）"; else tmpStr += "个人史（婚育史）";
                                tmpInt++;
                            }

                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'家族史')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'家族史')]");
                            blnFlag6 = LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[家族史]的数据组和数据元");
                            if (blnFlag6)
                            {
                                if (tmpStr != "") tmpStr += "、家族史"; else tmpStr += "家族史";
                                tmpInt++;
                            }

                            // Menstrual history is required only when the patient's gender
                            // contains 女.
                            if (inpatient.Gender.Contains("女"))
                            {
                                xpathList = new List<string>(2);
                                xpathList.Add("//Section[contains(@Reserve2,'月经史')]");
                                xpathList.Add("//NewCtrl[contains(@Reserve2,'月经史')]");
                                blnFlag6 = LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                    flowList, dtBegin, dtBegin.AddHours(24), false, false, "入院记录中缺名称包含[月经史]的数据组和数据元");
                                if (blnFlag6)
                                {
                                    if (tmpStr != "") tmpStr += "及女性患者月经史"; else tmpStr += "女性患者月经史";
                                    tmpInt++;
                                }
                            }

                            if (tmpInt > 0)
                            {
                                tmpStr = "缺" + tmpStr;
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpStr);
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtBegin.AddHours(24).ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtBegin.AddHours(24).ToString("HH:mm:ss");
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0211");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'体格检查')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'体格检查')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[体格检查]的数据组和数据元");
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0218");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'辅助检查')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'辅助检查')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[辅助检查]的数据组和数据元");
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0212");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'初步诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[初步诊断]的数据组和数据元");
                        }
                    }

                    // blnFlag7 starts true. It is cleared as soon as any admission diagnosis dated
                    // within 48 hours of admission is found, so a flaw means none was recorded in
                    // that window.
                    blnFlag7 = true;
                    // 0213 is looked up outside the row test, so the flag test after this block
                    // also covers a stay with no diagnosis rows. Zero rows leave blnFlag7 true and
                    // raise the flaw.
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0213");
                    if (dtD.Rows.Count > 0)
                    {
                        if (tmpEvaluate != null)
                        {
                            foreach (DataRow row in dtD.Rows)
                            {
                                if (Convert.ToString(row["ZDLB00"]) == "2")
                                {
                                    // Example: admission on the 1st at 08:00 with an admission
                                    // diagnosis on the 3rd at 08:00 clears the flag. One on the
                                    // 3rd at 08:01 does not.
                                    tmpDate = CommonHandler.GetDateTime(Convert.ToString(row["ZDRQ00"]), Convert.ToString(row["ZDSJ00"]));
                                    // A diagnosis timed exactly at admission plus 48 hours still
                                    // counts as on time.
                                    if (!(DateTime.Compare(dtBegin.AddHours(48), tmpDate) < 0))
                                    {
                                        blnFlag7 = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (blnFlag7 && tmpEvaluate != null)
                    {
                        tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                        tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                        tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                        tmpFlaw.EndDate = dtBegin.AddHours(48).ToString("yyyyMMdd");
                        tmpFlaw.EndTime = dtBegin.AddHours(48).ToString("HH:mm:ss");
                        flawList.Add(tmpFlaw);
                        if (tmpEvaluate.Code != "")
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0215");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");
                            // blnFlag7 is reused as a found flag and must be cleared here, because
                            // 0213 may have left it true.
                            blnFlag7 = false; xmlNode = null;
                            // The section is accepted only when it contains the name of at least
                            // one discharge diagnosis (category "3") as raw text inside its XML.
                            // Having the section alone is not enough.
                            foreach (string s in xpathList)
                            {
                                // The Section path is tried first. The NewCtrl path is tried only
                                // when the Section is missing or holds no matching diagnosis name.
                                xmlNode = xmlDocument.SelectSingleNode(s);
                                if (xmlNode != null)
                                {
                                    foreach (DataRow row in tmpDS.Tables["diagnose"].Rows)
                                    {
                                        // InnerXml includes tags and attribute values, so a
                                        // diagnosis name found anywhere in that markup counts, not
                                        // only in the displayed text. A row with an empty ZDMC00
                                        // matches any node, because every string contains the
                                        // empty string.
                                        if (Convert.ToString(row["ZDLB00"]).Trim() == "3" && xmlNode.InnerXml.Contains(Convert.ToString(row["ZDMC00"]).Trim()))
                                        {
                                            blnFlag7 = true;
                                            break;
                                        }
                                    }
                                    if (blnFlag7)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (!blnFlag7)
                            {
                                // The window spans the whole stay, dtBegin to dtEnd, unlike the
                                // 24-hour windows of the other admission-record parts.
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院主要诊断");
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtEnd.ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtEnd.ToString("HH:mm:ss");
                                tmpFlaw.Tip = tmpStr2;
                                tmpFlaw.WritId = writ.WritId;
                                GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0216");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'西医出院诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'西医出院诊断')]");
                            // blnFlag7 is cleared for the same reason as in 0215, which leaves it
                            // true when it finds a match.
                            blnFlag7 = false; xmlNode = null;
                            foreach (string s in xpathList)
                            {
                                xmlNode = xmlDocument.SelectSingleNode(s);
                                if (xmlNode != null)
                                {
                                    // This check is the same as 0215, but it looks for category
                                    // "4" diagnoses, used for the "other discharge diagnosis"
                                    // message.
                                    foreach (DataRow row in tmpDS.Tables["diagnose"].Rows)
                                    {
                                        if (Convert.ToString(row["ZDLB00"]).Trim() == "4" && xmlNode.InnerXml.Contains(Convert.ToString(row["ZDMC00"]).Trim()))
                                        {
                                            blnFlag7 = true;
                                            break;
                                        }
                                    }
                                    if (blnFlag7)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (!blnFlag7)
                            {
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "入院记录中缺名称包含[西医出院诊断]的数据组和数据元或者[西医出院诊断]数据元中未填写出院其他诊断");
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtEnd.ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtEnd.ToString("HH:mm:ss");
                                tmpFlaw.Tip = tmpStr2;
                                tmpFlaw.WritId = writ.WritId;
                                GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0217");
                        if (tmpEvaluate != null)
                        {
                            xpathList = new List<string>(2);
                            // Both contains() tests must hold, so a Reserve2 needs 中医 and 诊断
                            // somewhere in it, in either order.
                            xpathList.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(24), true, true, "入院记录中缺名称包含[中医诊断]的数据组和数据元");
                        }
                    }
                }


                //////////////////////////首次病程记录、首次病程
                //首次病程记录：入院8小时后检查
                if (DateTime.Compare(dtBegin.AddHours(8), dtNow) < 0)
                {
                    // The first-course group clears writ and xmlDocument so that it cannot read
                    // the admission record left by the group above.
                    writ = null;
                    xmlDocument = null;

                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0301");
                    // Only the first first-course record in writList order is examined.
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        writ2 = writList[ft1];
                        if (writ2.ItemCode == MedicalRecordItemCode.首次病程记录)
                        {
                            writ = writ2;
                            break;
                        }
                    }
                    if (writ == null)
                    {
                        if (tmpEvaluate != null)
                        {
                            // Unlike 0201, the message here is fixed text, not the item name.
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "缺首次病程记录" + tWarrant);
                            GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                            tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                    else
                    {
                        xmlDocument = new XmlDocument();
                        reader = new StringReader(writ.XMLNR0);
                        xmlDocument.Load(reader);
                    }

                    if (xmlDocument != null)
                    {
                        // 0340 gathers up to four missing parts into one flaw, with a short
                        // content list and a longer tip.
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0340");
                        if (tmpEvaluate != null)
                        {
                            // tmpStr builds the content list joined with 、, and tmpStr2 builds the
                            // tip joined with ，.
                            tmpStr = ""; tmpStr2 = "";
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'病例特点')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'病例特点')]");
                            // Each absent part only extends the message. One flaw and one
                            // deduction are recorded for all of them together, whatever the number
                            // missing.
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                            {
                                tmpStr = "病例特点";
                                tmpStr2 = "缺名称包含[病例特点]的数据组和数据元";
                            }
                            xpathList = new List<string>(3);
                            xpathList.Add("//Section[contains(@Reserve2,'诊断依据')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                            // Diagnosis basis and differential diagnosis are also accepted as
                            // Region elements, not only as Section or NewCtrl.
                            xpathList.Add("//Region[contains(@Reserve2,'诊断依据')]");
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                            {
                                // Separators are added only when an earlier part is already
                                // listed, so the first part carries no separator.
                                if (tmpStr != "")
                                {
                                    tmpStr += "、";
                                    tmpStr2 += "，";
                                }
                                tmpStr += "诊断依据";
                                tmpStr2 += "缺名称包含[诊断依据]的数据组和数据元";
                            }

                            xpathList = new List<string>(3);
                            xpathList.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                            xpathList.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                            {
                                if (tmpStr != "")
                                {
                                    tmpStr += "、";
                                    tmpStr2 += "，";
                                }
                                tmpStr += "鉴别诊断";
                                tmpStr2 += "缺名称包含[鉴别诊断]的数据组和数据元";
                            }
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'诊疗计划')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'诊疗计划')]");
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), false, false, ""))
                            {
                                if (tmpStr != "")
                                {
                                    tmpStr += "、";
                                    tmpStr2 += "，";
                                }
                                tmpStr += "诊疗计划";
                                tmpStr2 += "缺名称包含[诊疗计划]的数据组和数据元";
                            }

                            // Example: missing 病例特点 and 诊疗计划 gives the content 首程缺病例特点、诊疗计划, and
                            // the tip lists the same two parts in their longer form.
                            if (tmpStr != "")
                            {
                                if (tmpEvaluate != null)
                                {
                                    tmpStr = "首程缺" + tmpStr;
                                    tmpStr2 = "首程" + tmpStr2;
                                    tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpStr);
                                    tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                    tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                    tmpFlaw.EndDate = dtBegin.AddHours(8).ToString("yyyyMMdd");
                                    tmpFlaw.EndTime = dtBegin.AddHours(8).ToString("HH:mm:ss");
                                    tmpFlaw.WritId = writ.WritId;
                                    tmpFlaw.Tip = tmpStr2;
                                    GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                    flawList.Add(tmpFlaw);
                                    if (tmpEvaluate.Code != "")
                                    {
                                        tmpEvaluate2 = tmpEvaluate.Clone();
                                        evaluateList.Add(tmpEvaluate2);
                                    }
                                }

                            }
                        }
                    }


                    if (writ != null)
                    {
                        // 0302 is the 8-hour counterpart of 0202, applied to the first-course
                        // record, with the same mode choice and suffix rule.
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0302");
                        if (tmpEvaluate != null)
                        {
                            dtCreate = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                            dtSubmit = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                            if (blnDefaultVal) tmpDate = dtCreate;
                            else tmpDate = dtSubmit;
                            // Example: admission at 10:00 with submission at 18:00 is on time.
                            // Submission at 18:00:01 is late.
                            if (DateTime.Compare(dtBegin.AddHours(8), tmpDate) < 0)
                            {
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtBegin.AddHours(8).ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtBegin.AddHours(8).ToString("HH:mm:ss");
                                tmpFlaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtCreate, dtSubmit, blnDefaultVal);
                                tmpFlaw.WritId = writ.WritId;
                                if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                                    tmpFlaw.Content += tWarrantTemp;
                                else
                                    tmpFlaw.Content += tWarrantNotEqual;
                                GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtBegin.AddHours(8).ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtBegin.AddHours(8).ToString("HH:mm:ss");
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }

                    if (xmlDocument != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0303");
                        // A current department medical type of "1" selects the TCM diagnosis
                        // checks. Every other department gets the Western diagnosis checks.
                        if (tmpEvaluate != null && inpatient.CurrentDeptMedicalType == "1")
                        {
                            // tmpStr is cleared, and tmpInt counts the TCM parts found missing.
                            tmpStr = "";
                            tmpInt = 0;
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'诊断')]");
                            // Passed true, false, LackSection records the flaw itself. The item
                            // score is added once below, multiplied by the number of missing
                            // parts.
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, "首程缺中医诊断", xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[中医诊断]的数据组和数据元"))
                            {
                                tmpInt++;
                            }
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'中医辨病辩证依据')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'中医辨病辩证依据')]");
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, "首程缺中医辨病辩证依据", xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[中医辨病辩证依据]的数据组和数据元"))
                            {
                                tmpInt++;
                            }
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'中医') and contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, "首程缺中医鉴别诊断", xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[中医鉴别诊断]的数据组和数据元"))
                            {
                                tmpInt++;
                            }
                            // Example: ItemScore 1 with two of the three TCM parts missing queues
                            // one entry of 2, alongside the two flaws LackSection has already
                            // added.
                            if (tmpEvaluate.Code != "" && tmpInt > 0)
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                        else if (tmpEvaluate != null)
                        {
                            // Any one of the Western, preliminary or admission diagnosis headings
                            // satisfies this part.
                            xpathList = new List<string>(2);
                            // The initial capacity of 2 only sizes the list at first. It grows to
                            // hold the six paths added.
                            xpathList.Add("//Section[contains(@Reserve2,'西医诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'西医诊断')]");
                            xpathList.Add("//Section[contains(@Reserve2,'初步诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'初步诊断')]");
                            xpathList.Add("//Section[contains(@Reserve2,'入院诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                            // Counting for the Western branch starts here. Each LackSection result
                            // that reports a missing part adds one.
                            tmpInt = 0; tmpStr = "";
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, "首程缺西医诊断", xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[西医诊断]/[初步诊断]/[入院诊断]之一的数据组和数据元"))
                            {
                                tmpInt++;
                            }
                            xpathList = new List<string>(3);
                            xpathList.Add("//Section[contains(@Reserve2,'诊断依据')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'诊断依据')]");
                            xpathList.Add("//Region[contains(@Reserve2,'诊断依据')]");
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, "首程缺诊断依据", xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[诊断依据]的数据组和数据元"))
                            {
                                tmpInt++;
                            }
                            xpathList = new List<string>(3);
                            xpathList.Add("//Section[contains(@Reserve2,'鉴别诊断')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'鉴别诊断')]");
                            xpathList.Add("//Region[contains(@Reserve2,'鉴别诊断')]");
                            if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, "首程缺鉴别诊断", xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin.AddHours(8), true, false, "首程缺名称包含[鉴别诊断]的数据组和数据元"))
                            {
                                tmpInt++;
                            }

                            if (tmpEvaluate.Code != "" && tmpInt > 0)
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }

                    //首次病程或病程经医师签名
                    if (writ != null)
                    {
                        tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0304");
                        if (tmpEvaluate != null)
                        {
                            // The first course note must be signed by level 2 or above. A note by
                            // a lower-level writer needs a level 2+ audit within 48 hours of
                            // admission.
                            if (writ.WriteDoctorLevel < 2)
                            {
                                // Example: a level-1 writer with a level-2 audit at admission plus
                                // 47 hours passes. An audit by a level-1 auditor fails at any
                                // time.
                                if (writ.Auditing2DoctorLevel < 2 || DateTime.Compare(dtBegin.AddHours(48), CommonHandler.GetDateTime(writ.Auditing2Date, writ.Auditing2Time)) < 0)
                                {
                                    tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                                    GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                                    tmpFlaw.WritId = writ.WritId;
                                    tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                                    tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                                    tmpFlaw.EndDate = dtBegin.AddHours(48).ToString("yyyyMMdd");
                                    tmpFlaw.EndTime = dtBegin.AddHours(48).ToString("HH:mm:ss");
                                    flawList.Add(tmpFlaw);
                                    if (tmpEvaluate.Code != "")
                                    {
                                        tmpEvaluate2 = tmpEvaluate.Clone();
                                        evaluateList.Add(tmpEvaluate2);
                                    }
                                }
                            }
                        }
                    }
                }



                //////////////////////////病程类
                tmpInt = 0;
                // 0305 covers hospital days 2 and 3 only. Day 1 is not checked by this item.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0305");
                if (tmpEvaluate != null)
                {
                    tmpStr = "";
                    // Course notes are checked for hospital days 2 and 3 as calendar-day windows.
                    // For example, admission on the 5th at 20:00 gives day 2 as 6th 00:00 to 7th
                    // 00:00. A day is skipped when it has not yet been reached by the end of the
                    // stay.
                    for (ft1 = 2; ft1 <= 3; ft1++)
                    {
                        // Example: admission on the 5th at 20:00 and end on the 8th at 10:00. Day
                        // 2, the 6th 00:00 to the 7th 00:00, is checked because the 7th at 20:00
                        // is before the end. The loop stops before day 3 because the 8th at 20:00
                        // is after it.
                        if (DateTime.Compare(dtBegin.AddDays(ft1), dtEnd) > 0) break;
                        blnFlag6 = false; blnFlag8 = false;
                        // CheckIfFinishWrit is given the still-open flag, the mode, the records,
                        // one record code, a window and the message. The callers treat a non-null
                        // result as a ready flaw for a record missing from that window, which they
                        // add and count, and null as the window being satisfied.
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.病程记录, dtBegin.Date.AddDays(ft1 - 1), dtBegin.Date.AddDays(ft1),
                            flowList, "缺入院第" + ft1.ToString() + "天病程记录", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            tmpInt++;
                            flawList.Add(tmpFlaw);
                        }
                    }
                    // The single 0305 entry is multiplied by the number of missing days, so it is
                    // at most twice the item score.
                    if (tmpEvaluate.Code != "" && tmpInt > 0)
                    {
                        tmpEvaluate2 = tmpEvaluate.Clone();
                        tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                        evaluateList.Add(tmpEvaluate2);
                    }
                }

                // 0306 asks only whether any course note exists during the stay, with no window.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0306");
                if (tmpEvaluate != null)
                {
                    blnFlag6 = false;
                    //有病程
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        // This scan overwrites writ, so after it writ no longer holds the
                        // first-course record.
                        writ = writList[ft1];
                        // StartsWith means any record whose code begins with the course-note code
                        // counts, including its sub-types.
                        if (writ.ItemCode.StartsWith(MedicalRecordItemCode.病程记录))
                        {
                            blnFlag6 = true;
                            break;
                        }
                    }
                    if (!blnFlag6)
                    {
                        tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpEvaluate.QcItemName + tWarrant);
                        tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                        tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                        tmpFlaw.EndDate = dtEnd.ToString("yyyyMMdd");
                        tmpFlaw.EndTime = dtEnd.ToString("HH:mm:ss");
                        flawList.Add(tmpFlaw);
                        if (tmpEvaluate.Code != "")
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }


                tmpInt = 0;
                // tmpInt was reset just above, so 0307's multiplier counts only its own missing
                // windows.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0307");
                if (tmpEvaluate != null)
                {
                    tmpStr = "";
                    // Note frequency depends on the stage: critical (1) needs a note every day,
                    // serious (2) every 2 days, and any other state every 3 days.
                    for (ft1 = 0; ft1 < illnessStateList.Count; ft1++)
                    {
                        if (illnessStateList[ft1].IllnessState == "1")
                        {
                            tmpInt2 = 1;
                            tmpStr = "【病危】";
                        }
                        else if (illnessStateList[ft1].IllnessState == "2")
                        {
                            tmpInt2 = 2;
                            tmpStr = "【病重】";
                        }
                        else
                        {
                            tmpInt2 = 3;//默认病情一级
                            tmpStr = "";
                        }
                        //首个病情阶段从入院3天后开始判断
                        if (ft1 == 0)
                        {
                            // Only the first stage is offset, by 3 days after its start, because
                            // the first days after admission are covered by 0305.
                            tmpDate = illnessStateList[ft1].DtStartDate.AddDays(3);
                        }
                        else
                        {
                            tmpDate = illnessStateList[ft1].DtStartDate;
                        }
                        // Windows are whole periods from the start date. For example, a level-3
                        // stage from the 1st to the 10th starts on the 4th and is checked for
                        // 4th–7th and 7th–10th. A window that would run past the stage end is not
                        // checked.
                        for (tmpDate = tmpDate.Date; tmpDate.AddDays(tmpInt2) <= illnessStateList[ft1].DtEndDate; tmpDate = tmpDate.AddDays(tmpInt2))
                        {
                            blnFlag6 = false; blnFlag8 = false;
                            // The message carries the stage marker, the start date and the period.
                            // For a serious stage it reads 【病重】自…起2天内无病程记录.
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.病程记录, tmpDate, tmpDate.AddDays(tmpInt2),
                                flowList, tmpStr + "自" + tmpDate.ToString("yyyy年MM月dd日") + "起" + tmpInt2 + "天内无病程记录", inHospitalId, tmpEvaluate);
                            if (tmpFlaw != null)
                            {
                                tmpInt++;
                                flawList.Add(tmpFlaw);
                            }
                        }
                    }
                    // 0307 queues one entry multiplied by the missing windows of all stages
                    // together.
                    if (tmpEvaluate.Code != "" && tmpInt > 0)
                    {
                        tmpEvaluate2 = tmpEvaluate.Clone();
                        tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                        evaluateList.Add(tmpEvaluate2);
                    }
                }


                //////////////////////////会诊类
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0308");
                // 0308 handles missing consultation records and 0309 late ones. Both are read
                // before the row test, and either may be null.
                evaluate = GetEvaluateByCodeInList(evaluateItemList, "0309");
                if (dtH.Rows.Count > 0)
                {
                    tmpInt = 0;
                    tmpInt3 = 0;
                    // Consultations are walked newest first. Each window runs from one request to
                    // the next later request, and the newest runs to now. A consultation record
                    // found in that window covers that request.
                    dtFrom = dtNow;
                    for (ft1 = dtH.Rows.Count - 1; ft1 >= 0; ft1--)
                    {
                        dr = dtH.Rows[ft1];
                        tmpStr = Convert.ToString(dr["HZRQ00"]);
                        tmpStr2 = Convert.ToString(dr["HZSJ00"]);
                        tmpDate = CommonHandler.GetDateTime(tmpStr, tmpStr2);
                        // dtTo takes the previous request time, or now on the first pass, before
                        // dtFrom moves to this request. The window therefore runs from this
                        // request to the next later one.
                        dtTo = dtFrom;
                        dtFrom = tmpDate;

                        blnFlag6 = false; blnFlag8 = false;
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.会诊意见记录, dtFrom, dtTo, flowList,
                            dtFrom.ToString("yyyy年MM月dd日") + "已行会诊缺会诊意见记录单", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            tmpInt++;
                            flawList.Add(tmpFlaw);
                            // tmpCount and tmpFlawContents collect missing-record flaws from
                            // consultations, transfers, stage summaries and death discussion. They
                            // feed the combined item 0343.
                            tmpCount++;
                            tmpFlawContents += "/" + tmpFlaw.Content;
                        }
                        else
                        {
                            // Timeliness is judged only when the window had a record, so one
                            // request never raises both 0308 and 0309.
                            if (evaluate != null)
                            {
                                // Every consultation record in writList is tested against this
                                // window, so several records in one window can each raise 0309.
                                foreach (MedicalRecordWritEntity writ3 in writList)
                                {
                                    if (writ3.ItemCode == MedicalRecordItemCode.会诊意见记录)
                                    {
                                        dtCreate = CommonHandler.GetDateTime(writ3.CreateDate, writ3.CreateTime);
                                        dtSubmit = CommonHandler.GetDateTime(writ3.SubmitDate, writ3.SubmitTime);
                                        if (blnDefaultVal) tmpDate = dtCreate;
                                        else tmpDate = dtSubmit;
                                        // The record time must fall in the request's window, start
                                        // inclusive and end exclusive.
                                        if (DateTime.Compare(tmpDate, dtFrom) >= 0 && DateTime.Compare(tmpDate, dtTo) < 0)
                                        {
                                            // Example: a request at 09:00 on the 1st with the
                                            // record at 09:01 on the 3rd is past 48 hours, so 0309
                                            // is raised.
                                            if (DateTime.Compare(dtFrom.AddHours(48), tmpDate) < 0)
                                            {
                                                //会诊超时
                                                tmpInt3++;
                                                // These flaws are added one by one, while 0309's
                                                // deduction is queued once after the loop and
                                                // multiplied by tmpInt3.
                                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, evaluate, dtFrom.ToString("yyyy年MM月dd日") + "的会诊单48小时内无会诊");
                                                tmpFlaw.WritId = writ3.WritId;
                                                GetDutyDoctorGroupInFlaw(flowList, dtFrom, tmpFlaw);
                                                tmpFlaw.StartDate = dtFrom.ToString("yyyyMMdd");
                                                tmpFlaw.StartTime = dtFrom.ToString("HH:mm:ss");
                                                tmpFlaw.EndDate = dtFrom.AddHours(48).ToString("yyyyMMdd");
                                                tmpFlaw.EndTime = dtFrom.AddHours(48).ToString("HH:mm:ss");
                                                flawList.Add(tmpFlaw);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The null test is needed here because the loop ran whether or not 0308 was
                    // found. Its single entry is multiplied by the number of requests without a
                    // record.
                    if (tmpEvaluate != null && tmpEvaluate.Code != "" && tmpInt > 0)
                    {
                        tmpEvaluate2 = tmpEvaluate.Clone();
                        tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                        evaluateList.Add(tmpEvaluate2);
                    }
                    // The 0309 entry is queued only when at least one late record was found, and
                    // it is multiplied by their number.
                    if (evaluate != null && evaluate.Code != "" && tmpInt3 > 0)
                    {
                        evaluate2 = evaluate.Clone();
                        evaluate2.ItemScore = evaluate2.ItemScore * tmpInt3;
                        evaluateList.Add(evaluate2);
                    }
                }


                //////////////////////////转科类
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0310");
                // 0310 handles missing transfer records and 0311 late incoming records.
                evaluate = GetEvaluateByCodeInList(evaluateItemList, "0311");
                // Each pair of adjacent flow segments with different departments is a transfer.
                // The outgoing record is looked for in the earlier segment and the incoming record
                // in the later one.
                if (flowList.Count > 1)
                {
                    for (ft1 = 1; ft1 < flowList.Count; ft1++)
                    {
                        // Segments are compared by InDeptId. A doctor-group change inside one
                        // department is left to 0313.
                        if (flowList[ft1].InDeptId != flowList[ft1 - 1].InDeptId)
                        {
                            //检查转出记录、转入记录完成情况
                            blnFlag6 = false; blnFlag7 = false; blnFlag8 = false; blnFlag9 = false;
                            // tmpDate to tmpDate2 is the earlier segment, searched for the
                            // outgoing record. dtFrom to dtTo is the later segment, searched for
                            // the incoming record.
                            tmpDate = CommonHandler.GetDateTime(flowList[ft1 - 1].InDate, flowList[ft1 - 1].InTime);
                            tmpDate2 = CommonHandler.GetDateTime(flowList[ft1 - 1].OutDate, flowList[ft1 - 1].OutTime);
                            dtFrom = CommonHandler.GetDateTime(flowList[ft1].InDate, flowList[ft1].InTime);
                            dtTo = CommonHandler.GetDateTime(flowList[ft1].OutDate, flowList[ft1].OutTime);
                            // The outgoing and incoming searches run independently, each in its
                            // own segment, so either one, both or neither can be missing.
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.转出记录, tmpDate, tmpDate2, flowList, dtFrom.ToString("yyyy年MM月dd日") + "的转科缺转出记录", inHospitalId, tmpEvaluate);
                            tmpFlaw2 = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.转入记录, dtFrom, dtTo, flowList, dtFrom.ToString("yyyy年MM月dd日") + "的转科缺转入记录", inHospitalId, tmpEvaluate);
                            if (tmpFlaw != null || tmpFlaw2 != null)
                            {
                                if (tmpFlaw != null && tmpFlaw2 != null)
                                {
                                    // When both records are missing, the flaws become one: the
                                    // text after the first 缺 of the second message is appended to
                                    // the first. That one flaw still counts 2 toward the 0343
                                    // total.
                                    tmpFlaw.Content = tmpFlaw.Content + "和" + tmpFlaw2.Content.Substring(tmpFlaw2.Content.IndexOf("缺") + 1);
                                    // The second tip is joined after ； only when it is not empty.
                                    if (tmpFlaw2.Tip != "") tmpFlaw.Tip = tmpFlaw.Tip + "；" + tmpFlaw2.Tip;
                                    flawList.Add(tmpFlaw);
                                    tmpCount += 2;
                                    tmpFlawContents += "/" + tmpFlaw.Content;
                                }
                                else if (tmpFlaw != null)
                                {
                                    flawList.Add(tmpFlaw);
                                    tmpCount++;
                                    tmpFlawContents += "/" + tmpFlaw.Content;
                                }
                                else if (tmpFlaw2 != null)
                                {
                                    flawList.Add(tmpFlaw2);
                                    tmpCount++;
                                    tmpFlawContents += "/" + tmpFlaw2.Content;
                                }
                                // 0310 is deducted once per transfer with anything missing, not
                                // once per missing record.
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }

                            // The 8-hour timeliness check runs only when an incoming record exists
                            // in the new segment.
                            if (tmpFlaw2 == null)
                            {
                                //转入记录未在XX小时内完成
                                if (evaluate != null)
                                {
                                    // Only incoming records timed within the later segment are
                                    // judged. One at exactly dtFrom plus 8 hours is on time.
                                    foreach (MedicalRecordWritEntity writ3 in writList)
                                    {
                                        if (writ3.ItemCode == MedicalRecordItemCode.转入记录)
                                        {
                                            dtCreate = CommonHandler.GetDateTime(writ3.CreateDate, writ3.CreateTime);
                                            dtSubmit = CommonHandler.GetDateTime(writ3.SubmitDate, writ3.SubmitTime);
                                            if (blnDefaultVal) tmpDate = dtCreate;
                                            else tmpDate = dtSubmit;
                                            if (DateTime.Compare(dtFrom, tmpDate) <= 0 && DateTime.Compare(dtTo, tmpDate) > 0)
                                            {
                                                if (DateTime.Compare(dtFrom.AddHours(8), tmpDate) < 0)
                                                {
                                                    // Each late incoming record adds its own flaw and
                                                    // its own deduction, so two late records in one
                                                    // segment deduct twice.
                                                    tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, evaluate, dtFrom.ToString("yyyy年MM月dd日") + "转科未在（8）小时内完成转入记录");
                                                    tmpFlaw.WritId = writ3.WritId;
                                                    GetDutyDoctorGroupInFlaw(flowList, dtFrom, tmpFlaw);
                                                    tmpFlaw.StartDate = dtFrom.ToString("yyyyMMdd");
                                                    tmpFlaw.StartTime = dtFrom.ToString("HH:mm:ss");
                                                    tmpFlaw.EndDate = dtFrom.AddHours(8).ToString("yyyyMMdd");
                                                    tmpFlaw.EndTime = dtFrom.AddHours(8).ToString("HH:mm:ss");
                                                    flawList.Add(tmpFlaw);
                                                    if (evaluate.Code != "")
                                                    {
                                                        evaluate2 = evaluate.Clone();
                                                        evaluateList.Add(evaluate2);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //////////////////////////阶段小结
                tmpInt = 0;
                // 0312 needs a qualifying record in every full 30-day block of the stay.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0312");
                if (tmpEvaluate != null)
                {
                    //每30天内是否有阶段小结（或转出、转入、交班、接班记录）
                    tmpInt = 0;
                    // The stay is cut into 30-day blocks from the admission date. A trailing block
                    // shorter than 30 days is not checked.
                    for (tmpDate = dtBegin.Date; DateTime.Compare(tmpDate.AddDays(30), dtEnd) <= 0; tmpDate = tmpDate.AddDays(30))
                    {
                        blnFlag6 = false; blnFlag8 = false;
                        // Example: a 65-day stay gives blocks starting on day 0 and day 30. The
                        // block from day 60 would end after dtEnd and is skipped.
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.阶段小结, tmpDate, tmpDate.AddDays(30), flowList,
                            "自" + tmpDate.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, tmpEvaluate);
                        // A transfer, incoming, handover or takeover record in the block counts
                        // instead of a stage summary. Each alternative is tried only while all
                        // earlier ones are still missing, and every one carries the same
                        // stage-summary message.
                        if (tmpFlaw != null)
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.转出记录, tmpDate, tmpDate.AddDays(30), flowList,
                                "自" + tmpDate.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.转入记录, tmpDate, tmpDate.AddDays(30), flowList,
                                "自" + tmpDate.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.交班记录, tmpDate, tmpDate.AddDays(30), flowList,
                                "自" + tmpDate.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.接班记录, tmpDate, tmpDate.AddDays(30), flowList,
                                "自" + tmpDate.ToString("yyyy年MM月dd日") + "起30天内缺阶段小结", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            tmpInt++;
                            flawList.Add(tmpFlaw);
                            tmpCount++;
                            tmpFlawContents += "/" + tmpFlaw.Content;
                        }
                    }
                    // The 0312 entry is multiplied by the number of blocks that had none of the
                    // five record types.
                    if (tmpEvaluate.Code != "" && tmpInt > 0)
                    {
                        tmpEvaluate2 = tmpEvaluate.Clone();
                        tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                        evaluateList.Add(tmpEvaluate2);
                    }
                }

                // 0313 handles missing handover or takeover records and 0314 late takeover
                // records.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0313");
                evaluate = GetEvaluateByCodeInList(evaluateItemList, "0314");
                tmpInt = 0;
                if (flowList.Count > 1)
                {
                    for (ft1 = 1; ft1 < flowList.Count; ft1++)
                    {
                        // Same department with a different doctor group is a handover between
                        // groups. It is checked for handover and takeover records as the transfers
                        // are checked above.
                        if (flowList[ft1].InDeptId == flowList[ft1 - 1].InDeptId && flowList[ft1].InDoctorGroupId != flowList[ft1 - 1].InDoctorGroupId)
                        {
                            //检查交班记录、接班记录完成情况
                            blnFlag6 = false; blnFlag7 = false; blnFlag8 = false; blnFlag9 = false;
                            // The earlier segment is searched for the handover record and the
                            // later one for the takeover record.
                            tmpDate = CommonHandler.GetDateTime(flowList[ft1 - 1].InDate, flowList[ft1 - 1].InTime);
                            tmpDate2 = CommonHandler.GetDateTime(flowList[ft1 - 1].OutDate, flowList[ft1 - 1].OutTime);
                            dtFrom = CommonHandler.GetDateTime(flowList[ft1].InDate, flowList[ft1].InTime);
                            dtTo = CommonHandler.GetDateTime(flowList[ft1].OutDate, flowList[ft1].OutTime);
                            // As with transfers, the two searches are independent. A group change
                            // with both records missing still counts once in tmpInt.
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.交班记录, tmpDate, tmpDate2, flowList, dtFrom.ToString("yyyy年MM月dd日") + "的转组缺交班记录", inHospitalId, tmpEvaluate);
                            tmpFlaw2 = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.接班记录, dtFrom, dtTo, flowList, dtFrom.ToString("yyyy年MM月dd日") + "的转组缺接班记录", inHospitalId, tmpEvaluate);
                            if (tmpFlaw != null || tmpFlaw2 != null)
                            {
                                // Unlike 0310, tmpInt here feeds a deduction multiplied by the
                                // number of handovers with anything missing.
                                tmpInt++;
                                if (tmpFlaw != null && tmpFlaw2 != null)
                                {
                                    tmpFlaw.Content = tmpFlaw.Content + "和" + tmpFlaw2.Content.Substring(tmpFlaw2.Content.IndexOf("缺") + 1);
                                    if (tmpFlaw2.Tip != "") tmpFlaw.Tip = tmpFlaw.Tip + "；" + tmpFlaw2.Tip;
                                    flawList.Add(tmpFlaw);
                                    tmpCount += 2;
                                    tmpFlawContents += "/" + tmpFlaw.Content;
                                }
                                else if (tmpFlaw != null)
                                {
                                    flawList.Add(tmpFlaw);
                                    tmpCount++;
                                    tmpFlawContents += "/" + tmpFlaw.Content;
                                }
                                else if (tmpFlaw2 != null)
                                {
                                    flawList.Add(tmpFlaw2);
                                    tmpCount++;
                                    tmpFlawContents += "/" + tmpFlaw2.Content;
                                }
                            }

                            // As with transfers, lateness is judged only when a takeover record
                            // exists in the new segment.
                            if (tmpFlaw2 == null)
                            {
                                //接班记录未在XX小时内完成
                                if (evaluate != null)
                                {
                                    foreach (MedicalRecordWritEntity writ3 in writList)
                                    {
                                        if (writ3.ItemCode == MedicalRecordItemCode.接班记录)
                                        {
                                            dtCreate = CommonHandler.GetDateTime(writ3.CreateDate, writ3.CreateTime);
                                            dtSubmit = CommonHandler.GetDateTime(writ3.SubmitDate, writ3.SubmitTime);
                                            if (blnDefaultVal) tmpDate = dtCreate;
                                            else tmpDate = dtSubmit;
                                            if (DateTime.Compare(dtFrom, tmpDate) <= 0 && DateTime.Compare(dtTo, tmpDate) > 0)
                                            {
                                                if (DateTime.Compare(dtFrom.AddHours(8), tmpDate) < 0)
                                                {
                                                    // Each late takeover record adds a flaw and its own
                                                    // deduction, as in 0311.
                                                    tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, evaluate, dtFrom.ToString("yyyy年MM月dd日") + "转组未在（8）小时内完成接班记录");
                                                    tmpFlaw.WritId = writ3.WritId;
                                                    GetDutyDoctorGroupInFlaw(flowList, dtFrom, tmpFlaw);
                                                    tmpFlaw.StartDate = dtFrom.ToString("yyyyMMdd");
                                                    tmpFlaw.StartTime = dtFrom.ToString("HH:mm:ss");
                                                    tmpFlaw.EndDate = dtFrom.AddHours(8).ToString("yyyyMMdd");
                                                    tmpFlaw.EndTime = dtFrom.AddHours(8).ToString("HH:mm:ss");
                                                    flawList.Add(tmpFlaw);
                                                    if (evaluate.Code != "")
                                                    {
                                                        evaluate2 = evaluate.Clone();
                                                        evaluateList.Add(evaluate2);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (tmpEvaluate != null && tmpEvaluate.Code != "" && tmpInt > 0)
                    {
                        tmpEvaluate2 = tmpEvaluate.Clone();
                        tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                        evaluateList.Add(tmpEvaluate2);
                    }
                }


                //////////////////////////出院前病程
                if (!blnFlag4)
                {
                    // 0315 and 0341 run only for finished stays, when dtEnd is the real discharge
                    // time rather than now.
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0315");
                    if (tmpEvaluate != null)
                    {
                        blnFlag6 = false; blnFlag8 = false;
                        // This window is the calendar day before the discharge date. Item 0341
                        // below widens it to include the discharge day itself.
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.病程记录, dtEnd.Date.AddDays(-1), dtEnd.Date,
                            flowList, "缺出院(" + dtEnd.Date.ToString("yyyy年MM月dd日") + ")前一天病程记录", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }
                if (!blnFlag4)
                {
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0341");
                    if (tmpEvaluate != null)
                    {
                        blnFlag6 = false; blnFlag8 = false;
                        // Example: discharge on the 10th gives 0315 the window from the 9th 00:00
                        // to the 10th 00:00, and 0341 the window from the 9th 00:00 to the 11th
                        // 00:00.
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.病程记录, dtEnd.Date.AddDays(-1), dtEnd.Date.AddDays(1),
                            flowList, "缺出院(" + dtEnd.Date.ToString("yyyy年MM月dd日") + ")前一天或当天病程记录", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                //////////////////////////死亡类
                writ = null;
                // Both are cleared so the death-discussion checks start with no record and no
                // document.
                xmlDocument = null;
                // The discussion record is searched for only when 0316 is found. 0317 and 0318
                // need writ or xmlDocument as set in this block, so they also run only then.
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0316");
                if (tmpEvaluate != null)
                {
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        writ2 = writList[ft1];
                        if (writ2.ItemCode == MedicalRecordItemCode.死亡病例讨论记录)
                        {
                            writ = writ2;
                            break;
                        }
                    }
                    // Only a death case without any death discussion record is flagged. The window
                    // is 7 days from death.
                    if (blnFlag5 && writ == null)
                    {
                        tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpEvaluate.QcItemName + tWarrant);
                        GetDutyDoctorGroupInFlaw(flowList, dtDie, tmpFlaw);
                        tmpFlaw.StartDate = dtDie.ToString("yyyyMMdd");
                        tmpFlaw.StartTime = dtDie.ToString("HH:mm:ss");
                        tmpFlaw.EndDate = dtDie.AddDays(7).ToString("yyyyMMdd");
                        tmpFlaw.EndTime = dtDie.AddDays(7).ToString("HH:mm:ss");
                        flawList.Add(tmpFlaw);
                        if (tmpEvaluate.Code != "")
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }

                        // A missing discussion record counts once toward 0343.
                        tmpCount++;
                        tmpFlawContents += "/" + tmpFlaw.Content;
                    }
                    else if (blnFlag5)
                    {
                        // The document is parsed only for a death case, and 0318 is its only
                        // reader.
                        xmlDocument = new XmlDocument();
                        reader = new StringReader(writ.XMLNR0);
                        xmlDocument.Load(reader);
                    }
                }

                // When the discussion record exists, it must be timely within 7 days of death.
                if (blnFlag5 && writ != null)
                {
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0317");
                    if (tmpEvaluate != null)
                    {
                        dtCreate = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                        dtSubmit = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                        if (blnDefaultVal) tmpDate = dtCreate;
                        else tmpDate = dtSubmit;
                        // Example: death on the 1st at 10:00 with a record on the 8th at 10:01 is
                        // late. A record on the 8th at 10:00 is not.
                        if (DateTime.Compare(dtDie.AddDays(7), tmpDate) < 0)
                        {
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                            tmpFlaw.StartDate = dtDie.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtDie.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtDie.AddDays(7).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtDie.AddDays(7).ToString("HH:mm:ss");
                            tmpFlaw.Tip = GetFlawTip(writ.WritName, DateTime.MaxValue, dtCreate, dtSubmit, blnDefaultVal);
                            tmpFlaw.WritId = writ.WritId;
                            if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                                tmpFlaw.Content += tWarrantTemp;
                            else
                                tmpFlaw.Content += tWarrantNotEqual;
                            // Here the duty group is resolved at the admission time, while 0316
                            // resolves it at the death time.
                            GetDutyDoctorGroupInFlaw(flowList, dtBegin, tmpFlaw);
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                if (blnFlag5 && xmlDocument != null)
                {
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0318");
                    if (tmpEvaluate != null)
                    {
                        tmpStr = ""; tmpStr2 = "";
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'死因分析')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'死因分析')]");
                        // The window passed as dtDie to dtDie is not used for the flaw. With
                        // false, false, LackSection only reports whether the section is absent.
                        if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtDie, dtDie, false, false, ""))
                        {
                            tmpStr = "死因分析";
                            tmpStr2 = "缺名称包含[死因分析]的数据组和数据元";
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'经验教训')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'经验教训')]");
                        if (LackSection(inHospitalId, writ.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtDie, dtDie, false, false, ""))
                        {
                            if (tmpStr != "")
                            {
                                tmpStr += "、";
                                tmpStr2 += "，";
                            }
                            tmpStr += "经验教训";
                            tmpStr2 += "缺名称包含[经验教训]的数据组和数据元";
                        }

                        if (tmpStr != "")
                        {
                            // Example: both parts missing gives 死亡病例讨论记录缺死因分析、经验教训.
                            tmpStr = "死亡病例讨论记录缺" + tmpStr;
                            tmpStr2 = "死亡病例讨论记录" + tmpStr2;
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpStr);
                            tmpFlaw.WritId = writ.WritId;
                            tmpFlaw.Tip = tmpStr2;
                            GetDutyDoctorGroupInFlaw(flowList, dtDie, tmpFlaw);
                            tmpFlaw.StartDate = dtDie.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtDie.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtDie.AddDays(7).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtDie.AddDays(7).ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                // Cleared again so 0319 runs its own search, independent of 0316.
                writ = null;
                xmlDocument = null;
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0319");
                if (tmpEvaluate != null)
                {
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        writ2 = writList[ft1];
                        // Only a death discussion whose template name contains 科 satisfies 0319.
                        if (writ2.ItemCode == MedicalRecordItemCode.死亡病例讨论记录 && writ2.TemplateName != null && writ2.TemplateName.Contains("科"))
                        {
                            writ = writ2;
                            break;
                        }
                    }
                    // A death case whose only discussion records lack 科 in TemplateName still
                    // raises 0319.
                    if (blnFlag5 && writ == null)
                    {
                        tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                        GetDutyDoctorGroupInFlaw(flowList, dtDie, tmpFlaw);
                        tmpFlaw.StartDate = dtDie.ToString("yyyyMMdd");
                        tmpFlaw.StartTime = dtDie.ToString("HH:mm:ss");
                        tmpFlaw.EndDate = dtDie.AddDays(7).ToString("yyyyMMdd");
                        tmpFlaw.EndTime = dtDie.AddDays(7).ToString("HH:mm:ss");
                        flawList.Add(tmpFlaw);
                        if (tmpEvaluate.Code != "")
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }


                //////////////////////////缺失病历汇总
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0343");
                if (tmpEvaluate != null)
                {
                    if (tmpCount > 0)
                    {
                        // Every appended part begins with "/", so Substring(1) drops the leading
                        // separator. tmpCount > 0 guarantees the string is not empty.
                        tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpFlawContents.Substring(1));
                        // No window, WritId or duty group is set on this combined flaw.
                        flawList.Add(tmpFlaw);
                        if (tmpEvaluate.Code != "")
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            // Example: two transfers each missing both records, plus one stage
                            // summary, gives tmpCount 5 and a deduction of 5 × ItemScore.
                            tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpCount;
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }


                //////////////////////////抢救记录
                if (blnFlag5)
                {
                    // 030301 looks for a rescue record anywhere between admission and death.
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "030301");
                    if (tmpEvaluate != null)
                    {
                        dtTo = dtDie; dtFrom = dtBegin;
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.抢救记录, dtFrom, dtTo, flowList, dtDie.ToString("yyyy年MM月dd日") + "死亡病历缺死亡前抢救记录", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }


                //////////////////////////抢救医嘱、抢救记录
                //抢救记录未按时补记
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0321");
                // 0321 handles missing rescue records and 0322 late ones.
                evaluate = GetEvaluateByCodeInList(evaluateItemList, "0322");
                tmpInt = 0;
                // dtFrom starts at now, so the newest counted order's window runs up to now.
                dtFrom = dtNow;
                // tmpFlaw2 is cleared so that the 0322 deduction after the loop depends only on
                // flaws made in this loop.
                tmpFlaw2 = null;
                // Rescue orders are scanned newest first, and orders with no stop date are
                // skipped. An order within one day of the previously counted one is merged into
                // it. Each counted order's window runs to the next counted order, or to now.
                for (ft1 = dtA.Rows.Count - 1; ft1 >= 0; ft1--)
                {
                    dr = dtA.Rows[ft1];
                    // ZLXMJC is the order name tested for 抢救. TQRQ00 and TQSJ00 give the time used
                    // for each order.
                    tmpStr = Convert.ToString(dr["ZLXMJC"]);
                    tmpStr2 = Convert.ToString(dr["TQRQ00"]);
                    tmpStr3 = Convert.ToString(dr["TQSJ00"]);
                    if (tmpStr2 == null || tmpStr2 == "")
                    {
                        continue;
                    }
                    tmpDate = CommonHandler.GetDateTime(tmpStr2, tmpStr3);
                    // Example: with a counted order on the 10th at 08:00, an order on the 9th at
                    // 09:00 is within a day and merged. One on the 9th at 07:00 is counted, with a
                    // window up to the 10th at 08:00.
                    if (tmpStr.Contains("抢救") && DateTime.Compare(dtFrom.AddDays(-1), tmpDate) > 0)
                    {
                        dtTo = dtFrom;
                        dtFrom = tmpDate;
                        blnFlag6 = false; blnFlag8 = false;
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.抢救记录, dtFrom, dtTo, flowList,
                            dtFrom.ToString("yyyy年MM月dd日") + "有抢救医嘱缺抢救记录", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            tmpInt++;
                            flawList.Add(tmpFlaw);
                        }
                        else
                        {
                            if (evaluate != null)
                            {
                                // Every rescue record in the window is judged, so one window can
                                // add several 0322 flaws.
                                foreach (MedicalRecordWritEntity writ3 in writList)
                                {
                                    if (writ3.ItemCode == MedicalRecordItemCode.抢救记录)
                                    {
                                        dtCreate = CommonHandler.GetDateTime(writ3.CreateDate, writ3.CreateTime);
                                        dtSubmit = CommonHandler.GetDateTime(writ3.SubmitDate, writ3.SubmitTime);
                                        if (blnDefaultVal) tmpDate = dtCreate;
                                        else tmpDate = dtSubmit;
                                        if (DateTime.Compare(dtFrom, tmpDate) <= 0 && DateTime.Compare(dtTo, tmpDate) > 0)
                                        {
                                            // Example: a rescue order at 08:00 with its record
                                            // submitted at 14:01 is past 6 hours and raises 0322.
                                            if (DateTime.Compare(dtFrom.AddHours(6), tmpDate) < 0)
                                            {
                                                tmpFlaw2 = GetFlawEntityFromEvaluate(inHospitalId, evaluate, dtFrom.ToString("yyyy年MM月dd日") + "有抢救医嘱未在6小时内补记抢救记录");
                                                tmpFlaw2.WritId = writ3.WritId;
                                                GetDutyDoctorGroupInFlaw(flowList, dtFrom, tmpFlaw2);
                                                tmpFlaw2.StartDate = dtFrom.ToString("yyyyMMdd");
                                                tmpFlaw2.StartTime = dtFrom.ToString("HH:mm:ss");
                                                tmpFlaw2.EndDate = dtFrom.AddHours(6).ToString("yyyyMMdd");
                                                tmpFlaw2.EndTime = dtFrom.AddHours(6).ToString("HH:mm:ss");
                                                flawList.Add(tmpFlaw2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The 0321 entry is multiplied by the number of counted orders that had no rescue
                // record in their window.
                if (tmpEvaluate != null && tmpEvaluate.Code != "" && tmpInt > 0)
                {
                    tmpEvaluate2 = tmpEvaluate.Clone();
                    tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                    evaluateList.Add(tmpEvaluate2);
                }
                // 0322 is deducted once whenever any late rescue record was found, however many
                // there were.
                if (evaluate != null && evaluate.Code != "" && tmpFlaw2 != null)
                {
                    evaluate2 = evaluate.Clone();
                    evaluateList.Add(evaluate2);
                }


                //////////////////////////上级医师查房记录
                //无上级医师查房记录
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0342");
                if (tmpEvaluate != null)
                {
                    // 0342 asks only whether any superior rounds record exists, matching by code
                    // prefix.
                    blnFlag6 = false;
                    //有上级医师查房记录
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        // This scan also overwrites writ.
                        writ = writList[ft1];
                        if (writ.ItemCode.StartsWith(MedicalRecordItemCode.上级医师查房记录))
                        {
                            blnFlag6 = true;
                            break;
                        }
                    }
                    if (!blnFlag6)
                    {
                        tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpEvaluate.QcItemName);
                        tmpFlaw.StartDate = dtBegin.ToString("yyyyMMdd");
                        tmpFlaw.StartTime = dtBegin.ToString("HH:mm:ss");
                        tmpFlaw.EndDate = dtEnd.ToString("yyyyMMdd");
                        tmpFlaw.EndTime = dtEnd.ToString("HH:mm:ss");
                        flawList.Add(tmpFlaw);
                        if (tmpEvaluate.Code != "")
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }


                //////////////////////////上级医师查房
                //48小时内主治医师或者副高及以上首次查房
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0323");
                if (tmpEvaluate != null)
                {
                    // The 48-hour first-rounds check needs at least two full days in hospital; see
                    // the note on inDays.
                    if (inDays >= 2)
                    {
                        blnFlag6 = false; blnFlag8 = false;
                        // The window runs from admission to admission plus 48 hours, using exact
                        // times rather than calendar days.
                        tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.上级医师查房记录, dtBegin, dtBegin.AddHours(48),
                            flowList, "患者住院48小时内无主治或上级医师首次查房记录", inHospitalId, tmpEvaluate);
                        if (tmpFlaw != null)
                        {
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                //危重病人主任（或副主任）查病房情况
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0325");
                if (tmpEvaluate != null)
                {
                    // 0325 needs at least seven whole days in hospital, counted the same way as
                    // for 0323.
                    if (inDays >= 7)
                    {
                        tmpInt = 0; tmpStr = "";
                        for (ft2 = 0; ft2 < illnessStateList.Count; ft2++)
                        {
                            // Stages other than critical (1) and serious (2) are skipped.
                            if (illnessStateList[ft2].IllnessState != "1" && illnessStateList[ft2].IllnessState != "2")
                                continue;
                            tmpStr = "【危重病人】自";
                            tmpInt2 = 7;
                            // Critical and serious stages are checked in 7-day windows from the
                            // stage start. The code suffix "&&主任" is passed through so that
                            // CheckIfFinishWrit matches director-level rounds.
                            for (tmpDate = illnessStateList[ft2].DtStartDate.Date; tmpDate.AddDays(tmpInt2) <= illnessStateList[ft2].DtEndDate; tmpDate = tmpDate.AddDays(tmpInt2))
                            {
                                blnFlag6 = false; blnFlag8 = false;
                                // Example: a critical stage from the 1st at 00:00 to the 15th at
                                // 00:00 is checked for the 1st to the 8th and the 8th to the 15th.
                                // A stage ending on the 14th gets only the first window.
                                tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.上级医师查房记录 + "&&" + "主任", tmpDate, tmpDate.AddDays(tmpInt2),
                                    flowList, "自" + tmpDate.ToString("yyyy年MM月dd日") + "起一周内无科主任或副主任以上医师查房记录", inHospitalId, tmpEvaluate);
                                if (tmpFlaw != null)
                                {
                                    tmpInt++;
                                    flawList.Add(tmpFlaw);
                                }
                            }
                        }
                        // 0325 is deducted once regardless of how many weeks are missing; tmpInt
                        // only gates it.
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }




                //////////////////////////未经上级医师（72h内）审核签字
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0326");
                if (tmpEvaluate != null)
                {
                    // Each record whose code equals the rounds code exactly is judged on its own
                    // and can raise its own flaw and deduction.
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        // Only records whose code exactly equals the rounds code are examined
                        // here. 0342 and 0323 use the broader prefix or code match.
                        if (writList[ft1].ItemCode == MedicalRecordItemCode.上级医师查房记录)
                        {
                            // blnFlag6 starts true for each record and is cleared only for a
                            // missing or late audit.
                            blnFlag6 = true;
                            writ = writList[ft1];
                            dtCreate = CommonHandler.GetDateTime(writ.CreateDate, writ.CreateTime);
                            dtSubmit = CommonHandler.GetDateTime(writ.SubmitDate, writ.SubmitTime);
                            if (blnDefaultVal) tmpDate = dtCreate;
                            else tmpDate = dtSubmit;
                            // A rounds record less than 72 hours old is never flagged. One by a
                            // writer of level 2 or above never needs an audit.
                            if (DateTime.Compare(tmpDate.AddHours(72), dtNow) < 0)
                            {
                                if (writ.WriteDoctorLevel < 2)
                                {
                                    // An audit level of 0 means no audit was made. An audit after
                                    // the 72-hour mark counts as too late.
                                    if (writ.Auditing2DoctorLevel == 0) { blnFlag6 = false; }
                                    else
                                    {
                                        // Example: a record on the 1st at 09:00 with an audit on
                                        // the 4th at 09:01 is late. The flaw's window is built
                                        // from the creation time, even in submission mode.
                                        dtAudit = CommonHandler.GetDateTime(writ.Auditing2Date, writ.Auditing2Time);
                                        if (DateTime.Compare(tmpDate.AddHours(72), dtAudit) < 0)
                                        {
                                            blnFlag6 = false;
                                        }
                                    }
                                }
                            }
                            if (!blnFlag6)
                            {
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "上级医师（72h内）未对本人的查房意见[" + dtCreate.ToString("yyyy年MM月dd日") + "]及时审核签字");
                                tmpFlaw.WritId = writ.WritId;
                                tmpFlaw.Tip = "上级医师（72h内）未对本人的查房意见[" + dtCreate.ToString("yyyy年MM月dd日") + "]及时审核签字";
                                tmpFlaw.StartDate = dtCreate.ToString("yyyyMMdd");
                                tmpFlaw.StartTime = dtCreate.ToString("HH:mm:ss");
                                tmpFlaw.EndDate = dtCreate.AddHours(72).ToString("yyyyMMdd");
                                tmpFlaw.EndTime = dtCreate.AddHours(72).ToString("HH:mm:ss");
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }
                }


                //////////////////////////术前小结
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0327");
                if (tmpEvaluate != null)
                {
                    if (dtO.Rows.Count > 0)
                    {
                        // Because tmpDate2 starts at MinValue, the first elective surgery always
                        // passes the one-day test.
                        tmpInt = 0;
                        tmpDate2 = DateTime.MinValue;
                        for (ft1 = 0; ft1 < dtO.Rows.Count; ft1++)
                        {
                            dr = dtO.Rows[ft1];
                            // The query selects SSMC00 in upper case. DataRow lookup by column
                            // name ignores case, so these lower-case names reach the same columns.
                            tmpStr = Convert.ToString(dr["ssmc00"]);
                            tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                            tmpStr3 = Convert.ToString(dr["jzbz00"]);
                            tmpStr4 = Convert.ToString(dr["ssqsrq"]);
                            tmpStr5 = Convert.ToString(dr["ssqssj"]);
                            tmpDate = CommonHandler.GetDateTime(tmpStr4, tmpStr5);

                            // Only elective surgeries (jzbz00 "n", any case) need a pre-op
                            // summary. A surgery less than one day after the previous counted one
                            // is treated as the same event. The window runs from the previous
                            // counted surgery, or DateTime.MinValue for the first, up to this
                            // surgery.
                            if (tmpStr3.ToLower() == "n" && DateTime.Compare(tmpDate2.AddDays(1), tmpDate) < 0)
                            {
                                // dtFrom takes the previous counted surgery before tmpDate2 moves
                                // to this one, and the summary is sought between the two.
                                dtFrom = tmpDate2;
                                tmpDate2 = tmpDate;
                                blnFlag6 = false; blnFlag8 = false;
                                tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.术前小结, dtFrom, tmpDate2, flowList,
                                    tmpDate2.ToString("yyyy年MM月dd日") + "的择期手术（" + tmpStr + "）缺术前小结", inHospitalId, tmpEvaluate);
                                if (tmpFlaw != null)
                                {
                                    tmpInt++;
                                    flawList.Add(tmpFlaw);
                                }
                            }
                        }
                        // 0327 is deducted once however many surgeries lack a summary; tmpInt only
                        // gates it.
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }

                //术前小结完成情况
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0328");
                if (tmpEvaluate != null)
                {
                    //有术前小结
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        // This scan overwrites writ as well.
                        writ = writList[ft1];
                        // Every pre-op summary is checked for its contents, not just the first.
                        if (writ.ItemCode == MedicalRecordItemCode.术前小结)
                        {
                            blnFlag6 = true;
                            writ2 = writ;
                            // Each summary is parsed on its own. After the loop, xmlDocument holds
                            // the last one parsed.
                            xmlDocument = new XmlDocument();
                            reader = new StringReader(writ2.XMLNR0);
                            xmlDocument.Load(reader);
                            tmpStr = ""; tmpStr2 = "";
                            // The creation time dates the message and ends the flaw window, in
                            // either mode.
                            tmpDate = CommonHandler.GetDateTime(writ2.CreateDate, writ2.CreateTime);
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'手术分级')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'手术分级')]");
                            if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin, false, false, ""))
                            {
                                tmpStr = "手术分级";
                                tmpStr2 = "缺名称包含[手术分级]的数据组和数据元";
                            }
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'切口类别')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'切口类别')]");
                            if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin, false, false, ""))
                            {
                                if (tmpStr != "")
                                {
                                    tmpStr += "、";
                                    tmpStr2 += "，";
                                }
                                tmpStr += "切口类别";
                                tmpStr2 += "缺名称包含[切口类别]的数据组和数据元";
                            }
                            if (tmpStr != "")
                            {
                                tmpStr = "术前小结中缺" + tmpStr;
                                tmpStr2 = "术前小结中" + tmpStr2;
                                // The content is the creation date followed by 术前小结中缺 and the
                                // missing parts, such as 手术分级、切口类别.
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpDate.ToString("yyyy年MM月dd日") + tmpStr);
                                tmpFlaw.WritId = writ2.WritId;
                                tmpFlaw.Tip = tmpStr2;
                                GetDutyDoctorGroupInFlaw(flowList, dtDie, tmpFlaw);
                                // Only the end of the window is set, to the summary's creation
                                // time.
                                tmpFlaw.EndDate = tmpDate.ToString("yyyyMMdd");
                                tmpFlaw.EndTime = tmpDate.ToString("HH:mm:ss");
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }
                }


                //////////////////////////手术类
                //中、大型手术
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0329");
                // 0329 applies to surgeries whose grade name contains 中 or 大, whether elective or
                // not.
                if (tmpEvaluate != null)
                {
                    if (dtO.Rows.Count > 0)
                    {
                        tmpInt = 0;
                        // As in 0327, MinValue lets the first qualifying surgery count.
                        tmpDate2 = DateTime.MinValue;
                        for (ft1 = 0; ft1 < dtO.Rows.Count; ft1++)
                        {
                            dr = dtO.Rows[ft1];
                            tmpStr = Convert.ToString(dr["ssmc00"]);
                            tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                            tmpStr3 = Convert.ToString(dr["ssqsrq"]);
                            tmpStr4 = Convert.ToString(dr["ssqssj"]);
                            tmpDate = CommonHandler.GetDateTime(tmpStr3, tmpStr4);

                            // Only surgeries graded 中 or 大 need a pre-op discussion. The same
                            // one-day merging and window rule as 0327 applies.
                            if ((tmpStr2.Contains("中") || tmpStr2.Contains("大")) && DateTime.Compare(tmpDate2.AddDays(1), tmpDate) < 0)
                            {
                                dtFrom = tmpDate2;
                                tmpDate2 = tmpDate;
                                blnFlag6 = false; blnFlag8 = false;
                                tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.术前讨论记录, dtFrom, tmpDate2, flowList,
                                    tmpDate2.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）缺术前讨论记录（中等以上手术）", inHospitalId, tmpEvaluate);
                                if (tmpFlaw != null)
                                {
                                    tmpInt++;
                                    flawList.Add(tmpFlaw);
                                }
                            }
                        }
                        // 0329 is deducted once however many surgeries lack a discussion.
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }

                //“术前讨论内容”完成情况
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0330");
                if (tmpEvaluate != null)
                {
                    //有术前讨论
                    for (ft1 = 0; ft1 < writList.Count; ft1++)
                    {
                        writ = writList[ft1];
                        // Every pre-op discussion record is checked, and each gives at most one
                        // flaw and one deduction.
                        if (writ.ItemCode == MedicalRecordItemCode.术前讨论记录)
                        {
                            blnFlag6 = true;
                            writ2 = writ;
                            xmlDocument = new XmlDocument();
                            reader = new StringReader(writ2.XMLNR0);
                            xmlDocument.Load(reader);
                            tmpStr = ""; tmpStr2 = "";
                            tmpDate = CommonHandler.GetDateTime(writ2.CreateDate, writ2.CreateTime);
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'手术方案')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'手术方案')]");
                            if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin, false, false, ""))
                            {
                                tmpStr = "手术方案";
                                tmpStr2 = "缺名称包含[手术方案]的数据组和数据元";
                            }
                            xpathList = new List<string>(2);
                            xpathList.Add("//Section[contains(@Reserve2,'防范措施')]");
                            xpathList.Add("//NewCtrl[contains(@Reserve2,'防范措施')]");
                            if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, tmpEvaluate.QcItemName, xmlDocument, xpathList, flawList, evaluateList,
                                flowList, dtBegin, dtBegin, false, false, ""))
                            {
                                if (tmpStr != "")
                                {
                                    tmpStr += "、";
                                    tmpStr2 += "，";
                                }
                                tmpStr += "防范措施";
                                tmpStr2 += "缺名称包含[防范措施]的数据组和数据元";
                            }
                            if (tmpStr != "")
                            {
                                tmpStr = "术前讨论内容缺" + tmpStr;
                                tmpStr2 = "术前讨论内容" + tmpStr2;
                                // The content is the discussion's creation date followed by
                                // 术前讨论内容缺 and the missing parts.
                                tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, tmpDate.ToString("yyyy年MM月dd日") + tmpStr);
                                tmpFlaw.WritId = writ2.WritId;
                                tmpFlaw.Tip = tmpStr2;
                                GetDutyDoctorGroupInFlaw(flowList, dtDie, tmpFlaw);
                                tmpFlaw.EndDate = tmpDate.ToString("yyyyMMdd");
                                tmpFlaw.EndTime = tmpDate.ToString("HH:mm:ss");
                                flawList.Add(tmpFlaw);
                                if (tmpEvaluate.Code != "")
                                {
                                    tmpEvaluate2 = tmpEvaluate.Clone();
                                    evaluateList.Add(tmpEvaluate2);
                                }
                            }
                        }
                    }
                }


                //////////////////////////术前病程、麻醉记录
                //术前一天病程记录
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0331");
                if (tmpEvaluate != null)
                {
                    if (dtO.Rows.Count > 0)
                    {
                        tmpInt = 0;
                        // MinValue lets the first surgery count. Unlike 0327 and 0329, every
                        // surgery qualifies whatever its type or grade.
                        tmpDate2 = DateTime.MinValue;
                        for (ft1 = 0; ft1 < dtO.Rows.Count; ft1++)
                        {
                            dr = dtO.Rows[ft1];
                            tmpStr = Convert.ToString(dr["ssmc00"]);
                            tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                            tmpStr3 = Convert.ToString(dr["ssqsrq"]);
                            tmpStr4 = Convert.ToString(dr["ssqssj"]);
                            tmpDate = CommonHandler.GetDateTime(tmpStr3, tmpStr4);

                            if (DateTime.Compare(tmpDate2.AddDays(1), tmpDate) < 0)
                            {
                                // Here dtFrom is the surgery time itself. Example: surgery on the
                                // 10th at 14:00 gives a window from the 9th 00:00 to the 10th
                                // 14:00.
                                dtFrom = tmpDate;
                                tmpDate2 = tmpDate;
                                blnFlag6 = false; blnFlag8 = false;
                                tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.病程记录, dtFrom.Date.AddDays(-1), dtFrom, flowList,
                                   dtFrom.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）缺术前一天病程记录", inHospitalId, tmpEvaluate);
                                if (tmpFlaw != null)
                                {
                                    tmpInt++;
                                    flawList.Add(tmpFlaw);
                                }
                            }
                        }
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }

                //麻醉记录
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0332");
                if (tmpEvaluate != null)
                {
                    if (dtO.Rows.Count > 0)
                    {
                        tmpInt = 0;
                        // tmpDate2 starts at now, so the newest surgery's window runs up to now.
                        tmpDate2 = dtNow;
                        // Surgeries are scanned newest first. Each anaesthesia record window runs
                        // from a surgery to the next later counted surgery, or to now. A surgery
                        // within one day before the later one is merged into it.
                        for (ft1 = dtO.Rows.Count - 1; ft1 >= 0; ft1--)
                        {
                            dr = dtO.Rows[ft1];
                            tmpStr = Convert.ToString(dr["ssmc00"]);
                            tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                            tmpStr3 = Convert.ToString(dr["jzbz00"]);
                            tmpStr4 = Convert.ToString(dr["ssqsrq"]);
                            tmpStr5 = Convert.ToString(dr["ssqssj"]);
                            tmpDate = CommonHandler.GetDateTime(tmpStr4, tmpStr5);

                            // Example: with a counted surgery on the 10th at 14:00, one on the 9th
                            // at 15:00 is merged into it. One on the 9th at 13:00 is counted, with
                            // a window up to the 10th at 14:00.
                            if (DateTime.Compare(tmpDate2.AddDays(-1), tmpDate) > 0)
                            {
                                dtTo = tmpDate2;
                                tmpDate2 = tmpDate;
                                blnFlag6 = false; blnFlag8 = false;
                                tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.麻醉记录, tmpDate2, dtTo, flowList,
                                    tmpDate2.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）缺麻醉记录单", inHospitalId, tmpEvaluate);
                                if (tmpFlaw != null)
                                {
                                    tmpInt++;
                                    flawList.Add(tmpFlaw);
                                }
                            }
                        }
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }

                //手术记录
                if (dtO.Rows.Count > 0)
                {
                    // These items are looked up inside the row test, so with no surgeries neither
                    // 0333 nor 0334 is examined.
                    tmpInt = 0; tmpInt2 = 0;
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0333");
                    evaluate = GetEvaluateByCodeInList(evaluateItemList, "0334");
                    // tmpDate2 starts at now, as in 0332.
                    tmpDate2 = dtNow;
                    for (ft1 = dtO.Rows.Count - 1; ft1 >= 0; ft1--)
                    {
                        dr = dtO.Rows[ft1];
                        tmpStr = Convert.ToString(dr["ssmc00"]);
                        tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                        tmpStr3 = Convert.ToString(dr["jzbz00"]);
                        tmpStr4 = Convert.ToString(dr["ssqsrq"]);
                        tmpStr5 = Convert.ToString(dr["ssqssj"]);
                        tmpDate = CommonHandler.GetDateTime(tmpStr4, tmpStr5);

                        if (DateTime.Compare(tmpDate2.AddDays(-1), tmpDate) > 0)
                        {
                            dtTo = tmpDate2;
                            tmpDate2 = tmpDate;
                            blnFlag6 = false; blnFlag8 = false;
                            // A missing operation record raises 0333. An existing one is then
                            // checked for completion within 24 hours of surgery, which raises
                            // 0334.
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.手术记录, tmpDate2, dtTo, flowList,
                                tmpDate2.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）缺手术记录", inHospitalId, tmpEvaluate);
                            if (tmpFlaw != null)
                            {
                                tmpInt++;
                                flawList.Add(tmpFlaw);
                            }
                            else
                            {
                                if (evaluate != null)
                                {
                                    foreach (MedicalRecordWritEntity writ3 in writList)
                                    {
                                        if (writ3.ItemCode == MedicalRecordItemCode.手术记录)
                                        {
                                            dtCreate = CommonHandler.GetDateTime(writ3.CreateDate, writ3.CreateTime);
                                            dtSubmit = CommonHandler.GetDateTime(writ3.SubmitDate, writ3.SubmitTime);
                                            if (blnDefaultVal) tmpDate = dtCreate;
                                            else tmpDate = dtSubmit;
                                            // The record must fall between this surgery,
                                            // inclusive, and the next counted surgery, exclusive.
                                            if (DateTime.Compare(tmpDate2, tmpDate) <= 0 && DateTime.Compare(dtTo, tmpDate) > 0)
                                            {
                                                // Example: surgery on the 10th at 14:00 with a
                                                // record on the 11th at 14:01 is late.
                                                if (DateTime.Compare(tmpDate2.AddHours(24), tmpDate) < 0)
                                                {
                                                    tmpInt2++;
                                                    // The content joins the surgery date, the surgery
                                                    // name and the 0334 item name.
                                                    tmpFlaw2 = GetFlawEntityFromEvaluate(inHospitalId, evaluate,
                                                        tmpDate2.ToString("yyyy年MM月dd日") + "手术（" + tmpStr + "）的" + evaluate.QcItemName);
                                                    tmpFlaw2.WritId = writ3.WritId;
                                                    GetDutyDoctorGroupInFlaw(flowList, tmpDate2, tmpFlaw2);
                                                    tmpFlaw2.StartDate = tmpDate2.ToString("yyyyMMdd");
                                                    tmpFlaw2.StartTime = tmpDate2.ToString("HH:mm:ss");
                                                    tmpFlaw2.EndDate = tmpDate2.AddHours(24).ToString("yyyyMMdd");
                                                    tmpFlaw2.EndTime = tmpDate2.AddHours(24).ToString("HH:mm:ss");
                                                    flawList.Add(tmpFlaw2);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // 0333 is deducted once however many surgeries lack a record.
                    if (tmpEvaluate != null && tmpEvaluate.Code != "" && tmpInt > 0)
                    {
                        tmpEvaluate2 = tmpEvaluate.Clone();
                        evaluateList.Add(tmpEvaluate2);
                    }

                    // 0334 is deducted once however many late operation records were found.
                    if (evaluate != null && evaluate.Code != "" && tmpInt2 > 0)
                    {
                        evaluate2 = evaluate.Clone();
                        evaluateList.Add(evaluate2);
                    }
                }

                //术后首次病程记录
                if (dtO.Rows.Count > 0)
                {
                    // This block has the same layout as the operation-record block: 0335 for a
                    // missing first post-op note and 0336 for a late one.
                    tmpInt = 0; tmpInt2 = 0;
                    tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0335");
                    evaluate = GetEvaluateByCodeInList(evaluateItemList, "0336");
                    tmpDate2 = dtNow;
                    for (ft1 = dtO.Rows.Count - 1; ft1 >= 0; ft1--)
                    {
                        dr = dtO.Rows[ft1];
                        tmpStr = Convert.ToString(dr["ssmc00"]);
                        tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                        tmpStr3 = Convert.ToString(dr["jzbz00"]);
                        tmpStr4 = Convert.ToString(dr["ssqsrq"]);
                        tmpStr5 = Convert.ToString(dr["ssqssj"]);
                        tmpDate = CommonHandler.GetDateTime(tmpStr4, tmpStr5);

                        if (DateTime.Compare(tmpDate2.AddDays(-1), tmpDate) > 0)
                        {
                            dtTo = tmpDate2;
                            tmpDate2 = tmpDate;
                            blnFlag6 = false; blnFlag8 = false;
                            tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.术后首次病程记录, tmpDate2, dtTo, flowList,
                                tmpDate2.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）缺术后首次病程记录", inHospitalId, tmpEvaluate);
                            if (tmpFlaw != null)
                            {
                                tmpInt++;
                                flawList.Add(tmpFlaw);
                            }
                            else
                            {
                                if (evaluate != null)
                                {
                                    foreach (MedicalRecordWritEntity writ3 in writList)
                                    {
                                        if (writ3.ItemCode == MedicalRecordItemCode.术后首次病程记录)
                                        {
                                            dtCreate = CommonHandler.GetDateTime(writ3.CreateDate, writ3.CreateTime);
                                            dtSubmit = CommonHandler.GetDateTime(writ3.SubmitDate, writ3.SubmitTime);
                                            if (blnDefaultVal) tmpDate = dtCreate;
                                            else tmpDate = dtSubmit;
                                            if (DateTime.Compare(tmpDate2, tmpDate) <= 0 && DateTime.Compare(dtTo, tmpDate) > 0)
                                            {
                                                // The first post-op note must fall on the same
                                                // calendar day as the surgery. For example, surgery
                                                // at 23:00 with the note at 00:30 the next day is
                                                // flagged.
                                                if (DateTime.Compare(tmpDate2.Date, tmpDate.Date) != 0)
                                                {
                                                    tmpInt2++;
                                                    tmpFlaw2 = GetFlawEntityFromEvaluate(inHospitalId, evaluate, 
                                                        tmpDate2.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）未在当日完成术后首次病程记录");
                                                    tmpFlaw2.WritId = writ3.WritId;
                                                    GetDutyDoctorGroupInFlaw(flowList, tmpDate2, tmpFlaw2);
                                                    tmpFlaw2.StartDate = tmpDate2.ToString("yyyyMMdd");
                                                    tmpFlaw2.StartTime = tmpDate2.ToString("HH:mm:ss");
                                                    // The flaw window spans the surgery time to surgery
                                                    // plus 8 hours, while the rule itself is the same
                                                    // calendar day.
                                                    tmpFlaw2.EndDate = tmpDate2.AddHours(8).ToString("yyyyMMdd");
                                                    tmpFlaw2.EndTime = tmpDate2.AddHours(8).ToString("HH:mm:ss");
                                                    flawList.Add(tmpFlaw2);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (tmpEvaluate != null && tmpEvaluate.Code != "" && tmpInt > 0)
                    {
                        tmpEvaluate2 = tmpEvaluate.Clone();
                        evaluateList.Add(tmpEvaluate2);
                    }

                    // 0336 is deducted once however many late notes were found.
                    if (evaluate != null && evaluate.Code != "" && tmpInt2 > 0)
                    {
                        evaluate2 = evaluate.Clone();
                        evaluateList.Add(evaluate2);
                    }
                }

                //术后病程记录
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0337");
                if (tmpEvaluate != null)
                {
                    if (dtO.Rows.Count > 0)
                    {
                        tmpInt = 0;
                        tmpDate2 = dtNow;
                        for (ft1 = dtO.Rows.Count - 1; ft1 >= 0; ft1--)
                        {
                            dr = dtO.Rows[ft1];
                            tmpStr = Convert.ToString(dr["ssmc00"]);
                            tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                            tmpStr3 = Convert.ToString(dr["jzbz00"]);
                            tmpStr4 = Convert.ToString(dr["ssqsrq"]);
                            tmpStr5 = Convert.ToString(dr["ssqssj"]);
                            tmpDate = CommonHandler.GetDateTime(tmpStr4, tmpStr5);

                            if (DateTime.Compare(tmpDate2.AddDays(-1), tmpDate) > 0)
                            {
                                dtTo = tmpDate2;
                                // The surgery time is truncated to its date, so post-op days 2 and
                                // 3 are whole calendar days, as in 0305.
                                tmpDate2 = tmpDate.Date;
                                // Example: surgery on the 10th checks the 11th 00:00 to the 12th
                                // 00:00 as day 2 and the 12th to the 13th as day 3. Each day is
                                // checked only while that window's end is not after dtEnd.
                                for (ft2 = 2; ft2 <= 3; ft2++)
                                {
                                    // A post-op day not yet reached by the end of the stay is
                                    // skipped.
                                    if (DateTime.Compare(tmpDate2.AddDays(ft2), dtEnd) > 0) break;
                                    blnFlag6 = false; blnFlag8 = false;
                                    tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.病程记录, tmpDate2.AddDays(ft2 - 1), tmpDate2.AddDays(ft2),
                                        flowList, tmpDate2.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）缺术后第" + ft2.ToString() + "天病程记录", inHospitalId, tmpEvaluate);
                                    if (tmpFlaw != null)
                                    {
                                        tmpInt++;
                                        flawList.Add(tmpFlaw);
                                    }
                                }
                            }
                        }

                        // Unlike the other surgery items, 0337 is multiplied by the number of
                        // missing days.
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }

                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0338");
                if (tmpEvaluate != null)
                {
                    if (dtO.Rows.Count > 0)
                    {
                        tmpInt = 0;
                        tmpDate2 = dtNow;
                        for (ft1 = dtO.Rows.Count - 1; ft1 >= 0; ft1--)
                        {
                            dr = dtO.Rows[ft1];
                            tmpStr = Convert.ToString(dr["ssmc00"]);
                            tmpStr2 = Convert.ToString(dr["ssdjmc"]);
                            tmpStr3 = Convert.ToString(dr["jzbz00"]);
                            tmpStr4 = Convert.ToString(dr["ssqsrq"]);
                            tmpStr5 = Convert.ToString(dr["ssqssj"]);
                            tmpDate = CommonHandler.GetDateTime(tmpStr4, tmpStr5);

                            if (DateTime.Compare(tmpDate2.AddDays(-1), tmpDate) > 0)
                            {
                                dtTo = tmpDate2;
                                // tmpDate2 moves to this surgery before the due test, so a recent
                                // surgery that is skipped still shifts the merging reference for
                                // earlier ones.
                                tmpDate2 = tmpDate;
                                // A surgery less than 3 days before the end of the stay is not yet
                                // due for the superior-rounds check.
                                if (DateTime.Compare(tmpDate2.AddDays(3), dtEnd) > 0) continue;

                                blnFlag6 = false; blnFlag8 = false;
                                tmpFlaw = CheckIfFinishWrit(blnFlag4, blnDefaultVal, writList, MedicalRecordItemCode.上级医师查房记录, tmpDate2, tmpDate2.AddDays(3), flowList,
                                    tmpDate2.ToString("yyyy年MM月dd日") + "的手术（" + tmpStr + "）缺术后3天内上级医师查看病人的记录", inHospitalId, tmpEvaluate);
                                if (tmpFlaw != null)
                                {
                                    tmpInt++;
                                    flawList.Add(tmpFlaw);
                                }
                            }
                        }
                        // 0338 is deducted once however many surgeries lack a rounds record.
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }


                //////////////////////////出院记录
                //已出院病历必需存在“死亡（出院）记录”，出院记录）
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0339");
                if (tmpEvaluate != null)
                {
                    // Like 0101, this runs for every stay when blnCheckAll is true and otherwise
                    // only for finished stays.
                    if (blnCheckAll || !blnFlag4)
                    {
                        // writ2 takes the first discharge or death record in writList order.
                        // 0401–0404 reuse this selection.
                        writ2 = null;
                        blnFlag6 = false;
                        // blnFlag8 records whether any discharge or death record was found, which
                        // chooses between the not-submitted suffix and the not-created suffix.
                        blnFlag8 = false;
                        foreach (MedicalRecordWritEntity writ3 in writList)
                        {
                            if (writ3.ItemCode == MedicalRecordItemCode.出院记录 || writ3.ItemCode == MedicalRecordItemCode.死亡记录)
                            {
                                writ2 = writ3;
                                dtSubmit = CommonHandler.GetDateTime(writ2.SubmitDate, writ2.SubmitTime);
                                blnFlag8 = true;
                                // In creation-time mode, existing at all is enough. In submission
                                // mode the record must also be submitted.
                                if (blnDefaultVal) blnFlag6 = true;
                                else
                                {
                                    if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                                        blnFlag6 = false;
                                    else blnFlag6 = true;
                                }
                                break;
                            }
                        }
                        if (!blnFlag6)
                        {
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                            if (blnFlag8)
                            {
                                // When a record was found but not accepted, the flaw points at
                                // that record and gets the created-but-not-submitted suffix.
                                tmpFlaw.WritId = writ2.WritId;
                                tmpFlaw.Tip = GetFlawTip(writ2.WritName, DateTime.MaxValue, dtCreate, dtSubmit, blnDefaultVal);
                                tmpFlaw.Content += tWarrantTemp;
                            }
                            else tmpFlaw.Content += tWarrant;
                            // The window runs from discharge to discharge plus 7 days.
                            GetDutyDoctorGroupInFlaw(flowList, dtEnd, tmpFlaw);
                            tmpFlaw.StartDate = dtEnd.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtEnd.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.AddDays(7).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.AddDays(7).ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                //出院记录已经完成
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0401");
                if (tmpEvaluate != null)
                {
                    // The ItemCode test matters because earlier scans also set writ2. If 0339's
                    // item was not found, writ2 may hold another record type.
                    if ((blnCheckAll || !blnFlag4) && writ2 != null && (
                            writ2.ItemCode == MedicalRecordItemCode.出院记录
                            || writ2.ItemCode == MedicalRecordItemCode.死亡记录))
                    {
                        dtCreate = CommonHandler.GetDateTime(writ2.CreateDate, writ2.CreateTime);
                        dtSubmit = CommonHandler.GetDateTime(writ2.SubmitDate, writ2.SubmitTime);
                        if (blnDefaultVal) tmpDate = dtCreate;
                        else tmpDate = dtSubmit;
                        // Completion must fall in the window from discharge, inclusive, to
                        // discharge plus 24 hours, exclusive. A time before discharge also fails.
                        blnFlag6 = false;
                        // Example: discharge on the 10th at 10:00. A record on the 11th at 09:59
                        // passes, while one on the 11th at 10:00 or the 10th at 09:00 fails.
                        if (DateTime.Compare(tmpDate, dtEnd) >= 0 && DateTime.Compare(tmpDate, dtEnd.AddHours(24)) < 0)
                        {
                            blnFlag6 = true;
                        }
                        if (!blnFlag6)
                        {
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "未在出院[" + dtEnd.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后24小时内完成出院（死亡）记录书写");
                            tmpFlaw.StartDate = dtEnd.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtEnd.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtEnd.AddHours(24).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtEnd.AddHours(24).ToString("HH:mm:ss");
                            tmpFlaw.WritId = writ2.WritId;
                            tmpFlaw.Tip = GetFlawTip(writ2.WritName, DateTime.MaxValue, dtCreate, dtSubmit, blnDefaultVal);
                            if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                                tmpFlaw.Content += tWarrantTemp;
                            else
                                tmpFlaw.Content += tWarrantNotEqual;
                            GetDutyDoctorGroupInFlaw(flowList, dtEnd, tmpFlaw);
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                //死亡记录完成
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0402");
                if (tmpEvaluate != null)
                {
                    // Only a death case whose chosen record is a death record is checked.
                    if (blnFlag5 && writ2 != null && writ2.ItemCode == MedicalRecordItemCode.死亡记录)
                    {
                        dtCreate = CommonHandler.GetDateTime(writ2.CreateDate, writ2.CreateTime);
                        dtSubmit = CommonHandler.GetDateTime(writ2.SubmitDate, writ2.SubmitTime);
                        if (blnDefaultVal) tmpDate = dtCreate;
                        else tmpDate = dtSubmit;
                        // The death record must fall between discharge, inclusive, and death plus
                        // 6 hours, exclusive.
                        blnFlag6 = false;
                        // Example: with discharge and death both on the 10th at 10:00, a record at
                        // 15:59 passes and one at 16:00 fails.
                        if (DateTime.Compare(tmpDate, dtEnd) >= 0 && DateTime.Compare(tmpDate, dtDie.AddHours(6)) < 0)
                        {
                            blnFlag6 = true;
                        }
                        if (!blnFlag6)
                        {
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "死亡记录未在死亡[" + dtDie.ToString("yyyy年MM月dd日 HH:mm:ss") + "]后6小时内完成");
                            tmpFlaw.StartDate = dtDie.ToString("yyyyMMdd");
                            tmpFlaw.StartTime = dtDie.ToString("HH:mm:ss");
                            tmpFlaw.EndDate = dtDie.AddHours(6).ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtDie.AddHours(6).ToString("HH:mm:ss");
                            tmpFlaw.WritId = writ2.WritId;
                            tmpFlaw.Tip = GetFlawTip(writ2.WritName, DateTime.MaxValue, dtCreate, dtSubmit, blnDefaultVal);
                            if (dtSubmit == DateTime.MaxValue || dtSubmit.ToString("yyyyMMdd") == "20991231")
                                tmpFlaw.Content += tWarrantTemp;
                            else
                                tmpFlaw.Content += tWarrantNotEqual;
                            GetDutyDoctorGroupInFlaw(flowList, dtEnd, tmpFlaw);
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }

                //出院记录内容
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0403");
                if (tmpEvaluate != null)
                {
                    // Only a discharge record, not a death record, is checked for content.
                    if ((blnCheckAll || !blnFlag4) && writ2 != null && writ2.ItemCode == MedicalRecordItemCode.出院记录)
                    {
                        xmlDocument = new XmlDocument();
                        reader = new StringReader(writ2.XMLNR0);
                        xmlDocument.Load(reader);
                        tmpInt = 0;
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'入院日期')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'入院日期')]");
                        // Passed true, false, each missing part records its own flaw inside
                        // LackSection. The single score entry below is multiplied by the count.
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺入院日期", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[入院日期]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'出院日期')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'出院日期')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺出院日期", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院日期]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'入院情况')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'入院情况')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺入院情况", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[入院情况]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'入院诊断')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'入院诊断')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺入院诊断", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[入院诊断]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'诊疗经过')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'诊疗经过')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺诊疗经过", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[诊疗经过]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'出院诊断')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'出院诊断')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺出院诊断", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院诊断]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'出院情况')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'出院情况')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺出院情况", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院情况]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'出院医嘱')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'出院医嘱')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺出院医嘱", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[出院医嘱]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        xpathList = new List<string>(2);
                        xpathList.Add("//Section[contains(@Reserve2,'医师签名')]");
                        xpathList.Add("//NewCtrl[contains(@Reserve2,'医师签名')]");
                        if (LackSection(inHospitalId, writ2.WritId, tmpEvaluate, "出院记录缺医师签名", xmlDocument, xpathList, flawList, evaluateList,
                            flowList, dtEnd, dtEnd.AddHours(24), true, false, "出院记录缺名称包含[医师签名]的数据组和数据元"))
                        {
                            tmpInt++;
                        }
                        // Example: three parts missing with ItemScore 1 queues one entry of 3,
                        // alongside the three flaws LackSection added.
                        if (tmpEvaluate.Code != "" && tmpInt > 0)
                        {
                            tmpEvaluate2 = tmpEvaluate.Clone();
                            tmpEvaluate2.ItemScore = tmpEvaluate2.ItemScore * tmpInt;
                            evaluateList.Add(tmpEvaluate2);
                        }
                    }
                }

                //死亡记录未经高年资医师签名
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0404");
                if (tmpEvaluate != null)
                {
                    if (blnFlag5 && writ2 != null && writ2.ItemCode == MedicalRecordItemCode.死亡记录)
                    {
                        blnFlag6 = false;
                        // A flaw is raised only when writer, second auditor and third auditor are
                        // all below level 3.
                        if (writ2.WriteDoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR && writ2.Auditing2DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR && writ2.Auditing3DoctorLevel < DoctorLevel.SUBCHIEF_DOCTOR)
                        {
                            blnFlag6 = true;
                        }
                        if (blnFlag6)
                        {
                            dtCreate = CommonHandler.GetDateTime(writ2.CreateDate, writ2.CreateTime);
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "");
                            // Only the end of the window is set, to the record's creation time.
                            tmpFlaw.EndDate = dtCreate.ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtCreate.ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }


                //////////////////////////死亡时间一致性
                tmpEvaluate = GetEvaluateByCodeInList(evaluateItemList, "0405");
                if (tmpEvaluate != null)
                {
                    // This runs for death cases: for every stay when blnCheckAll is true,
                    // otherwise only for finished stays.
                    if ((blnCheckAll || !blnFlag4) && blnFlag5)
                    {
                        // The first death record in writList is used here. This may differ from
                        // the record chosen above, which was the first discharge or death record.
                        for (ft1 = 0; ft1 < writList.Count; ft1++)
                        {
                            writ = writList[ft1];
                            if (writ.ItemCode == MedicalRecordItemCode.死亡记录)
                            {
                                // When no death record exists, writ2 keeps its earlier value,
                                // which is why the code test further down checks the record type
                                // again.
                                writ2 = writ;
                                break;
                            }
                        }
                        tmpStr = "";
                        // Both start at MaxValue, whose date no real death day equals, so a
                        // missing order or record date shows up as a mismatch.
                        tmpDate = DateTime.MaxValue;
                        tmpDate2 = DateTime.MaxValue;
                        if (dtA.Rows.Count > 0)
                        {
                            for (ft1 = 0; ft1 < dtA.Rows.Count; ft1++)
                            {
                                dr = dtA.Rows[ft1];
                                tmpStr2 = Convert.ToString(dr["ZLXMJC"]);
                                tmpStr3 = Convert.ToString(dr["QYRQ00"]);
                                tmpStr4 = Convert.ToString(dr["QYSJ00"]);

                                // The death time in the orders is the start time of the first
                                // order, by start date, whose name contains 死亡. With no such order
                                // it stays MaxValue.
                                if (tmpStr2.Contains("死亡"))
                                {
                                    tmpDate = CommonHandler.GetDateTime(tmpStr3, tmpStr4);
                                    break;
                                }
                            }
                        }

                        if (writ2 != null && writ2.ItemCode == MedicalRecordItemCode.死亡记录)
                        {
                            IFormatProvider formatProvider = new System.Globalization.CultureInfo("zh-CN", true);
                            // This XPath needs Reserve2 to equal 死亡日期 exactly, unlike the
                            // contains() matches used elsewhere.
                            string xpath = "//NewCtrl[@Reserve2='死亡日期']";
                            xmlDocument = new XmlDocument();
                            reader = new StringReader(writ2.XMLNR0);
                            xmlDocument.Load(reader);
                            xmlNode = xmlDocument.SelectSingleNode(xpath);
                            if (xmlNode != null && xmlNode.InnerText != "")
                            {
                                // Only the first child's text is parsed, as in 0205.
                                tmpStr5 = xmlNode.ChildNodes[0].InnerText;
                                // DateTime.TryParse sets its output to DateTime.MinValue on
                                // failure, so an unparsable death date always counts as a
                                // mismatch.
                                DateTime.TryParse(tmpStr5, out tmpDate2);
                            }
                            else
                            {
                                tmpStr = "死亡记录的死亡日期不存在或数据元名称设置错误！";
                            }
                        }
                        else
                        {
                            tmpStr = "缺死亡记录的死亡日期！";
                        }

                        // Front sheet, order and death record are compared by calendar day only. A
                        // missing order or an unreadable record date makes them differ and raises
                        // the flaw.
                        if (dtDie.Date != tmpDate.Date || tmpDate2.Date != tmpDate.Date)
                        {
                            tmpFlaw = GetFlawEntityFromEvaluate(inHospitalId, tmpEvaluate, "该病人的医嘱、死亡记录及首页死亡时间不一致");
                            tmpFlaw.WritId = 0;
                            // The tip is empty when a record date node was found. Otherwise it
                            // says why the record date is missing.
                            tmpFlaw.Tip = tmpStr;
                            GetDutyDoctorGroupInFlaw(flowList, dtEnd, tmpFlaw);
                            tmpFlaw.EndDate = dtDie.ToString("yyyyMMdd");
                            tmpFlaw.EndTime = dtDie.ToString("HH:mm:ss");
                            flawList.Add(tmpFlaw);
                            if (tmpEvaluate.Code != "")
                            {
                                tmpEvaluate2 = tmpEvaluate.Clone();
                                evaluateList.Add(tmpEvaluate2);
                            }
                        }
                    }
                }
                #endregion

                // With blnEvaluate false the checks still run and the list is still returned; only
                // the score writes are skipped.
                if (blnEvaluate)
                {
                    foreach (EvaluateItemV2Entity evaluateItem in evaluateItemList)
                    {
                        // Every item of type 1 or 2 is first reset to a deduction of 0. The
                        // collected deductions are then applied. Keeping this order clears items
                        // that no longer fail on a re-run.
                        if (evaluateItem.ItemType.Contains("1") || evaluateItem.ItemType.Contains("2"))
                            UpdateMinusScore(inHospitalId, evaluateItem.Code, "", 0, inpDeptId, evaluateItem.EvaluateReason, evaluateItem.SFDXFJ);
                    }
                    foreach (EvaluateItemV2Entity evaluateItem in evaluateList)
                    {
                        // The same code can appear more than once in evaluateList, for example
                        // 0334 or 0322 next to per-window items. Each entry is applied in turn.
                        UpdateMinusScore(inHospitalId, evaluateItem.Code, "", evaluateItem.ItemScore, inpDeptId, evaluateItem.EvaluateReason, evaluateItem.SFDXFJ);
                    }
                }

                // blnFlaw gates only storage. The list is returned either way.
                if (blnFlaw)
                {
                    foreach (MedicalRecordFlawEntity flaw in flawList)
                    {
                        // A flaw with no duty department gets the patient's current department and
                        // doctor group.
                        if (flaw.DutyDeptId == 0)
                        {
                            flaw.DutyDeptId = inpatient.CurrentDeptId;
                            flaw.DutyDeptName = inpatient.CurrentDeptName;
                            flaw.DutyDoctorGroupId = inpatient.DoctorGroupId;
                            flaw.DutyDoctorGroupName = inpatient.DoctorGroupName;
                        }
                        // Content is cut to its first 150 characters before storing. Combined
                        // messages such as 0343 are the ones that reach this length.
                        if (flaw.Content.Length > 150)
                        {
                            flaw.Content = flaw.Content.Substring(0, 150);
                        }
                    }
                    // Earlier automatic flaws (type "2") are removed before the new list is added,
                    // so a re-run replaces rather than duplicates them.
                    flawHandler.RemoveFlawByInhospitalId(inHospitalId, "2");//清除自动评估产生的缺陷
                    flawHandler.AddFlawList(flawList);
                }
                // When blnFlaw is true, the returned list carries the duty departments filled in
                // and the contents cut just above.
                return flawList;
            }
            catch (Exception ex)
            {
                // Any failure is logged and rethrown. Because the store step is last, a failure
                // before it leaves earlier stored flaws untouched, though score updates already
                // made stay in place.
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        #endregion
    }
}
